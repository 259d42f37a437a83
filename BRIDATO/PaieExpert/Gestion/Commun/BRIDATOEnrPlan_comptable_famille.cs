/*
Ce fichier à été généré automatiquement le 06/11/2019 par l'utilitaire BDDDotNetGenerator.
ATTENTION votre fichier sera écrasé à chaque execution de l'utilitaire, faites des sauvegardes !!!

Il permet de linker chaque enregistrement de la table PLAN_COMPTABLE_FAMILLE
*/


using System;

using BRIDATO.SQL;


namespace BRIDATO.PaieExpert.Gestion.Commun
{
    // Enregistrement associé à la table PLAN_COMPTABLE_FAMILLE
    [BRIDATOAttributTableBdd("PLAN_COMPTABLE_FAMILLE", false, false)]
    public class BRIDATOEnrPlan_comptable_famille : BRIDATOEnr
    {
        // Colonne PLCF_ID
        [BRIDATOAttributRubriqueBdd("PLCF_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 67, 0)]
        private long private_idId;

        // Colonne FAM_CODE
        [BRIDATOAttributRubriqueBdd("FAM_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 67, 32)]
        private string private_sFamCode = "";

        // Colonne PLCF_VALEUR
        [BRIDATOAttributRubriqueBdd("PLCF_VALEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 67, 64)]
        private string private_sValeur = "";

        // Colonne PLC_CODE_DEBIT_SALAIRE
        [BRIDATOAttributRubriqueBdd("PLC_CODE_DEBIT_SALAIRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 67, 7)]
        private string private_sPlcCodeDebitSalaire = "";

        // Colonne PLC_CODE_CREDIT_SALAIRE
        [BRIDATOAttributRubriqueBdd("PLC_CODE_CREDIT_SALAIRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 67, 7)]
        private string private_sPlcCodeCreditSalaire = "";

        // Colonne PLC_CODE_DEBIT_CHARGE
        [BRIDATOAttributRubriqueBdd("PLC_CODE_DEBIT_CHARGE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 67, 7)]
        private string private_sPlcCodeDebitCharge = "";

        // Colonne PLC_CODE_CREDIT_CHARGE
        [BRIDATOAttributRubriqueBdd("PLC_CODE_CREDIT_CHARGE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 67, 7)]
        private string private_sPlcCodeCreditCharge = "";

        // Constructeur
        public BRIDATOEnrPlan_comptable_famille() : base()
        {
        }


        // Retourne le type BRIDATOTable associé
        public override Type getTypeBRIDATOTable()
        {
            // The table type is resolved from this record type, so renaming either class must keep
            // this pairing in step.
            return typeof(BRIDATOTablePlan_comptable_famille);
        }


        // Conversion en string...
        public override string ToString()
        {
            // The text form is the numeric key, for example "42", and a new record reads "0" until
            // a key is assigned.
            return (private_idId.ToString());
        }


        // PROPERTIES COLONNES

        // Accesseur de la propriété idId
        public long idId
        {
            get
            {
                return private_idId;
            }

            set
            {
                // Assigning the current key again records nothing, so the key column is only
                // written when it really changes.
                if (value != private_idId)
                {
                    private_idId = value;
                    // The string passed must be the private field name, not the column name, for
                    // the history to map back to PLCF_ID.
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }


        // Accesseur de la propriété sFamCode
        public string sFamCode
        {
            get
            {
                return private_sFamCode;
            }

            set
            {
                // Null and empty are both stored as "", so the field is never null and clearing an
                // already blank family code records no change.
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                // The equality test runs before truncation, so an over-long value whose first 32
                // characters match the stored one is still logged as a change.
                if (value != private_sFamCode)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        // The family code column holds 32 characters; a 40-character value keeps
                        // its first 32.
                        if (value.Length > 32)
                        {
                            value = value.Substring(0, 32);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sFamCode = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sFamCode");
                }
            }
        }


        // Accesseur de la propriété sValeur
        public string sValeur
        {
            get
            {
                return private_sValeur;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sValeur)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        // The value column holds 64 characters; longer text is cut without
                        // warning.
                        if (value.Length > 64)
                        {
                            value = value.Substring(0, 64);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sValeur = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sValeur");
                }
            }
        }


        // Accesseur de la propriété sPlcCodeDebitSalaire
        public string sPlcCodeDebitSalaire
        {
            get
            {
                return private_sPlcCodeDebitSalaire;
            }

            set
            {
                // The four account fields below follow the same rules: "" for null, 7 characters
                // at most, change logged only when different.
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sPlcCodeDebitSalaire)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        // Seven characters matches the PLC_CODE length in the chart of accounts,
                        // so a truncated code may point at a different account than intended.
                        if (value.Length > 7)
                        {
                            value = value.Substring(0, 7);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sPlcCodeDebitSalaire = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sPlcCodeDebitSalaire");
                }
            }
        }


        // Accesseur de la propriété sPlcCodeCreditSalaire
        public string sPlcCodeCreditSalaire
        {
            get
            {
                return private_sPlcCodeCreditSalaire;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sPlcCodeCreditSalaire)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        // Same 7 character limit as the other account code columns of this record.
                        if (value.Length > 7)
                        {
                            value = value.Substring(0, 7);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sPlcCodeCreditSalaire = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sPlcCodeCreditSalaire");
                }
            }
        }


        // Accesseur de la propriété sPlcCodeDebitCharge
        public string sPlcCodeDebitCharge
        {
            get
            {
                return private_sPlcCodeDebitCharge;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sPlcCodeDebitCharge)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        // Same 7 character limit as the other account code columns of this record.
                        if (value.Length > 7)
                        {
                            value = value.Substring(0, 7);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sPlcCodeDebitCharge = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sPlcCodeDebitCharge");
                }
            }
        }


        // Accesseur de la propriété sPlcCodeCreditCharge
        public string sPlcCodeCreditCharge
        {
            get
            {
                return private_sPlcCodeCreditCharge;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sPlcCodeCreditCharge)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        // Same 7 character limit as the other account code columns of this record.
                        if (value.Length > 7)
                        {
                            value = value.Substring(0, 7);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sPlcCodeCreditCharge = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sPlcCodeCreditCharge");
                }
            }
        }


    }
}
