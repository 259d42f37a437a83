/*
 * Maps one row of the EVT_TYPE table onto a record object. Each private field carries a column
 * attribute, and each public property stores a new value only when it differs from the stored one,
 * then passes that field's name to AjouteHistoriqueModification. String setters turn null into ""
 * and cut text to the attribute's last argument; int setters accept any value. getTypeBRIDATOTable
 * returns BRIDATOTableEvt_type, and ToString returns the ET_CODE value.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    [BRIDATOAttributTableBdd("EVT_TYPE", false, false)]
    public class BRIDATOEnrEvt_type : BRIDATOEnr
    {
        [BRIDATOAttributRubriqueBdd("ET_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 10, 0)]
        private int private_idNepasutiliser1;

        [BRIDATOAttributRubriqueBdd("ET_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 10, 150)]
        private String private_sLibelle="";

        [BRIDATOAttributRubriqueBdd("EF_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 10, 0)]
        private int private_idNepasutiliser2;

        /// <summary>
        /// ET_CODE is the only column here whose second attribute argument is true, and it is the
        /// field ToString returns; its last argument, 10, matches the cut in sCode's setter.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ET_CODE", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 20, 10)]
        private String private_sCode="";

        [BRIDATOAttributRubriqueBdd("EF_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 20, 10)]
        private String private_sEfCode="";
        public BRIDATOEnrEvt_type() : base()
        {
        }

        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableEvt_type);
        }
        #region private_idNepasutiliser1

        public int idNepasutiliser1
        {
            get
            {
                return private_idNepasutiliser1;
            }
            set
            {
                if (value != private_idNepasutiliser1)
                {
                    private_idNepasutiliser1 = value;
                    // The literal matches the backing field's name exactly, as in every setter of
                    // this class; setting 5 twice in a row reports only the first time.
                    AjouteHistoriqueModification("private_idNepasutiliser1");
                }
            }
        }
        #endregion

        #region private_sLibelle

        public string sLibelle
        {
            get
            {
                return private_sLibelle;
            }
            set
            {
                // Null and empty both become "", so assigning null while "" is stored counts as no
                // change and reports nothing.
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sLibelle)
                {
                    // Truncation comes after the equality test: with 150 characters stored,
                    // assigning those same 150 plus one more passes the test, is cut back to the
                    // stored text, and is still reported.
                    if (!string.IsNullOrEmpty(value) && value.Length > 150) { value = value.Substring(0, 150); }
                    private_sLibelle = value;
                    AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }
        #endregion

        #region private_idNepasutiliser2

        public int idNepasutiliser2
        {
            get
            {
                return private_idNepasutiliser2;
            }
            set
            {
                if (value != private_idNepasutiliser2)
                {
                    private_idNepasutiliser2 = value;
                    AjouteHistoriqueModification("private_idNepasutiliser2");
                }
            }
        }
        #endregion

        #region private_sCode

        public override string ToString()
        {
            // Returns the stored code as is; the field starts as "" and sCode's setter never
            // stores null.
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
                    // Example: "ABCDEFGHIJKL" (12 characters) is stored as "ABCDEFGHIJ".
                    if (!string.IsNullOrEmpty(value) && value.Length > 10) { value = value.Substring(0, 10); }
                    private_sCode = value;
                    AjouteHistoriqueModification("private_sCode");
                }
            }
        }
        #endregion

        #region private_sEfCode

        public string sEfCode
        {
            get
            {
                return private_sEfCode;
            }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sEfCode)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 10) { value = value.Substring(0, 10); }
                    private_sEfCode = value;
                    AjouteHistoriqueModification("private_sEfCode");
                }
            }
        }
        #endregion

    }
}
