/*
 * Persists BRIDATOParamEvenementDossier objects as BRIDATOEnrParam_evenement records.
 * DeleteEnregistrement sends key-only records to RecupererParFiltre and deletes the matches it
 * gets back. Sauvegarder fetches stored records for nonzero ids, makes blank records for zero ids,
 * and copies object values into both kinds. It then hands the combined array to
 * SauvegardeEnregistrements and returns that call's result.
 */
using BRIDATO.PaieExpert.Metier.Entites;
using System;
using System.Collections.Generic;
using System.Linq;


namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableParam_evenementExtension
    {

        public static bool DeleteEnregistrement(this BRIDATOTableParam_evenement table, IEnumerable<BRIDATOParamEvenementDossier> objets)
        {
            // Null or empty input returns true without touching the table.
            if (objets == null || !objets.Any())
                return true;

            var enregs = new List<BRIDATOEnrParam_evenement>(objets.Count());
            foreach (var obj in objets)
            {
                // Only idId is set, so the filter record identifies the row by key alone.
                var enreg = new BRIDATOEnrParam_evenement() { idId = obj.idId };
                enregs.Add(enreg);
            }

            var existants = table.RecupererParFiltre(enregs.ToArray());
            // No matching rows means there is nothing to delete, which is treated as success.
            if (!existants.Any())
                return true;

            return table.DeleteEnregistrements(existants);
        }


        internal static BRIDATOEnrParam_evenement[] Sauvegarder(this BRIDATOTableParam_evenement table, IEnumerable<BRIDATOParamEvenementDossier> objets)
        {
            if (objets == null || !objets.Any())
                return new BRIDATOEnrParam_evenement[] { };

            // Zero marks an unsaved object. With ids 0, 4, 4, cles is [4, 4], and both objects
            // with id 4 resolve to the same loaded record.
            var objetsExistants = objets.Where(obj => obj.idId != 0).ToList();
            var cles = objetsExistants.Select(o => o.idId).ToList();

            BRIDATOEnrParam_evenement[] enregsExistants = table.RecupererParListeCles(cles);

            // Records for zero-id objects lead the array, and records for existing ones follow in
            // input order.
            var enregs = objets.Where(obj => obj.idId == 0).Select(o => { var enr = new BRIDATOEnrParam_evenement(); o.CopierValeursVersEnr(ref enr); return enr; }).ToList();
            foreach (var obj in objetsExistants)
            {
                // First throws InvalidOperationException if the id was not returned by
                // RecupererParListeCles.
                var enr = enregsExistants.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                enregs.Add(enr);
            }

            return table.SauvegardeEnregistrements(enregs.ToArray());
        }
    }
}
