using System;
using BRIDATO.Diagnostics;
using BRIDATO.PaieExpert.Metier.Activite;
using Bridato.UtilsDivers;
using BRIDATOEnrVariable = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVariable;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
	/// <summary>
	/// Calcul des variables de résultat des chèques vacances posées par la préparation de paie
	/// (procédure POSEVARRES_FMLCHEQUE) : montant = base × taux / 100, côté salarial et côté patronal.
	/// </summary>
	internal static class RgCalculChequeVacance
	{
		internal const string NomProcedure = "POSEVARRES_FMLCHEQUE";

		/// <summary>
		/// Calcule les montants des variables de chèques vacances de <paramref name="variables"/> dans <paramref name="resultat"/>.
		/// </summary>
		/// <param name="code">Code du calcul demandé</param>
		/// <param name="periode">Période de calcul</param>
		/// <param name="activites">Contrats du salarié</param>
		/// <param name="variables">Variables issues de la préparation de paie</param>
		/// <param name="resultat">Les mêmes variables, montants calculés</param>
		internal static void _Execute(string code, Periode periode, ListeActivite activites, BRIDATOEnrVariable[] variables, ref BRIDATOEnrVariable[] resultat)
		{
			foreach (var v in resultat)
			{
				if (v.iTableLiee != 2 || v.sNomprocstock.Trim() != NomProcedure)
					continue;
				if (v.rBaseSal.HasValue && v.rTxSal.HasValue)
					v.rMtSal = Math.Round(v.rBaseSal.Value * v.rTxSal.Value / 100, 2);
				if (v.rBasePat.HasValue && v.rTxPat.HasValue)
					v.rMtPat = Math.Round(v.rBasePat.Value * v.rTxPat.Value / 100, 2);
			}
		}
	}

	/// <summary>
	/// Services partagés des calculs annexes : le journal des erreurs (la trace du serveur de calcul).
	/// </summary>
	internal static class AssistantDependencyInjector
	{
		internal static readonly JournalErreurs Logger = new JournalErreurs();

		internal sealed class JournalErreurs
		{
			internal void LogError(Exception e) => BridatoTrace.TraceError(e.ToString());
		}
	}
}
