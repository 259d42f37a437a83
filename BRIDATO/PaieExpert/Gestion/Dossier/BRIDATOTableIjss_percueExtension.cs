/*
 * Provides delete and save extensions for the Ijss_percue table, keyed on the idId of each
 * BRIDATOIjssPercue. Delete narrows the requested ids to the records RecupererParFiltre returns
 * before deleting them. Save loads existing records by key for non-zero ids, creates fresh records
 * for zero ids, fills both through CopierValeursVersEnr and saves them together.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableIjss_percueExtension
    {
        public static bool DeleteEnregistrement(this BRIDATOTableIjss_percue table, IEnumerable<BRIDATOIjssPercue> objets)
        {
            if (objets == null || !objets.Any()) return true;

            var enregistrements = new List<BRIDATOEnrIjss_percue>(objets.Count());
            foreach (var objet in objets)
            {
                BRIDATOEnrIjss_percue enrInfos = new BRIDATOEnrIjss_percue { idId = objet.idId, };

                enregistrements.Add(enrInfos);
            }

            // Each probe sets only idId; whatever the table returns here is what gets deleted.
            BRIDATOEnrIjss_percue[] enrExistant = table.RecupererParFiltre(enregistrements.ToArray());
            if (!enrExistant.Any()) return true;

            return table.DeleteEnregistrements(enrExistant);
        }

        internal static BRIDATOEnrIjss_percue[] Sauvegarder(this BRIDATOTableIjss_percue table, IEnumerable<BRIDATOIjssPercue> objets)
        {
            if (objets == null || !objets.Any()) return new BRIDATOEnrIjss_percue[] { };

            //
            // modifications des enregistrements
            //
            var listeModification = objets.Where(obj => obj.idId != 0).ToList();
            // Example: ids 0, 7, 0, 12 give keys [7, 12] here, and the two zero-id objects become
            // new records below.
            var listeCles = listeModification.Select(o => o.idId).ToList();
            var enregistrements = table.RecupererParListeCles(listeCles);

            //
            // création des nouveaux enregistrements
            //
            var listeCreations = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                var enr = new BRIDATOEnrIjss_percue();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            //
            // copier les valeurs dans les enregistrements fournis par la table
            //
            foreach (var obj in listeModification)
            {
                var enr = enregistrements.First(e => e.idId == obj.idId);

                obj.CopierValeursVersEnr(ref enr);

                listeCreations.Add(enr);
            }

            // The array holds new records first, then updated ones in input order, so the example
            // saves new, new, 7, 12.
            return table.SauvegardeEnregistrements(listeCreations.ToArray());
        }
    }
}
