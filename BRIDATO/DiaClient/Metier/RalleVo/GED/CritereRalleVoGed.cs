using System.ComponentModel;

namespace BRIDATO.DiaClient.Metier.RalleVo.GED
{
    /// <summary>
    /// Critères des documents de télédéclaration rangés en GED, et leurs valeurs.
    /// </summary>
    public static class CritereRalleVoGed
    {
        /// <summary>
        /// Statut d'un retour (CRM) ; la description est le statut que donne le portail.
        /// </summary>
        public static class Statut
        {
            public const string Code = "STATUT";

            public enum Valeurs
            {
                [Description("OK")] Complet = 1,
                [Description("ANO")] Incomplet = 2,
                [Description("KO")] Rejete = 3
            }
        }

        /// <summary>
        /// Portail par lequel la DSN a été déposée.
        /// </summary>
        public static class ServiceDepot
        {
            public const string Code = "SERVICE_DEPOT";

            public enum Valeurs
            {
                [Description("Net-Entreprises")] NetEntreprise = 1,
                [Description("JeDéclare")] JeDéclare = 2
            }
        }
    }
}
