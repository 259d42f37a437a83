/*
 * Stores and deletes manual monthly-data objects in their table, matching objects to records by
 * idId. Deletion fetches the stored records for the given ids and deletes only those found. Saving
 * overwrites the records already stored for non-zero ids, creates new ones for zero ids, and
 * passes them to SauvegardeEnregistrements in one array, with the new records first.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableDonnees_mensuelles_manuellesExtension
    {
        #region EXTENSIONS CONCRETES

        public static bool DeleteEnregistrement(this BRIDATOTableDonnees_mensuelles_manuelles table, IEnumerable<BRIDATODonneesMensuellesManuelles> objets)
        {
            // An empty request, or one whose ids match nothing stored, counts as success and
            // returns true.
            if (objets == null || !objets.Any()) return true;
            var listeEnregs = new List<BRIDATOEnrDonnees_mensuelles_manuelles>(objets.Count());
            foreach (var item in objets)
            {
                var enr = new BRIDATOEnrDonnees_mensuelles_manuelles
                {
                    idId = item.idId,
                };
                listeEnregs.Add(enr);
            }
            var result = table.RecupererParFiltre(listeEnregs.ToArray());
            if (!result.Any()) return true;
            return table.DeleteEnregistrements(result);
        }

        internal static BRIDATOEnrDonnees_mensuelles_manuelles[] Sauvegarder(this BRIDATOTableDonnees_mensuelles_manuelles table, IEnumerable<BRIDATODonneesMensuellesManuelles> objets)
        {
            if (objets == null || !objets.Any()) return new BRIDATOEnrDonnees_mensuelles_manuelles[0];

            // Objects with a zero idId are left out here, so only ids that should already exist
            // are looked up.
            var objetsInsert = objets.Where(obj => obj.idId != 0).ToList();
            var listeIds = objetsInsert.Select(o => o.idId).ToList();
            var enregs = table.RecupererParListeCles(listeIds);

            // On met à jour les enregistrements déjà connus
            var enregToUpdate = new List<BRIDATOEnrDonnees_mensuelles_manuelles>();
            foreach (var obj in objetsInsert)
            {
                var enr = enregs.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                enregToUpdate.Add(enr);
            }

            // on créé les nouveaux enregistrements
            var enregToAdd = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                // New records start blank and receive all their values from CopierValeursVersEnr.
                var enr = new BRIDATOEnrDonnees_mensuelles_manuelles();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            // Sauvegarde des enregistrements
            return table.SauvegardeEnregistrements(enregToAdd.Concat(enregToUpdate).ToArray());
        }

        #endregion EXTENSIONS CONCRETES
    }
}
