/*
 * Provides delete and save helpers between BRIDATORegulRappelPaie business objects and
 * BRIDATOEnrRegul_rappel_paie records. Both start from the objects' idId. Deletion fetches the
 * matching records and then deletes them. Saving splits new objects (idId 0) from existing ones,
 * fills a record for each and saves them together.
 */
using BRIDATO.PaieExpert.Metier.Entites;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableRegul_rappel_paieExtension
    {
        #region Extension pour les métiers

        /// <summary>
        /// Supprimer les objets métiers donnés si ils existent
        /// </summary>
        /// <param name="table"></param>
        /// <param name="objets"> Objests métiers a supprimer</param>
        /// <returns>Vrai si succés</returns>
        public static bool DeleteEnregistrement(this BRIDATOTableRegul_rappel_paie table, IEnumerable<BRIDATORegulRappelPaie> objets)
        {
            // A null or empty collection returns true before any record is built.
            if (objets == null || !objets.Any())
                return true;
            List<BRIDATOEnrRegul_rappel_paie> enregistrementsDuFiltre = new List<BRIDATOEnrRegul_rappel_paie>(objets.Count());
            foreach (var metier in objets)
            {
                var enr = new BRIDATOEnrRegul_rappel_paie() { idId = metier.idId };
                enregistrementsDuFiltre.Add(enr);
            }
            var enregistrements = table.RecupererParFiltre(enregistrementsDuFiltre.ToArray());
            if (!enregistrements.Any())
                return true;
            else
            {
                // The boolean from the table's delete is returned unchanged.
                return table.DeleteEnregistrements(enregistrements);
            }
        }

        /// <summary>
        /// Sauvegarder les objets metiers rendu OK depuis le mode off ligne  vers ASP
        /// </summary>
        /// <param name="table"></param>
        /// <param name="objets">Objests métiers a sauvegarder</param>
        /// <returns>Les enregistrements </returns>
        internal static BRIDATOEnrRegul_rappel_paie[] Sauvegarder(this BRIDATOTableRegul_rappel_paie table, IEnumerable<BRIDATORegulRappelPaie> objets)
        {
            // Null or empty input yields an empty array, not null.
            if (objets == null || !objets.Any())
                return new BRIDATOEnrRegul_rappel_paie[0];

            var objetsExistants = objets.Where(obj => obj.idId != 0).ToList();
            var cles = objetsExistants.Select(o => o.idId).ToList();
            var existant = table.RecupererParListeCles(cles);

            // Each zero-id object gets a new record. With ids 0, 0, 5, this list holds two records
            // before record 5 is added.
            List<BRIDATOEnrRegul_rappel_paie> enregistrementsASauvegarder = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                var enr = new BRIDATOEnrRegul_rappel_paie();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            foreach (var obj in objetsExistants)
            {
                // An id that is not found makes First throw an InvalidOperationException, which
                // stops the method before the save.
                var enr = existant.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                enregistrementsASauvegarder.Add(enr);
            }

            // All records go to the table in a single save call, and the array it returns is
            // passed back.
            return table.SauvegardeEnregistrements(enregistrementsASauvegarder.ToArray());
        }
        #endregion
    }
}
