/*
 * Deletes and saves BRIDATOTableRegle records from KbmEnrRegleCommun objects. Deletion resolves
 * the objects' ids to stored records and deletes only what it finds. Saving splits the objects on
 * idId, creating records for zero ids and updating fetched records for the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    internal static class BRIDATOTableRegleExtension
    {
        public static Boolean DeleteEnregistrement(this BRIDATOTableRegle table, IEnumerable<KbmEnrRegleCommun> objets)
        {
            if (objets == null || !objets.Any())
                return true;
            var enrToDelete = new List<BRIDATOEnrRegle>(objets.Count());
            foreach (var o in objets)
            {
                var enr = new BRIDATOEnrRegle
                {
                    idId = o.idId
                };
                enrToDelete.Add(enr);
            }
            var enregs = table.RecupererParFiltre(enrToDelete.ToArray());
            // The delete call is skipped when nothing matched, so a set of ids that are all
            // unknown returns true without touching the table.
            if (!enregs.Any())
                return true;
            return table.DeleteEnregistrements(enregs);
        }

        internal static BRIDATOEnrRegle[] Sauvegarder(this BRIDATOTableRegle table, IEnumerable<KbmEnrRegleCommun> objets)
        {
            if (objets == null || !objets.Any())
                return new BRIDATOEnrRegle[] { };

            // Example: ids 0, 5, 9 give modifies of 5 and 9, a key list of [5, 9], and one new
            // record built from the zero-id object.
            var modifies = objets.Where(obj => obj.idId != 0).ToList();
            var listeCle = modifies.Select(o => o.idId).ToList();
            var enregs = table.RecupererParListeCles(listeCle);
            var aSauver = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                var enr = new BRIDATOEnrRegle();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();
            foreach (var obj in modifies)
            {
                var enr = enregs.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                aSauver.Add(enr);
            }
            return table.SauvegardeEnregistrements(aSauver.ToArray());
        }
    }
}
