/*
 * Holds one rule as a flat set of values, each tied by a KbmField attribute to a column name,
 * together with arrays and id lists for the rule's dependent data. Values come in through the
 * parameterless constructor plus setters, or through the constructor that copies every scalar from
 * a BRIDATOEnrRegle. They go out through CopierValeursVersEnr, which writes the same scalars back
 * onto a record except idId, so the target keeps its own identifier. String-typed values, dates
 * included, go through properties that turn null into an empty string on write and return an empty
 * string when unset, so callers never get null from them. Neither copy step touches the dependent
 * arrays and lists, so whoever builds the object must fill them separately.
 */
namespace BRIDATO.PaieExpert.Metier.Entites
{
    using BRIDATO.PaieExpert.Metier.Regle;

    using Bridato.UtilsDivers.Kbm;
    using Bridato.UtilsDivers.Kbm.Auto;

    using System.Collections.Generic;

    /// <summary>
    /// Règle d'un dossier.
    /// Classe provisoire, simple copie de BRIDATOEnrRegle pour les regle dossier.
    /// 
    /// Le système REAM étant très intriqué, il n'est pas possible à court terme de
    /// remplacer BRIDATOEnrRegle par celle-ci.
    /// </summary>
    public sealed class BRIDATORegleDossier
    {
        /// <summary>
        /// After this constructor every int is 0, every bool is false, iCode is null and every
        /// dependent array or list is null. The string backing fields are also null, but their
        /// getters report "" instead.
        /// </summary>
        public BRIDATORegleDossier()
        {
        }

