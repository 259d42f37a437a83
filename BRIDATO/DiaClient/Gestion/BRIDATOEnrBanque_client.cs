/*
 * Maps a BANQUE_CLIENT row onto BRIDATOEnrBanque_client: a client's bank account with its label,
 * IBAN, BIC, domiciliation and a default flag. The record is linked to the internal
 * BRIDATOTableBanque_client through getTypeBRIDATOTable and getTypeEnregistrement. Every property
 * follows the same pattern: the setter does nothing when the new value equals the stored one, and
 * otherwise stores it and passes the private field's name to AjouteHistoriqueModification. String
 * fields start as "" rather than null, and the Int64 and Boolean fields start at their type
 * defaults.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Bank account of a client file; one of them may be the file's default bank.
    /// </summary>
    [BRIDATOAttributTableBdd("BANQUE_CLIENT", false, false)]
    public class BRIDATOEnrBanque_client : BRIDATOEnr
    {
        #region Mapping
        /// <summary>
        /// This key field is the only one whose attribute passes true as the second argument.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("BQC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        /// <summary>
        /// Holds the BQC_ADR_ID value as a bare Int64; nothing in this class loads the row it
        /// points to.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("BQC_ADR_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idAdr;

        [BRIDATOAttributRubriqueBdd("BQC_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sLibelle = "";

        [BRIDATOAttributRubriqueBdd("BQC_IBAN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 34)]
        private String private_sIban = "";

        [BRIDATOAttributRubriqueBdd("BQC_BIC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 11)]
        private String private_sBic = "";

        [BRIDATOAttributRubriqueBdd("BQC_DOMICILIATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sDomiciliation = "";

        /// <summary>
        /// Each record carries its own flag, and nothing here keeps a single default per client.
        /// Setting one account's bDefaut to true does not clear the flag on the others.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("BQC_B_DEFAUT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Boolean private_bDefaut;
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrBanque_client()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableBanque_client);
        }
        /// <summary>
        /// Prints the key only, so records with idId 7 print "7" whatever their IBAN or label.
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
                // For Int64 the != test compares values. In the string properties below, != is
                // String's operator, so it compares text, not references; going from "" to null
                // counts as a change.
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
        public String sLibelle
        {
            get { return private_sLibelle; }
            set
            {
                if (value != private_sLibelle)
                { private_sLibelle = value; AjouteHistoriqueModification("private_sLibelle"); }
            }
        }
        public String sIban
        {
            get { return private_sIban; }
            set
            {
                // Any text up to the mapped column is accepted as it is given; no IBAN format or
                // checksum check happens in this setter.
                if (value != private_sIban)
                { private_sIban = value; AjouteHistoriqueModification("private_sIban"); }
            }
        }
        public String sBic
        {
            get { return private_sBic; }
            set
            {
                if (value != private_sBic)
                { private_sBic = value; AjouteHistoriqueModification("private_sBic"); }
            }
        }
        public String sDomiciliation
        {
            get { return private_sDomiciliation; }
            set
            {
                if (value != private_sDomiciliation)
                { private_sDomiciliation = value; AjouteHistoriqueModification("private_sDomiciliation"); }
            }
        }
        public Boolean bDefaut
        {
            get { return private_bDefaut; }
            set
            {
                // Switching false to true and back again calls AjouteHistoriqueModification twice,
                // once for each real change.
                if (value != private_bDefaut)
                { private_bDefaut = value; AjouteHistoriqueModification("private_bDefaut"); }
            }
        }
        #endregion Geter-Seter
    }

    /// <summary>
    /// Internal, so only code in this assembly can build it. Its single constructor fixes the
    /// base's second argument to false.
    /// </summary>
    internal class BRIDATOTableBanque_client : BRIDATOTable<BRIDATOEnrBanque_client>
    {
        public BRIDATOTableBanque_client(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrBanque_client);
        }
    }
}
