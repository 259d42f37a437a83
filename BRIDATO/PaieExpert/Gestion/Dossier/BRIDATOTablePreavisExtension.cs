/*
 * Saves and deletes BRIDATOPreavis objects through BRIDATOTablePreavis. Deletion builds records
 * that hold only idId, resolves them with RecupererParFiltre, and deletes the matches. Saving
 * loads stored records for nonzero ids, builds new ones for zero ids, copies each object's values
 * across, and passes everything to SauvegardeEnregistrements in one call.
 */
using BRIDATO.PaieExpert.Metier.Entites;
using System;
using System.Collections.Generic;
using System.Linq;


namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTablePreavisExtension
    {

        public static bool DeleteEnregistrement(this BRIDATOTablePreavis table, IEnumerable<BRIDATOPreavis> objets)
        {
            // Null or empty input is treated as success.
            if (objets == null || !objets.Any())
                return true;

            var enregs = new List<BRIDATOEnrPreavis>(objets.Count());
            foreach (var obj in objets)
            {
                var enreg = new BRIDATOEnrPreavis() { idId = obj.idId };
                enregs.Add(enreg);
            }

            var existants = table.RecupererParFiltre(enregs.ToArray());
            // No stored match leaves nothing to delete and still returns true.
            if (!existants.Any())
                return true;

            return table.DeleteEnregistrements(existants);
        }


        internal static BRIDATOEnrPreavis[] Sauvegarder(this BRIDATOTablePreavis table, IEnumerable<BRIDATOPreavis> objets)
        {
            if (objets == null || !objets.Any())
                return new BRIDATOEnrPreavis[] { };

            // Zero means new. For example, ids 5, 0 give cles [5], and the saved array comes out
            // as [new, 5].
            var objetsExistants = objets.Where(obj => obj.idId != 0).ToList();
            var cles = objetsExistants.Select(o => o.idId).ToList();

            BRIDATOEnrPreavis[] enregsExistants = table.RecupererParListeCles(cles);

            // CopierValeursVersEnr writes through ref, so each filled record is the one added to
            // the list.
            var enregs = objets.Where(obj => obj.idId == 0).Select(o => { var enr = new BRIDATOEnrPreavis(); o.CopierValeursVersEnr(ref enr); return enr; }).ToList();
            foreach (var obj in objetsExistants)
            {
                // If no loaded record carries this id, First throws InvalidOperationException.
                var enr = enregsExistants.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                enregs.Add(enr);
            }

            return table.SauvegardeEnregistrements(enregs.ToArray());
        }
    }
}
