/*
 * Removes and saves Modulation_chomage records for BRIDATOModulationChomage objects, identified by
 * idId. DeleteEnregistrement turns ids into probe records, keeps those the table returns from
 * RecupererParFiltre and deletes them, treating empty input or no match as success. Sauvegarder
 * loads records for non-zero ids, builds new ones for zero ids, copies each object's values in
 * with CopierValeursVersEnr, and returns the table's save result.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableModulation_chomageExtension
    {
        public static bool DeleteEnregistrement(this BRIDATOTableModulation_chomage table, IEnumerable<BRIDATOModulationChomage> objets)
        {
            if (objets == null || !objets.Any()) return true;

            var enregistrements = new List<BRIDATOEnrModulation_chomage>(objets.Count());
            foreach (var objet in objets)
            {
                BRIDATOEnrModulation_chomage enrInfos = new BRIDATOEnrModulation_chomage { idId = objet.idId, };

                enregistrements.Add(enrInfos);
            }

            BRIDATOEnrModulation_chomage[] enrExistant = table.RecupererParFiltre(enregistrements.ToArray());
            if (!enrExistant.Any()) return true;

            return table.DeleteEnregistrements(enrExistant);
        }

        internal static BRIDATOEnrModulation_chomage[] Sauvegarder(this BRIDATOTableModulation_chomage table, IEnumerable<BRIDATOModulationChomage> objets)
        {
            // Null or empty input returns an empty array without reading the table.
            if (objets == null || !objets.Any()) return new BRIDATOEnrModulation_chomage[] { };

            //
            // modifications des enregistrements
            //
            var listeModification = objets.Where(obj => obj.idId != 0).ToList();
            var listeCles = listeModification.Select(o => o.idId).ToList();
            // All existing records are fetched in one keyed call before any values are copied.
            var enregistrements = table.RecupererParListeCles(listeCles);

            //
            // création des nouveaux enregistrements
            //
            var listeCreations = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                var enr = new BRIDATOEnrModulation_chomage();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            //
            // copier les valeurs dans les enregistrements fournis par la table
            //
            foreach (var obj in listeModification)
            {
                // First throws if no loaded record carries this idId, ending the method before
                // SauvegardeEnregistrements is called.
                var enr = enregistrements.First(e => e.idId == obj.idId);

                obj.CopierValeursVersEnr(ref enr);

                listeCreations.Add(enr);
            }

            // The table receives new records first, then updated ones in input order.
            return table.SauvegardeEnregistrements(listeCreations.ToArray());
        }
    }
}
