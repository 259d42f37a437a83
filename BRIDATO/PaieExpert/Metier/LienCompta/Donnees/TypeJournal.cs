namespace BRIDATO.PaieExpert.Metier.LienCompta.Donnees
{
	/// <summary>
	/// Nature d'un journal comptable
	/// </summary>
	internal enum TypeJournal
	{
		OperationsDiverses,
		Tresorerie
	}
}
