using System;
using System.Globalization;

namespace BRIDATO.Util
{
	/// <summary>
	/// Conversions entre les dates DateTime et les dates en chaîne des bases (AAAAMMJJ, AAAAMM, …).
	/// </summary>
	public static partial class BRIDATODate
	{
		private static readonly CultureInfo cultureFr = CultureInfo.GetCultureInfo("fr-FR");

		private static string Masque(Format f)
		{
			switch (f)
			{
				case Format.MOIS_BDD: return "yyyyMM";
				case Format.DATE_HEURE_BDD: return "yyyyMMddHHmmss";
				case Format.DATE_HEURE_MINUTE: return "yyyyMMddHHmm";
				case Format.HEURE: return "HHmm";
				case Format.LIBELLE_MOIS: return "MMMM yyyy";
				case Format.DATE_FRANCAISE: return "dd/MM/yyyy";
				case Format.MOIS_ANNEE_NUM: return "MMyyyy";
				case Format.JOUR_MOIS_ANNEE_NUM: return "ddMMyyyy";
				default: return "yyyyMMdd";
			}
		}

		private static bool Lire(string s, Format f, out DateTime d)
		{
			d = default;
			// A pay period "yyyyMM" read with the default format is the first day of its month.
			if (s != null && f == Format.DATE_BDD && s.Trim().Length == 6)
				return DateTime.TryParseExact(s.Trim(), Masque(Format.MOIS_BDD), cultureFr, DateTimeStyles.None, out d);
			return s != null && DateTime.TryParseExact(s.Trim(), Masque(f), cultureFr, DateTimeStyles.None, out d);
		}

		/// <summary>
		/// Chaîne au format f vers DateTime ; une chaîne vide ou invalide lève une FormatException.
		/// </summary>
		public static DateTime DateChaineVersDateTime(this string s, Format f = Format.DATE_BDD)
		{
			if (!Lire(s, f, out DateTime d))
				throw new FormatException($"Date invalide : '{s}' (format {Masque(f)})");
			return d;
		}

		/// <summary>
		/// Chaîne au format f vers DateTime ; null pour une chaîne vide ou invalide.
		/// </summary>
		public static DateTime? DateChaineVersDateTimeNullable(this string s, Format f = Format.DATE_BDD)
			=> Lire(s, f, out DateTime d) ? d : (DateTime?)null;

		public static string DateTimeVersDateChaine(this DateTime d, Format f = Format.DATE_BDD)
			=> d.ToString(Masque(f), cultureFr);

		/// <summary>
		/// Vrai si la chaîne est une date existante au format f.
		/// </summary>
		public static bool DateValide(string s, Format f = Format.DATE_BDD)
			=> Lire(s, f, out _);

		/// <summary>
		/// Jour de la semaine d'une date, du lundi (1) au dimanche (7), comme les jours des horaires théoriques.
		/// </summary>
		public static int DateversJour(DateTime d)
			=> d.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)d.DayOfWeek;
	}
}
