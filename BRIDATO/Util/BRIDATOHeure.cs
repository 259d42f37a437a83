using System;
using System.Globalization;

namespace BRIDATO.Util
{
	/// <summary>
	/// Heures en chaîne des bases : HHMM (0830).
	/// </summary>
	public static partial class BRIDATOHeure
	{
		public enum Format
		{
			/// <summary>HHMM.</summary>
			HHMM = 0,
			HEUREMINUTE = HHMM
		}

		private static bool Lire(string h, out DateTime d)
		{
			d = default;
			return h != null && DateTime.TryParseExact(h.Trim(), "HHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
		}

		/// <summary>
		/// "0830" vers 08:30:00 ; une heure vide (pas d'heure) donne 00:00, une heure invalide lève une FormatException.
		/// </summary>
		public static TimeSpan HeureToTimeSpan(string h)
			=> string.IsNullOrWhiteSpace(h) ? TimeSpan.Zero : HeuretoDateTime(h).TimeOfDay;

		public static bool HeureValide(string h, Format f = Format.HHMM)
			=> Lire(h, out _);

		/// <summary>
		/// Heure du jour courant.
		/// </summary>
		public static DateTime HeuretoDateTime(string h, Format f = Format.HHMM)
		{
			if (!Lire(h, out DateTime d))
				throw new FormatException($"Heure invalide : '{h}'");
			return DateTime.Today.Add(d.TimeOfDay);
		}

		public static string DateTimeToHeure(DateTime d, Format f = Format.HHMM)
			=> d.ToString("HHmm", CultureInfo.InvariantCulture);
	}
}