        /// <summary>
        /// Copie des attributs de BRIDATOEnrRegle
        /// </summary>
        /// <param name="_BRIDATOEnrRegle"></param>
        public BRIDATORegleDossier(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrRegle _BRIDATOEnrRegle)
        {
            // The source is read property by property, so a null argument fails with a
            // NullReferenceException on this first read. idId is taken over here, but
            // CopierValeursVersEnr never writes it back, so a round trip does not carry the
            // identifier.
            this.idId = _BRIDATOEnrRegle.idId;
            // Each string value goes through this class's setter, so a null read from the source
            // is stored here as "" and not as null.
            this.sLibelle = _BRIDATOEnrRegle.sLibelle;
            this.iFamille = _BRIDATOEnrRegle.iFamille;
            this.iType = _BRIDATOEnrRegle.iType;
            // Dates are copied as the raw strings the record holds. Nothing here parses them or
            // checks their length against the width of 8 declared on the column.
            this.dDateDeb = _BRIDATOEnrRegle.dDateDeb;
            this.dDateFin = _BRIDATOEnrRegle.dDateFin;
            this.bSoumisCot = _BRIDATOEnrRegle.bSoumisCot;
            this.iModeCalcul = _BRIDATOEnrRegle.iModeCalcul;
            this.bProrataEs = _BRIDATOEnrRegle.bProrataEs;
            this.bProrataAbs = _BRIDATOEnrRegle.bProrataAbs;
            this.bProrataTpsPart = _BRIDATOEnrRegle.bProrataTpsPart;
            this.sLibBul = _BRIDATOEnrRegle.sLibBul;
            this.bDepartSal = _BRIDATOEnrRegle.bDepartSal;
            this.bBasculeCp = _BRIDATOEnrRegle.bBasculeCp;
            // The twelve month flags are independent booleans copied one by one. Nothing in this
            // class checks that any of them is set, or how they relate to dDateDeb and dDateFin.
            this.bJanvier = _BRIDATOEnrRegle.bJanvier;
            this.bFevrier = _BRIDATOEnrRegle.bFevrier;
            this.bMars = _BRIDATOEnrRegle.bMars;
            this.bAvril = _BRIDATOEnrRegle.bAvril;
            this.bMai = _BRIDATOEnrRegle.bMai;
            this.bJuin = _BRIDATOEnrRegle.bJuin;
            this.bJuillet = _BRIDATOEnrRegle.bJuillet;
            this.bAout = _BRIDATOEnrRegle.bAout;
            this.bSeptembre = _BRIDATOEnrRegle.bSeptembre;
            this.bOctobre = _BRIDATOEnrRegle.bOctobre;
            this.bNovembre = _BRIDATOEnrRegle.bNovembre;
            this.bDecembre = _BRIDATOEnrRegle.bDecembre;
            this.idIdLien = _BRIDATOEnrRegle.idIdLien;
            this.iArrondi = _BRIDATOEnrRegle.iArrondi;
            // The comment memo is copied whole. The setter stores it whatever its length.
            this.sCommentaire = _BRIDATOEnrRegle.sCommentaire;
            // iCode is the only nullable scalar in the class, and a null on the source stays null
            // here rather than becoming 0.
            this.iCode = _BRIDATOEnrRegle.iCode;
            this.idOrg = _BRIDATOEnrRegle.idOrg;
            this.bDansCalculHs = _BRIDATOEnrRegle.bDansCalculHs;
            this.iChoix1 = _BRIDATOEnrRegle.iChoix1;
            this.iChoix2 = _BRIDATOEnrRegle.iChoix2;
            this.bProvCp = _BRIDATOEnrRegle.bProvCp;
            this.iAppreciation = _BRIDATOEnrRegle.iAppreciation;
            this.iModeCalculProrata = _BRIDATOEnrRegle.iModeCalculProrata;
            this.iTypeScenario = _BRIDATOEnrRegle.iTypeScenario;
            this.bAffectSal = _BRIDATOEnrRegle.bAffectSal;
            this.bDeductBul = _BRIDATOEnrRegle.bDeductBul;
            this.iNbMensuel = _BRIDATOEnrRegle.iNbMensuel;
            this.iTypeValeur = _BRIDATOEnrRegle.iTypeValeur;
            this.iCadre = _BRIDATOEnrRegle.iCadre;
            this.bBailSal = _BRIDATOEnrRegle.bBailSal;
            this.iOptionEval = _BRIDATOEnrRegle.iOptionEval;
            this.bNecessiteService = _BRIDATOEnrRegle.bNecessiteService;
            this.bConjointsSal = _BRIDATOEnrRegle.bConjointsSal;
            this.bRedevance = _BRIDATOEnrRegle.bRedevance;
            this.bAutresCharges = _BRIDATOEnrRegle.bAutresCharges;
            this.bBenefCp = _BRIDATOEnrRegle.bBenefCp;
            this.bBenefAbsences = _BRIDATOEnrRegle.bBenefAbsences;
            this.dDateVersOrigine = _BRIDATOEnrRegle.dDateVersOrigine;
            this.iTypeMoteur = _BRIDATOEnrRegle.iTypeMoteur;
            this.iTypeAchat = _BRIDATOEnrRegle.iTypeAchat;
            this.dDateMiseCircu = _BRIDATOEnrRegle.dDateMiseCircu;
            this.sLibRetenuBul = _BRIDATOEnrRegle.sLibRetenuBul;
            this.idIdLegal = _BRIDATOEnrRegle.idIdLegal;
            this.iProrataTempsPartiel = _BRIDATOEnrRegle.iProrataTempsPartiel;
            // A property added to both classes has to be added here and in CopierValeursVersEnr.
            // Otherwise it is dropped without error on the way in or on the way out.
            this.bMaintien = _BRIDATOEnrRegle.bMaintien;
        }



        #region Membres publiques de BRIDATOEnrRegle copiés
        //----- idId --------------------------------------------------------
        [KbmField("REG_ID", FieldType.Int)]
        public int idId { get; set; }

        #region sLibelle
        /// <summary>
        /// The column attribute sits on the private backing field and not on the property, so
        /// anything reading these attributes finds the field, its name REG_LIBELLE and its declared
        /// width of 50. The property setter does not shorten longer values.
        /// </summary>
        [KbmField("REG_LIBELLE", FieldType.String, 50)]
        private string private_sLibelle = null;
        /// <summary>
        /// The property guards the backing field: writes never store null, and reads never return
        /// null.
        /// </summary>
        public string sLibelle
        {
            get
            {
                // IsNullOrEmpty treats the initial null and a stored "" the same way. For example,
                // on a freshly built object the field is null and the getter returns "".
                if (!string.IsNullOrEmpty(this.private_sLibelle)) return this.private_sLibelle;
                else return "";
            }
            set
            {
                // Null is swapped for "" before it is stored, so after any assignment the field
                // holds a non-null string. Any other value, including whitespace, is kept as
                // given.
                if (value == null) value = "";
                this.private_sLibelle = value;
            }
        }
        #endregion

