using BRIDATO.PaieExpert.Gestion.Dossier;
using Bridato.UtilsDivers;
using System;
using System.ComponentModel;

namespace BRIDATO.PaieExpert.Metier.Epargne_salariale
{
    /// <summary>
    /// Définition d'un versement d'épargne
    /// </summary>
    public class BRIDATOVersementEpargne
    {
        #region Enumerations

        /// <summary>
        /// Liste des types de règle pour le versement de participation
        /// </summary>
        [TailleEnChaineAttribute(1)]
        public enum ListeTypeVersementsParticipation
        {
            /// <summary>
            /// Versement vers PEE
            /// </summary>
            [Description("Versement PEE")]
            VersementPEE = 941,
            /// <summary>
            /// Versement vers PEI
            /// </summary>
            [Description("Versement PEI")]
            VersementPEI = 942,
            /// <summary>
            /// Versement vers PEG
            /// </summary>
            [Description("Versement PEG")]
            VersementPEG = 943,
            /// <summary>
            /// Versement vers PERCO
            /// </summary>
            [Description("Versement PERCO")]
            VersementPERCO = 944,
            /// <summary>
            /// Versement vers PERCOI
            /// </summary>
            [Description("Versement PERCOI")]
            VersementPERCOI = 945,
            /// <summary>
            /// Versement vers PERE-CO
            /// </summary>
            [Description("Versement PERE-CO")]
            VersementPERE_CO = 946,
            /// <summary>
            /// Versement vers CCB
            /// </summary>
            [Description("CCB")]
            CCB = 932
        }

        /// <summary>
        /// Liste des types de règle pour le versement volontaire salariés
        /// </summary>
        public enum ListeTypeVersementsVolontairesSalaries
        {
            /// <summary>
            /// Versement vers PEE
            /// </summary>
            [Description("Versement PEE")]
            VersementPEE = 990,
            /// <summary>
            /// Versement vers PEI
            /// </summary>
            [Description("Versement PEI")]
            VersementPEI = 991,
            /// <summary>
            /// Versement vers PEG
            /// </summary>
            [Description("Versement PEG")]
            VersementPEG = 992,
            /// <summary>
            /// Versement vers PERCO
            /// </summary>
            [Description("Versement PERCO")]
            VersementPERCO = 993,
            /// <summary>
            /// Versement vers PERCOI
            /// </summary>
            [Description("Versement PERCOI")]
            VersementPERCOI = 994,
            /// <summary>
            /// Versement vers PERE-CO
            /// </summary>
            [Description("Versement PERE-CO")]
            VersementPERE_CO = 995,
        }

        /// <summary>
        /// Liste des types de règle pour le versement unilatéraux employeur
        /// </summary>
        public enum ListeTypeVersementsUnilaterauxEmployeur
        {
            /// <summary>
            /// Versement vers PEE
            /// </summary>
            [Description("Versement PEE")]
            VersementPEE = 1004,
            /// <summary>
            /// Versement vers PEI
            /// </summary>
            [Description("Versement PEI")]
            VersementPEI = 1005,
            /// <summary>
            /// Versement vers PEG
            /// </summary>
            [Description("Versement PEG")]
            VersementPEG = 1006,
            /// <summary>
            /// Versement vers PERCO
            /// </summary>
            [Description("Versement PERCO")]
            VersementPERCO = 1007,
            /// <summary>
            /// Versement vers PERCOI
            /// </summary>
            [Description("Versement PERCOI")]
            VersementPERCOI = 1008,
            /// <summary>
            /// Versement vers PERE-CO
            /// </summary>
            [Description("Versement PERE-CO")]
            VersementPERE_CO = 1009,
        }

        /// <summary>
        /// Liste des types de règle pour le versement intéressement
        /// </summary>
        public enum ListeTypeVersementsInteressement
        {
            /// <summary>
            /// Versement vers PEE
            /// </summary>
            [Description("Versement PEE")]
            VersementPEE = 975,
            /// <summary>
            /// Versement vers PEI
            /// </summary>
            [Description("Versement PEI")]
            VersementPEI = 976,
            /// <summary>
            /// Versement vers PEG
            /// </summary>
            [Description("Versement PEG")]
            VersementPEG = 977,
            /// <summary>
            /// Versement vers PERCO
            /// </summary>
            [Description("Versement PERCO")]
            VersementPERCO = 978,
            /// <summary>
            /// Versement vers PERCOI
            /// </summary>
            [Description("Versement PERCOI")]
            VersementPERCOI = 979,
            /// <summary>
            /// Versement vers PERE-CO
            /// </summary>
            [Description("Versement PERE-CO")]
            VersementPERE_CO = 980,
            /// <summary>
            /// Versement vers CCB
            /// </summary>
            [Description("CCB")]
            CCB = 930,
        }

        /// <summary>
        /// Liste des types de règle pour le versement PPV
        /// </summary>
        public enum ListeTypeVersementsPPV
        {
            /// <summary>
            /// Versement PEE
            /// </summary>
            [Description("Versement PEE")]
            VersementPEE = 987,
            /// <summary>
            /// Versement PERCO
            /// </summary>
            [Description("Versement PERCO")]
            VersementPERCO = 988,
            /// <summary>
            /// Versement PERE-CO
            /// </summary>
            [Description("Versement PERE-CO")]
            VersementPERE_CO = 989
        }

        #endregion Enumerations


        #region Propriétés

        /// <summary>
        /// Id du versement
        /// </summary>
        public int idId { get; set; }

        /// <summary>
        /// Lien avec la règle type
        /// </summary>
        public int idIdLien { get; set; }

        /// <summary>
        /// Libellé du versement
        /// </summary>
        public string sLibelle { get; set; }

