using BRIDATO.PaieExpert.Gestion.Dossier;
using System.Collections.Generic;


namespace BRIDATO.PaieExpert.Metier.Effectif
{
    //Une classe qui a pour but d'aggréger les données nécessaires pour la DADS U
    public class Effectif
    {
        /// <summary>
        /// Liste des effectifs de l'établissement mis par années
        /// </summary>
        public List<EffectifAnnuel> ListeEffectifAnnuel { get; set; }
    }

    /// <summary>
    /// Classe qui contient un effectif pour une année donné, pour un établissement donné
    /// </summary>
    public class EffectifAnnuel
    {
        /// <summary>
        /// Effectif de l'année donnée pour un établissement donné
        /// </summary>
        public BRIDATOEnrEffectif_annuel EnrEffectifAnnuel { get; set; }

        /// <summary>
        /// Détails du versement mobilités par code AOT
        /// </summary>
        public List<DetailVersementMobilites> ListeDetailVersementMobilites { get; set;}       
    }

    /// <summary>
    /// One row per transport-authority code and site; the yearly headcount is a double, so
    /// fractional headcounts are kept as they are.
    /// </summary>
    public class DetailVersementMobilites
    {
        /// <summary>
        /// Key that the headcount is grouped by, alongside IdEtab.
        /// </summary>
        public string CodeAOT { get; set; }

        public int IdEtab { get; set; }

        public string NomEtab { get; set; }

        public double EffectifAnnuel { get; set; }
        
    }
}
