/*
 * Maps one row of the VARIABLE table onto a BRIDATOEnr subclass. Each private field carries a
 * BRIDATOAttributRubriqueBdd attribute whose first argument is a column name, and a public
 * property wraps that field. Every mapped setter follows one shape: the incoming value is compared
 * with the stored one and, only when it differs, stored with the private field's name passed to
 * AjouteHistoriqueModification. String setters also turn null into an empty string first, then cut
 * the value to the length in the field's attribute or check it as a DATE8 date. Periode, DateDeb
 * and DateFin convert between DateTime and the stored strings by going through those setters, so
 * conversions get the same truncation and change tracking. ToString gives the VAR_ID value, and
 * getTypeBRIDATOTable links the record to BRIDATOTableVariable.
 */
using System;
using BRIDATO.SQL;
using BRIDATO.Util;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Enregistrement qui défini les variables
	/// Créé le 16/03/2011
    /// </summary>
    [BRIDATOAttributTableBdd("VARIABLE", false, false)]
    [KbmIndexDefCompletAttribute("CLEUNIQUE", IndexOption.Unique,
       "VAR_I_CODE",
"ETAB_ID",
"CTT_ID",
"VAR_DATE_DEB",
"VAR_DATE_FIN",
"VAR_PERIODE_REGUL"
)]
    public class BRIDATOEnrVariable : BRIDATOEnr
    {

        /// <summary>
        /// Notre Constructeur qui appelle le construecteur de la classe mère et initialise quelque variable si besoin
        /// </summary>
        public BRIDATOEnrVariable()
            : base()
        {
        }
        /// <summary>
        /// Retourne le type de la table spécifique de l'enregistrement
        /// </summary>
        /// <returns>type de la table spécifique</returns>
        public override System.Type getTypeBRIDATOTable()
        {
            // Overrides the BRIDATOEnr member so that code holding a plain BRIDATOEnr can get the
            // matching table class. Here that class is BRIDATOTableVariable; editing this line
            // changes which table type the record is paired with.
            return typeof(BRIDATOTableVariable);
        }

        /// <summary>
        /// Retourne la valeur de la clé de l'enregistrement
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The initial empty string is always overwritten on the next line, so the result is
            // only the text of idId. A record with idId 42 gives "42", and a record whose id was
            // never set gives "0", because the int field starts at zero.
            string vcle = "";
            vcle = idId.ToString();
            return vcle;
        }

        #region Variable  Sql

        /// <summary>
        /// Only this attribute has true as its second argument. The field backs idId, which is also
        /// the value ToString returns.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VAR_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false)]
        private int private_idId;
        /// <summary>
        /// VAR_I_CODE is the first of the six columns named in the class-level CLEUNIQUE attribute,
        /// declared with IndexOption.Unique. The others are ETAB_ID, CTT_ID, VAR_DATE_DEB,
        /// VAR_DATE_FIN and VAR_PERIODE_REGUL, so editing iCode, idEtab, idCtt, sDateDeb, sDateFin
        /// or sPeriodeRegul changes the values in that index.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VAR_I_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false)]
        private int private_iCode;
        /// <summary>
        /// ETAB_ID, and CTT_ID just below, pass the text "0" where other int columns pass
        /// ACDSQLIsNull. Both fields start at zero in C# as well, and both belong to the CLEUNIQUE
        /// column list.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ETAB_ID", false, "0", true, false)]
        private int private_idEtab;
        [BRIDATOAttributRubriqueBdd("CTT_ID", false, "0", true, false)]
        private int private_idCtt;
        /// <summary>
        /// The 6 in this attribute is the same bound the sPeriode setter enforces by keeping only
        /// the first six characters. Periode reads and writes this same field in DATE8YYYYMM form.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VAR_PERIODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 6)]
        private string private_sPeriode = "";
        /// <summary>
        /// The 1 here matches the sNat setter, which keeps only the first character of a longer
        /// value.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VAR_NAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 1)]
        private string private_sNat = "";
        [BRIDATOAttributRubriqueBdd("VAR_LIB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 100)]
        private string private_sLib = "";
        /// <summary>
        /// Bool columns in this class pass the text "false" as their attribute default, while the
        /// C# field itself also starts as false.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VAR_B_CRDS", false, "false", true, false)]
        private bool private_bCrds;
        /// <summary>
        /// Across this class, every field typed double? or int? pairs ACDSQLNull with true in these
        /// positions. Every non-nullable field has false there, so a new nullable column reads like
        /// its neighbours only if it keeps that pairing.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VAR_R_BASE_SAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true)]
        private double? private_rBaseSal;
        [BRIDATOAttributRubriqueBdd("VAR_R_TX_SAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true)]
        private double? private_rTxSal;
        [BRIDATOAttributRubriqueBdd("VAR_R_MT_SAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true)]
        private double? private_rMtSal;
        [BRIDATOAttributRubriqueBdd("VAR_R_BASE_PAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true)]
        private double? private_rBasePat;
        [BRIDATOAttributRubriqueBdd("VAR_R_TX_PAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true)]
        private double? private_rTxPat;
        [BRIDATOAttributRubriqueBdd("VAR_R_MT_PAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true)]
        private double? private_rMtPat;
        [BRIDATOAttributRubriqueBdd("VAR_I_EXCEDENT_RET_PREV", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false)]
        private int private_iExcedentRetPrev;
        /// <summary>
        /// The six GRI_ columns share a length of 16, which each of their setters enforces by
        /// truncation. They come in salary and employer triples of base, rate and amount, like the
        /// VAR_R_ columns above.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("GRI_BASE_SAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 16)]
        private string private_sGriBaseSal = "";
        [BRIDATOAttributRubriqueBdd("GRI_TX_SAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 16)]
        private string private_sGriTxSal = "";
        [BRIDATOAttributRubriqueBdd("GRI_MT_SAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 16)]
        private string private_sGriMtSal = "";
        [BRIDATOAttributRubriqueBdd("GRI_BASE_PAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 16)]
        private string private_sGriBasePat = "";
        [BRIDATOAttributRubriqueBdd("GRI_TX_PAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 16)]
        private string private_sGriTxPat = "";
        [BRIDATOAttributRubriqueBdd("GRI_MT_PAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 16)]
        private string private_sGriMtPat = "";
        [BRIDATOAttributRubriqueBdd("VAR_B_FORF_SOC", false, "false", true, false)]
        private bool private_bForfSoc;
        /// <summary>
        /// VAR_R_ELT_7 to VAR_R_ELT_10 are four independent nullable doubles with identical
        /// attributes, each backing one rElt property.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VAR_R_ELT_7", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true)]
        private double? private_rElt7;
        [BRIDATOAttributRubriqueBdd("VAR_R_ELT_8", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true)]
        private double? private_rElt8;
        [BRIDATOAttributRubriqueBdd("VAR_R_ELT_9", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true)]
        private double? private_rElt9;
        [BRIDATOAttributRubriqueBdd("VAR_R_ELT_10", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true)]
        private double? private_rElt10;
        [BRIDATOAttributRubriqueBdd("VAR_B_REGLE_DIXIEME", false, "false", true, false)]
        private bool private_bRegleDixieme;
        [BRIDATOAttributRubriqueBdd("VAR_B_REGLE_MAINTIEN", false, "false", true, false)]
        private bool private_bRegleMaintien;
        /// <summary>
        /// The length 16777216 is also the truncation bound in the sSlib setter, so only strings
        /// longer than that are cut.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VAR_LIB_MEMO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 16777216)]
        private string private_sSlib = "";
        /// <summary>
        /// Both RUB_SELECT columns are bounded at 255 characters by their setters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VAR_BASE_SAL_RUB_SELECT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 255)]
        private string private_sBaseSalRubSelect = "";
        [BRIDATOAttributRubriqueBdd("VAR_TX_SAL_RUB_SELECT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 255)]
        private string private_sTxSalRubSelect = "";
        /// <summary>
        /// These three date columns carry a length of 8, but their setters do not cut the text.
        /// They reject any non-empty value that BRIDATODate.DateValide refuses in DATE8 format.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VAR_DATE_RAT_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 8)]
        private string private_dDateRatDeb = "";
        [BRIDATOAttributRubriqueBdd("VAR_DATE_RAT_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 8)]
        private string private_dDateRatFin = "";
        [BRIDATOAttributRubriqueBdd("VAR_DATE_VERS_ORIGINE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 8)]
        private string private_dDateVersOrigine = "";
        /// <summary>
        /// VAR_CODE_POPULATION and VAR_CODE_OPTION are both bounded at 30 characters by their
        /// setters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VAR_CODE_POPULATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 30)]
        private string private_sCodePopulation = "";
        [BRIDATOAttributRubriqueBdd("VAR_CODE_OPTION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 30)]
        private string private_sCodeOption = "";
        /// <summary>
        /// The length 2 here is the exact bound in the sTypeBase setter.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VAR_TYPE_BASE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 2)]
        private string private_sTypeBase = "";
        [BRIDATOAttributRubriqueBdd("VAR_I_BASE_COTIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false)]
        private int private_iBaseCotis;
        [BRIDATOAttributRubriqueBdd("VAR_I_NBR_JOURS_PSS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false)]
        private int private_iNbrJoursPss;
        /// <summary>
        /// The length 18 here is the exact bound in the sIdPas setter.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VAR_ID_PAS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 18)]
        private string private_sIdPas = "";
        [BRIDATOAttributRubriqueBdd("VAR_R_LIM_MAX_REF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true)]
        private double? private_rLimMaxRef;
        [BRIDATOAttributRubriqueBdd("VAR_R_LIM_MIN_REF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true)]
        private double? private_rLimMinRef;
        /// <summary>
        /// From here on, several attributes pass extra trailing numbers (11 in this one) after the
        /// length. They are passed through to BRIDATOAttributRubriqueBdd unchanged, and nothing
        /// else in this class uses them.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VAR_BASE_SAL_REF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 100, 11)]
        private string private_sBaseSalRef = "";
        [BRIDATOAttributRubriqueBdd("VAR_TX_SAL_REF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 100, 11)]
        private string private_sTxSalRef = "";
        [BRIDATOAttributRubriqueBdd("VAR_MT_SAL_REF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 100, 11)]
        private string private_sMtSalRef = "";
        [BRIDATOAttributRubriqueBdd("VAR_BASE_PAT_REF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 100, 11)]
        private string private_sBasePatRef = "";
        [BRIDATOAttributRubriqueBdd("VAR_TX_PAT_REF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 100, 11)]
        private string private_sTxPatRef = "";
        [BRIDATOAttributRubriqueBdd("VAR_MT_PAT_REF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 100, 11)]
        private string private_sMtPatRef = "";
        /// <summary>
        /// Like the other numeric columns with trailing numbers, the coefficient columns put 0 in
        /// the length position.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VAR_R_COEF_BASE_SAL_REF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true, 0, 11)]
        private double? private_rCoefBaseSalRef;
        [BRIDATOAttributRubriqueBdd("VAR_R_COEF_TX_SAL_REF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true, 0, 11)]
        private double? private_rCoefTxSalRef;
        [BRIDATOAttributRubriqueBdd("VAR_R_COEF_MT_SAL_REF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true, 0, 11)]
        private double? private_rCoefMtSalRef;
        [BRIDATOAttributRubriqueBdd("VAR_R_COEF_BASE_PAT_REF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true, 0, 11)]
        private double? private_rCoefBasePatRef;
        [BRIDATOAttributRubriqueBdd("VAR_R_COEF_TX_PAT_REF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true, 0, 11)]
        private double? private_rCoefTxPatRef;
        [BRIDATOAttributRubriqueBdd("VAR_R_COEF_MT_PAT_REF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true, 0, 11)]
        private double? private_rCoefMtPatRef;
        /// <summary>
        /// AFF_ID uses the text "0" as its default, like ETAB_ID and CTT_ID, and backs idAff.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("AFF_ID", false, "0", true, false, 0, 18)]
        private int private_idAff;
        [BRIDATOAttributRubriqueBdd("VAR_B_DANS_CALCUL_HS", false, "false", true, false, 0, 20)]
        private bool private_bDansCalculHs;
        [BRIDATOAttributRubriqueBdd("VAR_B_IGNORER_MIN_SMIC", false, "false", true, false, 0, 26)]
        private bool private_bIgnorerMinSmic;
        [BRIDATOAttributRubriqueBdd("VAR_B_IGNORER_MIN_CONV", false, "false", true, false, 0, 26)]
        private bool private_bIgnorerMinConv;
        [BRIDATOAttributRubriqueBdd("VAR_I_TYPE_RGCP", false, "0", true, false, 0, 37)]
        private int private_iTypeRgcp;
        /// <summary>
        /// VAR_PERIODE_REGUL is the last column in the CLEUNIQUE list. Its length of 6 is enforced
        /// by the sPeriodeRegul setter.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VAR_PERIODE_REGUL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 6, 55, 6)]
        private string private_sPeriodeRegul = "";
        /// <summary>
        /// VAR_I_TABLE_LIEE and VAR_I_ID_TABLE_LIEE are stored as two independent nullable ints.
        /// Neither setter checks the other, so one can be null while the other holds a number.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VAR_I_TABLE_LIEE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true, 0, 57, 57)]
        private int? private_iTableLiee;
        [BRIDATOAttributRubriqueBdd("VAR_I_ID_TABLE_LIEE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true, 0, 57, 57)]
        private int? private_iIdTableLiee;
        /// <summary>
        /// VAR_DATE_DEB and VAR_DATE_FIN are in the CLEUNIQUE list. Unlike the VAR_DATE_RAT
        /// columns, their setters only cut the text to 8 characters and run no date check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VAR_DATE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 8, 142, 8)]
        private string private_sDateDeb = "";
        [BRIDATOAttributRubriqueBdd("VAR_DATE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 8, 142, 8)]
        private string private_sDateFin = "";
        /// <summary>
        /// VAR_I_RUB_CUMUL and TO_ID are nullable ints, so null stays distinct from 0 both in the
        /// field and in the setter's comparison.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VAR_I_RUB_CUMUL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true, 0, 142, 142)]
        private int? private_iRubCumul;
        [BRIDATOAttributRubriqueBdd("TO_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true, 0, 142, 142)]
        private int? private_idTo;
        /// <summary>
        /// Unlike every other bool column here, which passes "false", this one passes ACDSQLIsNull
        /// as its default.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VAR_B_CALCUL_PERIODE_PREC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLIsNull, true, false, 0, 149)]
        private bool private_bCalculPeriodePrec;
        [BRIDATOAttributRubriqueBdd("VAR_B_FORF_SOC_16", false, "false", true, false, 0, 206)]
        private bool private_bForfSoc16;

        /// <summary>
        /// id
        /// </summary>
        public int idId
        {
            set
            {
                // Assigning the value already held skips both the store and the
                // AjouteHistoriqueModification call. Only a real change passes the private field
                // name, spelled exactly as the field, so renaming a field means editing that
                // string too.
                if (value != private_idId)
                {
                    this.private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
            get
            {
                return private_idId;
            }
        }
        /// <summary>
        /// code de la variable
        /// </summary>
        public int iCode
        {
            set
            {
                // Part of the CLEUNIQUE column list, so a new value changes the record's place in
                // that index as well as its code.
                if (value != private_iCode)
                {
                    this.private_iCode = value;
                    AjouteHistoriqueModification("private_iCode");
                }
            }
            get
            {
                return private_iCode;
            }
        }
        /// <summary>
        /// Etablissement
        /// </summary>
        public int idEtab
        {
            set
            {
                // Same compare-then-record step. A value of 0 is the field's starting value, so
                // setting 0 on a fresh record makes no call.
                if (value != private_idEtab)
                {
                    this.private_idEtab = value;
                    AjouteHistoriqueModification("private_idEtab");
                }
            }
            get
            {
                return private_idEtab;
            }
        }
        /// <summary>
        /// Contrat
        /// </summary>
        public int idCtt
        {
            set
            {
                if (value != private_idCtt)
                {
                    this.private_idCtt = value;
                    AjouteHistoriqueModification("private_idCtt");
                }
            }
            get
            {
                return private_idCtt;
            }
        }
        /// <summary>
        /// Période YYYYMM
        /// </summary>
        public String sPeriode
        {
            set
            {
                // Null and empty are both normalised to "" before the comparison. Setting null on
                // a record whose sPeriode is still "" therefore matches and makes no
                // AjouteHistoriqueModification call.
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sPeriode)
                {
                    // Truncation happens after the comparison. With "202403" stored, setting
                    // "2024031" differs, is cut to "202403" and is stored again with a call to
                    // AjouteHistoriqueModification, even though the stored text ends up the same.
                    if (value != null && value.Length > 6)
                        value = value.Substring(0, 6);
                    this.private_sPeriode = value;
                    AjouteHistoriqueModification("private_sPeriode");
                }
            }
            get
            {
                return private_sPeriode;
            }
        }
        /// <summary>
        /// Nature de la variable
        /// </summary>
        public String sNat
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sNat)
                {
                    // Only the first character is kept. Setting "AB" stores "A", and setting ""
                    // clears the nature.
                    if (value != null && value.Length > 1)
                        value = value.Substring(0, 1);
                    this.private_sNat = value;
                    AjouteHistoriqueModification("private_sNat");
                }
            }
            get
            {
                return private_sNat;
            }
        }
        /// <summary>
        /// Libellé de la variable
        /// </summary>
        public String sLib
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sLib)
                {
                    // Values longer than 100 characters keep their first 100, matching the VAR_LIB
                    // attribute length.
                    if (value != null && value.Length > 100)
                        value = value.Substring(0, 100);
                    this.private_sLib = value;
                    AjouteHistoriqueModification("private_sLib");
                }
            }
            get
            {
                return private_sLib;
            }
        }
        /// <summary>
        /// Base CRDS ( oui / non )
        /// </summary>
        public bool bCrds
        {
            set
            {
                if (value != private_bCrds)
                {
                    this.private_bCrds = value;
                    AjouteHistoriqueModification("private_bCrds");
                }
            }
            get
            {
                return private_bCrds;
            }
        }
        /// <summary>
        /// Base salariale
        /// </summary>
        public double? rBaseSal
        {
            set
            {
                // The comparison uses lifted nullable operators. With null stored, setting 0.0
                // counts as a change and is recorded, while null over null does not. A NaN value
                // never equals itself, so setting NaN twice records twice.
                if (value != private_rBaseSal)
                {
                    this.private_rBaseSal = value;
                    AjouteHistoriqueModification("private_rBaseSal");
                }
            }
            get
            {
                return private_rBaseSal;
            }
        }
        /// <summary>
        /// Taux salarial
        /// </summary>
        public double? rTxSal
        {
            set
            {
                if (value != private_rTxSal)
                {
                    this.private_rTxSal = value;
                    AjouteHistoriqueModification("private_rTxSal");
                }
            }
            get
            {
                return private_rTxSal;
            }
        }
        /// <summary>
        /// Montant salarial
        /// </summary>
        public double? rMtSal
        {
            set
            {
                if (value != private_rMtSal)
                {
                    this.private_rMtSal = value;
                    AjouteHistoriqueModification("private_rMtSal");
                }
            }
            get
            {
                return private_rMtSal;
            }
        }
        /// <summary>
        /// Base patronale
        /// </summary>
        public double? rBasePat
        {
            set
            {
                if (value != private_rBasePat)
                {
                    this.private_rBasePat = value;
                    AjouteHistoriqueModification("private_rBasePat");
                }
            }
            get
            {
                return private_rBasePat;
            }
        }
        /// <summary>
        /// Taux patronal
        /// </summary>
        public double? rTxPat
        {
            set
            {
                if (value != private_rTxPat)
                {
                    this.private_rTxPat = value;
                    AjouteHistoriqueModification("private_rTxPat");
                }
            }
            get
            {
                return private_rTxPat;
            }
        }
        /// <summary>
        /// Montant patronal
        /// </summary>
        public double? rMtPat
        {
            set
            {
                if (value != private_rMtPat)
                {
                    this.private_rMtPat = value;
                    AjouteHistoriqueModification("private_rMtPat");
                }
            }
            get
            {
                return private_rMtPat;
            }
        }
        /// <summary>
        /// Excedent de retenu auvif
        /// </summary>
        public int iExcedentRetPrev
        {
            set
            {
                // Plain int compare-and-record; no range is enforced on the excess value.
                if (value != private_iExcedentRetPrev)
                {
                    this.private_iExcedentRetPrev = value;
                    AjouteHistoriqueModification("private_iExcedentRetPrev");
                }
            }
            get
            {
                return private_iExcedentRetPrev;
            }
        }
        /// <summary>
        /// Multiple base salariale des rubrique comptable
        /// </summary>
        public String sGriBaseSal
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sGriBaseSal)
                {
                    // The 16-character cut is shared by all six GRI properties. A 20-character
                    // value keeps only its first 16.
                    if (value != null && value.Length > 16)
                        value = value.Substring(0, 16);
                    this.private_sGriBaseSal = value;
                    AjouteHistoriqueModification("private_sGriBaseSal");
                }
            }
            get
            {
                return private_sGriBaseSal;
            }
        }
        /// <summary>
        /// Multiple taux salarial des rubrique comptable
        /// </summary>
        public String sGriTxSal
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sGriTxSal)
                {
                    if (value != null && value.Length > 16)
                        value = value.Substring(0, 16);
                    this.private_sGriTxSal = value;
                    AjouteHistoriqueModification("private_sGriTxSal");
                }
            }
            get
            {
                return private_sGriTxSal;
            }
        }
        /// <summary>
        /// Multiple montant salarial des rubrique comptable
        /// </summary>
        public String sGriMtSal
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sGriMtSal)
                {
                    if (value != null && value.Length > 16)
                        value = value.Substring(0, 16);
                    this.private_sGriMtSal = value;
                    AjouteHistoriqueModification("private_sGriMtSal");
                }
            }
            get
            {
                return private_sGriMtSal;
            }
        }
        /// <summary>
        /// Multiple base patronale des rubrique comptable
        /// </summary>
        public String sGriBasePat
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sGriBasePat)
                {
                    if (value != null && value.Length > 16)
                        value = value.Substring(0, 16);
                    this.private_sGriBasePat = value;
                    AjouteHistoriqueModification("private_sGriBasePat");
                }
            }
            get
            {
                return private_sGriBasePat;
            }
        }
        /// <summary>
        /// Multiple taux patronal des rubrique comptable
        /// </summary>
        public String sGriTxPat
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sGriTxPat)
                {
                    if (value != null && value.Length > 16)
                        value = value.Substring(0, 16);
                    this.private_sGriTxPat = value;
                    AjouteHistoriqueModification("private_sGriTxPat");
                }
            }
            get
            {
                return private_sGriTxPat;
            }
        }
        /// <summary>
        /// Multiple montant patronal des rubrique comptable
        /// </summary>
        public String sGriMtPat
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sGriMtPat)
                {
                    if (value != null && value.Length > 16)
                        value = value.Substring(0, 16);
                    this.private_sGriMtPat = value;
                    AjouteHistoriqueModification("private_sGriMtPat");
                }
            }
            get
            {
                return private_sGriMtPat;
            }
        }
        /// <summary>
        /// oui si forfait forfait de rémunération
        /// </summary>
        public bool bForfSoc
        {
            set
            {
                if (value != private_bForfSoc)
                {
                    this.private_bForfSoc = value;
                    AjouteHistoriqueModification("private_bForfSoc");
                }
            }
            get
            {
                return private_bForfSoc;
            }
        }
        /// <summary>
        /// Same nullable compare-and-record setter as rElt8 to rElt10, backed by VAR_R_ELT_7.
        /// </summary>
        public double? rElt7
        {
            set
            {
                if (value != private_rElt7)
                {
                    this.private_rElt7 = value;
                    AjouteHistoriqueModification("private_rElt7");
                }
            }
            get
            {
                return private_rElt7;
            }
        }
        /// <summary>
        /// elt forfait
        /// </summary>
        public double? rElt8
        {
            set
            {
                if (value != private_rElt8)
                {
                    this.private_rElt8 = value;
                    AjouteHistoriqueModification("private_rElt8");
                }
            }
            get
            {
                return private_rElt8;
            }
        }
        /// <summary>
        /// elt forfait
        /// </summary>
        public double? rElt9
        {
            set
            {
                if (value != private_rElt9)
                {
                    this.private_rElt9 = value;
                    AjouteHistoriqueModification("private_rElt9");
                }
            }
            get
            {
                return private_rElt9;
            }
        }
        /// <summary>
        /// elt forfait
        /// </summary>
        public double? rElt10
        {
            set
            {
                if (value != private_rElt10)
                {
                    this.private_rElt10 = value;
                    AjouteHistoriqueModification("private_rElt10");
                }
            }
            get
            {
                return private_rElt10;
            }
        }
        /// <summary>
        /// oui si forfait forfait regle du dixieme
        /// </summary>
        public bool bRegleDixieme
        {
            set
            {
                if (value != private_bRegleDixieme)
                {
                    this.private_bRegleDixieme = value;
                    AjouteHistoriqueModification("private_bRegleDixieme");
                }
            }
            get
            {
                return private_bRegleDixieme;
            }
        }
        /// <summary>
        /// oui si forfait forfait maintien de salaire
        /// </summary>
        public bool bRegleMaintien
        {
            set
            {
                if (value != private_bRegleMaintien)
                {
                    this.private_bRegleMaintien = value;
                    AjouteHistoriqueModification("private_bRegleMaintien");
                }
            }
            get
            {
                return private_bRegleMaintien;
            }
        }
        /// <summary>
        /// Commentaire sur plusieurs lignes
        /// </summary>
        public String sSlib
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sSlib)
                {
                    // The bound equals the attribute length of 16777216, so ordinary memo text is
                    // stored whole and only larger strings are cut.
                    if (value != null && value.Length > 16777216)
                        value = value.Substring(0, 16777216);
                    this.private_sSlib = value;
                    AjouteHistoriqueModification("private_sSlib");
                }
            }
            get
            {
                return private_sSlib;
            }
        }
        /// <summary>
        /// Numéro de rubrique séparées par un slash pour la réduction générale sur salaire de base
        /// </summary>
        public String sBaseSalRubSelect
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sBaseSalRubSelect)
                {
                    // The 255-character cut can split a slash-separated list in the middle of a
                    // number. The setter does not parse the list.
                    if (value != null && value.Length > 255)
                        value = value.Substring(0, 255);
                    this.private_sBaseSalRubSelect = value;
                    AjouteHistoriqueModification("private_sBaseSalRubSelect");
                }
            }
            get
            {
                return private_sBaseSalRubSelect;
            }
        }
        /// <summary>
        /// Numéro de rubrique séparées par un slash pour la réduction générale sur taux de base
        /// </summary>
        public String sTxSalRubSelect
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sTxSalRubSelect)
                {
                    if (value != null && value.Length > 255)
                        value = value.Substring(0, 255);
                    this.private_sTxSalRubSelect = value;
                    AjouteHistoriqueModification("private_sTxSalRubSelect");
                }
            }
            get
            {
                return private_sTxSalRubSelect;
            }
        }
        /// <summary>
        /// jj
        /// </summary>
        public String dDateRatDeb
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_dDateRatDeb)
                {
                    // An empty value skips validation and clears the date. A non-empty value
                    // refused by DateValide in DATE8 throws BRIDATOEnrExceptionDateInvalide before
                    // the store, so the field and change tracking stay as they were.
                    if (!String.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.DATE8))
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    this.private_dDateRatDeb = value;
                    AjouteHistoriqueModification("private_dDateRatDeb");
                }
            }
            get
            {
                return private_dDateRatDeb;
            }
        }
        /// <summary>
        /// jj
        /// </summary>
        public String dDateRatFin
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_dDateRatFin)
                {
                    // Same rule as dDateRatDeb: empty clears, and invalid text throws before
                    // anything is stored. No check ties this end date to the start date.
                    if (!String.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.DATE8))
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    this.private_dDateRatFin = value;
                    AjouteHistoriqueModification("private_dDateRatFin");
                }
            }
            get
            {
                return private_dDateRatFin;
            }
        }
        /// <summary>
        /// jj
        /// </summary>
        public String dDateVersOrigine
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_dDateVersOrigine)
                {
                    // Same validation as the two dates above. Because the throw comes after the
                    // equality test, setting the same invalid text already stored could not happen
                    // through this setter in the first place.
                    if (!String.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.DATE8))
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    this.private_dDateVersOrigine = value;
                    AjouteHistoriqueModification("private_dDateVersOrigine");
                }
            }
            get
            {
                return private_dDateVersOrigine;
            }
        }
        /// <summary>
        /// No doc on this property. The setter cuts values to 30 characters, the
        /// VAR_CODE_POPULATION length.
        /// </summary>
        public String sCodePopulation
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sCodePopulation)
                {
                    if (value != null && value.Length > 30)
                        value = value.Substring(0, 30);
                    this.private_sCodePopulation = value;
                    AjouteHistoriqueModification("private_sCodePopulation");
                }
            }
            get
            {
                return private_sCodePopulation;
            }
        }
        /// <summary>
        /// Same 30-character cut as sCodePopulation, for VAR_CODE_OPTION.
        /// </summary>
        public String sCodeOption
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sCodeOption)
                {
                    if (value != null && value.Length > 30)
                        value = value.Substring(0, 30);
                    this.private_sCodeOption = value;
                    AjouteHistoriqueModification("private_sCodeOption");
                }
            }
            get
            {
                return private_sCodeOption;
            }
        }
        /// <summary>
        /// "FO" Forfaitaire "AUT" Réduction auto "MA" Réd° manuelle
        /// </summary>
        public String sTypeBase
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sTypeBase)
                {
                    // Any value longer than two characters keeps only its first two, so every
                    // stored type code is at most two characters long.
                    if (value != null && value.Length > 2)
                        value = value.Substring(0, 2);
                    this.private_sTypeBase = value;
                    AjouteHistoriqueModification("private_sTypeBase");
                }
            }
            get
            {
                return private_sTypeBase;
            }
        }
        /// <summary>
        /// Mode de calcul du plafond de sécurité sociale
        /// </summary>
        public int iBaseCotis
        {
            set
            {
                // Stored as given; the setter checks no allowed set of modes.
                if (value != private_iBaseCotis)
                {
                    this.private_iBaseCotis = value;
                    AjouteHistoriqueModification("private_iBaseCotis");
                }
            }
            get
            {
                return private_iBaseCotis;
            }
        }
        /// <summary>
        /// Nombre de jours PSS
        /// </summary>
        public int iNbrJoursPss
        {
            set
            {
                // No bound is applied to the day count, so zero or negative values are stored like
                // any other.
                if (value != private_iNbrJoursPss)
                {
                    this.private_iNbrJoursPss = value;
                    AjouteHistoriqueModification("private_iNbrJoursPss");
                }
            }
            get
            {
                return private_iNbrJoursPss;
            }
        }
        /// <summary>
        /// Values are cut to 18 characters, the VAR_ID_PAS length, after null is turned into "".
        /// </summary>
        public String sIdPas
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sIdPas)
                {
                    if (value != null && value.Length > 18)
                        value = value.Substring(0, 18);
                    this.private_sIdPas = value;
                    AjouteHistoriqueModification("private_sIdPas");
                }
            }
            get
            {
                return private_sIdPas;
            }
        }
        /// <summary>
        /// limite max de prelevement
        /// </summary>
        public double? rLimMaxRef
        {
            set
            {
                // rLimMaxRef and rLimMinRef are stored independently, and neither setter compares
                // one limit with the other.
                if (value != private_rLimMaxRef)
                {
                    this.private_rLimMaxRef = value;
                    AjouteHistoriqueModification("private_rLimMaxRef");
                }
            }
            get
            {
                return private_rLimMaxRef;
            }
        }
        /// <summary>
        /// limite min de prelevement
        /// </summary>
        public double? rLimMinRef
        {
            set
            {
                if (value != private_rLimMinRef)
                {
                    this.private_rLimMinRef = value;
                    AjouteHistoriqueModification("private_rLimMinRef");
                }
            }
            get
            {
                return private_rLimMinRef;
            }
        }
        /// <summary>
        /// Base salariale de reference
        /// </summary>
        public String sBaseSalRef
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sBaseSalRef)
                {
                    // All six REF string properties share the 100-character cut that matches their
                    // attribute length.
                    if (value != null && value.Length > 100)
                        value = value.Substring(0, 100);
                    this.private_sBaseSalRef = value;
                    AjouteHistoriqueModification("private_sBaseSalRef");
                }
            }
            get
            {
                return private_sBaseSalRef;
            }
        }
        /// <summary>
        /// Taux salarial de reference
        /// </summary>
        public String sTxSalRef
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sTxSalRef)
                {
                    if (value != null && value.Length > 100)
                        value = value.Substring(0, 100);
                    this.private_sTxSalRef = value;
                    AjouteHistoriqueModification("private_sTxSalRef");
                }
            }
            get
            {
                return private_sTxSalRef;
            }
        }
        /// <summary>
        /// Montant salarial de reference
        /// </summary>
        public String sMtSalRef
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sMtSalRef)
                {
                    if (value != null && value.Length > 100)
                        value = value.Substring(0, 100);
                    this.private_sMtSalRef = value;
                    AjouteHistoriqueModification("private_sMtSalRef");
                }
            }
            get
            {
                return private_sMtSalRef;
            }
        }
        /// <summary>
        /// Base patronale de reference
        /// </summary>
        public String sBasePatRef
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sBasePatRef)
                {
                    if (value != null && value.Length > 100)
                        value = value.Substring(0, 100);
                    this.private_sBasePatRef = value;
                    AjouteHistoriqueModification("private_sBasePatRef");
                }
            }
            get
            {
                return private_sBasePatRef;
            }
        }
        /// <summary>
        /// Taux patronal de reference
        /// </summary>
        public String sTxPatRef
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sTxPatRef)
                {
                    if (value != null && value.Length > 100)
                        value = value.Substring(0, 100);
                    this.private_sTxPatRef = value;
                    AjouteHistoriqueModification("private_sTxPatRef");
                }
            }
            get
            {
                return private_sTxPatRef;
            }
        }
        /// <summary>
        /// Montant patronal de reference
        /// </summary>
        public String sMtPatRef
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sMtPatRef)
                {
                    if (value != null && value.Length > 100)
                        value = value.Substring(0, 100);
                    this.private_sMtPatRef = value;
                    AjouteHistoriqueModification("private_sMtPatRef");
                }
            }
            get
            {
                return private_sMtPatRef;
            }
        }
        /// <summary>
        /// Coefficient sur base salariale de reference
        /// </summary>
        public double? rCoefBaseSalRef
        {
            set
            {
                // The six coefficient properties follow the nullable compare-and-record shape.
                // Null means no coefficient is set and stays distinct from 0.
                if (value != private_rCoefBaseSalRef)
                {
                    this.private_rCoefBaseSalRef = value;
                    AjouteHistoriqueModification("private_rCoefBaseSalRef");
                }
            }
            get
            {
                return private_rCoefBaseSalRef;
            }
        }
        /// <summary>
        /// coefficient sur taux salarial de reference
        /// </summary>
        public double? rCoefTxSalRef
        {
            set
            {
                if (value != private_rCoefTxSalRef)
                {
                    this.private_rCoefTxSalRef = value;
                    AjouteHistoriqueModification("private_rCoefTxSalRef");
                }
            }
            get
            {
                return private_rCoefTxSalRef;
            }
        }
        /// <summary>
        /// Coefficient sur le montant salariale de reference
        /// </summary>
        public double? rCoefMtSalRef
        {
            set
            {
                if (value != private_rCoefMtSalRef)
                {
                    this.private_rCoefMtSalRef = value;
                    AjouteHistoriqueModification("private_rCoefMtSalRef");
                }
            }
            get
            {
                return private_rCoefMtSalRef;
            }
        }
        /// <summary>
        /// Coefficient sur base patronale de reference
        /// </summary>
        public double? rCoefBasePatRef
        {
            set
            {
                if (value != private_rCoefBasePatRef)
                {
                    this.private_rCoefBasePatRef = value;
                    AjouteHistoriqueModification("private_rCoefBasePatRef");
                }
            }
            get
            {
                return private_rCoefBasePatRef;
            }
        }
        /// <summary>
        /// oefficient sur taux patronale de reference
        /// </summary>
        public double? rCoefTxPatRef
        {
            set
            {
                if (value != private_rCoefTxPatRef)
                {
                    this.private_rCoefTxPatRef = value;
                    AjouteHistoriqueModification("private_rCoefTxPatRef");
                }
            }
            get
            {
                return private_rCoefTxPatRef;
            }
        }
        /// <summary>
        /// Coefficient sur le montant patronal de reference
        /// </summary>
        public double? rCoefMtPatRef
        {
            set
            {
                if (value != private_rCoefMtPatRef)
                {
                    this.private_rCoefMtPatRef = value;
                    AjouteHistoriqueModification("private_rCoefMtPatRef");
                }
            }
            get
            {
                return private_rCoefMtPatRef;
            }
        }
        /// <summary>
        /// id
        /// </summary>
        public int idAff
        {
            set
            {
                // Compare-and-record on AFF_ID. Its attribute default is "0", the same as the
                // field's starting value.
                if (value != private_idAff)
                {
                    this.private_idAff = value;
                    AjouteHistoriqueModification("private_idAff");
                }
            }
            get
            {
                return private_idAff;
            }
        }
        /// <summary>
        /// No doc on this flag. Its setter follows the same bool compare-and-record shape as the
        /// other flags.
        /// </summary>
        public bool bDansCalculHs
        {
            set
            {
                if (value != private_bDansCalculHs)
                {
                    this.private_bDansCalculHs = value;
                    AjouteHistoriqueModification("private_bDansCalculHs");
                }
            }
            get
            {
                return private_bDansCalculHs;
            }
        }
        /// <summary>
        /// Independent of bIgnorerMinConv; both flags can be true at the same time.
        /// </summary>
        public bool bIgnorerMinSmic
        {
            set
            {
                if (value != private_bIgnorerMinSmic)
                {
                    this.private_bIgnorerMinSmic = value;
                    AjouteHistoriqueModification("private_bIgnorerMinSmic");
                }
            }
            get
            {
                return private_bIgnorerMinSmic;
            }
        }
        public bool bIgnorerMinConv
        {
            set
            {
                if (value != private_bIgnorerMinConv)
                {
                    this.private_bIgnorerMinConv = value;
                    AjouteHistoriqueModification("private_bIgnorerMinConv");
                }
            }
            get
            {
                return private_bIgnorerMinConv;
            }
        }
        /// <summary>
        /// DGi
        /// </summary>
        public int iTypeRgcp
        {
            set
            {
                // Stored as given; no range of types is enforced here.
                if (value != private_iTypeRgcp)
                {
                    this.private_iTypeRgcp = value;
                    AjouteHistoriqueModification("private_iTypeRgcp");
                }
            }
            get
            {
                return private_iTypeRgcp;
            }
        }
        /// <summary>
        /// Période régularisation YYYYMM
        /// </summary>
        public String sPeriodeRegul
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                // Part of the CLEUNIQUE column list and cut to six characters like sPeriode.
                // Setting "2024031" stores "202403".
                if (value != private_sPeriodeRegul)
                {
                    if (value != null && value.Length > 6)
                        value = value.Substring(0, 6);
                    this.private_sPeriodeRegul = value;
                    AjouteHistoriqueModification("private_sPeriodeRegul");
                }
            }
            get
            {
                return private_sPeriodeRegul;
            }
        }
        /// <summary>
        /// Nullable int compare: moving from null to 0 is a recorded change.
        /// </summary>
        public int? iTableLiee
        {
            set
            {
                if (value != private_iTableLiee)
                {
                    this.private_iTableLiee = value;
                    AjouteHistoriqueModification("private_iTableLiee");
                }
            }
            get
            {
                return private_iTableLiee;
            }
        }
        /// <summary>
        /// Independent of iTableLiee, as the setter shows; neither one clears the other.
        /// </summary>
        public int? iIdTableLiee
        {
            set
            {
                if (value != private_iIdTableLiee)
                {
                    this.private_iIdTableLiee = value;
                    AjouteHistoriqueModification("private_iIdTableLiee");
                }
            }
            get
            {
                return private_iIdTableLiee;
            }
        }
        /// <summary>
        /// Date de Début YYYYMMDD
        /// </summary>
        public String sDateDeb
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                // Text is only cut to eight characters, not checked as a date. The DateDeb
                // property writes here with DATE8 text and passes "" for null.
                if (value != private_sDateDeb)
                {
                    if (value != null && value.Length > 8)
                        value = value.Substring(0, 8);
                    this.private_sDateDeb = value;
                    AjouteHistoriqueModification("private_sDateDeb");
                }
            }
            get
            {
                return private_sDateDeb;
            }
        }
        /// <summary>
        /// Date de Fin YYYYMMDD
        /// </summary>
        public String sDateFin
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sDateFin)
                {
                    // Same eight-character cut as sDateDeb, with no date check and no comparison
                    // against the start date.
                    if (value != null && value.Length > 8)
                        value = value.Substring(0, 8);
                    this.private_sDateFin = value;
                    AjouteHistoriqueModification("private_sDateFin");
                }
            }
            get
            {
                return private_sDateFin;
            }
        }
        /// <summary>
        /// Rubrique de cumul
        /// </summary>
        public int? iRubCumul
        {
            set
            {
                if (value != private_iRubCumul)
                {
                    this.private_iRubCumul = value;
                    AjouteHistoriqueModification("private_iRubCumul");
                }
            }
            get
            {
                return private_iRubCumul;
            }
        }
        /// <summary>
        /// No doc on this property. The nullable compare keeps null and 0 as different values.
        /// </summary>
        public int? idTo
        {
            set
            {
                if (value != private_idTo)
                {
                    this.private_idTo = value;
                    AjouteHistoriqueModification("private_idTo");
                }
            }
            get
            {
                return private_idTo;
            }
        }
        /// <summary>
        /// Cas variable type régul s'il faut calculer ou non le brut de la période précédente
        /// </summary>
        public bool bCalculPeriodePrec
        {
            set
            {
                // Its attribute uses ACDSQLIsNull rather than "false", but the setter is the plain
                // bool compare-and-record.
                if (value != private_bCalculPeriodePrec)
                {
                    this.private_bCalculPeriodePrec = value;
                    AjouteHistoriqueModification("private_bCalculPeriodePrec");
                }
            }
            get
            {
                return private_bCalculPeriodePrec;
            }
        }
        /// <summary>
        /// Oui si c'est un forfait pour la rubrique 16
        /// </summary>
        public bool bForfSoc16
        {
            set
            {
                // Independent of bForfSoc; the two flags are stored separately.
                if (value != private_bForfSoc16)
                {
                    this.private_bForfSoc16 = value;
                    AjouteHistoriqueModification("private_bForfSoc16");
                }
            }
            get
            {
                return private_bForfSoc16;
            }
        }
        #endregion
        #region Variables et propriétés retournee par les requete SqL avec selection de champs

        #endregion


        #region Variables et propriétés de l'enregistrement transformée
        /// <summary>
        /// Date de la période d'édition
        /// </summary>
        public DateTime Periode
        {
            // Passes sPeriode to the conversion as is, even when it is still "". Unlike DateDeb,
            // there is no empty check here, so the result for an empty period depends on
            // BRIDATODate.
            get { return BRIDATODate.DateChaineVersDateTime(sPeriode, BRIDATODate.Format.DATE8YYYYMM); }
            // Writes through the sPeriode setter, so the converted text goes through its
            // six-character cut and change tracking. Setting the same month again records nothing.
            set { sPeriode = BRIDATODate.DateTimeVersDateChaine(value, BRIDATODate.Format.DATE8YYYYMM); }
        }
        	
        /// <summary>
        /// Date de début
        /// </summary>
        public DateTime? DateDeb
        {
            get 
            {
                // An empty sDateDeb gives null, so a record with no start date reads as null
                // rather than a DateTime.
                if (!String.IsNullOrEmpty(sDateDeb))
                    return BRIDATODate.DateChaineVersDateTime(sDateDeb, BRIDATODate.Format.DATE8);
                else
                    return null;
            }
            set 
            {
                // A DateTime becomes DATE8 text via the sDateDeb setter, and null clears it to
                // String.Empty. Setting null on an already empty date makes no
                // AjouteHistoriqueModification call.
                if (value != null)
                    sDateDeb = BRIDATODate.DateTimeVersDateChaine((DateTime)value, BRIDATODate.Format.DATE8);
                else
                    sDateDeb = String.Empty;
            }
        }
        /// <summary>
        /// Date de fin
        /// </summary>
        public DateTime? DateFin
        {
            get
            {
                // Same rule as DateDeb: an empty sDateFin reads back as null.
                if (!String.IsNullOrEmpty(sDateFin))
                    return BRIDATODate.DateChaineVersDateTime(sDateFin, BRIDATODate.Format.DATE8);
                else
                    return null;
            }
            set
            {
                // Goes through the sDateFin setter, so the eight-character cut and
                // compare-then-record steps apply to the converted text.
                if (value != null)
                    sDateFin = BRIDATODate.DateTimeVersDateChaine((DateTime)value, BRIDATODate.Format.DATE8);
                else
                    sDateFin = String.Empty;
            }
        }
        /// <summary>
        /// Procédure de la préparation de paie qui a posé la variable (variables de résultat) ; pas une colonne de VARIABLE.
        /// </summary>
        public string sNomprocstock { get; set; } = "";
        #endregion
    }
}
