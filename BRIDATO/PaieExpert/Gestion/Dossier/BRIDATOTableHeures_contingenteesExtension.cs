/*
 * Converts heures contingentées business objects into table records so that a
 * BRIDATOTableHeures_contingentees table can delete or save them. Both methods key on idId.
 * Deletion builds probe records that carry only the id and removes whatever the table finds for
 * them. Saving treats idId 0 as a new row and any other value as an existing row, which it
 * reloads, overwrites and writes back with the new rows in one batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableHeures_contingenteesExtension
    {
        /// <summary>
        /// Returns true when there is nothing to delete, either because the input is null or empty
        /// or because no stored record matches; otherwise the result of DeleteEnregistrements is
        /// returned.
        /// </summary>
        public static bool DeleteEnregistrement(this BRIDATOTableHeures_contingentees table, IEnumerable<BRIDATOHeuresContingentees> objets)
        {
            if (objets == null || !objets.Any())
                return true;
            var listeEnr = new List<BRIDATOEnrHeures_contingentees>(objets.Count());
            foreach (BRIDATOHeuresContingentees objBridaToHeuresContingentees in objets)
            {
                BRIDATOEnrHeures_contingentees enr = new BRIDATOEnrHeures_contingentees() { idId = objBridaToHeuresContingentees.idId };
                listeEnr.Add(enr);
            }
            var listeRetrouvee = table.RecupererParFiltre(listeEnr.ToArray());
            if (!listeRetrouvee.Any()) return true;
            return table.DeleteEnregistrements(listeRetrouvee);
        }

        internal static BRIDATOEnrHeures_contingentees[] Sauvegarder(this BRIDATOTableHeures_contingentees table, IEnumerable<BRIDATOHeuresContingentees> objets)
        {
            if (objets == null || !objets.Any())
                return (new BRIDATOEnrHeures_contingentees[0]);
            List<BRIDATOHeuresContingentees> edits = objets.Where(obj => obj.idId != 0).ToList();
            List<int> cles = edits.Select(o => o.idId).ToList();
            BRIDATOEnrHeures_contingentees[] enrsOld = table.RecupererParListeCles(cles);
            List<BRIDATOEnrHeures_contingentees> listeNouvelles = objets
                .Where(obj => (obj.idId == 0))
                .Select(o =>
                {
                    BRIDATOEnrHeures_contingentees enr = new BRIDATOEnrHeures_contingentees();
                    o.CopierValeursVersEnr(ref enr);
                    return enr;
                })
                .ToList();
            foreach (BRIDATOHeuresContingentees obj in edits)
            {
                // First throws InvalidOperationException when a nonzero idId has no stored record,
                // so every edited id must already exist in the table before saving.
                BRIDATOEnrHeures_contingentees enr = enrsOld.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                listeNouvelles.Add(enr);
            }
            return table.SauvegardeEnregistrements(listeNouvelles.ToArray());
        }
    }
}
