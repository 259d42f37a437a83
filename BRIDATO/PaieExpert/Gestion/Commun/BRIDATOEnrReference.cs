/*
Ce fichier à été généré automatiquement le 06/11/2019 par l'utilitaire BDDDotNetGenerator.
ATTENTION votre fichier sera écrasé à chaque execution de l'utilitaire, faites des sauvegardes !!!

Il permet de linker chaque enregistrement de la table REFERENCE
*/


using System;

using BRIDATO.SQL;


namespace BRIDATO.PaieExpert.Gestion.Commun
{
    // Enregistrement associé à la table REFERENCE
    [BRIDATOAttributTableBdd("REFERENCE", false, false)]
    public class BRIDATOEnrReference : BRIDATOEnr
    {
        /* Colonnes de la table *****************/

        // Colonne REF_ID
        [BRIDATOAttributRubriqueBdd("REF_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 1, 0)]
        private int private_idId;

        // Colonne REF_LIBELLE
        [BRIDATOAttributRubriqueBdd("REF_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 1, 45)]
        private string private_sLibelle = "";

        // Colonne REF_I_TYPE
        [BRIDATOAttributRubriqueBdd("REF_I_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 1, 0)]
        private int private_iType;

        // Colonne REF_EQUIVALENT_BUL
        [BRIDATOAttributRubriqueBdd("REF_EQUIVALENT_BUL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 1, 45)]
        private string private_sEquivalentBul = "";

        // Colonne REF_CHAMP
        [BRIDATOAttributRubriqueBdd("REF_CHAMP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 47, 100)]
        private string private_sChamp = "";

        // Colonne REF_I_NIVEAU
        [BRIDATOAttributRubriqueBdd("REF_I_NIVEAU", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 1, 0)]
        private int private_iNiveau;

        // Colonne REF_LISTE_DSN
        [BRIDATOAttributRubriqueBdd("REF_LISTE_DSN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 1, 50)]
        private string private_sListeDsn = "";

        // Colonne REF_DESCRIPTION
        [BRIDATOAttributRubriqueBdd("REF_DESCRIPTION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 3, 255)]
        private string private_sDescription = "";

        // Colonne REF_B_DANS_CONDITION
        [BRIDATOAttributRubriqueBdd("REF_B_DANS_CONDITION", false, "false", true, false, 3, 0)]
        private bool private_bDansCondition;

        // Colonne REF_B_DANS_BASE
        [BRIDATOAttributRubriqueBdd("REF_B_DANS_BASE", false, "true", true, false, 3, 0)]
        private bool private_bDansBase;

        // Colonne REF_B_DANS_VALEUR
        [BRIDATOAttributRubriqueBdd("REF_B_DANS_VALEUR", false, "true", true, false, 3, 0)]
        private bool private_bDansValeur;

        // Colonne REF_B_DANS_MONTANT
        [BRIDATOAttributRubriqueBdd("REF_B_DANS_MONTANT", false, "true", true, false, 3, 0)]
        private bool private_bDansMontant;

        // Colonne REF_I_DONNEE_TYPE
        [BRIDATOAttributRubriqueBdd("REF_I_DONNEE_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 3, 0)]
        private int private_iDonneeType;

        // Colonne GRI_CODE
        [BRIDATOAttributRubriqueBdd("GRI_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 14, 16)]
        private string private_sNepasutiliser = "";

        // Colonne REF_B_GENERIQUE
        [BRIDATOAttributRubriqueBdd("REF_B_GENERIQUE", false, "false", true, false, 21, 0)]
        private bool private_bGenerique;

        // Colonne REF_LISTE
        [BRIDATOAttributRubriqueBdd("REF_LISTE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 24, 100)]
        private string private_sListe = "";

        // Colonne FRE_CODE
        [BRIDATOAttributRubriqueBdd("FRE_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 26, 10)]
        private string private_sFreCode = "";

        // Colonne REF_B_DANS_CONDITION_USAGE
        [BRIDATOAttributRubriqueBdd("REF_B_DANS_CONDITION_USAGE", false, "false", true, false, 37, 0)]
        private bool private_bDansConditionUsage;

        // Colonne REF_B_DANS_BASE_USAGE
        [BRIDATOAttributRubriqueBdd("REF_B_DANS_BASE_USAGE", false, "true", true, false, 37, 0)]
        private bool private_bDansBaseUsage;

        // Colonne REF_B_DANS_VALEUR_USAGE
        [BRIDATOAttributRubriqueBdd("REF_B_DANS_VALEUR_USAGE", false, "true", true, false, 37, 0)]
        private bool private_bDansValeurUsage;

        // Colonne REF_B_DANS_MONTANT_USAGE
        [BRIDATOAttributRubriqueBdd("REF_B_DANS_MONTANT_USAGE", false, "true", true, false, 37, 0)]
        private bool private_bDansMontantUsage;

        // Colonne REF_B_PRORATA_CHANGEMENT
        [BRIDATOAttributRubriqueBdd("REF_B_PRORATA_CHANGEMENT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 51, 0)]
        private bool private_bProrataChangement;

        // Colonne REF_ID_LIEE
        [BRIDATOAttributRubriqueBdd("REF_ID_LIEE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 57, 0)]
        private int private_idIdLiee;

        // Constructeur
        public BRIDATOEnrReference() : base()
        {
        }


        // Retourne le type BRIDATOTable associé
        public override Type getTypeBRIDATOTable()
        {
            // The table type is resolved from this record type, so renaming either class must keep
            // this pairing in step.
            return typeof(BRIDATOTableReference);
        }


        // Conversion en string...
        public override string ToString()
        {
            // The text form is the numeric key; a new record reads "0" until a key is assigned.
            return (private_idId.ToString());
        }


        // PROPERTIES COLONNES

        // Accesseur de la propriété idId
        public int idId
        {
            get
            {
                return private_idId;
            }

            set
            {
                // Assigning the current key again records nothing, so REF_ID is only written when
                // it really changes.
                if (value != private_idId)
                {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }


        // Accesseur de la propriété sLibelle
        public string sLibelle
        {
            get
            {
                return private_sLibelle;
            }

            set
            {
                // Null and empty are both stored as "", so the field is never null and clearing a
                // blank label records no change.
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                // The test runs before truncation, so an over-long value whose first 45 characters
                // match the stored label is still logged as a change.
                if (value != private_sLibelle)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        // The label column holds 45 characters; longer labels are cut silently.
                        if (value.Length > 45)
                        {
                            value = value.Substring(0, 45);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sLibelle = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }


        // Accesseur de la propriété iType
        public int iType
        {
            get
            {
                return private_iType;
            }

            set
            {
                if (value != private_iType)
                {
                    private_iType = value;
                    AjouteHistoriqueModification("private_iType");
                }
            }
        }


        // Accesseur de la propriété sEquivalentBul
        public string sEquivalentBul
        {
            get
            {
                return private_sEquivalentBul;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sEquivalentBul)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        // Same 45 character limit as the label column.
                        if (value.Length > 45)
                        {
                            value = value.Substring(0, 45);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sEquivalentBul = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sEquivalentBul");
                }
            }
        }


        // Accesseur de la propriété sChamp
        public string sChamp
        {
            get
            {
                return private_sChamp;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sChamp)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        // The column holds 100 characters; longer values are cut silently.
                        if (value.Length > 100)
                        {
                            value = value.Substring(0, 100);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sChamp = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sChamp");
                }
            }
        }


        // Accesseur de la propriété iNiveau
        public int iNiveau
        {
            get
            {
                return private_iNiveau;
            }

            set
            {
                if (value != private_iNiveau)
                {
                    private_iNiveau = value;
                    AjouteHistoriqueModification("private_iNiveau");
                }
            }
        }


        // Accesseur de la propriété sListeDsn
        public string sListeDsn
        {
            get
            {
                return private_sListeDsn;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sListeDsn)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        // The column holds 50 characters; longer values are cut silently.
                        if (value.Length > 50)
                        {
                            value = value.Substring(0, 50);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sListeDsn = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sListeDsn");
                }
            }
        }


        // Accesseur de la propriété sDescription
        public string sDescription
        {
            get
            {
                return private_sDescription;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sDescription)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        // The description column holds 255 characters; a 300-character text keeps
                        // its first 255.
                        if (value.Length > 255)
                        {
                            value = value.Substring(0, 255);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sDescription = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sDescription");
                }
            }
        }


        // Accesseur de la propriété bDansCondition
        public bool bDansCondition
        {
            get
            {
                return private_bDansCondition;
            }

            set
            {
                // A new record starts at false whatever the column default in the attribute, and
                // setting false records nothing, so that flag is not written unless it is set to
                // true.
                if (value != private_bDansCondition)
                {
                    private_bDansCondition = value;
                    AjouteHistoriqueModification("private_bDansCondition");
                }
            }
        }


        // Accesseur de la propriété bDansBase
        public bool bDansBase
        {
            get
            {
                return private_bDansBase;
            }

            set
            {
                // The attribute default is "true" but the field starts at false; only a real
                // change marks the column for saving.
                if (value != private_bDansBase)
                {
                    private_bDansBase = value;
                    AjouteHistoriqueModification("private_bDansBase");
                }
            }
        }


        // Accesseur de la propriété bDansValeur
        public bool bDansValeur
        {
            get
            {
                return private_bDansValeur;
            }

            set
            {
                // Same as the other flags: starts at false, logged only when the value really
                // changes.
                if (value != private_bDansValeur)
                {
                    private_bDansValeur = value;
                    AjouteHistoriqueModification("private_bDansValeur");
                }
            }
        }


        // Accesseur de la propriété bDansMontant
        public bool bDansMontant
        {
            get
            {
                return private_bDansMontant;
            }

            set
            {
                // Same as the other flags: starts at false, logged only when the value really
                // changes.
                if (value != private_bDansMontant)
                {
                    private_bDansMontant = value;
                    AjouteHistoriqueModification("private_bDansMontant");
                }
            }
        }


        // Accesseur de la propriété iDonneeType
        public int iDonneeType
        {
            get
            {
                return private_iDonneeType;
            }

            set
            {
                // Integer columns are only marked modified on a real change, so zero on a new
                // record writes nothing for it.
                if (value != private_iDonneeType)
                {
                    private_iDonneeType = value;
                    AjouteHistoriqueModification("private_iDonneeType");
                }
            }
        }


        // Accesseur de la propriété sNepasutiliser
        public string sNepasutiliser
        {
            get
            {
                return private_sNepasutiliser;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                // This property maps the GRI_CODE column; the history uses the field name, not the
                // column name.
                if (value != private_sNepasutiliser)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        // The GRI_CODE column holds 16 characters; longer values are cut silently.
                        if (value.Length > 16)
                        {
                            value = value.Substring(0, 16);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sNepasutiliser = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sNepasutiliser");
                }
            }
        }


        // Accesseur de la propriété bGenerique
        public bool bGenerique
        {
            get
            {
                return private_bGenerique;
            }

            set
            {
                if (value != private_bGenerique)
                {
                    private_bGenerique = value;
                    AjouteHistoriqueModification("private_bGenerique");
                }
            }
        }


        // Accesseur de la propriété sListe
        public string sListe
        {
            get
            {
                return private_sListe;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sListe)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        // The list column holds 100 characters; longer values are cut silently.
                        if (value.Length > 100)
                        {
                            value = value.Substring(0, 100);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sListe = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sListe");
                }
            }
        }


        // Accesseur de la propriété sFreCode
        public string sFreCode
        {
            get
            {
                return private_sFreCode;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sFreCode)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        // The FRE_CODE column holds 10 characters; "ABCDEFGHIJK" is stored as
                        // "ABCDEFGHIJ".
                        if (value.Length > 10)
                        {
                            value = value.Substring(0, 10);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sFreCode = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sFreCode");
                }
            }
        }


        // Accesseur de la propriété bDansConditionUsage
        public bool bDansConditionUsage
        {
            get
            {
                return private_bDansConditionUsage;
            }

            set
            {
                // The usage flags follow the same rules as their plain counterparts: start at
                // false, logged only on a real change.
                if (value != private_bDansConditionUsage)
                {
                    private_bDansConditionUsage = value;
                    AjouteHistoriqueModification("private_bDansConditionUsage");
                }
            }
        }


        // Accesseur de la propriété bDansBaseUsage
        public bool bDansBaseUsage
        {
            get
            {
                return private_bDansBaseUsage;
            }

            set
            {
                // The attribute default is "true" but the field starts at false; only a real
                // change marks the column for saving.
                if (value != private_bDansBaseUsage)
                {
                    private_bDansBaseUsage = value;
                    AjouteHistoriqueModification("private_bDansBaseUsage");
                }
            }
        }


        // Accesseur de la propriété bDansValeurUsage
        public bool bDansValeurUsage
        {
            get
            {
                return private_bDansValeurUsage;
            }

            set
            {
                // The attribute default is "true" but the field starts at false; only a real
                // change marks the column for saving.
                if (value != private_bDansValeurUsage)
                {
                    private_bDansValeurUsage = value;
                    AjouteHistoriqueModification("private_bDansValeurUsage");
                }
            }
        }


        // Accesseur de la propriété bDansMontantUsage
        public bool bDansMontantUsage
        {
            get
            {
                return private_bDansMontantUsage;
            }

            set
            {
                // The attribute default is "true" but the field starts at false; only a real
                // change marks the column for saving.
                if (value != private_bDansMontantUsage)
                {
                    private_bDansMontantUsage = value;
                    AjouteHistoriqueModification("private_bDansMontantUsage");
                }
            }
        }


        // Accesseur de la propriété bProrataChangement
        public bool bProrataChangement
        {
            get
            {
                return private_bProrataChangement;
            }

            set
            {
                // No column default is given in the attribute; the field starts at false and is
                // logged only on a real change.
                if (value != private_bProrataChangement)
                {
                    private_bProrataChangement = value;
                    AjouteHistoriqueModification("private_bProrataChangement");
                }
            }
        }


        // Accesseur de la propriété idIdLiee
        public int idIdLiee
        {
            get
            {
                return private_idIdLiee;
            }

            set
            {
                // Assigning the value already held records nothing, so zero on a new record does
                // not mark REF_ID_LIEE for saving.
                if (value != private_idIdLiee)
                {
                    private_idIdLiee = value;
                    AjouteHistoriqueModification("private_idIdLiee");
                }
            }
        }


    }
}
