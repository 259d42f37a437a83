/*
 * Maps one row of the PARAMETRE table onto a BRIDATOEnr object. Each private field's attribute
 * carries its column name and size, and each public property guards writes to that field. The
 * string setters turn null into "", cut text to the column's length, and record the change with
 * AjouteHistoriqueModification only when the value actually differs. idId follows the same change
 * check without any length limit. getTypeBRIDATOTable links the row to BRIDATOTableParametre.
 */
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    using System;

    using BRIDATO.SQL;

    [BRIDATOAttributTableBdd("PARAMETRE", false, false)]
    public class BRIDATOEnrParametre : BRIDATOEnr
    {
        [BRIDATOAttributRubriqueBdd("PAR_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSANSOBJET, true, false, 1, 0)]
        private long private_idId;
        [BRIDATOAttributRubriqueBdd("PAR_SECTION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSANSOBJET, true, false, 1, 100)]
        private string private_sSection = "";
        [BRIDATOAttributRubriqueBdd("PAR_ENTREE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSANSOBJET, true, false, 1, 100)]
        private string private_sEntree = "";
        [BRIDATOAttributRubriqueBdd("PAR_VAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSANSOBJET, true, false, 1, 100)]
        private string private_sVal = "";
        /// <summary>
        /// PAR_MEMO is the only field sized at 16777216 characters, so the s property truncates to
        /// that length instead of 100.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PAR_MEMO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSANSOBJET, true, false, 1, 16777216)]
        private string private_s = "";
        [BRIDATOAttributRubriqueBdd("SOC_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSANSOBJET, true, false, 1, 100)]
        private string private_sSoccode = "";
        [BRIDATOAttributRubriqueBdd("COL_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSANSOBJET, true, false, 1, 100)]
        private string private_sColcode = "";

        public BRIDATOEnrParametre()
        { }

        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableParametre);
        }

        /// <summary>
        /// Renders the row by its identifier, so a row whose idId is 42 prints "42".
        /// </summary>
        public override string ToString()
        {
            return this.private_idId.ToString();
        }

        /// <summary>
        /// Values are compared directly, so setting the same id again records nothing.
        /// </summary>
        public long idId
        {
            get { return this.private_idId; }
            set
            {
                if (value != this.private_idId)
                {
                    this.private_idId = value;
                    this.AjouteHistoriqueModification("private_idId");
                }
            }
        }

        /// <summary>
        /// Null and "" both store "", and values longer than 100 characters keep their first 100.
        /// The name passed to AjouteHistoriqueModification is the backing field's name written as a
        /// literal string, so it must follow any rename of the field.
        /// </summary>
        public string sSection
        {
            get { return this.private_sSection; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != this.private_sSection)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (value.Length > 100) { value = value.Substring(0,100); }
                    }
                    this.private_sSection = value;
                    this.AjouteHistoriqueModification("private_sSection");
                }
            }
        }

        /// <summary>
        /// Holds PAR_ENTREE, with the same 100-character cap and change tracking as sSection.
        /// </summary>
        public string sEntree
        {
            get { return this.private_sEntree; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != this.private_sEntree)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (value.Length > 100) { value = value.Substring(0,100); }
                    }
                    this.private_sEntree = value;
                    this.AjouteHistoriqueModification("private_sEntree");
                }
            }
        }

        /// <summary>
        /// Holds PAR_VAL, with the same 100-character cap and change tracking as sSection.
        /// </summary>
        public string sVal
        {
            get { return this.private_sVal; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != this.private_sVal)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (value.Length > 100) { value = value.Substring(0,100); }
                    }
                    this.private_sVal = value;
                    this.AjouteHistoriqueModification("private_sVal");
                }
            }
        }

        /// <summary>
        /// Text over 16777216 characters is cut to that length; otherwise this property has the
        /// same null handling and change tracking as the other text properties.
        /// </summary>
        public string s
        {
            get { return this.private_s; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != this.private_s)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (value.Length > 16777216) { value = value.Substring(0,16777216); }
                    }
                    this.private_s = value;
                    this.AjouteHistoriqueModification("private_s");
                }
            }
        }

        /// <summary>
        /// Holds SOC_CODE, with the same rules as sSection.
        /// </summary>
        public string sSoccode
        {
            get { return this.private_sSoccode; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != this.private_sSoccode)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (value.Length > 100) { value = value.Substring(0,100); }
                    }
                    this.private_sSoccode = value;
                    this.AjouteHistoriqueModification("private_sSoccode");
                }
            }
        }

        /// <summary>
        /// Holds COL_CODE, with the same rules as sSection.
        /// </summary>
        public string sColcode
        {
            get { return this.private_sColcode; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != this.private_sColcode)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (value.Length > 100) { value = value.Substring(0,100); }
                    }
                    this.private_sColcode = value;
                    this.AjouteHistoriqueModification("private_sColcode");
                }
            }
        }
    }
}
