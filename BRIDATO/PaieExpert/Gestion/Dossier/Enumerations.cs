/*
 * Defines a rights enum, the request states of an event with French labels, and the part of a day
 * an event covers, with aliases.
 */
#region

using Bridato.UtilsDivers;
using System.ComponentModel;

#endregion

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	public enum BRIDATOEnumDroit
	{

		 ParamEvenement =1
	}

	[TailleEnChaine(1)]
	public enum BRIDATOEnumEvenementsEtat
	{
		/// <summary>
		/// _TOUS, 0, is the only state without a Description.
		/// </summary>
		_TOUS = 0,

		[Description("Créé depuis i-Paie")]
		Cree = 1,

		[Description("Demande en attente")]
		EnAttente = 2,

		[Description("Demande acceptée")]
		Accepte = 3,

		[Description("Demande refusée")]
		Refuse = 4,
	}

	public enum BRIDATOEnumEvenementsPlage
	{
		SaisieLibre  = 0 ,
		Matin		 = 1 ,
		ApresMidi    = 2 ,
		JourneeEntiere = 3 ,
		// Noms employés par la partie 004 pour les mêmes valeurs
		MATIN = Matin, APRESMIDI = ApresMidi, FULL = JourneeEntiere
	}
}
