/*
 * Lists the ways a rule is computed; after Aucun the members count on from 1, up to Additionnel =
 * 9.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun.Regle
{
	public enum ModeCalculRegle
	{
		Aucun = 0,
		BaseFoisValeur,									// b * v
		Montant,										// 1 * v
		Parametrage,
		Valeur,
		NetAvantImpot,
		NetApresImpot,
		NetAPayerAvantImpot,
		NetAPayerApresImpot,
		Additionnel,
	}
}
