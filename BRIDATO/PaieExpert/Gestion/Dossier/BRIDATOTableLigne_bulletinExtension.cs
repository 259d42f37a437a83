/*
 * Maps BRIDATOLigne_bulletin objects onto Ligne_bulletin table records for deletion and saving,
 * with idId as the link. Deletion first resolves which requested ids the table holds, via
 * RecupererParFiltre, and deletes that subset. Saving splits on idId == 0: those objects get new
 * records, the rest update records loaded with RecupererParListeCles, and everything goes to
 * SauvegardeEnregistrements at once.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableLigne_bulletinExtension
    {
        public static bool DeleteEnregistrement(this BRIDATOTableLigne_bulletin table, IEnumerable<BRIDATOLigne_bulletin> objets)
        {
            if (objets == null || !objets.Any()) return true;

            var enregistrements = new List<BRIDATOEnrLigne_bulletin>(objets.Count());
            foreach (var objet in objets)
            {
                // Only idId is copied into the probe; the object's other values play no part in
                // deletion.
                BRIDATOEnrLigne_bulletin enrInfos = new BRIDATOEnrLigne_bulletin { idId = objet.idId, };

                enregistrements.Add(enrInfos);
            }

            BRIDATOEnrLigne_bulletin[] enrExistant = table.RecupererParFiltre(enregistrements.ToArray());
            // An empty match is success, and DeleteEnregistrements is skipped.
            if (!enrExistant.Any()) return true;

            return table.DeleteEnregistrements(enrExistant);
        }

        internal static BRIDATOEnrLigne_bulletin[] Sauvegarder(this BRIDATOTableLigne_bulletin table, IEnumerable<BRIDATOLigne_bulletin> objets)
        {
            if (objets == null || !objets.Any()) return new BRIDATOEnrLigne_bulletin[] { };

            //
            // modifications des enregistrements
            //
            var listeModification = objets.Where(obj => obj.idId != 0).ToList();
            var listeCles = listeModification.Select(o => o.idId).ToList();
            var enregistrements = table.RecupererParListeCles(listeCles);

            //
            // création des nouveaux enregistrements
            //
            var listeCreations = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                var enr = new BRIDATOEnrLigne_bulletin();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            //
            // copier les valeurs dans les enregistrements fournis par la table
            //
            foreach (var obj in listeModification)
            {
                var enr = enregistrements.First(e => e.idId == obj.idId);

                obj.CopierValeursVersEnr(ref enr);

                // Updated records are appended after the new ones, so ids 0, 5 save as the new
                // record then record 5.
                listeCreations.Add(enr);
            }

            return table.SauvegardeEnregistrements(listeCreations.ToArray());
        }
    }
}