        //----- iFamille --------------------------------------------------------
        [KbmField("REG_I_FAMILLE", FieldType.Int)]
        public int iFamille { get; set; }

        //----- iType --------------------------------------------------------
        [KbmField("REG_I_TYPE", FieldType.Int)]
        public int iType { get; set; }

        #region dDateDeb
        /// <summary>
        /// The start date is mapped as an 8-character string column rather than a date type. Any
        /// ordering or comparison of dates is up to the caller.
        /// </summary>
        [KbmField("REG_DATE_DEB", FieldType.String, 8)]
        private string private_dDateDeb = null;
        public string dDateDeb
        {
            get
            {
                // Same read rule as sLibelle: an unset start date reads as "", never null. Callers
                // test for "" to detect a missing date.
                if (!string.IsNullOrEmpty(this.private_dDateDeb)) return this.private_dDateDeb;
                else return "";
            }
            set
            {
                // Setting null and setting "" leave the same state. In both cases the getter then
                // returns "".
                if (value == null) value = "";
                this.private_dDateDeb = value;
            }
        }
        #endregion

        #region dDateFin
        /// <summary>
        /// The end date follows the same string mapping as dDateDeb. This class does not check that
        /// the end comes after the start.
        /// </summary>
        [KbmField("REG_DATE_FIN", FieldType.String, 8)]
        private string private_dDateFin = null;
        public string dDateFin
        {
            get
            {
                // An unset end date reads as "", so code that treats "" as an open end works
                // whether the value was never set or was set to null.
                if (!string.IsNullOrEmpty(this.private_dDateFin)) return this.private_dDateFin;
                else return "";
            }
            set
            {
                // Null becomes "" here, as for every other string property of the class.
                if (value == null) value = "";
                this.private_dDateFin = value;
            }
        }
        #endregion

        //----- bSoumisCot --------------------------------------------------------
        [KbmField("REG_B_SOUMIS_COT", FieldType.Bool)]
        public bool bSoumisCot { get; set; }

        //----- iModeCalcul --------------------------------------------------------
        [KbmField("REG_I_MODE_CALCUL", FieldType.Int)]
        public int iModeCalcul { get; set; }

        //----- bProrataEs --------------------------------------------------------
        [KbmField("REG_B_PRORATA_ES", FieldType.Bool)]
        public bool bProrataEs { get; set; }

        //----- bProrataAbs --------------------------------------------------------
        [KbmField("REG_B_PRORATA_ABS", FieldType.Bool)]
        public bool bProrataAbs { get; set; }

        //----- bProrataTpsPart --------------------------------------------------------
        [KbmField("REG_B_PRORATA_TPS_PART", FieldType.Bool)]
        public bool bProrataTpsPart { get; set; }

        #region sLibBul
        /// <summary>
        /// This label has its own column, separate from sLibelle, and shares the same declared
        /// width of 50.
        /// </summary>
        [KbmField("REG_LIB_BUL", FieldType.String, 50)]
        private string private_sLibBul = null;
        public string sLibBul
        {
            get
            {
                // Both null and "" read back as "". The two cases cannot be told apart through the
                // property.
                if (!string.IsNullOrEmpty(this.private_sLibBul)) return this.private_sLibBul;
                else return "";
            }
            set
            {
                // Normalising here keeps the backing field non-null once any value has been
                // assigned.
                if (value == null) value = "";
                this.private_sLibBul = value;
            }
        }
        #endregion

        //----- bDepartSal --------------------------------------------------------
        [KbmField("REG_B_DEPART_SAL", FieldType.Bool)]
        public bool bDepartSal { get; set; }

        //----- bBasculeCp --------------------------------------------------------
        [KbmField("REG_B_BASCULE_CP", FieldType.Bool)]
        public bool bBasculeCp { get; set; }