        /// <summary>
        /// Mode de calcul
        /// </summary>
        public int iModeCalcul { get; set; }

        /// <summary>
        /// Famille d'éléments du versement
        /// </summary>
        public int iFamille { get; set; }

        /// <summary>
        /// Type du versement
        /// </summary>
        public int iType { get; set; }

        /// <summary>
        /// This is the only nullable number in the class. It stays null after the parameterless
        /// constructor, and the other constructor takes whatever the record carries.
        /// </summary>
        public int? iCode { get; set; }

        /// <summary>
        /// Lien avec le bulletin
        /// </summary>
        public string sLibBul { get; set; }

        /// <summary>
        /// Type du scénario
        /// </summary>
        public int iTypeScenario { get; set; }

        /// <summary>
        /// Calcul applique à tous les salariés
        /// </summary>
        public bool bAffectSal { get; set; }

        /// <summary>
        /// Applique du
        /// </summary>
        public DateTime? dDateDeb { get; set; }

        /// <summary>
        /// Calcul le mois N le mois de janvier
        /// </summary>
        public bool bJanvier { get; set; }

        /// <summary>
        /// Calcul le mois N le mois de fevrier
        /// </summary>
        public bool bFevrier { get; set; }

        /// <summary>
        /// Calcul le mois N le mois de mars
        /// </summary>
        public bool bMars { get; set; }

        /// <summary>
        /// Calcul le mois N le mois d'avril
        /// </summary>
        public bool bAvril { get; set; }

        /// <summary>
        /// Calcul le mois N le mois de mai
        /// </summary>
        public bool bMai { get; set; }

        /// <summary>
        /// Calcul le mois N le mois de juin
        /// </summary>
        public bool bJuin { get; set; }

        /// <summary>
        /// Calcul le mois N le mois de juillet
        /// </summary>
        public bool bJuillet { get; set; }

        /// <summary>
        /// Calcul le mois N le mois d'aout
        /// </summary>
        public bool bAout { get; set; }

        /// <summary>
        /// Calcul le mois N le mois de septembre
        /// </summary>
        public bool bSeptembre { get; set; }

        /// <summary>
        /// Calcul le mois N le mois d'octobre
        /// </summary>
        public bool bOctobre { get; set; }

        /// <summary>
        /// Calcul le mois N le mois de novembre
        /// </summary>
        public bool bNovembre { get; set; }

        /// <summary>
        /// Calcul le mois N le mois de décembre
        /// </summary>
        public bool bDecembre { get; set; }

        /// <summary>
        /// Tableau des éléments associés à la règle
        /// </summary>
        public BRIDATOEnrElt_regle_donnees[] eltsRegleDonnees { get; set; }

        /// <summary>
        /// Tableau des éléments associés à la règle
        /// </summary>
        public BRIDATOEnrElt_regle_param[] eltsRegleParams { get; set; }

        /// <summary>
        /// Tableau des ids des établissements qui sont affectés à la règle
        /// </summary>
        public int[] idsEtabsAffectes { get; set; }

        #endregion Propriétés


        #region Constructeur

        /// <summary>
        /// Constructeur sans paramètres pour la désérialisation du json (WebApi)
        /// </summary>
        public BRIDATOVersementEpargne()
        {
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="enr"></param>
        /// <param name="regleDonnees"></param>
        /// <param name="regleParams"></param>
        /// <param name="idsEtabs"></param>
        public BRIDATOVersementEpargne(BRIDATOEnrRegle enr, BRIDATOEnrElt_regle_donnees[] regleDonnees, BRIDATOEnrElt_regle_param[] regleParams, int[] idsEtabs)
        {
            // Copies the record field by field. enr must not be null, or this first read throws a
            // NullReferenceException. sLibBul, iTypeScenario, bAffectSal and dDateDeb are never
            // set here, so they keep their defaults (null, 0, false and null) until a caller
            // assigns them.
            this.idId = enr.idId;
            // Both ids are copied as they are, so the versement keeps the identity and rule link
            // of the record it was built from. Neither id is checked here.
            this.idIdLien = enr.idIdLien;
            this.sLibelle = enr.sLibelle;
            // A mode of 0 in the record becomes 3, and any other value is kept, including a
            // negative one. For example, a record with iModeCalcul = 0 gives 3 and one with 2
            // gives 2. A versement built here therefore never has mode 0, while one built by the
            // parameterless constructor starts at 0.
            this.iModeCalcul = enr.iModeCalcul == 0 ? 3 : enr.iModeCalcul;
            this.iFamille = enr.iFamille;
            this.iType = enr.iType;
            this.iCode = enr.iCode;
            // The twelve month flags are copied one to one, January to December. Each flag is read
            // only from its own month on the record, so any mix passes through unchanged,
            // including all false. A month left out here would silently stay false.
            this.bJanvier = enr.bJanvier;
            this.bFevrier = enr.bFevrier;
            this.bMars = enr.bMars;
            this.bAvril = enr.bAvril;
            this.bMai = enr.bMai;
            this.bJuin = enr.bJuin;
            this.bJuillet = enr.bJuillet;
            this.bAout = enr.bAout;
            this.bSeptembre = enr.bSeptembre;
            this.bOctobre = enr.bOctobre;
            this.bNovembre = enr.bNovembre;
            this.bDecembre = enr.bDecembre;
            // The three arrays are stored by reference, not copied. Later changes the caller makes
            // to these arrays show up in this versement, and the other way round. Null arrays stay
            // null and are not replaced with empty ones.
            this.eltsRegleDonnees = regleDonnees;
            this.eltsRegleParams = regleParams;
            this.idsEtabsAffectes = idsEtabs;
        }

        #endregion Constructeur
    }
}
