/*
 * Converts BRIDATOSalarie business objects into BRIDATOEnrSalarie records for deletion and saving.
 * Deletion fetches the records whose ids match the objects and deletes them. Saving sends one
 * batch in which objects with idId 0 become new records and the others overwrite their stored
 * records.
 */
using BRIDATO.PaieExpert.Metier.Entites;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableSalarieExtension
    {
        #region Extension pour les métiers

        /// <summary>
        /// Supprimer les objets métiers donnés si ils existent
        /// </summary>
        /// <param name="table"></param>
        /// <param name="objets"> Objests métiers a supprimer</param>
        /// <returns>Vrai si succés</returns>
        public static bool DeleteEnregistrement(this BRIDATOTableSalarie table, IEnumerable<BRIDATOSalarie> objets)
        {
            // Returns true straight away when there is nothing to delete.
            if (objets == null || !objets.Any())
                return true;
            List<BRIDATOEnrSalarie> enregistrementsDuFiltre = new List<BRIDATOEnrSalarie>(objets.Count());
            foreach (var metier in objets)
            {
                var enr = new BRIDATOEnrSalarie() { idId = metier.idId };
                enregistrementsDuFiltre.Add(enr);
            }
            // The table is searched with filter records that carry only the id, and only what this
            // search returns is passed to the delete.
            var enregistrements = table.RecupererParFiltre(enregistrementsDuFiltre.ToArray());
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
        internal static BRIDATOEnrSalarie[] Sauvegarder(this BRIDATOTableSalarie table, IEnumerable<BRIDATOSalarie> objets)
        {
            // An empty array is returned for null or empty input, so callers never receive null
            // from this path.
            if (objets == null || !objets.Any())
                return new BRIDATOEnrSalarie[0];

            var objetsExistants = objets.Where(obj => obj.idId != 0).ToList();
            var cles = objetsExistants.Select(o => o.idId).ToList();
            // Existing records are loaded by key before the values are copied, so updates start
            // from the stored record.
            var existant = table.RecupererParListeCles(cles);

            List<BRIDATOEnrSalarie> enregistrementsASauvegarder = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                var enr = new BRIDATOEnrSalarie();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            foreach (var obj in objetsExistants)
            {
                // Each non-zero id must be among the loaded records, or First throws. Example: ids
                // 0 and 4 save one new record, then record 4.
                var enr = existant.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                enregistrementsASauvegarder.Add(enr);
            }

            return table.SauvegardeEnregistrements(enregistrementsASauvegarder.ToArray());
        }
        #endregion
    }
}
