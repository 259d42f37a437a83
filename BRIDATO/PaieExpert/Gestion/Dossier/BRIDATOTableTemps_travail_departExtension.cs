/*
 * Bridges entity objects and records of their table for deletion and saving, with idId as the only
 * link between the two. Deletion looks up records through idId-only filter records and deletes
 * what comes back. Saving builds new records for idId 0, updates the records read by the other
 * keys, and hands everything to SauvegardeEnregistrements at once.
 */
namespace BRIDATO.PaieExpert.Gestion.Dossier;

using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Entites;

/// <summary>Méthodes d'extensions de la table Temps_travail_depart</summary>
internal static class BRIDATOTableTemps_travail_departExtension
{
	/// <summary>supprime des enregistrements</summary>
	/// <param name="table">Table</param>
	/// <param name="objets">Objet d'entité</param>
	/// <returns>false en erreur</returns>
	public static bool DeleteEnregistrement(this BRIDATOTableTemps_travail_depart table, IEnumerable<BRIDATOTemps_travail_depart> objets)
	{
		if (objets is null || !objets.Any())
		{
			return true;
		}

		var filtre = new List<BRIDATOEnrTemps_travail_depart>(objets.Count());
		foreach (var obj in objets)
		{
			var filtrage = new BRIDATOEnrTemps_travail_depart
			{
				idId = obj.idId,
			};
			filtre.Add(filtrage);
		}

		// Only the records returned for this filter reach DeleteEnregistrements, whose result
		// becomes the return value.
		var ret = table.RecupererParFiltre(filtre.ToArray());
		if (!ret.Any())
		{
			return true;
		}

		return table.DeleteEnregistrements(ret);
	}

	/// <summary>Sauvegarde une liste d'objets</summary>
	/// <param name="table">Table</param>
	/// <param name="objets">Objets d'entité</param>
	/// <returns>Les enregistrements sauvegardés</returns>
	/// <exception cref="System.Exception">En cas d'erreur</exception>
	internal static BRIDATOEnrTemps_travail_depart[] Sauvegarder(this BRIDATOTableTemps_travail_depart table, IEnumerable<BRIDATOTemps_travail_depart> objets)
	{
		// Null or empty input returns an empty array without reading or writing the table.
		if (objets is null || !objets.Any())
		{
			return [];
		}

		var modif = objets.Where(obj => obj.idId != 0).ToList();
		var cles = modif.Select(o => o.idId).ToList();
		var retLu = table.RecupererParListeCles(cles);
		// Example: ids 0, 7, 0 give two new records followed by updated record 7 in the array that
		// is saved.
		var enregistrements = objets.Where(obj => obj.idId == 0).Select(o =>
		{
			BRIDATOEnrTemps_travail_depart enr = new ();
			o.CopierValeursVersEnr(ref enr);
			return enr;
		}).ToList();
		foreach (var obj in modif)
		{
			var enr = retLu.First(enr => enr.idId == obj.idId);
			obj.CopierValeursVersEnr(ref enr);
			enregistrements.Add(enr);
		}

		return table.SauvegardeEnregistrements(enregistrements.ToArray());
	}
}
