namespace BRIDATO.PaieExpert.Metier.Entites
{
	/// <summary>
	/// Comptes de la famille du plan comptable que garde une écriture d'opérations diverses.
	/// </summary>
	public enum TypeOperationDiverses
	{
		None,
		Salaire,
		Charge,
		SalaireEtCharge
	}
}
