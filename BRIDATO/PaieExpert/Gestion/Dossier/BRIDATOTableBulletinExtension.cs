/*
 * Extension methods on BRIDATOTableBulletin that delete or save BRIDATOBulletin objects through
 * their BRIDATOEnrBulletin records. Deletion builds records that hold only the id and removes what
 * RecupererParFiltre returns for them. Saving creates a fresh record for each object whose idId is
 * 0, fills the loaded record for every other object, and writes everything in one batch.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    static class BRIDATOTableBulletinExtension
    {
        public static bool DeleteEnregistrement(this BRIDATOTableBulletin table, IEnumerable<BRIDATOBulletin> objets)
        {
            if (objets == null || !objets.Any())
            {
                return true;
            }

            List<BRIDATOEnrBulletin> enregistrements = new List<BRIDATOEnrBulletin>(objets.Count());

            foreach (var obj in objets)
            {
                BRIDATOEnrBulletin obj1 = new BRIDATOEnrBulletin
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

        internal static BRIDATOEnrBulletin[] Sauvegarder(this BRIDATOTableBulletin table, IEnumerable<BRIDATOBulletin> objets)
        {
            // With no input, the method returns an empty array rather than null, and nothing is
            // written.
            if (objets == null || !objets.Any())
            {
                return new BRIDATOEnrBulletin[0];
            }

            var modifications = objets.Where(obj => obj.idId != 0).ToList();
            List<int> liste = modifications.Select(o => o.idId).ToList();
            // Every existing record to update must come back from this call, because the loop
            // below looks each one up by idId.
            var list = table.RecupererParListeCles(liste);
            var result = objets.Where(obj => obj.idId == 0).Select(o =>
                {
                    BRIDATOEnrBulletin enr = new BRIDATOEnrBulletin();
                    o.CopierValeursVersEnr(ref enr);
                    return enr;
                }).ToList();

            foreach (var obj in modifications)
            {
                // First throws InvalidOperationException when no loaded record has this idId.
                BRIDATOEnrBulletin enr = list.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                result.Add(enr);
            }

            // The batch puts all new records first and updates after them, each group in input
            // order.
            return table.SauvegardeEnregistrements(result.ToArray());
        }
    }
}
