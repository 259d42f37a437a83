/*
 * Turns Prime_depart business objects into table records for deletion and saving. Deletion looks
 * records up by id and deletes only what it finds. Saving treats an idId of 0 as a new object and
 * any other id as an existing record, copies values into each record, and sends one batch to the
 * table.
 */
using BRIDATO.PaieExpert.Metier.Entites;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTablePrime_departExtension
    {
        #region Extension pour les métiers

        /// <summary>
        /// Supprimer les objets métiers donnés si ils existent
        /// </summary>
        /// <param name="table"></param>
        /// <param name="objets"> Objests métiers a supprimer</param>
        /// <returns>Vrai si succés</returns>
        public static bool DeleteEnregistrement(this BRIDATOTablePrime_depart table, IEnumerable<BRIDATOPrime_depart> objets)
        {
            // Null or empty input is reported as success without touching the table.
            if (objets == null || !objets.Any())
                return true;
            List<BRIDATOEnrPrime_depart> enregistrementsDuFiltre = new List<BRIDATOEnrPrime_depart>(objets.Count());
            foreach (var metier in objets)
            {
                var enr = new BRIDATOEnrPrime_depart() { idId = metier.idId };
                enregistrementsDuFiltre.Add(enr);
            }
            // The filter records carry only idId. If nothing matches, the result is still true.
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
        internal static BRIDATOEnrPrime_depart[] Sauvegarder(this BRIDATOTablePrime_depart table, IEnumerable<BRIDATOPrime_depart> objets)
        {
            if (objets == null || !objets.Any())
                return new BRIDATOEnrPrime_depart[0];

            // Example: ids 0, 7, 0, 12 load records 7 and 12 by key, and the two zero ids become
            // fresh records.
            var objetsExistants = objets.Where(obj => obj.idId != 0).ToList();
            var cles = objetsExistants.Select(o => o.idId).ToList();
            var existant = table.RecupererParListeCles(cles);

            List<BRIDATOEnrPrime_depart> enregistrementsASauvegarder = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                var enr = new BRIDATOEnrPrime_depart();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            foreach (var obj in objetsExistants)
            {
                // First throws if no loaded record has this id, so every non-zero id must already
                // exist. If it throws, the save below is never reached.
                var enr = existant.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                enregistrementsASauvegarder.Add(enr);
            }

            // The batch lists new records first, then updated ones in input order.
            return table.SauvegardeEnregistrements(enregistrementsASauvegarder.ToArray());
        }
        #endregion
    }
}
