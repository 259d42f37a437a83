namespace Bridato.UtilsDivers.TelechargementMaj
{
    /// <summary>
    /// Noms des applications disponibles dans la gestion des mises à jour Bridato
    /// </summary>
    public static class BridatoMiseAJourConstantes
    {
        /// <summary>
        /// Adresse Uri du site SuiteExpert sous forme texte
        /// </summary>
        public static string HttpSuiteExpert = "https://www.mises-a-jour.example/";

        /// <summary>
        /// Nom du produit <code>Bridato Paie</code> sous forme texte
        /// </summary>
        public const string RalleVoProduit = "rallevo";

        /// <summary>
        /// Nom du programme <code>Bridato Paie Paramétrage</code> sous forme texte
        /// </summary>
        public const string RalleVoProgrammeParametrage = "rallevoparametrage";

        /// <summary>
        /// Nom du programme <code>Bridato Paie Service Windows</code> sous forme texte
        /// </summary>
        public const string RalleVoProgrammeServiceWindows = "rallevoservicewindows";

        /// <summary>
        /// Nom du programme <code>Salaire Expert</code> sous forme texte
        /// </summary>
        public const string SalaireExpertProgramme = "salaireexpert";
    }
}
