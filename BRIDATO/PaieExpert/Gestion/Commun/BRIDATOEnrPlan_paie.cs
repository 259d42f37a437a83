/*
Ce fichier à été généré automatiquement le 06/11/2019 par l'utilitaire BDDDotNetGenerator.
ATTENTION votre fichier sera écrasé à chaque execution de l'utilitaire, faites des sauvegardes !!!

Il permet de linker chaque enregistrement de la table PLAN_PAIE

C'est un plan de paie ...
*/


using System;

using BRIDATO.SQL;


namespace BRIDATO.PaieExpert.Gestion.Commun
{
    // Gestionnaire accès à la table
    internal class BRIDATOTablePlan_paie : BRIDATOTable<BRIDATOEnrPlan_paie>
    {
        /// <summary>
        /// Public constructor for the live table; it always passes false for the archive flag.
        /// </summary>
        public BRIDATOTablePlan_paie(BRIDATOBddCnx bddcnx) : base (bddcnx, false)
        {
        }


        /// <summary>
        /// Internal overload that lets callers inside the assembly choose the archive flag, false
        /// by default.
        /// </summary>
        internal BRIDATOTablePlan_paie(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {
        }


        /// <summary>
        /// Links the table back to its record type; it must return the same type that BRIDATOTable
        /// is built with.
        /// </summary>
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrPlan_paie);
        }


    }




    // Enregistrement associé à la table PLAN_PAIE
    [BRIDATOAttributTableBdd("PLAN_PAIE", false, false)]
    public class BRIDATOEnrPlan_paie : BRIDATOEnr
    {
        // Colonne PP_CODE
        [BRIDATOAttributRubriqueBdd("PP_CODE", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 1, 4)]
        private string private_sCode = "";

        // Colonne PP_LIB
        [BRIDATOAttributRubriqueBdd("PP_LIB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 1, 30)]
        private string private_sLib = "";

        // Colonne PP_MEMO_NOTE
        [BRIDATOAttributRubriqueBdd("PP_MEMO_NOTE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 1, 65536)]
        private string private_sNote = "";

        // Colonne PP_MIL_VAL
        [BRIDATOAttributRubriqueBdd("PP_MIL_VAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 1, 4)]
        private string private_sMilVal = "";

        // Colonne PP_MEMO_METIER
        [BRIDATOAttributRubriqueBdd("PP_MEMO_METIER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 1, 65536)]
        private string private_sMetier = "";

        // Colonne PP_MEMO_CARACT_ACTIVITE
        [BRIDATOAttributRubriqueBdd("PP_MEMO_CARACT_ACTIVITE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 1, 65536)]
        private string private_sCaractActivite = "";

        // Colonne PP_MEMO_STATUT_PROF
        [BRIDATOAttributRubriqueBdd("PP_MEMO_STATUT_PROF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 1, 65536)]
        private string private_sStatutProf = "";

        // Colonne PP_MEMO_STATUT_CATEG_AGIRC
        [BRIDATOAttributRubriqueBdd("PP_MEMO_STATUT_CATEG_AGIRC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 1, 65536)]
        private string private_sStatutCategAgirc = "";

        // Colonne PP_MEMO_TYPE_EXO
        [BRIDATOAttributRubriqueBdd("PP_MEMO_TYPE_EXO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 1, 65536)]
        private string private_sTypeExo = "";

        // Constructeur
        public BRIDATOEnrPlan_paie() : base()
        {
        }


        // Retourne le type BRIDATOTable associé
        public override Type getTypeBRIDATOTable()
        {
            // Must name the table class declared at the top of this file, which in turn returns
            // this record type.
            return typeof(BRIDATOTablePlan_paie);
        }


        // Conversion en string...
        public override string ToString()
        {
            // Only the plan code is returned, so two plans with the same code print the same text.
            return (private_sCode.ToString());
        }


        // PROPERTIES COLONNES

        // Accesseur de la propriété sCode
        public string sCode
        {
            get
            {
                return private_sCode;
            }

            set
            {
                // Null and empty are both stored as "", so the field is never null and clearing a
                // blank code records no change.
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                // The test runs before truncation, so an over-long value whose first 4 characters
                // match the stored code is still logged as a change.
                if (value != private_sCode)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        // The plan code column holds 4 characters; "ABCDE" is stored as "ABCD".
                        if (value.Length > 4)
                        {
                            value = value.Substring(0, 4);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sCode = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sCode");
                }
            }
        }


        // Accesseur de la propriété sLib
        public string sLib
        {
            get
            {
                return private_sLib;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sLib)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        // The label column holds 30 characters; longer labels are cut silently.
                        if (value.Length > 30)
                        {
                            value = value.Substring(0, 30);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sLib = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sLib");
                }
            }
        }


        // Accesseur de la propriété sNote
        public string sNote
        {
            get
            {
                return private_sNote;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sNote)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        // The memo columns below all share a 65536 character limit; a text of
                        // 70000 characters keeps its first 65536.
                        if (value.Length > 65536)
                        {
                            // Substring keeps UTF-16 units, so a surrogate pair split at the limit
                            // leaves a lone half at the end.
                            value = value.Substring(0, 65536);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sNote = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sNote");
                }
            }
        }


        // Accesseur de la propriété sMilVal
        public string sMilVal
        {
            get
            {
                return private_sMilVal;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sMilVal)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        // The column holds 4 characters, the same length as the plan code.
                        if (value.Length > 4)
                        {
                            value = value.Substring(0, 4);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sMilVal = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sMilVal");
                }
            }
        }


        // Accesseur de la propriété sMetier
        public string sMetier
        {
            get
            {
                return private_sMetier;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                // Same rules as the note: "" for null, 65536 characters at most, change logged
                // only when different.
                if (value != private_sMetier)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 65536)
                        {
                            value = value.Substring(0, 65536);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sMetier = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sMetier");
                }
            }
        }


        // Accesseur de la propriété sCaractActivite
        public string sCaractActivite
        {
            get
            {
                return private_sCaractActivite;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                // Same rules as the note: "" for null, 65536 characters at most, change logged
                // only when different.
                if (value != private_sCaractActivite)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 65536)
                        {
                            value = value.Substring(0, 65536);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sCaractActivite = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sCaractActivite");
                }
            }
        }


        // Accesseur de la propriété sStatutProf
        public string sStatutProf
        {
            get
            {
                return private_sStatutProf;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                // Same rules as the note: "" for null, 65536 characters at most, change logged
                // only when different.
                if (value != private_sStatutProf)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 65536)
                        {
                            value = value.Substring(0, 65536);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sStatutProf = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sStatutProf");
                }
            }
        }


        // Accesseur de la propriété sStatutCategAgirc
        public string sStatutCategAgirc
        {
            get
            {
                return private_sStatutCategAgirc;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                // Same rules as the note: "" for null, 65536 characters at most, change logged
                // only when different.
                if (value != private_sStatutCategAgirc)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 65536)
                        {
                            value = value.Substring(0, 65536);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sStatutCategAgirc = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sStatutCategAgirc");
                }
            }
        }


        // Accesseur de la propriété sTypeExo
        public string sTypeExo
        {
            get
            {
                return private_sTypeExo;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                // Same rules as the note: "" for null, 65536 characters at most, change logged
                // only when different.
                if (value != private_sTypeExo)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 65536)
                        {
                            value = value.Substring(0, 65536);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sTypeExo = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sTypeExo");
                }
            }
        }


    }
}
