/*
Ce fichier à été généré automatiquement le  1/05/2020 par l'utilitaire BDDDotNetGenerator.
ATTENTION votre fichier sera écrasé à chaque execution de l'utilitaire, faites des sauvegardes !!!

Il permet de linker chaque enregistrement de la table REFERENTIEL_API
*/


using System;

using BRIDATO.SQL;


namespace BRIDATO.PaieExpert.Gestion.Commun
{
    // Enregistrement associé à la table REFERENTIEL_API
    [BRIDATOAttributTableBdd("REFERENTIEL_API", false, false)]
    public class BRIDATOEnrReferentiel_api : BRIDATOEnr
    {
        // Colonne RA_ID
        [BRIDATOAttributRubriqueBdd("RA_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 48, 0)]
        private int private_idId;

        // Colonne RA_CODE
        [BRIDATOAttributRubriqueBdd("RA_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 47, 64)]
        private string private_sCode = "";

        // Colonne RA_VALEUR
        [BRIDATOAttributRubriqueBdd("RA_VALEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 47, 6)]
        private string private_sValeur = "";

        // Colonne RA_LIBELLE
        [BRIDATOAttributRubriqueBdd("RA_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucun, true, false, 47, 500)]
        private string private_sLibelle = "";

        // Constructeur
        public BRIDATOEnrReferentiel_api() : base()
        {
        }


        // Retourne le type BRIDATOTable associé
        public override Type getTypeBRIDATOTable()
        {
            // The table type is resolved from this record type, so renaming either class must keep
            // this pairing in step.
            return typeof(BRIDATOTableReferentiel_api);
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
                // Assigning the current key again records nothing, so RA_ID is only written when
                // it really changes.
                if (value != private_idId)
                {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }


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
                // The test runs before truncation, so an over-long value whose first 64 characters
                // match the stored code is still logged as a change.
                if (value != private_sCode)
                {
                    // Message si longueur superieure à celle de la colonne
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 64)
                        {
                            value = value.Substring(0, 64);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sCode = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sCode");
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
                        // The value column holds only 6 characters; "1234567" is stored as
                        // "123456", so longer values lose their end silently.
                        if (value.Length > 6)
                        {
                            value = value.Substring(0, 6);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sValeur = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sValeur");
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
                        // The label column holds 500 characters; longer labels are cut silently.
                        if (value.Length > 500)
                        {
                            value = value.Substring(0, 500);
                        }
                    }
                    // Sauvegarde valeur modifiée
                    private_sLibelle = value;
                    // Sauvegarde modification pour accélération passage en base
                    AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }


    }
}
