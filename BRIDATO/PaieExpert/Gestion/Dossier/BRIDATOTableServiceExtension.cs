/*
 * Supplies delete and save extensions for BRIDATOServiceDossier business objects against
 * BRIDATOTableService. Both work through idId. Deletion builds id filters, fetches the matching
 * records and deletes them. Saving inserts objects with idId 0 as new records and updates the
 * records already stored for the other ids.
 */
using BRIDATO.PaieExpert.Metier.Entites;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableServiceExtension
    {
        #region Extension pour les métiers

        /// <summary>
        /// Supprimer les objets métiers donnés si ils existent
        /// </summary>
        /// <param name="table"></param>
        /// <param name="objets"> Objests métiers a supprimer</param>
        /// <returns>Vrai si succés</returns>
        public static bool DeleteEnregistrement(this BRIDATOTableService table, IEnumerable<BRIDATOServiceDossier> objets)
        {
            // No objects means no work, so success is returned without querying the table.
            if (objets == null || !objets.Any())
                return true;
            List<BRIDATOEnrService> enregistrementsDuFiltre = new List<BRIDATOEnrService>(objets.Count());
            foreach (var metier in objets)
            {
                var enr = new BRIDATOEnrService() { idId = metier.idId };
                enregistrementsDuFiltre.Add(enr);
            }
            var enregistrements = table.RecupererParFiltre(enregistrementsDuFiltre.ToArray());
            // When the filter finds nothing, true is returned and no delete is attempted.
            if (!enregistrements.Any())
                return true;
            else
            {
                return table.DeleteEnregistrements(enregistrements);
            }
        }

        /// <summary>
        /// Sauvegarder les objets metiers rendu OK depuis le mode off ligne  vers ASP
        /// </summary>
        /// <param name="table"></param>
        /// <param name="objets">Objests métiers a sauvegarder</param>
        /// <returns>Les enregistrements </returns>
        internal static BRIDATOEnrService[] Sauvegarder(this BRIDATOTableService table, IEnumerable<BRIDATOServiceDossier> objets)
        {
            if (objets == null || !objets.Any())
                return new BRIDATOEnrService[0];

            // Keys are gathered only from non-zero ids, because zero ids have no stored record to
            // load.
            var objetsExistants = objets.Where(obj => obj.idId != 0).ToList();
            var cles = objetsExistants.Select(o => o.idId).ToList();
            var existant = table.RecupererParListeCles(cles);

            List<BRIDATOEnrService> enregistrementsASauvegarder = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                var enr = new BRIDATOEnrService();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            foreach (var obj in objetsExistants)
            {
                // First needs a loaded record for this id and throws otherwise. The ref copy then
                // updates that record, or whatever instance the call leaves in enr.
                var enr = existant.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                enregistrementsASauvegarder.Add(enr);
            }

            // New records come before updated ones in the saved batch.
            return table.SauvegardeEnregistrements(enregistrementsASauvegarder.ToArray());
        }
        #endregion
    }
}
