namespace BRIDATO.PaieExpert.Calcul.Dossier.Bordereaux
{
	internal enum BordereauAgregation
	{
		/// <summary>
		/// Explicit values; zero marks an unset grouping, so renumbering would change any stored
		/// choice.
		/// </summary>
		Inconnu = 0,
		Detail = 1,
		Contrat = 2,
		Etablissement = 3
	}
}
