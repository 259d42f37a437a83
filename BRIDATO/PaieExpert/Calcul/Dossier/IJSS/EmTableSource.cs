namespace BRIDATO.PaieExpert.Calcul.Dossier.IJSS
{
	/// <summary>
	/// Table à laquelle une variable est liée (VAR_I_TABLE_LIEE, avec l'identifiant VAR_I_ID_TABLE_LIEE).
	/// </summary>
	internal enum EmTableSource
	{
		/// <summary>Evénement traité (EVENEMENT_TRAITE)</summary>
		EvtTrt = 2
	}
}
