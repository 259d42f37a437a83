/*
 * Groups a list of BRIDATOPrime_depart and a list of BRIDATOTemps_travail_depart in one object,
 * set through the two-list constructor or the setters; the parameterless constructor leaves both
 * null.
 */
using BRIDATO.PaieExpert.Metier.Entites;
using System.Collections.Generic;

namespace BRIDATO.PaieExpert.Metier.Depart
{
	public class ValeursDepart
	{
		public List<BRIDATOPrime_depart> PrimeDepart { get; set; }
		public List<BRIDATOTemps_travail_depart> TempsTravailDepart { get; set; }

		public ValeursDepart() { }

		public ValeursDepart(List<BRIDATOPrime_depart> PrimeDepart, List<BRIDATOTemps_travail_depart> TempsTravailDepart)
		{
			this.PrimeDepart = PrimeDepart;
			this.TempsTravailDepart = TempsTravailDepart;
		}
	}
}
