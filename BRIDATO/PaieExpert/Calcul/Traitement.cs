using BRIDATO.Diagnostics;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier.Superviseur;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Calcul
{
    /// <summary>
    /// Gère la partie exécution d'un traitement selectionné dans le superviseur
    /// </summary>
    public abstract partial class Traitement : BRIDATO.PaieExpert.Metier.BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// Méthode de déclenchement d'un traitement
        /// </summary>
        /// <param name="avanc"></param>
        /// <returns></returns>
        public bool Executer(BRIDATOEnrAvancement_dossier avanc)
        {
            // A null progress record counts as success and nothing runs.
            try
            {
                // Any exception from the job first marks the record as failed, then is rethrown
                // unchanged so callers still see it.
                return avanc is null || ExecuterInterne(avanc);
            }
            /*En erreure on met juste à jour la table */
            catch
            {
                // If this update itself throws, that exception replaces the original one.
                MettreAJourAvancementErreur(avanc);
                throw;
            }
        }
    }
}
