/*
 * Plain data holders for planning display, with no logic. InfosPlanning carries a contract's
 * events, per-day ValeurJourAffichage entries and overall totals. ValeurJourAffichage describes
 * one day: its value, ValeurHrTheo and public-fragile hours, events and week number.
 * ValeursPlanningSemaine gives a week's start, end, totals and number. Hour totals and values are
 * held as strings.
 */
using BRIDATO.PaieExpert.Metier.Entites;
using System;

namespace BRIDATO.PaieExpert.Metier.Planning
{
	public class InfosPlanning
	{
		public BRIDATOEvenements[] Evenements { get; set; }
		public ValeurJourAffichage[] HeuresAffichage { get; set; }
		public string TotalTempsTravail { get; set; }
		public string TotalHeuresPublicFragile { get; set; }
		public int ContratId { get; set; }
		public int IdEtab { get; set; }
	}

	public class ValeurJourAffichage
	{
		public string Valeur { get; set; }
		public DateTime Date { get; set; }
		public int IdHEff { get; set; }
		public bool BActif { get; set; }
		public BRIDATOEvenements[] Evenements { get; set; }
		public string ValeurHrTheo { get; set; }
		public string ValeurHrsPublicFragile { get; set; }
		public int NumeroSemaine { get; set; }
	}

	public class ValeursPlanningSemaine
	{
		public DateTime DateDebut { get; set; }
		public DateTime DateFin { get; set; }
		public string TotalHeures { get; set; }
		public string TotalHeuresPublicFragile { get; set; }
		public int NumeroSemaine { get; set; }
	}
}
