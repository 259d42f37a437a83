using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    static class BRIDATOTableBulletins_annules_ou_oubliesExtension
    {
        public static bool DeleteEnregistrement(this BRIDATOTableBulletins_annules_ou_oublies table, IEnumerable<BRIDATOBulletinsAnnulesOuOublies> objets)
        {
            if (objets == null || !objets.Any())
            {
                return true;
            }

            List<BRIDATOEnrBulletins_annules_ou_oublies> enregistrements = new List<BRIDATOEnrBulletins_annules_ou_oublies>(objets.Count());

            foreach (var obj in objets)
            {
                BRIDATOEnrBulletins_annules_ou_oublies obj1 = new BRIDATOEnrBulletins_annules_ou_oublies
                {
                    idId = obj.idId
                };
                enregistrements.Add(obj1);
            }

            // If this returns nothing, the delete step is skipped.
            var enrs = table.RecupererParFiltre(enregistrements.ToArray());

            if (!enrs.Any())
            {
                return true;
            }

            return table.DeleteEnregistrements(enrs);
        }

        internal static BRIDATOEnrBulletins_annules_ou_oublies[] Sauvegarder(this BRIDATOTableBulletins_annules_ou_oublies table, IEnumerable<BRIDATOBulletinsAnnulesOuOublies> objets)
        {
            if (objets == null || !objets.Any())
            {
                return new BRIDATOEnrBulletins_annules_ou_oublies[0];
            }

            var modifications = objets.Where(obj => obj.idId != 0).ToList();
            List<int> liste = modifications.Select(o => o.idId).ToList();
            var list = table.RecupererParListeCles(liste);
            // CopierValeursVersEnr takes the record by ref, so whatever enr holds after the call
            // is what goes into the result.
            var result = objets.Where(obj => obj.idId == 0).Select(o =>
                {
                    BRIDATOEnrBulletins_annules_ou_oublies enr = new BRIDATOEnrBulletins_annules_ou_oublies();
                    o.CopierValeursVersEnr(ref enr);
                    return enr;
                }).ToList();

            foreach (var obj in modifications)
            {
                // Duplicate ids resolve to the same loaded record. For ids {9, 9}, the values are
                // copied twice onto one record, and that record appears twice in the batch.
                BRIDATOEnrBulletins_annules_ou_oublies enr = list.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                result.Add(enr);
            }

            return table.SauvegardeEnregistrements(result.ToArray());
        }
    }
}
