namespace BRIDATO.PaieExpert.Metier.API_Oppus
{
	/// <summary>
	/// Type de l'adhésion d'un établissement à un organisme de protection sociale (ADH_I_TYPE_OPS),
	/// qui désigne l'organisme envoyé à Oppus pour chaque régime.
	/// </summary>
	public enum TypeOrganismeAdh
	{
		/// <summary>Prévoyance obligatoire</summary>
		MandatoryProvidentScheme = 1,
		/// <summary>Régime spécial de prévoyance</summary>
		ProvidentScheme = 2,
		/// <summary>Garantie de retraite supplémentaire</summary>
		CompementaryGuaranty = 3,
		/// <summary>Prévoyance supplémentaire</summary>
		SupplementaryProvidentScheme = 4
	}
}
