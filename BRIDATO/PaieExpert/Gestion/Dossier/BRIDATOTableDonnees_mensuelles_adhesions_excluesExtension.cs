/*
 * Writes and removes excluded-adhesion monthly-data objects through their table, using idId as the
 * only link between object and record. DeleteEnregistrement turns each object into a record
 * holding just its id, asks the table for the stored matches and deletes them. Sauvegarder updates
 * the records already stored for non-zero ids, creates records for zero ids, and saves the
 * combined set in a single call.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableDonnees_mensuelles_adhesions_excluesExtension
    {
        #region EXTENSIONS CONCRETES

        public static bool DeleteEnregistrement(this BRIDATOTableDonnees_mensuelles_adhesions_exclues table, IEnumerable<BRIDATODonneesMensuellesAdhesionsExclues> objets)
        {
            if (objets == null || !objets.Any()) return true;
            var listeEnregs = new List<BRIDATOEnrDonnees_mensuelles_adhesions_exclues>(objets.Count());
            foreach (var item in objets)
            {
                var enr = new BRIDATOEnrDonnees_mensuelles_adhesions_exclues
                {
                    idId = item.idId,
                };
                listeEnregs.Add(enr);
            }
            // Only idId is set on these records, so the lookup matches stored rows on their id.
            var result = table.RecupererParFiltre(listeEnregs.ToArray());
            if (!result.Any()) return true;
            return table.DeleteEnregistrements(result);
        }

        internal static BRIDATOEnrDonnees_mensuelles_adhesions_exclues[] Sauvegarder(this BRIDATOTableDonnees_mensuelles_adhesions_exclues table, IEnumerable<BRIDATODonneesMensuellesAdhesionsExclues> objets)
        {
            if (objets == null || !objets.Any()) return new BRIDATOEnrDonnees_mensuelles_adhesions_exclues[0];

            var objetsInsert = objets.Where(obj => obj.idId != 0).ToList();
            var listeIds = objetsInsert.Select(o => o.idId).ToList();
            var enregs = table.RecupererParListeCles(listeIds);

            // On met à jour les enregistrements déjà connus
            var enregToUpdate = new List<BRIDATOEnrDonnees_mensuelles_adhesions_exclues>();
            foreach (var obj in objetsInsert)
            {
                // When two objects share the same idId, this lookup runs once for each of them and
                // both results go into the update list.
                var enr = enregs.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                enregToUpdate.Add(enr);
            }

            // on créé les nouveaux enregistrements
            var enregToAdd = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                // A zero idId marks an object with no stored record yet; its values are copied
                // onto a blank record.
                var enr = new BRIDATOEnrDonnees_mensuelles_adhesions_exclues();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            // Sauvegarde des enregistrements
            return table.SauvegardeEnregistrements(enregToAdd.Concat(enregToUpdate).ToArray());
        }

        #endregion EXTENSIONS CONCRETES
    }
}
