using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Bridato.UtilsDivers
{
	public static class ObjectExtension
	{
		/// <summary>
		/// Vrai si la valeur est l'une des valeurs données, par exemple sNatureContrat.In("02", "03").
		/// </summary>
		public static bool In<T>(this T valeur, params T[] valeurs)
		{
			return valeurs.Contains(valeur);
		}

		/// <summary>
		/// Vrai si la valeur est dans la liste donnée.
		/// </summary>
		public static bool In<T>(this T valeur, IEnumerable<T> valeurs)
		{
			return valeurs.Contains(valeur);
		}

		/// <summary>
		/// Ajoute une ligne en tête du texte.
		/// </summary>
		public static StringBuilder PrependLine(this StringBuilder texte, string ligne)
		{
			return texte.Insert(0, ligne + Environment.NewLine);
		}
	}
}
