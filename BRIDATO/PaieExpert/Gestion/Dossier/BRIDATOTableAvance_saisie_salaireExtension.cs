/*
 * Converts BRIDATOAvanceSaisie objects into BRIDATOEnrAvance_saisie_salaire records and hands them
 * to the table for deletion or saving. DeleteEnregistrement builds records holding only idId,
 * passes them to RecupererParFiltre and deletes whatever comes back. Sauvegarder splits the
 * objects on idId: a value of 0 marks a new record, and any other value marks an existing record
 * that is loaded and then overwritten.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    static class BRIDATOTableAvance_saisie_salaireExtension
    {
        public static bool DeleteEnregistrement(this BRIDATOTableAvance_saisie_salaire table, IEnumerable<BRIDATOAvanceSaisie> objets)
        {
            // A null or empty input counts as success, and the table is never queried.
            if (objets == null || !objets.Any())
            {
                return true;
            }

            // Each of these records carries only idId and serves as the filter argument below.
            List<BRIDATOEnrAvance_saisie_salaire> enregistrements = new List<BRIDATOEnrAvance_saisie_salaire>(objets.Count());

            foreach (var obj in objets)
            {
                BRIDATOEnrAvance_saisie_salaire obj1 = new BRIDATOEnrAvance_saisie_salaire
                {
                    idId = obj.idId
                };
                enregistrements.Add(obj1);
            }

            var enrs = table.RecupererParFiltre(enregistrements.ToArray());

            // If the filter returns no records there is nothing to delete, and the method still
            // reports true.
            if (!enrs.Any())
            {
                return true;
            }

            return table.DeleteEnregistrements(enrs);
        }

        internal static BRIDATOEnrAvance_saisie_salaire[] Sauvegarder(this BRIDATOTableAvance_saisie_salaire table, IEnumerable<BRIDATOAvanceSaisie> objets)
        {
            if (objets == null || !objets.Any())
            {
                return new BRIDATOEnrAvance_saisie_salaire[0];
            }

            // Objects with a non-zero idId are updates, and their ids are collected so the stored
            // records can be fetched in one call.
            var modifications = objets.Where(obj => obj.idId != 0).ToList();
            List<int> liste = modifications.Select(o => o.idId).ToList();
            var list = table.RecupererParListeCles(liste);
            // New records are built from scratch, so no lookup is needed for an idId of 0.
            var result = objets.Where(obj => obj.idId == 0).Select(o =>
                {
                    BRIDATOEnrAvance_saisie_salaire enr = new BRIDATOEnrAvance_saisie_salaire();
                    o.CopierValeursVersEnr(ref enr);
                    return enr;
                }).ToList();

            foreach (var obj in modifications)
            {
                BRIDATOEnrAvance_saisie_salaire enr = list.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                result.Add(enr);
            }

            return table.SauvegardeEnregistrements(result.ToArray());
        }
    }
}
