/*
 * Maps a row of the FAMILLE table onto a record with three text columns. Each property turns null
 * into "", ignores an unchanged value, cuts text to the attribute's last argument and then passes
 * the field's name to AjouteHistoriqueModification. getTypeBRIDATOTable ties the record to
 * BRIDATOTableFamille, and ToString returns FAM_CODE.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    [BRIDATOAttributTableBdd("FAMILLE", false, false)]
    public class BRIDATOEnrFamille : BRIDATOEnr
    {
        /// <summary>
        /// FAM_CODE is the only field marked true in the second attribute argument; its limit of 32
        /// is repeated in sCode's setter.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("FAM_CODE", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 1, 32)]
        private String private_sCode="";

        [BRIDATOAttributRubriqueBdd("FAM_LIB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 1, 64)]
        private String private_sLib="";

        [BRIDATOAttributRubriqueBdd("FAM_MEMO_VALEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 1, 65536)]
        private String private_sValeur="";
        public BRIDATOEnrFamille() : base()
        {
        }

        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableFamille);
        }
        #region private_sCode

        public override string ToString()
        {
            return private_sCode.ToString();
        }

        public string sCode
        {
            get
            {
                return private_sCode;
            }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sCode)
                {
                    // Example: a 40-character code is stored as its first 32 characters.
                    if (!string.IsNullOrEmpty(value) && value.Length > 32) { value = value.Substring(0, 32); }
                    private_sCode = value;
                    AjouteHistoriqueModification("private_sCode");
                }
            }
        }
        #endregion

        #region private_sLib

        public string sLib
        {
            get
            {
                return private_sLib;
            }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sLib)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 64) { value = value.Substring(0, 64); }
                    private_sLib = value;
                    AjouteHistoriqueModification("private_sLib");
                }
            }
        }
        #endregion

        #region private_sValeur

        public string sValeur
        {
            get
            {
                return private_sValeur;
            }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sValeur)
                {
                    // sValeur allows up to 65536 characters, matching the attribute's last
                    // argument; longer text loses everything past that point, with no error
                    // raised.
                    if (!string.IsNullOrEmpty(value) && value.Length > 65536) { value = value.Substring(0, 65536); }
                    private_sValeur = value;
                    AjouteHistoriqueModification("private_sValeur");
                }
            }
        }
        #endregion

    }
}
