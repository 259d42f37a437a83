/*
 * Deletes and saves horaire contrat objects through a BRIDATOTableHoraire_contrat table,
 * converting each BRIDATOHoraireContrat into a BRIDATOEnrHoraire_contrat keyed by idId. Deletion
 * passes id-only records to RecupererParFiltre and deletes what it returns. Saving builds fresh
 * records for idId 0, reloads the others by key, copies the object values into every record and
 * saves the whole batch at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableHoraire_contratExtension
    {
        /// <summary>
        /// Null or empty input returns true, and so does input whose ids match no stored record;
        /// otherwise the result of DeleteEnregistrements is returned.
        /// </summary>
        public static bool DeleteEnregistrement(this BRIDATOTableHoraire_contrat table, IEnumerable<BRIDATOHoraireContrat> objets)
        {
            if (objets == null || !objets.Any())
                return true;
            var listeEnr = new List<BRIDATOEnrHoraire_contrat>(objets.Count());
            foreach (BRIDATOHoraireContrat objBridaToHoraireContrat in objets)
            {
                BRIDATOEnrHoraire_contrat enr = new BRIDATOEnrHoraire_contrat() { idId = objBridaToHoraireContrat.idId };
                listeEnr.Add(enr);
            }
            var listeRetrouvee = table.RecupererParFiltre(listeEnr.ToArray());
            if (!listeRetrouvee.Any()) return true;
            return table.DeleteEnregistrements(listeRetrouvee);
        }

        internal static BRIDATOEnrHoraire_contrat[] Sauvegarder(this BRIDATOTableHoraire_contrat table, IEnumerable<BRIDATOHoraireContrat> objets)
        {
            if (objets == null || !objets.Any())
                return (new BRIDATOEnrHoraire_contrat[0]);
            List<BRIDATOHoraireContrat> edits = objets.Where(obj => obj.idId != 0).ToList();
            List<int> cles = edits.Select(o => o.idId).ToList();
            BRIDATOEnrHoraire_contrat[] enrsOld = table.RecupererParListeCles(cles);
            List<BRIDATOEnrHoraire_contrat> listeNouvelles = objets
                .Where(obj => (obj.idId == 0))
                .Select(o =>
                {
                    BRIDATOEnrHoraire_contrat enr = new BRIDATOEnrHoraire_contrat();
                    o.CopierValeursVersEnr(ref enr);
                    return enr;
                })
                .ToList();
            foreach (BRIDATOHoraireContrat obj in edits)
            {
                BRIDATOEnrHoraire_contrat enr = enrsOld.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                listeNouvelles.Add(enr);
            }
            // The result is what SauvegardeEnregistrements gives back for the new records followed
            // by the edited ones, each group kept in input order.
            return table.SauvegardeEnregistrements(listeNouvelles.ToArray());
        }
    }
}
