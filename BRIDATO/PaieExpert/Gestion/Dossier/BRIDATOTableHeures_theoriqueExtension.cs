/*
 * Maps heures théoriques data onto BRIDATOEnrHeures_theorique records to delete or save them
 * through a BRIDATOTableHeures_theorique table. One pair of methods takes BRIDATOHeuresTheoriques
 * objects and an identical pair takes KbmEnrHeures_theorique sources. Each pair keys on idId.
 * Deleting looks records up by id alone and removes those found. Saving splits the input into new
 * rows (idId 0) and existing rows reloaded by key, copies the source values into all of them, and
 * hands them to SauvegardeEnregistrements in one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableHeures_theoriqueExtension
    {
        /// <summary>
        /// Each probe record carries only idId, so the lookup through RecupererParFiltre matches on
        /// the id; an empty lookup is reported as success without calling DeleteEnregistrements.
        /// </summary>
        public static bool DeleteEnregistrement(this BRIDATOTableHeures_theorique table, IEnumerable<BRIDATOHeuresTheoriques> objets)
        {
            if (objets == null || !objets.Any())
                return true;
            var listeEnr = new List<BRIDATOEnrHeures_theorique>(objets.Count());
            foreach (BRIDATOHeuresTheoriques objBridaToHeuresTheoriques in objets)
            {
                BRIDATOEnrHeures_theorique enr = new BRIDATOEnrHeures_theorique() { idId = objBridaToHeuresTheoriques.idId };
                listeEnr.Add(enr);
            }
            var listeRetrouvee = table.RecupererParFiltre(listeEnr.ToArray());
            if (!listeRetrouvee.Any()) return true;
            return table.DeleteEnregistrements(listeRetrouvee);
        }

        /// <summary>
        /// Returns an empty array for null or empty input without touching the table; objets is
        /// enumerated several times, so a lazily built sequence is evaluated again at each pass.
        /// </summary>
        internal static BRIDATOEnrHeures_theorique[] Sauvegarder(this BRIDATOTableHeures_theorique table, IEnumerable<BRIDATOHeuresTheoriques> objets)
        {
            if (objets == null || !objets.Any())
                return (new BRIDATOEnrHeures_theorique[0]);
            List<BRIDATOHeuresTheoriques> edits = objets.Where(obj => obj.idId != 0).ToList();
            List<int> cles = edits.Select(o => o.idId).ToList();
            BRIDATOEnrHeures_theorique[] enrsOld = table.RecupererParListeCles(cles);
            List<BRIDATOEnrHeures_theorique> listeNouvelles = objets
                .Where(obj => (obj.idId == 0))
                .Select(o =>
                {
                    BRIDATOEnrHeures_theorique enr = new BRIDATOEnrHeures_theorique();
                    o.CopierValeursVersEnr(ref enr);
                    return enr;
                })
                .ToList();
            foreach (BRIDATOHeuresTheoriques obj in edits)
            {
                // New records are collected before edits, so input ids 0, 7, 0, 3 are saved in the
                // order new, new, 7, 3; First throws if 7 or 3 was not returned by
                // RecupererParListeCles.
                BRIDATOEnrHeures_theorique enr = enrsOld.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                listeNouvelles.Add(enr);
            }
            return table.SauvegardeEnregistrements(listeNouvelles.ToArray());
        }

        /// <summary>
        /// Same deletion as the BRIDATOHeuresTheoriques overload, taking the ids from
        /// KbmEnrHeures_theorique items instead.
        /// </summary>
        public static bool DeleteEnregistrement(this BRIDATOTableHeures_theorique table, IEnumerable<KbmEnrHeures_theorique> objets)
        {
            if (objets == null || !objets.Any())
                return true;
            var listeEnr = new List<BRIDATOEnrHeures_theorique>(objets.Count());
            foreach (KbmEnrHeures_theorique objBridaToHeuresTheoriques in objets)
            {
                BRIDATOEnrHeures_theorique enr = new BRIDATOEnrHeures_theorique() { idId = objBridaToHeuresTheoriques.idId };
                listeEnr.Add(enr);
            }
            var listeRetrouvee = table.RecupererParFiltre(listeEnr.ToArray());
            if (!listeRetrouvee.Any()) return true;
            return table.DeleteEnregistrements(listeRetrouvee);
        }

        internal static BRIDATOEnrHeures_theorique[] Sauvegarder(this BRIDATOTableHeures_theorique table, IEnumerable<KbmEnrHeures_theorique> objets)
        {
            if (objets == null || !objets.Any())
                return (new BRIDATOEnrHeures_theorique[0]);
            List<KbmEnrHeures_theorique> edits = objets.Where(obj => obj.idId != 0).ToList();
            List<int> cles = edits.Select(o => o.idId).ToList();
            BRIDATOEnrHeures_theorique[] enrsOld = table.RecupererParListeCles(cles);
            List<BRIDATOEnrHeures_theorique> listeNouvelles = objets
                .Where(obj => (obj.idId == 0))
                .Select(o =>
                {
                    BRIDATOEnrHeures_theorique enr = new BRIDATOEnrHeures_theorique();
                    o.CopierValeursVersEnr(ref enr);
                    return enr;
                })
                .ToList();
            foreach (KbmEnrHeures_theorique obj in edits)
            {
                // As in the other overload, a nonzero idId with no stored record makes First
                // throw; otherwise the stored record receives the source values through
                // CopierValeursVersEnr before being queued for saving.
                BRIDATOEnrHeures_theorique enr = enrsOld.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                listeNouvelles.Add(enr);
            }
            return table.SauvegardeEnregistrements(listeNouvelles.ToArray());
        }
    }
}
