/*
 * Outcome of a declaration deposit: none, error, refused or accepted.
 */
namespace BRIDATO.PaieExpert.Calcul.Dossier.Teledeclaration
{
	internal enum EtatDepotDeclaration
	{
		Aucun = 0,
		Erreur = 1,
		Refuse = 2,
		Accepte = 3
	}
}
