/*
 * Bridges BRIDATOAffiliation business objects and BRIDATOEnrAffiliation records of
 * BRIDATOTableAffiliation, keyed on idId. DeleteEnregistrement returns true for empty input or
 * when the table holds none of the ids, and otherwise passes on the result of
 * DeleteEnregistrements. Sauvegarder inserts objects with idId 0 and updates the others from
 * records loaded in one key lookup, then returns what SauvegardeEnregistrements returns.
 */
using System.Collections.Generic;
using BRIDATO.PaieExpert.Metier.Entites;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
  /// <summary>
  /// Extension de la table BRIDATOTableAffiliation
  /// </summary>
  internal static class BRIDATOTableAffiliationExtension
  {
    /// <summary>
    /// Delete un enregistrement depuis un objet métier 
    /// </summary>
    public static bool DeleteEnregistrement(this BRIDATOTableAffiliation table, IEnumerable<BRIDATO.PaieExpert.Metier.Entites.BRIDATOAffiliation> objets)
    {
      if (objets == null || !objets.Any()) return true;
      // Capacity is set to the object count, one filter per object; Count walks the sequence again
      // if it is not a collection.
      List<BRIDATOEnrAffiliation> listeFiltres = new List<BRIDATOEnrAffiliation>(objets.Count());
      foreach (BRIDATO.PaieExpert.Metier.Entites.BRIDATOAffiliation obj in objets)
      {
        BRIDATOEnrAffiliation enr = new BRIDATOEnrAffiliation { idId = obj.idId };
        listeFiltres.Add(enr);
      }
      BRIDATOEnrAffiliation[] enrDelete = table.RecupererParFiltre(listeFiltres.ToArray());
      if (!enrDelete.Any()) return true;
      return table.DeleteEnregistrements(enrDelete);
    }

    /// <summary>
    /// Sauvegarde les enregistrements depuis les objets métier
    /// </summary>
    internal static BRIDATOEnrAffiliation[] Sauvegarder(this BRIDATOTableAffiliation table, IEnumerable<BRIDATO.PaieExpert.Metier.Entites.BRIDATOAffiliation> objets)
    {
      if (objets == null || !objets.Any()) return new BRIDATOEnrAffiliation[0];

      List<BRIDATO.PaieExpert.Metier.Entites.BRIDATOAffiliation> listeAMaJ = objets.Where(obj => obj.idId != 0).ToList();
      List<int> listeCles = listeAMaJ.Select(o => o.idId).ToList();
      // All records to update are fetched in one call, so the loop below searches this array
      // instead of querying per object.
      BRIDATOEnrAffiliation[] listeEnr = table.RecupererParListeCles(listeCles);
      List<BRIDATOEnrAffiliation> sauvegardes = objets.Where(obj => obj.idId == 0).Select(o =>
      {
        BRIDATOEnrAffiliation enr = new BRIDATOEnrAffiliation();
        o.CopierValeursVersEnr(ref enr);
        return enr;
      }).ToList();

      foreach (var obj in listeAMaJ)
      {
        BRIDATOEnrAffiliation enr1 = listeEnr.First(enr => enr.idId == obj.idId);
        obj.CopierValeursVersEnr(ref enr1);
        sauvegardes.Add(enr1);
      }

      return table.SauvegardeEnregistrements(sauvegardes.ToArray());
    }
  }
}
