using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier.Superviseur;
using System;

namespace BRIDATO.PaieExpert.Calcul
{
    public abstract partial class Traitement
    {
        /// <summary>
        /// Méthode d'ajout de vérification avant le déclenchement du traitement
        /// </summary>
        /// <param name="avanc">Avancement du dossier</param>
        /// <param name="libelleTraitement">Libellé du traitement</param>
        /// <param name="majAvanc">Méthode de mise à jour de l'avancement du dossier si vérification négative</param>
        /// <returns><see langword="true"/> si le déclenchement est valide, sinon <see langword="false"/></returns>
        protected bool VerifierAvancementDossier(BRIDATOEnrAvancement_dossier avanc, string libelleTraitement, Action<BRIDATOEnrAvancement_dossier> majAvanc)
        {
            // DateTime.MinValue means the file's current period could not be read.
            var periodePaie = RecupererPeriodePaie();
            if (periodePaie == DateTime.MinValue)
            {
                BRIDATO.Diagnostics.BridatoTraceDossier.TraceWarning($"Récupération de la période en cours du dossier impossible", cnxDia.adresseEnCours);
                return false;
            }

            // Allowed range is the current period up to one month later, both ends included; e.g.
            // current March accepts March and April, rejects February and May.
            if (avanc.Periode < periodePaie || avanc.Periode > periodePaie.AddMonths(1))
            {
                BRIDATO.Diagnostics.BridatoTraceDossier.TraceWarning($"Déclenchement à tort {libelleTraitement} sur une période ({avanc.Periode:MM-yyyy}) " +
                    $"antérieur à la période en cours ({periodePaie:MM-yyyy})", cnxDia.adresseEnCours);
                // The progress record is only updated and saved when a callback is given;
                // otherwise the call is just refused and logged.
                if (majAvanc != null)
                {
                    majAvanc(avanc);
                    // Saving after the callback persists whatever state the callback set.
                    MetierSuperviseurPaie.SauvegarderAvancementDossier(avanc);
                }
                return false;
            }

            return true;
        }
    }
}
