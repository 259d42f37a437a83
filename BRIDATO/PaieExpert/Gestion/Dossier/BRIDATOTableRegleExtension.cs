/*
 * Links BRIDATORegleDossier business objects to BRIDATOEnrRegle records of the table.
 * DeleteEnregistrement removes the records matching the objects' ids. Sauvegarder writes new
 * objects (idId 0) as fresh records and existing ones over their loaded records, all in one save
 * call.
 */
using BRIDATO.PaieExpert.Metier.Entites;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal static class BRIDATOTableRegleExtension
    {
        #region Extension pour les métiers

        /// <summary>
        /// Supprimer les objets métiers donnés si ils existent
        /// </summary>
        /// <param name="table"></param>
        /// <param name="objets"> Objests métiers a supprimer</param>
        /// <returns>Vrai si succés</returns>
        public static bool DeleteEnregistrement(this BRIDATOTableRegle table, IEnumerable<BRIDATORegleDossier> objets)
        {
            // Having nothing to delete is not an error, so the method answers true at once.
            if (objets == null || !objets.Any())
                return true;
            List<BRIDATOEnrRegle> enregistrementsDuFiltre = new List<BRIDATOEnrRegle>(objets.Count());
            foreach (var metier in objets)
            {
                // Only idId is set, so the filter is built from ids alone.
                var enr = new BRIDATOEnrRegle() { idId = metier.idId };
                enregistrementsDuFiltre.Add(enr);
            }
            var enregistrements = table.RecupererParFiltre(enregistrementsDuFiltre.ToArray());
            // Ids with no stored record are skipped. If none match, no delete call is made.
            if (!enregistrements.Any())
                return true;
            else
            {
                return table.DeleteEnregistrements(enregistrements);
            }
        }

        /// <summary>
        /// Sauvegarder les objets metiers rendu OK depuis le mode off ligne  vers ASP
        /// </summary>
        /// <param name="table"></param>
        /// <param name="objets">Objests métiers a sauvegarder</param>
        /// <returns>Les enregistrements </returns>
        internal static BRIDATOEnrRegle[] Sauvegarder(this BRIDATOTableRegle table, IEnumerable<BRIDATORegleDossier> objets)
        {
            if (objets == null || !objets.Any())
                return new BRIDATOEnrRegle[0];

            // Non-zero ids are loaded in one lookup so each object can update its stored record
            // rather than create a new one.
            var objetsExistants = objets.Where(obj => obj.idId != 0).ToList();
            var cles = objetsExistants.Select(o => o.idId).ToList();
            var existant = table.RecupererParListeCles(cles);

            List<BRIDATOEnrRegle> enregistrementsASauvegarder = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                var enr = new BRIDATOEnrRegle();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            foreach (var obj in objetsExistants)
            {
                var enr = existant.First(e => e.idId == obj.idId);
                // CopierValeursVersEnr receives the record by ref, so the instance held after the
                // call is the one queued for saving.
                obj.CopierValeursVersEnr(ref enr);
                enregistrementsASauvegarder.Add(enr);
            }

            return table.SauvegardeEnregistrements(enregistrementsASauvegarder.ToArray());
        }
        #endregion
    }
}
