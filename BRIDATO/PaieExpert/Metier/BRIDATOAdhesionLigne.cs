namespace BRIDATO.PaieExpert.Metier
{
    using BRIDATO.DiaClient.Metier;
    using BRIDATO.PaieExpert.Gestion;
    using BRIDATO.PaieExpert.Gestion.Dossier;

    /// <summary>
    /// Classe représentant les adhésions d'un adhesion ligne.
    /// </summary>
    public class BRIDATOAdhesionLigne
    {
        /// <summary>
        /// Enregistrement Ligne d'Adhésion associé.
        /// </summary>
        public BRIDATOEnrAdhesion_ligne enr { get; set; } = null;

        /// <summary>
        /// Liste de contrats affectés aux lignes.
        /// </summary>
        public BRIDATOEnrContrat[] contratsAffectes { get; set; } = null;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="BRIDATOAdhesionLigne" />.
        /// </summary>
        public BRIDATOAdhesionLigne()
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="BRIDATOAdhesionLigne" />.
        /// </summary>
        /// <param name="enrLigne">Enregistrement Ligne d'adhésion.</param>
        /// <param name="cttsAffectes">Contrats affectés.</param>
        public BRIDATOAdhesionLigne(BRIDATOEnrAdhesion_ligne enrLigne, BRIDATOEnrContrat[] cttsAffectes)
        {
            // Both values are stored as given, and null is accepted.
            this.enr = enrLigne;            
            this.contratsAffectes = cttsAffectes;                       
        }
    }
}
