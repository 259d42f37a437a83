/*
 * Maps two database tables, ADHESION and ADHESION_ETAB, to record classes and adds a query and
 * save class for the second table. Each record keeps one row in private fields that carry column
 * attributes. Its public properties clean up input (null becomes "", long text is cut, dates must
 * pass an ISO check) and pass the private field's name to AjouteHistoriqueModification only when
 * the value really changes. BRIDATOTableAdhesion_etab turns key lists into IN conditions and finds
 * rows before deleting them. It skips saving any adhesion and establishment pair that is already
 * stored. Enums list coded values with French labels, and read-only aliases give the names that
 * the DSN calculation reads.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// One ADHESION row. Dates are kept as strings and checked on assignment. The Nullable DateTime
    /// properties convert them, and the aliases at the end of the class expose them to the DSN
    /// calculation.
    /// </summary>
    [BRIDATO.SQL.BRIDATOAttributTableBdd("ADHESION", false, false)]
    public class BRIDATOEnrAdhesion : BRIDATO.SQL.BRIDATOEnr
    {

        /// <summary>
        /// Identifier of the adhesion. ToString returns it. Among the column attributes of this
        /// class, only this one has true as its second argument.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_ID", true, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.valeurVide, true, false, 1, 0)]
        private int private_idId = 0;


        /// <summary>
        /// Organisation id. Unlike the other int columns, its attribute gives "0" as a string
        /// default value.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ORG_ID", false, "0", true, false, 1, 0)]
        private int private_idOrg = 0;





        /// <summary>
        /// Label column. The sLibelle setter cuts text to 255 characters, the same figure as the
        /// last attribute argument.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_LIBELLE", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.valeurVide, true, false, 1, 255)]
        private string private_sLibelle = "";





        /// <summary>
        /// Boolean column whose attribute gives its default as the string "false".
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_B_COTISATION_ETAB", false, "false", true, false, 1, 0)]
        private bool private_bCotisationEtab = false;




        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_REFERENCE_CONTRAT", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.valeurVide, true, false, 1, 30)]
        private string private_sReferenceContrat = "";

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_FICHE_PARAM_ID", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.valeurVide, true, false, 1, 12)]
        private string private_sFicheParamId = "";

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_ENTITE_AFFECTATION", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.valeurVide, true, false, 1, 14)]
        private string private_sEntiteAffectation = "";


        /// <summary>
        /// Emission date of the parameter sheet, held as text. The setter accepts only "" or a
        /// string that BRIDATODate.DateValide accepts in ISO format.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_FICHE_PARAM_DATE_EMISSION", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.valeurVide, true, false, 1, 8)]
        private string private_dFicheParamEmission = "";


        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_CODE_OPTION", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.valeurVide, true, false, 1, 30)]
        private string private_sCodeOption = "";

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_CODE_POPULATION", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.valeurVide, true, false, 1, 30)]
        private string private_sCodePopulation = "";





        /// <summary>
        /// Start date as text. DateDeb parses it, and dDebut falls back to DateTime.MinValue when
        /// it is empty.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_DATE_DEB", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.valeurVide, true, false, 5, 8)]
        private string private_dDateDeb = "";

        /// <summary>
        /// End date as text. DateFin parses it, and dFin falls back to DateTime.MaxValue when it is
        /// empty.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_DATE_FIN", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.valeurVide, true, false, 5, 8)]
        private string private_dDateFin = "";





        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_GESTIONNAIRE_NOM", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.valeurVide, true, false, 1, 30)]
        private string private_sGestionnaireNom = "";


        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_GESTIONNAIRE_MAIL", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.valeurVide, true, false, 1, 50)]
        private string private_sGestionnaireMail = "";

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_GESTIONNAIRE_TEL", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.valeurVide, true, false, 1, 10)]
        private string private_sGestionnaireTel = "";

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_I_TYPE_OPS", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.valeurVide, true, false, 3, 0)]
        private int private_iTypeOps = 0;

        /// <summary>
        /// Free comment. The setter keeps at most 65536 characters, matching the attribute's last
        /// argument.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_MEMO_COMMENTAIRE", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.valeurVide, true, false, 3, 65536)]
        private string private_sCommentaire = "";





        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_B_OPE_COMP", false, "false", true, false, 77, 0)]
        private bool private_bOpeComp = false;

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_LIBELLE_POPULATION", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.valeurVide, true, false, 127, 60)]
        private string private_sLibellePopulation = "";

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_B_REGUL", false, "false", true, false, 146, 0)]
        private bool private_bRegul = false;

        /// <summary>
        /// The fields keep their initial values: 0 for ints, "" for strings and false for booleans.
        /// No change is recorded until a setter sees a different value.
        /// </summary>
        public BRIDATOEnrAdhesion() { }

        /// <summary>
        /// Gives the base record the table class that belongs to this record type.
        /// </summary>
        public override System.Type getTypeBRIDATOTable() { return typeof(BRIDATOTableAdhesion); }



        /// <summary>
        /// Returns the identifier as text, so a record with idId 42 shows as "42".
        /// </summary>
        public override string ToString()
        {
            return private_idId.ToString();
        }

        /// <summary>
        /// Assigning the current value does nothing, so the change history only lists fields that
        /// really changed.
        /// </summary>
        public int idId
        {
            get { return private_idId; }
            set
            {
                if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); }
            }
        }
        public int idOrg
        {
            get { return private_idOrg; }
            set
            {
                if (value != private_idOrg) { private_idOrg = value; AjouteHistoriqueModification("private_idOrg"); }
            }
        }

        /// <summary>
        /// A null input is first turned into "", so null and "" count as the same value. The
        /// comparison runs before truncation. A 300-character input is stored as its first 255
        /// characters, and the change is recorded even when those 255 match the stored text.
        /// </summary>
        public string sLibelle
        {
            get { return private_sLibelle; }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sLibelle)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 255) { value = value.Substring(0, 255); }
                    private_sLibelle = value; AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }
        /// <summary>
        /// Same null and truncation rules as sLibelle, with a limit of 30 characters.
        /// </summary>
        public string sReferenceContrat
        {
            get { return private_sReferenceContrat; }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sReferenceContrat)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 30) { value = value.Substring(0, 30); }
                    private_sReferenceContrat = value; AjouteHistoriqueModification("private_sReferenceContrat");
                }
            }
        }


        /// <summary>
        /// Same rules, with a limit of 12 characters.
        /// </summary>
        public string sFicheParamId
        {
            get { return private_sFicheParamId; }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sFicheParamId)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 12) { value = value.Substring(0, 12); }
                    private_sFicheParamId = value; AjouteHistoriqueModification("private_sFicheParamId");
                }
            }
        }


        /// <summary>
        /// Same rules, with a limit of 14 characters.
        /// </summary>
        public string sEntiteAffectation
        {
            get { return private_sEntiteAffectation; }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sEntiteAffectation)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 14) { value = value.Substring(0, 14); }
                    private_sEntiteAffectation = value; AjouteHistoriqueModification("private_sEntiteAffectation");
                }
            }
        }

        /// <summary>
        /// Null or "" clears the date. Any other value must pass DateValide in ISO format.
        /// Otherwise BRIDATOEnrExceptionDateInvalide is thrown before the field is written, so the
        /// old value and the history stay as they were.
        /// </summary>
        public string dFicheParamEmission
        {
            get { return private_dFicheParamEmission; }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_dFicheParamEmission)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.ISO))
                        {
                            throw new BRIDATO.SQL.BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }
                    private_dFicheParamEmission = value; AjouteHistoriqueModification("private_dFicheParamEmission");
                }
            }
        }
        /// <summary>
        /// Same null and truncation rules as sLibelle, with a limit of 30 characters.
        /// </summary>
        public string sCodeOption
        {
            get { return private_sCodeOption; }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sCodeOption)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 30) { value = value.Substring(0, 30); }
                    private_sCodeOption = value; AjouteHistoriqueModification("private_sCodeOption");
                }
            }
        }

        /// <summary>
        /// Same rules, with a limit of 30 characters.
        /// </summary>
        public string sCodePopulation
        {
            get { return private_sCodePopulation; }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sCodePopulation)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 30) { value = value.Substring(0, 30); }
                    private_sCodePopulation = value; AjouteHistoriqueModification("private_sCodePopulation");
                }
            }
        }

        /// <summary>
        /// Records a change only when the flag flips.
        /// </summary>
        public bool bCotisationEtab
        {
            get { return private_bCotisationEtab; }
            set
            {
                if (value != private_bCotisationEtab) { private_bCotisationEtab = value; AjouteHistoriqueModification("private_bCotisationEtab"); }
            }
        }
        /// <summary>
        /// Same validation as dFicheParamEmission. The DateDeb and dDebut properties read this
        /// string.
        /// </summary>
        public string dDateDeb
        {
            get { return private_dDateDeb; }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_dDateDeb)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.ISO))
                        {
                            throw new BRIDATO.SQL.BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }
                    private_dDateDeb = value; AjouteHistoriqueModification("private_dDateDeb");
                }
            }
        }

        /// <summary>
        /// Same validation as dFicheParamEmission. The DateFin and dFin properties read this
        /// string.
        /// </summary>
        public string dDateFin
        {
            get { return private_dDateFin; }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_dDateFin)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.ISO))
                        {
                            throw new BRIDATO.SQL.BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }
                    private_dDateFin = value; AjouteHistoriqueModification("private_dDateFin");
                }
            }
        }


        /// <summary>
        /// Same null and truncation rules, with a limit of 30 characters.
        /// </summary>
        public string sGestionnaireNom
        {
            get { return private_sGestionnaireNom; }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sGestionnaireNom)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 30) { value = value.Substring(0, 30); }
                    private_sGestionnaireNom = value; AjouteHistoriqueModification("private_sGestionnaireNom");
                }
            }
        }


        /// <summary>
        /// Same rules, with a limit of 50 characters.
        /// </summary>
        public string sGestionnaireMail
        {
            get { return private_sGestionnaireMail; }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sGestionnaireMail)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 50) { value = value.Substring(0, 50); }
                    private_sGestionnaireMail = value; AjouteHistoriqueModification("private_sGestionnaireMail");
                }
            }
        }

        /// <summary>
        /// Same rules, with a limit of 10 characters.
        /// </summary>
        public string sGestionnaireTel
        {
            get { return private_sGestionnaireTel; }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sGestionnaireTel)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 10) { value = value.Substring(0, 10); }
                    private_sGestionnaireTel = value; AjouteHistoriqueModification("private_sGestionnaireTel");
                }
            }
        }

        /// <summary>
        /// Plain int with no range check. Any different value is stored and recorded.
        /// </summary>
        public int iTypeOps
        {
            get { return private_iTypeOps; }
            set
            {
                if (value != private_iTypeOps) { private_iTypeOps = value; AjouteHistoriqueModification("private_iTypeOps"); }
            }
        }

        /// <summary>
        /// Same null and truncation rules, with a limit of 65536 characters.
        /// </summary>
        public string sCommentaire
        {
            get { return private_sCommentaire; }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sCommentaire)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 65536) { value = value.Substring(0, 65536); }
                    private_sCommentaire = value; AjouteHistoriqueModification("private_sCommentaire");
                }
            }
        }
        /// <summary>
        /// Records a change only when the flag flips.
        /// </summary>
        public bool bOpeComp
        {
            get { return private_bOpeComp; }
            set
            {
                if (value != private_bOpeComp) { private_bOpeComp = value; AjouteHistoriqueModification("private_bOpeComp"); }
            }
        }

        /// <summary>
        /// Same null and truncation rules, with a limit of 60 characters.
        /// </summary>
        public string sLibellePopulation
        {
            get { return private_sLibellePopulation; }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sLibellePopulation)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 60) { value = value.Substring(0, 60); }
                    private_sLibellePopulation = value; AjouteHistoriqueModification("private_sLibellePopulation");
                }
            }
        }
        /// <summary>
        /// Records a change only when the flag flips.
        /// </summary>
        public bool bRegul
        {
            get { return private_bRegul; }
            set
            {
                if (value != private_bRegul) { private_bRegul = value; AjouteHistoriqueModification("private_bRegul"); }
            }
        }
        /// <summary>
        /// Contribution kinds. Each member is identified by its numeric value, not by its place in
        /// the list: FraisDeSante is 4 although it is declared first. Description gives the French
        /// label.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(1)]
        public enum TypeCotisation
        {
            [Description("Frais de santé")]
            FraisDeSante = 4,
            [Description("Prévoyance")]
            Prevoyance = 1,
            [Description("Cotisations Établissement")]
            CotisationsEtab = 5,
            [Description("Retraite Supplémentaire")]
            RetraiteSupp = 2,
            [Description("Autres cotisations")]
            AutresCotisations = 3,
            [Description("Médecine du travail")]
            MedecineTvl = 6,

        }

        /// <summary>
        /// Two values that separate individual contributions (1) from establishment contributions
        /// (2).
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(1)]
        public enum cotisation
        {
            [Description("individuelles")]
            Individuelles = 1,
            [Description("établissement")]
            Etablissement = 2,
        }
        /// <summary>
        /// Values 1, 2 and then 9, so the total is not the next number after the two contributions.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(1)]
        public enum libelleTauxOpco
        {
            [Description("Contribution T1")]
            ComplT1 = 1,
            [Description("Contribution T2 U")]
            ComplT2U = 2,
            [Description("Contribution total")]
            Total = 9,
        }

        /// <summary>
        /// Eight values, 1 to 8, each with its French label.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(1)]
        public enum libelleTauxRetraite
        {
            [Description("Retraite comp. T1")]
            ComplT1 = 1,
            [Description("Retraite comp. T2")]
            ComplT2U = 2,
            [Description("Retraite comp. TC")]
            ComplTC = 3,
            [Description("Retraite comp. CEG T1")]
            CEGT1 = 4,
            [Description("Retraite comp. CEG T2")]
            CEGT2U = 5,
            [Description("Retraite comp. CET")]
            CET = 6,
            [Description("APEC Cadre T1")]
            APECTA = 7,
            [Description("APEC Cadre T2")]
            APECTB = 8,
        }

        /// <summary>
        /// Unlike the enums above, this one has the TailleEnChaine argument 2. Its values are 5 and
        /// 6.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum modePaiementRetraite
        {
            [Description("prélèvement SEPA")]
            SEPA = 5,
            [Description("versement réalisé par un autre établissement")]
            AutreEtab = 6,
        }

        /// <summary>
        /// Holds only the SEPA value 5, the same number as in modePaiementRetraite.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum modePaiementSEPA
        {
            [Description("prélèvement SEPA")]
            SEPA = 5,
        }

        /// <summary>
        /// Each value is the number of months in the period: Mensuelle 1, Trimestrielle 3,
        /// Semestrielle 6, Annuelle 12. Libre is 0.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(1)]
        public enum periodicitePaiement
        {
            [Description("Libre")]
            Libre = 0,
            [Description("Mensuelle")]
            Mensuelle = 1,
            [Description("Trimestrielle")]
            Trimestrielle = 3,
            [Description("Semestrielle")]
            Semestrielle = 6,
            [Description("Annuelle")]
            Annuelle = 12,
        }

        /// <summary>
        /// Four values, 1 to 4, each with its French label.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(1)]
        public enum typeExcedent
        {
            [Description("Collectif obligatoire")]
            CollectifObligatoire = 1,
            [Description("Individuel falcutatif")]
            IndivFalcutatif = 2,
            [Description("Sans calcul d'excédent")]
            SansCalculExcedent = 3,
            [Description("Mixte")]
            Mixte = 4,
        }
        /// <summary>
        /// The getter returns null when dDateDeb is empty and otherwise parses it in ISO format.
        /// The setter goes through dDateDeb, so validation and change history still apply.
        /// Assigning null writes string.Empty, which clears the start date.
        /// </summary>
        public System.Nullable<System.DateTime> DateDeb
        {
            get
            {
                if (!string.IsNullOrEmpty(dDateDeb))
                {
                    return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(this.dDateDeb, BRIDATO.Util.BRIDATODate.Format.ISO);
                }
                return null;
            }
            set
            {
                this.dDateDeb = value.HasValue
                    ? BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATO.Util.BRIDATODate.Format.ISO)
                    : string.Empty;
            }
        }

        /// <summary>
        /// Works like DateDeb, on dDateFin.
        /// </summary>
        public System.Nullable<System.DateTime> DateFin
        {
            get
            {
                if (!string.IsNullOrEmpty(dDateFin))
                {
                    return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(this.dDateFin, BRIDATO.Util.BRIDATODate.Format.ISO);
                }
                return null;
            }
            set
            {
                this.dDateFin = value.HasValue
                    ? BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATO.Util.BRIDATODate.Format.ISO)
                    : string.Empty;
            }
        }

        /// <summary>
        /// Works like DateDeb, on dFicheParamEmission.
        /// </summary>
        public System.Nullable<System.DateTime> DateFicheParamEmission
        {
            get
            {
                if (!string.IsNullOrEmpty(dFicheParamEmission))
                {
                    return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(this.dFicheParamEmission, BRIDATO.Util.BRIDATODate.Format.ISO);
                }
                return null;
            }
            set
            {
                this.dFicheParamEmission = value.HasValue
                    ? BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATO.Util.BRIDATODate.Format.ISO)
                    : string.Empty;
            }
        }

        // Noms employés par le calcul de la DSN (partie 003)
        /// <summary>Début de l'adhésion ; sans date, l'adhésion court depuis toujours.</summary>
        public DateTime? dDebut => DateDeb ?? DateTime.MinValue;
        /// <summary>Fin de l'adhésion ; sans date, l'adhésion court toujours.</summary>
        public DateTime? dFin => DateFin ?? DateTime.MaxValue;
        /// <summary>
        /// Read-only alias of bCotisationEtab. It has no setter, so changes must go through the
        /// original property.
        /// </summary>
        public bool bCotisEtab => bCotisationEtab;
        /// <summary>
        /// Read-only alias of idId.
        /// </summary>
        public int id => idId;
        /// <summary>La base d'un dossier ne tient que ses lignes : le dossier est 0, comme dans les lignes DSN.</summary>
        public int idDos => 0;
        /// <summary>ADHESION n'a pas de colonne pour un tiers administrateur : aucune adhésion n'y est assujettie.</summary>
        public bool bAdminTiersAssuje => false;
        /// <summary>Date d'adhésion : son début.</summary>
        public string dDateAdhesion => dDateDeb;
        /// <summary>
        /// Read-only alias of idOrg.
        /// </summary>
        public int iIdOrgAdhesion => idOrg;
        /// <summary>ADHESION n'a de colonne ni pour la vie des cotisations, ni pour le périmètre de la population, ni pour un retrait.</summary>
        public string sVie => "";
        public string sTypePopulationPerimetre => "";
        public bool bDetraire => false;
    }

    /// <summary>
    /// Queries, deletes, counts and saves ADHESION_ETAB rows. Most queries load rows into the
    /// inherited enregistrements and return them sorted by idId. The delete methods first find the
    /// target rows through a second instance on the same connection.
    /// </summary>
    internal class BRIDATOTableAdhesion_etab : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrAdhesion_etab>
    {
        /// <summary>
        /// Column names used to build the IN conditions and the MAX query below.
        /// </summary>
        private const string AE_ID = "AE_ID";
        private const string ADH_ID = "ADH_ID";
        private const string ETAB_ID = "ETAB_ID";

        /// <summary>
        /// Public constructor. It always passes false for the archive flag.
        /// </summary>
        public BRIDATOTableAdhesion_etab(BRIDATO.SQL.BRIDATOBddCnx bddcnx)
            : base(bddcnx, false)
        {
        }

        /// <summary>
        /// A call with only a connection resolves to the public constructor, because C# prefers the
        /// overload that needs no default argument. Either way the archive flag is false.
        /// </summary>
        internal BRIDATOTableAdhesion_etab(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false)
            : base(bddcnx, barchive)
        {
        }

        /// <summary>
        /// Tells the base table which record type to build for each row.
        /// </summary>
        protected override System.Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrAdhesion_etab);
        }

        /// <summary>
        /// Second table instance, created on demand by GetTableInterne. The delete methods and the
        /// key-based DeleteEnregistrement use it for their lookups.
        /// </summary>
        private BRIDATOTableAdhesion_etab tableInterne;

        /// <summary>
        /// Hides the base member and returns a new array sorted by idId in ascending order, so
        /// loaded ids 7, 3, 5 come back as 3, 5, 7.
        /// </summary>
        [System.Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public BRIDATOEnrAdhesion_etab[] enregistrements
        {
            get
            {
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        /// <summary>
        /// Passes straight to the base query. The public methods wrap it with checks for empty
        /// input.
        /// </summary>
        [System.Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(BRIDATOEnrAdhesion_etab[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        /// <summary>
        /// Loads every row into the inherited record list.
        /// </summary>
        [System.Obsolete("Utiliser la méthode RecupererTous")]
        public void recupAll()
        {
            base.recupAll();
        }

        /// <summary>
        /// Loads every row, then returns the array sorted by idId.
        /// </summary>
        public BRIDATOEnrAdhesion_etab[] RecupererTous()
        {
            this.recupAll();
            return this.enregistrements;
        }

        /// <summary>
        /// Calling it with no arguments gives an empty array and runs no query.
        /// </summary>
        public BRIDATOEnrAdhesion_etab[] RecupererParFiltre(params BRIDATOEnrAdhesion_etab[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        /// A null or empty filter returns an empty array without querying, so an empty filter never
        /// means "all rows". The ?? still supplies an empty array if the loaded records come back
        /// null.
        /// </summary>
        public BRIDATOEnrAdhesion_etab[] RecupererParFiltre(System.Collections.Generic.IEnumerable<BRIDATOEnrAdhesion_etab> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrAdhesion_etab[]{};
            }
            this.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return this.enregistrements ?? new BRIDATOEnrAdhesion_etab[]{};
        }

        /// <summary>
        /// The condition string goes into the query as it is, with no order or limit.
        /// </summary>
        public BRIDATOEnrAdhesion_etab[] RecupererParCondition(string condition)
        {
            this.SQLSelectEnregistrements(condition, "", "");
            return this.enregistrements;
        }

        /// <summary>
        /// Builds the key list by putting a comma before each key, then drops the first character.
        /// Keys 4, 9, 12 give ",4,9,12", then "4,9,12", then "(TABLE.AE_ID IN (4,9,12))" with the
        /// name from getNomTable(). The empty-input return comes first because Substring(1) would
        /// throw on "". Duplicate keys are kept as they are.
        /// </summary>
        public BRIDATOEnrAdhesion_etab[] RecupererParListeCles(System.Collections.Generic.IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrAdhesion_etab[]{};
            }
            string chCles = "";
            foreach (int cle in cles)
            {
                chCles += "," + cle;
            }
            return RecupererParCondition("(" + this.getNomTable() + "." + AE_ID + " IN (" + chCles.Substring(1) + "))");
        }

        /// <summary>
        /// Same construction as RecupererParListeCles, on ADH_ID. Keys 3 and 8 give "(TABLE.ADH_ID
        /// IN (3,8))".
        /// </summary>
        public BRIDATOEnrAdhesion_etab[] RecupererParAdhesions(System.Collections.Generic.IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrAdhesion_etab[]{};
            }
            string chCles = "";
            foreach (int cle in cles)
            {
                chCles += "," + cle;
            }
            return RecupererParCondition("(" + this.getNomTable() + "." + ADH_ID + " IN (" + chCles.Substring(1) + "))");
        }

        /// <summary>
        /// Wraps the single key in a one-element array.
        /// </summary>
        public BRIDATOEnrAdhesion_etab[] RecupererParAdhesion(int cle)
        {
            return RecupererParAdhesions(new int [] { cle });
        }

        /// <summary>
        /// Same construction as RecupererParListeCles, on ETAB_ID.
        /// </summary>
        public BRIDATOEnrAdhesion_etab[] RecupererParEtablissements(System.Collections.Generic.IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrAdhesion_etab[]{};
            }
            string chCles = "";
            foreach (int cle in cles)
            {
                chCles += "," + cle;
            }
            return RecupererParCondition("(" + this.getNomTable() + "." + ETAB_ID + " IN (" + chCles.Substring(1) + "))");
        }

        /// <summary>
        /// Wraps the single key in a one-element array.
        /// </summary>
        public BRIDATOEnrAdhesion_etab[] RecupererParEtablissement(int cle)
        {
            return RecupererParEtablissements(new int [] { cle });
        }

        /// <summary>
        /// No keys counts as success. For each key it builds a filter record with only idAdh set.
        /// It first sets idAdh to int.MinValue and then to the key, so the setter records idAdh as
        /// changed even when the key is the default 0. It then reads the matching rows through the
        /// second instance and deletes them. Finding no rows returns true.
        /// </summary>
        public bool DeleteEnregistrementsParAdhesions(System.Collections.Generic.IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return true;
            }
            System.Collections.Generic.List<BRIDATOEnrAdhesion_etab> enrsFiltre = new System.Collections.Generic.List<BRIDATOEnrAdhesion_etab>(cles.Count());
            foreach (int cle in cles)
            {
                BRIDATOEnrAdhesion_etab enrFiltre = new BRIDATOEnrAdhesion_etab { idAdh = int.MinValue };
                enrFiltre.idAdh = cle;
                enrsFiltre.Add(enrFiltre);
            }
            BRIDATOEnrAdhesion_etab[] enrsASupprimer = this.GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
            if (enrsASupprimer.Length == 0)
            {
                return true;
            }
            return this.DeleteEnregistrements(enrsASupprimer);
        }

        /// <summary>
        /// Wraps the single key in a one-element array.
        /// </summary>
        public bool DeleteEnregistrementsParAdhesion(int cle)
        {
            return DeleteEnregistrementsParAdhesions(new int [] { cle });
        }

        /// <summary>
        /// Same steps as DeleteEnregistrementsParAdhesions, with each filter setting only idEtab,
        /// through the same int.MinValue step.
        /// </summary>
        public bool DeleteEnregistrementsParEtablissements(System.Collections.Generic.IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return true;
            }
            System.Collections.Generic.List<BRIDATOEnrAdhesion_etab> enrsFiltre = new System.Collections.Generic.List<BRIDATOEnrAdhesion_etab>(cles.Count());
            foreach (int cle in cles)
            {
                BRIDATOEnrAdhesion_etab enrFiltre = new BRIDATOEnrAdhesion_etab { idEtab = int.MinValue };
                enrFiltre.idEtab = cle;
                enrsFiltre.Add(enrFiltre);
            }
            BRIDATOEnrAdhesion_etab[] enrsASupprimer = this.GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
            if (enrsASupprimer.Length == 0)
            {
                return true;
            }
            return this.DeleteEnregistrements(enrsASupprimer);
        }

        /// <summary>
        /// Wraps the single key in a one-element array.
        /// </summary>
        public bool DeleteEnregistrementsParEtablissement(int cle)
        {
            return DeleteEnregistrementsParEtablissements(new int [] { cle });
        }

        /// <summary>
        /// Reuses the cached instance while it shares this table's connection object, and builds a
        /// new one when there is none or the connection differs. It always uses the one-argument
        /// constructor, so the instance is not an archive table.
        /// </summary>
        private BRIDATOTableAdhesion_etab GetTableInterne()
        {
            if ((tableInterne == null) || (tableInterne.cnx != this.cnx))
            {
                tableInterne = new BRIDATOTableAdhesion_etab(this.cnx);
            }
            return tableInterne;
        }

        /// <summary>
        /// A null record counts as deleted. Otherwise it goes through the array overload with its
        /// empty-input check.
        /// </summary>
        public override bool DeleteEnregistrement(BRIDATOEnrAdhesion_etab enregistrement)
        {
            if (enregistrement == null)
            {
                return true;
            }
            return DeleteEnregistrements(new BRIDATOEnrAdhesion_etab [] { enregistrement });
        }

        /// <summary>
        /// The int pair overload declared below cannot take an object argument, so this calls the
        /// inherited lookup, through the second instance. If no row has that key, it returns true
        /// without deleting anything.
        /// </summary>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            BRIDATOEnrAdhesion_etab enregistrement = this.GetTableInterne().SelectUnEnregistrement(clePrimaire, null);
            if (enregistrement == null)
            {
                return true;
            }
            return DeleteEnregistrement(enregistrement);
        }

        /// <summary>
        /// A null or empty array returns true without calling the base delete.
        /// </summary>
        public override bool DeleteEnregistrements(BRIDATOEnrAdhesion_etab[] enrs)
        {
            if (enrs == null || !enrs.Any())
            {
                return true;
            }
            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Loads the matching rows on this instance, then deletes them through the array overload.
        /// No match returns true.
        /// </summary>
        public override bool DeleteEnregistrements(string condition)
        {
            BRIDATOEnrAdhesion_etab[] enrsASupprimer = this.RecupererParCondition(condition);
            if (!enrsASupprimer.Any())
            {
                return true;
            }
            return DeleteEnregistrements(enrsASupprimer);
        }

        /// <summary>
        /// Each filter record becomes a bracketed condition from cnx.construitConditionFiltre.
        /// These are joined with OR through outilSQL.ajouteCondition. A null filter and an empty
        /// filter both leave the condition "" for SQLCompte.
        /// </summary>
        public int Compter(System.Collections.Generic.IEnumerable<BRIDATOEnrAdhesion_etab> enrsFiltre = null)
        {
            string condition = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrAdhesion_etab filtre in enrsFiltre)
                {
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(this.shema, filtre) + ")", "OR");
                }
            }
            return this.SQLCompte(condition);
        }

        /// <summary>
        /// The maximum of AE_ID is truncated toward zero and then cast, so 17.0 gives 17.
        /// </summary>
        public int MaxClePrimaire()
        {
            return (int)Math.Truncate(this.SQLMaximum(AE_ID, ""));
        }

        /// <summary>
        /// The new keyword hides the inherited member of the same name. The lookup filters on both
        /// ids and returns the first match, or null.
        /// </summary>
        public new BRIDATOEnrAdhesion_etab SelectUnEnregistrement(int pIdAdh, int pIdEtab)
        {
            BRIDATOEnrAdhesion_etab filtre = new BRIDATOEnrAdhesion_etab() { idAdh = pIdAdh, idEtab = pIdEtab };
            return this.RecupererParFiltre(filtre).FirstOrDefault();
        }

        /// <summary>
        /// A null record is returned unchanged. If a row already holds the same idAdh and idEtab,
        /// that stored row is returned and nothing is written, so at most one row per pair is added
        /// here. Otherwise the record passed in is saved through the base, and the base result is
        /// returned.
        /// </summary>
        public override BRIDATOEnrAdhesion_etab SauvegardeEnregistrement(BRIDATOEnrAdhesion_etab adhesionEtab)
        {
            if (adhesionEtab != null)
            {
                BRIDATOEnrAdhesion_etab adhesionEtabConserve = SelectUnEnregistrement(adhesionEtab.idAdh, adhesionEtab.idEtab);
                if (adhesionEtabConserve == null)
                {
                    adhesionEtabConserve = new BRIDATOEnrAdhesion_etab();
                    adhesionEtabConserve.idAdh = adhesionEtab.idAdh;
                    adhesionEtabConserve.idEtab = adhesionEtab.idEtab;
                    return base.SauvegardeEnregistrement(adhesionEtab);
                }
                return adhesionEtabConserve;
            }
            return adhesionEtab;
        }

        /// <summary>
        /// Removes from a copy every record whose pair is already stored, then saves the rest
        /// through the base and returns the base result. For input [(1,2) stored, (1,3) new], only
        /// (1,3) is saved. A pair repeated within the same input is checked only against stored
        /// rows, so both copies stay. When nothing is left to save, the input array is returned.
        /// </summary>
        public override BRIDATOEnrAdhesion_etab[] SauvegardeEnregistrements(BRIDATOEnrAdhesion_etab[] adhesionsEtabs)
        {
            if (adhesionsEtabs != null)
            {
                System.Collections.Generic.List<BRIDATOEnrAdhesion_etab> listeAdhesionsEtabsSauvegardes = adhesionsEtabs.ToList();
                foreach (BRIDATOEnrAdhesion_etab adhesion_etab in adhesionsEtabs)
                {
                    if (SelectUnEnregistrement(adhesion_etab.idAdh, adhesion_etab.idEtab) != null)
                    {
                        listeAdhesionsEtabsSauvegardes.Remove(adhesion_etab);
                    }
                }
                if (listeAdhesionsEtabsSauvegardes.Count > 0)
                {
                    return base.SauvegardeEnregistrements(listeAdhesionsEtabsSauvegardes.ToArray());
                }
            }
            return adhesionsEtabs;
        }
    }

    /// <summary>
    /// One ADHESION_ETAB row, which links an adhesion id to an establishment id.
    /// </summary>
    [BRIDATO.SQL.BRIDATOAttributTableBdd("ADHESION_ETAB", false, false)]
    public class BRIDATOEnrAdhesion_etab : BRIDATO.SQL.BRIDATOEnr
    {
        /// <summary>
        /// All three ids start at 0.
        /// </summary>
        public BRIDATOEnrAdhesion_etab() { }

        /// <summary>
        /// Gives the base record its table class, BRIDATOTableAdhesion_etab.
        /// </summary>
        public override System.Type getTypeBRIDATOTable() { return typeof(BRIDATOTableAdhesion_etab); }

        /// <summary>
        /// Identifier of the link row. RecupererParListeCles and MaxClePrimaire use this column.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("AE_ID", true, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.valeurVide, true, false, 3, 0)]
        private int private_idId = 0;


        /// <summary>
        /// Adhesion side of the link, filtered by RecupererParAdhesions and
        /// DeleteEnregistrementsParAdhesions.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_ID", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.valeurVide, true, false, 3, 0)]
        private int private_idAdh = 0;



        /// <summary>
        /// Establishment side of the link, filtered by RecupererParEtablissements and
        /// DeleteEnregistrementsParEtablissements.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_ID", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.valeurVide, true, false, 3, 0)]
        private int private_idEtab = 0;






        /// <summary>
        /// Returns the link identifier as text.
        /// </summary>
        public override string ToString()
        {
            return private_idId.ToString();
        }

        /// <summary>
        /// Records a change only when the value differs.
        /// </summary>
        public int idId
        {
            get { return private_idId; }
            set
            {
                if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); }
            }
        }

        /// <summary>
        /// Records a change only when the value differs. The delete methods rely on this when they
        /// set int.MinValue first.
        /// </summary>
        public int idAdh
        {
            get { return private_idAdh; }
            set
            {
                if (value != private_idAdh) { private_idAdh = value; AjouteHistoriqueModification("private_idAdh"); }
            }
        }

        /// <summary>
        /// Same rule as idAdh. The establishment delete filter uses the same int.MinValue step.
        /// </summary>
        public int idEtab
        {
            get { return private_idEtab; }
            set
            {
                if (value != private_idEtab) { private_idEtab = value; AjouteHistoriqueModification("private_idEtab"); }
            }
        }



        // Noms employés par le calcul de la DSN (partie 003) : l'adhésion d'un établissement n'a pas de dates propres, elle est sans bornes
        public DateTime? dDebut => DateTime.MinValue;
        public DateTime? dFin => DateTime.MaxValue;
    }

}