        //----- bJanvier --------------------------------------------------------
        [KbmField("REG_B_JANVIER", FieldType.Bool)]
        public bool bJanvier { get; set; }
        //----- bFevrier --------------------------------------------------------
        [KbmField("REG_B_FEVRIER", FieldType.Bool)]
        public bool bFevrier { get; set; }
        //----- bMars --------------------------------------------------------
        [KbmField("REG_B_MARS", FieldType.Bool)]
        public bool bMars { get; set; }
        //----- bAvril --------------------------------------------------------
        [KbmField("REG_B_AVRIL", FieldType.Bool)]
        public bool bAvril { get; set; }
        //----- bMai --------------------------------------------------------
        [KbmField("REG_B_MAI", FieldType.Bool)]
        public bool bMai { get; set; }
        //----- bJuin --------------------------------------------------------
        [KbmField("REG_B_JUIN", FieldType.Bool)]
        public bool bJuin { get; set; }
        //----- bJuillet --------------------------------------------------------
        [KbmField("REG_B_JUILLET", FieldType.Bool)]
        public bool bJuillet { get; set; }
        //----- bAout --------------------------------------------------------
        [KbmField("REG_B_AOUT", FieldType.Bool)]
        public bool bAout { get; set; }
        //----- bSeptembre --------------------------------------------------------
        [KbmField("REG_B_SEPTEMBRE", FieldType.Bool)]
        public bool bSeptembre { get; set; }
        //----- bOctobre --------------------------------------------------------
        [KbmField("REG_B_OCTOBRE", FieldType.Bool)]
        public bool bOctobre { get; set; }
        //----- bNovembre --------------------------------------------------------
        [KbmField("REG_B_NOVEMBRE", FieldType.Bool)]
        public bool bNovembre { get; set; }
        //----- bDecembre --------------------------------------------------------
        [KbmField("REG_B_DECEMBRE", FieldType.Bool)]
        public bool bDecembre { get; set; }

        //----- idIdLien --------------------------------------------------------
        [KbmField("REG_ID_LIEN", FieldType.Int)]
        public int idIdLien { get; set; }
        //----- iArrondi --------------------------------------------------------
        [KbmField("REG_I_ARRONDI", FieldType.Int)]
        public int iArrondi { get; set; }

        #region sCommentaire
        /// <summary>
        /// This column is declared as MemoBinary with a size of 65536, unlike the plain String
        /// columns elsewhere in the class. Within this class that size is only attribute metadata.
        /// </summary>
        [KbmField("REG_MEMO_COMMENTAIRE", FieldType.MemoBinary, 65536)]
        private string private_sCommentaire = null;
        public string sCommentaire
        {
            get
            {
                // An empty or unset comment reads as "".
                if (!string.IsNullOrEmpty(this.private_sCommentaire)) return this.private_sCommentaire;
                else return "";
            }
            set
            {
                // Null becomes "" before storage, so copying this value to a record never hands it
                // a null comment from this class.
                if (value == null) value = "";
                this.private_sCommentaire = value;
            }
        }
        #endregion
        //----- iCode --------------------------------------------------------
        [KbmField("REG_I_CODE", FieldType.Int)]
        public int? iCode { get; set; }

        //----- idOrg --------------------------------------------------------
        [KbmField("ORG_ID", FieldType.Int)]
        public int idOrg { get; set; }

        //----- bDansCalculHs --------------------------------------------------------
        [KbmField("REG_B_DANS_CALCUL_HS", FieldType.Bool)]
        public bool bDansCalculHs { get; set; }

        //----- iChoix1 --------------------------------------------------------
        [KbmField("REG_I_CHOIX_1", FieldType.Int)]
        public int iChoix1 { get; set; }
        //----- iChoix2 --------------------------------------------------------
        [KbmField("REG_I_CHOIX_2", FieldType.Int)]
        public int iChoix2 { get; set; }

        //----- bProvCp --------------------------------------------------------
        [KbmField("REG_B_PROV_CP", FieldType.Bool)]
        public bool bProvCp { get; set; }

