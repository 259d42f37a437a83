/*
 * Turns BRIDATOMotifEvtCourrier objects into table records so they can be deleted or saved.
 * DeleteEnregistrement builds records that carry only each object's idId, passes them to
 * RecupererParFiltre and deletes whatever comes back. Sauvegarder splits the objects by idId: it
 * loads stored records for nonzero ids and creates fresh ones for zero, copies each object's
 * values in, and saves them all in one call.
 */
using BRIDATO.PaieExpert.Metier.Entites;
using System;
using System.Collections.Generic;
using System.Linq;


namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableMotif_evt_courrierExtension
    {

        public static bool DeleteEnregistrement(this BRIDATOTableMotif_evt_courrier table, IEnumerable<BRIDATOMotifEvtCourrier> objets)
        {
            // Null or empty input counts as success, and so does a filter that matches nothing
            // below.
            if (objets == null || !objets.Any())
                return true;

            var enregs = new List<BRIDATOEnrMotif_evt_courrier>(objets.Count());
            foreach (var obj in objets)
            {
                var enreg = new BRIDATOEnrMotif_evt_courrier() { idId = obj.idId };
                enregs.Add(enreg);
            }

            var existants = table.RecupererParFiltre(enregs.ToArray());
            if (!existants.Any())
                return true;

            return table.DeleteEnregistrements(existants);
        }


        internal static BRIDATOEnrMotif_evt_courrier[] Sauvegarder(this BRIDATOTableMotif_evt_courrier table, IEnumerable<BRIDATOMotifEvtCourrier> objets)
        {
            if (objets == null || !objets.Any())
                return new BRIDATOEnrMotif_evt_courrier[] { };

            // An idId of 0 marks a new object, and any other value is expected to be stored
            // already; for example, ids 0, 7, 0 give cles [7].
            var objetsExistants = objets.Where(obj => obj.idId != 0).ToList();
            var cles = objetsExistants.Select(o => o.idId).ToList();

            BRIDATOEnrMotif_evt_courrier[] enregsExistants = table.RecupererParListeCles(cles);

            // New records go first and existing ones are appended in input order, so ids 0, 7, 0
            // reach SauvegardeEnregistrements as [new, new, 7].
            var enregs = objets.Where(obj => obj.idId == 0).Select(o => { var enr = new BRIDATOEnrMotif_evt_courrier(); o.CopierValeursVersEnr(ref enr); return enr; }).ToList();
            foreach (var obj in objetsExistants)
            {
                // First throws InvalidOperationException when no loaded record carries this id.
                var enr = enregsExistants.First(e => e.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);
                enregs.Add(enr);
            }

            return table.SauvegardeEnregistrements(enregs.ToArray());
        }
    }
}
