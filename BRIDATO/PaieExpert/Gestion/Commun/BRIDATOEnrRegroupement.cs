/*
 * Pairs a table class and a record class for table REGROUPEMENT, whose rows carry a code, a label,
 * a memo formula and a modification date. Each class names the other, through
 * getTypeEnregistrement and getTypeBRIDATOTable. Text setters turn null into an empty string, cut
 * the value to the column length and log changes through AjouteHistoriqueModification. The date
 * setter instead checks its input and may throw.
 */
using BRIDATO.SQL;
using BRIDATO.Util;
using System;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    /// <summary>
    /// Table over BRIDATOEnrRegroupement records; both constructors hand a barchive flag to the
    /// base constructor unchanged.
    /// </summary>
    internal class BRIDATOTableRegroupement : BRIDATOTable<BRIDATOEnrRegroupement>
    {
        /// <summary>
        /// A call that passes only the connection binds to this constructor rather than to the one
        /// below, because C# prefers a candidate that needs no default argument; both constructors
        /// end up passing false.
        /// </summary>
        public BRIDATOTableRegroupement(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        {
        }

        /// <summary>
        /// Only code in the same assembly can reach this constructor and ask for barchive true.
        /// </summary>
        internal BRIDATOTableRegroupement(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {

        }

        protected override System.Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrRegroupement);
        }
    }
    [BRIDATOAttributTableBdd("REGROUPEMENT", false, false)]
    public class BRIDATOEnrRegroupement : BRIDATO.SQL.BRIDATOEnr
    {
        public BRIDATOEnrRegroupement() : base() { }

        [BRIDATOAttributRubriqueBdd("REG_CODE", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x1, 32)]
        private string private_sCode = "";

        [BRIDATOAttributRubriqueBdd("REG_LIB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x1, 128)]
        private string private_sLib = "";

        [BRIDATOAttributRubriqueBdd("REG_MEMO_FORMULE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x1, 65536)]
        private string private_sFormule = "";

        [BRIDATOAttributRubriqueBdd("REG_DATE_MODIF", false, "0", true, false, 0x1, 8)]
        private string private_dDateModif = "";

        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableRegroupement);
        }

        /// <summary>
        /// The record's text form is its REG_CODE, which is empty until a code is set.
        /// </summary>
        public override string ToString()
        {
            return private_sCode.ToString();
        }

        #region Getters/Setters accesseurs
        /// <summary>
        /// A value longer than 32 characters keeps its first 32, and the cut happens only after the
        /// comparison with the stored code.
        /// </summary>
        public string sCode
        {
            get { return private_sCode; }
            set
            {
                if (value == null) value = "";
                if (value != private_sCode)
                {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 32)) value = value.Substring(0, 32);
                    private_sCode = value; AjouteHistoriqueModification("private_sCode");
                }
            }
        }

        public string sLib
        {
            get { return private_sLib; }
            set
            {
                if (value == null) value = "";
                if (value != private_sLib)
                {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 128)) value = value.Substring(0, 128);
                    private_sLib = value; AjouteHistoriqueModification("private_sLib");
                }
            }
        }

        public string sFormule
        {
            get { return private_sFormule; }
            set
            {
                if (value == null) value = "";
                if (value != private_sFormule)
                {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 65536)) value = value.Substring(0, 65536);
                    private_sFormule = value; AjouteHistoriqueModification("private_sFormule");
                }
            }
        }

        /// <summary>
        /// Null or empty clears the date without any check. Any other text must pass
        /// BRIDATODate.DateValide with format SIECLE; otherwise BRIDATOEnrExceptionDateInvalide is
        /// thrown before the field is written. In that case both the old date and the modification
        /// log stay as they were.
        /// </summary>
        public string dDateModif
        {
            get { return private_dDateModif; }
            set
            {
                if (value == null) value = "";
                if (value != private_dDateModif)
                {
                    if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.SIECLE)) throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    private_dDateModif = value; AjouteHistoriqueModification("private_dDateModif");
                }
            }
        }
        #endregion /* Getters/Setters accesseurs */

    }
}
