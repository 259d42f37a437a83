/*
 * Maps one ADRESSE row, a client file or firm with identity, legal, contact and postal fields, and
 * pairs it with the table class that reads and writes it. Beside the mapped fields, the record
 * carries two values that are not columns and are filled from outside this file. One is oSociete,
 * a second record of the same type referenced through idSociete. The other is
 * collaborateursParNiveau, a map from level to collaborator code. getLibelle and oTitre derive
 * their values from mapped fields on every call, and RecupererCollaborateurAffecteParNiveau reads
 * the map.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Client file (dossier) of the session: one row per client file, its code names the
    /// per-file databases paie_<code> and dsn_<code>.
    /// </summary>
    [BRIDATOAttributTableBdd("ADRESSE", false, false)]
    public class BRIDATOEnrAdresse : BRIDATOEnr
    {
        #region Mapping
        /// <summary>
        /// ADR_ID is the only column here whose second attribute argument is true, and it is the
        /// value ToString returns.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ADR_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        [BRIDATOAttributRubriqueBdd("ADR_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 20)]
        private String private_sCode = "";

        [BRIDATOAttributRubriqueBdd("ADR_NOM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sNom = "";

        [BRIDATOAttributRubriqueBdd("ADR_PRENOM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sPrenom = "";

        [BRIDATOAttributRubriqueBdd("ADR_ALIAS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sAlias = "";

        /// <summary>
        /// bMorale decides the format of getLibelle: when it is true, the first name is ignored
        /// even if one is set.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ADR_B_MORALE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Boolean private_bMorale;

        [BRIDATOAttributRubriqueBdd("ADR_JUR_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 10)]
        private String private_sJurCode = "";

        /// <summary>
        /// Only a code is kept here. oTitre builds a new BRIDATOEnrTitre with just this code on
        /// each access and reads nothing, so two accesses never return the same instance.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ADR_TITRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 10)]
        private String private_sTitre = "";

        [BRIDATOAttributRubriqueBdd("ADR_SIRET", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 14)]
        private String private_sSiret = "";

        [BRIDATOAttributRubriqueBdd("ADR_NAF_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 10)]
        private String private_sNafCode = "";

        [BRIDATOAttributRubriqueBdd("ADR_TEL1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 30)]
        private String private_sTel1 = "";

        [BRIDATOAttributRubriqueBdd("ADR_TEL2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 30)]
        private String private_sTel2 = "";

        [BRIDATOAttributRubriqueBdd("ADR_FAX", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 30)]
        private String private_sFax = "";

        [BRIDATOAttributRubriqueBdd("ADR_EMAIL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sEmail = "";

        [BRIDATOAttributRubriqueBdd("ADR_ADR1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sAdr1 = "";

        [BRIDATOAttributRubriqueBdd("ADR_ADR2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sAdr2 = "";

        [BRIDATOAttributRubriqueBdd("ADR_ADR3", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sAdr3 = "";

        [BRIDATOAttributRubriqueBdd("ADR_VILLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sVille = "";

        [BRIDATOAttributRubriqueBdd("ADR_POSTAL_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 10)]
        private String private_sPostalCode = "";

        [BRIDATOAttributRubriqueBdd("ADR_PAYS_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 10)]
        private String private_sPaysCode = "";

        [BRIDATOAttributRubriqueBdd("ADR_INSEE_COMMUNE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 10)]
        private String private_sInseeCommune = "";

        /// <summary>
        /// idSociete is the mapped reference, while oSociete is a separate auto-property. Changing
        /// idSociete therefore leaves any previously attached oSociete as it was.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ADR_SOC_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idSociete;
        #endregion Mapping
        #region Constructeurs
        /// <summary>
        /// The field initialisers set every text column to an empty string, so a new record has no
        /// null strings until a setter assigns null.
        /// </summary>
        public BRIDATOEnrAdresse()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        /// <summary>
        /// This must name the table class below, whose getTypeEnregistrement names this class back,
        /// so the two have to change together.
        /// </summary>
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableAdresse);
        }
        public override String ToString()
        {
            // Only the numeric id is returned, so a record that has not been given an id shows
            // "0".
            return this.private_idId.ToString();
        }
        public Int64 idId
        {
            get { return private_idId; }
            set
            {
                // Every property below follows the same pattern. An equal value changes nothing,
                // and a different one is stored and then reported to AjouteHistoriqueModification
                // under the backing field's name, so that string must match the field if fields
                // are renamed.
                if (value != private_idId)
                { private_idId = value; AjouteHistoriqueModification("private_idId"); }
            }
        }
        public String sCode
        {
            get { return private_sCode; }
            set
            {
                // String != compares by value, so reassigning an equal string is ignored. Setting
                // null over the initial empty string counts as a change.
                if (value != private_sCode)
                { private_sCode = value; AjouteHistoriqueModification("private_sCode"); }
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
        public String sAlias
        {
            get { return private_sAlias; }
            set
            {
                if (value != private_sAlias)
                { private_sAlias = value; AjouteHistoriqueModification("private_sAlias"); }
            }
        }
        public Boolean bMorale
        {
            get { return private_bMorale; }
            set
            {
                if (value != private_bMorale)
                { private_bMorale = value; AjouteHistoriqueModification("private_bMorale"); }
            }
        }
        public String sJurCode
        {
            get { return private_sJurCode; }
            set
            {
                if (value != private_sJurCode)
                { private_sJurCode = value; AjouteHistoriqueModification("private_sJurCode"); }
            }
        }
        public String sTitre
        {
            get { return private_sTitre; }
            set
            {
                if (value != private_sTitre)
                { private_sTitre = value; AjouteHistoriqueModification("private_sTitre"); }
            }
        }
        public String sSiret
        {
            get { return private_sSiret; }
            set
            {
                // No length or format check is made here, so any string is stored as given.
                if (value != private_sSiret)
                { private_sSiret = value; AjouteHistoriqueModification("private_sSiret"); }
            }
        }
        public String sNafCode
        {
            get { return private_sNafCode; }
            set
            {
                if (value != private_sNafCode)
                { private_sNafCode = value; AjouteHistoriqueModification("private_sNafCode"); }
            }
        }
        public String sTel1
        {
            get { return private_sTel1; }
            set
            {
                if (value != private_sTel1)
                { private_sTel1 = value; AjouteHistoriqueModification("private_sTel1"); }
            }
        }
        public String sTel2
        {
            get { return private_sTel2; }
            set
            {
                if (value != private_sTel2)
                { private_sTel2 = value; AjouteHistoriqueModification("private_sTel2"); }
            }
        }
        public String sFax
        {
            get { return private_sFax; }
            set
            {
                if (value != private_sFax)
                { private_sFax = value; AjouteHistoriqueModification("private_sFax"); }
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
        public String sAdr1
        {
            get { return private_sAdr1; }
            set
            {
                if (value != private_sAdr1)
                { private_sAdr1 = value; AjouteHistoriqueModification("private_sAdr1"); }
            }
        }
        public String sAdr2
        {
            get { return private_sAdr2; }
            set
            {
                if (value != private_sAdr2)
                { private_sAdr2 = value; AjouteHistoriqueModification("private_sAdr2"); }
            }
        }
        public String sAdr3
        {
            get { return private_sAdr3; }
            set
            {
                if (value != private_sAdr3)
                { private_sAdr3 = value; AjouteHistoriqueModification("private_sAdr3"); }
            }
        }
        public String sVille
        {
            get { return private_sVille; }
            set
            {
                if (value != private_sVille)
                { private_sVille = value; AjouteHistoriqueModification("private_sVille"); }
            }
        }
        public String sPostalCode
        {
            get { return private_sPostalCode; }
            set
            {
                if (value != private_sPostalCode)
                { private_sPostalCode = value; AjouteHistoriqueModification("private_sPostalCode"); }
            }
        }
        public String sPaysCode
        {
            get { return private_sPaysCode; }
            set
            {
                if (value != private_sPaysCode)
                { private_sPaysCode = value; AjouteHistoriqueModification("private_sPaysCode"); }
            }
        }
        public String sInseeCommune
        {
            get { return private_sInseeCommune; }
            set
            {
                if (value != private_sInseeCommune)
                { private_sInseeCommune = value; AjouteHistoriqueModification("private_sInseeCommune"); }
            }
        }
        public Int64 idSociete
        {
            get { return private_idSociete; }
            set
            {
                // Zero, the default of an unset Int64, is accepted like any other value, and
                // nothing here ties it to an existing row.
                if (value != private_idSociete)
                { private_idSociete = value; AjouteHistoriqueModification("private_idSociete"); }
            }
        }
        #endregion Geter-Seter

        /// <summary>
        /// Firm (société) the client file belongs to, read with the file by the session.
        /// </summary>
        public BRIDATOEnrAdresse oSociete { get; internal set; }

        /// <summary>
        /// Title (civilité) of the file, null when none is set.
        /// </summary>
        public BRIDATOEnrTitre oTitre => string.IsNullOrEmpty(this.sTitre) ? null : new BRIDATOEnrTitre { sCode = this.sTitre };

        /// <summary>
        /// Collaborators assigned to the file, by level, read with the file by the session.
        /// </summary>
        internal System.Collections.Generic.Dictionary<int, string> collaborateursParNiveau { get; set; } = new System.Collections.Generic.Dictionary<int, string>();

        /// <summary>
        /// Displayed name: the company name, or the first name and name of a natural person.
        /// </summary>
        public string getLibelle()
        {
            // || binds tighter than ?:, so the name alone is returned when the record is a legal
            // person or has no first name. Otherwise the name comes first, then a space, then the
            // first name. Example: with bMorale false, sNom "N" and sPrenom "P", the result is "N
            // P"; with sPrenom "" it is "N".
            return this.bMorale || string.IsNullOrEmpty(this.sPrenom) ? this.sNom : this.sNom + " " + this.sPrenom;
        }

        /// <summary>
        /// Code of the collaborator assigned to the file at the given level, null when none.
        /// </summary>
        public string RecupererCollaborateurAffecteParNiveau(int niveau)
        {
            // A missing level yields null instead of throwing. The map starts empty, so every
            // level returns null until it is filled. Example: with {1: "C1"}, level 1 gives "C1"
            // and level 2 gives null.
            return this.collaborateursParNiveau.TryGetValue(niveau, out string code) ? code : null;
        }
    }

    /// <summary>
    /// Being internal, this class can only be created and queried from within its own assembly.
    /// </summary>
    internal class BRIDATOTableAdresse : BRIDATOTable<BRIDATOEnrAdresse>
    {
        public BRIDATOTableAdresse(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        /// <summary>
        /// Calls with only a connection bind to the public constructor above, because C# prefers
        /// the overload that omits no optional parameter. This one is used only when barchive is
        /// passed.
        /// </summary>
        internal BRIDATOTableAdresse(BRIDATOBddCnx bddcnx, bool barchive = false)
        : base(bddcnx, barchive)
        {
        }
        /// <summary>
        /// This must return the record class whose getTypeBRIDATOTable names this table.
        /// </summary>
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrAdresse);
        }
    }
}
