/*
 * Numbers the event families from 1 to 8 and converts a family to and from its decimal text, so
 * Arret gives "2".
 */
using Bridato.UtilsDivers;
using System.Runtime.InteropServices;

namespace BRIDATO.PaieExpert.Gestion.Commun.Evenement
{
	[ComVisible(false)]
	[TailleEnChaine(1)]
	public enum FamilleEvt
	{
		FamilleEvtCP = 1,
		FamilleEvtArretTvl = 2,
		FamilleEvtAbsences = 3,
		FamilleEvtAutres = 4,
		FamilleEvtCongesDivers = 5,
		FamilleEvtAutresSuspensions = 6,
		FamilleEvtAlimCETPERCO = 7,
		FamilleEvtFP = 8,
		// Noms employés par la partie 004 pour les mêmes valeurs
		Arret = FamilleEvtArretTvl
	}

	[ComVisible(false)]
	public static class FamilleEvtExtension
	{
		public static string EnChaine(this FamilleEvt champ)
		{
			return string.Format("{0}", (int)champ);
		}

		public static FamilleEvt ToFamilleEvt(this string FamilleEvtString)
		{
			// int.Parse throws on null or non-numeric text, while an unlisted number such as "9"
			// yields an unnamed FamilleEvt without error.
			return (FamilleEvt)int.Parse(FamilleEvtString);
		}
	}

}
