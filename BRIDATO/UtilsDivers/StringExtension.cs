using System;
using System.Linq;

namespace Bridato.UtilsDivers
{
	public static class StringExtension
	{
		/// <summary>
		/// Retourne l'élément de la chaîne jusqu'au premier séparateur et l'enlève (séparateur compris) de la chaîne.
		/// Sans séparateur, retourne toute la chaîne, qui devient vide.
		/// Avec respecterGuillemets, un séparateur entre guillemets ne coupe pas.
		/// </summary>
		public static string ExtraireEltSyntaxical(ref string chaine, string separateur, bool respecterGuillemets)
		{
			int position = chaine.IndexOf(separateur, StringComparison.Ordinal);
			while (respecterGuillemets && position >= 0 && chaine.Substring(0, position).Count(c => c == '"') % 2 != 0)
				position = chaine.IndexOf(separateur, position + separateur.Length, StringComparison.Ordinal);

			if (position < 0)
			{
				var tout = chaine;
				chaine = String.Empty;
				return tout;
			}

			var element = chaine.Substring(0, position);
			chaine = chaine.Substring(position + separateur.Length);
			return element;
		}

		/// <summary>
		/// Vrai si la chaîne n'est faite que de chiffres (au moins un).
		/// </summary>
		public static bool EstNombreEntier(this string chaine)
		{
			return !String.IsNullOrEmpty(chaine) && chaine.All(char.IsAsciiDigit);
		}

		/// <summary>
		/// La chaîne de format remplie avec les valeurs (String.Format).
		/// </summary>
		public static string FormatAvec(this string format, params object[] valeurs)
		{
			return String.Format(format, valeurs);
		}
	}
}
