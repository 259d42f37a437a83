/*
 * Saves and deletes BRIDATOAdhesion_ligne business objects through BRIDATOTableAdhesion_ligne,
 * with idId as the link between each object and its BRIDATOEnrAdhesion_ligne record. Deletion
 * finds stored records through key-only filters and removes what it finds. Saving sorts objects by
 * idId: zero means insert a new record, nonzero means update the record loaded for that key, and
 * both sets go to SauvegardeEnregistrements in one array.
 */
using System.Collections.Generic;
using BRIDATO.PaieExpert.Metier.Entites;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
  /// <summary>
  /// Extension de la table BRIDATOTableAdhesion_ligne
  /// </summary>
  internal static class BRIDATOTableAdhesion_ligneExtension
  {
    /// <summary>
    /// Delete un enregistrement depuis un objet métier 
    /// </summary>
    public static bool DeleteEnregistrement(this BRIDATOTableAdhesion_ligne table, IEnumerable<BRIDATO.PaieExpert.Metier.Entites.BRIDATOAdhesion_ligne> objets)
    {
      if (objets == null || !objets.Any()) return true;
      List<BRIDATOEnrAdhesion_ligne> listeFiltres = new List<BRIDATOEnrAdhesion_ligne>(objets.Count());
      foreach (BRIDATO.PaieExpert.Metier.Entites.BRIDATOAdhesion_ligne obj in objets)
      {
        BRIDATOEnrAdhesion_ligne enr = new BRIDATOEnrAdhesion_ligne { idId = obj.idId };
        listeFiltres.Add(enr);
      }
      BRIDATOEnrAdhesion_ligne[] enrDelete = table.RecupererParFiltre(listeFiltres.ToArray());
      if (!enrDelete.Any()) return true;
      return table.DeleteEnregistrements(enrDelete);
    }

    /// <summary>
    /// Sauvegarde les enregistrements depuis les objets métier
    /// </summary>
    internal static BRIDATOEnrAdhesion_ligne[] Sauvegarder(this BRIDATOTableAdhesion_ligne table, IEnumerable<BRIDATO.PaieExpert.Metier.Entites.BRIDATOAdhesion_ligne> objets)
    {
      // Null or empty input yields an empty array rather than null, and the table is not touched.
      if (objets == null || !objets.Any()) return new BRIDATOEnrAdhesion_ligne[0];

      List<BRIDATO.PaieExpert.Metier.Entites.BRIDATOAdhesion_ligne> listeAMaJ = objets.Where(obj => obj.idId != 0).ToList();
      List<int> listeCles = listeAMaJ.Select(o => o.idId).ToList();
      BRIDATOEnrAdhesion_ligne[] listeEnr = table.RecupererParListeCles(listeCles);
      // Example: idIds {0, 5, 0, 9} give two new records here; records 5 and 9 are appended by the
      // loop below, so the array sent to the table is ordered new, new, 5, 9.
      List<BRIDATOEnrAdhesion_ligne> sauvegardes = objets.Where(obj => obj.idId == 0).Select(o =>
      {
        BRIDATOEnrAdhesion_ligne enr = new BRIDATOEnrAdhesion_ligne();
        o.CopierValeursVersEnr(ref enr);
        return enr;
      }).ToList();

      foreach (var obj in listeAMaJ)
      {
        BRIDATOEnrAdhesion_ligne enr1 = listeEnr.First(enr => enr.idId == obj.idId);
        obj.CopierValeursVersEnr(ref enr1);
        sauvegardes.Add(enr1);
      }

      return table.SauvegardeEnregistrements(sauvegardes.ToArray());
    }
  }
}
