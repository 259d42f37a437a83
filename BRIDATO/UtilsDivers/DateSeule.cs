using System;

namespace Bridato.UtilsDivers
{
	/// <summary>
	/// Cette classe n'est pas finalisée.
	/// Elle est dédiée à l'utilisation de date sans être dépendant du jour.
	/// </summary>
	public readonly struct DateSeule
	{
		/// <summary>
		/// Always holds midnight, since every constructor goes through year, month and day.
		/// </summary>
		private readonly DateTime date;

		public int Annee => Year;

		public int Mois => Month;

		public int Jour => Day;


		public int Year => date.Year;

		public int Month => date.Month;

		public int Day => date.Day;

		/// <summary>
		/// The time of day is dropped through the implicit conversion.
		/// </summary>
		public static DateSeule Now => (DateSeule)DateTime.Now;

		/// <summary>
		/// Créer une date seule à partir de l'année, du mois et du jour.
		/// </summary>
		/// <param name="annee">L'année.</param>
		/// <param name="mois">Le mois.</param>
		/// <param name="jour">Le jour.</param>
		public DateSeule(int annee, int mois, int jour)
		{
			date = new DateTime(annee, mois, jour);
		}

		/// <summary>
		/// Créer une date seule à partir d'une date DateTime.
		/// </summary>
		/// <param name="d">La date à a utiliser.</param>
		public DateSeule(DateTime d) : this(d.Year, d.Month, d.Day)
		{
		}

		/// <summary>
		/// Convertir seulement en DateTime.
		/// </summary>
		/// <param name="d"></param>
		public static explicit operator DateTime(DateSeule d)
		{
			return d.date;
		}

		/// <summary>
		/// Convertir seulement en DateSeule sans perte de donées.
		/// DateTime -> DateSeul.
		/// </summary>
		/// <param name="d"></param>
		public static implicit operator DateSeule(DateTime d)
		{
			// Implicit even though the time is dropped: 10/03 at 15:30 becomes 10/03 at 00:00.
			return new DateSeule(d);
		}

		public static bool operator <(DateSeule a, DateSeule b)
		{
			return a.date < b.date;
		}

		public static bool operator >(DateSeule a, DateSeule b)
		{
			return b < a;
		}
		public static bool operator <=(DateSeule a, DateSeule b)
		{
			return a.date <= b.date;
		}
		public static bool operator >=(DateSeule a, DateSeule b)
		{
			return b <= a;
		}


		public static bool operator ==(DateSeule a, DateSeule b)
		{
			return a.date == b.date;
		}

		public static bool operator !=(DateSeule a, DateSeule b)
		{
			return a.date != b.date;
		}

		public override bool Equals(object obj)
		{
			// Equal to a DateTime only if it is exactly midnight on the same day.
			if (obj is DateSeule d && this.date == d.date ||
					obj is DateTime dt && dt == (DateTime)this)
			{
				return true;
			}

			return false;
		}

		public override int GetHashCode()
		{
			return date.GetHashCode();
		}

		public override string ToString()
		{
			return date.ToString();
		}

		public string ToString(string format)
		{
			return date.ToString(format);
		}
	}
}
