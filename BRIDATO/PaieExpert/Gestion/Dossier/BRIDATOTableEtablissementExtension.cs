/*
 * Maps two kinds of business objects onto the same establishment records, with one
 * DeleteEnregistrement/Sauvegarder pair for each kind. Both pairs use idId as the record key.
 * Deletion fetches the stored records matching the objects' ids and deletes them. Saving updates
 * the records stored for non-zero ids, creates records for zero ids, and saves them together. Both
 * overloads of each method follow the same steps and differ only in the object type they read.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableEtablissementExtension
    {
        #region EXTENSIONS CONCRETES

        /// <summary>
        /// Takes BRIDATODossier objects and uses each dossier's idId as an establishment record
        /// key. Returns true when the input is null or empty or when no stored record matches.
        /// </summary>
        public static bool DeleteEnregistrement(this BRIDATOTableEtablissement table, IEnumerable<BRIDATODossier> objets)
        {
            if (objets == null || !objets.Any()) return true;
            var listeEnregs = new List<BRIDATOEnrEtablissement>(objets.Count());
            foreach (var item in objets)
            {
                var enr = new BRIDATOEnrEtablissement
                {
                    idId = item.idId,
                };
                listeEnregs.Add(enr);
            }
            var result = table.RecupererParFiltre(listeEnregs.ToArray());
            if (!result.Any()) return true;
            return table.DeleteEnregistrements(result);
        }

        /// <summary>
        /// Dossier overload: values come from each BRIDATODossier's CopierValeursVersEnr. Example:
        /// ids 3, 0 give an update of record 3 and one new record, saved as [new, 3]. Returns an
        /// empty array for null or empty input.
        /// </summary>
        internal static BRIDATOEnrEtablissement[] Sauvegarder(this BRIDATOTableEtablissement table, IEnumerable<BRIDATODossier> objets)
        {
            if (objets == null || !objets.Any()) return new BRIDATOEnrEtablissement[0];

            var objetsInsert = objets.Where(obj => obj.idId != 0).ToList();
            var listeIds = objetsInsert.Select(o => o.idId).ToList();
            var enregs = table.RecupererParListeCles(listeIds);

            // On met à jour les enregistrements déjà connus
            var enregToUpdate = new List<BRIDATOEnrEtablissement>();
            foreach (var obj in objetsInsert)
            {
                // First throws InvalidOperationException if no stored establishment record has
                // this dossier's id.
                var enr = enregs.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                enregToUpdate.Add(enr);
            }

            // on créé les nouveaux enregistrements
            var enregToAdd = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                var enr = new BRIDATOEnrEtablissement();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            // Sauvegarde des enregistrements
            return table.SauvegardeEnregistrements(enregToAdd.Concat(enregToUpdate).ToArray());
        }

        /// <summary>
        /// Establishment overload of the deletion: it builds the same id-only filter records from
        /// BRIDATOEtablissement objects and returns true when there is nothing to delete.
        /// </summary>
        public static bool DeleteEnregistrement(this BRIDATOTableEtablissement table, IEnumerable<BRIDATOEtablissement> objets)
        {
            if (objets == null || !objets.Any()) return true;
            var listeEnregs = new List<BRIDATOEnrEtablissement>(objets.Count());
            foreach (var item in objets)
            {
                var enr = new BRIDATOEnrEtablissement
                {
                    idId = item.idId,
                };
                listeEnregs.Add(enr);
            }
            var result = table.RecupererParFiltre(listeEnregs.ToArray());
            if (!result.Any()) return true;
            return table.DeleteEnregistrements(result);
        }

        /// <summary>
        /// objets is read several times (Any, two Where filters, the loop), so it must yield the
        /// same items on every pass.
        /// </summary>
        internal static BRIDATOEnrEtablissement[] Sauvegarder(this BRIDATOTableEtablissement table, IEnumerable<BRIDATOEtablissement> objets)
        {
            if (objets == null || !objets.Any()) return new BRIDATOEnrEtablissement[0];

            var objetsInsert = objets.Where(obj => obj.idId != 0).ToList();
            var listeIds = objetsInsert.Select(o => o.idId).ToList();
            var enregs = table.RecupererParListeCles(listeIds);

            // On met à jour les enregistrements déjà connus
            var enregToUpdate = new List<BRIDATOEnrEtablissement>();
            foreach (var obj in objetsInsert)
            {
                // Every non-zero idId must match a stored record, or First throws and no records
                // are saved.
                var enr = enregs.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                enregToUpdate.Add(enr);
            }

            // on créé les nouveaux enregistrements
            var enregToAdd = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                // A zero idId means the establishment is not stored yet, so a blank record is
                // filled from it.
                var enr = new BRIDATOEnrEtablissement();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            // Sauvegarde des enregistrements
            return table.SauvegardeEnregistrements(enregToAdd.Concat(enregToUpdate).ToArray());
        }

        #endregion EXTENSIONS CONCRETES
    }
}
