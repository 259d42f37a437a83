/*
 * Supplies delete and save extensions for the Lieu_travail table, working from BRIDATOLieuTravail
 * objects and their idId. Deleting asks the table which of the given ids exist and removes only
 * those. Saving accepts one object or a sequence; zero ids become new records, other ids are
 * loaded by key and updated, and all records are saved in one call whose result is returned.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableLieu_travailExtension
    {
        public static bool DeleteEnregistrement(this BRIDATOTableLieu_travail table, IEnumerable<BRIDATOLieuTravail> objets)
        {
            if (objets == null || !objets.Any()) return true;

            var enregistrements = new List<BRIDATOEnrLieu_travail>(objets.Count());
            foreach (var objet in objets)
            {
                BRIDATOEnrLieu_travail enrInfos = new BRIDATOEnrLieu_travail { idId = objet.idId, };

                enregistrements.Add(enrInfos);
            }

            BRIDATOEnrLieu_travail[] enrExistant = table.RecupererParFiltre(enregistrements.ToArray());
            if (!enrExistant.Any()) return true;

            return table.DeleteEnregistrements(enrExistant);
        }

        /// <summary>
        /// Wraps the single object in a one-element array and takes the same path as the batch
        /// overload.
        /// </summary>
        internal static BRIDATOEnrLieu_travail[] Sauvegarder(this BRIDATOTableLieu_travail table, BRIDATOLieuTravail objet) => table.Sauvegarder(new[] { objet });

        internal static BRIDATOEnrLieu_travail[] Sauvegarder(this BRIDATOTableLieu_travail table, IEnumerable<BRIDATOLieuTravail> objets)
        {
            if (objets == null || !objets.Any()) return new BRIDATOEnrLieu_travail[] { };

            //
            // modifications des enregistrements
            //
            var listeModification = objets.Where(obj => obj.idId != 0).ToList();
            // Only non-zero ids are fetched; zero ids have no stored record yet.
            var listeCles = listeModification.Select(o => o.idId).ToList();
            var enregistrements = table.RecupererParListeCles(listeCles);

            //
            // création des nouveaux enregistrements
            //
            var listeCreations = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                var enr = new BRIDATOEnrLieu_travail();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            //
            // copier les valeurs dans les enregistrements fournis par la table
            //
            foreach (var obj in listeModification)
            {
                // First throws InvalidOperationException if RecupererParListeCles returned no
                // record with this idId.
                var enr = enregistrements.First(e => e.idId == obj.idId);

                obj.CopierValeursVersEnr(ref enr);

                listeCreations.Add(enr);
            }

            // Created records come before updated ones in the saved array.
            return table.SauvegardeEnregistrements(listeCreations.ToArray());
        }
    }
}
