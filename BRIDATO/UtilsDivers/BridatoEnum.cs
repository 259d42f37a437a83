using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ComponentModel;

namespace Bridato.UtilsDivers
{
	#region Helpers PGI
	/// <summary>
	/// Extensions et méthodes statiques liées aux énumérations.
	/// </summary>
	public static class BRIDATOEnum
	{
		#region Enum <=> chaine

		/// <summary>
		/// Ajouté pour remplacer la lourdeur des conversions sorties par la DSN...
		/// Convertit une énumération en tableau des valeurs ordonnées triées sous forme de Chaine.
		/// (Code à 2 chiffres)
		/// </summary>
		/// <typeparam name="T">Le type de l'énumération concernée.</typeparam>
		/// <returns>Un tableau de chaîne de caractères. (Code à 2 chiffres).</returns>
		/// <remarks>
		/// Prend en compte [TailleEnChaine(2)] sur l'énumération de la DSN.
		/// Le test isDefined n'est pas nécessaire sur un GetValues car toutes les valeurs sont définies.
		/// </remarks>
		public static string[] ConversionEnTableauChaine<T>() where T : Enum
		{
			// Without the attribute the width is 0, and "D0" gives the plain number with no
			// padding.
			var attr = typeof(T).GetCustomAttributes(typeof(TailleEnChaineAttribute), false).Cast<TailleEnChaineAttribute>().FirstOrDefault();
			var taille = attr == null ? 0 : attr.Taille;
			// The Cast to int requires an int-backed enum; another underlying type throws at
			// runtime. Example: with TailleEnChaine(2), value 5 gives "05".
			return Enum.GetValues(typeof(T)).Cast<int>().Select(x => x.ToString("D" + taille)).ToArray();
		}

		/// <summary>
		/// Ajouté pour remplacer la lourdeur des conversions sorties par la DSN...
		/// Créer un dictionnaire à partir d'une énumération.
		/// La clé est celle l'énumération au format string, avec complètement à zéro si "TailleEnChaine(x)" est présent.
		/// La valeur est renseignée par la description de l'énumération s'il y en a une.
		/// </summary>
		/// <typeparam name="T">Le type qui hérite de Enum.</typeparam>
		/// <returns>Un dictionnaire des éléments d'une énumération.</returns>
		public static Dictionary<string, string> ConvertirEnDictionnaire<T>() where T : Enum
		{
			// Same padding rule as ConversionEnTableauChaine: width from TailleEnChaine, or none.
			var attr = typeof(T).GetCustomAttributes(typeof(TailleEnChaineAttribute), false).Cast<TailleEnChaineAttribute>().FirstOrDefault();
			var taille = attr == null ? 0 : attr.Taille;
			// The value is the Description attribute text, or the plain unpadded number when the
			// member has none. Two members sharing a value would give a duplicate key and
			// ToDictionary would throw.
			return Enum.GetValues(typeof(T)).Cast<int>().ToDictionary(x => x.ToString("D" + taille), x => typeof(T).GetField(Enum.GetName(typeof(T), Enum.ToObject(typeof(T), x)))?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? x.ToString());
		}

		/// <summary>
		/// Retourne un string 0 à gauche, au format défini.
		/// "TailleEnChaine(x)" doit être défini sur l'énumération.
		/// </summary>
		/// <typeparam name="T">Le type qui hérite de Enum.</typeparam>
		/// <param name="valeur">La valeur concernée.</param>
		/// <returns>La valeur d'une énumération formatée en string 0 à gauche.</returns>
		public static string EnumEnChaine<T>(this T valeur) where T : Enum
		{
			var attr = typeof(T).GetCustomAttributes(typeof(TailleEnChaineAttribute), false).Cast<TailleEnChaineAttribute>().FirstOrDefault();
			var taille = attr == null ? 0 : attr.Taille;
			// Convert.ToInt32 throws if the enum value does not fit in an int.
			return (Convert.ToInt32(valeur)).ToString("D" + taille);
		}

