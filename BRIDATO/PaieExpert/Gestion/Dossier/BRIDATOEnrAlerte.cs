/*
 * Maps one row of the ALERTE table to an object. Each column attribute links a private field to
 * its column, and each public property wraps one field. A setter calls
 * AjouteHistoriqueModification with the field's name only when the new value differs from the
 * stored one, so assigning the same value again does not call it. The two string properties
 * normalise input on the way in: null becomes "" and text is cut to the length given in the
 * field's attribute. getTypeBRIDATOTable ties the record to BRIDATOTableAlerte.
 */
using System;
using BRIDATO.SQL;
using System.ComponentModel;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    [BRIDATOAttributTableBdd("ALERTE", false, false)]
    public class BRIDATOEnrAlerte : BRIDATOEnr
    {
        public enum TypesAlertes
        {
            [Description("Nouveau taux AT")]
            TypeNouveauTauxAT = 1,
            [Description("Nouveau taux PAS")]
            TypeNouveauTauxPAS = 2,
        }

        /// <summary>
        /// Noms employés par la partie 004 pour les mêmes types d'alerte.
        /// </summary>
        public enum Type
        {
            /// <summary>
            /// Each member takes the integer of its TypesAlertes counterpart, so a stored iType of
            /// 2 reads as TypeNouveauTauxPAS or NouveauTauxPas alike.
            /// </summary>
            NouveauTauxAt = (int)TypesAlertes.TypeNouveauTauxAT,
            NouveauTauxPas = (int)TypesAlertes.TypeNouveauTauxPAS
        }

        [BRIDATOAttributRubriqueBdd("ALE_ID", true, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 181, 0)]
        private int private_idId;

        [BRIDATOAttributRubriqueBdd("ALE_I_TYPE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 181, 0)]
        private int private_iType;

        [BRIDATOAttributRubriqueBdd("ALE_I_CODE_LIE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 181, 0)]
        private int private_iCodeLie;

        [BRIDATOAttributRubriqueBdd("ALE_B_LU", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 181, 0)]
        private bool private_bLu;

        [BRIDATOAttributRubriqueBdd("ALE_LIB", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 181, 300)]
        private string private_sLib = "";

        [BRIDATOAttributRubriqueBdd("ALE_HEURE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 181, 14)]
        private string private_sHeure = "";

        public BRIDATOEnrAlerte()
        {
        }

        /// <summary>
        /// The return type is written as System.Type because, inside this class, the bare name Type
        /// resolves to the nested enum above.
        /// </summary>
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableAlerte);
        }

        public override string ToString()
        {
            return private_idId.ToString();
        }

        public int idId
        {
            get { return private_idId; }
            set
            {
                if (value != private_idId)
                {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }

        public int iType
        {
            get { return private_iType; }
            set
            {
                if (value != private_iType)
                {
                    private_iType = value;
                    AjouteHistoriqueModification("private_iType");
                }
            }
        }

        public string sLib
        {
            get { return private_sLib; }
            set
            {
                // Null and "" both become "", so the stored label is never null and clearing it is
                // compared as an empty string.
                if (string.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sLib)
                {
                    // Text longer than the 300 characters set in the column attribute is cut, e.g.
                    // a 350-character label keeps its first 300 characters.
                    if (!string.IsNullOrEmpty(value) && value.Length > 300)
                        value = value.Substring(0, 300);
                    private_sLib = value;
                    AjouteHistoriqueModification("private_sLib");
                }
            }
        }

        public int iCodeLie
        {
            get { return private_iCodeLie; }
            set
            {
                if (value != private_iCodeLie)
                {
                    private_iCodeLie = value;
                    AjouteHistoriqueModification("private_iCodeLie");
                }
            }
        }

        public string sHeure
        {
            get { return private_sHeure; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sHeure)
                {
                    // The same rule applies with the 14-character limit of ALE_HEURE, so a
                    // 20-character value keeps its first 14 characters.
                    if (!string.IsNullOrEmpty(value) && value.Length > 14)
                        value = value.Substring(0, 14);
                    private_sHeure = value;
                    AjouteHistoriqueModification("private_sHeure");
                }
            }
        }


        public bool bLu
        {
            get { return private_bLu; }
            set
            {
                if (value != private_bLu)
                {
                    private_bLu = value;
                    AjouteHistoriqueModification("private_bLu");
                }
            }
        }
    }
}
