/*
 * Maps GED_DOC_CRITERE rows onto BRIDATOEnrGed_doc_critere. Each row ties a document id and a
 * criterion id to a text value, and the internal BRIDATOTableGed_doc_critere is the record's table
 * class. Both ids are bare Int64 values: nothing here loads the document or the criterion, and
 * nothing stops two rows from giving the same criterion to the same document.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Value of a criterion on a document of the document store.
    /// </summary>
    [BRIDATOAttributTableBdd("GED_DOC_CRITERE", false, false)]
    public class BRIDATOEnrGed_doc_critere : BRIDATOEnr
    {
        #region Mapping
        [BRIDATOAttributRubriqueBdd("GDC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        /// <summary>
        /// The document id, read from GDC_GDO_ID. It is 0 on a new record until it is set.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("GDC_GDO_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idDocument;

        /// <summary>
        /// Read from GDC_GCR_ID. The column name pairs this table's prefix with GCR_ID, the key
        /// column of GED_CRITERE.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("GDC_GCR_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idCritere;

        /// <summary>
        /// Always text, whatever the criterion. No check against the criterion's iMode happens
        /// here.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("GDC_VALEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 255)]
        private String private_sValeur = "";
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrGed_doc_critere()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableGed_doc_critere);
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
        public Int64 idDocument
        {
            get { return private_idDocument; }
            set
            {
                if (value != private_idDocument)
                { private_idDocument = value; AjouteHistoriqueModification("private_idDocument"); }
            }
        }
        public Int64 idCritere
        {
            get { return private_idCritere; }
            set
            {
                // Reassigning a row to another criterion records "private_idCritere" and leaves
                // idDocument and sValeur as they are.
                if (value != private_idCritere)
                { private_idCritere = value; AjouteHistoriqueModification("private_idCritere"); }
            }
        }
        public String sValeur
        {
            get { return private_sValeur; }
            set
            {
                if (value != private_sValeur)
                { private_sValeur = value; AjouteHistoriqueModification("private_sValeur"); }
            }
        }
        #endregion Geter-Seter
    }

    internal class BRIDATOTableGed_doc_critere : BRIDATOTable<BRIDATOEnrGed_doc_critere>
    {
        public BRIDATOTableGed_doc_critere(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            // Must agree with getTypeBRIDATOTable on BRIDATOEnrGed_doc_critere, which returns this
            // table's type.
            return typeof(BRIDATOEnrGed_doc_critere);
        }
    }
}
