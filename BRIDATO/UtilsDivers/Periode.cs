using System;

namespace Bridato.UtilsDivers
{
	/// <summary>
	/// Période de dates, bornes incluses ; une borne absente (null) laisse la période ouverte de ce côté.
	/// </summary>
	public class Periode
	{
		public DateTime? Debut { get; set; }

		public DateTime? Fin { get; set; }

		public Periode()
		{
		}

		/// <summary>
		/// Période du premier au dernier jour du mois.
		/// </summary>
		public Periode(int annee, int mois)
		{
			Debut = new DateTime(annee, mois, 1);
			Fin = Debut.Value.DernierJourDuMois();
		}

		/// <summary>
		/// Période du 1er janvier au 31 décembre de l'année.
		/// </summary>
		public Periode(int annee)
		{
			Debut = new DateTime(annee, 1, 1);
			Fin = new DateTime(annee, 12, 31);
		}

		/// <summary>
		/// Période du mois de la date.
		/// </summary>
		public Periode(DateTime mois) : this(mois.Year, mois.Month)
		{
		}

		public Periode(DateTime? debut, DateTime? fin)
		{
			Debut = debut;
			Fin = fin;
		}

		/// <summary>
		/// Vrai si la date est dans la période (au jour près) ; une date absente n'y est pas.
		/// </summary>
		public bool Contenir(DateTime? date)
		{
			if (!date.HasValue)
				return false;

			return (!Debut.HasValue || Debut.Value.Date <= date.Value.Date)
				&& (!Fin.HasValue || date.Value.Date <= Fin.Value.Date);
		}

		/// <summary>
		/// Vrai si les deux périodes ont au moins un jour en commun.
		/// </summary>
		public bool Chevaucher(Periode periode)
		{
			return Chevaucher(periode.Debut, periode.Fin);
		}

		/// <summary>
		/// Vrai si la période du début à la fin données (bornes absentes = ouvertes) a au moins un jour en commun avec celle-ci.
		/// </summary>
		public bool Chevaucher(DateTime? debut, DateTime? fin)
		{
			return (!Debut.HasValue || !fin.HasValue || Debut.Value.Date <= fin.Value.Date)
				&& (!Fin.HasValue || !debut.HasValue || debut.Value.Date <= Fin.Value.Date);
		}

		/// <summary>
		/// Nombre de jours du lundi au vendredi dans la période, bornes incluses.
		/// </summary>
		public int NbJoursOuvres()
		{
			int nb = 0;
			for (var d = Debut.Value.Date; d <= Fin.Value.Date; d = d.AddDays(1))
			{
				if (d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday)
					nb++;
			}

			return nb;
		}
	}
}
