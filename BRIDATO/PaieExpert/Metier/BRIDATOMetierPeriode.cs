/*
 * Validates and devalidates employment contracts for a pay month, relative to the dossier's
 * current payroll period. ValiderPeriode and DevaliderPeriode load contracts by id and add
 * contracts reached through their activities. Validation then drops contracts with incomplete exit
 * details, then those with pending planning events. ChangerEtatPeriode moves each allowed contract
 * to its new state, resets its payslip supervision rows and regenerates or removes derived data
 * (effective hours, base salary, planning events, RTT tracking) before saving every contract.
 * After validation the supervisor progress for the affected month is flagged so payslips get
 * recalculated.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Planning;
using BRIDATO.PaieExpert.Metier.SalaireDeBase;
using BRIDATO.PaieExpert.Metier.Superviseur;
using BRIDATO.SQL;
using BRIDATO.Util;
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Metier.Activite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BRIDATO.PaieExpert.Metier
{
	/// <summary>
	/// Payroll-period business logic sharing the DIA connection with the table and business helpers
	/// built in the constructor.
	/// </summary>
	public class BRIDATOMetierPeriode : BRIDATOMetierPaieExpert
	{
		/// <summary>
		/// Overall summary of the dossier's contracts, computed by RecupererEtatDesContrats.
		/// </summary>
		public enum EtatDesContrats
		{
			Rien,
			Valider,
			Devalider,
			ValiderEtDevalider
		}

		private readonly BRIDATOTableContrat tableContrat;
		private readonly BRIDATOTableDonnees_superviseur_bulletin tableSuperviseurBulletin;
		private readonly BRIDATOTableBulletin tableBulletin;
		private readonly BRIDATOTableRtt_suivi tableRttSuivi;
		private readonly BRIDATOMetierEvenement_traite metierEvtTraite;
		private readonly BRIDATOMetierActivite metierActivite;
		/// <summary>
		/// Built only on first access through MetierPlanning, so calls that never need planning
		/// never construct it.
		/// </summary>
		private readonly Lazy<BRIDATOMetierPlanning> metierPlanning;

		private protected BRIDATOMetierPlanning MetierPlanning => metierPlanning.Value;

		public BRIDATOMetierPeriode(BRIDATOBddDiaClientCnx cnxD)
			: base(cnxD)
		{
			tableContrat = new BRIDATOTableContrat(cnx);
			tableSuperviseurBulletin = new BRIDATOTableDonnees_superviseur_bulletin(cnx);
			tableBulletin = new BRIDATOTableBulletin(cnx);
			tableRttSuivi = new BRIDATOTableRtt_suivi(cnx);
			metierEvtTraite = new BRIDATOMetierEvenement_traite(cnxDia);
			metierActivite = new BRIDATOMetierActivite(cnxDia);
			metierPlanning = new Lazy<BRIDATOMetierPlanning>(() => new BRIDATOMetierPlanning(cnxDia));
		}

		/// <summary>
		/// Classifies all contracts at once. With 3 contracts, 2 at or above Contrat_valide and 1
		/// with state 0, it returns ValiderEtDevalider. An empty table, or a mix where neither
		/// count reaches the total and one count is zero, returns Rien.
		/// </summary>
		public EtatDesContrats RecupererEtatDesContrats()
		{
			var contrats = tableContrat.RecupererTous();
			// The contract sequence is counted several times below, so each Count walks the whole
			// set again.
			var total = contrats.Count();
			if (total == 0)
			{
				return EtatDesContrats.Rien;
			}
			var nbDevalides = contrats.Count(c => c.Etat == 0);
			if (nbDevalides == total)
			{
				return EtatDesContrats.Devalider;
			}
			// Counts contracts whose numeric state is at least Contrat_valide, so any later state
			// in the enum also counts as validated.
			var nbValides = contrats.Count(c => c.iEtat >= (int)BRIDATOEnrContrat.EtatContrat.Contrat_valide);
			if (nbValides == total)
			{
				return EtatDesContrats.Valider;
			}
			if (nbValides >= 1 && nbDevalides >= 1)
			{
				return EtatDesContrats.ValiderEtDevalider;
			}
			return EtatDesContrats.Rien;
		}

		/// <summary>
		/// Returns the payslip state stored in the supervision data for one contract and month, or
		/// 0 when the id is not positive or no row matches.
		/// </summary>
		public int RecupererEtatDuBulletin(int idCtt, DateTime periode)
		{
			var iBulEtat = 0;
			if (idCtt > 0)
			{
				tableSuperviseurBulletin.SelectUnEnregistrement(idCtt);
				// The month is matched as a string, so the DateTime is first converted to the same
				// date-string format as sPeriode.
				var donneesBul = tableSuperviseurBulletin.enregistrements.FirstOrDefault(e => e.sPeriode == periode.DateTimeVersDateChaine());
				if (donneesBul != null)
				{
					iBulEtat = donneesBul.iBulEtat;
				}
			}
			return iBulEtat;
		}

		/// <summary>
		/// Vérifie si des contrats en sortie ne sont pass validés pour cause de sortie non renseignée.
		/// </summary>
		/// <param name="contrats">
		/// La liste des contrats à vérifier.
		/// </param>
		/// <returns>
		/// Un objet de type <see cref="ContratsErreur"/> encapsulant les contrats valides, les contrats erronés, un message d'erreur et un type d'erreur.
		/// </returns>
		private ContratsErreur VerifierContratsEnSortiePourValidationPeriode(BRIDATOEnrContrat[] contrats)
		{
			ContratsErreur.TypeErreurContrat type = ContratsErreur.TypeErreurContrat.Aucune;

			StringBuilder erreurNonValidesSortieNonSaisie = new StringBuilder();
			List<BRIDATOEnrContrat> contratsEnErreur = new List<BRIDATOEnrContrat>();

			// Vérifier modalités de sortie
			foreach (var c in contrats)
			{
				// Contracts of natures "81" and "02" are not checked for exit details.
				if (c.sNatureContrat != "81" && c.sNatureContrat != "02")
				{
					if (c.DateSortie.HasValue)
					{
						// An exit date without a rupture notification date is only accepted when
						// the contract is linked to another contract (iIdCttLien not 0).
						if (!c.DateNotifRupture.HasValue && c.iIdCttLien == 0)
						{
							contratsEnErreur.Add(c);
						}
					}
				}
			}
			if (contratsEnErreur.Count() != 0)
			{
				type = ContratsErreur.TypeErreurContrat.SortieIncomplete;
			}
			if (contratsEnErreur.Count() > 0)
			{
				foreach (var contrat in contratsEnErreur)
				{
					// The singular or plural heading is written once, before the first contract
					// line, and is chosen from the total error count.
					if (erreurNonValidesSortieNonSaisie.Length == 0)
					{
						erreurNonValidesSortieNonSaisie.Append(contratsEnErreur.Count() > 1 ? "Les contrats suivants n'ont pas été validés car les modalités de sortie n’ont pas été saisies : \n" : "Le contrat n'a pas été validé car les modalités de sortie n’ont pas été saisies : \n");
						erreurNonValidesSortieNonSaisie.Append("\n");
					}

					erreurNonValidesSortieNonSaisie.Append(" - " + contrat.oSalarie.NomAffichage + " " + contrat.oSalarie.sPrenom + " " + contrat.sLibelleEmploi + " \n");
				}
				erreurNonValidesSortieNonSaisie.Append('\n');
				erreurNonValidesSortieNonSaisie.Append(contratsEnErreur.Count() > 1 ? "Veuillez compléter les modalités de sortie pour pouvoir valider ces contrats." : "Veuillez compléter les modalités de sortie pour pouvoir valider ce contrat.");
			}

			// Contracts are filtered by id, so the returned valid set keeps the input order minus
			// the contracts in error.
			var idsContratsEnErreur = contratsEnErreur.Select(c => c.idId).ToList();
			return new ContratsErreur
			{
				Contrats = contrats.Where(c => !idsContratsEnErreur.Contains(c.idId)).ToArray(),
				ContratsEnErreur = contratsEnErreur.ToArray(),
				Erreur = erreurNonValidesSortieNonSaisie.ToString(),
				TypeErreur = type
			};
		}

		/// <summary>
		/// Vérifie si des contrats ne sont pas validés pour cause d'évènements en attente.
		/// </summary>
		/// <param name="contrats">
		/// La liste des contrats à vérifier.
		/// </param>
		/// <param name="periode">
		/// La période concernée.
		/// </param>
		/// <returns>
		/// Un objet de type <see cref="ContratsErreur"/> encapsulant les contrats valides, les contrats erronés, un message d'erreur et un type d'erreur.
		/// </returns>
		private ContratsErreur VerifierContratsEvtsPourValidationPeriode(BRIDATOEnrContrat[] contrats,
			string periode)
		{
			ContratsErreur.TypeErreurContrat type = ContratsErreur.TypeErreurContrat.Aucune;

			StringBuilder erreurNonValidesEvtAttente = new StringBuilder();
			var contratsEnErreur = new List<BRIDATOEnrContrat>();

			// Planning returns the ids of the contracts that still have pending events in this
			// period; those contracts are excluded from validation.
			var idsContratsEnErreur = MetierPlanning.RecupererContratsAvecEvenementsEnAttente(contrats.Select(c => c.idId).ToArray(), periode);
			contratsEnErreur = contrats.Where(c => idsContratsEnErreur.Contains(c.idId)).ToList();
			var contratsValides = contrats.Where(c => !idsContratsEnErreur.Contains(c.idId)).ToArray();
			if (contratsEnErreur.Count() != 0)
			{
				type = ContratsErreur.TypeErreurContrat.EvenementEnAttente;
			}
			if (contratsEnErreur.Count() > 0)
			{
				foreach (var contrat in contratsEnErreur)
				{
					if (erreurNonValidesEvtAttente.Length == 0)
					{
						erreurNonValidesEvtAttente.Append(contratsEnErreur.Count() > 1 ? "Les contrats suivants n'ont pas été validés car ils ont des évènements en attente : \n" : "Le contrat n'a pas été validé car il a au moins un évènement en attente : \n");
						erreurNonValidesEvtAttente.Append("\n");
					}

					erreurNonValidesEvtAttente.Append(" - " + contrat.oSalarie.NomAffichage + " " + contrat.oSalarie.sPrenom + " " + contrat.sLibelleEmploi + " \n");
				}
				erreurNonValidesEvtAttente.Append('\n');
				erreurNonValidesEvtAttente.Append(contratsEnErreur.Count() > 1 ? "Veuillez traiter les évènements en attente pour pouvoir valider ces contrats." : "Veuillez traiter les évènements en attente pour pouvoir valider ce contrat.");
			}

			return new ContratsErreur
			{
				Contrats = contratsValides,
				ContratsEnErreur = contratsEnErreur.ToArray(),
				Erreur = erreurNonValidesEvtAttente.ToString(),
				TypeErreur = type
			};
		}

		/// <summary>
		/// The exit check runs first and the event check sees only the contracts that passed it.
		/// With 5 contracts, 1 missing exit details and 1 with pending events, 3 go on to the state
		/// change, and only contracts in an allowed starting state are actually validated.
		/// </summary>
		public ContratsErreur ValiderPeriode(string periode, int[] idContrats)
		{
			var contrats = tableContrat.RecupererParListeCles(idContrats);
			// Contracts linked through activities in that month are added, so the set validated
			// can be larger than idContrats.
			contrats = ObtenirActivitesLies(periode, contrats);

			var modalitesSortie = VerifierContratsEnSortiePourValidationPeriode(contrats);
			var evtRestants = VerifierContratsEvtsPourValidationPeriode(modalitesSortie.Contrats, periode);

			var contratsValides = evtRestants.Contrats;

			// In the current payroll month Devalide becomes Contrat_valide; in the following month
			// Devalide_MP1 becomes Contrat_valide_MP1.
			var contratsFinaux = ChangerEtatPeriode(periode, contratsValides, new[] { BRIDATOEnrContrat.EtatContrat.Devalide }, new[] { BRIDATOEnrContrat.EtatContrat.Devalide_MP1 }, BRIDATOEnrContrat.EtatContrat.Contrat_valide, BRIDATOEnrContrat.EtatContrat.Contrat_valide_MP1);

			if (contratsFinaux.Any(c => c.Etat == BRIDATOEnrContrat.EtatContrat.Contrat_valide))
			{
				// At least one contract was validated in the current month, so that month's
				// supervisor progress is created if needed and marked as having payslips to
				// compute.
				var superviseurPaieEnCours = MetierSuperviseurPaie.RecupererOuCreerAvancement(cnxDia.adresseEnCours.idId, RecupererPeriodePaieChaine(), false);
				superviseurPaieEnCours.bBulletinACalculer = true;
				MetierSuperviseurPaie.SauvegarderAvancementDossier(superviseurPaieEnCours);
			}
			if (contratsFinaux.Any(c => c.Etat == BRIDATOEnrContrat.EtatContrat.Contrat_valide_MP1))
			{
				// Same flag for the following month, whose period string is built from the payroll
				// period plus one month.
				var superviseurPaieEnCours = MetierSuperviseurPaie.RecupererOuCreerAvancement(cnxDia.adresseEnCours.idId, RecupererPeriodePaie().AddMonths(1).DateTimeVersDateChaine(), false);
				superviseurPaieEnCours.bBulletinACalculer = true;
				MetierSuperviseurPaie.SauvegarderAvancementDossier(superviseurPaieEnCours);
			}

			return new ContratsErreur
			{
				Contrats = contratsFinaux,
				ContratsEnErreur = modalitesSortie.TypeErreur == ContratsErreur.TypeErreurContrat.Aucune ? evtRestants.ContratsEnErreur : modalitesSortie.ContratsEnErreur,
				Erreur = modalitesSortie.TypeErreur == ContratsErreur.TypeErreurContrat.Aucune ? evtRestants.Erreur : modalitesSortie.Erreur,
				TypeErreur = modalitesSortie.TypeErreur == ContratsErreur.TypeErreurContrat.Aucune ? evtRestants.TypeErreur : modalitesSortie.TypeErreur
			};
		}

		public BRIDATOEnrContrat[] DevaliderPeriode(string periode, int[] idContrats)
		{
			return DevaliderPeriode(periode, tableContrat.RecupererParListeCles(idContrats).ToArray());
		}

		private BRIDATOEnrContrat[] DevaliderPeriode(string periode, BRIDATOEnrContrat[] contrats)
		{
			contrats = ObtenirActivitesLies(periode, contrats);
			// Valid or end-of-pay contracts become Devalide in the current month; their next-month
			// counterparts become Devalide_MP1.
			return ChangerEtatPeriode(periode, contrats, new[] { BRIDATOEnrContrat.EtatContrat.Contrat_valide, BRIDATOEnrContrat.EtatContrat.Fin_de_Paie }, new[] { BRIDATOEnrContrat.EtatContrat.Contrat_valide_MP1, BRIDATOEnrContrat.EtatContrat.Validation_Fin_de_paie }, BRIDATOEnrContrat.EtatContrat.Devalide, BRIDATOEnrContrat.EtatContrat.Devalide_MP1);
		}

		private BRIDATOEnrContrat[] ChangerEtatPeriode(string periode, BRIDATOEnrContrat[] contrats, BRIDATOEnrContrat.EtatContrat[] etatOrigineM, BRIDATOEnrContrat.EtatContrat[] etatOrigineMP1, BRIDATOEnrContrat.EtatContrat etatDestM, BRIDATOEnrContrat.EtatContrat etatDestMP1)
		{
			if (contrats == null || contrats.Length == 0)
			{
				return new BRIDATOEnrContrat[0];
			}
			var periodeChoisie = periode.DateChaineVersDateTime();
			var periodePaie = RecupererPeriodePaie();
			List<BRIDATOEnrContrat> contratsValides = new List<BRIDATOEnrContrat>();
			// In the current month only contracts in an origin state change. Their payslip
			// supervision rows are reset before the new state is set, and this happens for
			// validation as well as devalidation.
			if (periodeChoisie == periodePaie)
			{
				foreach (var c in contrats)
				{
					if (etatOrigineM.Contains(c.Etat))
					{
						DevaliderBulletinsDeContratSurPeriode(periode, c);
						c.Etat = etatDestM;
						contratsValides.Add(c);
					}
				}
			}
			else if (periodeChoisie == periodePaie.AddMonths(1))
			{
				foreach (var c in contrats)
				{
					if (etatOrigineMP1.Contains(c.Etat))
					{
						DevaliderBulletinsDeContratSurPeriode(periode, c);
						c.Etat = etatDestMP1;
						contratsValides.Add(c);
					}
				}
			}
			else if (periodeChoisie == periodePaie.AddMonths(-1))
			{
				foreach (var c in contrats)
				{
					c.Etat = etatDestM;
					contratsValides.Add(c);
				}
			}
			else
			{
				// Any month other than the payroll month, the next one or the previous one is
				// rejected with an exception.
				throw new Exception("Impossible de dévalider la période " + periodeChoisie.ToString("MM/yyyy"));
			}

			var heureEff = new BRIDATOMetierHeuresEffectives(cnxDia);
			var rttSuivi = new BRIDATOTableRtt_suivi(cnx);
			// The branch follows the destination state. Effective hours are generated only for the
			// contracts whose state changed, but base salary and planning events use every passed
			// contract.
			if (etatDestM == BRIDATOEnrContrat.EtatContrat.Contrat_valide || etatDestMP1 == BRIDATOEnrContrat.EtatContrat.Contrat_valide_MP1)
			{
				var heuresEffectives = heureEff.GenererHeuresEffectives(periode, contratsValides.ToArray(), false);
				if (heuresEffectives.Count > 0)
				{
					var contratHeureEffective = new BRIDATOTableHeures_effectives(cnx);
					contratHeureEffective.SauvegardeEnregistrements(heuresEffectives.ToArray());
				}

				var metSalaireBase = new BRIDATOMetierSalaireDeBase(cnxDia);
				metSalaireBase.GenererSalaireDeBase(periode, contrats);

				// Planning events are generated only for contracts with collective agreement
				// "2941" and exemption type "26".
				MetierPlanning.GenererEvtPeriodes(periode, contrats.Where(c => c.sConvCol == "2941" && c.sTypeExo == "26").ToArray());
			}
			else if (etatDestM == BRIDATOEnrContrat.EtatContrat.Devalide || etatDestMP1 == BRIDATOEnrContrat.EtatContrat.Devalide_MP1)
			{
				heureEff.SupprimerHeuresEffectivesNonModifier(periode, contratsValides.ToArray());
				IEnumerable<int> listeIDcontrats = contrats.Select(c => c.idId);
				// The lookup reads the enregistrements of a freshly created table object and
				// deletes at most the first RTT row matching the month and any passed contract.
				rttSuivi.DeleteEnregistrement(rttSuivi.enregistrements.FirstOrDefault(r => r.sPeriode == periode && listeIDcontrats.Contains(r.idCtt)));

				MetierPlanning.SupprimerEvtPeriodesNonModifier(periode, contrats.Where(c => c.sConvCol == "2941" && c.sTypeExo == "26").ToArray());
				// Processed-event markers of all passed contracts are reset for the chosen month.
				metierEvtTraite.ReinitialiserEvtTraite(contrats, periodeChoisie);
			}

			// Every passed contract is saved, including those whose state did not change, and the
			// result of the save is returned.
			return tableContrat.SauvegardeEnregistrements(contrats);
		}

		/// <summary>
		/// Resets the payslip supervision of one contract for month aaaaMm and removes its RTT
		/// tracking from that month onward.
		/// </summary>
		private void DevaliderBulletinsDeContratSurPeriode(string aaaaMm, BRIDATOEnrContrat contrat)
		{
			var donnees_superviseur_bul = new BRIDATOEnrDonnees_superviseur_bulletin { idCtt = contrat.idId, sPeriode = aaaaMm };
			var donneesBul = this.tableSuperviseurBulletin.RecupererParFiltre(new[] { donnees_superviseur_bul });
			var liste = new List<BRIDATOEnrDonnees_superviseur_bulletin>();
			foreach (var b in donneesBul)
			{
				if (b != null)
				{
					// Any payslip attached to the supervision row is deleted.
					var bulletin = tableBulletin.SelectUnEnregistrement(b.idBul);
					if (bulletin != null)
					{
						tableBulletin.DeleteEnregistrement(bulletin);
					}
					// Rows carrying a regularisation period are deleted outright instead of being
					// reset, so they are not in the list saved below.
					if (!string.IsNullOrEmpty(b.sPeriodeRegul))
					{
						tableSuperviseurBulletin.DeleteEnregistrement(b.idId);
						continue;
					}

					// Remaining rows are cleared back to an unviewed, unvalidated, unsent state
					// with no payslip linked, then saved together.
					b.bBulVu = false;
					b.dDateBulValidation = string.Empty;
					b.dDateBulDiffusion = string.Empty;
					b.dDateBulVirement = string.Empty;
					b.EtatBull = 0;
					b.idBul = 0;
					b.sCommentaire = string.Empty;
					liste.Add(b);
				}
			}
			tableSuperviseurBulletin.SauvegardeEnregistrements(liste.ToArray());


			if (!string.IsNullOrEmpty(aaaaMm))
			{
				DateTime dPeriode = aaaaMm.DateChaineVersDateTime();
				// RTT rows with an empty period are kept. With aaaaMm for month M, rows for month
				// M and later are deleted, earlier ones stay.
				BRIDATOEnrRtt_suivi[] rttSuivi = this.tableRttSuivi.RecupererParContrat(contrat.idId).Where(r => !string.IsNullOrEmpty(r.sPeriode) && r.sPeriode.DateChaineVersDateTime() >= dPeriode).ToArray();
				tableRttSuivi.DeleteEnregistrements(rttSuivi);
			}
		}

		/// <summary>
		/// Adds the contracts of the activities linked to the given contracts over the whole month,
		/// from its first day to its last. Contracts already in the list are skipped by id, so none
		/// is added twice.
		/// </summary>
		private BRIDATOEnrContrat[] ObtenirActivitesLies(string periodeChaine, BRIDATOEnrContrat[] contrats)
		{
			List<BRIDATOEnrContrat> ListeContrats = contrats.ToList();
			var periodePaie = new Periode(BRIDATODate.DateChaineVersDateTime(periodeChaine), BRIDATODate.DateChaineVersDateTime(periodeChaine).DernierJourDuMois());

			var activites = metierActivite.ObtenirActivitesPourContrats(contrats, periodePaie);
			foreach (var activite in activites)
			{
				ListeContrats.AddRange(activite.activites.Where(ctt => !ListeContrats.Any(lc => lc.idId == ctt.idId)));
			}

			return ListeContrats.ToArray();
		}
	}
}
