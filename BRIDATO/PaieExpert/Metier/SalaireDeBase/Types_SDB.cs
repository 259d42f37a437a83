namespace BRIDATO.PaieExpert.Gestion.CommunGestion
{
    /// <summary>
    /// Forme de salaire de base d'un contrat, déduite du contrat par le métier du salaire de base.
    /// </summary>
    public enum Types_SDB
    {
        Temps_plein = 1,
        Temps_partiel = 2,
        Temps_partiel_au_jour = 3,
        Contrat_apprenti = 4,
        Contrat_professionnalisation = 5,
        Contrat_stagiaire = 6,
        Contrat_a_la_tache = 7,
        Commission_VRP_Salarié_droit_commun = 8,
        Commission_VRP_rémunération_directe_multicartes = 9,
        Commission_VRP_rémunération_directe_exclusifs_BTP = 10,
        Commission_agent_immobilier = 11,
        VRP_notaires_négociateurs_immobiliers_agents_mandataires = 12,
        Salaire_de_base_dirigeant = 13
    }

    public static class BRIDATOContratCommon
    {
        /// <summary>
        /// Périodicité en nombre de mois.
        /// </summary>
        public enum Periodicite
        {
            Mensuelle = 1,
            Trimestrielle = 3
        }
    }
}
