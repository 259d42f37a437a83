using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Bulletin;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
	/// <summary>
	/// Compteurs de congés payés légaux lus sur les lignes d'un bulletin (rubriques compteurs de
	/// <see cref="BRIDATOConstantes.IDRUB.CP"/>, acquis en MT1 et pris en MT2 comme les lit BRIDATOMetierBulletin).
	/// </summary>
	internal sealed class CongesPayes
	{
		public CongesPayes(IEnumerable<BRIDATOEnrLigne_bulletin> lignes)
		{
			var ligneN1 = lignes.FirstOrDefault(lb => lb.idRub == BRIDATOConstantes.IDRUB.CP.N1);
			NMoins1_Acquis = ligneN1?.rMt1 ?? 0d;
			NMoins1_Solde = NMoins1_Acquis - (ligneN1?.rMt2 ?? 0d);
		}

		/// <summary>Jours acquis sur la période N-1</summary>
		public double NMoins1_Acquis { get; }

		/// <summary>Jours restant à prendre sur la période N-1 (acquis - pris)</summary>
		public double NMoins1_Solde { get; }

		/// <summary>
		/// Jours de fractionnement ajoutés sur la période en cours : aucune rubrique compteur connue ici ne les porte
		/// à part, ils restent à 0.
		/// </summary>
		public double enCours_JoursFractionnement { get; }
	}
}
