/*
 * Deletes and saves Jour_ferie records from BRIDATOJourFerie objects, using idId both as lookup
 * key and as the new-versus-existing switch. DeleteEnregistrement returns true for empty input or
 * when nothing matches, otherwise the result of DeleteEnregistrements. Sauvegarder fetches stored
 * records for non-zero ids with RecupererParListeCles, builds blank records for zero ids, copies
 * object values into each and returns what SauvegardeEnregistrements returns.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableJour_ferieExtension
    {
        public static bool DeleteEnregistrement(this BRIDATOTableJour_ferie table, IEnumerable<BRIDATOJourFerie> objets)
        {
            if (objets == null || !objets.Any()) return true;

            var enregistrements = new List<BRIDATOEnrJour_ferie>(objets.Count());
            foreach (var objet in objets)
            {
                BRIDATOEnrJour_ferie enrInfos = new BRIDATOEnrJour_ferie { idId = objet.idId, };

                enregistrements.Add(enrInfos);
            }

            BRIDATOEnrJour_ferie[] enrExistant = table.RecupererParFiltre(enregistrements.ToArray());
            if (!enrExistant.Any()) return true;

            return table.DeleteEnregistrements(enrExistant);
        }

        internal static BRIDATOEnrJour_ferie[] Sauvegarder(this BRIDATOTableJour_ferie table, IEnumerable<BRIDATOJourFerie> objets)
        {
            // Empty input yields an empty array rather than null, so callers can enumerate the
            // result directly.
            if (objets == null || !objets.Any()) return new BRIDATOEnrJour_ferie[] { };

            //
            // modifications des enregistrements
            //
            var listeModification = objets.Where(obj => obj.idId != 0).ToList();
            var listeCles = listeModification.Select(o => o.idId).ToList();
            var enregistrements = table.RecupererParListeCles(listeCles);

            //
            // création des nouveaux enregistrements
            //
            var listeCreations = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                var enr = new BRIDATOEnrJour_ferie();
                // Passed by ref, so whatever CopierValeursVersEnr leaves in enr is the record
                // returned and saved.
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            //
            // copier les valeurs dans les enregistrements fournis par la table
            //
            foreach (var obj in listeModification)
            {
                var enr = enregistrements.First(e => e.idId == obj.idId);

                // Same ref copy, applied to the record loaded by key instead of a new one.
                obj.CopierValeursVersEnr(ref enr);

                listeCreations.Add(enr);
            }

            return table.SauvegardeEnregistrements(listeCreations.ToArray());
        }
    }
}
