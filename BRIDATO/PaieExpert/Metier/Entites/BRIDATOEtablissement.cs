/*
 * Holds one establishment row as a flat object. Each attribute-tagged member pairs a column name
 * with a field type and, for text, a length. Every text property stores and returns an empty
 * string instead of null. A constructor fills the object from a BRIDATOEnrEtablissement, and
 * CopierValeursVersEnr writes the same values back except the identifier, so the two mirror each
 * other. Bank details, the employee list and two codes are not touched by either copy; the JSON
 * names on some of them are what serializers see. Four read-only date views parse the
 * eight-character date strings, and SetTreeviewData builds tree labels from the employee list and
 * sorts it.
 */
namespace BRIDATO.PaieExpert.Metier.Entites
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Bridato.UtilsDivers.Kbm;
    using Bridato.UtilsDivers.Kbm.Auto;
    using BRIDATO.PaieExpert.Gestion.Dossier;
    using Newtonsoft.Json;
    using BRIDATO.Util;

    /// <summary>
    /// Sealed, with a public parameterless constructor, so it can be created empty and filled
    /// member by member. A fresh instance returns empty strings from every mapped text property,
    /// zero from numbers and false from flags. SalariesActifs and the unmapped strings start as
    /// null.
    /// </summary>
    public sealed class BRIDATOEtablissement
    {
        /// <summary>
        /// idId maps ETAB_ID. The constructor reads it from the record, but CopierValeursVersEnr
        /// never writes it back. SetTreeviewData builds the node id and the fallback label from it.
        /// </summary>
        [KbmField("ETAB_ID", FieldType.Int)]
        public int idId { get; set; }

        /// <summary>
        /// Text columns put the attribute on the private backing field, and the public property
        /// wraps it. The first number after the type is the declared length, 100 here. The second
        /// number is zero on every text column in this class.
        /// </summary>
        [KbmField("ETAB_LIBELLE", FieldType.String, 100, 0)]
        private string private_sLibelle;
        /// <summary>
        /// The getter turns a null field, as on a fresh instance, into an empty string. The setter
        /// turns null into an empty string. Callers and both copy methods therefore never see null,
        /// and every attribute-tagged text property in this class follows the same pattern.
        /// </summary>
        public string sLibelle { get { return string.IsNullOrEmpty(private_sLibelle) ? "" : private_sLibelle; } set { private_sLibelle = value ?? ""; } }

        [KbmField("ETAB_NUM_LIB_VOIE", FieldType.String, 50, 0)]
        private string private_sNumLibVoie;
        public string sNumLibVoie { get { return string.IsNullOrEmpty(private_sNumLibVoie) ? "" : private_sNumLibVoie; } set { private_sNumLibVoie = value ?? ""; } }

        [KbmField("ETAB_CPLT_ADRESSE", FieldType.String, 50, 0)]
        private string private_sCpltAdresse;
        public string sCpltAdresse { get { return string.IsNullOrEmpty(private_sCpltAdresse) ? "" : private_sCpltAdresse; } set { private_sCpltAdresse = value ?? ""; } }

        [KbmField("ETAB_SERVICE_DISTRI", FieldType.String, 50, 0)]
        private string private_sServiceDistri;
        public string sServiceDistri { get { return string.IsNullOrEmpty(private_sServiceDistri) ? "" : private_sServiceDistri; } set { private_sServiceDistri = value ?? ""; } }

        [KbmField("ETAB_CODE_POSTAL", FieldType.String, 5, 0)]
        private string private_sCodePostal;
        public string sCodePostal { get { return string.IsNullOrEmpty(private_sCodePostal) ? "" : private_sCodePostal; } set { private_sCodePostal = value ?? ""; } }

        [KbmField("ETAB_VILLE", FieldType.String, 50, 0)]
        private string private_sVille;
        public string sVille { get { return string.IsNullOrEmpty(private_sVille) ? "" : private_sVille; } set { private_sVille = value ?? ""; } }

        [KbmField("ETAB_PAYS", FieldType.String, 2, 0)]
        private string private_sPays;
        public string sPays { get { return string.IsNullOrEmpty(private_sPays) ? "" : private_sPays; } set { private_sPays = value ?? ""; } }

        [KbmField("ETAB_CODE_DISTRI_ETRANGER", FieldType.String, 50, 0)]
        private string private_sCodeDistriEtranger;
        public string sCodeDistriEtranger { get { return string.IsNullOrEmpty(private_sCodeDistriEtranger) ? "" : private_sCodeDistriEtranger; } set { private_sCodeDistriEtranger = value ?? ""; } }

        /// <summary>
        /// sMatricule, declared length 10, appears in the tree label after sNic and is also the key
        /// of TrierSalarieParMatricule's counterpart on employees.
        /// </summary>
        [KbmField("ETAB_MATRICULE", FieldType.String, 10, 0)]
        private string private_sMatricule;
        public string sMatricule { get { return string.IsNullOrEmpty(private_sMatricule) ? "" : private_sMatricule; } set { private_sMatricule = value ?? ""; } }

        [KbmField("ETAB_MODELE_BULLETIN", FieldType.String, 100, 0)]
        private string private_sModeleBulletin;
        public string sModeleBulletin { get { return string.IsNullOrEmpty(private_sModeleBulletin) ? "" : private_sModeleBulletin; } set { private_sModeleBulletin = value ?? ""; } }

        /// <summary>
        /// idAdr maps ADR_ID as an int, whereas idAdrCompta further down maps ADR_ID_COMPTA as a
        /// long. Keep each property's C# type matched to its FieldType.
        /// </summary>
        [KbmField("ADR_ID", FieldType.Int)]
        public int idAdr { get; set; }

        [KbmField("ETAB_B_ENTREPRISE", FieldType.Bool)]
        public bool bEntreprise { get; set; }

        [KbmField("ETAB_B_PERSONNE_MORALE", FieldType.Bool)]
        public bool bPersonneMorale { get; set; }

        [KbmField("ETAB_STATUT", FieldType.String, 10, 0)]
        private string private_sStatut;
        public string sStatut { get { return string.IsNullOrEmpty(private_sStatut) ? "" : private_sStatut; } set { private_sStatut = value ?? ""; } }

        [KbmField("ETAB_ALIAS", FieldType.String, 25, 0)]
        private string private_sAlias;
        public string sAlias { get { return string.IsNullOrEmpty(private_sAlias) ? "" : private_sAlias; } set { private_sAlias = value ?? ""; } }

        [KbmField("ETAB_TITRE", FieldType.String, 2, 0)]
        private string private_sTitre;
        public string sTitre { get { return string.IsNullOrEmpty(private_sTitre) ? "" : private_sTitre; } set { private_sTitre = value ?? ""; } }

        [KbmField("ETAB_NOM", FieldType.String, 80, 0)]
        private string private_sNom;
        public string sNom { get { return string.IsNullOrEmpty(private_sNom) ? "" : private_sNom; } set { private_sNom = value ?? ""; } }

        [KbmField("ETAB_PRENOM", FieldType.String, 80, 0)]
        private string private_sPrenom;
        public string sPrenom { get { return string.IsNullOrEmpty(private_sPrenom) ? "" : private_sPrenom; } set { private_sPrenom = value ?? ""; } }

        [KbmField("ETAB_SIREN", FieldType.String, 9, 0)]
        private string private_sSiren;
        public string sSiren { get { return string.IsNullOrEmpty(private_sSiren) ? "" : private_sSiren; } set { private_sSiren = value ?? ""; } }

        /// <summary>
        /// sNic, declared length 5, is the first part of the tree label built in SetTreeviewData.
        /// </summary>
        [KbmField("ETAB_NIC", FieldType.String, 5, 0)]
        private string private_sNic;
        public string sNic { get { return string.IsNullOrEmpty(private_sNic) ? "" : private_sNic; } set { private_sNic = value ?? ""; } }

        [KbmField("ETAB_APE", FieldType.String, 5, 0)]
        private string private_sApe;
        public string sApe { get { return string.IsNullOrEmpty(private_sApe) ? "" : private_sApe; } set { private_sApe = value ?? ""; } }

        [KbmField("ETAB_TEL1", FieldType.String, 20, 0)]
        private string private_sTel1;
        public string sTel1 { get { return string.IsNullOrEmpty(private_sTel1) ? "" : private_sTel1; } set { private_sTel1 = value ?? ""; } }

        [KbmField("ETAB_FAX", FieldType.String, 20, 0)]
        private string private_sFax;
        public string sFax { get { return string.IsNullOrEmpty(private_sFax) ? "" : private_sFax; } set { private_sFax = value ?? ""; } }

        [KbmField("ETAB_CODE_INSEE", FieldType.String, 5, 0)]
        private string private_sCodeInsee;
        public string sCodeInsee { get { return string.IsNullOrEmpty(private_sCodeInsee) ? "" : private_sCodeInsee; } set { private_sCodeInsee = value ?? ""; } }

        [KbmField("ETAB_TEL2", FieldType.String, 20, 0)]
        private string private_sTel2;
        public string sTel2 { get { return string.IsNullOrEmpty(private_sTel2) ? "" : private_sTel2; } set { private_sTel2 = value ?? ""; } }

        [KbmField("ETAB_EMAIL", FieldType.String, 100, 0)]
        private string private_sEmail;
        public string sEmail { get { return string.IsNullOrEmpty(private_sEmail) ? "" : private_sEmail; } set { private_sEmail = value ?? ""; } }

        [KbmField("ETAB_IMPLANTATION", FieldType.String, 2, 0)]
        private string private_sImplantation;
        public string sImplantation { get { return string.IsNullOrEmpty(private_sImplantation) ? "" : private_sImplantation; } set { private_sImplantation = value ?? ""; } }

        /// <summary>
        /// rEffectifMoyen is a Double tagged FieldType.Float and carries no length. Both copy
        /// methods pass it through unchanged.
        /// </summary>
        [KbmField("ETAB_R_EFFECTIF_MOYEN", FieldType.Float)]
        public Double rEffectifMoyen { get; set; }

        /// <summary>
        /// This is the only Memo column, with declared length 65536, far above the other text
        /// columns. It is still normalized to an empty string on null like the rest.
        /// </summary>
        [KbmField("ETAB_MEMO_COMMENTAIRE", FieldType.Memo, 65536, 0)]
        private string private_sCommentaire;
        public string sCommentaire { get { return string.IsNullOrEmpty(private_sCommentaire) ? "" : private_sCommentaire; } set { private_sCommentaire = value ?? ""; } }

        [KbmField("ETAB_NAT_JURIDIQUE_EMPLOY", FieldType.String, 2, 0)]
        private string private_sNatJuridiqueEmploy;
        public string sNatJuridiqueEmploy { get { return string.IsNullOrEmpty(private_sNatJuridiqueEmploy) ? "" : private_sNatJuridiqueEmploy; } set { private_sNatJuridiqueEmploy = value ?? ""; } }

        [KbmField("ETAB_CATEG_JURIDIQUE", FieldType.String, 10, 0)]
        private string private_sCategJuridique;
        public string sCategJuridique { get { return string.IsNullOrEmpty(private_sCategJuridique) ? "" : private_sCategJuridique; } set { private_sCategJuridique = value ?? ""; } }

        [KbmField("ETAB_ACTIVITE_PRATIQUE", FieldType.String, 40, 0)]
        private string private_sActivitePratique;
        public string sActivitePratique { get { return string.IsNullOrEmpty(private_sActivitePratique) ? "" : private_sActivitePratique; } set { private_sActivitePratique = value ?? ""; } }

        [KbmField("ETAB_B_TAXE_SAL_ASSUJ", FieldType.Bool)]
        public bool bTaxeSalAssuj { get; set; }

        [KbmField("ETAB_B_TAXE_SAL_VISIBLE_BUL", FieldType.Bool)]
        public bool bTaxeSalVisibleBul { get; set; }

        [KbmField("ETAB_AC_CODE_AFFECT", FieldType.String, 6, 0)]
        private string private_sAcCodeAffect;
        public string sAcCodeAffect { get { return string.IsNullOrEmpty(private_sAcCodeAffect) ? "" : private_sAcCodeAffect; } set { private_sAcCodeAffect = value ?? ""; } }

        [KbmField("ETAB_AC_NUM_EMPLOY_PUBLIC", FieldType.String, 20, 0)]
        private string private_sAcNumEmployPublic;
        public string sAcNumEmployPublic { get { return string.IsNullOrEmpty(private_sAcNumEmployPublic) ? "" : private_sAcNumEmployPublic; } set { private_sAcNumEmployPublic = value ?? ""; } }

        [KbmField("ETAB_AC_NUM_CONV_GEST", FieldType.String, 10, 0)]
        private string private_sAcNumConvGest;
        public string sAcNumConvGest { get { return string.IsNullOrEmpty(private_sAcNumConvGest) ? "" : private_sAcNumConvGest; } set { private_sAcNumConvGest = value ?? ""; } }

        /// <summary>
        /// The ETAB_DATE_* columns are stored as 8-character strings, not dates. The DateAc* and
        /// DateCreation properties further down parse them on read, and an empty string there means
        /// no date.
        /// </summary>
        [KbmField("ETAB_DATE_AC_ADHESION", FieldType.String, 8, 0)]
        private string private_dDateAcAdhesion;
        public string dDateAcAdhesion { get { return string.IsNullOrEmpty(private_dDateAcAdhesion) ? "" : private_dDateAcAdhesion; } set { private_dDateAcAdhesion = value ?? ""; } }

        [KbmField("ETAB_DATE_AC_DENONCIATION", FieldType.String, 8, 0)]
        private string private_dDateAcDenonciation;
        public string dDateAcDenonciation { get { return string.IsNullOrEmpty(private_dDateAcDenonciation) ? "" : private_dDateAcDenonciation; } set { private_dDateAcDenonciation = value ?? ""; } }

        [KbmField("ETAB_DATE_AC_EFFET_CONV_GEST", FieldType.String, 8, 0)]
        private string private_dDateAcEffetConvGest;
        public string dDateAcEffetConvGest { get { return string.IsNullOrEmpty(private_dDateAcEffetConvGest) ? "" : private_dDateAcEffetConvGest; } set { private_dDateAcEffetConvGest = value ?? ""; } }

        [KbmField("ETAB_REMUN_EXPATRIES", FieldType.String, 2, 0)]
        private string private_sRemunExpatries;
        public string sRemunExpatries { get { return string.IsNullOrEmpty(private_sRemunExpatries) ? "" : private_sRemunExpatries; } set { private_sRemunExpatries = value ?? ""; } }

        [KbmField("ETAB_I_JOUR_REGLEMENT", FieldType.Int)]
        public int iJourReglement { get; set; }

        [KbmField("ETAB_DATE_CREATION", FieldType.String, 8, 0)]
        private string private_dDateCreation;
        public string dDateCreation { get { return string.IsNullOrEmpty(private_dDateCreation) ? "" : private_dDateCreation; } set { private_dDateCreation = value ?? ""; } }

        [KbmField("ETAB_CODE_AOT", FieldType.String, 50, 0)]
        private string private_sCodeAot;
        public string sCodeAot { get { return string.IsNullOrEmpty(private_sCodeAot) ? "" : private_sCodeAot; } set { private_sCodeAot = value ?? ""; } }

        [KbmField("ETAB_DEDUCTION_ENTREE_SORTIE", FieldType.String, 2, 0)]
        private string private_sDeductionEntreeSortie;
        public string sDeductionEntreeSortie { get { return string.IsNullOrEmpty(private_sDeductionEntreeSortie) ? "" : private_sDeductionEntreeSortie; } set { private_sDeductionEntreeSortie = value ?? ""; } }

        [KbmField("ETAB_B_NON_MAJO_HRS_JRS_FERIES", FieldType.Bool)]
        public bool bNonMajoHrsJrsFeries { get; set; }

        [KbmField("ETAB_B_ANC_JRS_FERIES", FieldType.Bool)]
        public bool bAncJrsFeries { get; set; }

        [KbmField("ETAB_LIBELLE_VIREMENT", FieldType.String, 50, 0)]
        private string private_sLibelleVirement;
        public string sLibelleVirement { get { return string.IsNullOrEmpty(private_sLibelleVirement) ? "" : private_sLibelleVirement; } set { private_sLibelleVirement = value ?? ""; } }

        [KbmField("ETAB_NOTE", FieldType.String, 100, 0)]
        private string private_sNote;
        public string sNote { get { return string.IsNullOrEmpty(private_sNote) ? "" : private_sNote; } set { private_sNote = value ?? ""; } }

        /// <summary>
        /// Despite the date-like name, this column is 6 characters long and has no parsed DateTime
        /// view in this class, so callers only ever get the raw string.
        /// </summary>
        [KbmField("ETAB_DATE_DEPART_EFF", FieldType.String, 6, 0)]
        private string private_sDateDepartEff;
        public string sDateDepartEff { get { return string.IsNullOrEmpty(private_sDateDepartEff) ? "" : private_sDateDepartEff; } set { private_sDateDepartEff = value ?? ""; } }

        [KbmField("ETAB_ASSU_CHOM_TYPE_GEST", FieldType.String, 2, 0)]
        private string private_sAssuChomTypeGest;
        public string sAssuChomTypeGest { get { return string.IsNullOrEmpty(private_sAssuChomTypeGest) ? "" : private_sAssuChomTypeGest; } set { private_sAssuChomTypeGest = value ?? ""; } }

        [KbmField("ETAB_I_CHOIX_EMBAUCHE_PREC", FieldType.Int)]
        public int iChoixEmbauchePrec { get; set; }

        [KbmField("ETAB_JNL_OD", FieldType.String, 4, 0)]
        private string private_sJnlOd;
        public string sJnlOd { get { return string.IsNullOrEmpty(private_sJnlOd) ? "" : private_sJnlOd; } set { private_sJnlOd = value ?? ""; } }

        [KbmField("ETAB_JNL_VIREMENT", FieldType.String, 4, 0)]
        private string private_sJnlVirement;
        public string sJnlVirement { get { return string.IsNullOrEmpty(private_sJnlVirement) ? "" : private_sJnlVirement; } set { private_sJnlVirement = value ?? ""; } }

        /// <summary>
        /// ADR_ID_COMPTA is the only Long column in this class, so the record side must accept a
        /// long here.
        /// </summary>
        [KbmField("ADR_ID_COMPTA", FieldType.Long)]
        public long idAdrCompta { get; set; }

        /// <summary>
        /// id, text and type are public fields, not properties, and carry no column attribute. They
        /// stay null until SetTreeviewData fills them, and neither copy method reads or writes
        /// them.
        /// </summary>
        [Obsolete("Ne plus utiliser après le passage en ASP. Toujours utilisé dans le WebService")]
        public string id;

        [Obsolete("Ne plus utiliser après le passage en ASP. Toujours utilisé dans le WebService")]
        public string text;

        [Obsolete("Ne plus utiliser après le passage en ASP. Toujours utilisé dans le WebService")]
        public string type;

        /// <summary>
        /// Leaves every member at its default. The text properties still read as empty strings
        /// because their getters handle the null backing fields.
        /// </summary>
        public BRIDATOEtablissement()
        {
        }

        /// <summary>
        /// Copies every mapped column from the record, idId included, with one assignment per
        /// member; a null record throws NullReferenceException at the first assignment. Text values
        /// pass through the setters, so a null in the record becomes an empty string here. The
        /// unmapped members and the obsolete tree fields are not set, so they stay null or zero.
        /// </summary>
        public BRIDATOEtablissement(BRIDATOEnrEtablissement _BRIDATOEnrEtablissement)
        {
            this.idId = _BRIDATOEnrEtablissement.idId;
            this.sLibelle = _BRIDATOEnrEtablissement.sLibelle;
            this.sNumLibVoie = _BRIDATOEnrEtablissement.sNumLibVoie;
            this.sCpltAdresse = _BRIDATOEnrEtablissement.sCpltAdresse;
            this.sServiceDistri = _BRIDATOEnrEtablissement.sServiceDistri;
            this.sCodePostal = _BRIDATOEnrEtablissement.sCodePostal;
            this.sVille = _BRIDATOEnrEtablissement.sVille;
            this.sPays = _BRIDATOEnrEtablissement.sPays;
            this.sCodeDistriEtranger = _BRIDATOEnrEtablissement.sCodeDistriEtranger;
            this.sMatricule = _BRIDATOEnrEtablissement.sMatricule;
            this.sModeleBulletin = _BRIDATOEnrEtablissement.sModeleBulletin;
            this.idAdr = _BRIDATOEnrEtablissement.idAdr;
            this.bEntreprise = _BRIDATOEnrEtablissement.bEntreprise;
            this.bPersonneMorale = _BRIDATOEnrEtablissement.bPersonneMorale;
            this.sStatut = _BRIDATOEnrEtablissement.sStatut;
            this.sAlias = _BRIDATOEnrEtablissement.sAlias;
            this.sTitre = _BRIDATOEnrEtablissement.sTitre;
            this.sNom = _BRIDATOEnrEtablissement.sNom;
            this.sPrenom = _BRIDATOEnrEtablissement.sPrenom;
            this.sSiren = _BRIDATOEnrEtablissement.sSiren;
            this.sNic = _BRIDATOEnrEtablissement.sNic;
            this.sApe = _BRIDATOEnrEtablissement.sApe;
            this.sTel1 = _BRIDATOEnrEtablissement.sTel1;
            this.sFax = _BRIDATOEnrEtablissement.sFax;
            this.sCodeInsee = _BRIDATOEnrEtablissement.sCodeInsee;
            this.sTel2 = _BRIDATOEnrEtablissement.sTel2;
            this.sEmail = _BRIDATOEnrEtablissement.sEmail;
            this.sImplantation = _BRIDATOEnrEtablissement.sImplantation;
            this.rEffectifMoyen = _BRIDATOEnrEtablissement.rEffectifMoyen;
            this.sCommentaire = _BRIDATOEnrEtablissement.sCommentaire;
            this.sNatJuridiqueEmploy = _BRIDATOEnrEtablissement.sNatJuridiqueEmploy;
            this.sCategJuridique = _BRIDATOEnrEtablissement.sCategJuridique;
            this.sActivitePratique = _BRIDATOEnrEtablissement.sActivitePratique;
            this.bTaxeSalAssuj = _BRIDATOEnrEtablissement.bTaxeSalAssuj;
            this.bTaxeSalVisibleBul = _BRIDATOEnrEtablissement.bTaxeSalVisibleBul;
            this.sAcCodeAffect = _BRIDATOEnrEtablissement.sAcCodeAffect;
            this.sAcNumEmployPublic = _BRIDATOEnrEtablissement.sAcNumEmployPublic;
            this.sAcNumConvGest = _BRIDATOEnrEtablissement.sAcNumConvGest;
            this.dDateAcAdhesion = _BRIDATOEnrEtablissement.dDateAcAdhesion;
            this.dDateAcDenonciation = _BRIDATOEnrEtablissement.dDateAcDenonciation;
            this.dDateAcEffetConvGest = _BRIDATOEnrEtablissement.dDateAcEffetConvGest;
            this.sRemunExpatries = _BRIDATOEnrEtablissement.sRemunExpatries;
            this.iJourReglement = _BRIDATOEnrEtablissement.iJourReglement;
            this.dDateCreation = _BRIDATOEnrEtablissement.dDateCreation;
            this.sCodeAot = _BRIDATOEnrEtablissement.sCodeAot;
            this.sDeductionEntreeSortie = _BRIDATOEnrEtablissement.sDeductionEntreeSortie;
            this.bNonMajoHrsJrsFeries = _BRIDATOEnrEtablissement.bNonMajoHrsJrsFeries;
            this.bAncJrsFeries = _BRIDATOEnrEtablissement.bAncJrsFeries;
            this.sLibelleVirement = _BRIDATOEnrEtablissement.sLibelleVirement;
            this.sNote = _BRIDATOEnrEtablissement.sNote;
            this.sDateDepartEff = _BRIDATOEnrEtablissement.sDateDepartEff;
            this.sAssuChomTypeGest = _BRIDATOEnrEtablissement.sAssuChomTypeGest;
            this.iChoixEmbauchePrec = _BRIDATOEnrEtablissement.iChoixEmbauchePrec;
            this.sJnlOd = _BRIDATOEnrEtablissement.sJnlOd;
            this.sJnlVirement = _BRIDATOEnrEtablissement.sJnlVirement;
            this.idAdrCompta = _BRIDATOEnrEtablissement.idAdrCompta;
        }

        /// <summary>
        /// Writes the current values into an existing record, mirroring the constructor but without
        /// idId, so the record keeps whatever identifier it already had. A new column must be added
        /// both here and in the constructor, or it will load without saving or save without
        /// loading. Passing by ref makes the writes reach the caller's variable even if the record
        /// type is a value type. Because the getters never return null, every text column written
        /// here is at least an empty string.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrEtablissement enr)
        {
            enr.sLibelle = this.sLibelle;
            enr.sNumLibVoie = this.sNumLibVoie;
            enr.sCpltAdresse = this.sCpltAdresse;
            enr.sServiceDistri = this.sServiceDistri;
            enr.sCodePostal = this.sCodePostal;
            enr.sVille = this.sVille;
            enr.sPays = this.sPays;
            enr.sCodeDistriEtranger = this.sCodeDistriEtranger;
            enr.sMatricule = this.sMatricule;
            enr.sModeleBulletin = this.sModeleBulletin;
            enr.idAdr = this.idAdr;
            enr.bEntreprise = this.bEntreprise;
            enr.bPersonneMorale = this.bPersonneMorale;
            enr.sStatut = this.sStatut;
            enr.sAlias = this.sAlias;
            enr.sTitre = this.sTitre;
            enr.sNom = this.sNom;
            enr.sPrenom = this.sPrenom;
            enr.sSiren = this.sSiren;
            enr.sNic = this.sNic;
            enr.sApe = this.sApe;
            enr.sTel1 = this.sTel1;
            enr.sFax = this.sFax;
            enr.sCodeInsee = this.sCodeInsee;
            enr.sTel2 = this.sTel2;
            enr.sEmail = this.sEmail;
            enr.sImplantation = this.sImplantation;
            enr.rEffectifMoyen = this.rEffectifMoyen;
            enr.sCommentaire = this.sCommentaire;
            enr.sNatJuridiqueEmploy = this.sNatJuridiqueEmploy;
            enr.sCategJuridique = this.sCategJuridique;
            enr.sActivitePratique = this.sActivitePratique;
            enr.bTaxeSalAssuj = this.bTaxeSalAssuj;
            enr.bTaxeSalVisibleBul = this.bTaxeSalVisibleBul;
            enr.sAcCodeAffect = this.sAcCodeAffect;
            enr.sAcNumEmployPublic = this.sAcNumEmployPublic;
            enr.sAcNumConvGest = this.sAcNumConvGest;
            enr.dDateAcAdhesion = this.dDateAcAdhesion;
            enr.dDateAcDenonciation = this.dDateAcDenonciation;
            enr.dDateAcEffetConvGest = this.dDateAcEffetConvGest;
            enr.sRemunExpatries = this.sRemunExpatries;
            enr.iJourReglement = this.iJourReglement;
            enr.dDateCreation = this.dDateCreation;
            enr.sCodeAot = this.sCodeAot;
            enr.sDeductionEntreeSortie = this.sDeductionEntreeSortie;
            enr.bNonMajoHrsJrsFeries = this.bNonMajoHrsJrsFeries;
            enr.bAncJrsFeries = this.bAncJrsFeries;
            enr.sLibelleVirement = this.sLibelleVirement;
            enr.sNote = this.sNote;
            enr.sDateDepartEff = this.sDateDepartEff;
            enr.sAssuChomTypeGest = this.sAssuChomTypeGest;
            enr.iChoixEmbauchePrec = this.iChoixEmbauchePrec;
            enr.sJnlOd = this.sJnlOd;
            enr.sJnlVirement = this.sJnlVirement;
            enr.idAdrCompta = this.idAdrCompta;
        }

        /// <summary>
        /// sConvCol and sPcCode carry no column attribute and no null-to-empty handling, so unlike
        /// the mapped text they can be null. Neither copy method reads or writes them.
        /// </summary>
        public string sConvCol { get; set; }
        public string sPcCode { get; set; }

        /// <summary>
        /// JSON uses the names in these attributes, not the property names. IdRelationBanque is
        /// written and read as Rel_ID, Iban as sIban, DomiciliationBanque as sDomiciliation and Bic
        /// as sBic. Renaming a property keeps the JSON shape; changing an attribute string does
        /// not.
        /// </summary>
        [JsonProperty(PropertyName = "Rel_ID")]
        public long IdRelationBanque { get; set; }

        [JsonProperty(PropertyName = "sIban")]
        public string Iban { get; set; }

        [JsonProperty(PropertyName = "sDomiciliation")]
        public string DomiciliationBanque { get; set; }

        [JsonProperty(PropertyName = "sBic")]
        public string Bic { get; set; }

        /// <summary>
        /// Serialized as salaries. It starts null and nothing in this class creates it, so it must
        /// be assigned before SetTreeviewData or either sort, which read it directly. Each sort
        /// replaces it with a new list rather than reordering the existing one, so other holders of
        /// the old list keep the old order.
        /// </summary>
        [JsonProperty(PropertyName = "salaries")]
        public List<BRIDATOSalarie> SalariesActifs { get; set; }

        /// <summary>
        /// Read-only view of dDateCreation as a nullable DateTime. An empty string gives null;
        /// anything else goes to BRIDATODate.DateChaineVersDateTime with Format.IL. The setter body
        /// is empty, so assigning has no effect, and callers must change dDateCreation instead.
        /// </summary>
        public DateTime? DateCreation
        {
            get
            {
                if (string.IsNullOrEmpty(dDateCreation))
                {
                    return null;
                }
                // The string is parsed again on every read with nothing cached, so a change to
                // dDateCreation shows up on the next access.
                return BRIDATODate.DateChaineVersDateTime(dDateCreation, BRIDATODate.Format.IL);
            }
            set
            {
            }
        }

        /// <summary>
        /// Same pattern for dDateAcAdhesion: null when the string is empty, parsed with Format.IL
        /// otherwise, and assignments ignored.
        /// </summary>
        public DateTime? DateAcAdhesion
        {
            get
            {
                if (string.IsNullOrEmpty(dDateAcAdhesion))
                {
                    return null;
                }
                return BRIDATODate.DateChaineVersDateTime(dDateAcAdhesion, BRIDATODate.Format.IL);
            }
            set
            {
            }
        }

        /// <summary>
        /// Same pattern for dDateAcDenonciation: empty gives null, otherwise the string is parsed
        /// on each read, and the setter discards its value.
        /// </summary>
        public DateTime? DateAcDenonciation
        {
            get
            {
                if (string.IsNullOrEmpty(dDateAcDenonciation))
                {
                    return null;
                }
                return BRIDATODate.DateChaineVersDateTime(dDateAcDenonciation, BRIDATODate.Format.IL);
            }
            set
            {
            }
        }

        /// <summary>
        /// Same pattern for dDateAcEffetConvGest: empty gives null, otherwise the string is parsed
        /// on each read, and the setter discards its value.
        /// </summary>
        public DateTime? DateAcEffetConvGest
        {
            get
            {
                if (string.IsNullOrEmpty(dDateAcEffetConvGest))
                {
                    return null;
                }
                return BRIDATODate.DateChaineVersDateTime(dDateAcEffetConvGest, BRIDATODate.Format.IL);
            }
            set
            {
            }
        }

        /// <summary>
        /// Fills the obsolete id, text and type fields for a tree node. It then sorts
        /// SalariesActifs by sMatricule when the flag is true and by name otherwise. SalariesActifs
        /// must not be null, because its Count is read while building text.
        /// </summary>
        [Obsolete("Ne plus utiliser après le passage en ASP. Toujours utilisé dans le WebService + fenêtres droits d'accès aux évènements")]
        public void SetTreeviewData(bool TrieSalariesParMatricule)
        {
            // The node id is a fixed prefix plus idId; for example, idId 12 gives
            // ETABLISSEMENT-12.
            this.id = "ETABLISSEMENT-" + this.idId.ToString();
            // Since sLibelle never returns null, this fallback applies only to an empty label;
            // idId 12 with no label gives Établissement 12.
            string vStatut; vStatut = (string.IsNullOrEmpty(sLibelle)) ? "Établissement " + this.idId.ToString() : sLibelle;
            // Worked example: sNic 00015, sMatricule A1, an empty label, idId 12 and three
            // employees give 00015 - A1 Établissement 12 (3). An empty sNic or sMatricule still
            // leaves its separators, so the text can then begin with a space and a dash.
            this.text = sNic + " - " + sMatricule + " " + vStatut + " (" + SalariesActifs.Count.ToString() + ")";
            this.type = "ETABLISSEMENT";
            // The sort runs last and changes only the order of SalariesActifs. The count already
            // written into text is the same either way.
            if (TrieSalariesParMatricule)
            {
                TrierSalarieParMatricule();
            }
            else
            {
                TrierSalarieParNom();
            }
        }

        /// <summary>
        /// Orders by NomAffichage, then by sPrenom for ties. LINQ OrderBy is stable, so employees
        /// equal on both keys keep their previous relative order. Keys compare with the default
        /// string comparer, which is culture-sensitive, and a null key sorts before any string.
        /// </summary>
        public void TrierSalarieParNom()
        {
            // ToList is required because the property is typed List; the sorted sequence is built
            // into a fresh list that replaces the old one.
            this.SalariesActifs = this.SalariesActifs.OrderBy(c => c.NomAffichage).ThenBy(c => c.sPrenom).ToList();
        }

        /// <summary>
        /// Orders by sMatricule as text, not as a number, so matricules 9, 10 and 2 come out as 10,
        /// 2, 9. Equal matricules keep their previous order because OrderBy is stable.
        /// </summary>
        public void TrierSalarieParMatricule()
        {
            // As in TrierSalarieParNom, the result is a new list assigned back to the property,
            // and a null SalariesActifs throws before any sorting.
            this.SalariesActifs = this.SalariesActifs.OrderBy(c => c.sMatricule).ToList();
        }
    }
}
