/*
 * Maps LICENCE_OPTION_WEB rows, each an id and an Int32 option number, and declares the table
 * class that reads them. As in the other records, a setter reports its field to
 * AjouteHistoriqueModification only when the value actually changes. The table offers two
 * constructors, and they differ only in whether the archive flag can be chosen.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Web option granted by the licence (one row per option number).
    /// </summary>
    [BRIDATOAttributTableBdd("LICENCE_OPTION_WEB", false, false)]
    public class BRIDATOEnrLicence_option_web : BRIDATOEnr
    {
        #region Mapping
        [BRIDATOAttributRubriqueBdd("LOW_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        /// <summary>
        /// The option number is an Int32 with 0 as its last attribute argument, like the other
        /// numeric columns. Nothing in this file gives meaning to its values.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LOW_OPTION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int32 private_iOption;
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrLicence_option_web()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableLicence_option_web);
        }
        public override String ToString()
        {
            return this.private_idId.ToString();
        }
        public Int64 idId
        {
            get { return private_idId; }
            set
            {
                if (value != private_idId)
                { private_idId = value; AjouteHistoriqueModification("private_idId"); }
            }
        }
        public Int32 iOption
        {
            get { return private_iOption; }
            set
            {
                if (value != private_iOption)
                { private_iOption = value; AjouteHistoriqueModification("private_iOption"); }
            }
        }
        #endregion Geter-Seter
    }

    internal class BRIDATOTableLicence_option_web : BRIDATOTable<BRIDATOEnrLicence_option_web>
    {
        public BRIDATOTableLicence_option_web(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        /// <summary>
        /// A call with only the connection binds to the public one-parameter constructor, because
        /// C# prefers the overload that needs no default arguments. This constructor is therefore
        /// reached only when a caller in the assembly passes barchive explicitly.
        /// </summary>
        internal BRIDATOTableLicence_option_web(BRIDATOBddCnx bddcnx, bool barchive = false)
        : base(bddcnx, barchive)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrLicence_option_web);
        }
    }
}
