using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace BRIDATO.SQL
{
	/// <summary>
	/// Outils de construction des chaînes SQL écrites à la main (valeurs insérées en littéraux).
	/// </summary>
	public class BRIDATOChaineSQL
	{
		private readonly BRIDATOBddCnx cnx;

		public BRIDATOChaineSQL(BRIDATOBddCnx cnx)
		{
			this.cnx = cnx;
		}

		/// <summary>
		/// Littéral SQL (MySQL) d'une valeur : 'texte' avec \ et ' échappés ; NULL pour null.
		/// </summary>
		public string Quote(object valeur)
		{
			return BRIDATOBddCnx.Litteral(valeur is string || valeur == null || valeur is DBNull ? valeur : Convert.ToString(valeur, CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// conditionAjoutee si la condition existante est vide, sinon "existante operateur ajoutee".
		/// </summary>
		public string ajouteCondition(string conditionExistante, string conditionAjoutee, string operateur)
		{
			if (string.IsNullOrWhiteSpace(conditionExistante))
				return conditionAjoutee ?? string.Empty;
			if (string.IsNullOrWhiteSpace(conditionAjoutee))
				return conditionExistante;
			return conditionExistante + " " + operateur + " " + conditionAjoutee;
		}

		/// <summary>
		/// "(colonne IN (1,2,3))" ; une liste vide donne une condition toujours fausse.
		/// </summary>
		public string construitConditionIn(IEnumerable<long> valeurs, string colonne)
		{
			var liste = (valeurs ?? Enumerable.Empty<long>()).Distinct().ToList();
			if (liste.Count == 0)
				return "(1 = 0)";
			return "(" + colonne + " IN (" + string.Join(",", liste.Select(v => v.ToString(CultureInfo.InvariantCulture))) + "))";
		}

		public string construitConditionIn(IEnumerable<int> valeurs, string colonne)
			=> construitConditionIn(valeurs?.Select(v => (long)v), colonne);

		/// <summary>
		/// Colonne entre deux bornes incluses ; une borne null n'est pas limitée.
		/// </summary>
		public string construitConditionBetween(string valeurMin, string valeurMax, string colonne)
		{
			if (valeurMin != null && valeurMax != null)
				return "(" + colonne + " BETWEEN " + Quote(valeurMin) + " AND " + Quote(valeurMax) + ")";
			if (valeurMin != null)
				return "(" + colonne + " >= " + Quote(valeurMin) + ")";
			if (valeurMax != null)
				return "(" + colonne + " <= " + Quote(valeurMax) + ")";
			return "(1 = 1)";
		}
	}
}
