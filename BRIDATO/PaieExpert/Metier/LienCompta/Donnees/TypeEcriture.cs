namespace BRIDATO.PaieExpert.Metier.LienCompta.Donnees
{
	/// <summary>
	/// Type d'une écriture comptable de paie
	/// </summary>
	internal enum TypeEcriture
	{
		Salaire,
		RG,
		RC,
		RSS,
		RNS
	}
}
