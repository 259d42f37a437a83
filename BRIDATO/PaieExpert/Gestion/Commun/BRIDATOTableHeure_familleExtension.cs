/*
 * Deletes and saves BRIDATOTableHeure_famille records for BRIDATOHeureFamilleCommun objects,
 * matching the two by idId. Deletion looks the records up by id before removing them. Saving
 * treats an idId of zero as a new record and any other value as an existing one to update.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    internal static class BRIDATOTableHeure_familleExtension
    {
        public static Boolean DeleteEnregistrement(this BRIDATOTableHeure_famille table, IEnumerable<BRIDATOHeureFamilleCommun> objets)
        {
            if (objets == null || !objets.Any())
                return true;
            // Each probe record carries only the object's idId, so the table lookup works from ids
            // alone.
            var enrToDelete = new List<BRIDATOEnrHeure_famille>(objets.Count());
            foreach (var o in objets)
            {
                var enr = new BRIDATOEnrHeure_famille
                {
                    idId = o.idId
                };
                enrToDelete.Add(enr);
            }
            var enregs = table.RecupererParFiltre(enrToDelete.ToArray());
            // Ids that match nothing are not an error: when the lookup returns no records, the
            // call still reports true.
            if (!enregs.Any())
                return true;
            return table.DeleteEnregistrements(enregs);
        }

        internal static BRIDATOEnrHeure_famille[] Sauvegarder(this BRIDATOTableHeure_famille table, IEnumerable<BRIDATOHeureFamilleCommun> objets)
        {
            if (objets == null || !objets.Any())
                return new BRIDATOEnrHeure_famille[] { };

            var modifies = objets.Where(obj => obj.idId != 0).ToList();
            var listeCle = modifies.Select(o => o.idId).ToList();
            var enregs = table.RecupererParListeCles(listeCle);
            var aSauver = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                var enr = new BRIDATOEnrHeure_famille();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();
            foreach (var obj in modifies)
            {
                // First throws InvalidOperationException if a nonzero idId has no fetched record,
                // so every such id must already exist in the table.
                var enr = enregs.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                aSauver.Add(enr);
            }
            return table.SauvegardeEnregistrements(aSauver.ToArray());
        }
    }
}
