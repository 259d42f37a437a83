/*
 * Maps a PARAM_EVENEMENT row, keyed by the integer PE_ID, to an object with one property per
 * column. Every stored property writes its private field and reports that field's name to
 * AjouteHistoriqueModification only when the new value differs from the current one. String
 * setters first turn null into "" and then cut the value to the width given as the attribute's
 * last argument. CouleurStylo and CouleurFond store nothing of their own: they convert the integer
 * colour columns to hexadecimal text through Couleur and back, writing through the integer setters
 * so that change tracking happens there. getTypeBRIDATOTable ties the record to
 * BRIDATOTableParam_evenement.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun
{
    using BRIDATO;
    using BRIDATO.SQL;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>PARAM_EVENEMENT BRIDATOEnrParam_evenement</summary>
    [BRIDATOAttributTableBdd("PARAM_EVENEMENT", false, false)]
    public class BRIDATOEnrParam_evenement : BRIDATOEnr
    {
        #region Constructeurs

        public BRIDATOEnrParam_evenement() : base()
        {
        }
        #endregion

        #region VirtualMethod
        /// <summary>Retourne le type BRIDATOTable associé à cet enregistrement</summary>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableParam_evenement);
        }

        public override string ToString()
        {
            // Shows the key alone, so a new record whose id has not been set prints "0".
            return this.private_idId.ToString();
        }

        #endregion

        #region Champs associés aux colonnes de la table

        /// <summary>
        /// PE_ID is the only column in this class whose second attribute argument is true, the same
        /// flag CC_CODE carries as the key of CONV_COL. The field starts at 0.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 10, 0)] private int private_idId;
        /// <summary>ID PE_ID id</summary>
        public int idId
        {
            get { return this.private_idId; }
            // Assigning the value already held records nothing, so setting idId to 7 twice
            // produces a single history entry.
            set { if (value != this.private_idId) { this.private_idId = value; AjouteHistoriqueModification(nameof(private_idId)); } }
        }

        [BRIDATOAttributRubriqueBdd("PE_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 10, 100)] private string private_sLibelle = "";
        /// <summary>Libellé évènement PE_LIBELLE sLibelle</summary>
        public string sLibelle
        {
            get { return this.private_sLibelle; }
            // The length check comes after the comparison. A 120-character label is stored as its
            // first 100 characters, and assigning it again over that stored text records a second
            // change, because the untruncated value still differs.
            set { if (string.IsNullOrEmpty(value)) { value = ""; }; if (value != this.private_sLibelle) { if (!string.IsNullOrEmpty(value)) { if ((value.Length > 100)) { value = value.Substring(0, 100); } }; this.private_sLibelle = value; AjouteHistoriqueModification(nameof(private_sLibelle)); } }
        }
        /// <summary>
        /// Holds the background colour as an integer. The CouleurFond property converts it to and
        /// from hexadecimal text.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_I_COULEUR_FOND", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 10, 0)] private int private_iCouleurFond;
        /// <summary>Couleur couleur de fond iCouleurFond</summary>
        public int iCouleurFond
        {
            get { return this.private_iCouleurFond; }
            set { if (value != this.private_iCouleurFond) { this.private_iCouleurFond = value; AjouteHistoriqueModification(nameof(private_iCouleurFond)); } }
        }
        [BRIDATOAttributRubriqueBdd("PE_I_COULEUR_STYLO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 10, 0)] private int private_iCouleurStylo;
        /// <summary>Couleur couleur police iCouleurStylo</summary>
        public int iCouleurStylo
        {
            get { return this.private_iCouleurStylo; }
            set { if (value != this.private_iCouleurStylo) { this.private_iCouleurStylo = value; AjouteHistoriqueModification(nameof(private_iCouleurStylo)); } }
        }
        /// <summary>Couleur police au format hexadécimal</summary>
        public string CouleurStylo
        {
            // Computes the hexadecimal text from iCouleurStylo on every read, so the text and the
            // integer cannot drift apart.
            get { return Couleur.ConvertirCouleurHexa(iCouleurStylo); }
            // Goes through the iCouleurStylo setter, so a change is logged under
            // private_iCouleurStylo, and an unchanged conversion result logs nothing.
            set { iCouleurStylo = Couleur.ConvertirCouleurEntier(value); }
        }
        /// <summary>Couleur de fond au format hexadécimal</summary>
        public string CouleurFond
        {
            // Reads iCouleurFond each time and converts it to hexadecimal text through Couleur.
            get { return Couleur.ConvertirCouleurHexa(iCouleurFond); }
            // Writes through iCouleurFond, so history is recorded only when the converted integer
            // differs from the stored one.
            set { iCouleurFond = Couleur.ConvertirCouleurEntier(value); }
        }
        /// <summary>
        /// Stored as a plain bool that defaults to false. Its setter tracks changes like the
        /// others.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_B_INVISIBLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 10, 0)] private bool private_bInvisible;
        /// <summary>Absence invisible bInvisible</summary>
        public bool bInvisible
        {
            get { return this.private_bInvisible; }
            set { if (value != this.private_bInvisible) { this.private_bInvisible = value; AjouteHistoriqueModification(nameof(private_bInvisible)); } }
        }

        /// <summary>
        /// Keeps at most two characters, so "ABC" becomes "AB". Assigning "ABC" again over "AB"
        /// still records a change, because the comparison uses the untruncated value.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_UNITE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 10, 2)] private string private_sUnite = "";
        /// <summary>Unité PE_UNITE sUnite</summary>
        public string sUnite
        {
            get { return this.private_sUnite; }
            set { if (string.IsNullOrEmpty(value)) { value = ""; }; if (value != this.private_sUnite) { if (!string.IsNullOrEmpty(value)) { if ((value.Length > 2)) { value = value.Substring(0, 2); } }; this.private_sUnite = value; AjouteHistoriqueModification(nameof(private_sUnite)); } }
        }
        /// <summary>
        /// The double is compared with !=, so 2.5 over 2.5 logs nothing. NaN over NaN always logs,
        /// because NaN never equals itself.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_R_JRS_ACQUIS_MOIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 10, 0)] private double private_rJrsAcquisMois;
        /// <summary>Nb jours acquis jrsAcquisMois rJrsAcquisMois</summary>
        public double rJrsAcquisMois
        {
            get { return this.private_rJrsAcquisMois; }
            set { if (value != this.private_rJrsAcquisMois) { this.private_rJrsAcquisMois = value; AjouteHistoriqueModification(nameof(private_rJrsAcquisMois)); } }
        }
        /// <summary>
        /// No range is checked here, so any int, including 0 or 13, is stored as given.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_I_MOIS_BASCULE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 10, 0)] private int private_iMoisBascule;
        /// <summary>Mois de Bascule iMoisBascule iMoisBascule</summary>
        public int iMoisBascule
        {
            get { return this.private_iMoisBascule; }
            set { if (value != this.private_iMoisBascule) { this.private_iMoisBascule = value; AjouteHistoriqueModification(nameof(private_iMoisBascule)); } }
        }
        /// <summary>
        /// Two-character column: null becomes "" and longer text is cut to two characters before
        /// storage.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_DECOMPTE_ANC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 10, 2)] private string private_sDecompteAnc = "";
        /// <summary>Décompte/Ancienneté PE_DECOMPTE_ANC sDecompteAnc</summary>
        public string sDecompteAnc
        {
            get { return this.private_sDecompteAnc; }
            set { if (string.IsNullOrEmpty(value)) { value = ""; }; if (value != this.private_sDecompteAnc) { if (!string.IsNullOrEmpty(value)) { if ((value.Length > 2)) { value = value.Substring(0, 2); } }; this.private_sDecompteAnc = value; AjouteHistoriqueModification(nameof(private_sDecompteAnc)); } }
        }
        /// <summary>
        /// Plain double with exact comparison. Negative or very large rates are stored as given.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_R_TAUX_PROVISION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 10, 0)] private double private_rTauxProvision;
        /// <summary>Taux de provision RTT rTauxProvision rTauxProvision</summary>
        public double rTauxProvision
        {
            get { return this.private_rTauxProvision; }
            set { if (value != this.private_rTauxProvision) { this.private_rTauxProvision = value; AjouteHistoriqueModification(nameof(private_rTauxProvision)); } }
        }
        /// <summary>
        /// Integer with no bounds check. It defaults to 0 until it is assigned.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_I_DECOMPTE_JRS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 10, 0)] private int private_iDecompteJrs;
        /// <summary>decompteJrs decompteJrs iDecompteJrs</summary>
        public int iDecompteJrs
        {
            get { return this.private_iDecompteJrs; }
            set { if (value != this.private_iDecompteJrs) { this.private_iDecompteJrs = value; AjouteHistoriqueModification(nameof(private_iDecompteJrs)); } }
        }
        /// <summary>
        /// Integer with no bounds check, like iMoisBascule, and tracked only on change.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_I_MOIS_CLOTURE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 10, 0)] private int private_iMoisCloture;
        /// <summary>moisCloture moisCloture iMoisCloture</summary>
        public int iMoisCloture
        {
            get { return this.private_iMoisCloture; }
            set { if (value != this.private_iMoisCloture) { this.private_iMoisCloture = value; AjouteHistoriqueModification(nameof(private_iMoisCloture)); } }
        }
        /// <summary>
        /// Bool that defaults to false and logs only when flipped.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_B_RAZ_RELIQUAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 10, 0)] private bool private_bRazReliquat;
        /// <summary>razReliquat razReliquat bRazReliquat</summary>
        public bool bRazReliquat
        {
            get { return this.private_bRazReliquat; }
            set { if (value != this.private_bRazReliquat) { this.private_bRazReliquat = value; AjouteHistoriqueModification(nameof(private_bRazReliquat)); } }
        }
        /// <summary>
        /// The ET_ID column is held as a long, unlike the int PE_ID key. Its setter follows the
        /// same change-only logging.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ET_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 10, 0)] private long private_idNepasutiliser1;
        public long idNepasutiliser1
        {
            get { return this.private_idNepasutiliser1; }
            set { if (value != this.private_idNepasutiliser1) { this.private_idNepasutiliser1 = value; AjouteHistoriqueModification(nameof(private_idNepasutiliser1)); } }
        }
        /// <summary>
        /// Maps the PE_B_JRS_FERIE column to this property. It defaults to false.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_B_JRS_FERIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 10, 0)] private bool private_bNepasutiliser2;
        public bool bNepasutiliser2
        {
            get { return this.private_bNepasutiliser2; }
            set { if (value != this.private_bNepasutiliser2) { this.private_bNepasutiliser2 = value; AjouteHistoriqueModification(nameof(private_bNepasutiliser2)); } }
        }
        /// <summary>
        /// Bool tracked only when its value actually changes.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_B_SUBROGATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 10, 0)] private bool private_bSubrogation;
        /// <summary>Maintien de la rémunération bSubrogation subrogation</summary>
        public bool bSubrogation
        {
            get { return this.private_bSubrogation; }
            set { if (value != this.private_bSubrogation) { this.private_bSubrogation = value; AjouteHistoriqueModification(nameof(private_bSubrogation)); } }
        }
        /// <summary>
        /// Bool tracked the same way as bSubrogation.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_B_MAINTIEN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 10, 0)] private bool private_bMaintien;
        /// <summary>Interruption simple bMaintien maintien</summary>
        public bool bMaintien
        {
            get { return this.private_bMaintien; }
            set { if (value != this.private_bMaintien) { this.private_bMaintien = value; AjouteHistoriqueModification(nameof(private_bMaintien)); } }
        }

        /// <summary>
        /// Two-character column: null becomes "" and anything longer is cut to two characters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_MODE_CALCUL_DECOMPTE_ABS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 10, 2)] private string private_sModeCalculDecompteAbs = "";
        /// <summary>Mode de calcul des jours décomptés pour fractionnement PE_MODE_CALCUL_DECOMPTE_ABS sModeCalculDecompteAbs</summary>
        public string sModeCalculDecompteAbs
        {
            get { return this.private_sModeCalculDecompteAbs; }
            set { if (string.IsNullOrEmpty(value)) { value = ""; }; if (value != this.private_sModeCalculDecompteAbs) { if (!string.IsNullOrEmpty(value)) { if ((value.Length > 2)) { value = value.Substring(0, 2); } }; this.private_sModeCalculDecompteAbs = value; AjouteHistoriqueModification(nameof(private_sModeCalculDecompteAbs)); } }
        }
        /// <summary>
        /// Unlike the other columns, the default argument here is the literal text "false" instead
        /// of ACDSQLConst.DEFAUT. The field also starts at false explicitly.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_B_RENONCE_FRACT", false, "false", true, false, 36, 0)] private bool private_bRenonceFract = false;
        /// <summary>Renonce au calcul du fractionnement PE_B_RENONCE_FRACT bRenonceFract</summary>
        public bool bRenonceFract
        {
            get { return this.private_bRenonceFract; }
            // Equals(object, object) boxes both bools and compares them, which gives the same
            // result as != would.
            set { if (!Equals(value, this.private_bRenonceFract)) { this.private_bRenonceFract = value; AjouteHistoriqueModification(nameof(private_bRenonceFract)); } }
        }
        /// <summary>
        /// Keeps at most ten characters, matching the attribute's last argument of 10.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ET_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 20, 10)] private string private_sEtCode = "";
        public string sEtCode
        {
            get { return this.private_sEtCode; }
            set { if (string.IsNullOrEmpty(value)) { value = ""; }; if (value != this.private_sEtCode) { if (!string.IsNullOrEmpty(value)) { if ((value.Length > 10)) { value = value.Substring(0, 10); } }; this.private_sEtCode = value; AjouteHistoriqueModification(nameof(private_sEtCode)); } }
        }
        [BRIDATOAttributRubriqueBdd("EF_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 20, 10)] private string private_sEfCode = "";
        public string sEfCode
        {
            get { return this.private_sEfCode; }
            // Same ten-character cut and null-to-empty rule as sEtCode.
            set { if (string.IsNullOrEmpty(value)) { value = ""; }; if (value != this.private_sEfCode) { if (!string.IsNullOrEmpty(value)) { if ((value.Length > 10)) { value = value.Substring(0, 10); } }; this.private_sEfCode = value; AjouteHistoriqueModification(nameof(private_sEfCode)); } }
        }

        /// <summary>
        /// The only nullable column in this class. Its attribute uses ACDSQLConst.NULL as the
        /// default and passes true as the fifth argument, where every other column passes false.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_R_TAUX1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 43, 0)] private double? private_rTaux1;
        /// <summary>Taux de rémunération rTaux1</summary>
        public double? rTaux1
        {
            get { return this.private_rTaux1; }
            // The lifted != on double? treats null and null as equal, so nothing is logged. Null
            // and 0 are unequal, so assigning 0 over null records a change.
            set { if (value != this.private_rTaux1) { this.private_rTaux1 = value; AjouteHistoriqueModification(nameof(private_rTaux1)); } }
        }

        /// <summary>
        /// The summary gives 1 for a full day and 0.5 for a half day. The setter does not check
        /// this, so any double is stored.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_R_PRORATA_ABSENCE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 65, 0)] private double private_rProrataAbsence;
        /// <summary>Prorata de l'absence (1=une journée,0.5=une demi-journée) PE_R_PRORATA_ABSENCE rProrataAbsence</summary>
        public double rProrataAbsence
        {
            get { return this.private_rProrataAbsence; }
            set { if (value != this.private_rProrataAbsence) { this.private_rProrataAbsence = value; AjouteHistoriqueModification(nameof(private_rProrataAbsence)); } }
        }

        #endregion
    }
}
