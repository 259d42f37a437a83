/*
 * Adds batch delete and save helpers to the Horaire_heure_theo table, matching business objects to
 * stored records through idId. Deletion builds probe records that carry only each object's idId,
 * lets RecupererParFiltre return the matching stored records, and deletes just those. Saving
 * treats an idId of zero as a new record and any other idId as an existing one loaded by key,
 * copies each object's values into its record, and hands all records to the table in one
 * SauvegardeEnregistrements call.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableHoraire_heure_theoExtension
    {
        public static bool DeleteEnregistrement(this BRIDATOTableHoraire_heure_theo table, IEnumerable<BRIDATOHoraireHeureTheorique> objets)
        {
            // A null or empty input is reported as success without touching the table.
            if (objets == null || !objets.Any()) return true;

            var enregistrements = new List<BRIDATOEnrHoraire_heure_theo>(objets.Count());
            foreach (var objet in objets)
            {
                BRIDATOEnrHoraire_heure_theo enrInfos = new BRIDATOEnrHoraire_heure_theo { idId = objet.idId, };

                enregistrements.Add(enrInfos);
            }

            BRIDATOEnrHoraire_heure_theo[] enrExistant = table.RecupererParFiltre(enregistrements.ToArray());
            // When none of the probes match, true is returned and DeleteEnregistrements is never
            // called.
            if (!enrExistant.Any()) return true;

            return table.DeleteEnregistrements(enrExistant);
        }

        internal static BRIDATOEnrHoraire_heure_theo[] Sauvegarder(this BRIDATOTableHoraire_heure_theo table, IEnumerable<BRIDATOHoraireHeureTheorique> objets)
        {
            if (objets == null || !objets.Any()) return new BRIDATOEnrHoraire_heure_theo[] { };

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
                var enr = new BRIDATOEnrHoraire_heure_theo();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            //
            // copier les valeurs dans les enregistrements fournis par la table
            //
            foreach (var obj in listeModification)
            {
                // First throws if the table returned no record with this idId.
                var enr = enregistrements.First(e => e.idId == obj.idId);

                obj.CopierValeursVersEnr(ref enr);

                listeCreations.Add(enr);
            }

            return table.SauvegardeEnregistrements(listeCreations.ToArray());
        }
    }
}
