using System;
using BRIDATO.SQL;
using BRIDATO.Util;
using Bridato.UtilsDivers;
using System.ComponentModel;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Fichier généré par le générateur de SQL 1.0.0
    /// Généré le 06/06/2016 08:24:23
    /// </summary>
    [BRIDATOAttributTableBdd("EVENEMENTS", false, false)]
    /// <summary>
    /// Objet BRIDATOEnrEvenements (Table EVENEMENTS)
    /// </summary>
    public class BRIDATOEnrEvenements : BRIDATOEnr
    {
        /// <summary>
        /// Constructeur de BRIDATOEnrEvenements
        /// </summary>
        public BRIDATOEnrEvenements()
            : base()
        {

        }

        /// <summary>
        /// Renvoie le type de la classe BRIDATOTableEvenements
        /// </summary>
        public override Type getTypeBRIDATOTable()
        {
            // Links this record type to its table class, so table-level operations on EVENEMENTS
            // resolve through BRIDATOTableEvenements.
            return typeof(BRIDATOTableEvenements);
        }

        /// <summary>
        /// Affiche l'objet en string
        /// </summary>
        /// <returns>
        /// La valeur de l'objet
        /// </returns>
        public override string ToString()
        {
            // Returns only the numeric key, so a record not yet given an id prints as "0", and two
            // records with the same id print the same.
            return private_idId.ToString();
        }

        /// <summary>
        /// Noms employés par la partie 004 pour l'état (EVTS_I_ETAT) et la plage (EVTS_I_PLAGE).
        /// </summary>
        public enum EtatEvt
        {
            ValideGestionnaire = (int)BRIDATOEnumEvenementsEtat.Cree,
            EnAtt = (int)BRIDATOEnumEvenementsEtat.EnAttente
        }

        public enum TypePlage
        {
            Journee = (int)BRIDATOEnumEvenementsPlage.JourneeEntiere
        }

        /// <summary>
        /// Enumeration sur la liste des cas Conges ou Absences qui peuvent être annulés 
        /// </summary>
        [TailleEnChaineAttribute(1)]
        public enum TypeCongeAbsenceAnnulation
        {
            /// <summary>
            /// The numeric values in this enum are the event codes themselves and are not
            /// contiguous, so never renumber a member or rely on declaration order. The same code
            /// appears under the same meaning in the other enums below, so a value can be cast from
            /// one enum to another by its integer.
            /// </summary>
            [Description("Congés payés Légaux")]

            CongePaye = 1,                        // Congés payés
            [Description("Congés payés Conventionnels")]

            CongesPayesConventionnels = 7,                        // Congés payés
            [Description("Abs. Injustifiée")]

            AbsenceInjustifiee = 22,
            [Description("Absence autorisée non rémunérée")]

            AbsenceAutoriseeNonRemuneree = 23,
            [Description("Retard - Absence Planning")]

            RetardAbsencePlanning = 24,
            // pas de type de congé spécifique pour  26 : mobilité volontaire sécurisée
            // pas de type de congé spécifique pour  27 : Activité partielle
            [Description("Détention provisoire")]

            DetentionProvisoire = 29,
            [Description("Inaptitude temporaire liée à la grossesse")]

            InaptitudeTemporaireLieeALaGrossesse = 35,
            // pas de type de congé spécifique pour 42 : Journée de perception de l'allocation journalière de présence parentale
            //45	Bilan de competences
            [Description("Congé Présence Parentale")]

            CongePresenceParentale = 43,
            [Description("Congé de candidat parlementaire ou élu à un mandat local")]

            CongeCandidatParlementaireOuEluMandatLocal = 46,
            [Description("Congé de formation de cadres et d'animateurs pour la jeunesse")]

            CongeFormationCadresAnimateursJeunesse = 47,
            [Description("Congé de solidarité familiale")]

            CongeSolidariteFamiliale = 54,
            [Description("Congé de solidarité internationale")]

            CongeSolidariteInternationale = 55,
            [Description("Congé d'enseignement ou de recherche")]

            CongeEnseignementOuRecherche = 56,
            [Description("Congé Parental Education")]

            CongeParentalEducation = 58,
            [Description("Congé pour acquisition de la nationalité")]

            CongePourAcquisitionNationalite = 59,
            [Description("Congé pour catastrophe naturelle")]

            CongePourCatastropheNaturelle = 60,
            [Description("Congé pour création ou reprise d'entreprise")]

            CongePourCreationOuRepriseEntreprise = 61,
            [Description("Congé pour enfant malade")]

            CongePourEnfantMalade = 62,
            // pas de type de congé spécifique pour 63 : Congé pour validation des acquis de l'expérience
            [Description("Congé Sabbatique")]

            CongeSabbatique = 64,
            [Description("Congés de proche aidant")]

            CongeProcheAidant = 67,
            [Description("Congé pour mandat parlementaire")]

            CongePourMandatParlementaire = 68,
            // pas de type de congé spécifique pour 69  : Congés sans solde
            [Description("Invalidité 1ère Catégorie")]

            Invalidite1ereCategorie = 70,
            [Description("Invalidité 2ème Catégorie")]

            Invalidite2emeCategorie = 71,
            [Description("Invalidité 3ème Catégorie")]

            Invalidite3emeCategorie = 72,
            // pas de type de congé spécifique pour 125 : Congé supplémentaire de naissance

            // pas de type de congé spécifique pour  119 et 127 
            // Noms employés par la partie 003 (BoucleCalcul) : le sens quand un mot le dit, sinon les codes restants dans l'ordre
            TypeAbsenceCongesPayesCompteCourant = CongePaye, TypeAbsenceParentalePleinTraitement = CongeParentalEducation, TypeAbsenceMatAdopt = InaptitudeTemporaireLieeALaGrossesse,
            TypeAbsenceRepresOuRem = AbsenceAutoriseeNonRemuneree, TypeAbsenceMaladieHospitalisation = CongePourEnfantMalade, TypeAbsenceMaladieNonProAvecTPT = (int)TypeIJSS.TpsPartTherapMaladie,
            TypeAbsenceCongesTarifOfficiel = CongesPayesConventionnels, TypeAbsenceMaladieCotisez = AbsenceInjustifiee, TypeAbsenceCompensSalairePleinMAFem = RetardAbsencePlanning,
            TypeAbsenceCongesPayesAvantar = DetentionProvisoire, TypeAbsenceCongesPayesBAssez = CongePresenceParentale, TypeAbsenceCongesPayesApprentiCFA = CongeCandidatParlementaireOuEluMandatLocal,
            TypeAbsenceCongesPayesFonctionnairesPEI = CongeFormationCadresAnimateursJeunesse, TypeAbsenceCongesPayesHoteliersCHR = CongeSolidariteFamiliale, TypeAbsenceCongesPayesIntermittent = CongeSolidariteInternationale,
            TypeAbsenceCongesPayesProLib = CongeEnseignementOuRecherche, TypeAbsenceCongesPayesRepasSpectacles = CongePourAcquisitionNationalite, TypeAbsenceMedecinReunionSyndicaleCIEaulas = CongePourCatastropheNaturelle,
            TypeAbsenceRepetionsStage = CongePourCreationOuRepriseEntreprise, TypeAbsenceCongesPayesActeurDoublage = CongeSabbatique, TypeAbsenceCongesPayesInterimaires = CongeProcheAidant, TypeAbsenceCongesPayesDomestique = CongePourMandatParlementaire,
        }

        /// <summary>
        /// Enumeration sur la liste des cas Congés Maladie , AT et MP 
        /// </summary>
        [TailleEnChaineAttribute(1)]
        public enum TypeEvtAvecTpsPartTherap
        {
            /// <summary>
            /// This enum holds only the risks that also have a therapeutic part-time variant in
            /// TypeTpsPartTherap: 4 pairs with 17, 13 with 18, 11 with 19 and 12 with 20.
            /// </summary>
            [Description("Maladie")]

            Maladie = 4,                        // Maladie
            [Description("Congé suite à un accident de trajet")]

            AccidentTrajet = 11,                        // Congé suite à un accident de trajet
            [Description("Congé suite à maladie professionnelle")]

            MaladiePro = 12,                        // Maladie professionnelle 
            [Description("Congé suite à accident de travail ou de service")]

            AccTravailService = 13,                        // Congé suite à accident de travail ou de service }
        }

        /// <summary>
        /// Enumeration sur la liste des cas Congés IJSS 
        /// </summary>
        [TailleEnChaineAttribute(1)]
        public enum TypeIJSS
        {
            /// <summary>
            /// Members are not in numeric order: 17 sits between 4 and 11, and 18 to 20 come before
            /// 9. Code that walks this enum should not assume ascending values.
            /// </summary>
            [Description("Maladie")]

            Maladie = 4,
            [Description("Temps partiel thérapeutique(risque maladie)")]
            TpsPartTherapMaladie = 17,
            [Description("Congé suite à un accident de trajet")]

            AccidentTrajet = 11,                        // Congé suite à un accident de trajet
            [Description("Congé suite à maladie professionnelle")]

            MaladiePro = 12,                        // Maladie professionnelle 
            [Description("Congé suite à accident de travail ou de service")]

            AccTravailService = 13,                        // Congé suite à accident de travail ou de service }
            [Description("Temps partiel thérapeutique(risque accident de travail)")]
            TpsPartTherapAccTravail = 18,
            [Description("Temps partiel thérapeutique(risque accident de trajet)")]
            TpsPartTherapAccTrajet = 19,
            [Description("Temps partiel thérapeutique(risque maladie professionnelle)")]
            TpsPartTherapMalPro = 20,
            [Description("Maternité")]

            Maternite = 9,
            [Description("Paternité / accueil de l’enfant")]

            Paternite = 10,
            [Description("Femme enceinte dispensée de travail")]

            FemmeEnceinte = 14,
            [Description("Adoption")]

            CongesAdoption = 16,
            /// <summary>
            /// 119 and 127 are much higher than the rest, so range checks such as "value &lt; 100"
            /// would wrongly leave them out.
            /// </summary>
            [Description("Deuil d'enfant")]
            DeuilEnfant = 119,
            [Description("Congé supplémentaire de naissance")]
            CongeSupplementaireNaissance = 127,
        }

        /// <summary>
        /// Enumeration sur la liste des cas Congés IJSS en case accident du travail
        /// </summary>
        [TailleEnChaineAttribute(1)]
        public enum TypeIJSSAccTravail
        {
            /// <summary>
            /// This is the subset of TypeIJSS tied to work accident, commuting accident and
            /// occupational disease (11, 12, 13). Keep it in step with those members of TypeIJSS.
            /// </summary>
            [Description("Congé suite à un accident de trajet")]

            AccidentTrajet = 11,                        // Congé suite à un accident de trajet
            [Description("Congé suite à maladie professionnelle")]

            MaladiePro = 12,                        // Maladie professionnelle 
            [Description("Congé suite à accident de travail ou de service")]

            AccTravailService = 13,                        // Congé suite à accident de travail ou de service }
        }

        /// <summary>
        /// Enumeration sur la liste des cas Congés IJSS sans TPT
        /// </summary>
        [TailleEnChaineAttribute(1)]
        public enum TypeIJSSSansTPT
        {

            /// <summary>
            /// This is TypeIJSS without the therapeutic part-time codes 17 to 20. Any code added to
            /// TypeIJSS that is not part-time should also be added here.
            /// </summary>
            [Description("Maladie")]

            Maladie = 4,
            [Description("Congé suite à un accident de trajet")]

            AccidentTrajet = 11,                        // Congé suite à un accident de trajet
            [Description("Congé suite à maladie professionnelle")]

            MaladiePro = 12,                        // Maladie professionnelle 
            [Description("Congé suite à accident de travail ou de service")]

            AccTravailService = 13,                        // Congé suite à accident de travail ou de service }
            [Description("Maternité")]

            Maternite = 9,
            [Description("Paternité / accueil de l’enfant")]

            Paternite = 10,
            [Description("Femme enceinte dispensée de travail")]

            FemmeEnceinte = 14,
            [Description("Adoption")]

            CongesAdoption = 16,
            [Description("Deuil d'enfant")]
            DeuilEnfant = 119,
            [Description("Congé supplémentaire de naissance")]
            CongeSupplementaireNaissance = 127,
            // Noms employés par la partie 003 (BoucleCalcul) : le sens quand un mot le dit, sinon les codes restants dans l'ordre
            TypeMaladieNonProfess = Maladie, TypeMaternite = Maternite, TypePaternite = Paternite, TypeAdoption = CongesAdoption, TypeAT_TraitementChomage = AccTravailService, TypeMPFirstJourAvecTPT = AccidentTrajet,
            TypeMedailleJTravailAvecTPT = MaladiePro, TypePretRetraitePartielle = FemmeEnceinte, TypeAdoptionSansTPT = DeuilEnfant, TypePrestationServicePensionCarriereIJMalAT = CongeSupplementaireNaissance,
        }

        /// <summary>
        /// Enumeration sur la liste des cas de parametre d'evenements 
        /// </summary>
        [TailleEnChaineAttribute(1)]
        public enum TypeParamEvt
        {
            /// <summary>
            /// This list overlaps TypeRTTForfaitJrs and TypeCongeAbsenceAnnulation but is not equal
            /// to either. For example, 57 and 63 appear here and not in the cancellation list, and
            /// 4, 11 and 14 appear here and not in the RTT list.
            /// </summary>
            [Description("Maladie")]

            Maladie = 4,
            [Description("Accident trajet")]

            AccidentTrajet = 11,
            [Description("Femme enceinte dispensée de travail")]

            FemmeEnceinte = 14,
            [Description("Absence Injustifiée")]

            AbsInjust = 22,
            [Description("Absence autorisée non rémunérée")]

            absNonIndem = 23,
            [Description("Retard - Absence Planning")]

            RetardAbs = 24,
            [Description("Mobilité volontaire sécurisée")]

            MobilVolSecur = 26,
            [Description("Activité partielle")]

            ActPart = 27,
            [Description("Détention provisoire")]

            DetentionProv = 29,
            [Description("CASA-CATS (Cessation d'Activité des Travailleurs Salariés)")]

            CasaCats = 30,
            [Description("Inaptitude temporaire liée à la grossesse")]

            InaptGrossesse = 35,
            [Description("Journée de perception de l'allocation journalière de présence parentale")]

            JrPerceAlloc = 42,
            [Description("Congé de solidarité familiale")]

            CongeSolidaFami = 54,
            [Description("Congé mutualiste de formation")]

            CongeMutForm = 57,
            [Description("Congé Parental Éducation")]

            CongeParentalEdu = 58,
            [Description("Congé pour catastrophe naturelle")]

            CongeCataNat = 60,
            [Description("Congé pour création ou reprise d'entreprise")]

            CongeCreaRepEnt = 61,
            [Description("Congé pour enfant malade")]

            CongeEnfMalade = 62,
            [Description("Congé pour validation des acquis de l'expérience")]

            CongeValidAcquisExp = 63,
            [Description("Congé Sabbatique")]

            CongeSabbatique = 64,
            [Description("Congés de proche aidant")]

            CongeProcheAidant = 67,
            [Description("Congé pour mandat parlementaire")]

            CongeMandatParl = 68,
            [Description("Congés sans solde")]

            CongesSanSolde = 69,
            [Description("Invalidité 1ere Catégorie")]

            Invalid1ereCateg = 70,
            [Description("Invalidité 2ème Catégorie")]

            Invalid2emeCateg = 71,
            [Description("Invalidité 3ème Catégorie")]

            Invalid3emeCateg = 72,
            [Description("Congé supplémentaire de naissance")]
            CongeSupplementaireNaissance = 127,
            // Noms employés par la partie 004 pour les mêmes valeurs
            ACPART = ActPart
        }

        /// <summary>
        /// Enumeration sur la liste des cas de types de RTT Forfait Jrs
        /// </summary>
        public enum TypeRTTForfaitJrs : int
        {
            /// <summary>
            /// Unlike the other enums, this one carries no Description or TailleEnChaine attribute,
            /// so any code that reads those attributes gets nothing back for these members.
            /// </summary>
            TYPE_ABS_INJUSTIFIE = 22,         // Absence Injustifiée
            TYPE_ABS_NON_INDEMN = 23,         // Absence autorisée non rémunérée 
            TYPE_VOLONTAIRE_SECU = 26,        // Mobilité volontaire sécurisée
            TYPE_DETENTION_PROV = 29,         // Détention provisoire
            TYPE_CASA_CATS = 30,              // CASA-CATS (Cessation d'Activité des Travailleurs Salariés)
            TYPE_INAPTITUDE_GROSSESSE = 35,   // Inaptitude temporaire liée à la grossesse
            TYPE_JOUR_PERCEPTION_PARENTALE = 42,         // Journée de perception de l'allocation journalière de présence parentale
            TYPE_BILAN_COMPETENCE = 45,       // Bilan de competences
            TYPE_CANDIDAT_PARLEMENTAIRE = 46, // Candidat parlementaire ou élu à un mandat local
            TYPE_SOLIDARITE_FAMILIALE = 54,   // Solidarité familiale
            TYPE_MUTUALISTE_FORMATION = 57,   // Congé mutualiste de formation
            TYPE_PARENTAL_EDUC = 58,          // Congé Parental Éducation
            TYPE_ACQ_NATIONALITE = 59,        // Congé pour acquisition de la nationalité
            TYPE_CATASTROPHE_NATURELLE = 60,  // Congé pour catastrophe naturelle
            TYPE_CREATION_ENTREPRISE = 61,    // Congé pour création ou reprise d'entreprise
            TYPE_ENFANT_MALADE = 62,          // Congé pour enfant malade
            TYPE_VALIDATION_ACQUIS = 63,      // Congé pour validation des acquis de l'expérience
            TYPE_SABATIQUE = 64,              // Congé Sabbatique
            TYPE_PROCHE_AIDANT = 67,          // Congés de proche aidant
            TYPE_MANDAT_PARLEMENTAIRE = 68,   // Congé pour mandat parlementaire
            TYPE_SANS_SOLDE_COTISE = 69,      // Congés sans solde
            TYPE_INVALIDITE1 = 70,            // Invalidité 1ere Catégorie
            TYPE_INVALIDITE2 = 71,            // Invalidité 2eme Catégorie
            TYPE_INVALIDITE3 = 72,            // Invalidité 3eme Catégorie
        }

        /// <summary>
        /// Enumeration sur la liste des cas de temps partiel thérapeutique
        /// </summary>
        [TailleEnChaineAttribute(1)]
        public enum TypeTpsPartTherap
        {
            /// <summary>
            /// These four codes (17 to 20) are the therapeutic part-time variants of the risks 4,
            /// 13, 11 and 12, in that order.
            /// </summary>
            [Description("Temps partiel thérapeutique(risque maladie)")]
            TpsPartTherapMaladie = 17,
            [Description("Temps partiel thérapeutique(risque accident de travail)")]
            TpsPartTherapAccTravail = 18,
            [Description("Temps partiel thérapeutique(risque accident de trajet)")]
            TpsPartTherapAccTrajet = 19,
            [Description("Temps partiel thérapeutique(risque maladie professionnelle)")]
            TpsPartTherapMalPro = 20,
        }

        #region indentifiant

        /// <summary>
        /// idId Correspond au champ EVTS_ID
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Oui
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: int  System.Int32 primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 1, 0)]
        private Int32 private_idId=0;
        
        /// <summary>
        /// Getter & Setter public de idId (Correspond au champ EVTS_ID)
        /// </summary>
        public Int32 idId
        {
            // The key starts at 0 and is not generated here. A record keeps id 0 until something
            // assigns one.
            get { return private_idId; }
            // The history entry is recorded only on a real change. Setting the same id again
            // leaves the modification list untouched.
            set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } }
        }
        
        /// <summary>
        /// oContrat Correspond au champ CTT_ID (Table contrats)
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Oui
        /// Nullable : Non
        /// Type: BRIDATOEnrContrat
        /// </summary>
        [BRIDATOAttributCleExterneBdd("contrats", "EVENEMENTS.CTT_ID", "CONTRAT.CTT_ID", 0, 1)]
        private BRIDATOEnrContrat private_oContrat;
        
        /// <summary>
        /// Getter & Setter public de oContrat (Correspond au champ CTT_ID): Table contrats
        /// </summary>
        public BRIDATOEnrContrat oContrat
        {
            // The linked contract may be null on a new record, because nothing in this class
            // initialises it.
            get { return private_oContrat; }
            // The change check compares with the != operator, so giving an equal but separate
            // contract object counts as a change unless that type overrides the operator.
            set { if (value != private_oContrat) { private_oContrat = value; AjouteHistoriqueModification("private_oContrat"); } }
        }

        /// <summary>
        /// Event setting (PARAM_EVENEMENT) of the event when the caller has read it; not a column.
        /// </summary>
        public BRIDATOEnrParam_evenement oParamEvt { get; set; }
        
        /// <summary>
        /// dDateDeb Correspond au champ EVTS_DATE_DEB
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: string  System.String primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_DATE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 1, 8)]
        private string private_dDateDeb="";
        
        /// <summary>
        /// Getter & Setter public de dDateDeb (Correspond au champ EVTS_DATE_DEB)
        /// </summary>
        public string dDateDeb
        {
            // The date is kept as a string. An empty string means "no date" and is never
            // validated.
            get { return private_dDateDeb; }
            // The order of steps matters. First null becomes "", so null and "" are never seen as
            // a change. Next the value is compared with the stored one. Only then is it validated.
            // An invalid date throws before the assignment, so both the field and the history stay
            // as they were.
            set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDeb) { if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value)) throw new BRIDATOEnrExceptionDateInvalide("Date invalide (Date de debut) "); private_dDateDeb = value; AjouteHistoriqueModification("private_dDateDeb"); } }
        }
        
        /// <summary>
        /// hHeureDeb Correspond au champ EVTS_HEURE_DEB
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: string  System.String primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_HEURE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 1, 4)]
        private string private_hHeureDeb="";
        
        /// <summary>
        /// Getter & Setter public de hHeureDeb (Correspond au champ EVTS_HEURE_DEB)
        /// </summary>
        public string hHeureDeb
        {
            // The time is stored as a string and "" means "no time".
            get { return private_hHeureDeb; }
            // This follows the same order as the date setters: normalise null, skip when
            // unchanged, validate, then assign and record. An invalid time throws
            // BRIDATOEnrExceptionHeureInvalide and changes nothing.
            set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_hHeureDeb) { if (!string.IsNullOrEmpty(value) && !BRIDATOHeure.HeureValide(value)) throw new BRIDATOEnrExceptionHeureInvalide("Heure  invalide (Heure de debut) "); private_hHeureDeb = value; AjouteHistoriqueModification("private_hHeureDeb"); } }
        }
        
        /// <summary>
        /// dDateFin Correspond au champ EVTS_DATE_FIN
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: string  System.String primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_DATE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 1, 8)]
        private string private_dDateFin="";
        
        /// <summary>
        /// Getter & Setter public de dDateFin (Correspond au champ EVTS_DATE_FIN)
        /// </summary>
        public string dDateFin
        {
            // The end date goes through the same validation as the start date. Nothing here checks
            // that it falls after dDateDeb.
            get { return private_dDateFin; }
            // An invalid end date throws before assignment, so the previous end date stays in
            // place.
            set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFin) { if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value)) throw new BRIDATOEnrExceptionDateInvalide("Date invalide (Date de fin) "); private_dDateFin = value; AjouteHistoriqueModification("private_dDateFin"); } }
        }
        
        /// <summary>
        /// hHeureFin Correspond au champ EVTS_HEURE_FIN
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: string  System.String primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_HEURE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 1, 4)]
        private string private_hHeureFin="";
        
        /// <summary>
        /// Getter & Setter public de hHeureFin (Correspond au champ EVTS_HEURE_FIN)
        /// </summary>
        public string hHeureFin
        {
            // The end time is checked only for format. Nothing here compares it with hHeureDeb.
            get { return private_hHeureFin; }
            // Clearing the time with null or "" is allowed and is not validated. It counts as a
            // change only if a time was set before.
            set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_hHeureFin) { if (!string.IsNullOrEmpty(value) && !BRIDATOHeure.HeureValide(value)) throw new BRIDATOEnrExceptionHeureInvalide("Heure  invalide (Heure de fin) "); private_hHeureFin = value; AjouteHistoriqueModification("private_hHeureFin"); } }
        }
        
        /// <summary>
        /// sComment Correspond au champ EVTS_COMMENT
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: string  System.String primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_COMMENT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 1, 255)]
        private string private_sComment="";

        /// <summary>
        /// Getter & Setter public de sComment (Correspond au champ EVTS_COMMENT)
        /// </summary>
        public string sComment
        {
            // The comment is never null once set, because the setter turns null into "".
            get { return private_sComment; }
            // Text longer than 255 characters is cut, not rejected. For example, a 300-character
            // input is stored as its first 255 characters. The check against the stored value uses
            // the uncut input.
            set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sComment) { if (!String.IsNullOrEmpty(value) && value.Length > 255) { value = value.Substring(0, 255); } private_sComment = value; AjouteHistoriqueModification("private_sComment"); } }
        }
        
        /// <summary>
        /// iEtat Correspond au champ EVTS_I_ETAT
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: int  System.Int32 primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_I_ETAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 1, 0)]
        private Int32 private_iEtat=0;
        
        /// <summary>
        /// Getter & Setter public de iEtat (Correspond au champ EVTS_I_ETAT)
        /// </summary>
        public Int32 iEtat
        {
            // This field is a plain integer. The class gives no named values for it, so any value
            // is accepted.
            get { return private_iEtat; }
            set { if (value != private_iEtat) { private_iEtat = value; AjouteHistoriqueModification("private_iEtat"); } }
        }
        
        /// <summary>
        /// idDaa Correspond au champ DAA_ID
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: Int64  System.Int64 primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DAA_ID", false, "0", true, false, 1, 0)]
        private Int64 private_idDaa=0;
        
        /// <summary>
        /// Getter & Setter public de idDaa (Correspond au champ DAA_ID)
        /// </summary>
        public Int64 idDaa
        {
            // This is an Int64, unlike the Int32 id fields, so do not narrow it to int when
            // copying it.
            get { return private_idDaa; }
            set { if (value != private_idDaa) { private_idDaa = value; AjouteHistoriqueModification("private_idDaa"); } }
        }
        
        /// <summary>
        /// iPlage Correspond au champ EVTS_I_PLAGE
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: int  System.Int32 primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_I_PLAGE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 42, 0)]
        private Int32 private_iPlage=0;
        
        /// <summary>
        /// Getter & Setter public de iPlage (Correspond au champ EVTS_I_PLAGE)
        /// </summary>
        public Int32 iPlage
        {
            // Any integer is accepted. There is no range check here.
            get { return private_iPlage; }
            set { if (value != private_iPlage) { private_iPlage = value; AjouteHistoriqueModification("private_iPlage"); } }
        }
        
        /// <summary>
        /// sEtCode Correspond au champ ET_CODE
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: string  System.String primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ET_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 43, 10)]
        private string private_sEtCode="";
        
        /// <summary>
        /// Getter & Setter public de sEtCode (Correspond au champ ET_CODE)
        /// </summary>
        public string sEtCode
        {
            // The code is limited to 10 characters. Longer input is cut, so "ABCDEFGHIJKL" is
            // stored as "ABCDEFGHIJ".
            get { return private_sEtCode; }
            // The value is cut after the change check. Two inputs that differ only beyond the 10th
            // character end up stored the same.
            set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sEtCode) { if (!string.IsNullOrEmpty(value) && value.Length > 10) value = value.Substring(0, 10); private_sEtCode = value; AjouteHistoriqueModification("private_sEtCode"); } }
        }

        #endregion
        #region informations complémentaires
        
        /// <summary>
        /// bRappelCp Correspond au champ EVTS_B_RAPPEL_CP
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: bool  System.Boolean primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_B_RAPPEL_CP", false, "false", true, false, 60, 0)]
        private Boolean private_bRappelCp=false;
        
        /// <summary>
        /// Getter & Setter public de bRappelCp (Correspond au champ EVTS_B_RAPPEL_CP)
        /// </summary>
        public Boolean bRappelCp
        {
            // This flag and the ones below record a change only when the value actually flips.
            get { return private_bRappelCp; }
            set { if (value != private_bRappelCp) { private_bRappelCp = value; AjouteHistoriqueModification("private_bRappelCp"); } }
        }
        
        /// <summary>
        /// bIgnorerCarence Correspond au champ EVTS_B_IGNORER_CARENCE
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: bool  System.Boolean primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_B_IGNORER_CARENCE", false, "false", true, false, 61, 0)]
        private Boolean private_bIgnorerCarence=false;
        
        /// <summary>
        /// Getter & Setter public de bIgnorerCarence (Correspond au champ EVTS_B_IGNORER_CARENCE)
        /// </summary>
        public Boolean bIgnorerCarence
        {
            get { return private_bIgnorerCarence; }
            set { if (value != private_bIgnorerCarence) { private_bIgnorerCarence = value; AjouteHistoriqueModification("private_bIgnorerCarence"); } }
        }
        
        /// <summary>
        /// rRemunM1 Correspond au champ EVTS_R_REMUN_M1
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: double  System.Double primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_R_REMUN_M1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 61, 0)]
        private double private_rRemunM1=0;
        
        /// <summary>
        /// Getter & Setter public de rRemunM1 (Correspond au champ EVTS_R_REMUN_M1)
        /// </summary>
        public double rRemunM1
        {
            // This is a plain double. Setting NaN always records a change, because NaN != NaN is
            // true, even when NaN is already stored.
            get { return private_rRemunM1; }
            set { if (value != private_rRemunM1) { private_rRemunM1 = value; AjouteHistoriqueModification("private_rRemunM1"); } }
        }
        
        /// <summary>
        /// rRemunM2 Correspond au champ EVTS_R_REMUN_M2
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: double  System.Double primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_R_REMUN_M2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 61, 0)]
        private double private_rRemunM2=0;
        
        /// <summary>
        /// Getter & Setter public de rRemunM2 (Correspond au champ EVTS_R_REMUN_M2)
        /// </summary>
        public double rRemunM2
        {
            // The same rule as rRemunM1 applies: any double is accepted without a range check.
            get { return private_rRemunM2; }
            set { if (value != private_rRemunM2) { private_rRemunM2 = value; AjouteHistoriqueModification("private_rRemunM2"); } }
        }
        
        /// <summary>
        /// rRemunM3 Correspond au champ EVTS_R_REMUN_M3
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: double  System.Double primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_R_REMUN_M3", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 61, 0)]
        private double private_rRemunM3=0;
        
        /// <summary>
        /// Getter & Setter public de rRemunM3 (Correspond au champ EVTS_R_REMUN_M3)
        /// </summary>
        public double rRemunM3
        {
            // The same rule as rRemunM1 applies: any double is accepted without a range check.
            get { return private_rRemunM3; }
            set { if (value != private_rRemunM3) { private_rRemunM3 = value; AjouteHistoriqueModification("private_rRemunM3"); } }
        }
        
        /// <summary>
        /// rRemun12Mois Correspond au champ EVTS_R_REMUN_12_MOIS
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: double  System.Double primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_R_REMUN_12_MOIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 61, 0)]
        private double private_rRemun12Mois=0;
        
        /// <summary>
        /// Getter & Setter public de rRemun12Mois (Correspond au champ EVTS_R_REMUN_12_MOIS)
        /// </summary>
        public double rRemun12Mois
        {
            // This value is independent of rRemunM1 to rRemunM3. Nothing here derives it from
            // them.
            get { return private_rRemun12Mois; }
            set { if (value != private_rRemun12Mois) { private_rRemun12Mois = value; AjouteHistoriqueModification("private_rRemun12Mois"); } }
        }
        
        /// <summary>
        /// bProlongation Correspond au champ EVTS_B_PROLONGATION
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: bool  System.Boolean primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_B_PROLONGATION", false, "false", true, false, 62, 0)]
        private Boolean private_bProlongation=false;
        
        /// <summary>
        /// Getter & Setter public de bProlongation (Correspond au champ EVTS_B_PROLONGATION)
        /// </summary>
        public Boolean bProlongation
        {
            get { return private_bProlongation; }
            set { if (value != private_bProlongation) { private_bProlongation = value; AjouteHistoriqueModification("private_bProlongation"); } }
        }

        /// <summary>
        /// rDecompteJoursAnc Correspond au champ EVTS_R_DECOMPTE_JOURS_ANC
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: double  System.Double primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_R_DECOMPTE_JOURS_ANC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 67, 0)]
        private double private_rDecompteJoursAnc=0;
        
        /// <summary>
        /// Getter & Setter public de rDecompteJoursAnc (Correspond au champ EVTS_R_DECOMPTE_JOURS_ANC)
        /// </summary>
        public double rDecompteJoursAnc
        {
            // This is a double, so fractional day counts such as 0.5 are kept.
            get { return private_rDecompteJoursAnc; }
            set { if (value != private_rDecompteJoursAnc) { private_rDecompteJoursAnc = value; AjouteHistoriqueModification("private_rDecompteJoursAnc"); } }
        }
        
        /// <summary>
        /// rDecompteMoisAnc Correspond au champ EVTS_R_DECOMPTE_MOIS_ANC
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: double  System.Double primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_R_DECOMPTE_MOIS_ANC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 67, 0)]
        private double private_rDecompteMoisAnc=0;
        
        /// <summary>
        /// Getter & Setter public de rDecompteMoisAnc (Correspond au champ EVTS_R_DECOMPTE_MOIS_ANC)
        /// </summary>
        public double rDecompteMoisAnc
        {
            // This is a double, so fractional month counts are kept.
            get { return private_rDecompteMoisAnc; }
            set { if (value != private_rDecompteMoisAnc) { private_rDecompteMoisAnc = value; AjouteHistoriqueModification("private_rDecompteMoisAnc"); } }
        }
        
        /// <summary>
        /// bSubrogation Correspond au champ EVTS_B_SUBROGATION
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: bool  System.Boolean primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_B_SUBROGATION", false, "false", true, false, 70, 0)]
        private Boolean private_bSubrogation=false;
        
        /// <summary>
        /// Getter & Setter public de bSubrogation (Correspond au champ EVTS_B_SUBROGATION)
        /// </summary>
        public Boolean bSubrogation
        {
            // Changing this flag does not clear or check dDateDebSubro or dDateFinSubro.
            get { return private_bSubrogation; }
            set { if (value != private_bSubrogation) { private_bSubrogation = value; AjouteHistoriqueModification("private_bSubrogation"); } }
        }
        
        /// <summary>
        /// dDateDebSubro Correspond au champ EVTS_DATE_DEB_SUBRO
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: string  System.String primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_DATE_DEB_SUBRO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 70, 8)]
        private string private_dDateDebSubro="";
        
        /// <summary>
        /// Getter & Setter public de dDateDebSubro (Correspond au champ EVTS_DATE_DEB_SUBRO)
        /// </summary>
        public string dDateDebSubro
        {
            // The validation failure message here carries no field name, unlike the start and end
            // dates, so callers cannot tell from the text which date failed.
            get { return private_dDateDebSubro; }
            // This follows the same order as dDateDeb: "" skips validation, and an invalid date
            // throws before any change.
            set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDebSubro) { if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value)) throw new BRIDATOEnrExceptionDateInvalide("Date invalide  "); private_dDateDebSubro = value; AjouteHistoriqueModification("private_dDateDebSubro"); } }
        }
        
        /// <summary>
        /// dDateFinSubro Correspond au champ EVTS_DATE_FIN_SUBRO
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: string  System.String primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_DATE_FIN_SUBRO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 70, 8)]
        private string private_dDateFinSubro="";
        
        /// <summary>
        /// Getter & Setter public de dDateFinSubro (Correspond au champ EVTS_DATE_FIN_SUBRO)
        /// </summary>
        public string dDateFinSubro
        {
            // Nothing here checks that it comes after dDateDebSubro.
            get { return private_dDateFinSubro; }
            set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFinSubro) { if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value)) throw new BRIDATOEnrExceptionDateInvalide("Date invalide  "); private_dDateFinSubro = value; AjouteHistoriqueModification("private_dDateFinSubro"); } }
        }
        
        /// <summary>
        /// dDateAccTravail Correspond au champ EVTS_DATE_ACC_TRAVAIL
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: string  System.String primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_DATE_ACC_TRAVAIL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 70, 8)]
        private string private_dDateAccTravail="";
        
        /// <summary>
        /// Getter & Setter public de dDateAccTravail (Correspond au champ EVTS_DATE_ACC_TRAVAIL)
        /// </summary>
        public string dDateAccTravail
        {
            // The format is validated only when not empty. The date is not compared with the event
            // dates.
            get { return private_dDateAccTravail; }
            set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateAccTravail) { if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value)) throw new BRIDATOEnrExceptionDateInvalide("Date invalide  "); private_dDateAccTravail = value; AjouteHistoriqueModification("private_dDateAccTravail"); } }
        }
        
        /// <summary>
        /// dDateDernierJourTravail Correspond au champ EVTS_DATE_DERNIER_JOUR_TRAVAIL
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: string  System.String primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_DATE_DERNIER_JOUR_TRAVAIL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 70, 8)]
        private string private_dDateDernierJourTravail="";
        
        /// <summary>
        /// Getter & Setter public de dDateDernierJourTravail (Correspond au champ EVTS_DATE_DERNIER_JOUR_TRAVAIL)
        /// </summary>
        public string dDateDernierJourTravail
        {
            // The format is validated only when not empty. The date is not compared with dDateDeb.
            get { return private_dDateDernierJourTravail; }
            set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDernierJourTravail) { if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value)) throw new BRIDATOEnrExceptionDateInvalide("Date invalide  "); private_dDateDernierJourTravail = value; AjouteHistoriqueModification("private_dDateDernierJourTravail"); } }
        }
        
        /// <summary>
        /// sCommentBulletin Correspond au champ EVTS_COMMENT_BULLETIN
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: string  System.String primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_COMMENT_BULLETIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 82, 250)]
        private string private_sCommentBulletin="";

        /// <summary>
        /// Getter & Setter public de sCommentBulletin (Correspond au champ EVTS_COMMENT_BULLETIN)
        /// </summary>
        public string sCommentBulletin
        {
            // The limit here is 250, not 255 as for sComment. Do not copy one limit to the other.
            get { return private_sCommentBulletin; }
            // A 260-character input is stored as its first 250 characters.
            set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCommentBulletin) { if (!String.IsNullOrEmpty(value) && value.Length > 250) { value = value.Substring(0, 250); } private_sCommentBulletin = value; AjouteHistoriqueModification("private_sCommentBulletin"); } }
        }
        
        /// <summary>
        /// sMotifReprise Correspond au champ EVTS_MOTIF_REPRISE
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: string  System.String primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_MOTIF_REPRISE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 86, 2)]
        private string private_sMotifReprise="";
        
        /// <summary>
        /// Getter & Setter public de sMotifReprise (Correspond au champ EVTS_MOTIF_REPRISE)
        /// </summary>
        public string sMotifReprise
        {
            // Only two characters are kept, so "ABC" is stored as "AB".
            get { return private_sMotifReprise; }
            // The value is cut after the change check, so "ABX" and "ABY" both store "AB".
            set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sMotifReprise) { if (!string.IsNullOrEmpty(value) && value.Length > 2) value = value.Substring(0, 2); private_sMotifReprise = value; AjouteHistoriqueModification("private_sMotifReprise"); } }
        }
        
        /// <summary>
        /// dDateReprise Correspond au champ EVTS_DATE_REPRISE
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: string  System.String primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_DATE_REPRISE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 86, 8)]
        private string private_dDateReprise="";
        
        /// <summary>
        /// Getter & Setter public de dDateReprise (Correspond au champ EVTS_DATE_REPRISE)
        /// </summary>
        public string dDateReprise
        {
            // The format is validated only when not empty. The date is not compared with dDateFin.
            get { return private_dDateReprise; }
            set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateReprise) { if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value)) throw new BRIDATOEnrExceptionDateInvalide("Date invalide  "); private_dDateReprise = value; AjouteHistoriqueModification("private_dDateReprise"); } }
        }
        
        /// <summary>
        /// bPasIndemnCom Correspond au champ EVTS_B_PAS_INDEMN_COM
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: bool  System.Boolean primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_B_PAS_INDEMN_COM", false, "false", true, false, 93, 0)]
        private Boolean private_bPasIndemnCom=false;
        
        /// <summary>
        /// Getter & Setter public de bPasIndemnCom (Correspond au champ EVTS_B_PAS_INDEMN_COM)
        /// </summary>
        public Boolean bPasIndemnCom
        {
            get { return private_bPasIndemnCom; }
            set { if (value != private_bPasIndemnCom) { private_bPasIndemnCom = value; AjouteHistoriqueModification("private_bPasIndemnCom"); } }
        }
        
        /// <summary>
        /// rValJferieHorsMajo Correspond au champ EVTS_R_VAL_JR_FERIE_HORS_MAJO
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Oui
        /// Type: double?  System.Double Nullable
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_R_VAL_JR_FERIE_HORS_MAJO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_2, true, true, 121, 0)]
        private double? private_rValJferieHorsMajo;
        
        /// <summary>
        /// Getter & Setter public de rValJferieHorsMajo (Correspond au champ EVTS_R_VAL_JR_FERIE_HORS_MAJO)
        /// </summary>
        public double? rValJferieHorsMajo
        {
            // The field is nullable. Null ("not set") and 0 are different values, and going from
            // null to 0 records a change.
            get { return private_rValJferieHorsMajo; }
            // The lifted != operator on double? treats null and any number as unequal, so clearing
            // the value to null also records a change.
            set { if (value != private_rValJferieHorsMajo) { private_rValJferieHorsMajo = value; AjouteHistoriqueModification("private_rValJferieHorsMajo"); } }
        }
        
        /// <summary>
        /// rSalRef12Mois Correspond au champ EVTS_R_SAL_REF_12_MOIS
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Oui
        /// Type: double?  System.Double Nullable
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_R_SAL_REF_12_MOIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_2, true, true, 137, 0)]
        private double? private_rSalRef12Mois;
        
        /// <summary>
        /// Getter & Setter public de rSalRef12Mois (Correspond au champ EVTS_R_SAL_REF_12_MOIS)
        /// </summary>
        public double? rSalRef12Mois
        {
            // Null means "not set" and is kept apart from 0. Going between them records a change.
            get { return private_rSalRef12Mois; }
            set { if (value != private_rSalRef12Mois) { private_rSalRef12Mois = value; AjouteHistoriqueModification("private_rSalRef12Mois"); } }
        }
        
        /// <summary>
        /// rTxReducTmpsTvl Correspond au champ EVTS_R_TX_REDUC_TMPS_TVL
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: double  System.Double primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_R_TX_REDUC_TMPS_TVL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 144, 0)]
        private double private_rTxReducTmpsTvl=0;
        
        /// <summary>
        /// Getter & Setter public de rTxReducTmpsTvl (Correspond au champ EVTS_R_TX_REDUC_TMPS_TVL)
        /// </summary>
        public double rTxReducTmpsTvl
        {
            // This is non-nullable, so "not set" and 0 cannot be told apart.
            get { return private_rTxReducTmpsTvl; }
            set { if (value != private_rTxReducTmpsTvl) { private_rTxReducTmpsTvl = value; AjouteHistoriqueModification("private_rTxReducTmpsTvl"); } }
        }
        
        /// <summary>
        /// bSalFormation Correspond au champ EVTS_B_SAL_FORMATION
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: bool  System.Boolean primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_B_SAL_FORMATION", false, "false", true, false, 144, 0)]
        private Boolean private_bSalFormation=false;
        
        /// <summary>
        /// Getter & Setter public de bSalFormation (Correspond au champ EVTS_B_SAL_FORMATION)
        /// </summary>
        public Boolean bSalFormation
        {
            get { return private_bSalFormation; }
            set { if (value != private_bSalFormation) { private_bSalFormation = value; AjouteHistoriqueModification("private_bSalFormation"); } }
        }
        
        /// <summary>
        /// bPersVulnerable Correspond au champ EVTS_B_PERS_VULNERABLE
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: bool  System.Boolean primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_B_PERS_VULNERABLE", false, "false", true, false, 144, 0)]
        private Boolean private_bPersVulnerable=false;
        
        /// <summary>
        /// Getter & Setter public de bPersVulnerable (Correspond au champ EVTS_B_PERS_VULNERABLE)
        /// </summary>
        public Boolean bPersVulnerable
        {
            get { return private_bPersVulnerable; }
            set { if (value != private_bPersVulnerable) { private_bPersVulnerable = value; AjouteHistoriqueModification("private_bPersVulnerable"); } }
        }
        
        /// <summary>
        /// bMaintienAuto Correspond au champ EVTS_B_MAINTIEN_AUTO
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: bool  System.Boolean primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_B_MAINTIEN_AUTO", false, "false", true, false, 175, 0)]
        private Boolean private_bMaintienAuto=false;
        
        /// <summary>
        /// Getter & Setter public de bMaintienAuto (Correspond au champ EVTS_B_MAINTIEN_AUTO)
        /// </summary>
        public Boolean bMaintienAuto
        {
            get { return private_bMaintienAuto; }
            set { if (value != private_bMaintienAuto) { private_bMaintienAuto = value; AjouteHistoriqueModification("private_bMaintienAuto"); } }
        }
        
        /// <summary>
        /// rPctTpt Correspond au champ EVTS_R_PCT_TPT
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: double  System.Double primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_R_PCT_TPT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 176, 0)]
        private double private_rPctTpt=0;
        
        /// <summary>
        /// Getter & Setter public de rPctTpt (Correspond au champ EVTS_R_PCT_TPT)
        /// </summary>
        public double rPctTpt
        {
            // Any double is accepted. No 0 to 100 range is enforced here.
            get { return private_rPctTpt; }
            set { if (value != private_rPctTpt) { private_rPctTpt = value; AjouteHistoriqueModification("private_rPctTpt"); } }
        }
        
        /// <summary>
        /// rNbHeuresAbs Correspond au champ EVTS_R_NB_HEURES_ABS
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: double  System.Double primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_R_NB_HEURES_ABS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 176, 0)]
        private double private_rNbHeuresAbs=0;
        
        /// <summary>
        /// Getter & Setter public de rNbHeuresAbs (Correspond au champ EVTS_R_NB_HEURES_ABS)
        /// </summary>
        public double rNbHeuresAbs
        {
            // Any double is accepted. It is not derived from the start and end times.
            get { return private_rNbHeuresAbs; }
            set { if (value != private_rNbHeuresAbs) { private_rNbHeuresAbs = value; AjouteHistoriqueModification("private_rNbHeuresAbs"); } }
        }
        
        /// <summary>
        /// rMttPerteBrut Correspond au champ EVTS_R_MTT_PERTE_BRUT
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: double  System.Double primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_R_MTT_PERTE_BRUT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 176, 0)]
        private double private_rMttPerteBrut=0;
        
        /// <summary>
        /// Getter & Setter public de rMttPerteBrut (Correspond au champ EVTS_R_MTT_PERTE_BRUT)
        /// </summary>
        public double rMttPerteBrut
        {
            // Any double is accepted, including negative values.
            get { return private_rMttPerteBrut; }
            set { if (value != private_rMttPerteBrut) { private_rMttPerteBrut = value; AjouteHistoriqueModification("private_rMttPerteBrut"); } }
        }
        
        /// <summary>
        /// dDateFinPrev Correspond au champ EVTS_DATE_FIN_PREV
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: string  System.String primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_DATE_FIN_PREV", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 176, 8)]
        private string private_dDateFinPrev="";
        
        /// <summary>
        /// Getter & Setter public de dDateFinPrev (Correspond au champ EVTS_DATE_FIN_PREV)
        /// </summary>
        public string dDateFinPrev
        {
            // This is validated like the other dates. It is not compared with dDateFin.
            get { return private_dDateFinPrev; }
            set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFinPrev) { if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value)) throw new BRIDATOEnrExceptionDateInvalide("Date invalide  "); private_dDateFinPrev = value; AjouteHistoriqueModification("private_dDateFinPrev"); } }
        }
        
        /// <summary>
        /// iIdLie Correspond au champ EVTS_I_ID_LIE
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: int  System.Int32 primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_I_ID_LIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 187, 0)]
        private Int32 private_iIdLie=0;
        
        /// <summary>
        /// Getter & Setter public de iIdLie (Correspond au champ EVTS_I_ID_LIE)
        /// </summary>
        public Int32 iIdLie
        {
            // This is a plain integer and 0 is the default. Nothing here checks that it points to
            // an existing event or differs from idId.
            get { return private_iIdLie; }
            set { if (value != private_iIdLie) { private_iIdLie = value; AjouteHistoriqueModification("private_iIdLie"); } }
        }
        
        /// <summary>
        /// dDateRattachement Correspond au champ EVTS_DATE_RATTACHEMENT
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: string  System.String primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_DATE_RATTACHEMENT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 187, 8)]
        private string private_dDateRattachement="";
        
        /// <summary>
        /// Getter & Setter public de dDateRattachement (Correspond au champ EVTS_DATE_RATTACHEMENT)
        /// </summary>
        public string dDateRattachement
        {
            // The format is validated only when not empty.
            get { return private_dDateRattachement; }
            set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateRattachement) { if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value)) throw new BRIDATOEnrExceptionDateInvalide("Date invalide  "); private_dDateRattachement = value; AjouteHistoriqueModification("private_dDateRattachement"); } }
        }
        
        /// <summary>
        /// iChomeDejaDecompte Correspond au champ EVTS_I_CHOME_DEJA_DECOMPTE
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: int  System.Int32 primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_I_CHOME_DEJA_DECOMPTE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 189, 0)]
        private Int32 private_iChomeDejaDecompte=0;
        
        /// <summary>
        /// Getter & Setter public de iChomeDejaDecompte (Correspond au champ EVTS_I_CHOME_DEJA_DECOMPTE)
        /// </summary>
        public Int32 iChomeDejaDecompte
        {
            // This is a plain integer with no range check.
            get { return private_iChomeDejaDecompte; }
            set { if (value != private_iChomeDejaDecompte) { private_iChomeDejaDecompte = value; AjouteHistoriqueModification("private_iChomeDejaDecompte"); } }
        }
        
        /// <summary>
        /// rTxCp Correspond au champ EVTS_R_TX_CP
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Oui
        /// Type: double?  System.Double Nullable
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_R_TX_CP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_2, true, true, 190, 0)]
        private double? private_rTxCp;
        
        /// <summary>
        /// Getter & Setter public de rTxCp (Correspond au champ EVTS_R_TX_CP)
        /// </summary>
        public double? rTxCp
        {
            // Null and 0 are different values, and switching between them records a change.
            get { return private_rTxCp; }
            set { if (value != private_rTxCp) { private_rTxCp = value; AjouteHistoriqueModification("private_rTxCp"); } }
        }
        
        /// <summary>
        /// iDureeApplication Correspond au champ EVTS_I_DUREE_APPLICATION
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Oui
        /// Type: int?  System.Int32 Nullable
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_I_DUREE_APPLICATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_2, true, true, 190, 0)]
        private Int32? private_iDureeApplication;
        
        /// <summary>
        /// Getter & Setter public de iDureeApplication (Correspond au champ EVTS_I_DUREE_APPLICATION)
        /// </summary>
        public Int32? iDureeApplication
        {
            // Null means "not set". The unit of the duration is not fixed by this class.
            get { return private_iDureeApplication; }
            set { if (value != private_iDureeApplication) { private_iDureeApplication = value; AjouteHistoriqueModification("private_iDureeApplication"); } }
        }
        
        /// <summary>
        /// rIndemnPreavis Correspond au champ EVTS_R_INDEMN_PREAVIS
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: double  System.Double primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_R_INDEMN_PREAVIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_0, true, false, 193, 0)]
        private double private_rIndemnPreavis=0;
        
        /// <summary>
        /// Getter & Setter public de rIndemnPreavis (Correspond au champ EVTS_R_INDEMN_PREAVIS)
        /// </summary>
        public double rIndemnPreavis
        {
            // This is non-nullable, so a missing amount reads as 0.
            get { return private_rIndemnPreavis; }
            set { if (value != private_rIndemnPreavis) { private_rIndemnPreavis = value; AjouteHistoriqueModification("private_rIndemnPreavis"); } }
        }
        
        /// <summary>
        /// bDecomptePerso Correspond au champ EVTS_B_DECOMPTE_PERSO
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: bool  System.Boolean primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_B_DECOMPTE_PERSO", false, "false", true, false, 207, 0)]
        private Boolean private_bDecomptePerso=false;
        
        /// <summary>
        /// Getter & Setter public de bDecomptePerso (Correspond au champ EVTS_B_DECOMPTE_PERSO)
        /// </summary>
        public Boolean bDecomptePerso
        {
            // Changing this flag does not reset rDecompteHrs or rDecompteTr1 to rDecompteTr3.
            get { return private_bDecomptePerso; }
            set { if (value != private_bDecomptePerso) { private_bDecomptePerso = value; AjouteHistoriqueModification("private_bDecomptePerso"); } }
        }
        
        /// <summary>
        /// rDecompteHrs Correspond au champ EVTS_R_DECOMPTE_HRS
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Oui
        /// Type: double?  System.Double Nullable
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_R_DECOMPTE_HRS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_2, true, true, 207, 0)]
        private double? private_rDecompteHrs;

        /// <summary>
        /// Getter & Setter public de rDecompteHrs (Correspond au champ EVTS_R_DECOMPTE_HRS)
        /// </summary>
        public double? rDecompteHrs
        {
            // Null and 0 are different values for all four count fields that follow.
            get { return private_rDecompteHrs; }
            set { if (value != private_rDecompteHrs) { private_rDecompteHrs = value; AjouteHistoriqueModification("private_rDecompteHrs"); } }
        }
        
        /// <summary>
        /// rDecompteTr1 Correspond au champ EVTS_R_DECOMPTE_TR1
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Oui
        /// Type: double?  System.Double Nullable
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_R_DECOMPTE_TR1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_2, true, true, 207, 0)]
        private double? private_rDecompteTr1;
        
        /// <summary>
        /// Getter & Setter public de rDecompteTr1 (Correspond au champ EVTS_R_DECOMPTE_TR1)
        /// </summary>
        public double? rDecompteTr1
        {
            // This is nullable, like rDecompteHrs. Null is not the same as 0.
            get { return private_rDecompteTr1; }
            set { if (value != private_rDecompteTr1) { private_rDecompteTr1 = value; AjouteHistoriqueModification("private_rDecompteTr1"); } }
        }
        
        /// <summary>
        /// rDecompteTr2 Correspond au champ EVTS_R_DECOMPTE_TR2
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Oui
        /// Type: double?  System.Double Nullable
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_R_DECOMPTE_TR2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_2, true, true, 207, 0)]
        private double? private_rDecompteTr2;
        
        /// <summary>
        /// Getter & Setter public de rDecompteTr2 (Correspond au champ EVTS_R_DECOMPTE_TR2)
        /// </summary>
        public double? rDecompteTr2
        {
            // This is nullable, like rDecompteHrs. Null is not the same as 0.
            get { return private_rDecompteTr2; }
            set { if (value != private_rDecompteTr2) { private_rDecompteTr2 = value; AjouteHistoriqueModification("private_rDecompteTr2"); } }
        }
        
        /// <summary>
        /// rDecompteTr3 Correspond au champ EVTS_R_DECOMPTE_TR3
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Oui
        /// Type: double?  System.Double Nullable
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_R_DECOMPTE_TR3", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQL_2, true, true, 207, 0)]
        private double? private_rDecompteTr3;
        
        /// <summary>
        /// Getter & Setter public de rDecompteTr3 (Correspond au champ EVTS_R_DECOMPTE_TR3)
        /// </summary>
        public double? rDecompteTr3
        {
            // This is nullable, like rDecompteHrs. Null is not the same as 0.
            get { return private_rDecompteTr3; }
            set { if (value != private_rDecompteTr3) { private_rDecompteTr3 = value; AjouteHistoriqueModification("private_rDecompteTr3"); } }
        }
        
        /// <summary>
        /// iNbJourCarence Correspond au champ EVTS_I_NB_JOUR_CARENCE
        /// Max Occurs : 1 
        /// Longueur : 0
        /// Dimension : 0
        /// Clé primaire : Non
        /// Clé étrangère : Non
        /// Nullable : Non
        /// Type: int  System.Int32 primitif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVTS_I_NB_JOUR_CARENCE", false, "0", true, false, 216, 0)]
        private Int32 private_iNbJourCarence=0;
        
        /// <summary>
        /// Getter & Setter public de iNbJourCarence (Correspond au champ EVTS_I_NB_JOUR_CARENCE)
        /// </summary>
        public Int32 iNbJourCarence
        {
            // This is an integer count with no range check, so negative values are accepted. It is
            // kept apart from the bIgnorerCarence flag, and neither one changes the other.
            get { return private_iNbJourCarence; }
            set { if (value != private_iNbJourCarence) { private_iNbJourCarence = value; AjouteHistoriqueModification("private_iNbJourCarence"); } }
        }

        #endregion

        #region propriété complementaires

        /// <summary>
        /// This is a typed view over dDateDeb. There is no separate field, so both always agree.
        /// </summary>
        public DateTime DateDebut
        {
            // The stored string is parsed on every read. What comes back for an empty dDateDeb
            // depends on BRIDATODate.DateChaineVersDateTime.
            get { return BRIDATODate.DateChaineVersDateTime(dDateDeb); }
            // The setter goes through dDateDeb, so the same validation and change history apply as
            // when the string is set directly.
            set { dDateDeb = BRIDATODate.DateTimeVersDateChaine(value); }
        }

        /// <summary>
        /// This is a typed view over dDateFin, built the same way as DateDebut.
        /// </summary>
        public DateTime DateFin
        {
            // The stored string is parsed on every read, so there is no cached value to keep in
            // sync.
            get { return BRIDATODate.DateChaineVersDateTime(dDateFin); }
            // Writing here sets dDateFin and records the change under private_dDateFin.
            set { dDateFin = BRIDATODate.DateTimeVersDateChaine(value); }
        }
        #endregion

    }
}
