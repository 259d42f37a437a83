/*
 * Maps PP_TBORD rows, which tie a client file to two six-character period strings, an integer
 * origin, an integer state and a collaborator code. Each property setter compares the new value
 * with the stored one and calls AjouteHistoriqueModification only on a change. The paired table
 * class can be built with or without an explicit archive flag, and both constructors forward the
 * flag to the base table.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Payroll link of a client file (tableau de bord paie): pay periods, state and the
    /// collaborator in charge.
    /// </summary>
    [BRIDATOAttributTableBdd("PP_TBORD", false, false)]
    public class BRIDATOEnrPp_tbord : BRIDATOEnr
    {
        #region Mapping
        [BRIDATOAttributRubriqueBdd("PPT_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        /// <summary>
        /// This column is named ADR_ID with no PPT_ prefix, unlike every other column of this
        /// table, so it must be named exactly so wherever it is referenced.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ADR_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idAdr;

        /// <summary>
        /// Both the origin and the state are bare Int32 values. This class defines no meaning for
        /// them and does no range checking, so any integer is accepted and stored.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PPT_I_ORIGINE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int32 private_iOrigine;

        [BRIDATOAttributRubriqueBdd("PPT_AAAAMM_IPAIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 6)]
        private String private_sAaaammIpaie = "";

        [BRIDATOAttributRubriqueBdd("PPT_AAAAMM_PAIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 6)]
        private String private_sAaaammPaie = "";

        [BRIDATOAttributRubriqueBdd("PPT_I_ETAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int32 private_iEtat;

        /// <summary>
        /// sCol holds a code of up to 20 characters taken from COL_CODE, not a numeric id, so it is
        /// compared as text.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("COL_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 20)]
        private String private_sCol = "";
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrPp_tbord()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTablePp_tbord);
        }
        /// <summary>
        /// Like the other records, it prints its id, which is 0 until one is set.
        /// </summary>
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
        public Int64 idAdr
        {
            get { return private_idAdr; }
            set
            {
                if (value != private_idAdr)
                { private_idAdr = value; AjouteHistoriqueModification("private_idAdr"); }
            }
        }
        public Int32 iOrigine
        {
            get { return private_iOrigine; }
            set
            {
                if (value != private_iOrigine)
                { private_iOrigine = value; AjouteHistoriqueModification("private_iOrigine"); }
            }
        }
        public String sAaaammIpaie
        {
            get { return private_sAaaammIpaie; }
            set
            {
                if (value != private_sAaaammIpaie)
                { private_sAaaammIpaie = value; AjouteHistoriqueModification("private_sAaaammIpaie"); }
            }
        }
        public String sAaaammPaie
        {
            get { return private_sAaaammPaie; }
            set
            {
                if (value != private_sAaaammPaie)
                { private_sAaaammPaie = value; AjouteHistoriqueModification("private_sAaaammPaie"); }
            }
        }
        public Int32 iEtat
        {
            get { return private_iEtat; }
            set
            {
                if (value != private_iEtat)
                { private_iEtat = value; AjouteHistoriqueModification("private_iEtat"); }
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

    internal class BRIDATOTablePp_tbord : BRIDATOTable<BRIDATOEnrPp_tbord>
    {
        public BRIDATOTablePp_tbord(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        /// <summary>
        /// A call with only the connection binds to the one-parameter constructor, since that
        /// overload needs no default argument. This internal one is used only when a caller passes
        /// barchive explicitly, and it forwards the flag unchanged to the base.
        /// </summary>
        internal BRIDATOTablePp_tbord(BRIDATOBddCnx bddcnx, bool barchive = false)
        : base(bddcnx, barchive)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrPp_tbord);
        }
    }
}
