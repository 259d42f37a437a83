using BRIDATO.PaieExpert.Metier;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
	/// <summary>
	/// Zone du bulletin où va un élément de régularisation (ERR_I_TYPE des éléments de régul. rappel) :
	/// les types d'élément de <see cref="BRIDATOMetierRegulRappel"/>.
	/// </summary>
	internal static class BulletinSection
	{
		/// <summary>Congés pris et indemnité : élément brut</summary>
		public const int ZoneConges = BRIDATOMetierRegulRappel.codeTypeBrut;
		/// <summary>Provision CP de la période en cours</summary>
		public const int Conges_ProvisionEnCoursLegale = BRIDATOMetierRegulRappel.codeTypeCPEnCours;
		/// <summary>Provision CP de l'année d'acquisition N</summary>
		public const int Conges_ProvisionLegale = BRIDATOMetierRegulRappel.codeTypeCPN;
		/// <summary>Provision CP de l'année d'acquisition N-1</summary>
		public const int Conges_RegularisationProvisionLegale = BRIDATOMetierRegulRappel.codeTypeCPNN1;
		/// <summary>Provision CP légaux et conventionnels de la période en cours</summary>
		public const int Conges_ProvisionEnCoursConventionnelle = BRIDATOMetierRegulRappel.codeTypeCPConvEnCours;
		/// <summary>Provision CP légaux et conventionnels de l'année d'acquisition N</summary>
		public const int Conges_ProvisionConventionnelle = BRIDATOMetierRegulRappel.codeTypeCPConvN;
		/// <summary>Provision CP légaux et conventionnels de l'année d'acquisition N-1</summary>
		public const int Conges_RegularisationProvisionConventionnelle = BRIDATOMetierRegulRappel.codeTypeCPConvNN1;
	}

	/// <summary>
	/// Mode de calcul d'un élément de régularisation (ERR_I_MODE_CALCUL) : les modes de <see cref="BRIDATOMetierRegulRappel"/>.
	/// </summary>
	internal static class BulletinTypeLigne
	{
		/// <summary>Montant cumulé repris tel quel (montant × 1)</summary>
		public const int Cumul = BRIDATOMetierRegulRappel.codeMontantCalcul;
	}
}
