/*
 * Computes, stores and returns the seniority balances of an employee's contracts. The seniority
 * types are the values of segment SegmentTypeAnciennete, read once through metierCommon and cached
 * in listeTypeAnciennete. RecupererAnciennetesDesContratsSalarie loads the stored records for each
 * contract and creates missing types through AjouterAnciennetesAuto, which calculates and saves
 * them via SauvegarderAnciennete. That save path re-enters the loader to return fresh values.
 * CalculerAncs turns each record's start date into months up to the pay-month end or the exit
 * date. It subtracts the months of finished events and can add the balance carried from the
 * previous contract. AncienneteComplet is mapped to and from BRIDATOEnrAnciennete, and the stored
 * ANC_R_NB_MOIS column carries rSolde.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Gestion;

namespace BRIDATO.PaieExpert.Metier.Anciennete
{
	public class BRIDATOMetierAnciennete : BRIDATOMetierPaieExpert
	{
		/// <summary>
		/// Cache of the seniority types, keyed by type code, with values used as the type label
		/// (LibelleMotif); filled on the first call to RecupererListeTypeAnciennete.
		/// </summary>
		private Dictionary<string, string> listeTypeAnciennete;
		private const string SegmentTypeAnciennete = "S21.G00.86.001";
		/// <summary>
		/// Type code that AjouterAnciennetesAuto never creates automatically.
		/// </summary>
		private const string codeAncienneteBTP = "05";

		private readonly BRIDATOTableAnciennete tableAnciennete;
		private readonly BRIDATOTableContrat tableContrat;
		private readonly BRIDATOTableEvenements tableEvenement;


		public BRIDATOMetierAnciennete(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
		{
			this.tableAnciennete = new BRIDATOTableAnciennete(cnx);
			this.tableContrat = new BRIDATOTableContrat(cnx);
			this.tableEvenement = new BRIDATOTableEvenements(cnx);
		}

		/// <summary>
		/// Stops on invalid input and raises only the first error message. The returned list is
		/// rebuilt from the contract and employee of the first saved record, so it covers that one
		/// contract only.
		/// </summary>
		public AncienneteComplet[] SauvegarderAnciennete(AncienneteComplet[] tabAnciennete)
		{
			List<Erreur> lstErr = VerifierAnciennete(tabAnciennete);
			if (lstErr.Count > 0)
				throw new BRIDATOException(lstErr[0].Message);

			// Entries with idId 0 become new records; the others are loaded from the table and
			// overwritten before saving.
			var ancsCtt = tabAnciennete.Select(anciennete => ConvertirEnEnr(anciennete)).ToArray();
			var enrs = tableAnciennete.SauvegardeEnregistrements(ancsCtt);
			var contrat = new BRIDATOMetierContrat(cnxDia).RecupererContratEnEntite(enrs[0].idCtt);
			return RecupererAnciennetesDuContratSalarie(enrs[0].idSal, contrat);
		}

		public AncienneteDetails[] RecupererAncienneteDetailsContrat(BRIDATOContrat ctt)
		{
			var evts = tableEvenement.RecupererParContrat(ctt.idId);
			var periodePaie = RecupererPeriodePaie();
			var typesEvts = BRIDATOEnum.ConversionEnTableauChaine<BRIDATOEnrEvenements.TypeParamEvt>();
			DateTime finMoisPaie = new DateTime(periodePaie.Year, periodePaie.Month, DateTime.DaysInMonth(periodePaie.Year, periodePaie.Month));
			// A null exit date makes the comparison false, so the pay-month end is used; an
			// earlier exit date cuts the list at the exit.
			var dateButoir = ctt.DateSortie < finMoisPaie ? ctt.DateSortie : new DateTime?(finMoisPaie);
			// Keeps events that start before the cut-off and whose code is one of the names of
			// TypeParamEvt.
			var filters = evts.Where(e => e.DateDebut < dateButoir && typesEvts.Contains(e.sEtCode)).ToList();
			BRIDATOMetierParamEvenement metierParamEvt = new BRIDATOMetierParamEvenement(cnxDia);

			return filters.Select(evt => new AncienneteDetails(evt)
			{
				sMotif = metierParamEvt.RecupererParamEvenementSelonEvt(evt.idId).sLibelle
			}).ToArray();
		}

		/// <summary>
		/// Returns the computed seniorities keyed by contract id. With ctts null, every contract of
		/// the employee is used. A contract listed twice makes Dictionary.Add throw. When
		/// bActualisation is true, the previous-contract balance is recomputed instead of taken
		/// from the record.
		/// </summary>
		internal Dictionary<int, AncienneteComplet[]> RecupererAnciennetesDesContratsSalarie(int idSal, bool bActualisation, bool exclureTypesAPI, BRIDATOContrat[] ctts = null)
		{
			Dictionary<int, AncienneteComplet[]> dicAncsParIdCtt = new Dictionary<int, AncienneteComplet[]>();
			Dictionary<string, string> listeTypeAncDSN = RecupererListeTypeAnciennete();
			ctts = ctts ?? tableContrat.RecupererParSalarie(idSal).Select(enr => new BRIDATOContrat(enr)).ToArray();
			// One filter entry per contract, so a single query loads the records of all contracts.
			var enrCttRech = ctts.Select(ctt => new BRIDATOEnrAnciennete(){idCtt = ctt.idId}).ToArray();
			var ancsCtt = AffecterAnciennetesComplets(tableAnciennete.RecupererParFiltre(enrCttRech));

			// Pour chacun des contrats, calcul du solde des anciennetés.
			foreach (var ctt in ctts)
			{
				// Keeps this contract's records. With exclureTypesAPI, only types whose code is a
				// key of the segment list are kept.
				var ancsEnr = ancsCtt.Where(anc => anc.idCtt == ctt.idId && (!exclureTypesAPI || anc.sType.In(listeTypeAncDSN.Select(typeAnc => typeAnc.Key).ToArray()))).ToArray();
				AncienneteComplet[] anciennetes;
				if (ancsEnr.Count() < listeTypeAncDSN.Count)
				{
					// Ne devrait jamais arriver sauf si on ajoute un nouveau type d'ancienneté plus tard et qu'on ajoute pas l'enregistrement dans la table.
					var enrForceRech = new BRIDATOEnrAnciennete(){
						idSal = idSal,
						idCtt = -1
					};
					// The filter ends up with contract id 0 and the employee id.
					enrForceRech.idCtt = 0;
					var ancsSal = AffecterAnciennetesComplets(tableAnciennete.RecupererParFiltre(new BRIDATOEnrAnciennete[]{enrForceRech}));
					// Still short: the missing types are created and saved for this contract, then
					// reloaded. Only types absent from ancsEnr are created.
					if(ancsSal.Count() < listeTypeAncDSN.Count)
					{
						// This save goes through SauvegarderAnciennete, which calls back into this
						// method for the same contract.
						AjouterAnciennetesAuto(idSal, ctt.idId, ctt.dDateEntree, ancsEnr);
						ancsSal = AffecterAnciennetesComplets(tableAnciennete.RecupererParFiltre(new BRIDATOEnrAnciennete[]{new BRIDATOEnrAnciennete(){idCtt = ctt.idId}}));
						ancsEnr = ancsSal.Where(anc => anc.idCtt == ctt.idId && (!exclureTypesAPI || anc.sType.In(listeTypeAncDSN.Select(typeAnc => typeAnc.Key).ToArray()))).ToArray();
					}
					else
					{
						// The employee-level records are used as found, without the
						// exclureTypesAPI filter.
						ancsEnr = ancsSal;
					}
				}
				anciennetes = CalculerAncs(ancsEnr, ctt, idSal, bActualisation, exclureTypesAPI);

				dicAncsParIdCtt.Add(ctt.idId, anciennetes);
			}

			return dicAncsParIdCtt;
		}

		/// <summary>
		/// Permet de reprendre le solde des anciennetés des contrats antérieurs.<br />
		/// ATTENTION, cette fonction a un coût d'appel conséquent, à utiliser uniquement en cas de nécessité.
		/// </summary>
		/// <param name="idSal">Identifiant du salarié</param>
		/// <param name="ctt">Contrat dont on souhaite récupérer les anciennetés</param>
		/// <param name="ancCtt">L'ancienneté dont le type est à récupérer</param>
		/// <returns>Le solde de l'ancienneté</returns>
		public double ReprendreSoldeAncCttAnterieurs(int idSal, BRIDATOContrat ctt, AncienneteComplet ancCtt)
		{
			string typeAnc = ancCtt.sType;
			string dateCreationCttEnCours = ctt.dDateEntree;
			// On récupère les contrats dont la date de sortie est les plus proches du contrat ou l'on souhaite récupérer les anciennetés.
			BRIDATOContrat cttLePlusRecent = tableContrat.RecupererParSalarie(idSal)
				.Select(enr => new BRIDATOContrat(enr)).Where(c => !string.IsNullOrEmpty(c.dDateSortie) // On retire les contrats sans DateSortie.
					&& BRIDATODate.DateChaineVersDateTime(c.dDateSortie, BRIDATODate.Format.AAAAMMJJ) // On retire les contrats dont la dataSortie est ultérieure à la date d'entrée du contratConcerné.
							< BRIDATODate.DateChaineVersDateTime(dateCreationCttEnCours, BRIDATODate.Format.AAAAMMJJ))
				.OrderByDescending(c => BRIDATODate.DateChaineVersDateTime(c.dDateSortie, BRIDATODate.Format.AAAAMMJJ)).FirstOrDefault();

			// No earlier contract that ended before this one started, so nothing is carried over.
			if(cttLePlusRecent == null)
				return 0;

			// The earlier contract is computed without actualisation, so its own carried balance
			// comes from its stored record rather than from a further walk back.
			var ancAnterieure = RecupererAnciennetesDuContratSalarie(idSal, cttLePlusRecent)?.FirstOrDefault(anc => anc?.sType == typeAnc);

			return ancAnterieure?.rSolde ?? 0;
		}

		public AncienneteComplet[] RecupererAnciennetesDuContratSalarie(int idSal, BRIDATOContrat ctt)
		{
			return RecupererAnciennetesDesContratsSalarie(idSal, false, false, new[]{ctt})[ctt.idId];
		}
		public AncienneteComplet[] RecupererAnciennetesDuContratSalarieAvecActualisation(BRIDATOContrat ctt)
		{
			// Same as above but with actualisation; the employee id is taken from the contract.
			return RecupererAnciennetesDesContratsSalarie(ctt.idIdSalarie, true, false, new[]{ctt})[ctt.idId];
		}

		public Dictionary<string, string> RecupererListeTypeAnciennete()
		{
			// The segment is queried only while the cache is null.
			this.listeTypeAnciennete = this.listeTypeAnciennete ?? metierCommon.RecupererValeursduSegment(SegmentTypeAnciennete);
			return this.listeTypeAnciennete;
		}

		public void AjouterAnciennetesAuto(int salarieID, string dateEntree, int contratID)
		{
			// Passing null for existing records means every type except codeAncienneteBTP is
			// created.
			AjouterAnciennetesAuto(salarieID, contratID, dateEntree, null);
		}

		private void AjouterAnciennetesAuto(int salarieID, int contratID, string dateEntree, AncienneteComplet[] enrAnciennete)
		{
			// New records start on the contract entry date with idId 0, so the save inserts them.
			List<AncienneteComplet> anciennetes = RecupererListeTypeAnciennete().Where(motif => motif.Key != codeAncienneteBTP && (enrAnciennete == null || !enrAnciennete.Select(a => a.sType).Contains(motif.Key))).Select(motif => new AncienneteComplet()
				{
					idId = 0,
					sType = motif.Key,
					dDate = dateEntree, Date = BRIDATODate.DateChaineVersDateTime(dateEntree, BRIDATODate.Format.AAAAMMJJ),
					idSal = salarieID,
					idCtt = contratID
				}).ToList();
			// Nothing is missing, so no save takes place; this also avoids reading the first saved
			// record of an empty save.
			if (anciennetes.Count == 0)
				return;
			var contrat = new BRIDATOMetierContrat(cnxDia).RecupererContratEnEntite(contratID);
			// Actualisation is on, so when the contract has bRepriseAnc the balance of the
			// previous contract is added before saving.
			var ancs_contrat = CalculerAncs(anciennetes.ToArray(), contrat, salarieID, bRecupAncienneteChange: true, exclureTypesAPI: false);
			SauvegarderAnciennete(ancs_contrat);
		}

		/// <summary>
		/// Collects every error instead of stopping at the first. A null entry skips the other
		/// checks. An empty date is accepted, and a non-empty one is checked only for its
		/// 8-character length.
		/// </summary>
		private List<Erreur> VerifierAnciennete(AncienneteComplet[] tabAnciennete)
		{
			List<Erreur> lstErr = new List<Erreur>();
			foreach (AncienneteComplet ancienneteComplet in tabAnciennete)
			{
				if (ancienneteComplet == null)
				{
					lstErr.Add(new Erreur("Ancienneté invalide"));
					continue;
				}
				if (String.IsNullOrWhiteSpace(ancienneteComplet.sType))
					lstErr.Add(new Erreur("Type de l'ancienneté manquant"));
				if (!String.IsNullOrWhiteSpace(ancienneteComplet.dDate))
					if (ancienneteComplet.dDate.Length != 8)
						lstErr.Add(new Erreur("La longueur de la date de l'anciennete est incorrecte"));
			}
			return lstErr;
		}

		private BRIDATOEnrAnciennete ConvertirEnEnr(AncienneteComplet ancienneteComplet)
		{
			var enr = new BRIDATOEnrAnciennete();
			if (ancienneteComplet.idId != 0)
				enr = tableAnciennete.SelectUnEnregistrement(ancienneteComplet.idId);
			ancienneteComplet.SetEnr(enr);
			return enr;
		}

		private AncienneteComplet[] AffecterAnciennetesComplets(BRIDATOEnrAnciennete[] anciennetes)
		{
			List<AncienneteComplet> listAncienneteComplet = new List<AncienneteComplet>();
			foreach (BRIDATOEnrAnciennete ancienneteEnr in anciennetes)
			{
				listAncienneteComplet.Add(new AncienneteComplet(ancienneteEnr));
			}
			// Results are sorted by type code.
			return listAncienneteComplet.OrderBy(anc => anc.sType).ToArray();
		}

		/// <summary>
		/// Sums the month deduction of each event; an empty array gives 0.
		/// </summary>
		private double CalculerNbMoisEvenements(BRIDATOEnrEvenements[] evts)
		{
			double nbMois = 0;
			foreach (BRIDATOEnrEvenements evt in evts)
			{
				nbMois += evt.rDecompteMoisAnc;
			}
			return nbMois;
		}

		/// <summary>
		/// Fills months, deducted months and balance in place on each entry and returns the same
		/// array. Entries whose dDate is not a valid AAAAMMJJ date are left unchanged.
		/// </summary>
		private AncienneteComplet[] CalculerAncs(AncienneteComplet[] ancsCtt, BRIDATOContrat ctt, int idSal, bool bRecupAncienneteChange, bool exclureTypesAPI)
		{
			var motifs = RecupererListeTypeAnciennete();
			DateTime periodeEnCours = RecupererPeriodePaie();
			DateTime dateBasePaie = periodeEnCours.AddMonths(1).AddDays(-1); // Le dernier jour du mois de la période sélectionnée.
			// On retient les evenements terminés avant la période en cours, déduits du solde des anciennetés
			var tabFiltresEvt = tableEvenement.RecupererParContrat(ctt.idId).Where(e => e.DateFin < periodeEnCours).ToArray();
			var nbMoisDeduit = CalculerNbMoisEvenements(tabFiltresEvt);

			foreach (AncienneteComplet ancCtt in ancsCtt)
			{
				if (BRIDATODate.DateValide(ancCtt.dDate, BRIDATODate.Format.AAAAMMJJ))
				{
					DateTime dateMin = BRIDATODate.DateChaineVersDateTime(ancCtt.dDate, BRIDATODate.Format.AAAAMMJJ);
					// The end is the earlier of the exit date and dateBasePaie, with the time of
					// day dropped.
					DateTime dateMinFin = !string.IsNullOrEmpty(ctt.dDateSortie) && ctt.DateSortie.HasValue
						? (ctt.DateSortie.Value.Date < dateBasePaie.Date ? ctt.DateSortie.Value.Date : dateBasePaie.Date) : dateBasePaie.Date;

					// Ordering the two dates keeps the span positive when the start date lies
					// after the end.
					DateTime date1 = dateMin < dateMinFin ? dateMin : dateMinFin;
					DateTime date2 = dateMin < dateMinFin ? dateMinFin : dateMin;

					int calculYear = 12 * (date2.Year - date1.Year);
					int calculMonth = (date2.Month - date1.Month);

					// The part-month is the day difference plus one, over the length of the start
					// month, and can be negative. Example: start on January 20th, end on March
					// 10th gives 2 months + (10−20+1)/31 ≈ 1.71. Start on January 15th, end on
					// March 31st gives 2 + 17/31 ≈ 2.55.
					int calculDay = date2.Day - date1.Day + 1;
					int nbJoursDuMois = DateTime.DaysInMonth(date1.Year, date1.Month);
					double rNbJoursOutMonth = Convert.ToDouble(calculDay) / nbJoursDuMois;

					double rNbMois = calculYear + calculMonth + rNbJoursOutMonth;

					if (!String.IsNullOrWhiteSpace(ancCtt.sType))
					{
						// TryGetValue leaves LibelleMotif null for an unknown code, and the label
						// is then looked up by API value unless API types are excluded.
						motifs.TryGetValue(ancCtt.sType, out ancCtt.LibelleMotif);
						if (!exclureTypesAPI && String.IsNullOrEmpty(ancCtt.LibelleMotif))
							ancCtt.LibelleMotif = new BRIDATOMetierEditionsLegislatives(cnxDia).RecupererLibelleAncienneSelonValeurApi(ancCtt.sType);
					}
					ancCtt.rNbMois = Math.Round(rNbMois, 2);
					ancCtt.rNbMoisDeduits = Math.Round(nbMoisDeduit, 2);
					// Without actualisation, rMoisAntDeduire keeps the value loaded from the
					// record.
					if (bRecupAncienneteChange)
						ancCtt.rMoisAntDeduire = ctt.bRepriseAnc ? ReprendreSoldeAncCttAnterieurs(idSal, ctt, ancCtt) : 0;
					// Example: 2.55 months − 0.5 deducted + 10 carried over = 12.05.
					ancCtt.rSolde = Math.Round(ancCtt.rNbMois - ancCtt.rNbMoisDeduits + ancCtt.rMoisAntDeduire, 2);
				}
			}

			return ancsCtt;
		}

		public void SupprimerAnciennetesDuCtt(int idCtt)
		{
			// An id of 0 returns without querying or deleting.
			if (idCtt == 0)
				return;
			BRIDATOEnrAnciennete[] enrAnciennetesDuCtt = tableAnciennete.RecupererParFiltre(new[] { new BRIDATOEnrAnciennete() { idCtt = idCtt } });
			tableAnciennete.DeleteEnregistrements(enrAnciennetesDuCtt);        
		}
	}

	/// <summary>
	/// KbmField maps each marked property to its column. LibelleMotif and Date have no mapping and
	/// are filled in code.
	/// </summary>
	public class AncienneteComplet
	{
		[KbmField("ANC_ID", FieldType.Entier)]
		public int idId { get; set; }

		[KbmField("SAL_ID", FieldType.Entier)]
		public int idSal { get; set; }

		[KbmField("ANC_TYPE", FieldType.Chaine, 2)]
		public string sType { get; set; }

		[KbmField("ANC_DATE", FieldType.Chaine, 8)]
		public string dDate { get; set; }

		[KbmField("ANC_R_MOIS_ANT_DEDUIRE", FieldType.Reel)]
		public double rMoisAntDeduire { get; set; }

		[KbmField("ANC_R_MOIS_DEDUITS", FieldType.Reel)]
		public double rNbMoisDeduits { get; set; }

		[KbmField("ANC_R_NB_MOIS", FieldType.Reel)]
		public double rNbMois { get; set; }

		[KbmField("ANC_R_SOLDE", FieldType.Reel)]
		public double rSolde { get; set; }

		/// <summary>
		/// A field rather than a property, so CalculerAncs can pass it as an out argument to
		/// TryGetValue.
		/// </summary>
		public string LibelleMotif;

		/// <summary>
		/// Parsed form of dDate, copied to and from the record by the constructor and SetEnr.
		/// </summary>
		public DateTime Date { get; set; }

		[KbmField("CTT_ID", FieldType.Entier)]
		public int idCtt { get; set; }

		/// <summary>
		/// rSolde is read from the record's rNbMois; rNbMois and rNbMoisDeduits stay 0 until
		/// CalculerAncs fills them.
		/// </summary>
		public AncienneteComplet(BRIDATOEnrAnciennete enr)
		{
			idId = enr.idId;
			idSal = enr.idSal;
			sType = enr.sType;
			dDate = enr.dDate;
			Date = enr.Date;
			rMoisAntDeduire = enr.rMoisAntDeduire;
			idCtt = enr.idCtt;
			rSolde = enr.rNbMois;
		}

		public AncienneteComplet()
		{
		}

		/// <summary>
		/// Writes rSolde into the record's rNbMois, the reverse of the constructor. idId is not
		/// written, so the record keeps its own identity.
		/// </summary>
		public void SetEnr(BRIDATOEnrAnciennete enr)
		{
			enr.idSal = this.idSal;
			enr.sType = this.sType;
			enr.dDate = this.dDate;
			enr.Date = this.Date;
			enr.rMoisAntDeduire = this.rMoisAntDeduire;
			enr.idCtt = this.idCtt;
			enr.rNbMois = this.rSolde;
		}
	}

	public class AncienneteDetails
	{
		public string dDateDeb { get; set; }
		public string dDateFin { get; set; }
		public string hHeureDeb { get; set; }
		public string hHeureFin { get; set; }
		public double rDecompteJoursAnc { get; set; }
		public double rDecompteMoisAnc { get; set; }
		public string sMotif { get; set; }

		/// <summary>
		/// Copies the event's dates, times and seniority deductions; sMotif is set afterwards by
		/// RecupererAncienneteDetailsContrat.
		/// </summary>
		public AncienneteDetails(BRIDATOEnrEvenements evt)
		{
			this.dDateDeb = evt.dDateDeb;
			this.dDateFin = evt.dDateFin;
			this.hHeureDeb = evt.hHeureDeb;
			this.hHeureFin = evt.hHeureFin;
			this.rDecompteJoursAnc = evt.rDecompteJoursAnc;
			this.rDecompteMoisAnc = evt.rDecompteMoisAnc;
		}

		public AncienneteDetails()
		{
		}
	}
}
