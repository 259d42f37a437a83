/*
 * Maps GED_CRITERE rows onto BRIDATOEnrGed_critere: a criterion's code, label and mode number. The
 * record is paired with the internal BRIDATOTableGed_critere. The values that documents take for a
 * criterion are held by BRIDATOEnrGed_doc_critere, which refers to a criterion only through a
 * plain Int64. As elsewhere, setters record a change only when the value differs.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Criterion of the document store (e.g. TYPEDOC, PERIODE, CTTRALLEVO, DIFFUEMP).
    /// </summary>
    [BRIDATOAttributTableBdd("GED_CRITERE", false, false)]
    public class BRIDATOEnrGed_critere : BRIDATOEnr
    {
        #region Mapping
        [BRIDATOAttributRubriqueBdd("GCR_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        /// <summary>
        /// A plain string. Finding a criterion by code is up to the caller, and nothing here
        /// enforces unique codes.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("GCR_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 20)]
        private String private_sCode = "";

        [BRIDATOAttributRubriqueBdd("GCR_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sLibelle = "";

        /// <summary>
        /// A raw Int32 with no meaning attached in this class. It holds 0 on a new record until it
        /// is set.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("GCR_MODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int32 private_iMode;
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrGed_critere()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableGed_critere);
        }
        public override String ToString()
        {
            // Prints the key only, so two criteria print differently even when they share a code.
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
        public String sCode
        {
            get { return private_sCode; }
            set
            {
                if (value != private_sCode)
                { private_sCode = value; AjouteHistoriqueModification("private_sCode"); }
            }
        }
        public String sLibelle
        {
            get { return private_sLibelle; }
            set
            {
                if (value != private_sLibelle)
                { private_sLibelle = value; AjouteHistoriqueModification("private_sLibelle"); }
            }
        }
        public Int32 iMode
        {
            get { return private_iMode; }
            set
            {
                // Going from 0 to 0 records nothing; any other assignment records "private_iMode".
                if (value != private_iMode)
                { private_iMode = value; AjouteHistoriqueModification("private_iMode"); }
            }
        }
        #endregion Geter-Seter
    }

    /// <summary>
    /// Internal table class; its constructor fixes the base's second argument to false.
    /// </summary>
    internal class BRIDATOTableGed_critere : BRIDATOTable<BRIDATOEnrGed_critere>
    {
        public BRIDATOTableGed_critere(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrGed_critere);
        }
    }
}
