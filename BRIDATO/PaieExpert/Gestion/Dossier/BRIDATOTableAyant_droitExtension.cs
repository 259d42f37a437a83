/*
 * Converts BRIDATOAyantDroit business objects to and from storage in BRIDATOTableAyant_droit
 * through BRIDATOEnrAyant_droit records, with idId as the shared key. Deletion reduces each object
 * to a key-only filter, retrieves the matching records and deletes them, reporting success when
 * there is nothing to do. Saving separates new objects (idId 0) from existing ones, loads the
 * existing records in one lookup, copies values into each and saves all records together.
 */
using System.Collections.Generic;
using BRIDATO.PaieExpert.Metier.Entites;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
  /// <summary>
  /// Extension de la table BRIDATOTableAyant_droit
  /// </summary>
  internal static class BRIDATOTableAyant_droitExtension
  {
    /// <summary>
    /// Delete un enregistrement depuis un objet métier 
    /// </summary>
    public static bool DeleteEnregistrement(this BRIDATOTableAyant_droit table, IEnumerable<BRIDATO.PaieExpert.Metier.Entites.BRIDATOAyantDroit> objets)
    {
      if (objets == null || !objets.Any()) return true;
      List<BRIDATOEnrAyant_droit> listeFiltres = new List<BRIDATOEnrAyant_droit>(objets.Count());
      foreach (BRIDATO.PaieExpert.Metier.Entites.BRIDATOAyantDroit obj in objets)
      {
        BRIDATOEnrAyant_droit enr = new BRIDATOEnrAyant_droit { idId = obj.idId };
        listeFiltres.Add(enr);
      }
      BRIDATOEnrAyant_droit[] enrDelete = table.RecupererParFiltre(listeFiltres.ToArray());
      // An empty match, for example when every id is unknown to the table, returns true without a
      // delete call.
      if (!enrDelete.Any()) return true;
      return table.DeleteEnregistrements(enrDelete);
    }

    /// <summary>
    /// Sauvegarde les enregistrements depuis les objets métier
    /// </summary>
    internal static BRIDATOEnrAyant_droit[] Sauvegarder(this BRIDATOTableAyant_droit table, IEnumerable<BRIDATO.PaieExpert.Metier.Entites.BRIDATOAyantDroit> objets)
    {
      if (objets == null || !objets.Any()) return new BRIDATOEnrAyant_droit[0];

      List<BRIDATO.PaieExpert.Metier.Entites.BRIDATOAyantDroit> listeAMaJ = objets.Where(obj => obj.idId != 0).ToList();
      List<int> listeCles = listeAMaJ.Select(o => o.idId).ToList();
      BRIDATOEnrAyant_droit[] listeEnr = table.RecupererParListeCles(listeCles);
      List<BRIDATOEnrAyant_droit> sauvegardes = objets.Where(obj => obj.idId == 0).Select(o =>
      {
        BRIDATOEnrAyant_droit enr = new BRIDATOEnrAyant_droit();
        o.CopierValeursVersEnr(ref enr);
        return enr;
      }).ToList();

      foreach (var obj in listeAMaJ)
      {
        // First throws if the key lookup did not return a record for this idId, so every nonzero
        // id must already exist in the table.
        BRIDATOEnrAyant_droit enr1 = listeEnr.First(enr => enr.idId == obj.idId);
        obj.CopierValeursVersEnr(ref enr1);
        sauvegardes.Add(enr1);
      }

      return table.SauvegardeEnregistrements(sauvegardes.ToArray());
    }
  }
}
