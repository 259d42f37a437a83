/*
 * Deletes and saves horaire établissement objects through a BRIDATOTableHoraire_etab table,
 * turning each BRIDATOHoraireEtab into a BRIDATOEnrHoraire_etab keyed by idId. Deletion looks
 * records up from id-only probes and deletes the ones found. Saving creates records for idId 0,
 * reloads records for nonzero ids, fills all of them from the objects and saves them in a single
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableHoraire_etabExtension
    {
        public static bool DeleteEnregistrement(this BRIDATOTableHoraire_etab table, IEnumerable<BRIDATOHoraireEtab> objets)
        {
            if (objets == null || !objets.Any())
                return true;
            var listeEnr = new List<BRIDATOEnrHoraire_etab>(objets.Count());
            foreach (BRIDATOHoraireEtab objBridaToHoraireEtab in objets)
            {
                BRIDATOEnrHoraire_etab enr = new BRIDATOEnrHoraire_etab() { idId = objBridaToHoraireEtab.idId };
                listeEnr.Add(enr);
            }
            var listeRetrouvee = table.RecupererParFiltre(listeEnr.ToArray());
            if (!listeRetrouvee.Any()) return true;
            return table.DeleteEnregistrements(listeRetrouvee);
        }

        internal static BRIDATOEnrHoraire_etab[] Sauvegarder(this BRIDATOTableHoraire_etab table, IEnumerable<BRIDATOHoraireEtab> objets)
        {
            // Null or empty input returns an empty array, and the table is not queried.
            if (objets == null || !objets.Any())
                return (new BRIDATOEnrHoraire_etab[0]);
            List<BRIDATOHoraireEtab> edits = objets.Where(obj => obj.idId != 0).ToList();
            List<int> cles = edits.Select(o => o.idId).ToList();
            BRIDATOEnrHoraire_etab[] enrsOld = table.RecupererParListeCles(cles);
            List<BRIDATOEnrHoraire_etab> listeNouvelles = objets
                .Where(obj => (obj.idId == 0))
                .Select(o =>
                {
                    BRIDATOEnrHoraire_etab enr = new BRIDATOEnrHoraire_etab();
                    o.CopierValeursVersEnr(ref enr);
                    return enr;
                })
                .ToList();
            foreach (BRIDATOHoraireEtab obj in edits)
            {
                // For input ids 0, 4 and 9, records 4 and 9 are reloaded, filled from their
                // objects and appended after the single new record; a missing id makes First
                // throw.
                BRIDATOEnrHoraire_etab enr = enrsOld.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                listeNouvelles.Add(enr);
            }
            return table.SauvegardeEnregistrements(listeNouvelles.ToArray());
        }
    }
}
