namespace BRIDATO.PaieExpert.Metier.LienCompta.Donnees
{
	/// <summary>
	/// Regroupement des lignes d'une écriture : aucun, par compte et jour, ou par compte, jour et rubrique
	/// </summary>
	internal enum TypeRegroupementLigneEcriture
	{
		Aucun,
		Compte,
		Rubrique
	}
}
