/*
 * Maps one row of the GED_DOCUMENT table to a record object and pairs it with a table class that
 * reads and saves such records through a BRIDATOBddCnx. Each mapped private field carries a
 * BRIDATOAttributRubriqueBdd attribute naming its column. The public properties wrap these fields
 * and pass the field's name to AjouteHistoriqueModification only when the new value differs from
 * the stored one. The record and the table find each other through getTypeBRIDATOTable and
 * getTypeEnregistrement.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Document of the document store (GED) filed for a client file under a node of the filing plan, on
    /// a date (yyyyMMdd).
    /// </summary>
    [BRIDATOAttributTableBdd("GED_DOCUMENT", false, false)]
    public class BRIDATOEnrGed_document : BRIDATOEnr
    {
        #region Mapping
        /// <summary>
        /// The identifier is the only column here whose second attribute argument is true. ToString
        /// returns it, so a record that has not been given an id prints 0.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("GDO_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        [BRIDATOAttributRubriqueBdd("GDO_ADR_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idAdr;

        [BRIDATOAttributRubriqueBdd("GDO_ARB_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idArboged;

        /// <summary>
        /// The last attribute argument is 255 here, while the Int64 columns use 0. String fields
        /// start at "" rather than null, so a fresh record never holds null until a caller assigns
        /// it.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("GDO_NOM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 255)]
        private String private_sNom = "";

        [BRIDATOAttributRubriqueBdd("GDO_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 20)]
        private String private_sType = "";

        /// <summary>
        /// The date is held as text, not as a DateTime. Its width of 8 is exactly the length of a
        /// yyyyMMdd value, so callers must format the date themselves before assigning it.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("GDO_DATE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 8)]
        private String private_dDate = "";
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrGed_document()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableGed_document);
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
                // Assigning the value already held records nothing. For example, setting idId to 0
                // on a new record makes no call to AjouteHistoriqueModification, because 0 equals
                // the field's default.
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
        public Int64 idArboged
        {
            get { return private_idArboged; }
            set
            {
                if (value != private_idArboged)
                { private_idArboged = value; AjouteHistoriqueModification("private_idArboged"); }
            }
        }
        public String sNom
        {
            get { return private_sNom; }
            set
            {
                if (value != private_sNom)
                { private_sNom = value; AjouteHistoriqueModification("private_sNom"); }
            }
        }
        public String sType
        {
            get { return private_sType; }
            set
            {
                if (value != private_sType)
                { private_sType = value; AjouteHistoriqueModification("private_sType"); }
            }
        }
        public String dDate
        {
            get { return private_dDate; }
            set
            {
                if (value != private_dDate)
                { private_dDate = value; AjouteHistoriqueModification("private_dDate"); }
            }
        }
        #endregion Geter-Seter
    }

    /// <summary>
    /// The class is internal, so only this assembly can build it. It passes false as the base
    /// constructor's second argument, the same argument that other tables in this namespace fill
    /// from a barchive parameter.
    /// </summary>
    internal class BRIDATOTableGed_document : BRIDATOTable<BRIDATOEnrGed_document>
    {
        public BRIDATOTableGed_document(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        /// <summary>
        /// This must return the record type paired with this table, just as the record's
        /// getTypeBRIDATOTable returns this class.
        /// </summary>
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrGed_document);
        }
    }
}