        //----- iAppreciation --------------------------------------------------------
        [KbmField("REG_I_APPRECIATION", FieldType.Int)]
        public int iAppreciation { get; set; }

        //----- iModeCalculProrata --------------------------------------------------------
        [KbmField("REG_I_MODE_CALCUL_PRORATA", FieldType.Int)]
        public int iModeCalculProrata { get; set; }
        //----- iTypeScenario --------------------------------------------------------
        [KbmField("REG_I_TYPE_SCENARIO", FieldType.Int)]
        public int iTypeScenario { get; set; }
        //----- bAffectSal --------------------------------------------------------
        [KbmField("REG_B_AFFECT_SAL", FieldType.Bool)]
        public bool bAffectSal { get; set; }
        //----- bDeductBul --------------------------------------------------------
        [KbmField("REG_B_DEDUCT_BUL", FieldType.Bool)]
        public bool bDeductBul { get; set; }
        //----- iNbMensuel --------------------------------------------------------
        [KbmField("REG_I_NB_MENSUEL", FieldType.Int)]
        public int iNbMensuel { get; set; }
        //----- iTypeValeur --------------------------------------------------------
        [KbmField("REG_I_TYPE_VALEUR", FieldType.Int)]
        public int iTypeValeur { get; set; }
        //----- iCadre --------------------------------------------------------
        [KbmField("REG_I_CADRE", FieldType.Int)]
        public int iCadre { get; set; }
        //----- bBailSal --------------------------------------------------------
        [KbmField("REG_B_BAIL_SAL", FieldType.Bool)]
        public bool bBailSal { get; set; }
        //----- iOptionEval --------------------------------------------------------
        [KbmField("REG_I_OPTION_EVAL", FieldType.Int)]
        public int iOptionEval { get; set; }
        //----- bNecessiteService --------------------------------------------------------
        [KbmField("REG_B_NECESSITE_SERVICE", FieldType.Bool)]
        public bool bNecessiteService { get; set; }
        //----- bConjointsSal --------------------------------------------------------
        [KbmField("REG_B_CONJOINTS_SAL", FieldType.Bool)]
        public bool bConjointsSal { get; set; }
        //----- bRedevance --------------------------------------------------------
        [KbmField("REG_B_REDEVANCE", FieldType.Bool)]
        public bool bRedevance { get; set; }
        //----- bAutresCharges --------------------------------------------------------
        [KbmField("REG_B_AUTRES_CHARGES", FieldType.Bool)]
        public bool bAutresCharges { get; set; }
        //----- bBenefCp --------------------------------------------------------
        [KbmField("REG_B_BENEF_CP", FieldType.Bool)]
        public bool bBenefCp { get; set; }
        //----- bBenefAbsences --------------------------------------------------------
        [KbmField("REG_B_BENEF_ABSENCES", FieldType.Bool)]
        public bool bBenefAbsences { get; set; }

        #region dDateVersOrigine
        /// <summary>
        /// This date follows the same 8-character string mapping and the same null-to-empty rule as
        /// the other date properties.
        /// </summary>
        [KbmField("REG_DATE_VERS_ORIGINE", FieldType.String, 8)]
        private string private_dDateVersOrigine = null;
        public string dDateVersOrigine
        {
            get
            {
                // The value reads as "" when unset, so its presence is detected by comparing with
                // "".
                if (!string.IsNullOrEmpty(this.private_dDateVersOrigine)) return this.private_dDateVersOrigine;
                else return "";
            }
            set
            {
                // A null written here is stored as "".
                if (value == null) value = "";
                this.private_dDateVersOrigine = value;
            }
        }
        #endregion

        //----- iTypeMoteur --------------------------------------------------------
        [KbmField("REG_I_TYPE_MOTEUR", FieldType.Int)]
        public int iTypeMoteur { get; set; }
        //----- iTypeAchat --------------------------------------------------------
        [KbmField("REG_I_TYPE_ACHAT", FieldType.Int)]
        public int iTypeAchat { get; set; }

