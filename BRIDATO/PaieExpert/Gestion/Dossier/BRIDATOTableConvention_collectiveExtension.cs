/*
 * Persists collective-agreement objects through their table, keyed by idId. Deletion looks up the
 * stored records that match the objects' ids and removes only those. Saving fetches the existing
 * records for non-zero ids, copies the object values onto them, builds fresh records for zero ids,
 * and hands all of them to SauvegardeEnregistrements together.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableConvention_collectiveExtension
    {
        #region EXTENSIONS CONCRETES

        public static bool DeleteEnregistrement(this BRIDATOTableConvention_collective table, IEnumerable<BRIDATOConventionCollective> objets)
        {
            if (objets == null || !objets.Any()) return true;
            var listeEnregs = new List<BRIDATOEnrConvention_collective>(objets.Count());
            foreach (var item in objets)
            {
                var enr = new BRIDATOEnrConvention_collective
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
        /// Example: ids 5, 0, 9, 0 give updates for 5 and 9 and two new records, passed as [new,
        /// new, 5, 9]. objets is enumerated several times, so it must yield the same items on each
        /// pass.
        /// </summary>
        internal static BRIDATOEnrConvention_collective[] Sauvegarder(this BRIDATOTableConvention_collective table, IEnumerable<BRIDATOConventionCollective> objets)
        {
            if (objets == null || !objets.Any()) return new BRIDATOEnrConvention_collective[0];

            var objetsInsert = objets.Where(obj => obj.idId != 0).ToList();
            var listeIds = objetsInsert.Select(o => o.idId).ToList();
            var enregs = table.RecupererParListeCles(listeIds);

            // On met à jour les enregistrements déjà connus
            var enregToUpdate = new List<BRIDATOEnrConvention_collective>();
            foreach (var obj in objetsInsert)
            {
                // If no stored record carries this id, First throws InvalidOperationException and
                // nothing is saved.
                var enr = enregs.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                enregToUpdate.Add(enr);
            }

            // on créé les nouveaux enregistrements
            var enregToAdd = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                var enr = new BRIDATOEnrConvention_collective();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            // Sauvegarde des enregistrements
            return table.SauvegardeEnregistrements(enregToAdd.Concat(enregToUpdate).ToArray());
        }

        #endregion EXTENSIONS CONCRETES
    }
}
