namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    /// Type de donnée d'une référence à saisir (REF_I_DONNEE_TYPE), lu par le traitement mensuel
    /// comme type de colonne : 1 numérique à 2 décimales, 3 texte.
    /// </summary>
    public enum DonneeType
    {
        Montant = 1,
        TypeChaine = 3
    }

    /// <summary>
    /// Types de règle de frais professionnels qui demandent une saisie.
    /// </summary>
    public enum ENTypeChoix
    {
        NOMBRE_MENSUEL = 1,
        KM = 2,
        DISTANCE_DOMICILE_TRAVAIL = 3,
        NOMBRE_HEURES_OU_JOURS = 4,
        TOTAL_DE_JOURS_ARRET_MILADIE = 5,
        CONGE_MATERNITE = 6,
        ABONNEMENT_TRANSPORT = 7,
        CATEGORIE_MENSUEL = 8
    }

    /// <summary>
    /// Types de règle (REG_I_TYPE), mêmes numéros que ListeTypeRegle.
    /// </summary>
    public enum BRIDATO_TypeRegleDsn
    {
        CALCUL = 3,
        REPAS = 14,
        KM_PERSOS = 28
    }

    /// <summary>
    /// Familles de règle (REG_I_FAMILLE), mêmes numéros que ListeFamilleRegle.
    /// </summary>
    public enum BRIDATO_FamilleRegleDsn
    {
        USAGES_DIVERS = 1,
        DSN = 3,
        FRAIS_PRO = 9,
        METIER_SERVICES = 20
    }

    /// <summary>
    /// Niveau d'une référence (REF_I_NIVEAU).
    /// </summary>
    public enum BRIDATO_NiveauRef
    {
        Niveau1 = 1,
        Niveau2 = 2,
        Niveau3 = 3,
        Niveau4 = 4
    }
}