        #region dDateMiseCircu
        /// <summary>
        /// This is another date held as an 8-character string. Its content is stored without any
        /// check.
        /// </summary>
        [KbmField("REG_DATE_MISE_CIRCU", FieldType.String, 8)]
        private string private_dDateMiseCircu = null;
        public string dDateMiseCircu
        {
            get
            {
                // The value reads as "" when nothing, or only null, has been assigned.
                if (!string.IsNullOrEmpty(this.private_dDateMiseCircu)) return this.private_dDateMiseCircu;
                else return "";
            }
            set
            {
                // Null is normalised to "" as in the other setters.
                if (value == null) value = "";
                this.private_dDateMiseCircu = value;
            }
        }
        #endregion

        #region sLibRetenuBul
        /// <summary>
        /// This label is mapped to its own 50-wide column, distinct from sLibBul.
        /// </summary>
        [KbmField("REG_LIB_RETENU_BUL", FieldType.String, 50)]
        private string private_sLibRetenuBul = null;
        public string sLibRetenuBul
        {
            get
            {
                // The value reads back as "" when unset.
                if (!string.IsNullOrEmpty(this.private_sLibRetenuBul)) return this.private_sLibRetenuBul;
                else return "";
            }
            set
            {
                // After any assignment the backing field holds a string, never null.
                if (value == null) value = "";
                this.private_sLibRetenuBul = value;
            }
        }
        #endregion
        //----- idIdLegal --------------------------------------------------------
        [KbmField("REG_ID_LEGAL", FieldType.Int)]
        public int idIdLegal { get; set; }
        //----- iProrataTempsPartiel --------------------------------------------------------
        [KbmField("REG_I_PRORATA_TEMPS_PARTIEL", FieldType.Int)]
        public int iProrataTempsPartiel { get; set; }

        //----- bMaintien --------------------------------------------------------
        [KbmField("REG_B_MAINTIEN", FieldType.Bool)]
        public bool bMaintien { get; set; }


        #endregion

        #region Tableaux des descendants

        /// <summary>
        /// Linked rules are held as BRIDATORegleDossier, not as stored records. Neither
        /// constructor fills this array or the other descendant arrays, and CopierValeursVersEnr
        /// writes none of them.
        /// </summary>
        public BRIDATORegleDossier[] reglesLiees { get; set; }
        /// <summary>
        /// These dependent arrays hold stored-record types directly. Each is a plain array, so a
        /// caller adding an entry has to assign a new array. A null array and an empty array stay
        /// distinct here.
        /// </summary>
        public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCondition_regle[] conditions { get; set; }
        public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrElt_regle_donnees[] eltsRegleDonnees { get; set; }
        public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrElt_regle_param[] eltsRegleParams { get; set; }
        /// <summary>
        /// Although named reglesCalcul, this holds BRIDATOEnrElt_regle_calcul records, not rule
        /// objects like reglesLiees.
        /// </summary>
        public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrElt_regle_calcul[] reglesCalcul { get; set; }
        /// <summary>
        /// The grid lines are held as records like the arrays above, and neither copy method reads
        /// or writes them.
        /// </summary>
        public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrLigne_grille[] lignesGrille { get; set; }
        /// <summary>
        /// Prorata en fct absences enregistrement
        /// </summary>
        public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrRu_prorata_abs[] rubriquesProrataAbs { get; set; }

        /// <summary>
        /// This descendant is typed with a class from the same namespace rather than a stored
        /// record. It is null unless assigned.
        /// </summary>
        public BRIDATOChequeVacance[] chequesVacances { get; set; }

        /// <summary>
        /// The versements are held as objects from the Epargne_salariale namespace. The name starts
        /// with a capital letter, unlike the other descendant properties.
        /// </summary>
        public BRIDATO.PaieExpert.Metier.Epargne_salariale.BRIDATOVersementEpargne[] Versements { get; set; }


        #region tables liens multiples Etab_regle et Ctt_regle
        /// <summary>
        /// This descendant starts the group of values tied to multiple link tables. Like the two id
        /// lists that follow, it starts as null.
        /// </summary>
        public BRIDATOValeur_frais_pro_perso[] valeursFraisProPersos { get; set; }

