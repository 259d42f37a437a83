/*
 * Extension methods on BRIDATOTableAdhesion that turn BRIDATOAdhesion business objects into
 * BRIDATOEnrAdhesion records, matched by idId. DeleteEnregistrement looks up stored records by id
 * and deletes those found. Sauvegarder treats an idId of zero as a new record and any other idId
 * as an existing one to load, overwrite and save, sending everything to the table in one call.
 */
using System.Collections.Generic;
using BRIDATO.PaieExpert.Metier.Entites;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
  /// <summary>
  /// Extension de la table BRIDATOTableAdhesion
  /// </summary>
  internal static class BRIDATOTableAdhesionExtension
  {
    /// <summary>
    /// Delete un enregistrement depuis un objet métier 
    /// </summary>
    public static bool DeleteEnregistrement(this BRIDATOTableAdhesion table, IEnumerable<BRIDATO.PaieExpert.Metier.Entites.BRIDATOAdhesion> objets)
    {
      // Nothing to delete counts as success, so null or empty input returns true without querying
      // the table.
      if (objets == null || !objets.Any()) return true;
      List<BRIDATOEnrAdhesion> listeFiltres = new List<BRIDATOEnrAdhesion>(objets.Count());
      foreach (BRIDATO.PaieExpert.Metier.Entites.BRIDATOAdhesion obj in objets)
      {
        // Only idId is set, so each filter record selects by key alone.
        BRIDATOEnrAdhesion enr = new BRIDATOEnrAdhesion { idId = obj.idId };
        listeFiltres.Add(enr);
      }
      BRIDATOEnrAdhesion[] enrDelete = table.RecupererParFiltre(listeFiltres.ToArray());
      if (!enrDelete.Any()) return true;
      return table.DeleteEnregistrements(enrDelete);
    }

    /// <summary>
    /// Sauvegarde les enregistrements depuis les objets métier
    /// </summary>
    internal static BRIDATOEnrAdhesion[] Sauvegarder(this BRIDATOTableAdhesion table, IEnumerable<BRIDATO.PaieExpert.Metier.Entites.BRIDATOAdhesion> objets)
    {
      if (objets == null || !objets.Any()) return new BRIDATOEnrAdhesion[0];

      List<BRIDATO.PaieExpert.Metier.Entites.BRIDATOAdhesion> listeAMaJ = objets.Where(obj => obj.idId != 0).ToList();
      List<int> listeCles = listeAMaJ.Select(o => o.idId).ToList();
      BRIDATOEnrAdhesion[] listeEnr = table.RecupererParListeCles(listeCles);
      List<BRIDATOEnrAdhesion> sauvegardes = objets.Where(obj => obj.idId == 0).Select(o =>
      {
        BRIDATOEnrAdhesion enr = new BRIDATOEnrAdhesion();
        o.CopierValeursVersEnr(ref enr);
        return enr;
      }).ToList();

      foreach (var obj in listeAMaJ)
      {
        // Every nonzero idId must have been returned by RecupererParListeCles, because First
        // throws when no loaded record matches.
        BRIDATOEnrAdhesion enr1 = listeEnr.First(enr => enr.idId == obj.idId);
        obj.CopierValeursVersEnr(ref enr1);
        sauvegardes.Add(enr1);
      }

      return table.SauvegardeEnregistrements(sauvegardes.ToArray());
    }
  }
}
