/*
 * Base-salary rule types: Aucun is 0 and the others carry fixed codes 55, 56, 57 and 59.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun.Regle
{
	public enum TypeRegleSalaireDeBase
	{
		Aucun = 0,
		Ancien = 55,
		Nouveau = 56,
		NouveauContratAide = 57,
		Minoration_Obsolete_ne_pas_utiliser = 59
	}
}
