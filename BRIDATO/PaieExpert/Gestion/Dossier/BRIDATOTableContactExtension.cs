/*
 * Deletes and saves BRIDATOContact objects through the BRIDATOEnrContact records of a
 * BRIDATOTableContact. Deletion sends id-only records to RecupererParFiltre and deletes the
 * records it returns. Saving builds new records for objects with idId 0 and updates the loaded
 * records for all other objects. It then writes the combined list with a single
 * SauvegardeEnregistrements call.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    static class BRIDATOTableContactExtension
    {
        public static bool DeleteEnregistrement(this BRIDATOTableContact table, IEnumerable<BRIDATOContact> objets)
        {
            // A null or empty sequence ends the method at once with true.
            if (objets == null || !objets.Any())
            {
                return true;
            }

            List<BRIDATOEnrContact> enregistrements = new List<BRIDATOEnrContact>(objets.Count());

            foreach (var obj in objets)
            {
                BRIDATOEnrContact obj1 = new BRIDATOEnrContact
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

            // The result of DeleteEnregistrements is returned unchanged as this method's success
            // flag.
            return table.DeleteEnregistrements(enrs);
        }

        internal static BRIDATOEnrContact[] Sauvegarder(this BRIDATOTableContact table, IEnumerable<BRIDATOContact> objets)
        {
            if (objets == null || !objets.Any())
            {
                return new BRIDATOEnrContact[0];
            }

            var modifications = objets.Where(obj => obj.idId != 0).ToList();
            List<int> liste = modifications.Select(o => o.idId).ToList();
            // Only the non-zero ids are requested, because new objects have no stored record yet.
            var list = table.RecupererParListeCles(liste);
            var result = objets.Where(obj => obj.idId == 0).Select(o =>
                {
                    BRIDATOEnrContact enr = new BRIDATOEnrContact();
                    o.CopierValeursVersEnr(ref enr);
                    return enr;
                }).ToList();

            foreach (var obj in modifications)
            {
                // The lookup relies on the fetched list containing this idId. Otherwise First
                // throws.
                BRIDATOEnrContact enr = list.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                result.Add(enr);
            }

            return table.SauvegardeEnregistrements(result.ToArray());
        }
    }
}
