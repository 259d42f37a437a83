using System;

namespace Bridato.UtilsDivers
{
	public static class DateTimeExtension
	{
		/// <summary>
		/// Retourne le premier jour du mois de la date.
		/// </summary>
		public static DateTime PremierJourDuMois(this DateTime d)
		{
			return new DateTime(d.Year, d.Month, 1);
		}

		/// <summary>
		/// Retourne le premier jour de l'année de la date.
		/// </summary>
		public static DateTime PremierJourDeLAnnee(this DateTime d)
		{
			return new DateTime(d.Year, 1, 1);
		}

		/// <summary>
		/// Retourne le dernier jour du mois de la date.
		/// </summary>
		public static DateTime DernierJourDuMois(this DateTime d)
		{
			return new DateTime(d.Year, d.Month, DateTime.DaysInMonth(d.Year, d.Month));
		}

		/// <summary>
		/// Retourne le dernier jour de l'année de la date.
		/// </summary>
		public static DateTime DernierJourDeLAnnee(this DateTime d)
		{
			return new DateTime(d.Year, 12, 31);
		}

		/// <summary>
		/// Nombre de mois, bornes incluses, entre deux dates.
		/// </summary>
		public static int NombreDeMoisEntreDeuxDates(this DateTime date1, DateTime date2)
		{
			// Months are counted as absolute indices, both ends included. Example: Jan 15 to Mar 3
			// of the same year gives 3.
			return Math.Abs((date1.Year * 12 + date1.Month) - (date2.Year * 12 + date2.Month)) + 1;
		}

		/// <summary>
		/// Nombre de mois complets entre deux dates.
		/// </summary>
		public static int NombreDeMoisCompletEntreDeuxDates(this DateTime date1, DateTime date2)
		{
			DateTime debut = date1 < date2 ? date1 : date2;
			DateTime fin = date2 > date1 ? date2 : date1;
			int nombre = NombreDeMoisEntreDeuxDates(debut, fin);
			// A partial month at either end is removed. Example: Jan 15 to Mar 31 gives 3 - 1 = 2.
			nombre = debut == debut.PremierJourDuMois() ? nombre : nombre - 1;
			nombre = fin == fin.DernierJourDuMois() ? nombre : nombre - 1;
			return Math.Max(0, nombre);
		}

		/// <summary>
		/// Calcule l'âge atteint à la date cible.
		/// </summary>
		public static int AgeAUneDate(this DateTime naissance, DateTime cible)
		{
			int age = cible.Year - naissance.Year;
			// One year is taken off if the birthday has not yet come at the target date. AddYears
			// moves 29 Feb to 28 Feb in non-leap years.
			if (naissance.Date > cible.AddYears(-age))
			{
				age--;
			}

			return age;
		}

		/// <summary>
		/// Retourne le lundi de la semaine de la date.
		/// </summary>
		public static DateTime PremierJourDeLaSemaine(this DateTime d)
		{
			// Sunday (0) maps to 6 days back, so weeks start on Monday; the time of day is kept.
			return d.AddDays(-(((int)d.DayOfWeek + 6) % 7));
		}

		/// <summary>
		/// Convertit une date en chaîne.
		/// </summary>
		public static string EnChaine(this DateTime D, string format = "yyyyMMdd")
		{
			return D.ToString(format);
		}

		/// <summary>
		/// Convertit une date optionnelle en chaîne, vide si pas de date.
		/// </summary>
		public static string EnChaine(this DateTime? D, string format = "yyyyMMdd")
		{
			if (!D.HasValue)
			{
				return "";
			}

			return D.Value.ToString(format);
		}

		/// <summary>
		/// Compare deux dates optionnelles, l'absence de date étant la plus petite valeur.
		/// </summary>
		public static int Comparer(this DateTime? d1, DateTime? d2)
		{
			if (!d1.HasValue)
			{
				return d2.HasValue ? -1 : 0;
			}

			if (!d2.HasValue)
			{
				return 1;
			}

			return d1.Value.CompareTo(d2.Value);
		}

		/// <summary>
		/// Vrai si les deux dates optionnelles sont égales.
		/// </summary>
		public static bool EstEgal(this DateTime? d1, DateTime? d2)
		{
			return d1.Comparer(d2) == 0;
		}

		/// <summary>
		/// Convertit une chaîne au format indiqué en date, null si la chaîne est vide.
		/// </summary>
		public static DateTime? Parse(this string s, string format = "yyyyMMdd")
		{
			if (string.IsNullOrEmpty(s))
			{
				return null;
			}

			// ParseExact with a null provider uses the current culture and throws on a mismatch.
			return DateTime.ParseExact(s, format, null);
		}
	}
}
