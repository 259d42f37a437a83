/*
 * Maps WEBUSER_ISUITE rows, which represent web users found by their e-mail address. The table
 * class reads a user's options for one client file in two steps: it fetches the WEBUSER_ADRESSE
 * link for the user and file, then fetches the WEBUSER_OPTION rows of that link. It also walks
 * every link of a file and keeps the users whose link carries any of the requested options. Each
 * of these lookups builds fresh table objects on this table's connection.
 */
using System;
using BRIDATO.SQL;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.DiaClient.Gestion.Connexion.Enum;

namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Web user of the employee portal and of the firm's web pages, found by its e-mail. Its options
    /// are granted per client file through WEBUSER_ADRESSE and WEBUSER_OPTION.
    /// </summary>
    [BRIDATOAttributTableBdd("WEBUSER_ISUITE", false, false)]
    public class BRIDATOEnrWebuser_isuite : BRIDATOEnr
    {
        #region Mapping
        [BRIDATOAttributRubriqueBdd("WU_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        [BRIDATOAttributRubriqueBdd("WU_EMAIL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sEmail = "";

        [BRIDATOAttributRubriqueBdd("WU_NOM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sNom = "";

        [BRIDATOAttributRubriqueBdd("WU_PRENOM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sPrenom = "";

        /// <summary>
        /// The column is 64 characters wide. Nothing in this file reads or writes it beyond the
        /// property.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("WU_HASH", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 64)]
        private String private_sHash = "";

        /// <summary>
        /// This is the user's current client file, which GenererJetonIdentification copies into
        /// each token it issues.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("WU_ADR_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idAdr;
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrWebuser_isuite()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableWebuser_isuite);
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
        public String sEmail
        {
            get { return private_sEmail; }
            set
            {
                if (value != private_sEmail)
                { private_sEmail = value; AjouteHistoriqueModification("private_sEmail"); }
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
        public String sHash
        {
            get { return private_sHash; }
            set
            {
                if (value != private_sHash)
                { private_sHash = value; AjouteHistoriqueModification("private_sHash"); }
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
        #endregion Geter-Seter

        /// <summary>
        /// Options (BRIDATOEnumOptionWeb) of the user for one client file, as read by
        /// BRIDATOTableWebuser_isuite.RecupererOptions; not a column.
        /// </summary>
        public List<int> Options { get; set; }
    }

    public class BRIDATOTableWebuser_isuite : BRIDATOTable<BRIDATOEnrWebuser_isuite>
    {
        public BRIDATOTableWebuser_isuite(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrWebuser_isuite);
        }

        /// <summary>
        /// The user of the e-mail (compared trimmed, without case), null when none.
        /// </summary>
        public BRIDATOEnrWebuser_isuite RecupererUtilisateur(string email)
        {
            // A null, empty or whitespace-only e-mail returns null at once, without querying the
            // database.
            if (string.IsNullOrWhiteSpace(email))
                return null;
            // Surrounding spaces are removed before the e-mail is used as the template value, so "
            // a@b " searches for "a@b".
            this.SQLSelectEnregistrements(new[] { new BRIDATOEnrWebuser_isuite { sEmail = email.Trim() } });
            return (this.enregistrements ?? new BRIDATOEnrWebuser_isuite[0]).FirstOrDefault();
        }

        /// <summary>
        /// Options of the user for the client file; empty when the user is not linked to it.
        /// </summary>
        public List<int> RecupererOptions(BRIDATOEnrWebuser_isuite utilisateur, BRIDATOEnrAdresse adresse)
        {
            // If no link exists, the method returns a new empty list rather than null, so callers
            // can iterate over the result without a check.
            BRIDATOEnrWebuser_adresse liaison = new BRIDATOTableWebuser_adresse(this.cnx).RecupererLiaisonUtilisateur(utilisateur, adresse);
            if (liaison == null)
                return new List<int>();
            // Codes are returned in row order and are not de-duplicated, so two rows holding the
            // same option yield that code twice.
            return new BRIDATOTableWebuser_option(this.cnx).RecupererParLiaison(liaison.idId).Select(enr => enr.iOption).ToList();
        }

        /// <summary>
        /// E-mails of the users linked to the client file that hold at least one of the options.
        /// </summary>
        public string[] RecupererEmailsUtilisateursDuDossierSelonOptions(BRIDATOEnrAdresse adresse, params BRIDATOEnumOptionWeb[] options)
        {
            // With no options passed, codesOptions is empty, so no link qualifies and the result
            // is an empty array. For example, options cast to codes {2, 5} keep a link whose rows
            // hold 5 and skip a link that holds only 1.
            int[] codesOptions = options.Select(option => (int)option).ToArray();
            // A single options table is reused for every link of the file instead of being rebuilt
            // on each pass of the loop.
            BRIDATOTableWebuser_option tableOption = new BRIDATOTableWebuser_option(this.cnx);
            List<string> emails = new List<string>();
            // One options query runs per link, plus one user read per link that qualifies.
            foreach (BRIDATOEnrWebuser_adresse liaison in new BRIDATOTableWebuser_adresse(this.cnx).RecupererParAdresse(adresse.idId))
            {
                if (!tableOption.RecupererParLiaison(liaison.idId).Any(enr => codesOptions.Contains(enr.iOption)))
                    continue;
                // A user id with no matching row yields null and is skipped. An e-mail is added
                // once per qualifying link, so duplicate links give duplicate e-mails.
                BRIDATOEnrWebuser_isuite utilisateur = this.SelectUnEnregistrement(liaison.idWebuser_isuite);
                if (utilisateur != null)
                    emails.Add(utilisateur.sEmail);
            }
            return emails.ToArray();
        }
    }
}
