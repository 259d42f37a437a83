namespace BRIDATO.PaieExpert.Calcul.Dossier.Bordereaux
{
	internal enum BordereauAgregation
	{
		/// <summary>
		/// Explicit values; zero marks an unset grouping, so renumbering would change any stored
		/// choice.
		/// </summary>
		Inconnu = 0,
		// The name the statement code gives an unset or mixed grouping.
		Indefinie = Inconnu,
		Detail = 1,
		Contrat = 2,
		Etablissement = 3
	}
}