		/// <summary>
		/// Chercher dans une énumération la valeur indiquée sous forme d'entier.
		/// </summary>
		/// <typeparam name="T">Le type qui hérite de Enum.</typeparam>
		/// <param name="valeur">La valeur en nombre à chercher.</param>
		/// <returns>Vrai si la valeur existe dans l'énumération.</returns>
		public static bool ChercherDansEnum<T>(int valeur) where T : Enum
		{
			foreach (string enumeration in Enum.GetNames(typeof(T)))
			{
				// The unboxing cast to int throws for enums whose underlying type is not int.
				if ((int)Enum.Parse(typeof(T), enumeration) == valeur)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Chercher dans une énumération la valeur indiqué sous forme de chaîne de caractère.
		/// </summary>
		/// <typeparam name="T">Le type qui hérite de Enum.</typeparam>
		/// <param name="valeur">La chaîne de caractère indiquant une valeur en nombre.</param>
		/// <returns>Vrai si la valeur existe dans l'énumération.</returns>
		public static bool ChercherDansEnum<T>(string valeur) where T : Enum
		{
			if (string.IsNullOrEmpty(valeur))
			{
				return false;
			}

			// int.Parse throws on non-numeric text, so only null or empty input returns false
			// without an exception.
			return ChercherDansEnum<T>(int.Parse(valeur));
		}

		/// <summary>
		/// Tente de convertir une valeur entière en membre de l'énumération spécifiée.
		/// </summary>
		/// <typeparam name="TEnum">Type de l'énumération à laquelle il faut tenter de faire correspondre la valeur.</typeparam>
		/// <param name="value">Valeur entière contenant la valeur à convertir.</param>
		/// <param name="result">
		/// Lorsque cette méthode est renvoyée, contient un objet de type TEnum avec membre d'enum auquel value se
		/// réfère, si la conversion a réussi.
		/// </param>
		/// <returns>true si la conversion a réussi et que la valeur fait partie des valeurs de l'énumération; sinon, false.</returns>
		/// <remarks>Méthode à utiliser pour éviter de catcher les exceptions dans le cadre de TryParseEnum.</remarks>
		public static bool TryParseEnum<TEnum>(int value, out TEnum? result) where TEnum : struct, Enum
		{
			bool ontTrouvé = false;
			// IsDefined only matches declared values, so combinations of flags are rejected.
			if (Enum.IsDefined(typeof(TEnum), value))
			{
				// Tenter de convertir la valeur en type d'énumération spécifié.
				result = (TEnum)Enum.ToObject(typeof(TEnum), value);
				return true;
			}

			result = null;
			return ontTrouvé;
		}

		/// <summary>
		/// Parcours une énumération et renvoie la description de l'élément concerné par sa valeur.
		/// </summary>
		/// <typeparam name="TEnum">Le type d'enum concerné.</typeparam>
		/// <param name="v">La valeur à chercher dans les descriptions.</param>
		/// <returns>La description fonction du type et de sa valeur.</returns>
		/// <exception cref="CustomAttributeFormatException">Si la description est vide.</exception>
		public static string TrouverDescriptionDepuisValeur<TEnum>(TEnum v) where TEnum : Enum
		{
			Type type = typeof(TEnum);

			// GetName returns null for an undeclared value, and GetField then throws instead of
			// raising the description exception.
			var memInfo = type.GetField(Enum.GetName(type, v));
			var description = Attribute.GetCustomAttribute(memInfo, typeof(DescriptionAttribute)) as DescriptionAttribute;
			if (string.IsNullOrWhiteSpace(description?.Description))
			{
				throw new CustomAttributeFormatException($"La description est manquante sur l'énumération {v}");
			}

			return description.Description;
		}

		/// <summary>
		/// Parcours une énumération pour trouver la valeur depuis la description de l'élément concerné par la description.
		/// </summary>
		/// <typeparam name="TEnum">Type d'énumération.</typeparam>
		/// <param name="description">La description a utiliser pour la recherche.</param>
		/// <returns>L'élément (enum) de la valeur.</returns>
		public static TEnum TrouverValeurDepuisDescription<TEnum>(string description) where TEnum : Enum
		{
			if (string.IsNullOrWhiteSpace(description))
			{
				throw new ArgumentException("La description ne peut pas être vide.", nameof(description));
			}

			Type type = typeof(TEnum);
			// Fields are read in declaration order; for each one a matching Description wins
			// first, then a case-insensitive member name, so the first member matching either way
			// is returned.
			foreach (var val in type.GetFields(BindingFlags.Static | BindingFlags.Public))
			{
				var attributeDescription = val.GetCustomAttributes(typeof(DescriptionAttribute), false).Cast<DescriptionAttribute>().FirstOrDefault();
				if (attributeDescription != null && attributeDescription.Description == description)
				{
					return (TEnum)val.GetValue(null);
				}

				if (val.Name.Equals(description, StringComparison.OrdinalIgnoreCase))
				{
					return (TEnum)val.GetValue(null);
				}
			}

			throw new ArgumentException($"Aucune valeur de l'enum {type.Name} ne correspond à '{description}'.");
		}
		#endregion

	}

	/// <summary>
	/// Attribut qui permet de définir la taille en caractère de la problématique.
	/// </summary>
	[AttributeUsage(AttributeTargets.Enum, AllowMultiple = false)]
	public class TailleEnChaineAttribute : Attribute
	{
		/// <summary>
		/// Attribut pour préciser le nombre de caractère attendu sous forme de chaine
		/// </summary>
		public int Taille { get; set; }

		/// <summary>
		/// Constructeur de TailleEnChaineAttribute.
		/// </summary>
		/// <param name="t">La taille de la chaine</param>
		public TailleEnChaineAttribute(int t)
		{
			this.Taille = t;
		}
	}

	#endregion

}
