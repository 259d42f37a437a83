/*
 * Deletes and saves BRIDATOTableAccident_travail records for BRIDATOAccidentTravail objects,
 * linking each object to its record through idId. Both methods finish with a single batch call on
 * the table and return its result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableAccident_travailExtension
    {
        /// <summary>
        /// A null or empty input counts as nothing to delete and succeeds at once.
        /// </summary>
        public static Boolean DeleteEnregistrement(this BRIDATOTableAccident_travail table, IEnumerable<BRIDATOAccidentTravail> objets)
        {
            if (objets == null || !objets.Any())
                return true;
            var enrToDelete = new List<BRIDATOEnrAccident_travail>(objets.Count());
            foreach (var o in objets)
            {
                var enr = new BRIDATOEnrAccident_travail
                {
                    idId = o.idId
                };
                enrToDelete.Add(enr);
            }
            var enregs = table.RecupererParFiltre(enrToDelete.ToArray());
            if (!enregs.Any())
                return true;
            return table.DeleteEnregistrements(enregs);
        }

        internal static BRIDATOEnrAccident_travail[] Sauvegarder(this BRIDATOTableAccident_travail table, IEnumerable<BRIDATOAccidentTravail> objets)
        {
            if (objets == null || !objets.Any())
                return new BRIDATOEnrAccident_travail[] { };

            var modifies = objets.Where(obj => obj.idId != 0).ToList();
            var listeCle = modifies.Select(o => o.idId).ToList();
            // The fetched records are searched once per object, so the lookup must return a record
            // for every nonzero key in listeCle or the loop below fails.
            var enregs = table.RecupererParListeCles(listeCle);
            var aSauver = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                var enr = new BRIDATOEnrAccident_travail();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();
            foreach (var obj in modifies)
            {
                var enr = enregs.First(e => e.idId == obj.idId);
                // Each update reuses the fetched record, passes it by ref through
                // CopierValeursVersEnr, and appends it after the new records in aSauver.
                obj.CopierValeursVersEnr(ref enr);
                aSauver.Add(enr);
            }
            return table.SauvegardeEnregistrements(aSauver.ToArray());
        }
    }
}
