/*
 * Deletes and saves BRIDATOOrganisme objects through their table records. For deletion, each
 * object's idId is placed in an otherwise empty record, RecupererParFiltre looks those records up,
 * and only what it returns is deleted. For saving, objects with idId 0 get new records, while the
 * others get records fetched by key through RecupererParListeCles. Every record is filled by
 * CopierValeursVersEnr and passed to SauvegardeEnregistrements in a single batch.
 */
using BRIDATO.PaieExpert.Metier.Entites;
using System;
using System.Collections.Generic;
using System.Linq;


namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableOrganismeExtension
    {

        public static bool DeleteEnregistrement(this BRIDATOTableOrganisme table, IEnumerable<BRIDATOOrganisme> objets)
        {
            // Nothing to delete is reported as success.
            if (objets == null || !objets.Any())
                return true;

            var enregs = new List<BRIDATOEnrOrganisme>(objets.Count());
            foreach (var obj in objets)
            {
                var enreg = new BRIDATOEnrOrganisme() { idId = obj.idId };
                enregs.Add(enreg);
            }

            var existants = table.RecupererParFiltre(enregs.ToArray());
            // Success is also returned when the filter finds no stored records.
            if (!existants.Any())
                return true;

            return table.DeleteEnregistrements(existants);
        }


        internal static BRIDATOEnrOrganisme[] Sauvegarder(this BRIDATOTableOrganisme table, IEnumerable<BRIDATOOrganisme> objets)
        {
            if (objets == null || !objets.Any())
                return new BRIDATOEnrOrganisme[] { };

            // A nonzero idId means the object must match a stored record; with ids 3, 0, 9, cles
            // becomes [3, 9].
            var objetsExistants = objets.Where(obj => obj.idId != 0).ToList();
            var cles = objetsExistants.Select(o => o.idId).ToList();

            BRIDATOEnrOrganisme[] enregsExistants = table.RecupererParListeCles(cles);

            // CopierValeursVersEnr takes the record by ref, so the filled record is the one added
            // to the list.
            var enregs = objets.Where(obj => obj.idId == 0).Select(o => { var enr = new BRIDATOEnrOrganisme(); o.CopierValeursVersEnr(ref enr); return enr; }).ToList();
            foreach (var obj in objetsExistants)
            {
                // Each nonzero id must appear among the loaded records, or First throws
                // InvalidOperationException.
                var enr = enregsExistants.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                enregs.Add(enr);
            }

            return table.SauvegardeEnregistrements(enregs.ToArray());
        }
    }
}