        /// <summary>
        /// idEtabltissement issus de la table Etab_regle 
        /// </summary>
        public List<int> IdsEtablissementsAffectes { get; set; }
        /// <summary>
        /// Idcontrats issus de la table Ctt_regle 
        /// </summary>
        public List<int> IdsCttsAffectes { get; set; }

        #endregion

        #endregion

        /// <summary>
        /// Copie des attributs dans un enr
        /// </summary>
        /// <param name="enr"></param>
        internal void CopierValeursVersEnr(ref BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrRegle enr)
        {
            // Every scalar except idId is written, so the target record keeps its own identifier.
            // Because enr is passed by ref, the assignments reach the caller's variable even if
            // BRIDATOEnrRegle is a value type. The order follows the copying constructor.
            enr.sLibelle = this.sLibelle;
            enr.iFamille = this.iFamille;
            enr.iType = this.iType;
            // Dates go back as the strings held here. After normalisation an unset date is written
            // as "" and not as null.
            enr.dDateDeb = this.dDateDeb;
            enr.dDateFin = this.dDateFin;
            enr.bSoumisCot = this.bSoumisCot;
            enr.iModeCalcul = this.iModeCalcul;
            enr.bProrataEs = this.bProrataEs;
            enr.bProrataAbs = this.bProrataAbs;
            enr.bProrataTpsPart = this.bProrataTpsPart;
            enr.sLibBul = this.sLibBul;
            enr.bDepartSal = this.bDepartSal;
            enr.bBasculeCp = this.bBasculeCp;
            enr.bJanvier = this.bJanvier;
            enr.bFevrier = this.bFevrier;
            enr.bMars = this.bMars;
            enr.bAvril = this.bAvril;
            enr.bMai = this.bMai;
            enr.bJuin = this.bJuin;
            enr.bJuillet = this.bJuillet;
            enr.bAout = this.bAout;
            enr.bSeptembre = this.bSeptembre;
            enr.bOctobre = this.bOctobre;
            enr.bNovembre = this.bNovembre;
            enr.bDecembre = this.bDecembre;
            enr.idIdLien = this.idIdLien;
            enr.iArrondi = this.iArrondi;
            // The comment is written through this class's getter, so the record receives "" when
            // no comment was set.
            enr.sCommentaire = this.sCommentaire;
            // A null iCode is passed on as null, so the record's nullable code is cleared, not set
            // to 0.
            enr.iCode = this.iCode;
            enr.idOrg = this.idOrg;
            enr.bDansCalculHs = this.bDansCalculHs;
            enr.iChoix1 = this.iChoix1;
            enr.iChoix2 = this.iChoix2;
            enr.bProvCp = this.bProvCp;
            enr.iAppreciation = this.iAppreciation;
            enr.iModeCalculProrata = this.iModeCalculProrata;
            enr.iTypeScenario = this.iTypeScenario;
            enr.bAffectSal = this.bAffectSal;
            enr.bDeductBul = this.bDeductBul;
            enr.iNbMensuel = this.iNbMensuel;
            enr.iTypeValeur = this.iTypeValeur;
            enr.iCadre = this.iCadre;
            enr.bBailSal = this.bBailSal;
            enr.iOptionEval = this.iOptionEval;
            enr.bNecessiteService = this.bNecessiteService;
            enr.bConjointsSal = this.bConjointsSal;
            enr.bRedevance = this.bRedevance;
            enr.bAutresCharges = this.bAutresCharges;
            enr.bBenefCp = this.bBenefCp;
            enr.bBenefAbsences = this.bBenefAbsences;
            enr.dDateVersOrigine = this.dDateVersOrigine;
            enr.iTypeMoteur = this.iTypeMoteur;
            enr.iTypeAchat = this.iTypeAchat;
            enr.dDateMiseCircu = this.dDateMiseCircu;
            enr.sLibRetenuBul = this.sLibRetenuBul;
            enr.idIdLegal = this.idIdLegal;
            enr.iProrataTempsPartiel = this.iProrataTempsPartiel;
            // This is the last copied value. The dependent arrays and the establishment and
            // contract id lists are left unchanged on the record, so saving them has to be handled
            // separately.
            enr.bMaintien = this.bMaintien;

        }
    }
}
