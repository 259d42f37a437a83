/*
 * Maps five database tables (PARAMETRE, PARAMETRE_CONVENTIONNEL, PENIBILITE,
 * PERIODES_CALCUL_INDEMNITE and PLAN_CLASSEMENT) to record classes derived from BRIDATOEnr. Each
 * record keeps private fields tagged with a column attribute and exposes them through properties.
 * A setter turns null strings into "", cuts text to the column length or checks d-prefixed dates
 * with BRIDATODate.DateValide, and, only when the value differs, stores it and passes the private
 * field name to AjouteHistoriqueModification. Table classes derive from the generic BRIDATOTable
 * and return their record type from getTypeEnregistrement. Each record names its table through
 * getTypeBRIDATOTable, so a table and its record point at each other.
 */
using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    /// <summary>
    /// Record for the PARAMETRE table. Every string property caps its value at 100 characters,
    /// except the one named s, which allows 16777216, and each cap equals the last argument of that
    /// field's column attribute.
    /// </summary>
    [BRIDATOAttributTableBdd("PARAMETRE", false, false)]
    public class BRIDATOEnrParametre : BRIDATOEnr
    {
        #region RUBRIQUES DE LA TABLE

        /// <summary>
        /// The only field in this class whose second attribute argument is true. It is also the
        /// value ToString returns.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PAR_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 1, 0)] private long private_idId;
        [BRIDATOAttributRubriqueBdd("PAR_SECTION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 1, 100)] private string private_sSection = "";
        [BRIDATOAttributRubriqueBdd("PAR_ENTREE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 1, 100)] private string private_sEntree = "";
        [BRIDATOAttributRubriqueBdd("PAR_VAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 1, 100)] private string private_sVal = "";
        /// <summary>
        /// Backing field of the property s. Its cap of 16777216 characters is far above the 100
        /// used by the other text columns of this record.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PAR_MEMO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 1, 16777216)] private string private_s = "";
        [BRIDATOAttributRubriqueBdd("SOC_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 1, 100)] private string private_sSoccode = "";
        [BRIDATOAttributRubriqueBdd("COL_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 1, 100)] private string private_sColcode = "";
        #endregion RUBRIQUES DE LA TABLE

        #region CONSTRUCTEURS
        /// <summary>
        /// Parameterless constructor that only calls the base. Fields keep their initialisers, so
        /// each string starts as "" and the id starts at 0.
        /// </summary>
        public BRIDATOEnrParametre() : base() { }
        #endregion CONSTRUCTEURS

        #region PUBLIC

        /// <summary>
        /// Tells the base class which table class goes with this record. It mirrors
        /// getTypeEnregistrement on the table side.
        /// </summary>
        public override Type getTypeBRIDATOTable() {
            return typeof(BRIDATOTableParametre);
        } // getType

        /// <summary>
        /// Returns the id as decimal text, for example "42" for an id of 42, and "0" on a new
        /// record.
        /// </summary>
        public override string ToString() {
            return this.private_idId.ToString();
        } // ToString

        #endregion METHODES

        #region PROPERTIES

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public long idId {
            get { return this.private_idId; }
            // No range check, so any long, including 0 or a negative value, is accepted. Setting
            // the current value again does nothing and reports no change.
            set {
                if (value != private_idId) {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                } // if
            } // set
        } // idId

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sSection {
            get { return this.private_sSection; }
            set {
                // Null becomes "" before the comparison. Setting null on a field that already
                // holds "" is therefore a no-op, and the property never stores null.
                if (value == null) value = "";
                // The comparison uses the value before it is cut. A 120-character string whose
                // first 100 characters equal the stored text still enters this block and is
                // reported, even though the stored text stays the same.
                if (value != private_sSection) {
                    // Example: a 130-character string keeps characters 0 to 99 and the other 30
                    // are dropped without any error. A 100-character string is stored whole.
                    if (value != null && value.Length > 100) { value = value.Substring(0, 100); } // if
                    private_sSection = value;
                    // Runs only after the field has been assigned, and always receives the private
                    // field name, not the property name.
                    AjouteHistoriqueModification("private_sSection");
                } // if
            } // set
        } // sSection

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sEntree {
            get { return this.private_sEntree; }
            set {
                if (value == null) value = "";
                if (value != private_sEntree) {
                    if (value != null && value.Length > 100) { value = value.Substring(0, 100); } // if
                    private_sEntree = value;
                    AjouteHistoriqueModification("private_sEntree");
                } // if
            } // set
        } // sEntree

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sVal {
            get { return this.private_sVal; }
            set {
                if (value == null) value = "";
                if (value != private_sVal) {
                    if (value != null && value.Length > 100) { value = value.Substring(0, 100); } // if
                    private_sVal = value;
                    AjouteHistoriqueModification("private_sVal");
                } // if
            } // set
        } // sVal

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string s {
            get { return this.private_s; }
            set {
                if (value == null) value = "";
                if (value != private_s) {
                    // Same pattern as the other text setters, only with the larger cap. A value of
                    // exactly 16777216 characters is kept whole, and one character more is cut.
                    if (value != null && value.Length > 16777216) { value = value.Substring(0, 16777216); } // if
                    private_s = value;
                    AjouteHistoriqueModification("private_s");
                } // if
            } // set
        } // s

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sSoccode {
            get { return this.private_sSoccode; }
            set {
                if (value == null) value = "";
                if (value != private_sSoccode) {
                    if (value != null && value.Length > 100) { value = value.Substring(0, 100); } // if
                    private_sSoccode = value;
                    AjouteHistoriqueModification("private_sSoccode");
                } // if
            } // set
        } // sSoccode

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sColcode {
            get { return this.private_sColcode; }
            set {
                if (value == null) value = "";
                if (value != private_sColcode) {
                    if (value != null && value.Length > 100) { value = value.Substring(0, 100); } // if
                    private_sColcode = value;
                    AjouteHistoriqueModification("private_sColcode");
                } // if
            } // set
        } // sColcode

        #endregion PROPERTIES
    } // FIN CLASSE BRIDATOEnrPARAMETRE
} // FIN NAMESPACE BRIDATO.PaieExpert.Gestion.Commun


namespace BRIDATO.PaieExpert.Gestion.Commun
{
    /// <summary>
    /// Record for the PARAMETRE_CONVENTIONNEL table. It mixes nullable integers, booleans,
    /// length-capped text and two validated date strings.
    /// </summary>
    [BRIDATOAttributTableBdd("PARAMETRE_CONVENTIONNEL", false, false)]
    public class BRIDATOEnrParametre_conventionnel : BRIDATOEnr
    {
        #region RUBRIQUES DE LA TABLE

        /// <summary>
        /// The six int? fields are the only ones here tagged with ACDNULL and with true as the
        /// fifth attribute argument. null is a valid state for them and is distinct from 0.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PC_I_HSE_T1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDNULL, true, true, 1, 0)] private int? private_iHseT1;
        [BRIDATOAttributRubriqueBdd("PC_I_HSE_T2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDNULL, true, true, 1, 0)] private int? private_iHseT2;
        [BRIDATOAttributRubriqueBdd("PC_I_HSE_T3", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDNULL, true, true, 1, 0)] private int? private_iHseT3;
        [BRIDATOAttributRubriqueBdd("PC_I_HSM_T1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDNULL, true, true, 1, 0)] private int? private_iHsmT1;
        [BRIDATOAttributRubriqueBdd("PC_I_HC_T1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDNULL, true, true, 1, 0)] private int? private_iHcT1;
        [BRIDATOAttributRubriqueBdd("PC_I_HC_T2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDNULL, true, true, 1, 0)] private int? private_iHcT2;
        [BRIDATOAttributRubriqueBdd("PC_B_REGIME_EQUI", false, "false", true, false, 23, 0)] private bool private_bRegimeEqui; // Facilite le passage du 35 à 39H
        /// <summary>
        /// Plain bool whose attribute default is the text "false". This matches the field's C#
        /// default, so a new record starts with false.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PC_B_MAINTIEN_NET", false, "false", true, false, 55, 0)] private bool private_bMaintienNet;
        /// <summary>
        /// The only field in this class whose second attribute argument is true. It is also what
        /// ToString returns, capped at 20 characters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PC_CODE", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 1, 20)] private string private_sCode = "";
        /// <summary>
        /// Capped at 5 characters by its setter, the shortest text cap in this record.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CC_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 1, 5)] private string private_sCcCode = "";
        [BRIDATOAttributRubriqueBdd("PC_LIB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 1, 255)] private string private_sLib = "";
        [BRIDATOAttributRubriqueBdd("PC_MEMO_COMMENTAIRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 1, 65536)] private string private_sCommentaire = "";
        /// <summary>
        /// Capped at 45 characters. The attribute's fourth argument is 3, which it shares only with
        /// the validation date field.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PC_NOM_VALIDATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 3, 45)] private string private_sNomValidation = "";
        /// <summary>
        /// Dates are stored as strings, not DateTime. An empty string means no date, and any other
        /// value must pass BRIDATODate.DateValide in the SansSeparateur format before it is
        /// stored; the attribute length is 8.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PC_DATE_VALIDATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 3, 8)] private string private_dDateValidation = "";
        /// <summary>
        /// Five label fields with the same 45-character cap. Each attribute carries its own text
        /// default, while the C# field starts as "".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PC_VAR_CONV_LIB_1", false, "Variable 1", true, false, 4, 45)] private string private_sVarConvLib1 = "";
        [BRIDATOAttributRubriqueBdd("PC_VAR_CONV_LIB_2", false, "Variable 2", true, false, 4, 45)] private string private_sVarConvLib2 = "";
        [BRIDATOAttributRubriqueBdd("PC_VAR_CONV_LIB_3", false, "Variable 3", true, false, 4, 45)] private string private_sVarConvLib3 = "";
        [BRIDATOAttributRubriqueBdd("PC_VAR_CONV_LIB_4", false, "Variable 4", true, false, 4, 45)] private string private_sVarConvLib4 = "";
        [BRIDATOAttributRubriqueBdd("PC_VAR_CONV_LIB_5", false, "Variable 5", true, false, 4, 45)] private string private_sVarConvLib5 = "";
        /// <summary>
        /// Validated like dDateValidation and never cut to length. An invalid non-empty value
        /// throws and leaves the old value in place.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PC_DATE_DERNIER_IMPORT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 47, 8)] private string private_dDateDernierImport = "";
        #endregion RUBRIQUES DE LA TABLE

        #region CONSTRUCTEURS - DESTRUCTEURS
        /// <summary>
        /// Parameterless constructor. The int? fields start as null, the bools as false and every
        /// string as "".
        /// </summary>
        public BRIDATOEnrParametre_conventionnel() : base() { }
        #endregion CONSTRUCTEURS - DESTRUCTEURS

        #region PUBLIC

        /// <summary>
        /// Pairs this record with its table class, just as the PARAMETRE record does.
        /// </summary>
        public override Type getTypeBRIDATOTable() {
            return typeof(BRIDATOTableParametre_conventionnel);
        } // getType

        /// <summary>
        /// Returns the code text; it is "" until sCode is set, because the setter never stores
        /// null.
        /// </summary>
        public override string ToString() {
            return this.private_sCode.ToString();
        } // ToString

        #endregion METHODES

        #region PROPERTIES

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sCode {
            get { return this.private_sCode; }
            set {
                if (value == null) value = "";
                if (value != private_sCode) {
                    // Example: "ABCDEFGHIJKLMNOPQRSTUV" (22 characters) is stored as its first 20
                    // characters, ending at "T".
                    if (value != null && value.Length > 20) { value = value.Substring(0, 20); } // if
                    private_sCode = value;
                    AjouteHistoriqueModification("private_sCode");
                } // if
            } // set
        } // sCode

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sCcCode {
            get { return this.private_sCcCode; }
            set {
                if (value == null) value = "";
                if (value != private_sCcCode) {
                    // Example: a 7-character value keeps only its first 5 characters.
                    if (value != null && value.Length > 5) { value = value.Substring(0, 5); } // if
                    private_sCcCode = value;
                    AjouteHistoriqueModification("private_sCcCode");
                } // if
            } // set
        } // sCcCode

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sLib {
            get { return this.private_sLib; }
            set {
                if (value == null) value = "";
                if (value != private_sLib) {
                    // Cap of 255 characters; longer labels are cut without warning.
                    if (value != null && value.Length > 255) { value = value.Substring(0, 255); } // if
                    private_sLib = value;
                    AjouteHistoriqueModification("private_sLib");
                } // if
            } // set
        } // sLib

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sCommentaire {
            get { return this.private_sCommentaire; }
            set {
                if (value == null) value = "";
                if (value != private_sCommentaire) {
                    // Cap of 65536 characters for the comment text.
                    if (value != null && value.Length > 65536) { value = value.Substring(0, 65536); } // if
                    private_sCommentaire = value;
                    AjouteHistoriqueModification("private_sCommentaire");
                } // if
            } // set
        } // sCommentaire

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public int? iHseT1 {
            get { return this.private_iHseT1; }
            set {
                // The comparison of two int? values is lifted: null against null counts as equal,
                // so nothing happens, while null against 5 counts as different and is stored and
                // reported.
                if (value != private_iHseT1) {
                    private_iHseT1 = value;
                    AjouteHistoriqueModification("private_iHseT1");
                } // if
            } // set
        } // iHseT1

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public int? iHseT2 {
            get { return this.private_iHseT2; }
            set {
                // Same lifted comparison as iHseT1. Setting 0 over null is a change, because null
                // and 0 are different values.
                if (value != private_iHseT2) {
                    private_iHseT2 = value;
                    AjouteHistoriqueModification("private_iHseT2");
                } // if
            } // set
        } // iHseT2

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public int? iHseT3 {
            get { return this.private_iHseT3; }
            set {
                if (value != private_iHseT3) {
                    private_iHseT3 = value;
                    AjouteHistoriqueModification("private_iHseT3");
                } // if
            } // set
        } // iHseT3

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public int? iHsmT1 {
            get { return this.private_iHsmT1; }
            set {
                if (value != private_iHsmT1) {
                    private_iHsmT1 = value;
                    AjouteHistoriqueModification("private_iHsmT1");
                } // if
            } // set
        } // iHsmT1

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public int? iHcT1 {
            get { return this.private_iHcT1; }
            set {
                if (value != private_iHcT1) {
                    private_iHcT1 = value;
                    AjouteHistoriqueModification("private_iHcT1");
                } // if
            } // set
        } // iHcT1

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public int? iHcT2 {
            get { return this.private_iHcT2; }
            set {
                if (value != private_iHcT2) {
                    private_iHcT2 = value;
                    AjouteHistoriqueModification("private_iHcT2");
                } // if
            } // set
        } // iHcT2

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sNomValidation {
            get { return this.private_sNomValidation; }
            set {
                if (value == null) value = "";
                if (value != private_sNomValidation) {
                    // Same 45-character cut as the label fields.
                    if (value != null && value.Length > 45) { value = value.Substring(0, 45); } // if
                    private_sNomValidation = value;
                    AjouteHistoriqueModification("private_sNomValidation");
                } // if
            } // set
        } // sNomValidation

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string dDateValidation {
            // Returns the stored text as is: "" for no date, otherwise a value that passed the
            // check in the setter.
            get { return this.private_dDateValidation; }
            set {
                if (value == null) value = "";
                if (value != private_dDateValidation) {
                    // An empty value skips the check, so clearing the date never throws. A
                    // non-empty value that fails DateValide in SansSeparateur format throws before
                    // the assignment, so neither the field nor the change history is touched. No
                    // length cut is applied here.
                    if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.SansSeparateur)) { throw new BRIDATOEnrExceptionDateInvalide("Date invalide  "); } // if
                    // Reached only for "" or for a value that passed validation, which keeps the
                    // field in the state its doc comment describes.
                    private_dDateValidation = value;
                    AjouteHistoriqueModification("private_dDateValidation");
                } // if
            } // set
        } // dDateValidation

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sVarConvLib1 {
            get { return this.private_sVarConvLib1; }
            set {
                if (value == null) value = "";
                if (value != private_sVarConvLib1) {
                    // Example: a 50-character label keeps its first 45 characters.
                    if (value != null && value.Length > 45) { value = value.Substring(0, 45); } // if
                    private_sVarConvLib1 = value;
                    AjouteHistoriqueModification("private_sVarConvLib1");
                } // if
            } // set
        } // sVarConvLib1

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sVarConvLib2 {
            get { return this.private_sVarConvLib2; }
            set {
                if (value == null) value = "";
                if (value != private_sVarConvLib2) {
                    if (value != null && value.Length > 45) { value = value.Substring(0, 45); } // if
                    private_sVarConvLib2 = value;
                    AjouteHistoriqueModification("private_sVarConvLib2");
                } // if
            } // set
        } // sVarConvLib2

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sVarConvLib3 {
            get { return this.private_sVarConvLib3; }
            set {
                if (value == null) value = "";
                if (value != private_sVarConvLib3) {
                    if (value != null && value.Length > 45) { value = value.Substring(0, 45); } // if
                    private_sVarConvLib3 = value;
                    AjouteHistoriqueModification("private_sVarConvLib3");
                } // if
            } // set
        } // sVarConvLib3

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sVarConvLib4 {
            get { return this.private_sVarConvLib4; }
            set {
                if (value == null) value = "";
                if (value != private_sVarConvLib4) {
                    if (value != null && value.Length > 45) { value = value.Substring(0, 45); } // if
                    private_sVarConvLib4 = value;
                    AjouteHistoriqueModification("private_sVarConvLib4");
                } // if
            } // set
        } // sVarConvLib4

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sVarConvLib5 {
            get { return this.private_sVarConvLib5; }
            set {
                if (value == null) value = "";
                if (value != private_sVarConvLib5) {
                    if (value != null && value.Length > 45) { value = value.Substring(0, 45); } // if
                    private_sVarConvLib5 = value;
                    AjouteHistoriqueModification("private_sVarConvLib5");
                } // if
            } // set
        } // sVarConvLib5

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public bool bRegimeEqui {
            get { return this.private_bRegimeEqui; }
            set {
                // A bool has only two values, so any call that flips it is stored and reported,
                // and setting the same value twice is a no-op.
                if (value != private_bRegimeEqui) {
                    private_bRegimeEqui = value;
                    AjouteHistoriqueModification("private_bRegimeEqui");
                } // if
            } // set
        } // bRegimeEqui

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string dDateDernierImport {
            get { return this.private_dDateDernierImport; }
            set {
                if (value == null) value = "";
                if (value != private_dDateDernierImport) {
                    // Same rule as dDateValidation. Because the check runs only when the value
                    // differs, setting the stored date again never throws.
                    if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.SansSeparateur)) { throw new BRIDATOEnrExceptionDateInvalide("Date invalide  "); } // if
                    private_dDateDernierImport = value;
                    AjouteHistoriqueModification("private_dDateDernierImport");
                } // if
            } // set
        } // dDateDernierImport

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public bool bMaintienNet {
            get { return this.private_bMaintienNet; }
            set {
                // Same change-only pattern as bRegimeEqui.
                if (value != private_bMaintienNet) {
                    private_bMaintienNet = value;
                    AjouteHistoriqueModification("private_bMaintienNet");
                } // if
            } // set
        } // bMaintienNet

        #endregion PROPERTIES
    } // FIN CLASSE BRIDATOEnrPARAMETRE_CONVENTIONNEL
} // FIN NAMESPACE BRIDATO.PaieExpert.Gestion.Commun




namespace BRIDATO.PaieExpert.Gestion.Commun
{
    /// <summary>
    /// Table class for BRIDATOEnrParametre_dsn. It only supplies the record type and passes the
    /// connection to the generic base.
    /// </summary>
    class BRIDATOTableParametre_dsn : BRIDATOTable<BRIDATOEnrParametre_dsn>
    {
        #region CONSTRUCTEURS

        /// <summary>
        /// Public constructor for callers outside the assembly. It forwards only the connection.
        /// </summary>
        public BRIDATOTableParametre_dsn(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

        /// <summary>
        /// Internal overload that also forwards barchive. Inside the assembly, a call with only the
        /// connection binds to the one-argument public constructor, because C# prefers the overload
        /// that needs no default argument. This one is chosen only when barchive is passed
        /// explicitly.
        /// </summary>
        internal BRIDATOTableParametre_dsn(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        #endregion CONSTRUCTEURS

        #region REDEFINITIONS

        /// <summary>
        /// The base generic class uses this to know which record type to create for rows of this
        /// table.
        /// </summary>
        protected override Type getTypeEnregistrement() {
            return typeof(BRIDATOEnrParametre_dsn);
        } // getTypeEnregistrement
        #endregion REDEFINITIONS

    } // FIN CLASSE BRIDATOTableParametre_dsn

    /// <summary>
    /// Table class for PENIBILITE records. It has the same pair of constructors as the other table
    /// classes here.
    /// </summary>
    class BRIDATOTablePenibilite : BRIDATOTable<BRIDATOEnrPenibilite>
    {
        #region CONSTRUCTEURS

        public BRIDATOTablePenibilite(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

        internal BRIDATOTablePenibilite(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        #endregion CONSTRUCTEURS

        #region REDEFINITIONS

        protected override Type getTypeEnregistrement() {
            return typeof(BRIDATOEnrPenibilite);
        } // getTypeEnregistrement
        #endregion REDEFINITIONS

    } // FIN CLASSE BRIDATOTablePenibilite



    /// <summary>
    /// Record for the PENIBILITE table. It has a 2-character code, a 150-character label and a
    /// validated start date.
    /// </summary>
    [BRIDATOAttributTableBdd("PENIBILITE", false, false)]
    public class BRIDATOEnrPenibilite : BRIDATOEnr
    {
        #region RUBRIQUES DE LA TABLE

        /// <summary>
        /// The only field in this class whose second attribute argument is true. It is returned by
        /// ToString.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PEN_CODE", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 1, 2)] private string private_sCode = "";
        [BRIDATOAttributRubriqueBdd("PEN_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 1, 150)] private string private_sLibelle = "";
        /// <summary>
        /// The attribute default is "0" while the field starts as "". The setter accepts "" without
        /// a check and validates any other value.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PEN_DATE_DEBUT", false, "0", true, false, 8, 8)] private string private_dDateDebut = "";
        #endregion RUBRIQUES DE LA TABLE

        #region CONSTRUCTEURS
        /// <summary>
        /// Parameterless constructor; the code, label and date all start as "".
        /// </summary>
        public BRIDATOEnrPenibilite() : base() { }
        #endregion CONSTRUCTEURS

        #region PUBLIC

        /// <summary>
        /// Pairs this record with BRIDATOTablePenibilite, which in turn returns this type from
        /// getTypeEnregistrement.
        /// </summary>
        public override Type getTypeBRIDATOTable() {
            return typeof(BRIDATOTablePenibilite);
        } // getType

        public override string ToString() {
            return this.private_sCode.ToString();
        } // ToString

        #endregion METHODES

        #region PROPERTIES

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sCode {
            get { return this.private_sCode; }
            set {
                if (value == null) value = "";
                if (value != private_sCode) {
                    // Example: "ABC" is stored as "AB". A one-character code is kept as is.
                    if (value != null && value.Length > 2) { value = value.Substring(0, 2); } // if
                    private_sCode = value;
                    AjouteHistoriqueModification("private_sCode");
                } // if
            } // set
        } // sCode

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sLibelle {
            get { return this.private_sLibelle; }
            set {
                if (value == null) value = "";
                if (value != private_sLibelle) {
                    // Labels longer than 150 characters are cut to 150.
                    if (value != null && value.Length > 150) { value = value.Substring(0, 150); } // if
                    private_sLibelle = value;
                    AjouteHistoriqueModification("private_sLibelle");
                } // if
            } // set
        } // sLibelle

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string dDateDebut {
            get { return this.private_dDateDebut; }
            set {
                if (value == null) value = "";
                if (value != private_dDateDebut) {
                    // Same date rule as in PARAMETRE_CONVENTIONNEL: "" clears the date, and an
                    // invalid non-empty value throws before anything is stored.
                    if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.SansSeparateur)) { throw new BRIDATOEnrExceptionDateInvalide("Date invalide  "); } // if
                    private_dDateDebut = value;
                    AjouteHistoriqueModification("private_dDateDebut");
                } // if
            } // set
        } // dDateDebut
        #endregion PROPERTIES
    } // FIN CLASSE BRIDATOEnrPenibilite
} // FIN NAMESPACE BRIDATO.PaieExpert.Gestion.Commun


namespace BRIDATO.PaieExpert.Gestion.Commun
{
    /// <summary>
    /// Table class for PERIODES_CALCUL_INDEMNITE records, built the same way as the other table
    /// classes here.
    /// </summary>
    class BRIDATOTablePeriodes_calcul_indemnite : BRIDATOTable<BRIDATOEnrPeriodes_calcul_indemnite>
    {
        #region CONSTRUCTEURS

        public BRIDATOTablePeriodes_calcul_indemnite(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

        internal BRIDATOTablePeriodes_calcul_indemnite(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        #endregion CONSTRUCTEURS

        #region REDEFINITIONS

        protected override Type getTypeEnregistrement() {
            return typeof(BRIDATOEnrPeriodes_calcul_indemnite);
        } // getTypeEnregistrement
        #endregion REDEFINITIONS

    } // FIN CLASSE BRIDATOTablePeriodes_calcul_indemnite



    /// <summary>
    /// Record for the PERIODES_CALCUL_INDEMNITE table. Its integer fields are plain int and its two
    /// dates are stored as unchecked text.
    /// </summary>
    [BRIDATOAttributTableBdd("PERIODES_CALCUL_INDEMNITE", false, false)]
    public class BRIDATOEnrPeriodes_calcul_indemnite : BRIDATOEnr
    {
        #region RUBRIQUES DE LA TABLE

        /// <summary>
        /// Key field, the only one here whose second attribute argument is true. It is an int,
        /// while the PARAMETRE id is a long.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PCI_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 59, 0)] private int private_idId;
        /// <summary>
        /// Start and end month are independent ints. No setter checks their range or that the start
        /// is not after the end.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PCI_I_MOIS_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 59, 0)] private int private_iMoisDeb;
        [BRIDATOAttributRubriqueBdd("PCI_I_MOIS_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 59, 0)] private int private_iMoisFin;
        [BRIDATOAttributRubriqueBdd("PCI_I_CODE_RUB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 59, 0)] private int private_iCodeRub;
        [BRIDATOAttributRubriqueBdd("PCI_I_ELT_RUB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 59, 0)] private int private_iEltRub;
        /// <summary>
        /// Uses the column name PC_CODE and the 20-character length that
        /// BRIDATOEnrParametre_conventionnel uses for its key.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PC_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 59, 20)] private string private_sPcCode = "";
        /// <summary>
        /// Unlike the d-prefixed date fields, these two validity dates are only cut to 8 characters
        /// and are not checked by BRIDATODate.DateValide, so any text up to 8 characters is
        /// accepted.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PCI_DATE_DEB_VALIDITE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 59, 8)] private string private_sDateDebValidite = "";
        /// <summary>
        /// Handled the same way as the start-of-validity date.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PCI_DATE_FIN_VALIDITE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 59, 8)] private string private_sDateFinValidite = "";

        #endregion RUBRIQUES DE LA TABLE

        #region CONSTRUCTEURS - DESTRUCTEURS
        /// <summary>
        /// Parameterless constructor; every int starts at 0 and every string at "".
        /// </summary>
        public BRIDATOEnrPeriodes_calcul_indemnite() : base() { }
        #endregion CONSTRUCTEURS - DESTRUCTEURS

        #region PUBLIC

        public override Type getTypeBRIDATOTable() {
            return typeof(BRIDATOTablePeriodes_calcul_indemnite);
        } // getType

        public override string ToString() {
            // Returns the int id as text, for example "0" on a new record.
            return this.private_idId.ToString();
        } // ToString

        #endregion METHODES

        #region PROPERTIES

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public int idId {
            get { return this.private_idId; }
            set {
                // Any int is accepted. Only a different value is stored and reported.
                if (value != private_idId) {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                } // if
            } // set
        } // idId

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sPcCode {
            get { return this.private_sPcCode; }
            set {
                if (value == null) value = "";
                if (value != private_sPcCode) {
                    if (value != null && value.Length > 20) { value = value.Substring(0, 20); } // if
                    private_sPcCode = value;
                    AjouteHistoriqueModification("private_sPcCode");
                } // if
            } // set
        } // sPcCode

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public int iMoisDeb {
            get { return this.private_iMoisDeb; }
            set {
                // As with iMoisDeb, no bounds are enforced; a value of 13 or -1 is stored like any
                // other.
                if (value != private_iMoisDeb) {
                    private_iMoisDeb = value;
                    AjouteHistoriqueModification("private_iMoisDeb");
                } // if
            } // set
        } // iMoisDeb

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public int iMoisFin {
            get { return this.private_iMoisFin; }
            set {
                if (value != private_iMoisFin) {
                    private_iMoisFin = value;
                    AjouteHistoriqueModification("private_iMoisFin");
                } // if
            } // set
        } // iMoisFin

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public int iCodeRub {
            get { return this.private_iCodeRub; }
            set {
                if (value != private_iCodeRub) {
                    // Plain int with no validation; it is stored and reported only on change.
                    private_iCodeRub = value;
                    AjouteHistoriqueModification("private_iCodeRub");
                } // if
            } // set
        } // iCodeRub

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public int iEltRub {
            get { return this.private_iEltRub; }
            set {
                if (value != private_iEltRub) {
                    private_iEltRub = value;
                    AjouteHistoriqueModification("private_iEltRub");
                } // if
            } // set
        } // iEltRub

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sDateDebValidite {
            get { return this.private_sDateDebValidite; }
            set {
                if (value == null) value = "";
                if (value != private_sDateDebValidite) {
                    // Cut only, with no date check. For example, a 10-character value keeps its
                    // first 8 characters whatever they contain.
                    if (value != null && value.Length > 8) { value = value.Substring(0, 8); } // if
                    private_sDateDebValidite = value;
                    AjouteHistoriqueModification("private_sDateDebValidite");
                } // if
            } // set
        } // sDateDebValidite

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sDateFinValidite {
            get { return this.private_sDateFinValidite; }
            set {
                if (value == null) value = "";
                if (value != private_sDateFinValidite) {
                    // Same 8-character cut as the start date. Nothing compares the start and end
                    // dates.
                    if (value != null && value.Length > 8) { value = value.Substring(0, 8); } // if
                    private_sDateFinValidite = value;
                    AjouteHistoriqueModification("private_sDateFinValidite");
                } // if
            } // set
        } // sDateFinValidite

        #endregion PROPERTIES
    } // FIN CLASSE BRIDATOEnrPeriodes_calcul_indemnite
} // FIN NAMESPACE BRIDATO.PaieExpert.Gestion.Commun

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    /// <summary>
    /// Table class for PLAN_CLASSEMENT records. It supplies only the record type to the generic
    /// base.
    /// </summary>
    class BRIDATOTablePlan_classement : BRIDATOTable<BRIDATOEnrPlan_classement>
    {
        #region CONSTRUCTEURS

        public BRIDATOTablePlan_classement(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

        internal BRIDATOTablePlan_classement(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        #endregion CONSTRUCTEURS

        #region REDEFINITIONS

        protected override Type getTypeEnregistrement() {
            return typeof(BRIDATOEnrPlan_classement);
        } // getTypeEnregistrement
        #endregion REDEFINITIONS

    } // FIN CLASSE BRIDATOTablePlan_classement



    /// <summary>
    /// Record for the PLAN_CLASSEMENT table: a 4-character key code plus two 255-character text
    /// fields.
    /// </summary>
    [BRIDATOAttributTableBdd("PLAN_CLASSEMENT", false, false)]
    public class BRIDATOEnrPlan_classement : BRIDATOEnr
    {
        #region RUBRIQUES DE LA TABLE

        /// <summary>
        /// The only field in this class whose second attribute argument is true. It is what
        /// ToString returns.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PLANC_CODE", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 33, 4)] private string private_sCode = "";
        [BRIDATOAttributRubriqueBdd("PLANC_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 33, 255)] private string private_sLibelle = "";
        [BRIDATOAttributRubriqueBdd("PLANC_MASQUE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDMODIFIABLE, true, false, 33, 255)] private string private_sMasque = "";
        #endregion RUBRIQUES DE LA TABLE

        #region CONSTRUCTEURS
        public BRIDATOEnrPlan_classement() : base() { }
        #endregion CONSTRUCTEURS

        #region PUBLIC

        public override Type getTypeBRIDATOTable() {
            return typeof(BRIDATOTablePlan_classement);
        } // getType

        public override string ToString() {
            // Returns the code, which is "" until sCode is set.
            return this.private_sCode.ToString();
        } // ToString

        #endregion METHODES

        #region PROPERTIES

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sCode {
            get { return this.private_sCode; }
            set {
                if (value == null) value = "";
                if (value != private_sCode) {
                    // Example: "ABCDE" is stored as "ABCD". The comparison above uses the
                    // 5-character value, so it is reported as a change even if "ABCD" was already
                    // stored.
                    if (value != null && value.Length > 4) { value = value.Substring(0, 4); } // if
                    private_sCode = value;
                    AjouteHistoriqueModification("private_sCode");
                } // if
            } // set
        } // sCode

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sLibelle {
            get { return this.private_sLibelle; }
            set {
                if (value == null) value = "";
                if (value != private_sLibelle) {
                    if (value != null && value.Length > 255) { value = value.Substring(0, 255); } // if
                    private_sLibelle = value;
                    AjouteHistoriqueModification("private_sLibelle");
                } // if
            } // set
        } // sLibelle

        /// <summary>
        /// Accesseur Set
        /// </summary>
        public string sMasque {
            get { return this.private_sMasque; }
            set {
                if (value == null) value = "";
                if (value != private_sMasque) {
                    // Same 255-character cut as sLibelle. The text is stored as given, and nothing
                    // in this class reads it as a pattern.
                    if (value != null && value.Length > 255) { value = value.Substring(0, 255); } // if
                    private_sMasque = value;
                    AjouteHistoriqueModification("private_sMasque");
                } // if
            } // set
        } // sMasque
        #endregion PROPERTIES
    } // FIN CLASSE BRIDATOEnrPlan_classement
} // FIN NAMESPACE BRIDATO.PaieExpert.Gestion.Commun
