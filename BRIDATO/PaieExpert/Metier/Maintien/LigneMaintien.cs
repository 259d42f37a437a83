using BRIDATO.DiaClient.Metier;

namespace BRIDATO.PaieExpert.Metier.Maintien
{
    /// <summary>
    /// One of the three rows of the maintenance grid. It is filled only by RecupererGrilleMaintien.
    /// </summary>
    public class LigneMaintien
    {
        public LigneMaintien()
        {
        }

        /// <summary>
        /// Pourcentage brut maintenu
        /// </summary>
        public double PourcentageMaintien { get; set; }

        /// <summary>
        /// Nombre de jours indemnisés
        /// </summary>
        public double NbJoursIndemnisables { get; set; }

        /// <summary>
        /// Nombre de jours de carence
        /// </summary>
        public double NbJoursCarence { get; set; }

        /// <summary>
        /// Nombre de jours déjà indemnisés
        /// </summary>
        public int NbJoursMaintenus { get; set; }
    }
}
