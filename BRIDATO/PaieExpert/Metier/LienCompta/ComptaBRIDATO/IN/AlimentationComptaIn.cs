/*
 * Implements IAlimentationCompta by adding accounting entries to a FichierIn object supplied by
 * the caller. Only CreerEcritureAsync does any work. The account and journal methods do nothing,
 * GetJournauxAsync returns an empty list, and GetLongueurDeCompteAsync returns 0. All work runs
 * synchronously, and each method returns a task that has already completed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using BRIDATO.PaieExpert.Metier.LienCompta;
using BRIDATO.PaieExpert.Metier.LienCompta.Donnees;
using BRIDATO.DiaClient.Metier.Comptabilite.IN;
using System.Threading;

namespace BRIDATO.PaieExpert.Metier.LienCompta.ComptaBRIDATO.IN
{
	class AlimentationComptaIn : IAlimentationCompta
	{
		private readonly FichierIn fichierIn = new FichierIn();

		/// <summary>
		/// The field initializer's FichierIn is replaced by f, so entries go into the caller's
		/// object, which the caller reads afterwards.
		/// </summary>
		public AlimentationComptaIn(FichierIn f)
		{
			fichierIn = f;
		}

		public Task CreerCompteGeneralAsync(RalleVoCompte compte, CancellationToken cancellationToken)
		{
			return Task.CompletedTask;
		}

		public Task CreerEcritureAsync(RalleVoEcriture ecriture, CancellationToken cancellationToken)
		{
			EcritureIn ecritureIn = new EcritureIn();

			foreach (RalleVoLigneEcriture ligne in ecriture.Lignes)
			{
				// Returning here skips fichierIn.Ajouter, so an entry that is cancelled part way
				// through is dropped as a whole.
				if (cancellationToken.IsCancellationRequested)
				{
					return Task.FromCanceled(cancellationToken);
				}

				// A line with a non-zero Debit becomes a debit, and any other line becomes a
				// credit for its Credit amount. For example, Debit 0 and Credit 150 give a credit
				// of 150. The account code gets a "G" prefix, and an invalid day for the month
				// makes the DateTime constructor throw.
				EcritureInLigne l  = ligne.Debit != 0.0 ?
           EcritureInLigne.CreerDebit( new DateTime(ecriture.Annee, ecriture.Mois, ligne.Jour), "G" + ligne.Compte.Code, ligne.Debit,  ecriture.Journal, 'E') :
            EcritureInLigne.CreerCredit(new DateTime(ecriture.Annee, ecriture.Mois, ligne.Jour), "G" + ligne.Compte.Code, ligne.Credit, ecriture.Journal, 'E');
				l.Libelle = ligne.Libelle;
				l.IntituleCompte = ligne.Compte.Libelle;
				l.TypeJournal = "4";
				ecritureIn.Ajouter(l);
			}
			fichierIn.Ajouter(ecritureIn);
			return Task.CompletedTask;
		}

		public Task CreerJournalAsync(RalleVoJournal journal, CancellationToken cancellationToken)
		{
			return Task.CompletedTask;
		}

		public Task<System.Collections.Generic.IEnumerable<IACDComptaJournal>> GetJournauxAsync(CancellationToken cancellationToken)
		{
			return Task.FromResult<System.Collections.Generic.IEnumerable<IACDComptaJournal>>(System.Array.Empty<IACDComptaJournal>());
		}

		public Task<int> GetLongueurDeCompteAsync(CancellationToken cancellationToken)
		{
			return Task.FromResult(0);
		}
	}
}
