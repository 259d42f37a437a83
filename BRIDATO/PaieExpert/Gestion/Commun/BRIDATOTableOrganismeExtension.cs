/*
 * Maps BRIDATOOrganismeCommun objects onto BRIDATOTableOrganisme records for deletion and saving,
 * using idId as the link between them. Both methods return early on a null or empty sequence:
 * deletion then reports true and saving returns an empty array.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    internal static class BRIDATOTableOrganismeExtension
    {
        public static Boolean DeleteEnregistrement(this BRIDATOTableOrganisme table, IEnumerable<BRIDATOOrganismeCommun> objets)
        {
            if (objets == null || !objets.Any())
                return true;
            var enrToDelete = new List<BRIDATOEnrOrganisme>(objets.Count());
            foreach (var o in objets)
            {
                var enr = new BRIDATOEnrOrganisme
                {
                    idId = o.idId
                };
                enrToDelete.Add(enr);
            }
            // The filter is an array of records that hold nothing but ids. If it yields no stored
            // records, nothing is deleted and true is returned.
            var enregs = table.RecupererParFiltre(enrToDelete.ToArray());
            if (!enregs.Any())
                return true;
            return table.DeleteEnregistrements(enregs);
        }

        internal static BRIDATOEnrOrganisme[] Sauvegarder(this BRIDATOTableOrganisme table, IEnumerable<BRIDATOOrganismeCommun> objets)
        {
            if (objets == null || !objets.Any())
                return new BRIDATOEnrOrganisme[] { };

            var modifies = objets.Where(obj => obj.idId != 0).ToList();
            var listeCle = modifies.Select(o => o.idId).ToList();
            var enregs = table.RecupererParListeCles(listeCle);
            // New records (idId of zero) are built first and come before the updated ones in the
            // array passed to the save. For example, input ids 0, 12, 0 give two new records
            // followed by record 12.
            var aSauver = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                var enr = new BRIDATOEnrOrganisme();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();
            foreach (var obj in modifies)
            {
                var enr = enregs.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                aSauver.Add(enr);
            }
            return table.SauvegardeEnregistrements(aSauver.ToArray());
        }
    }
}
