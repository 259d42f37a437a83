/*
 * Bridges BRIDATORttSuivi business objects and BRIDATOEnrRtt_suivi records for removal and saving.
 * DeleteEnregistrement queries the table by the objects' ids and deletes what it finds.
 * Sauvegarder creates records for objects whose idId is 0, updates the loaded records of the
 * others, and saves them all at once.
 */
using BRIDATO.PaieExpert.Metier.Entites;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableRtt_suiviExtension
    {
        #region Extension pour les métiers

        /// <summary>
        /// Supprimer les objets métiers donnés si ils existent
        /// </summary>
        /// <param name="table"></param>
        /// <param name="objets"> Objests métiers a supprimer</param>
        /// <returns>Vrai si succés</returns>
        public static bool DeleteEnregistrement(this BRIDATOTableRtt_suivi table, IEnumerable<BRIDATORttSuivi> objets)
        {
            if (objets == null || !objets.Any())
                return true;
            // The list is sized to the object count, with one filter record per object.
            List<BRIDATOEnrRtt_suivi> enregistrementsDuFiltre = new List<BRIDATOEnrRtt_suivi>(objets.Count());
            foreach (var metier in objets)
            {
                var enr = new BRIDATOEnrRtt_suivi() { idId = metier.idId };
                enregistrementsDuFiltre.Add(enr);
            }
            var enregistrements = table.RecupererParFiltre(enregistrementsDuFiltre.ToArray());
            // Finding no matching records counts as success, so deleting objects that are already
            // removed still returns true.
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
        internal static BRIDATOEnrRtt_suivi[] Sauvegarder(this BRIDATOTableRtt_suivi table, IEnumerable<BRIDATORttSuivi> objets)
        {
            if (objets == null || !objets.Any())
                return new BRIDATOEnrRtt_suivi[0];

            // The split on idId decides between insert and update: 0 means new, and any other
            // value must match a stored record.
            var objetsExistants = objets.Where(obj => obj.idId != 0).ToList();
            var cles = objetsExistants.Select(o => o.idId).ToList();
            var existant = table.RecupererParListeCles(cles);

            // Values are copied into a fresh record, and these records join the batch first.
            List<BRIDATOEnrRtt_suivi> enregistrementsASauvegarder = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                var enr = new BRIDATOEnrRtt_suivi();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            foreach (var obj in objetsExistants)
            {
                // With keys 3 and 8 loaded, object 8 updates record 8. A missing key makes First
                // throw.
                var enr = existant.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                enregistrementsASauvegarder.Add(enr);
            }

            return table.SauvegardeEnregistrements(enregistrementsASauvegarder.ToArray());
        }
        #endregion
    }
}
