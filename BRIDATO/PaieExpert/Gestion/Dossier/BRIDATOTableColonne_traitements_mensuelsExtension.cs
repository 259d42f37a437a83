/*
 * Maps BRIDATOColonneTraitementsMensuels objects to BRIDATOEnrColonne_traitements_mensuels records
 * so the table can delete or save them. DeleteEnregistrement reduces each object to its idId,
 * looks up the matching stored records through RecupererParFiltre, and deletes them, returning
 * true when there is nothing to delete. Sauvegarder treats idId 0 as a new record and any other
 * idId as an update of a record loaded with RecupererParListeCles. It returns what
 * SauvegardeEnregistrements returns.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    static class BRIDATOTableColonne_traitements_mensuelsExtension
    {
        public static bool DeleteEnregistrement(this BRIDATOTableColonne_traitements_mensuels table, IEnumerable<BRIDATOColonneTraitementsMensuels> objets)
        {
            if (objets == null || !objets.Any())
            {
                return true;
            }

            // The list capacity is set to the input count because exactly one record is added per
            // object.
            List<BRIDATOEnrColonne_traitements_mensuels> enregistrements = new List<BRIDATOEnrColonne_traitements_mensuels>(objets.Count());

            foreach (var obj in objets)
            {
                BRIDATOEnrColonne_traitements_mensuels obj1 = new BRIDATOEnrColonne_traitements_mensuels
                {
                    idId = obj.idId
                };
                enregistrements.Add(obj1);
            }

            var enrs = table.RecupererParFiltre(enregistrements.ToArray());

            if (!enrs.Any())
            {
                return true;
            }

            return table.DeleteEnregistrements(enrs);
        }

        internal static BRIDATOEnrColonne_traitements_mensuels[] Sauvegarder(this BRIDATOTableColonne_traitements_mensuels table, IEnumerable<BRIDATOColonneTraitementsMensuels> objets)
        {
            if (objets == null || !objets.Any())
            {
                return new BRIDATOEnrColonne_traitements_mensuels[0];
            }

            // The order of the batch follows from this split. For objects with ids {0, 5, 0, 7},
            // the result holds the two new records first, then the records for 5 and 7.
            var modifications = objets.Where(obj => obj.idId != 0).ToList();
            List<int> liste = modifications.Select(o => o.idId).ToList();
            var list = table.RecupererParListeCles(liste);
            var result = objets.Where(obj => obj.idId == 0).Select(o =>
                {
                    BRIDATOEnrColonne_traitements_mensuels enr = new BRIDATOEnrColonne_traitements_mensuels();
                    o.CopierValeursVersEnr(ref enr);
                    return enr;
                }).ToList();

            foreach (var obj in modifications)
            {
                BRIDATOEnrColonne_traitements_mensuels enr = list.First(e => e.idId == obj.idId);
                // The loaded record is filled in place with the object's values before it joins
                // the batch.
                obj.CopierValeursVersEnr(ref enr);
                result.Add(enr);
            }

            return table.SauvegardeEnregistrements(result.ToArray());
        }
    }
}
