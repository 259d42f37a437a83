/*
 * Deletes and saves BRIDATOAlerte business objects through BRIDATOTableAlerte by way of
 * BRIDATOEnrAlerte records matched on idId. For deletion the ids become filter records, the table
 * returns what matches and only those are deleted. For saving, zero idIds become new records and
 * nonzero ones overwrite records fetched by key, and all are written in one call to
 * SauvegardeEnregistrements.
 */
using System.Collections.Generic;
using BRIDATO.PaieExpert.Metier.Entites;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
  /// <summary>
  /// Extension de la table BRIDATOTableAlerte
  /// </summary>
  internal static class BRIDATOTableAlerteExtension
  {
    /// <summary>
    /// Delete un enregistrement depuis un objet métier 
    /// </summary>
    public static bool DeleteEnregistrement(this BRIDATOTableAlerte table, IEnumerable<BRIDATO.PaieExpert.Metier.Entites.BRIDATOAlerte> objets)
    {
      if (objets == null || !objets.Any()) return true;
      List<BRIDATOEnrAlerte> listeFiltres = new List<BRIDATOEnrAlerte>(objets.Count());
      foreach (BRIDATO.PaieExpert.Metier.Entites.BRIDATOAlerte obj in objets)
      {
        BRIDATOEnrAlerte enr = new BRIDATOEnrAlerte { idId = obj.idId };
        listeFiltres.Add(enr);
      }
      BRIDATOEnrAlerte[] enrDelete = table.RecupererParFiltre(listeFiltres.ToArray());
      if (!enrDelete.Any()) return true;
      return table.DeleteEnregistrements(enrDelete);
    }

    /// <summary>
    /// Sauvegarde les enregistrements depuis les objets métier
    /// </summary>
    internal static BRIDATOEnrAlerte[] Sauvegarder(this BRIDATOTableAlerte table, IEnumerable<BRIDATO.PaieExpert.Metier.Entites.BRIDATOAlerte> objets)
    {
      if (objets == null || !objets.Any()) return new BRIDATOEnrAlerte[0];

      List<BRIDATO.PaieExpert.Metier.Entites.BRIDATOAlerte> listeAMaJ = objets.Where(obj => obj.idId != 0).ToList();
      List<int> listeCles = listeAMaJ.Select(o => o.idId).ToList();
      BRIDATOEnrAlerte[] listeEnr = table.RecupererParListeCles(listeCles);
      List<BRIDATOEnrAlerte> sauvegardes = objets.Where(obj => obj.idId == 0).Select(o =>
      {
        // Each new record starts empty and CopierValeursVersEnr fills it; the ref parameter lets
        // that method write into or replace the local before it is returned.
        BRIDATOEnrAlerte enr = new BRIDATOEnrAlerte();
        o.CopierValeursVersEnr(ref enr);
        return enr;
      }).ToList();

      foreach (var obj in listeAMaJ)
      {
        BRIDATOEnrAlerte enr1 = listeEnr.First(enr => enr.idId == obj.idId);
        obj.CopierValeursVersEnr(ref enr1);
        sauvegardes.Add(enr1);
      }

      // New records come first in the array, followed by the updated ones in input order.
      return table.SauvegardeEnregistrements(sauvegardes.ToArray());
    }
  }
}
