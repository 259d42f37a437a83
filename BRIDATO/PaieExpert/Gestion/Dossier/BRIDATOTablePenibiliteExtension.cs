/*
 * Converts BRIDATOPenibilite objects into BRIDATOEnrPenibilite records for deletion and saving.
 * DeleteEnregistrement fills records with idId only, passes them to RecupererParFiltre and deletes
 * what it returns. Sauvegarder creates records for zero ids and fetches the rest by key, copies
 * object values into each one, and saves them together, returning the array
 * SauvegardeEnregistrements gives back.
 */
using BRIDATO.PaieExpert.Metier.Entites;
using System;
using System.Collections.Generic;
using System.Linq;


namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTablePenibiliteExtension
    {

        public static bool DeleteEnregistrement(this BRIDATOTablePenibilite table, IEnumerable<BRIDATOPenibilite> objets)
        {
            // Null or empty input returns true, as does a filter that finds no stored rows.
            if (objets == null || !objets.Any())
                return true;

            var enregs = new List<BRIDATOEnrPenibilite>(objets.Count());
            foreach (var obj in objets)
            {
                var enreg = new BRIDATOEnrPenibilite() { idId = obj.idId };
                enregs.Add(enreg);
            }

            // The key-only records act as a filter, and only the rows it returns are deleted.
            var existants = table.RecupererParFiltre(enregs.ToArray());
            if (!existants.Any())
                return true;

            return table.DeleteEnregistrements(existants);
        }


        internal static BRIDATOEnrPenibilite[] Sauvegarder(this BRIDATOTablePenibilite table, IEnumerable<BRIDATOPenibilite> objets)
        {
            if (objets == null || !objets.Any())
                return new BRIDATOEnrPenibilite[] { };

            // A nonzero idId must belong to a stored row; with ids 0, 2, cles is [2].
            var objetsExistants = objets.Where(obj => obj.idId != 0).ToList();
            var cles = objetsExistants.Select(o => o.idId).ToList();

            BRIDATOEnrPenibilite[] enregsExistants = table.RecupererParListeCles(cles);

            // New records come first; with ids 0, 2 the saved array is [new, 2].
            var enregs = objets.Where(obj => obj.idId == 0).Select(o => { var enr = new BRIDATOEnrPenibilite(); o.CopierValeursVersEnr(ref enr); return enr; }).ToList();
            foreach (var obj in objetsExistants)
            {
                // First throws InvalidOperationException when the id was not loaded.
                var enr = enregsExistants.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                enregs.Add(enr);
            }

            return table.SauvegardeEnregistrements(enregs.ToArray());
        }
    }
}
