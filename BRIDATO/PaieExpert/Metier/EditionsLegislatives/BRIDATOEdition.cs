using System;
using System.Collections.Generic;

namespace BRIDATO.PaieExpert.Metier.EditionsLegislatives
{
    /// <summary>
    /// Plain fields with no properties; rNbMois, rNbMoisDeduits and rMoisAntDeduire feed rSolde,
    /// which the shown code never computes.
    /// </summary>
    public class BRIDATOAncienneteEl
    {
        public string /*libellé*/LibelleMotif;
        public string /*date*/dDate;
        public double /*nb de mois*/rNbMois;
        public double /*nb de mois déduits*/rNbMoisDeduits;
        public double /*nb de mois à déduire*/rMoisAntDeduire;
        public double/*solde*/rSolde;
        /// <summary>
        /// Only "anc" and "dep" are described, but nothing here checks the value.
        /// </summary>
        public string /*type, anc = ancienneté, dep = départ*/sType;
    }

    /// <summary>
    /// Valeurs holds the display strings and ListeApi the raw values for the same field, so the two
    /// lists are expected to describe the same entries.
    /// </summary>
    public class BRIDATOEditionLegislative
    {
        /// <summary>
        /// Type d'édition. Exemple : General, Salarie, Entreprise, ...
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// Libellé de l'édition
        /// </summary>
        public string Libelle { get; set; }
        /// <summary>
        /// Liste des valeurs formatées pour la page intranet
        /// </summary>
        public List<string> Valeurs { get; set; }
        /// <summary>
        /// Liste des valeurs non formatées pour l'accès par l'API intranet
        /// </summary>
        public List<BRIDATOValeurEl> ListeApi { get; set; }
        /// <summary>
        /// Champ dont les valeurs ont été recherchées
        /// </summary>
        public string Champ { get; set; }
        /// <summary>
        /// Id de l'élément (Salarie, Contrat, ...)
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Si cette valeur est à vrai, alors il faut afficher une seule valeur sans liste de choix
        /// </summary>
        public bool EstValeurUnique { get; set; }
    }
}
