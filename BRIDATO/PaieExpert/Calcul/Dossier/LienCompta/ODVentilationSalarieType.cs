namespace BRIDATO.PaieExpert.Calcul.Dossier.LienCompta
{
	internal enum ODVentilationSalarieType
	{
		/// <summary>
		/// Zero default, so an unset value means no split by employee.
		/// </summary>
		None,		//	Pas de ventilation par salarié
		Matricule,	//	Ventilation par matricule
		Nom,		//	Ventilation par nom
		NomPrenom	//	Ventilation par nom et prénom
	}
}
