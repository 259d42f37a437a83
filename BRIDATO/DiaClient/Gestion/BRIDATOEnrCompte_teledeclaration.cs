/*
 * Maps COMPTE_TELEDECLARATION rows onto BRIDATOEnrCompte_teledeclaration: an address id, a service
 * number, a SIRET, holder names, a login, a password, a test flag and a regime number. The
 * internal BRIDATOTableCompte_teledeclaration is its table class, linked through the usual pair of
 * type methods. Setters store a value and report the change through AjouteHistoriqueModification
 * only when the value differs. A record built by the constructor starts with idAdr 0, iService 0,
 * bTest false, iRegime 1 and empty strings.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Portal account of the teledeclaration (service 1 Net-Entreprises, 2 JeDeclare) of a client file, or of the firm
    /// (ADR_ID 0).
    /// </summary>
    [BRIDATOAttributTableBdd("COMPTE_TELEDECLARATION", false, false)]
    public class BRIDATOEnrCompte_teledeclaration : BRIDATOEnr
    {
        #region Mapping
        /// <summary>
        /// The key field, and the only one here whose attribute passes true as the second argument.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CT_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        /// <summary>
        /// Unlike the other columns of this table, the column is mapped as ADR_ID, without the CT_
        /// prefix. By the class summary, 0 marks the firm, and 0 is also what a new record holds
        /// until idAdr is set.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ADR_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idAdr;

        /// <summary>
        /// A raw Int32 with nothing limiting it to the service numbers in the class summary. A new
        /// record holds 0, which names neither service.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CT_SERVICE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int32 private_iService;

        /// <summary>
        /// The SIRET is kept as text, so any leading zeros survive. No length or digit check
        /// happens in the setter.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CT_SIRET", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 14)]
        private String private_sSiret = "";

        [BRIDATOAttributRubriqueBdd("CT_NOM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sNom = "";

        [BRIDATOAttributRubriqueBdd("CT_PRENOM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sPrenom = "";

        [BRIDATOAttributRubriqueBdd("CT_LOGIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sLogin = "";

        /// <summary>
        /// Held and compared like any other string field. The setter passes the field's name, not
        /// its value, to AjouteHistoriqueModification.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CT_MOT_DE_PASSE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sMotDePasse = "";

        /// <summary>
        /// False on a new record until it is set.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CT_B_TEST", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Boolean private_bTest;

        /// <summary>
        /// Apart from the strings, this is the only field in the file with an initializer, so a
        /// record built in code has regime 1, not 0, until it is changed.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CT_REGIME", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int32 private_iRegime = 1;
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrCompte_teledeclaration()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableCompte_teledeclaration);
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
        public Int64 idAdr
        {
            get { return private_idAdr; }
            set
            {
                if (value != private_idAdr)
                { private_idAdr = value; AjouteHistoriqueModification("private_idAdr"); }
            }
        }
        public Int32 iService
        {
            get { return private_iService; }
            set
            {
                if (value != private_iService)
                { private_iService = value; AjouteHistoriqueModification("private_iService"); }
            }
        }
        public String sSiret
        {
            get { return private_sSiret; }
            set
            {
                if (value != private_sSiret)
                { private_sSiret = value; AjouteHistoriqueModification("private_sSiret"); }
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
        public String sPrenom
        {
            get { return private_sPrenom; }
            set
            {
                if (value != private_sPrenom)
                { private_sPrenom = value; AjouteHistoriqueModification("private_sPrenom"); }
            }
        }
        public String sLogin
        {
            get { return private_sLogin; }
            set
            {
                if (value != private_sLogin)
                { private_sLogin = value; AjouteHistoriqueModification("private_sLogin"); }
            }
        }
        public String sMotDePasse
        {
            get { return private_sMotDePasse; }
            set
            {
                if (value != private_sMotDePasse)
                { private_sMotDePasse = value; AjouteHistoriqueModification("private_sMotDePasse"); }
            }
        }
        public Boolean bTest
        {
            get { return private_bTest; }
            set
            {
                if (value != private_bTest)
                { private_bTest = value; AjouteHistoriqueModification("private_bTest"); }
            }
        }
        public Int32 iRegime
        {
            get { return private_iRegime; }
            set
            {
                // Assigning 1 to a new record records nothing, because the value already equals
                // the initializer.
                if (value != private_iRegime)
                { private_iRegime = value; AjouteHistoriqueModification("private_iRegime"); }
            }
        }
        #endregion Geter-Seter
    }

    /// <summary>
    /// Internal table class. Its constructor passes false as the base's second argument.
    /// </summary>
    internal class BRIDATOTableCompte_teledeclaration : BRIDATOTable<BRIDATOEnrCompte_teledeclaration>
    {
        public BRIDATOTableCompte_teledeclaration(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrCompte_teledeclaration);
        }
    }
}
