/*
 * Holds one professional-expense record in memory, with one private field per column and a public
 * property over each field. Every setter compares the new value with the stored one. Only when
 * they differ does it store the value and call AjouteHistoriqueModification with the backing
 * field's name, so assigning the same value again records nothing. The three label setters also
 * turn null into "" and cut text to 50 characters, the same limit as the tailleMax on their
 * columns. getTypeBRIDATOTable ties the record to BRIDATOTableFrais_pros, and the nested enums
 * list the coded choices with a Description text on each member.
 */
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    using System;
    using System.ComponentModel;
    using Bridato.UtilsDivers;
    using BRIDATO.SQL;

    /// <summary>frais professionnels</summary>
    [BRIDATOAttributTableBdd( "FRAIS_PROS", false )]
    public class BRIDATOEnrFrais_pros
        : BRIDATOEnr
    {
        #region champs
        /// <summary>
        /// In each attribute the first argument is the column name, which differs from the field
        /// name. The setters pass the field name, not the column name, to
        /// AjouteHistoriqueModification. FPR_ID is the only column whose second argument is true.
        /// </summary>
        [BRIDATOAttributRubriqueBdd( "FPR_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE )]
        private int private_idId;
        [BRIDATOAttributRubriqueBdd( "FPR_I_TYPE_FRAIS_PROS", false, "0" )]
        private int private_iTypeFraisPros;
        [BRIDATOAttributRubriqueBdd( "FPR_I_LOCALISATION", false, "0" )]
        private int private_iLocalisation;
        [BRIDATOAttributRubriqueBdd( "FPR_I_NATURE_INDEMNITE", false, "0" )]
        private int private_iNatureIndemnite;
        [BRIDATOAttributRubriqueBdd( "FPR_I_TYPE_INDEM", false, "0" )]
        private int private_iTypeIndem;
        [BRIDATOAttributRubriqueBdd( "FPR_I_MODE_CALCUL", false, "0" )]
        private int private_iModeCalcul;
        /// <summary>
        /// This amount is the only nullable field and the only column marked colonneNull, so null
        /// is a distinct state here, not the same as 0.
        /// </summary>
        [BRIDATOAttributRubriqueBdd( "FPR_R_MONTANT_FIXE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, colonneNull: true )]
        private double? private_rMontantFixe;
        /// <summary>
        /// Unlike the other flags, FPR_B_REPAS_TRAVAIL takes ACDSQLConst.AUCUNE rather than "true"
        /// as its third argument.
        /// </summary>
        [BRIDATOAttributRubriqueBdd( "FPR_B_REPAS_TRAVAIL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE )]
        private bool private_bRepasTravail;
        [BRIDATOAttributRubriqueBdd( "FPR_B_REPAS_RESTAURANT", false, "true" )]
        private bool private_bRepasRestaurant;
        [BRIDATOAttributRubriqueBdd( "FPR_B_REPAS_HORS_LOCAUX", false, "true" )]
        private bool private_bRepasHorsLocaux;
        [BRIDATOAttributRubriqueBdd( "FPR_B_INDEM_HERBEGEMENT", false, "true" )]
        private bool private_bIndemHerbegement;
        [BRIDATOAttributRubriqueBdd( "FPR_B_INDEM_LOGEMENT", false, "true" )]
        private bool private_bIndemLogement;
        /// <summary>
        /// Twelve independent month flags follow, from FPR_B_JANVIER to FPR_B_DECEMBRE. Each has
        /// "true" as its third argument, like the meal and allowance flags above.
        /// </summary>
        [BRIDATOAttributRubriqueBdd( "FPR_B_JANVIER", false, "true" )]
        private bool private_bJanvier;
        [BRIDATOAttributRubriqueBdd( "FPR_B_FEVRIER", false, "true" )]
        private bool private_bFevrier;
        [BRIDATOAttributRubriqueBdd( "FPR_B_MARS", false, "true" )]
        private bool private_bMars;
        [BRIDATOAttributRubriqueBdd( "FPR_B_AVRIL", false, "true" )]
        private bool private_bAvril;
        [BRIDATOAttributRubriqueBdd( "FPR_B_MAI", false, "true" )]
        private bool private_bMai;
        [BRIDATOAttributRubriqueBdd( "FPR_B_JUIN", false, "true" )]
        private bool private_bJuin;
        [BRIDATOAttributRubriqueBdd( "FPR_B_JUILLET", false, "true" )]
        private bool private_bJuillet;
        [BRIDATOAttributRubriqueBdd( "FPR_B_AOUT", false, "true" )]
        private bool private_bAout;
        [BRIDATOAttributRubriqueBdd( "FPR_B_SEPTEMBRE", false, "true" )]
        private bool private_bSeptembre;
        [BRIDATOAttributRubriqueBdd( "FPR_B_OCTOBRE", false, "true" )]
        private bool private_bOctobre;
        [BRIDATOAttributRubriqueBdd( "FPR_B_NOVEMBRE", false, "true" )]
        private bool private_bNovembre;
        [BRIDATOAttributRubriqueBdd( "FPR_B_DECEMBRE", false, "true" )]
        private bool private_bDecembre;
        /// <summary>
        /// ETAB_ID and CTT_ID are the only columns here without the FPR_ prefix; idEtab and idCtt
        /// read and write them.
        /// </summary>
        [BRIDATOAttributRubriqueBdd( "ETAB_ID", false, "0" )]
        private int private_idEtab;
        [BRIDATOAttributRubriqueBdd( "CTT_ID", false, "0" )]
        private int private_idCtt;
        /// <summary>
        /// The tailleMax of 50 on the three label columns is the same length the label setters
        /// enforce by truncation.
        /// </summary>
        [BRIDATOAttributRubriqueBdd( "FPR_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE, tailleMax: 50 )]
        private string private_sLibelle = "";
        [BRIDATOAttributRubriqueBdd( "FPR_LIBELLE_BUL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE, tailleMax: 50 )]
        private string private_sLibelleBul = "";
        [BRIDATOAttributRubriqueBdd( "FPR_LIBELLE_FORFAIT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE, tailleMax: 50 )]
        private string private_sLibelleForfait = "";
        #endregion

        /// <summary>Types de frais professionnels</summary>
        public int iTypeFraisPros
        {
            // The value is kept as a plain int; no code here checks it against the TypeFraisPros
            // enum, so any integer is stored.
            get { return private_iTypeFraisPros; }
            set
            {
                if ( value != private_iTypeFraisPros )
                {
                    private_iTypeFraisPros = value;
                    // The literal is the backing field's own name; if the field is renamed, this
                    // string must be renamed too for the two to keep matching.
                    AjouteHistoriqueModification( "private_iTypeFraisPros" );
                }
            }
        }

        #region Onglet infos

        /// <summary>Libellé (bulletin de paie)</summary>
        public string sLibelle
        {
            get { return private_sLibelle; }
            set
            {
                // Null and "" are both turned into "", so this setter never stores null, and
                // setting null over an empty label records no modification.
                if ( string.IsNullOrEmpty( value ) )
                {
                    value = "";
                }
                // The comparison uses the value before truncation. If the stored label already
                // equals the first 50 characters of a 60-character text, assigning that text still
                // passes this test, stores the same 50 characters and records a modification.
                if ( value != private_sLibelle )
                {
                    if ( !string.IsNullOrEmpty( value ) && value.Length > 50 )
                    {
                        // Example: a 73-character label keeps characters 0 to 49, giving length
                        // 50; texts of 50 characters or fewer pass unchanged.
                        value = value.Substring( 0, 50 );
                    }
                    private_sLibelle = value;
                    AjouteHistoriqueModification( "private_sLibelle" );
                }
            }
        }

        /// <summary>Libellé bulletin de paie</summary>
        public string sLibelleBul
        {
            get { return private_sLibelleBul; }
            set
            {
                if ( string.IsNullOrEmpty( value ) )
                {
                    value = "";
                }
                // sLibelleBul follows the same order as sLibelle: null becomes "", then the change
                // test, then the cut to 50 characters.
                if ( value != private_sLibelleBul )
                {
                    if ( !string.IsNullOrEmpty( value ) && value.Length > 50 )
                    {
                        value = value.Substring( 0, 50 );
                    }
                    private_sLibelleBul = value;
                    AjouteHistoriqueModification( "private_sLibelleBul" );
                }
            }
        }

        /// <summary>Libellé du forfait</summary>
        public string sLibelleForfait
        {
            get { return private_sLibelleForfait; }
            set
            {
                if ( string.IsNullOrEmpty( value ) )
                {
                    value = "";
                }
                // The forfait label uses the same steps, so the same case applies: a long text
                // whose first 50 characters equal the stored value is still logged as a change.
                if ( value != private_sLibelleForfait )
                {
                    if ( !string.IsNullOrEmpty( value ) && value.Length > 50 )
                    {
                        value = value.Substring( 0, 50 );
                    }
                    private_sLibelleForfait = value;
                    AjouteHistoriqueModification( "private_sLibelleForfait" );
                }
            }
        }
        #endregion

        #region Onglet paramétrage

        #region Paramétrage
        #region Détail
        #region Localisation
        public int iLocalisation
        {
            get { return private_iLocalisation; }
            set
            {
                // No range check: any integer, including 0 or a negative number, is accepted and
                // logged if it differs from the stored value.
                if ( value != private_iLocalisation )
                {
                    private_iLocalisation = value;
                    AjouteHistoriqueModification( "private_iLocalisation" );
                }
            }
        }
        #endregion

        #region Nature de l'indemnité
        public int iNatureIndemnite
        {
            get { return private_iNatureIndemnite; }
            set
            {
                // Like the other int settings, the nature code is stored as given, with no check
                // against NatureGrandDeplacement.
                if ( value != private_iNatureIndemnite )
                {
                    private_iNatureIndemnite = value;
                    AjouteHistoriqueModification( "private_iNatureIndemnite" );
                }
            }
        }
        #endregion

        #region Type d'indemnité
        public int iTypeIndem
        {
            get { return private_iTypeIndem; }
            set
            {
                if ( value != private_iTypeIndem )
                {
                    private_iTypeIndem = value;
                    AjouteHistoriqueModification( "private_iTypeIndem" );
                }
            }
        }
        #endregion

        #region Mode de calcul
        public int iModeCalcul
        {
            get { return private_iModeCalcul; }
            set
            {
                if ( value != private_iModeCalcul )
                {
                    private_iModeCalcul = value;
                    AjouteHistoriqueModification( "private_iModeCalcul" );
                }
            }
        }
        #endregion

        #region Montant fixe
        public double? rMontantFixe
        {
            get { return private_rMontantFixe; }
            set
            {
                // The != on double? compares nullable values: null against null counts as equal
                // and logs nothing, while null against 0.0 counts as different. Example: stored
                // 12.5, set 12.5 logs nothing; set null logs a change.
                if ( value != private_rMontantFixe )
                {
                    private_rMontantFixe = value;
                    AjouteHistoriqueModification( "private_rMontantFixe" );
                }
            }
        }
        #endregion

        #region Repas travail
        public bool bRepasTravail
        {
            get
            {
                return private_bRepasTravail;
            }
            set
            {
                // Each bool setter logs only a real flip, from false to true or from true to
                // false.
                if ( value != private_bRepasTravail )
                {
                    private_bRepasTravail = value;
                    AjouteHistoriqueModification( "private_bRepasTravail" );
                }
            }
        }
        #endregion

        #region Repas Restaurant
        public bool bRepasRestaurant
        {
            get
            {
                return private_bRepasRestaurant;
            }
            set
            {
                if ( value != private_bRepasRestaurant )
                {
                    private_bRepasRestaurant = value;
                    AjouteHistoriqueModification( "private_bRepasRestaurant" );
                }
            }
        }
        #endregion

        #region Repas hors locaux
        public bool bRepasHorsLocaux
        {
            get
            {
                return private_bRepasHorsLocaux;
            }
            set
            {
                if ( value != private_bRepasHorsLocaux )
                {
                    private_bRepasHorsLocaux = value;
                    AjouteHistoriqueModification( "private_bRepasHorsLocaux" );
                }
            }
        }
        #endregion

        #region Indemnité héberegement
        public bool bIndemHerbegement
        {
            get
            {
                return private_bIndemHerbegement;
            }
            set
            {
                if ( value != private_bIndemHerbegement )
                {
                    private_bIndemHerbegement = value;
                    AjouteHistoriqueModification( "private_bIndemHerbegement" );
                }
            }
        }
        #endregion

        #region Indemnité logement
        public bool bIndemLogement
        {
            get
            {
                return private_bIndemLogement;
            }
            set
            {
                if ( value != private_bIndemLogement )
                {
                    private_bIndemLogement = value;
                    AjouteHistoriqueModification( "private_bIndemLogement" );
                }
            }
        }
        #endregion
        #endregion

        #region Mois d'application
        #region Janvier
        public bool bJanvier
        {
            get
            {
                return private_bJanvier;
            }
            set
            {
                // The month flags are independent: nothing in this record requires any particular
                // number of months to be true.
                if ( value != private_bJanvier )
                {
                    private_bJanvier = value;
                    AjouteHistoriqueModification( "private_bJanvier" );
                }
            }
        }
        #endregion

        #region Fevrier
        public bool bFevrier
        {
            get
            {
                return private_bFevrier;
            }
            set
            {
                if ( value != private_bFevrier )
                {
                    private_bFevrier = value;
                    AjouteHistoriqueModification( "private_bFevrier" );
                }
            }
        }
        #endregion

        #region Mars
        public bool bMars
        {
            get
            {
                return private_bMars;
            }
            set
            {
                if ( value != private_bMars )
                {
                    private_bMars = value;
                    AjouteHistoriqueModification( "private_bMars" );
                }
            }
        }
        #endregion

        #region Avril
        public bool bAvril
        {
            get
            {
                return private_bAvril;
            }
            set
            {
                if ( value != private_bAvril )
                {
                    private_bAvril = value;
                    AjouteHistoriqueModification( "private_bAvril" );
                }
            }
        }
        #endregion

        #region Mai
        public bool bMai
        {
            get
            {
                return private_bMai;
            }
            set
            {
                if ( value != private_bMai )
                {
                    private_bMai = value;
                    AjouteHistoriqueModification( "private_bMai" );
                }
            }
        }
        #endregion

        #region Juin
        public bool bJuin
        {
            get
            {
                return private_bJuin;
            }
            set
            {
                if ( value != private_bJuin )
                {
                    private_bJuin = value;
                    AjouteHistoriqueModification( "private_bJuin" );
                }
            }
        }
        #endregion

        #region Juillet
        public bool bJuillet
        {
            get
            {
                return private_bJuillet;
            }
            set
            {
                if ( value != private_bJuillet )
                {
                    private_bJuillet = value;
                    AjouteHistoriqueModification( "private_bJuillet" );
                }
            }
        }
        #endregion

        #region Aout
        public bool bAout
        {
            get
            {
                return private_bAout;
            }
            set
            {
                if ( value != private_bAout )
                {
                    private_bAout = value;
                    AjouteHistoriqueModification( "private_bAout" );
                }
            }
        }
        #endregion

        #region Septembre
        public bool bSeptembre
        {
            get
            {
                return private_bSeptembre;
            }
            set
            {
                if ( value != private_bSeptembre )
                {
                    private_bSeptembre = value;
                    AjouteHistoriqueModification( "private_bSeptembre" );
                }
            }
        }
        #endregion

        #region Octobre
        public bool bOctobre
        {
            get
            {
                return private_bOctobre;
            }
            set
            {
                if ( value != private_bOctobre )
                {
                    private_bOctobre = value;
                    AjouteHistoriqueModification( "private_bOctobre" );
                }
            }
        }
        #endregion

        #region Novembre
        public bool bNovembre
        {
            get
            {
                return private_bNovembre;
            }
            set
            {
                if ( value != private_bNovembre )
                {
                    private_bNovembre = value;
                    AjouteHistoriqueModification( "private_bNovembre" );
                }
            }
        }
        #endregion

        #region Decembre
        public bool bDecembre
        {
            get
            {
                return private_bDecembre;
            }
            set
            {
                if ( value != private_bDecembre )
                {
                    private_bDecembre = value;
                    AjouteHistoriqueModification( "private_bDecembre" );
                }
            }
        }
        #endregion
        #endregion
        #endregion

        #endregion

        #region Propriétés Mod-PD
        /// <summary>Agence rattachée (FP)</summary>
        public int idEtab
        {
            get { return private_idEtab; }
            // Same change test on one line; 0 is compared like any other id and logged when it
            // replaces a different value.
            set { if ( value != private_idEtab ) { private_idEtab = value; AjouteHistoriqueModification( "private_idEtab" ); } }
        }

        /// <summary>Convention rattachée (FP)</summary>
        public int idCtt
        {
            get { return private_idCtt; }
            set { if ( value != private_idCtt ) { private_idCtt = value; AjouteHistoriqueModification( "private_idCtt" ); } }
        }
        #endregion

        /// <summary>Id de la table</summary>
        public int idId
        {
            get { return private_idId; }
            // The primary-key field is set through the same logged path as the data fields.
            set { if ( value != private_idId ) { private_idId = value; AjouteHistoriqueModification( "private_idId" ); } }
        }

        /// <summary>constructeur</summary>
        public BRIDATOEnrFrais_pros()
        {
        }

        /// <summary>recup le type de table associé</summary>
        public override Type getTypeBRIDATOTable()
        {
            // Returns the table's type, not an instance, linking this record class to
            // BRIDATOTableFrais_pros.
            return typeof( BRIDATOTableFrais_pros );
        }

        /// <summary>converti en string l'enregistrement</summary>
        public override string ToString()
        {
            // Only the id is rendered. A record with idId 42 prints "42" whatever its labels, and
            // a record whose id was never set prints "0".
            return private_idId.ToString();
        }

        #region Listes
        /// <summary>Type de limitation d'exonération des FP</summary>
        [TailleEnChaine( 2 )]
        public enum ListeLimiteExoFPAutres : int
        {
            /// <summary>
            /// Numbering starts at 1, so 0 is not a member of this enum.
            /// </summary>
            [Description( "Aucune" )]
            Aucune = 1,
            [Description( "Mensuelle" )]
            Mensuelle = 2,
            [Description( "Annuelle" )]
            Annuelle = 3,
        }

        /// <summary>Type de quantité des jours de télétravail (hebdo)</summary>
        [TailleEnChaine( 2 )]
        public enum ListeTypeQuantiteTeletravailHebdo : int
        {
            /// <summary>
            /// The weekly and monthly quantity enums share member names and numbers but are
            /// distinct nested types, so a value of one does not convert implicitly to the other.
            /// </summary>
            [Description( "Nombre de jours hebdo fixe" )]
            NbJoursFixe = 1,
            [Description( "Nombre de jours hebdo à saisir dans les variables" )]
            NbJoursVariables = 2,
        }

        /// <summary>Type de quantité des jours de télétravail (mensuel)</summary>
        [TailleEnChaine( 2 )]
        public enum ListeTypeQuantiteTeletravailMensuel : int
        {
            [Description( "Nombre de jours mensuel fixe" )]
            NbJoursFixe = 1,
            [Description( "Nombre de jours mensuel à saisir dans les variables" )]
            NbJoursVariables = 2,
        }

        /// <summary>Localisation du grand déplacement</summary>
        [TailleEnChaine( 2 )]
        public enum LocalisationGrandDeplacement : int
        {
            /// <summary>
            /// The Description text carries the display label, including the list of territories
            /// covered by Drom and Com.
            /// </summary>
            [Description( "Paris et départements 92-93-94" )]
            Paris = 1,
            [Description( "Métropole (autres départements)" )]
            Metropole = 2,
            [Description( "Martinique, Guadeloupe, Guyane, la Réunion, Mayotte, Saint-Pierre-et-Miquelon" )]
            Drom = 3,
            [Description( "Nouvelle-Calédonie, Wallis et Futuna, Polynésie française" )]
            Com = 4,
        }

        /// <summary>Mode de calcul des frais "Autres"</summary>
        [TailleEnChaine( 2 )]
        public enum ModeCalulFPAutres : int
        {
            /// <summary>
            /// Montant (1) and BaseValeur (2) are the two calculation modes named in the
            /// Description texts: an amount, or a base multiplied by a value.
            /// </summary>
            [Description( "Montant" )]
            Montant = 1,
            [Description( "Base x Valeur" )]
            BaseValeur = 2,
        }

        /// <summary>Nature de l'indemnité de grand déplacement</summary>
        [TailleEnChaine( 2 )]
        public enum NatureGrandDeplacement : int
        {
            /// <summary>
            /// Odd values are meals and even values are lodging with breakfast. They cover three
            /// periods in turn: the first 3 months, beyond the 3rd up to the 24th, and beyond the
            /// 24th up to the 72nd.
            /// </summary>
            [Description( "Repas pour les 3 premiers mois" )]
            Repas3Mois = 1,
            [Description( "Logement et petit déjeuner pour les 3 premiers mois" )]
            Logement3Mois = 2,
            [Description( "Repas au-delà du 3ème mois et jusqu'au 24ème mois" )]
            Repas24Mois = 3,
            [Description( "Logement et petit déjeuner au-delà du 3ème mois et jusqu'au 24ème mois" )]
            Logement24Mois = 4,
            [Description( "Repas au-delà du 24ème mois et jusqu'au 72ème mois" )]
            Repas72Mois = 5,
            [Description( "Logement et petit déjeuner au-delà du 24ème mois et jusqu'au 72ème mois" )]
            Logement72Mois = 6,
        }

        /// <summary>Types de frais professionnels</summary>
        [TailleEnChaine( 2 )]
        public enum TypeFraisPros : int
        {
            /// <summary>
            /// Autres is 0, the only member numbered 0 among these enums, the same number as the
            /// "0" given for FPR_I_TYPE_FRAIS_PROS.
            /// </summary>
            [Description( "Autres" )]
            Autres = 0,
            [Description( "Petit déplacement" )]
            PetitDeplacement = 1,
            [Description( "Grand déplacement" )]
            GrandDeplacement = 2,
            [Description( "Transport" )]
            Transport = 3,
            [Description( "Mobilité" )]
            Mobilite = 4,
            [Description( "Télétravail" )]
            Teletravail = 5,
        }

        /// <summary>Type d'indemnité pour télétravail</summary>
        [TailleEnChaine( 2 )]
        public enum TypeIndemniteTeletravail : int
        {
            /// <summary>
            /// Odd values are the plain indemnities and even values their group-agreement variants:
            /// 1 and 2 are daily, 3 and 4 monthly.
            /// </summary>
            [Description( "Indemnité journalière de télétravail" )]
            IndemJournaliere = 1,
            [Description( "Indemnité journalière de télétravail (accord de groupe)" )]
            IndemJournaliereAccord = 2,
            [Description( "Indemnité mensuelle de télétravail" )]
            IndemMensuelleJour = 3,
            [Description( "Indemnité mensuelle de télétravail (accord de groupe)" )]
            IndemMensuelleJourAccord = 4,
        }
        #endregion
    }
}
