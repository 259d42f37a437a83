/*
 * Holds one row of ETAB_ columns as typed members and moves it to and from a
 * BRIDATOEnrEtablissement record. Each column member carries a KbmField attribute giving a column
 * name, a field type and, for text, a length. The record constructor reads the values out of a
 * record, and CopierValeursVersEnr writes them back into one, so the usual round trip is: build
 * from a record, change the properties, then copy into a record. Alongside the columns sit
 * JSON-named lists of BRIDATOSalarie, BRIDATOContrat and related items, which neither copy path
 * touches. A read-only DateCreation value is derived from the creation-date text.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    /// <summary>
    /// Sealed, with two constructors: an empty one, and one that copies from a record. Every text
    /// property here follows the same pattern, so a null is never returned from any string
    /// property. Adding a column takes four edits: the attributed member, its property, a line in
    /// the record constructor and a line in CopierValeursVersEnr.
    /// </summary>
    public sealed class BRIDATODossier
    {
        /// <summary>
        /// The attribute sits on the auto-property itself here, unlike text columns, which put it
        /// on a private backing field. The record constructor copies idId in, but
        /// CopierValeursVersEnr does not copy it back, so writing to a record leaves that record's
        /// idId as it was.
        /// </summary>
        [KbmField("ETAB_ID", FieldType.Integer)]
        public int idId { get; set; }
        /// <summary>
        /// Rel_ID has no KbmField attribute and appears in neither copy method. It stays 0 unless a
        /// caller sets it, and it does not travel to or from a BRIDATOEnrEtablissement.
        /// </summary>
        public long Rel_ID { get; set; } = 0;

        /// <summary>
        /// The 100 in the attribute is the declared column length. The setter below does not
        /// shorten values, so a longer string is kept whole in this object.
        /// </summary>
        [KbmField("ETAB_LIBELLE", FieldType.Text, 100)]
        private string private_sLibelle;
        /// <summary>
        /// Public face of private_sLibelle. The getter and setter together keep null out of
        /// callers' hands.
        /// </summary>
        public string sLibelle
        {
            // The null test is needed even though the setter replaces null, because a backing
            // field that was never assigned starts as null. Both null and "" come back as "".
            get { return private_sLibelle != null && private_sLibelle.Length > 0 ? private_sLibelle : ""; }
            // Assigning null stores "". For example, sLibelle = null makes private_sLibelle "" and
            // sLibelle then reads "".
            set { private_sLibelle = value == null ? "" : value; }
        }

        [KbmField("ETAB_NUM_LIB_VOIE", FieldType.Text, 50)]
        private string private_sNumLibVoie;
        public string sNumLibVoie
        {
            get { return private_sNumLibVoie != null && private_sNumLibVoie.Length > 0 ? private_sNumLibVoie : ""; }
            set { private_sNumLibVoie = value == null ? "" : value; }
        }

        [KbmField("ETAB_CPLT_ADRESSE", FieldType.Text, 50)]
        private string private_sCpltAdresse;
        public string sCpltAdresse
        {
            get { return private_sCpltAdresse != null && private_sCpltAdresse.Length > 0 ? private_sCpltAdresse : ""; }
            set { private_sCpltAdresse = value == null ? "" : value; }
        }

        [KbmField("ETAB_SERVICE_DISTRI", FieldType.Text, 50)]
        private string private_sServiceDistri;
        public string sServiceDistri
        {
            get { return private_sServiceDistri != null && private_sServiceDistri.Length > 0 ? private_sServiceDistri : ""; }
            set { private_sServiceDistri = value == null ? "" : value; }
        }

        /// <summary>
        /// Declared length is 5 characters. No format or digit check is made here, so any text,
        /// including "", is accepted.
        /// </summary>
        [KbmField("ETAB_CODE_POSTAL", FieldType.Text, 5)]
        private string private_sCodePostal;
        public string sCodePostal
        {
            get { return private_sCodePostal != null && private_sCodePostal.Length > 0 ? private_sCodePostal : ""; }
            set { private_sCodePostal = value == null ? "" : value; }
        }

        [KbmField("ETAB_VILLE", FieldType.Text, 50)]
        private string private_sVille;
        public string sVille
        {
            get { return private_sVille != null && private_sVille.Length > 0 ? private_sVille : ""; }
            set { private_sVille = value == null ? "" : value; }
        }

        /// <summary>
        /// A 2-character text column. As with every string column here, an unset value reads back
        /// as "".
        /// </summary>
        [KbmField("ETAB_PAYS", FieldType.Text, 2)]
        private string private_sPays;
        public string sPays
        {
            get { return private_sPays != null && private_sPays.Length > 0 ? private_sPays : ""; }
            set { private_sPays = value == null ? "" : value; }
        }

        [KbmField("ETAB_CODE_DISTRI_ETRANGER", FieldType.Text, 50)]
        private string private_sCodeDistriEtranger;
        public string sCodeDistriEtranger
        {
            get { return private_sCodeDistriEtranger != null && private_sCodeDistriEtranger.Length > 0 ? private_sCodeDistriEtranger : ""; }
            set { private_sCodeDistriEtranger = value == null ? "" : value; }
        }

        [KbmField("ETAB_MATRICULE", FieldType.Text, 10)]
        private string private_sMatricule;
        public string sMatricule
        {
            get { return private_sMatricule != null && private_sMatricule.Length > 0 ? private_sMatricule : ""; }
            set { private_sMatricule = value == null ? "" : value; }
        }

        [KbmField("ETAB_MODELE_BULLETIN", FieldType.Text, 100)]
        private string private_sModeleBulletin;
        public string sModeleBulletin
        {
            get { return private_sModeleBulletin != null && private_sModeleBulletin.Length > 0 ? private_sModeleBulletin : ""; }
            set { private_sModeleBulletin = value == null ? "" : value; }
        }

        /// <summary>
        /// idAdr is declared as Integer (int), while idAdrCompta further down is declared as Long
        /// (long). A value copied between the two would need a conversion.
        /// </summary>
        [KbmField("ADR_ID", FieldType.Integer)]
        public int idAdr { get; set; }

        /// <summary>
        /// Boolean columns are plain auto-properties with no null handling. A new instance
        /// therefore starts with false until it is loaded from a record or set.
        /// </summary>
        [KbmField("ETAB_B_ENTREPRISE", FieldType.Boolean)]
        public bool bEntreprise { get; set; }

        [KbmField("ETAB_B_PERSONNE_MORALE", FieldType.Boolean)]
        public bool bPersonneMorale { get; set; }

        [KbmField("ETAB_STATUT", FieldType.Text, 10)]
        private string private_sStatut;
        public string sStatut
        {
            get { return private_sStatut != null && private_sStatut.Length > 0 ? private_sStatut : ""; }
            set { private_sStatut = value == null ? "" : value; }
        }

        [KbmField("ETAB_ALIAS", FieldType.Text, 25)]
        private string private_sAlias;
        public string sAlias
        {
            get { return private_sAlias != null && private_sAlias.Length > 0 ? private_sAlias : ""; }
            set { private_sAlias = value == null ? "" : value; }
        }

        [KbmField("ETAB_TITRE", FieldType.Text, 2)]
        private string private_sTitre;
        public string sTitre
        {
            get { return private_sTitre != null && private_sTitre.Length > 0 ? private_sTitre : ""; }
            set { private_sTitre = value == null ? "" : value; }
        }

        [KbmField("ETAB_NOM", FieldType.Text, 80)]
        private string private_sNom;
        public string sNom
        {
            get { return private_sNom != null && private_sNom.Length > 0 ? private_sNom : ""; }
            set { private_sNom = value == null ? "" : value; }
        }

        [KbmField("ETAB_PRENOM", FieldType.Text, 80)]
        private string private_sPrenom;
        public string sPrenom
        {
            get { return private_sPrenom != null && private_sPrenom.Length > 0 ? private_sPrenom : ""; }
            set { private_sPrenom = value == null ? "" : value; }
        }

        /// <summary>
        /// 9-character text column. Like sNic below, it is a plain string, so leading zeros are
        /// kept as typed.
        /// </summary>
        [KbmField("ETAB_SIREN", FieldType.Text, 9)]
        private string private_sSiren;
        public string sSiren
        {
            get { return private_sSiren != null && private_sSiren.Length > 0 ? private_sSiren : ""; }
            set { private_sSiren = value == null ? "" : value; }
        }

        [KbmField("ETAB_NIC", FieldType.Text, 5)]
        private string private_sNic;
        public string sNic
        {
            get { return private_sNic != null && private_sNic.Length > 0 ? private_sNic : ""; }
            set { private_sNic = value == null ? "" : value; }
        }

        [KbmField("ETAB_APE", FieldType.Text, 5)]
        private string private_sApe;
        public string sApe
        {
            get { return private_sApe != null && private_sApe.Length > 0 ? private_sApe : ""; }
            set { private_sApe = value == null ? "" : value; }
        }

        [KbmField("ETAB_TEL1", FieldType.Text, 20)]
        private string private_sTel1;
        public string sTel1
        {
            get { return private_sTel1 != null && private_sTel1.Length > 0 ? private_sTel1 : ""; }
            set { private_sTel1 = value == null ? "" : value; }
        }

        [KbmField("ETAB_FAX", FieldType.Text, 20)]
        private string private_sFax;
        public string sFax
        {
            get { return private_sFax != null && private_sFax.Length > 0 ? private_sFax : ""; }
            set { private_sFax = value == null ? "" : value; }
        }

        [KbmField("ETAB_CODE_INSEE", FieldType.Text, 5)]
        private string private_sCodeInsee;
        public string sCodeInsee
        {
            get { return private_sCodeInsee != null && private_sCodeInsee.Length > 0 ? private_sCodeInsee : ""; }
            set { private_sCodeInsee = value == null ? "" : value; }
        }

        [KbmField("ETAB_TEL2", FieldType.Text, 20)]
        private string private_sTel2;
        public string sTel2
        {
            get { return private_sTel2 != null && private_sTel2.Length > 0 ? private_sTel2 : ""; }
            set { private_sTel2 = value == null ? "" : value; }
        }

        [KbmField("ETAB_EMAIL", FieldType.Text, 100)]
        private string private_sEmail;
        public string sEmail
        {
            get { return private_sEmail != null && private_sEmail.Length > 0 ? private_sEmail : ""; }
            set { private_sEmail = value == null ? "" : value; }
        }

        [KbmField("ETAB_IMPLANTATION", FieldType.Text, 2)]
        private string private_sImplantation;
        public string sImplantation
        {
            get { return private_sImplantation != null && private_sImplantation.Length > 0 ? private_sImplantation : ""; }
            set { private_sImplantation = value == null ? "" : value; }
        }

        /// <summary>
        /// The only Double column. It defaults to 0.0 on a new instance and is copied in both
        /// directions with no rounding.
        /// </summary>
        [KbmField("ETAB_R_EFFECTIF_MOYEN", FieldType.Double)]
        public Double rEffectifMoyen { get; set; }

        /// <summary>
        /// Memo column declared with a length of 65536. It uses the same null-to-"" wrapping as the
        /// short text columns.
        /// </summary>
        [KbmField("ETAB_MEMO_COMMENTAIRE", FieldType.Memo, 65536)]
        private string private_sCommentaire;
        public string sCommentaire
        {
            get { return private_sCommentaire != null && private_sCommentaire.Length > 0 ? private_sCommentaire : ""; }
            set { private_sCommentaire = value == null ? "" : value; }
        }

        /// <summary>
        /// 2-character text, 10-character text and 40-character text columns follow. The lengths
        /// are only declared in the attribute and are not enforced by the setters.
        /// </summary>
        [KbmField("ETAB_NAT_JURIDIQUE_EMPLOY", FieldType.Text, 2)]
        private string private_sNatJuridiqueEmploy;
        public string sNatJuridiqueEmploy
        {
            get { return private_sNatJuridiqueEmploy != null && private_sNatJuridiqueEmploy.Length > 0 ? private_sNatJuridiqueEmploy : ""; }
            set { private_sNatJuridiqueEmploy = value == null ? "" : value; }
        }

        [KbmField("ETAB_CATEG_JURIDIQUE", FieldType.Text, 10)]
        private string private_sCategJuridique;
        public string sCategJuridique
        {
            get { return private_sCategJuridique != null && private_sCategJuridique.Length > 0 ? private_sCategJuridique : ""; }
            set { private_sCategJuridique = value == null ? "" : value; }
        }

        [KbmField("ETAB_ACTIVITE_PRATIQUE", FieldType.Text, 40)]
        private string private_sActivitePratique;
        public string sActivitePratique
        {
            get { return private_sActivitePratique != null && private_sActivitePratique.Length > 0 ? private_sActivitePratique : ""; }
            set { private_sActivitePratique = value == null ? "" : value; }
        }

        /// <summary>
        /// Two independent flags. Nothing in this class ties the visibility flag to the assujetti
        /// flag, so any combination of the two can be stored.
        /// </summary>
        [KbmField("ETAB_B_TAXE_SAL_ASSUJ", FieldType.Boolean)]
        public bool bTaxeSalAssuj { get; set; }

        [KbmField("ETAB_B_TAXE_SAL_VISIBLE_BUL", FieldType.Boolean)]
        public bool bTaxeSalVisibleBul { get; set; }

        [KbmField("ETAB_AC_CODE_AFFECT", FieldType.Text, 6)]
        private string private_sAcCodeAffect;
        public string sAcCodeAffect
        {
            get { return private_sAcCodeAffect != null && private_sAcCodeAffect.Length > 0 ? private_sAcCodeAffect : ""; }
            set { private_sAcCodeAffect = value == null ? "" : value; }
        }

        [KbmField("ETAB_AC_NUM_EMPLOY_PUBLIC", FieldType.Text, 20)]
        private string private_sAcNumEmployPublic;
        public string sAcNumEmployPublic
        {
            get { return private_sAcNumEmployPublic != null && private_sAcNumEmployPublic.Length > 0 ? private_sAcNumEmployPublic : ""; }
            set { private_sAcNumEmployPublic = value == null ? "" : value; }
        }

        [KbmField("ETAB_AC_NUM_CONV_GEST", FieldType.Text, 10)]
        private string private_sAcNumConvGest;
        public string sAcNumConvGest
        {
            get { return private_sAcNumConvGest != null && private_sAcNumConvGest.Length > 0 ? private_sAcNumConvGest : ""; }
            set { private_sAcNumConvGest = value == null ? "" : value; }
        }

        /// <summary>
        /// Dates in this class are stored as 8-character text, not DateTime. The DateCreation
        /// property below reads dDateCreation through BRIDATODate with Format.NUM; the other date
        /// strings here have no typed accessor.
        /// </summary>
        [KbmField("ETAB_DATE_AC_ADHESION", FieldType.Text, 8)]
        private string private_dDateAcAdhesion;
        /// <summary>
        /// Stored and copied as raw text of declared length 8. Only dDateCreation has a derived
        /// DateTime? accessor, so this value reaches callers unparsed.
        /// </summary>
        public string dDateAcAdhesion
        {
            get { return private_dDateAcAdhesion != null && private_dDateAcAdhesion.Length > 0 ? private_dDateAcAdhesion : ""; }
            set { private_dDateAcAdhesion = value == null ? "" : value; }
        }

        [KbmField("ETAB_DATE_AC_DENONCIATION", FieldType.Text, 8)]
        private string private_dDateAcDenonciation;
        public string dDateAcDenonciation
        {
            get { return private_dDateAcDenonciation != null && private_dDateAcDenonciation.Length > 0 ? private_dDateAcDenonciation : ""; }
            set { private_dDateAcDenonciation = value == null ? "" : value; }
        }

        [KbmField("ETAB_DATE_AC_EFFET_CONV_GEST", FieldType.Text, 8)]
        private string private_dDateAcEffetConvGest;
        public string dDateAcEffetConvGest
        {
            get { return private_dDateAcEffetConvGest != null && private_dDateAcEffetConvGest.Length > 0 ? private_dDateAcEffetConvGest : ""; }
            set { private_dDateAcEffetConvGest = value == null ? "" : value; }
        }

        [KbmField("ETAB_REMUN_EXPATRIES", FieldType.Text, 2)]
        private string private_sRemunExpatries;
        public string sRemunExpatries
        {
            get { return private_sRemunExpatries != null && private_sRemunExpatries.Length > 0 ? private_sRemunExpatries : ""; }
            set { private_sRemunExpatries = value == null ? "" : value; }
        }

        /// <summary>
        /// An integer column with no range check, so 0 is both the default and a storable value.
        /// </summary>
        [KbmField("ETAB_I_JOUR_REGLEMENT", FieldType.Integer)]
        public int iJourReglement {get; set; }

        /// <summary>
        /// Source of DateCreation below. Setting dDateCreation is the only way to change what
        /// DateCreation returns.
        /// </summary>
        [KbmField("ETAB_DATE_CREATION", FieldType.Text, 8)]
        private string private_dDateCreation;
        public string dDateCreation
        {
            get { return private_dDateCreation != null && private_dDateCreation.Length > 0 ? private_dDateCreation : ""; }
            set { private_dDateCreation = value == null ? "" : value; }
        }

        [KbmField("ETAB_CODE_AOT", FieldType.Text, 50)]
        private string private_sCodeAot;
        public string sCodeAot
        {
            get { return private_sCodeAot != null && private_sCodeAot.Length > 0 ? private_sCodeAot : ""; }
            set { private_sCodeAot = value == null ? "" : value; }
        }

        /// <summary>
        /// Serialized by Newtonsoft under the name "etablissements" instead of the property name.
        /// It has no KbmField attribute, is never initialised here, and stays null until a caller
        /// assigns it.
        /// </summary>
        [JsonProperty(PropertyName = "etablissements")]
        public List<BRIDATOEtablissement> Etablissements { get; set; }

        /// <summary>
        /// A 2-character text column placed after the JSON lists. Declaration order does not matter
        /// to the copy methods, which list every member by name.
        /// </summary>
        [KbmField("ETAB_DEDUCTION_ENTREE_SORTIE", FieldType.Text, 2)]
        private string private_sDeductionEntreeSortie;
        public string sDeductionEntreeSortie
        {
            get { return private_sDeductionEntreeSortie != null && private_sDeductionEntreeSortie.Length > 0 ? private_sDeductionEntreeSortie : ""; }
            set { private_sDeductionEntreeSortie = value == null ? "" : value; }
        }

        [KbmField("ETAB_B_NON_MAJO_HRS_JRS_FERIES", FieldType.Boolean)]
        public bool bNonMajoHrsJrsFeries { get; set; }

        [KbmField("ETAB_B_ANC_JRS_FERIES", FieldType.Boolean)]
        public bool bAncJrsFeries { get; set; }

        [KbmField("ETAB_LIBELLE_VIREMENT", FieldType.Text, 50)]
        private string private_sLibelleVirement;
        public string sLibelleVirement
        {
            get { return private_sLibelleVirement != null && private_sLibelleVirement.Length > 0 ? private_sLibelleVirement : ""; }
            set { private_sLibelleVirement = value == null ? "" : value; }
        }

        [KbmField("ETAB_NOTE", FieldType.Text, 100)]
        private string private_sNote;
        public string sNote
        {
            get { return private_sNote != null && private_sNote.Length > 0 ? private_sNote : ""; }
            set { private_sNote = value == null ? "" : value; }
        }

        /// <summary>
        /// Declared with a text length of 6, not the 8 used by the date columns above. It has no
        /// typed accessor either, so callers get the stored characters as they are.
        /// </summary>
        [KbmField("ETAB_DATE_DEPART_EFF", FieldType.Text, 6)]
        private string private_sDateDepartEff;
        public string sDateDepartEff
        {
            get { return private_sDateDepartEff != null && private_sDateDepartEff.Length > 0 ? private_sDateDepartEff : ""; }
            set { private_sDateDepartEff = value == null ? "" : value; }
        }

        [KbmField("ETAB_ASSU_CHOM_TYPE_GEST", FieldType.Text, 2)]
        private string private_sAssuChomTypeGest;
        public string sAssuChomTypeGest
        {
            get { return private_sAssuChomTypeGest != null && private_sAssuChomTypeGest.Length > 0 ? private_sAssuChomTypeGest : ""; }
            set { private_sAssuChomTypeGest = value == null ? "" : value; }
        }

        /// <summary>
        /// Another integer column whose default of 0 cannot be told apart from an explicit 0.
        /// </summary>
        [KbmField("ETAB_I_CHOIX_EMBAUCHE_PREC", FieldType.Integer)]
        public int iChoixEmbauchePrec { get; set; }

        [KbmField("ETAB_JNL_OD", FieldType.Text, 4)]
        private string private_sJnlOd;
        public string sJnlOd
        {
            get { return private_sJnlOd != null && private_sJnlOd.Length > 0 ? private_sJnlOd : ""; }
            set { private_sJnlOd = value == null ? "" : value; }
        }

        [KbmField("ETAB_JNL_VIREMENT", FieldType.Text, 4)]
        private string private_sJnlVirement;
        public string sJnlVirement
        {
            get { return private_sJnlVirement != null && private_sJnlVirement.Length > 0 ? private_sJnlVirement : ""; }
            set { private_sJnlVirement = value == null ? "" : value; }
        }

        /// <summary>
        /// Declared with FieldType.Long, so it holds values outside the int range that idAdr can
        /// carry.
        /// </summary>
        [KbmField("ADR_ID_COMPTA", FieldType.Long)]
        public long idAdrCompta { get; set; }

        /// <summary>
        /// The JSON name "salaries" differs from the property name SalariesActifs. Renaming either
        /// one changes what a JSON payload binds to.
        /// </summary>
        [JsonProperty(PropertyName = "salaries")]
        public List<BRIDATOSalarie> SalariesActifs { get; set; }

        /// <summary>
        /// This group of salary and contract lists is never filled or copied in this class. The
        /// lists are null unless a caller or Newtonsoft deserialization sets them.
        /// </summary>
        [JsonProperty(PropertyName = "salariesActifsSurPeriode")]
        public List<BRIDATOSalarie> SalariesActifsSurPeriode { get; set; }

        [JsonProperty(PropertyName = "tousLesSalaries")]
        public List<BRIDATOSalarie> TousLesSalaries { get; set; }

        /// <summary>
        /// JSON name "contratsActifs" binds to ContratsActifsSurPeriode, not to a property of that
        /// name.
        /// </summary>
        [JsonProperty(PropertyName = "contratsActifs")]
        public List<BRIDATOContrat> ContratsActifsSurPeriode { get; set; }

        [JsonProperty(PropertyName = "tousLesContrats")]
        public List<BRIDATOContrat> TousLesContrats { get; set; }

        [JsonProperty(PropertyName = "tousLesContratsHorsPeriode")]
        public List<BRIDATOContrat> TousLesContratsHorsPeriode { get; set; }

        /// <summary>
        /// Unlike the other lists, the JSON name keeps the PascalCase spelling of the property.
        /// </summary>
        [JsonProperty(PropertyName = "SalariesSansContratsActifs")]
        public List<BRIDATOSalarie> SalariesSansContratsActifs { get; set; }

        [JsonProperty(PropertyName = "conventionsCollectives")]
        public List<BRIDATOConventionCollective> ConventionsCollectives { get; set; }

        /// <summary>
        /// The last JSON-only list. Like the others, it is absent from both the record constructor
        /// and CopierValeursVersEnr.
        /// </summary>
        [JsonProperty(PropertyName = "bulletinsAnnulesOuOublies")]
        public List<BRIDATOBulletinsAnnulesOuOublies> BulletinsAnnulesOuOublies { get; set; }

        /// <summary>
        /// Derived on every read from dDateCreation. Nothing is cached, so a change to
        /// dDateCreation shows up on the next read.
        /// </summary>
        public DateTime? DateCreation {
            get{
                // dDateCreation never returns null, so this test in practice only filters out "".
                // A never-set creation date therefore gives null rather than reaching the
                // conversion.
                if (!String.IsNullOrEmpty(dDateCreation))
                {
                    // The string goes to BRIDATODate.DateChaineVersDateTime unchanged. Whatever
                    // that call does with text that is not a valid date is what callers of
                    // DateCreation get.
                    return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(dDateCreation, BRIDATO.Util.BRIDATODate.Format.NUM);
                }else{
                    // Example: dDateCreation is "" (the default for a new instance), so
                    // DateCreation reads null.
                    return null;
                }
            }
            // An empty setter, so assigning DateCreation, including from Newtonsoft
            // deserialization, is silently dropped. To change the date, write the 8-character text
            // to dDateCreation.
            set { }
        }

        /// <summary>
        /// Parameterless constructor: every text property reads "", numbers are 0, flags are false
        /// and all lists are null.
        /// </summary>
        public BRIDATODossier(){}

        /// <summary>
        /// Builds the object from a record by copying each column through this class's setters. A
        /// null argument throws NullReferenceException on the first line.
        /// </summary>
        public BRIDATODossier(BRIDATOEnrEtablissement _BRIDATOEnrEtablissement)
        {
            // Going through the property setters means any null string in the record arrives here
            // as "". For example, a record whose sNom is null gives sNom == "".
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
            // A plain value copy. No conversion happens between the record's field and this
            // Double.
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
            // Only the text is copied. DateCreation is computed from it on demand, so there is no
            // separate date field to keep in step.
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

            // Copied last and apart from the other columns. Rel_ID and every JSON list are left
            // untouched by this constructor.
            this.idAdrCompta = _BRIDATOEnrEtablissement.idAdrCompta;
        }

        /// <summary>
        /// Writes this object's column values into an existing record. Passing by ref means that,
        /// if BRIDATOEnrEtablissement is a value type, the writes reach the caller's variable
        /// rather than a copy; the method never replaces enr itself.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrEtablissement enr)
        {
            // Starts at sLibelle: idId is not written, so the record keeps its own identifier
            // whatever this object's idId holds.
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
            // The raw creation text goes back to the record. DateCreation plays no part in the
            // write-back.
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

            // Last assignment. Rel_ID, DateCreation and the JSON lists have no counterpart written
            // into the record.
            enr.idAdrCompta = this.idAdrCompta;
        }
    }
}
