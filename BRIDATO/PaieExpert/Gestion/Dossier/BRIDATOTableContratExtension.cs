/*
 * Extension methods that delete or save BRIDATOContrat objects as BRIDATOEnrContrat records in a
 * BRIDATOTableContrat. DeleteEnregistrement passes id-only records to RecupererParFiltre and
 * deletes the results. Both Sauvegarder overloads end in the same sequence path: objects with idId
 * 0 become new records, and the others are copied onto records loaded by key. All the records are
 * then saved together.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    static class BRIDATOTableContratExtension
    {
        public static bool DeleteEnregistrement(this BRIDATOTableContrat table, IEnumerable<BRIDATOContrat> objets)
        {
            // Empty or null input is treated as a completed deletion.
            if (objets == null || !objets.Any())
            {
                return true;
            }

            List<BRIDATOEnrContrat> enregistrements = new List<BRIDATOEnrContrat>(objets.Count());

            foreach (var obj in objets)
            {
                BRIDATOEnrContrat obj1 = new BRIDATOEnrContrat
                {
                    idId = obj.idId
                };
                enregistrements.Add(obj1);
            }

            var enrs = table.RecupererParFiltre(enregistrements.ToArray());

            if (!enrs.Any())
            {
                return true;
            }

            return table.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// The single object is wrapped in a one-element array so it goes through the same
        /// insert-or-update split as a batch.
        /// </summary>
        internal static BRIDATOEnrContrat[] Sauvegarder(this BRIDATOTableContrat table, BRIDATOContrat objet) => table.Sauvegarder(new[] { objet });

        internal static BRIDATOEnrContrat[] Sauvegarder(this BRIDATOTableContrat table, IEnumerable<BRIDATOContrat> objets)
        {
            if (objets == null || !objets.Any())
            {
                return new BRIDATOEnrContrat[0];
            }

            var modifications = objets.Where(obj => obj.idId != 0).ToList();
            List<int> liste = modifications.Select(o => o.idId).ToList();
            // Records for updated contracts are fetched in one call and then matched to their
            // objects by idId below.
            var list = table.RecupererParListeCles(liste);
            var result = objets.Where(obj => obj.idId == 0).Select(o =>
                {
                    BRIDATOEnrContrat enr = new BRIDATOEnrContrat();
                    o.CopierValeursVersEnr(ref enr);
                    return enr;
                }).ToList();

            foreach (var obj in modifications)
            {
                BRIDATOEnrContrat enr = list.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                result.Add(enr);
            }

            // Whatever SauvegardeEnregistrements returns is passed back, with new contracts ahead
            // of updated ones in the batch.
            return table.SauvegardeEnregistrements(result.ToArray());
        }
    }
}
