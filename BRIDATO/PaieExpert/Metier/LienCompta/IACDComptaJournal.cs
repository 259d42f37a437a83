namespace BRIDATO.PaieExpert.Metier.LienCompta
{
	/// <summary>
	/// Journal d'une comptabilité.
	/// </summary>
	internal interface IACDComptaJournal
	{
	}
}
