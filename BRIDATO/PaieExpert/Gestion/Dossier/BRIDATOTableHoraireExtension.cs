/*
 * Deletes and saves horaire objects through a BRIDATOTableHoraire table, converting each
 * BRIDATOHoraire into a BRIDATOEnrHoraire keyed by idId. Deletion sends id-only records to
 * RecupererParFiltre and deletes the matches. Saving creates fresh records for idId 0, reloads
 * records for the other ids with RecupererParListeCles, copies values into both kinds and saves
 * them together.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableHoraireExtension
    {
        public static bool DeleteEnregistrement(this BRIDATOTableHoraire table, IEnumerable<BRIDATOHoraire> objets)
        {
            if (objets == null || !objets.Any())
                return true;
            var listeEnr = new List<BRIDATOEnrHoraire>(objets.Count());
            foreach (BRIDATOHoraire objBridaToHoraire in objets)
            {
                BRIDATOEnrHoraire enr = new BRIDATOEnrHoraire() { idId = objBridaToHoraire.idId };
                listeEnr.Add(enr);
            }
            // When no stored record matches, the method returns true and DeleteEnregistrements is
            // never called.
            var listeRetrouvee = table.RecupererParFiltre(listeEnr.ToArray());
            if (!listeRetrouvee.Any()) return true;
            return table.DeleteEnregistrements(listeRetrouvee);
        }

        internal static BRIDATOEnrHoraire[] Sauvegarder(this BRIDATOTableHoraire table, IEnumerable<BRIDATOHoraire> objets)
        {
            if (objets == null || !objets.Any())
                return (new BRIDATOEnrHoraire[0]);
            List<BRIDATOHoraire> edits = objets.Where(obj => obj.idId != 0).ToList();
            List<int> cles = edits.Select(o => o.idId).ToList();
            // This call is made even when every object is new, in which case the key list is
            // empty.
            BRIDATOEnrHoraire[] enrsOld = table.RecupererParListeCles(cles);
            List<BRIDATOEnrHoraire> listeNouvelles = objets
                .Where(obj => (obj.idId == 0))
                .Select(o =>
                {
                    BRIDATOEnrHoraire enr = new BRIDATOEnrHoraire();
                    o.CopierValeursVersEnr(ref enr);
                    return enr;
                })
                .ToList();
            foreach (BRIDATOHoraire obj in edits)
            {
                // Every nonzero idId must be among the reloaded records, or First throws
                // InvalidOperationException and nothing is saved.
                BRIDATOEnrHoraire enr = enrsOld.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                listeNouvelles.Add(enr);
            }
            return table.SauvegardeEnregistrements(listeNouvelles.ToArray());
        }
    }
}
