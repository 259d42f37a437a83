/*
 * Maps lists of business entities onto stored table records for two tables, each through the same
 * pair of extension methods. Deletion turns each entity into a key-only record, reads back the
 * stored records that match those keys and deletes only the ones found. Saving splits entities by
 * idId. An idId of zero means a new entity, so a fresh record is filled from it. A nonzero idId
 * means an existing record, which is loaded by key, overwritten from the entity and saved with the
 * new ones in one batch call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRIDATO.Util;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
#region BRIDATOTableReferentiel_valeur_contrat

internal static class BRIDATOTableReferentiel_valeur_contratExtension
{
	  public static bool DeleteEnregistrement(this BRIDATOTableReferentiel_valeur_contrat table, IEnumerable<BRIDATO.PaieExpert.Metier.Entites.KbmEnrReferentiel_valeur_contrat> objets)
      {
         // A null or empty list counts as a successful delete and does not touch the table.
         if (objets == null || !objets.Any()) return true;
         List<BRIDATOEnrReferentiel_valeur_contrat> enregs = new List<BRIDATOEnrReferentiel_valeur_contrat>(objets.Count());

         foreach (BRIDATO.PaieExpert.Metier.Entites.KbmEnrReferentiel_valeur_contrat obj in objets)
         {
            // Only idId is set, so the filter matches stored records on the key alone.
            BRIDATOEnrReferentiel_valeur_contrat enrBRIDATO = new BRIDATOEnrReferentiel_valeur_contrat
            {
                  idId= obj.idId,
            };
            enregs.Add(enrBRIDATO);
         }

         var result = table.RecupererParFiltre(enregs.ToArray());
         // When none of the keys exist in the table, there is nothing to delete and the result is
         // still true.
         if (!result.Any()) return true;
         return table.DeleteEnregistrements(result);

      }
      
      internal static BRIDATOEnrReferentiel_valeur_contrat[] Sauvegarder(this BRIDATOTableReferentiel_valeur_contrat table, IEnumerable<BRIDATO.PaieExpert.Metier.Entites.KbmEnrReferentiel_valeur_contrat> objets)
      {
      if (objets == null || !objets.Any()) return new BRIDATOEnrReferentiel_valeur_contrat[0];

      // An idId of 0 marks an entity not yet stored, and every other value is treated as the key
      // of an existing record.
      var objsD = objets.Where(obj => obj.idId != 0).ToList();
      var objsD_ids = objsD.Select(o=>o.idId).ToList();     

      var enrsD = table.RecupererParListeCles(objsD_ids);    
      // New records come first in the batch and existing ones follow in input order. For input ids
      // [5, 0, 7] the batch is therefore [new, 5, 7], not the input order.
      List<BRIDATOEnrReferentiel_valeur_contrat> enregs = objets.Where(obj => obj.idId == 0).Select(o =>{ BRIDATOEnrReferentiel_valeur_contrat enr = new BRIDATOEnrReferentiel_valeur_contrat();  o.CopierValeursVersEnr(ref enr);	return enr; }).ToList();
         
      foreach (var obj in objsD)
      {
         // Each nonzero idId must have been returned by RecupererParListeCles, because First
         // throws InvalidOperationException when no loaded record has that key.
         var enr = enrsD.First(e => e.idId == obj.idId);       
	     obj.CopierValeursVersEnr(ref enr);
         enregs.Add(enr); 
      }
         
    return table.SauvegardeEnregistrements(enregs.ToArray());
    }
  }
#endregion
#region BRIDATOTableSalaire_de_base

internal static class BRIDATOTableSalaire_de_baseExtension
{
	  public static bool DeleteEnregistrement(this BRIDATOTableSalaire_de_base table, IEnumerable<BRIDATO.PaieExpert.Metier.Entites.KbmEnrSalaire_de_base> objets)
      {
         if (objets == null || !objets.Any()) return true;
         List<BRIDATOEnrSalaire_de_base> enregs = new List<BRIDATOEnrSalaire_de_base>(objets.Count());

         foreach (BRIDATO.PaieExpert.Metier.Entites.KbmEnrSalaire_de_base obj in objets)
         {
            BRIDATOEnrSalaire_de_base enrBRIDATO = new BRIDATOEnrSalaire_de_base
            {
                  idId= obj.idId,
            };
            enregs.Add(enrBRIDATO);
         }

         var result = table.RecupererParFiltre(enregs.ToArray());
         if (!result.Any()) return true;
         return table.DeleteEnregistrements(result);

      }
      
      internal static BRIDATOEnrSalaire_de_base[] Sauvegarder(this BRIDATOTableSalaire_de_base table, IEnumerable<BRIDATO.PaieExpert.Metier.Entites.KbmEnrSalaire_de_base> objets)
      {
      if (objets == null || !objets.Any()) return new BRIDATOEnrSalaire_de_base[0];

      var objsD = objets.Where(obj => obj.idId != 0).ToList();
      var objsD_ids = objsD.Select(o=>o.idId).ToList();     

      var enrsD = table.RecupererParListeCles(objsD_ids);    
      List<BRIDATOEnrSalaire_de_base> enregs = objets.Where(obj => obj.idId == 0).Select(o =>{ BRIDATOEnrSalaire_de_base enr = new BRIDATOEnrSalaire_de_base();  o.CopierValeursVersEnr(ref enr);	return enr; }).ToList();
         
      foreach (var obj in objsD)
      {
         var enr = enrsD.First(e => e.idId == obj.idId);       
	     obj.CopierValeursVersEnr(ref enr);
         enregs.Add(enr); 
      }
         
    return table.SauvegardeEnregistrements(enregs.ToArray());
    }
  }
#endregion

}
