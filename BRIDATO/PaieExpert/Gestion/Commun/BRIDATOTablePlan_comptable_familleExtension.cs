/*
 * Keeps BRIDATOTablePlan_comptable_famille records in step with BRIDATOPlanComptableFamille
 * objects, deleting or saving them in batches keyed by idId. Each method enumerates the input
 * sequence several times, so the sequence must yield the same items on every pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    internal static class BRIDATOTablePlan_comptable_familleExtension
    {
        public static Boolean DeleteEnregistrement(this BRIDATOTablePlan_comptable_famille table, IEnumerable<BRIDATOPlanComptableFamille> objets)
        {
            if (objets == null || !objets.Any())
                return true;
            // The capacity is set from the input count because one probe record is built per
            // object, even when ids repeat.
            var enrToDelete = new List<BRIDATOEnrPlan_comptable_famille>(objets.Count());
            foreach (var o in objets)
            {
                var enr = new BRIDATOEnrPlan_comptable_famille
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

        internal static BRIDATOEnrPlan_comptable_famille[] Sauvegarder(this BRIDATOTablePlan_comptable_famille table, IEnumerable<BRIDATOPlanComptableFamille> objets)
        {
            if (objets == null || !objets.Any())
                return new BRIDATOEnrPlan_comptable_famille[] { };

            var modifies = objets.Where(obj => obj.idId != 0).ToList();
            var listeCle = modifies.Select(o => o.idId).ToList();
            var enregs = table.RecupererParListeCles(listeCle);
            // Objects with an idId of zero get a fresh record filled by CopierValeursVersEnr.
            // These are placed ahead of the updated records.
            var aSauver = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                var enr = new BRIDATOEnrPlan_comptable_famille();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();
            foreach (var obj in modifies)
            {
                // A nonzero idId that is absent from the fetched records makes First throw
                // InvalidOperationException. This aborts the save before SauvegardeEnregistrements
                // is called.
                var enr = enregs.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                aSauver.Add(enr);
            }
            return table.SauvegardeEnregistrements(aSauver.ToArray());
        }
    }
}
