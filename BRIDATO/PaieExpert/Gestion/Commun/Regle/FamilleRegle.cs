/*
 * Lists rule families from 0 to 15, each with a French display label in a Description attribute
 * that can only be read through reflection on the member.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun.Regle
{
	public enum FamilleRegle
	{
		/// <summary>
		/// Aucune is 0, the enum's default, so a FamilleRegle left unassigned reads as Aucune.
		/// </summary>
		[System.ComponentModel.Description("Aucune")]
		Aucune = 0,
		[System.ComponentModel.Description("Prime")]
		Prime = 1,
		[System.ComponentModel.Description("Congés Payés")]
		CongePaye = 2,
		[System.ComponentModel.Description("Avantage en nature")]
		AvantageEnNature = 3,
		[System.ComponentModel.Description("Absence")]
		Absence = 4,
		[System.ComponentModel.Description("Indemnité")]
		Indemnite = 5,
		[System.ComponentModel.Description("Salaire de base")]
		SalaireDeBase = 6,
		[System.ComponentModel.Description("Majoration taux horaire")]
		MajorationTauxHoraire = 7,
		[System.ComponentModel.Description("Retraite")]
		Retraite = 8,
		[System.ComponentModel.Description("Frais professionnel")]
		FraisProfessionnel = 9,
		[System.ComponentModel.Description("Congés conventionnel")]
		CongeConventionnel = 10,
		[System.ComponentModel.Description("Variable conventionnel")]
		VariableConventionnelle = 11,
		[System.ComponentModel.Description("Acompte")]
		Acompte = 12,
		[System.ComponentModel.Description("Frais professionnel forfaitaire")]
		FraisProfessionnelForfaitaire = 13,
		[System.ComponentModel.Description("Frais professionnel réel")]
		FraisProfessionnelReel = 14,
		[System.ComponentModel.Description("OPCO")]
		OPCO = 15,
	}
}
