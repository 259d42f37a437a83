/*
 * Declares the asynchronous operations a payroll-to-accounting link needs: creating general
 * accounts, entries and journals, and reading the account length and existing journals, each
 * cancellable through its token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using BRIDATO.PaieExpert.Metier.LienCompta.Donnees;

namespace BRIDATO.PaieExpert.Metier.LienCompta
{
	/// <summary>
	/// Alimentation d'une comptabilité : par son API ou par un fichier IN.
	/// </summary>
	internal interface IAlimentationCompta
	{
		Task CreerCompteGeneralAsync(RalleVoCompte compte, CancellationToken cancellationToken);

		Task CreerEcritureAsync(RalleVoEcriture ecriture, CancellationToken cancellationToken);

		Task CreerJournalAsync(RalleVoJournal journal, CancellationToken cancellationToken);

		Task<int> GetLongueurDeCompteAsync(CancellationToken cancellationToken);

		/// <summary>
		/// Yields the target's journals as IACDComptaJournal, which declares no members itself.
		/// </summary>
		Task<IEnumerable<IACDComptaJournal>> GetJournauxAsync(CancellationToken cancellationToken);
	}
}
