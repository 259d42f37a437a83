/*
 * Handles batch deletion and saving of BRIDATOParametrageRegleConv objects against their table.
 * Deletion wraps each idId in an empty record, asks RecupererParFiltre for the stored matches, and
 * deletes them. Saving treats idId 0 as new and any other id as existing. Existing records are
 * loaded once through RecupererParListeCles, every record is filled from its object, and one
 * SauvegardeEnregistrements call writes the lot.
 */
using BRIDATO.PaieExpert.Metier.Entites;
using System;
using System.Collections.Generic;
using System.Linq;


namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableParametrage_regle_convExtension
    {

        public static bool DeleteEnregistrement(this BRIDATOTableParametrage_regle_conv table, IEnumerable<BRIDATOParametrageRegleConv> objets)
        {
            // Null or empty input is a no-op that reports success.
            if (objets == null || !objets.Any())
                return true;

            var enregs = new List<BRIDATOEnrParametrage_regle_conv>(objets.Count());
            foreach (var obj in objets)
            {
                var enreg = new BRIDATOEnrParametrage_regle_conv() { idId = obj.idId };
                enregs.Add(enreg);
            }

            // Deletion acts only on the rows this lookup returns, so ids with no stored row are
            // passed over.
            var existants = table.RecupererParFiltre(enregs.ToArray());
            // If nothing matched, true is returned without calling DeleteEnregistrements.
            if (!existants.Any())
                return true;

            return table.DeleteEnregistrements(existants);
        }


        internal static BRIDATOEnrParametrage_regle_conv[] Sauvegarder(this BRIDATOTableParametrage_regle_conv table, IEnumerable<BRIDATOParametrageRegleConv> objets)
        {
            if (objets == null || !objets.Any())
                return new BRIDATOEnrParametrage_regle_conv[] { };

            // Objects are split on idId; for example, ids 0, 12, 0 yield one existing object with
            // cles [12] and two new ones.
            var objetsExistants = objets.Where(obj => obj.idId != 0).ToList();
            var cles = objetsExistants.Select(o => o.idId).ToList();

            BRIDATOEnrParametrage_regle_conv[] enregsExistants = table.RecupererParListeCles(cles);

            // Zero-id objects get freshly built records, which are placed ahead of the updated
            // existing ones.
            var enregs = objets.Where(obj => obj.idId == 0).Select(o => { var enr = new BRIDATOEnrParametrage_regle_conv(); o.CopierValeursVersEnr(ref enr); return enr; }).ToList();
            foreach (var obj in objetsExistants)
            {
                // An id absent from the loaded records makes First throw
                // InvalidOperationException.
                var enr = enregsExistants.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                enregs.Add(enr);
            }

            return table.SauvegardeEnregistrements(enregs.ToArray());
        }
    }
}
