/*
 * Removes and persists BRIDATOTableParam_evenement records for a set of
 * BRIDATOParamEvenementCommun objects. Each operation gathers its records in a list and then hands
 * the table a single array. Deletion and saving therefore each end in one batch call, whose result
 * is returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    internal static class BRIDATOTableParam_evenementExtension
    {
        public static Boolean DeleteEnregistrement(this BRIDATOTableParam_evenement table, IEnumerable<BRIDATOParamEvenementCommun> objets)
        {
            if (objets == null || !objets.Any())
                return true;
            var enrToDelete = new List<BRIDATOEnrParam_evenement>(objets.Count());
            foreach (var o in objets)
            {
                var enr = new BRIDATOEnrParam_evenement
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

        internal static BRIDATOEnrParam_evenement[] Sauvegarder(this BRIDATOTableParam_evenement table, IEnumerable<BRIDATOParamEvenementCommun> objets)
        {
            if (objets == null || !objets.Any())
                return new BRIDATOEnrParam_evenement[] { };

            // Nonzero ids are updates, and their stored records are fetched in one call using the
            // collected keys. Zero ids are inserts.
            var modifies = objets.Where(obj => obj.idId != 0).ToList();
            var listeCle = modifies.Select(o => o.idId).ToList();
            var enregs = table.RecupererParListeCles(listeCle);
            var aSauver = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                var enr = new BRIDATOEnrParam_evenement();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();
            foreach (var obj in modifies)
            {
                var enr = enregs.First(e => e.idId == obj.idId);
                // Passing by ref lets CopierValeursVersEnr replace the fetched record. Whichever
                // instance it leaves in enr is the one queued for saving.
                obj.CopierValeursVersEnr(ref enr);
                aSauver.Add(enr);
            }
            return table.SauvegardeEnregistrements(aSauver.ToArray());
        }
    }
}
