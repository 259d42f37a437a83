/*
 * Defines numeric codes for hour variables, the kinds of grid, and whether a grid's output is
 * numeric or a fraction.
 */
using Bridato.UtilsDivers;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	public enum CodesVariables
	{
		Hrs_Supp = 41,
		Hrs_Comp = 43,
		Hrs_TauxTranche3 = 42,
		Hrs_Avenant = 46,
		Hrs_JoursContigent= 9962,
	}

	public enum GrilleType
	{
		Autre = 0,
		Salaires = 1,
		Anciennete = 2,
		CongesPayes = 3,
		Transport = 4,
		ContratDeFormation = 5,
	}

	public enum GrilleTypeSortie
	{
		Numerique = 0,
		Fraction = 1,
	}
}
