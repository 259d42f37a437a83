/*
 * Numbers the calculation elements Aucun, Base, Taux and Montant from 0 to 3.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun.Regle
{
	public enum TypeElementCalcul
	{
		Aucun				= 0,
		Base				= 1,			// b
		Taux				= 2,			// t
		Montant				= 3,			// m
	}
}
