/*
 * Computes payroll values that depend on absence events and writes them onto the calculation
 * variables. For therapeutic part-time events, the payslip is computed twice through iABulletin,
 * once without and once with the event's own variables, and the difference in gross pay is stored
 * in the event's loss variable. Holiday-voucher data is filled by running the cheque-voucher rule.
 * Sick-pay data is filled onto variables tied to treated events, with consecutive events grouped
 * into one stoppage. A helper saves a treated event as a new record and points its variables at
 * the new id.
 */
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Calcul.Delphi;
using BRIDATO.PaieExpert.Calcul.Dossier.IJSS;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier.Activite;
using BRIDATO.PaieExpert.Metier.Anciennete;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BridatoSqlExtension;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
	public partial class BoucleCalcul : TraitementBulletin
	{
		internal BRIDATOEnrVariable[] TraiterTempsPartielTherapeutique(BRIDATOEnrVariable[] variablesCalcul, BRIDATOEnrContrat contrat, IEnumerable<MemoireBulletin> memoiresContrat,
			IABulletin iABulletin, BRIDATOEnrAvancement_dossier avanc, AncienneteComplet[] anciennete, Periode periodeCalcul, FichierBulletin lignesBulletinOrigine, int moisRegul,
			int anneeRegul, BRIDATOEnrVariable[] variablesCalculPeriodePrece, FichierBulletin cumulAnt, string modeleBul, IEnumerable<BRIDATOEnrEvenements> evts)
		{
			// Events qualify when they have one of these codes, overlap the calculation period and
			// still have a zero loss amount.
			List<string> listeMotifsTPT = new List<string>() { "17", "20", "19", "18" };

			// This is a lazy query, so it is evaluated again by Count and by the foreach.
			IEnumerable<BRIDATOEnrEvenements> evtsTempsPartielTherapeutique = evts.Where(e => e.sEtCode.In(listeMotifsTPT.ToArray())
				&& (new Periode(e.DateDebut, e.DateFin).Chevaucher(periodeCalcul)) && e.rMttPerteBrut == 0d);

			if (evtsTempsPartielTherapeutique.Count() == 0)
			{
				return variablesCalcul;
			}

			int[] listeRubriquesPerteBrut = new int[] { 9070, 9071, 9072, 9073 };

			// The reference payslip leaves out every variable tied to an event (linked table 4).
			IEnumerable<BRIDATOEnrVariable> variablesAvecVarEvtIndependant = variablesCalcul.Where(v => v.iTableLiee != 4);
			KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>> bulletinAvecBrut = iABulletin.Executer(avanc.Periode.Month, avanc.Periode.Year, contrat, contrat.oSalarie, contrat.oEtablissement, anciennete,
				variablesAvecVarEvtIndependant, cumulAnt, memoiresContrat, modeleBul, lignesBulletinOrigine, moisRegul, anneeRegul, variablesCalculPeriodePrece, false);

			// The gross pay is taken from column rMt3 of the line for rubric 2000.
			double salaireBrutBruletinNormalAvanatageNature = bulletinAvecBrut.Value.Where(lb => lb.idRub == 2000).FirstOrDefault().rMt3;

			foreach (BRIDATOEnrEvenements evtTPT in evtsTempsPartielTherapeutique)
			{
				// Because && binds tighter than ||, this keeps the variables of this event plus
				// every variable not tied to an event.
				IEnumerable<BRIDATOEnrVariable> variablesVarSpecifPeriodeTPT = variablesCalcul.Where(v => v.iTableLiee == 4 && v.iTableLiee == 4 && v.iIdTableLiee == evtTPT.idId || v.iTableLiee != 4 );

				KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>> bulletinTPTSansPrimes = iABulletin.Executer(avanc.Periode.Month, avanc.Periode.Year, contrat, contrat.oSalarie, contrat.oEtablissement,
					anciennete, variablesVarSpecifPeriodeTPT, cumulAnt, memoiresContrat, modeleBul, lignesBulletinOrigine, moisRegul, anneeRegul, variablesCalculPeriodePrece, false);

				double salaireBrutBruletinTPTAvanatageNature = bulletinTPTSansPrimes.Value.Where(lb => lb.idRub == 2000).FirstOrDefault().rMt3;

				// First throws if the event has no loss variable among these rubrics.
				BRIDATOEnrVariable variablePerteBrutSpecifTPT = variablesVarSpecifPeriodeTPT.Where(v => v.iCode.In(listeRubriquesPerteBrut) && v.iTableLiee == 4 && v.iIdTableLiee == evtTPT.idId).First();

				// For example, a reference gross of 2000 and a part-time gross of 1200 store 800
				// as the loss.
				variablePerteBrutSpecifTPT.rMtSal = salaireBrutBruletinNormalAvanatageNature - salaireBrutBruletinTPTAvanatageNature;
			}

			return variablesCalcul;
		}

		internal void AlimenterInfosChequesVacances(Periode periodeCalcul, ListeActivite activites, BRIDATOEnrVariable[] variables)
		{
			// The rule runs once for each matching variable and receives the whole array each
			// time.
			variables.ToList().ForEach(v =>
			{
				string nomProc = "POSEVARRES_FMLCHEQUE";
				if (v.iTableLiee != 2 || v.sNomprocstock.Trim() != nomProc)
				{
					return;
				}

				try
				{
					RgCalculChequeVacance._Execute("T1", periodeCalcul, activites, variables, ref variables);

				}
				catch (Exception ex)
				{
					// A failure is logged and the loop moves on to the next variable.
					AssistantDependencyInjector.Logger.LogError(ex);
				}
			});
		}
		internal void AlimenterInfosIJSS(Periode periodeCalcul, ListeActivite activites, BRIDATOEnrVariable[] variables, BRIDATOEnrEvenement_traite[] evtsTraite, IEnumerable<BRIDATOEnrEvenements> evenements)
		{
			DonneesIJSSAnterieures infosIJSS = null;
			DateTime? dateDebutArret = null;
			DateTime? dateFinEvt = null;
			bool calculerIJSS = false;

			// Events are handled in order of start date so that the stoppage chain can be
			// followed.
			evenements.OrderBy(evt => evt.DateDebut).ToList().ForEach(evt =>
			{
				// A new stoppage starts when there is no prior data or when the gap exceeds one
				// day. For example, a previous end on the 10th and a start on the 11th give 11 >
				// 11, which is false, so the stoppage continues. A start on the 12th begins a new
				// one.
				calculerIJSS = infosIJSS == null || dateDebutArret == null || dateFinEvt == null || evt.DateDebut > dateFinEvt.Value.AddDays(1);

				// The end date is updated before the type check, so unrecognised events still
				// extend the chain.
				dateFinEvt = evt.DateFin;
				GestionIJSS.TypeIJSS typeIJSS = GestionIJSS.ObtenirTypeIJSSPourEvt(evt.sEtCode);
				if (typeIJSS == GestionIJSS.TypeIJSS.NonReconnu)
				{
					return;
				}

				//Aucun IJSS si les evénements en cours possedent une IPM via un événement lié
				List<BRIDATOEnrEvenements> evtArretExistant = evenements.Where(e => e.iEtat == 3 && e.sEtCode == "125").ToList();
				// The event is skipped if an event with state 3 and code 125 names it as its
				// linked event.
				if (evt.idId.In(evtArretExistant.Select(e => e.iIdLie).ToArray()))
				{
					return;
				}

				if (calculerIJSS)
				{
					// The start of the stoppage and its reference data are reset only when a new
					// stoppage begins.
					dateDebutArret = evt.DateDebut;
					infosIJSS = new DonneesIJSSAnterieures(typeIJSS, activites, evt, this.cnx, this.cnxDia);
				}

				List<BRIDATOEnrEvenement_traite> lstEvtTrais = evtsTraite.ToList();
				// Each treated record of this event feeds the variables linked to it through
				// EvtTrt.
				lstEvtTrais.ForEach(evtTrt =>
				{
					if (evtTrt.idEvts != evt.idId)
					{
						return;
					}

					variables.ToList().ForEach(variable =>
					{
						if (variable.iTableLiee != (int)EmTableSource.EvtTrt || variable.iIdTableLiee != evtTrt.idId)
						{
							return;
						}

						variable.rMtSal = infosIJSS.SalaireReference;
						if (typeIJSS == GestionIJSS.TypeIJSS.Maladie)
						{
							// The count runs from the stoppage start to the later of the event
							// start and the period start. For example, a stoppage starting March
							// 20 with the period starting April 1 gives 12.
							variable.rTxSal = Math.Abs(((evt.DateDebut < periodeCalcul.Debut ? periodeCalcul.Debut.Value : evt.DateDebut) - dateDebutArret.Value).TotalDays);   //rg:Nb de jours d arret de travail pour maladie
						}
						variable.rMtPat = (dateDebutArret.Value.AddMonths(6) <= evt.DateDebut) ? 1 : 2; // (1=6 derniers mois, 2=12 derniers mois)
						variable.rElt7 = infosIJSS.NbHeures3Mois;
						variable.rElt8 = infosIJSS.NbHeures12Mois;
						variable.rElt9 = infosIJSS.BaseCotis6Mois;
						variable.rElt10 = infosIJSS.BaseCotis12Mois;
					});
				});
			});

			return;
		}

		/// <summary>
		/// Enregistre l'événement traité comme un nouvel enregistrement et met à jour les variables qui lui sont liées.
		/// </summary>
		/// <param name="enreg"></param>
		/// <param name="tableEvenement_Traite"></param>
		/// <param name="listeVariable"></param>
		private void EnregistrerEvtTrtEtMAJVar(BRIDATOEnrEvenement_traite enreg, BRIDATOTableEvenement_traite tableEvenement_Traite, BRIDATOEnrVariable[] listeVariable)
		{
			// The old id must be read before it is reset so that the linked variables can still be
			// found.
			int ancienId = enreg.idId;
			enreg.idId = 0; // clé primaire réinitialisée
			int nouvelId = tableEvenement_Traite.SauvegardeEnregistrement(enreg).idId;
			// Variables that pointed at the old id are moved to the id given by the save.
			listeVariable.Where(v => v.iTableLiee == (int)EmTableSource.EvtTrt && v.iIdTableLiee == ancienId).ToList().ForEach(v => v.iIdTableLiee = nouvelId);
		}
	}

}
