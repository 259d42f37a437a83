/*
 * Holds one event row tied to a contract. Each stored member is tagged with a KbmField attribute
 * that gives its column name, its FieldType and, for ALPHA text, a length. Text members are kept
 * as strings behind properties that turn null into an empty string, and read-only DateTime?
 * properties parse those strings on demand through BRIDATODate. Values come in through the
 * constructor, which copies every member, identifiers included, from a BRIDATOEnrEvenements. They
 * go back out through CopierValeursVersEnr, which writes the same members except both identifiers.
 * Members in the calculated region carry no attribute and are copied in neither direction.
 */
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.Util;
using System;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    /// <summary>
    /// Sealed, so the set of attributed members below is fixed here and cannot be extended by a
    /// subclass.
    /// </summary>
    public sealed class BRIDATOEvenements
    {
        #region attributs

        /// <summary>
        /// The copy constructor reads idId from the source record, but CopierValeursVersEnr never
        /// writes it back, so a target record keeps its own identifier.
        /// </summary>
        [KbmField("EVTS_ID",
            Bridato.UtilsDivers.Kbm.FieldType.INT)]
        public int idId { get; set; }

        /// <summary>
        /// Filled from the source's oContrat.idId rather than from a flat field on the record; like
        /// idId, it is not written back to a record.
        /// </summary>
        [KbmField("CTT_ID",
            Bridato.UtilsDivers.Kbm.FieldType.INT)]
        public int idIdContrat { get; set; }

        /// <summary>
        /// The KbmField attribute sits on the private backing field, not on the property, and gives
        /// a length of 8 characters; this pairing of attributed field and normalizing property
        /// repeats for every text member below.
        /// </summary>
        [KbmField("EVTS_DATE_DEB",
            Bridato.UtilsDivers.Kbm.FieldType.ALPHA,
            8, 0)]
        private string private_dDateDeb;
        /// <summary>
        /// Both accessors normalize: null assigned is stored as "", and a null or empty field reads
        /// as "", so callers never get null. Example: assign null, read back "", and DateDeb then
        /// returns null because the string is empty.
        /// </summary>
        public string dDateDeb
        {
            get
            {
                return !string.IsNullOrEmpty(private_dDateDeb) ? private_dDateDeb : "";
            }
            set { private_dDateDeb = value ?? ""; }
        }

        /// <summary>
        /// Start time text limited to 4 characters; HeureDeb parses it with the hh_mm format.
        /// </summary>
        [KbmField("EVTS_HEURE_DEB",
            Bridato.UtilsDivers.Kbm.FieldType.ALPHA,
            4, 0)]
        private string private_hHeureDeb;
        /// <summary>
        /// Same null-to-empty rule as dDateDeb.
        /// </summary>
        public string hHeureDeb
        {
            get
            {
                return !string.IsNullOrEmpty(private_hHeureDeb) ? private_hHeureDeb : "";
            }
            set { private_hHeureDeb = value ?? ""; }
        }

        /// <summary>
        /// End date text of 8 characters, parsed by DateFin the same way DateDeb parses the start
        /// date.
        /// </summary>
        [KbmField("EVTS_DATE_FIN",
            Bridato.UtilsDivers.Kbm.FieldType.ALPHA,
            8, 0)]
        private string private_dDateFin;
        public string dDateFin
        {
            get
            {
                return !string.IsNullOrEmpty(private_dDateFin) ? private_dDateFin : "";
            }
            set { private_dDateFin = value ?? ""; }
        }

        /// <summary>
        /// End time text of 4 characters, parsed by HeureFin with the hh_mm format.
        /// </summary>
        [KbmField("EVTS_HEURE_FIN",
            Bridato.UtilsDivers.Kbm.FieldType.ALPHA,
            4, 0)]
        private string private_hHeureFin;
        public string hHeureFin
        {
            get
            {
                return !string.IsNullOrEmpty(private_hHeureFin) ? private_hHeureFin : "";
            }
            set { private_hHeureFin = value ?? ""; }
        }

        /// <summary>
        /// Free text up to 255 characters in the attribute; the property only replaces null and
        /// does not trim or shorten longer values.
        /// </summary>
        [KbmField("EVTS_COMMENT",
            Bridato.UtilsDivers.Kbm.FieldType.ALPHA,
            255, 0)]
        private string private_sComment;
        public string sComment
        {
            get
            {
                return !string.IsNullOrEmpty(private_sComment) ? private_sComment : "";
            }
            set { private_sComment = value ?? ""; }
        }

        /// <summary>
        /// Plain int columns such as this one default to 0 on a new instance.
        /// </summary>
        [KbmField("EVTS_I_ETAT",
            Bridato.UtilsDivers.Kbm.FieldType.INT)]
        public int iEtat { get; set; }

        /// <summary>
        /// The only LONG column in the class, so its property is long while the other identifiers
        /// are int.
        /// </summary>
        [KbmField("DAA_ID",
            Bridato.UtilsDivers.Kbm.FieldType.LONG)]
        public long idDaa { get; set; }

        [KbmField("EVTS_I_PLAGE",
            Bridato.UtilsDivers.Kbm.FieldType.INT)]
        public int iPlage { get; set; }

        /// <summary>
        /// Code text of up to 10 characters, exposed with the same empty-string rule.
        /// </summary>
        [KbmField("ET_CODE",
            Bridato.UtilsDivers.Kbm.FieldType.ALPHA,
            10, 0)]
        private string private_sEtCode;
        public string sEtCode
        {
            get
            {
                return !string.IsNullOrEmpty(private_sEtCode) ? private_sEtCode : "";
            }
            set { private_sEtCode = value ?? ""; }
        }

        /// <summary>
        /// LOGIC columns map to bool properties and default to false.
        /// </summary>
        [KbmField("EVTS_B_RAPPEL_CP",
            Bridato.UtilsDivers.Kbm.FieldType.LOGIC)]
        public bool bRappelCp { get; set; }

        [KbmField("EVTS_B_IGNORER_CARENCE",
            Bridato.UtilsDivers.Kbm.FieldType.LOGIC)]
        public bool bIgnorerCarence { get; set; }

        /// <summary>
        /// REL columns map to double properties and default to 0 on a new instance.
        /// </summary>
        [KbmField("EVTS_R_REMUN_M1",
            Bridato.UtilsDivers.Kbm.FieldType.REL)]
        public double rRemunM1 { get; set; }

        [KbmField("EVTS_R_REMUN_M2",
            FieldType.REL)]
        public double rRemunM2 { get; set; }

        [KbmField("EVTS_R_REMUN_M3",
            FieldType.REL)]
        public double rRemunM3 { get; set; }

        [KbmField("EVTS_R_REMUN_12_MOIS",
            FieldType.REL)]
        public double rRemun12Mois { get; set; }

        [KbmField("EVTS_B_PROLONGATION",
            FieldType.LOGIC)]
        public bool bProlongation { get; set; }

        [KbmField("EVTS_R_DECOMPTE_JOURS_ANC",
            FieldType.REL)]
        public double rDecompteJoursAnc { get; set; }

        [KbmField("EVTS_R_DECOMPTE_MOIS_ANC",
            FieldType.REL)]
        public double rDecompteMoisAnc { get; set; }

        /// <summary>
        /// The subrogation flag is stored apart from its start and end dates, which are separate
        /// text members below.
        /// </summary>
        [KbmField("EVTS_B_SUBROGATION",
                    FieldType.LOGIC)]
        public bool bSubrogation { get; set; }

        /// <summary>
        /// Parsed by DateDebSubro with the dd_MM_yyyy format.
        /// </summary>
        [KbmField("EVTS_DATE_DEB_SUBRO",
            Bridato.UtilsDivers.Kbm.FieldType.ALPHA,
            8, 0)]
        private string private_dDateDebSubro;
        public string dDateDebSubro
        {
            get
            {
                return !string.IsNullOrEmpty(private_dDateDebSubro) ? private_dDateDebSubro : "";
            }
            set { private_dDateDebSubro = value ?? ""; }
        }

        /// <summary>
        /// Parsed by DateFinSubro with the dd_MM_yyyy format.
        /// </summary>
        [KbmField("EVTS_DATE_FIN_SUBRO",
            Bridato.UtilsDivers.Kbm.FieldType.ALPHA,
            8, 0)]
        private string private_dDateFinSubro;
        public string dDateFinSubro
        {
            get
            {
                return !string.IsNullOrEmpty(private_dDateFinSubro) ? private_dDateFinSubro : "";
            }
            set { private_dDateFinSubro = value ?? ""; }
        }

        /// <summary>
        /// Parsed by DateAccTravail; an empty value makes that property return null.
        /// </summary>
        [KbmField("EVTS_DATE_ACC_TRAVAIL",
            Bridato.UtilsDivers.Kbm.FieldType.ALPHA,
            8, 0)]
        private string private_dDateAccTravail;
        public string dDateAccTravail
        {
            get
            {
                return !string.IsNullOrEmpty(private_dDateAccTravail) ? private_dDateAccTravail : "";
            }
            set { private_dDateAccTravail = value ?? ""; }
        }

        /// <summary>
        /// Parsed by DateDernierJourTravail with the dd_MM_yyyy format.
        /// </summary>
        [KbmField("EVTS_DATE_DERNIER_JOUR_TRAVAIL",
            Bridato.UtilsDivers.Kbm.FieldType.ALPHA,
            8, 0)]
        private string private_dDateDernierJourTravail;
        public string dDateDernierJourTravail
        {
            get
            {
                return !string.IsNullOrEmpty(private_dDateDernierJourTravail) ? private_dDateDernierJourTravail : "";
            }
            set { private_dDateDernierJourTravail = value ?? ""; }
        }

        /// <summary>
        /// Declared with 250 characters, shorter than the 255 given for sComment.
        /// </summary>
        [KbmField("EVTS_COMMENT_BULLETIN",
            Bridato.UtilsDivers.Kbm.FieldType.ALPHA,
            250, 0)]
        private string private_sCommentBulletin;
        public string sCommentBulletin
        {
            get
            {
                return !string.IsNullOrEmpty(private_sCommentBulletin) ? private_sCommentBulletin : "";
            }
            set { private_sCommentBulletin = value ?? ""; }
        }

        /// <summary>
        /// Two-character text.
        /// </summary>
        [KbmField("EVTS_MOTIF_REPRISE",
            Bridato.UtilsDivers.Kbm.FieldType.ALPHA,
            2, 0)]
        private string private_sMotifReprise;
        public string sMotifReprise
        {
            get
            {
                return !string.IsNullOrEmpty(private_sMotifReprise) ? private_sMotifReprise : "";
            }
            set { private_sMotifReprise = value ?? ""; }
        }

        /// <summary>
        /// Parsed by DateReprise with the dd_MM_yyyy format.
        /// </summary>
        [KbmField("EVTS_DATE_REPRISE",
            Bridato.UtilsDivers.Kbm.FieldType.ALPHA,
            8, 0)]
        private string private_dDateReprise;
        public string dDateReprise
        {
            get
            {
                return !string.IsNullOrEmpty(private_dDateReprise) ? private_dDateReprise : "";
            }
            set { private_dDateReprise = value ?? ""; }
        }

        [KbmField("EVTS_B_PAS_INDEMN_COM",
            FieldType.LOGIC)]
        public bool bPasIndemnCom { get; set; }

        /// <summary>
        /// Nullable double: null is copied unchanged in both directions, so an unset value stays
        /// apart from 0.
        /// </summary>
        [KbmField("EVTS_R_VAL_JR_FERIE_HORS_MAJO",
            FieldType.REL)]
        public double? rValJferieHorsMajo { get; set; }

        /// <summary>
        /// Nullable like rValJferieHorsMajo; null passes through both copies as is.
        /// </summary>
        [KbmField("EVTS_R_SAL_REF_12_MOIS",
            FieldType.REL)]
        public double? rSalRef12Mois { get; set; }

        [KbmField("EVTS_R_TX_REDUC_TMPS_TVL",
            FieldType.REL)]
        public double rTxReducTmpsTvl { get; set; }

        [KbmField("EVTS_B_SAL_FORMATION",
            FieldType.LOGIC)]
        public bool bSalFormation { get; set; }

        [KbmField("EVTS_B_PERS_VULNERABLE",
            FieldType.LOGIC)]
        public bool bPersVulnerable { get; set; }

        [KbmField("EVTS_B_MAINTIEN_AUTO",
            FieldType.LOGIC)]
        public bool bMaintienAuto { get; set; }

        [KbmField("EVTS_R_PCT_TPT",
                    FieldType.REL)]
        public double rPctTpt { get; set; }

        [KbmField("EVTS_R_NB_HEURES_ABS",
            FieldType.REL)]
        public double rNbHeuresAbs { get; set; }

        [KbmField("EVTS_R_MTT_PERTE_BRUT",
            FieldType.REL)]
        public double rMttPerteBrut { get; set; }

        /// <summary>
        /// This attribute passes only the length 8 and omits the trailing 0 given to the earlier
        /// ALPHA members.
        /// </summary>
        [KbmField("EVTS_DATE_FIN_PREV",
            FieldType.ALPHA, 8)]
        private string private_dDateFinPrev;
        /// <summary>
        /// Same empty-string rule; DateFinPrev parses it.
        /// </summary>
        public string dDateFinPrev
        {
            get
            {
                return !string.IsNullOrEmpty(private_dDateFinPrev) ? private_dDateFinPrev : "";
            }
            set { private_dDateFinPrev = value ?? ""; }
        }

        [KbmField("EVTS_I_ID_LIE",
            FieldType.INT)]
        public int iIdLie { get; set; }

        /// <summary>
        /// Date text with no matching DateTime? property in this class, so callers read only the
        /// string.
        /// </summary>
        [KbmField("EVTS_DATE_RATTACHEMENT",
            FieldType.ALPHA, 8)]
        private string private_dDateRattachement;
        public string dDateRattachement
        {
            get
            {
                return !string.IsNullOrEmpty(private_dDateRattachement) ? private_dDateRattachement : "";
            }
            set { private_dDateRattachement = value ?? ""; }
        }

        [KbmField("EVTS_I_CHOME_DEJA_DECOMPTE",
            FieldType.INT)]
        public int iChomeDejaDecompte { get; set; }

        /// <summary>
        /// Nullable rate, carried through both copies without turning null into 0.
        /// </summary>
        [KbmField("EVTS_R_TX_CP",
            FieldType.REL)]
        public double? rTxCp { get; set; }

        /// <summary>
        /// Nullable int; null survives both copies.
        /// </summary>
        [KbmField("EVTS_I_DUREE_APPLICATION",
            FieldType.INT)]
        public int? iDureeApplication { get; set; }

        [KbmField("EVTS_R_INDEMN_PREAVIS",
            FieldType.REL)]
        public double rIndemnPreavis { get; set; }

        [KbmField("EVTS_B_DECOMPTE_PERSO",
            FieldType.LOGIC)]
        public bool bDecomptePerso { get; set; }

        /// <summary>
        /// This member and the three TR members after it are nullable doubles, each copied as is,
        /// null included.
        /// </summary>
        [KbmField("EVTS_R_DECOMPTE_HRS",
            FieldType.REL)]
        public double? rDecompteHrs { get; set; }

        [KbmField("EVTS_R_DECOMPTE_TR1",
            FieldType.REL)]
        public double? rDecompteTr1 { get; set; }

        [KbmField("EVTS_R_DECOMPTE_TR2",
            FieldType.REL)]
        public double? rDecompteTr2 { get; set; }

        [KbmField("EVTS_R_DECOMPTE_TR3",
            FieldType.REL)]
        public double? rDecompteTr3 { get; set; }

        [KbmField("EVTS_I_NB_JOUR_CARENCE",
            FieldType.INT)]
        public int iNbJourCarence { get; set; }

        #endregion attributs

        #region constructeur

        /// <summary>
        /// On a new instance, text fields hold null until written, yet the getters still return "".
        /// Numbers are 0, bools false and nullables null.
        /// </summary>
        public BRIDATOEvenements() { }

        /// <summary>
        /// Builds an entity from a record, reading each member through the argument. A null
        /// argument throws NullReferenceException at the first read, and a null oContrat throws at
        /// the second.
        /// </summary>
        public BRIDATOEvenements(BRIDATOEnrEvenements _BRIDATOEnrEvenements)
        {
            this.idId = _BRIDATOEnrEvenements.idId;
            // The contract id is taken through the record's oContrat object, which must be
            // non-null here.
            this.idIdContrat = _BRIDATOEnrEvenements.oContrat.idId;
            // Text values pass through this class's setters, so any null coming from the record is
            // stored as "".
            this.dDateDeb = _BRIDATOEnrEvenements.dDateDeb;
            this.hHeureDeb = _BRIDATOEnrEvenements.hHeureDeb;
            this.dDateFin = _BRIDATOEnrEvenements.dDateFin;
            this.hHeureFin = _BRIDATOEnrEvenements.hHeureFin;
            this.sComment = _BRIDATOEnrEvenements.sComment;
            this.iEtat = _BRIDATOEnrEvenements.iEtat;
            this.idDaa = _BRIDATOEnrEvenements.idDaa;
            this.iPlage = _BRIDATOEnrEvenements.iPlage;
            this.sEtCode = _BRIDATOEnrEvenements.sEtCode;
            this.bRappelCp = _BRIDATOEnrEvenements.bRappelCp;
            this.bIgnorerCarence = _BRIDATOEnrEvenements.bIgnorerCarence;
            this.rRemunM1 = _BRIDATOEnrEvenements.rRemunM1;
            this.rRemunM2 = _BRIDATOEnrEvenements.rRemunM2;
            this.rRemunM3 = _BRIDATOEnrEvenements.rRemunM3;
            this.rRemun12Mois = _BRIDATOEnrEvenements.rRemun12Mois;
            this.bProlongation = _BRIDATOEnrEvenements.bProlongation;
            this.rDecompteJoursAnc = _BRIDATOEnrEvenements.rDecompteJoursAnc;
            this.rDecompteMoisAnc = _BRIDATOEnrEvenements.rDecompteMoisAnc;
            this.bSubrogation = _BRIDATOEnrEvenements.bSubrogation;
            this.dDateDebSubro = _BRIDATOEnrEvenements.dDateDebSubro;
            this.dDateFinSubro = _BRIDATOEnrEvenements.dDateFinSubro;
            this.dDateAccTravail = _BRIDATOEnrEvenements.dDateAccTravail;
            this.dDateDernierJourTravail = _BRIDATOEnrEvenements.dDateDernierJourTravail;
            this.sCommentBulletin = _BRIDATOEnrEvenements.sCommentBulletin;
            this.sMotifReprise = _BRIDATOEnrEvenements.sMotifReprise;
            this.dDateReprise = _BRIDATOEnrEvenements.dDateReprise;
            this.bPasIndemnCom = _BRIDATOEnrEvenements.bPasIndemnCom;
            // Nullable members are assigned directly, so a null in the record stays null here.
            this.rValJferieHorsMajo = _BRIDATOEnrEvenements.rValJferieHorsMajo;
            this.rSalRef12Mois = _BRIDATOEnrEvenements.rSalRef12Mois;
            this.rTxReducTmpsTvl = _BRIDATOEnrEvenements.rTxReducTmpsTvl;
            this.bSalFormation = _BRIDATOEnrEvenements.bSalFormation;
            this.bPersVulnerable = _BRIDATOEnrEvenements.bPersVulnerable;
            this.bMaintienAuto = _BRIDATOEnrEvenements.bMaintienAuto;
            this.rPctTpt = _BRIDATOEnrEvenements.rPctTpt;
            this.rNbHeuresAbs = _BRIDATOEnrEvenements.rNbHeuresAbs;
            this.rMttPerteBrut = _BRIDATOEnrEvenements.rMttPerteBrut;
            this.dDateFinPrev = _BRIDATOEnrEvenements.dDateFinPrev;
            this.iIdLie = _BRIDATOEnrEvenements.iIdLie;
            this.dDateRattachement = _BRIDATOEnrEvenements.dDateRattachement;
            this.iChomeDejaDecompte = _BRIDATOEnrEvenements.iChomeDejaDecompte;
            this.rTxCp = _BRIDATOEnrEvenements.rTxCp;
            this.iDureeApplication = _BRIDATOEnrEvenements.iDureeApplication;
            this.rIndemnPreavis = _BRIDATOEnrEvenements.rIndemnPreavis;
            this.bDecomptePerso = _BRIDATOEnrEvenements.bDecomptePerso;
            this.rDecompteHrs = _BRIDATOEnrEvenements.rDecompteHrs;
            this.rDecompteTr1 = _BRIDATOEnrEvenements.rDecompteTr1;
            this.rDecompteTr2 = _BRIDATOEnrEvenements.rDecompteTr2;
            this.rDecompteTr3 = _BRIDATOEnrEvenements.rDecompteTr3;
            // Members in the calculated region are not touched, so they keep their defaults after
            // this constructor.
            this.iNbJourCarence = _BRIDATOEnrEvenements.iNbJourCarence;
        }

        /// <summary>
        /// Writes this entity's values into an existing record, member by member, for every
        /// attributed member except idId and idIdContrat. Passing by ref lets the assignments reach
        /// the caller's variable even if BRIDATOEnrEvenements is a value type.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrEvenements enr) {
            // Text is read through the getters, so the record receives "" instead of null for any
            // unset text member.
            enr.dDateDeb = this.dDateDeb;
            enr.hHeureDeb = this.hHeureDeb;
            enr.dDateFin = this.dDateFin;
            enr.hHeureFin = this.hHeureFin;
            enr.sComment = this.sComment;
            enr.iEtat = this.iEtat;
            enr.idDaa = this.idDaa;
            enr.iPlage = this.iPlage;
            enr.sEtCode = this.sEtCode;
            enr.bRappelCp = this.bRappelCp;
            enr.bIgnorerCarence = this.bIgnorerCarence;
            enr.rRemunM1 = this.rRemunM1;
            enr.rRemunM2 = this.rRemunM2;
            enr.rRemunM3 = this.rRemunM3;
            enr.rRemun12Mois = this.rRemun12Mois;
            enr.bProlongation = this.bProlongation;
            enr.rDecompteJoursAnc = this.rDecompteJoursAnc;
            enr.rDecompteMoisAnc = this.rDecompteMoisAnc;
            enr.bSubrogation = this.bSubrogation;
            enr.dDateDebSubro = this.dDateDebSubro;
            enr.dDateFinSubro = this.dDateFinSubro;
            enr.dDateAccTravail = this.dDateAccTravail;
            enr.dDateDernierJourTravail = this.dDateDernierJourTravail;
            enr.sCommentBulletin = this.sCommentBulletin;
            enr.sMotifReprise = this.sMotifReprise;
            enr.dDateReprise = this.dDateReprise;
            enr.bPasIndemnCom = this.bPasIndemnCom;
            // Nullable values are written as is, so a null here overwrites any value the record
            // held.
            enr.rValJferieHorsMajo = this.rValJferieHorsMajo;
            enr.rSalRef12Mois = this.rSalRef12Mois;
            enr.rTxReducTmpsTvl = this.rTxReducTmpsTvl;
            enr.bSalFormation = this.bSalFormation;
            enr.bPersVulnerable = this.bPersVulnerable;
            enr.bMaintienAuto = this.bMaintienAuto;
            enr.rPctTpt = this.rPctTpt;
            enr.rNbHeuresAbs = this.rNbHeuresAbs;
            enr.rMttPerteBrut = this.rMttPerteBrut;
            enr.dDateFinPrev = this.dDateFinPrev;
            enr.iIdLie = this.iIdLie;
            enr.dDateRattachement = this.dDateRattachement;
            enr.iChomeDejaDecompte = this.iChomeDejaDecompte;
            enr.rTxCp = this.rTxCp;
            enr.iDureeApplication = this.iDureeApplication;
            enr.rIndemnPreavis = this.rIndemnPreavis;
            enr.bDecomptePerso = this.bDecomptePerso;
            enr.rDecompteHrs = this.rDecompteHrs;
            enr.rDecompteTr1 = this.rDecompteTr1;
            enr.rDecompteTr2 = this.rDecompteTr2;
            enr.rDecompteTr3 = this.rDecompteTr3;
            // Last member copied; the calculated fields and both identifiers are never written to
            // the record.
            enr.iNbJourCarence = this.iNbJourCarence;
        }

        #endregion constructeur

        #region propriétés techniques

        /// <summary>
        /// Retourne la date de début de l'évènement calculée
        /// </summary>
        public DateTime? DateDeb
        {
            // Returns null without calling the parser when the text is null or empty. Otherwise it
            // returns whatever DateChaineVersDateTime gives for the dd_MM_yyyy format. Nothing is
            // cached, so each read parses again.
            get
            {
                if (!string.IsNullOrEmpty(this.dDateDeb))
                    return BRIDATODate.DateChaineVersDateTime(this.dDateDeb, BRIDATODate.Format.dd_MM_yyyy);
                else
                    return null;
            }
            // The empty setter accepts an assignment and discards it; to change the date, assign
            // dDateDeb instead.
            set { }
        }

        /// <summary>
        /// Retourne l'heure de l'évènement calculée
        /// </summary>
        public DateTime? HeureDeb
        {
            // Only hHeureDeb is passed to the parser, so the result is not combined with DateDeb.
            // Any date part of the returned value comes from BRIDATODate, not from the event.
            get
            {
                // Empty or null time text gives null without parsing.
                if (!string.IsNullOrEmpty(this.hHeureDeb))
                    return BRIDATODate.DateChaineVersDateTime(this.hHeureDeb, BRIDATODate.Format.hh_mm);
                else
                    return null;
            }
            // Assignment has no effect; write hHeureDeb to change the start time.
            set { }
        }

        /// <summary>
        /// Retourne la date de fin de l'évènement
        /// </summary>
        public DateTime? DateFin
        {
            // Same logic as DateDeb, applied to dDateFin.
            get
            {
                if (!string.IsNullOrEmpty(this.dDateFin))
                    return BRIDATODate.DateChaineVersDateTime(this.dDateFin, BRIDATODate.Format.dd_MM_yyyy);
                else
                    return null;
            }
            // Discards assigned values; dDateFin is the stored source.
            set { }
        }

        /// <summary>
        /// Retourne l'heure de fin de l'évènement
        /// </summary>
        public DateTime? HeureFin
        {
            // Parses hHeureFin alone with hh_mm, so no date taken from dDateFin is joined to the
            // result.
            get
            {
                if (!string.IsNullOrEmpty(this.hHeureFin))
                    return BRIDATODate.DateChaineVersDateTime(this.hHeureFin, BRIDATODate.Format.hh_mm);
                else
                    return null;
            }
            // Discards assigned values; hHeureFin is the stored source.
            set { }
        }

        /// <summary>
        /// Retourne la date de debut de la subrogation
        /// </summary>
        public DateTime? DateDebSubro
        {
            // Parses dDateDebSubro with dd_MM_yyyy, or returns null when it is empty.
            get
            {
                if (!string.IsNullOrEmpty(this.dDateDebSubro))
                    return BRIDATODate.DateChaineVersDateTime(this.dDateDebSubro, BRIDATODate.Format.dd_MM_yyyy);
                else
                    return null;
            }
            // Discards assigned values; dDateDebSubro is the stored source.
            set { }
        }

        /// <summary>
        /// Retourne la date de fin de la subrogation
        /// </summary>
        public DateTime? DateFinSubro
        {
            // Parses dDateFinSubro, or returns null when it is empty.
            get
            {
                if (!string.IsNullOrEmpty(this.dDateFinSubro))
                    return BRIDATODate.DateChaineVersDateTime(this.dDateFinSubro, BRIDATODate.Format.dd_MM_yyyy);
                else
                    return null;
            }
            // Discards assigned values; dDateFinSubro is the stored source.
            set { }
        }

        /// <summary>
        /// Retourne la date de l'accident du travail
        /// </summary>
        public DateTime? DateAccTravail
        {
            // Parses dDateAccTravail, or returns null when it is empty.
            get
            {
                if (!string.IsNullOrEmpty(this.dDateAccTravail))
                    return BRIDATODate.DateChaineVersDateTime(this.dDateAccTravail, BRIDATODate.Format.dd_MM_yyyy);
                else
                    return null;
            }
            // Discards assigned values; dDateAccTravail is the stored source.
            set { }
        }

        /// <summary>
        /// Retourne la date de dernier jour de travail
        /// </summary>
        public DateTime? DateDernierJourTravail
        {
            // Parses dDateDernierJourTravail, or returns null when it is empty.
            get
            {
                if (!string.IsNullOrEmpty(this.dDateDernierJourTravail))
                    return BRIDATODate.DateChaineVersDateTime(this.dDateDernierJourTravail, BRIDATODate.Format.dd_MM_yyyy);
                else
                    return null;
            }
            // Discards assigned values; dDateDernierJourTravail is the stored source.
            set { }
        }

        /// <summary>
        /// Retourne la date de reprise
        /// </summary>
        public DateTime? DateReprise
        {
            // Parses dDateReprise, or returns null when it is empty.
            get
            {
                if (!string.IsNullOrEmpty(this.dDateReprise))
                    return BRIDATODate.DateChaineVersDateTime(this.dDateReprise, BRIDATODate.Format.dd_MM_yyyy);
                else
                    return null;
            }
            // Discards assigned values; dDateReprise is the stored source.
            set { }
        }

        /// <summary>
        /// Retourne la date de fin d'abs prévisionnelle
        /// </summary>
        public DateTime? DateFinPrev
        {
            // Parses dDateFinPrev, or returns null when it is empty.
            get
            {
                if (!string.IsNullOrEmpty(this.dDateFinPrev))
                    return BRIDATODate.DateChaineVersDateTime(this.dDateFinPrev, BRIDATODate.Format.dd_MM_yyyy);
                else
                    return null;
            }
            // Discards assigned values; dDateFinPrev is the stored source.
            set { }
        }

        #endregion propriétés techniques

        #region champs calculés

        /// <summary>
        /// Retourne la date de début de l'évènement calculée pour l'affichage
        /// </summary>
        public DateTime? DateDebAffichage { get; set; }

        /// <summary>
        /// Retourne la date de fin de l'évènement calculée pour l'affichage
        /// </summary>
        public DateTime? DateFinAffichage { get; set; }

        /// <summary>
        /// Stocke le nombre de jour de l'évènement 
        /// </summary>
        public int NbJours { get; set; }

        /// <summary>
        /// Retourne la valeur de la PTP lié à l'évènement
        /// </summary>
        public double? ValPTP { get; set; }

        /// <summary>
        /// Defaults to null. Like the other members of this region, it has no KbmField attribute,
        /// and neither the constructor nor CopierValeursVersEnr sets it, so only code outside this
        /// class fills it.
        /// </summary>
        public int[] IdsContratsAffectes { get; set; }
        #endregion champs calculés
    }
}
