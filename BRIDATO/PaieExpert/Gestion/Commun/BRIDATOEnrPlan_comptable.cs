/*
Ce fichier à été généré automatiquement le 06/11/2019 par l'utilitaire BDDDotNetGenerator.
ATTENTION votre fichier sera écrasé à chaque execution de l'utilitaire, faites des sauvegardes !!!

Il permet de linker chaque enregistrement de la table PLAN_COMPTABLE
*/


using System;

using BRIDATO.SQL;


namespace BRIDATO.PaieExpert.Gestion.Commun
{
    // Enregistrement associé à la table PLAN_COMPTABLE
    [BRIDATOAttributTableBdd("PLAN_COMPTABLE", false, false)]
    public class BRIDATOEnrPlan_comptable : BRIDATOEnr
    {
        // Colonne PLC_CODE
        [BRIDATOAttributRubriqueBdd("PLC_CODE", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 67, 7)]
        private string private_sCode = "";

        // Colonne PLC_LIBELLE
        [BRIDATOAttributRubriqueBdd("PLC_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 67, 100)]
        private string private_sLibelle = "";

        // Colonne PLC_I_AUTORISE_VENTILATION
        [BRIDATOAttributRubriqueBdd("PLC_I_AUTORISE_VENTILATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 67, 0)]
        private int private_iAutoriseVentilation;

        // Colonne PLC_I_OPTION
        [BRIDATOAttributRubriqueBdd("PLC_I_OPTION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 67, 0)]
        private int private_iOption;

        // Constructeur
        public BRIDATOEnrPlan_comptable() : base()
        {
        }


        // Retourne le type BRIDATOTable associé
        public override Type getTypeBRIDATOTable()
        {
            // The table type is resolved from this record type, so renaming either class must keep
            // this pairing in step.
            return typeof(BRIDATOTablePlan_comptable);
        }


        // Conversion en string...
        public override string ToString()
        {
            // Only the key column is returned, so two records with the same code print the same
            // text whatever their other columns hold.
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
                // Null and empty are both stored as "", so the field is never null and setting
                // null on a blank code records no change.
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                // An unchanged value is ignored, so rewriting the same code does not mark the
                // column for saving.
                if (value != private_sCode)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        // The code column holds 7 characters; "6411000X" is stored as "6411000".
                        if (value.Length > 7)
                        {
                            // The comparison above uses the untruncated value, so setting an
                            // over-long text whose first 7 characters equal the stored code still
                            // records a change.
                            value = value.Substring(0, 7);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sCode = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sCode");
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
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sLibelle)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        // The label column holds 100 characters; anything longer is cut silently,
                        // with no error raised.
                        if (value.Length > 100)
                        {
                            value = value.Substring(0, 100);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sLibelle = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }


        // Accesseur de la propriété iAutoriseVentilation
        public int iAutoriseVentilation
        {
            get
            {
                return private_iAutoriseVentilation;
            }

            set
            {
                // Integer columns are only marked modified on a real change, so setting zero on a
                // new record (already zero) writes nothing for it.
                if (value != private_iAutoriseVentilation)
                {
                    private_iAutoriseVentilation = value;
                    AjouteHistoriqueModification("private_iAutoriseVentilation");
                }
            }
        }


        // Accesseur de la propriété iOption
        public int iOption
        {
            get
            {
                return private_iOption;
            }

            set
            {
                if (value != private_iOption)
                {
                    // The field name passed here must match the private field name, since the
                    // history keys on it to choose which columns to write.
                    private_iOption = value;
                    AjouteHistoriqueModification("private_iOption");
                }
            }
        }


    }
}
