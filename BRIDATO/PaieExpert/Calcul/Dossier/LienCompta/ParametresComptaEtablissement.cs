using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Calcul.Dossier.LienCompta
{
    /// <summary>
    /// Paramètre du lien comptable pour un établissement
    /// </summary>
    internal readonly struct ParametresComptaEtablissement
    {
        /// <summary>
        /// Code du journal physique
        /// </summary>
        public readonly string Journal;

        /// <summary>
        /// Identifiant de l'établissement
        /// </summary>
        /// <remarks>
        /// La valeur &lt;= 0 correspond à la consolidation 
        /// </remarks>
        public readonly int IdEtablissement;

        /// <summary>
        /// La valeur &lt;=0 correspond à la consolidation
        /// </summary>
        public readonly long IdDossierGestionCompta;

        /// <summary>
        /// Le matricule etablissement 
        /// </summary>
        public readonly string MatriculeEtablissement;

        /// <summary>
        /// Crée des paramètres du lien comptable à partir des valeurs données en paramètre
        /// Ces paramètres sont normalement initialisés à partir d'un enregistrement de la table "ParamètresEntreprise"
        /// </summary>
        /// <param name="idEtablissement">Identifiant de l'établissement</param>
        /// <param name="matriculeEtablissement">Matricule paie de l'établissement</param>
        /// <param name="idDossierGestionCompta">Code du dossier de gestion en comptabilité</param>
        /// <param name="journal">Code du journal en comptabilité</param>
        public ParametresComptaEtablissement(int idEtablissement, string matriculeEtablissement, long idDossierGestionCompta, string journal)
        {
            // A value of zero or below for the site or the accounting dossier identifier stands
            // for the consolidation rather than a real site.
            IdEtablissement = idEtablissement;
            Journal = journal;
            MatriculeEtablissement = matriculeEtablissement;
            // No validation is done here, so a null journal or matricule is kept as given.
            IdDossierGestionCompta = idDossierGestionCompta;
        }
    }
}
