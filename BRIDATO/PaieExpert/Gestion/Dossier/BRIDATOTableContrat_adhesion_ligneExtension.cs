/*
 * Sends contract-adhesion-line objects to their table by matching each object's idId to a stored
 * record. DeleteEnregistrement builds id-only records, fetches the stored records that match them
 * and deletes those. Sauvegarder treats a non-zero idId as an existing record to overwrite and a
 * zero idId as a new record to create, then saves both groups in one call. The class keeps no
 * state between calls.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableContrat_adhesion_ligneExtension
    {
        #region EXTENSIONS CONCRETES

        /// <summary>
        /// Returns true without touching the table when there is nothing to delete, including when
        /// no stored record matches any of the ids; otherwise returns the result of
        /// DeleteEnregistrements.
        /// </summary>
        public static bool DeleteEnregistrement(this BRIDATOTableContrat_adhesion_ligne table, IEnumerable<BRIDATOContratAdhesionLigne> objets)
        {
            if (objets == null || !objets.Any()) return true;
            var listeEnregs = new List<BRIDATOEnrContrat_adhesion_ligne>(objets.Count());
            foreach (var item in objets)
            {
                var enr = new BRIDATOEnrContrat_adhesion_ligne
                {
                    idId = item.idId,
                };
                listeEnregs.Add(enr);
            }
            var result = table.RecupererParFiltre(listeEnregs.ToArray());
            if (!result.Any()) return true;
            return table.DeleteEnregistrements(result);
        }

        internal static BRIDATOEnrContrat_adhesion_ligne[] Sauvegarder(this BRIDATOTableContrat_adhesion_ligne table, IEnumerable<BRIDATOContratAdhesionLigne> objets)
        {
            if (objets == null || !objets.Any()) return new BRIDATOEnrContrat_adhesion_ligne[0];

            var objetsInsert = objets.Where(obj => obj.idId != 0).ToList();
            var listeIds = objetsInsert.Select(o => o.idId).ToList();
            var enregs = table.RecupererParListeCles(listeIds);

            // On met à jour les enregistrements déjà connus
            var enregToUpdate = new List<BRIDATOEnrContrat_adhesion_ligne>();
            foreach (var obj in objetsInsert)
            {
                // First throws InvalidOperationException when RecupererParListeCles returned no
                // record for this id, so every non-zero idId must already exist in the table.
                var enr = enregs.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                enregToUpdate.Add(enr);
            }

            // on créé les nouveaux enregistrements
            var enregToAdd = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                var enr = new BRIDATOEnrContrat_adhesion_ligne();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            // Sauvegarde des enregistrements
            return table.SauvegardeEnregistrements(enregToAdd.Concat(enregToUpdate).ToArray());
        }

        #endregion EXTENSIONS CONCRETES
    }
}
