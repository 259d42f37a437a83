/*
 * Maps WEB_IDENTITY rows, which record a token issued to a web user. Each row holds a UUID, the
 * user's id, a client file id, an integer mode, an options string and a timestamp. The table class
 * builds and stores a new token in one step: it takes the user record and the mode, flattens the
 * options dictionary into a single string, stamps the current local time, and saves the result
 * through SauvegardeEnregistrement.
 */
using System;
using BRIDATO.SQL;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.DiaClient.Gestion.Connexion.Enum;

namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Identification token issued to a web user for a client file: the web pages open the user's
    /// space with its UUID.
    /// </summary>
    [BRIDATOAttributTableBdd("WEB_IDENTITY", false, false)]
    public class BRIDATOEnrWeb_identity : BRIDATOEnr
    {
        #region Mapping
        [BRIDATOAttributRubriqueBdd("WI_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        /// <summary>
        /// The width of 36 is the length of Guid.ToString() in its default hyphenated form, which
        /// is what GenererJetonIdentification writes.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("WI_UUID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 36)]
        private String private_sUuid = "";

        [BRIDATOAttributRubriqueBdd("WI_WU_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idWebuser_isuite;

        [BRIDATOAttributRubriqueBdd("WI_ADR_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idAdr;

        /// <summary>
        /// The mode holds the integer value of a BRIDATOEnumModeJeton cast in
        /// GenererJetonIdentification.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("WI_MODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int32 private_iMode;

        /// <summary>
        /// Holds up to 1000 characters of KEY=value pairs joined by ';', or "" when no options are
        /// given.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("WI_OPTIONS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 1000)]
        private String private_sOptions = "";

        /// <summary>
        /// The width of 14 fits the yyyyMMddHHmmss stamp written by GenererJetonIdentification. The
        /// stamp is in local time, because it comes from DateTime.Now.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("WI_DATE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 14)]
        private String private_dDate = "";
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrWeb_identity()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableWeb_identity);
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
        public String sUuid
        {
            get { return private_sUuid; }
            set
            {
                if (value != private_sUuid)
                { private_sUuid = value; AjouteHistoriqueModification("private_sUuid"); }
            }
        }
        public Int64 idWebuser_isuite
        {
            get { return private_idWebuser_isuite; }
            set
            {
                if (value != private_idWebuser_isuite)
                { private_idWebuser_isuite = value; AjouteHistoriqueModification("private_idWebuser_isuite"); }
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
        public Int32 iMode
        {
            get { return private_iMode; }
            set
            {
                if (value != private_iMode)
                { private_iMode = value; AjouteHistoriqueModification("private_iMode"); }
            }
        }
        public String sOptions
        {
            get { return private_sOptions; }
            set
            {
                if (value != private_sOptions)
                { private_sOptions = value; AjouteHistoriqueModification("private_sOptions"); }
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
    /// Unlike the GED and licence tables, this table class is public and offers only the
    /// one-parameter constructor, so its archive flag is always false.
    /// </summary>
    public class BRIDATOTableWeb_identity : BRIDATOTable<BRIDATOEnrWeb_identity>
    {
        public BRIDATOTableWeb_identity(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrWeb_identity);
        }

        /// <summary>
        /// Issues and stores a new token for the user on its current client file (idAdr), with the
        /// options as "KEY=value" pairs separated by ';'.
        /// </summary>
        public BRIDATOEnrWeb_identity GenererJetonIdentification(BRIDATOEnrWebuser_isuite utilisateur, BRIDATOEnumModeJeton mode, Dictionary<string, string> options)
        {
            // Every property is set through its setter, so each value that differs from its
            // default is recorded. For example, options {"A":"1","B":"2"} give sOptions "A=1;B=2",
            // while null or empty options give "", which equals the default and is not recorded.
            // utilisateur must not be null, since its idId and idAdr are read here; the token
            // inherits the user's current idAdr, not a file chosen by the caller.
            BRIDATOEnrWeb_identity jeton = new BRIDATOEnrWeb_identity
            {
                sUuid = Guid.NewGuid().ToString(),
                idWebuser_isuite = utilisateur.idId,
                idAdr = utilisateur.idAdr,
                iMode = (int)mode,
                sOptions = string.Join(";", (options ?? new Dictionary<string, string>()).Select(option => option.Key + "=" + option.Value)),
                dDate = DateTime.Now.ToString("yyyyMMddHHmmss")
            };
            // The method returns whatever SauvegardeEnregistrement returns for the new token,
            // rather than the local object itself.
            return this.SauvegardeEnregistrement(jeton);
        }
    }
}
