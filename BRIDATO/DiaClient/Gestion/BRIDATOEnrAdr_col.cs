/*
 * Maps one ADR_COL row, which links a client file (ADR_ID) to a collaborator code (COL_CODE) at a
 * level, and pairs it with the table class that reads and writes such rows. The record's
 * getTypeBRIDATOTable and the table's getTypeEnregistrement name each other, so renaming either
 * type means updating both.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Collaborator assigned to a client file at a level (e.g. the payroll collaborator).
    /// </summary>
    [BRIDATOAttributTableBdd("ADR_COL", false, false)]
    public class BRIDATOEnrAdr_col : BRIDATOEnr
    {
        #region Mapping
        /// <summary>
        /// AC_ID is the only column here whose second attribute argument is true, and it is the
        /// value ToString returns.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("AC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        [BRIDATOAttributRubriqueBdd("ADR_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idAdr;

        [BRIDATOAttributRubriqueBdd("AC_NIVEAU", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int32 private_iNiveau;

        [BRIDATOAttributRubriqueBdd("COL_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 20)]
        private String private_sCol = "";
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrAdr_col()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableAdr_col);
        }
        public override String ToString()
        {
            return this.private_idId.ToString();
        }
        public Int64 idId
        {
            get { return private_idId; }
            // Assigning the current value again does nothing. A different value is stored, then
            // AjouteHistoriqueModification is called with the backing field's name, so that string
            // must follow the field if it is renamed.
            set
            {
                if (value != private_idId)
                { private_idId = value; AjouteHistoriqueModification("private_idId"); }
            }
        }
        public Int64 idAdr
        {
            get { return private_idAdr; }
            set
            {
                if (value != private_idAdr)
                { private_idAdr = value; AjouteHistoriqueModification("private_idAdr"); }
            }
        }
        public Int32 iNiveau
        {
            get { return private_iNiveau; }
            set
            {
                if (value != private_iNiveau)
                { private_iNiveau = value; AjouteHistoriqueModification("private_iNiveau"); }
            }
        }
        public String sCol
        {
            get { return private_sCol; }
            set
            {
                if (value != private_sCol)
                { private_sCol = value; AjouteHistoriqueModification("private_sCol"); }
            }
        }
        #endregion Geter-Seter
    }

    internal class BRIDATOTableAdr_col : BRIDATOTable<BRIDATOEnrAdr_col>
    {
        public BRIDATOTableAdr_col(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        /// <summary>
        /// A call with only a connection binds to the public one-argument constructor, because C#
        /// prefers the overload that omits no optional parameter. This constructor is reached only
        /// when barchive is passed explicitly.
        /// </summary>
        internal BRIDATOTableAdr_col(BRIDATOBddCnx bddcnx, bool barchive = false)
        : base(bddcnx, barchive)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrAdr_col);
        }
    }
}
