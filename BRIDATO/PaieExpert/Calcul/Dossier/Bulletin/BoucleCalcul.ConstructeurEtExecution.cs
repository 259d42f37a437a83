/*
 * Sets up a bulletin-calculation step and runs it for one dossier progress record. The constructor
 * builds table accessors on the cnx or cnxCommun connections and business objects on the DiaClient
 * connection. Dossier parameters, cabinet parameters and dossier memories are loaded only on first
 * use. ExecuterInterne works out whether the period is the month after the current pay period and
 * picks the contract states from that. It passes contracts in the initial state that were entered
 * before the period's end to CalculerPrepaPaieEtBulletin, then updates progress unless cancelled.
 * RecupererHeuresParamsPourEtabs gives each establishment its own hour parameters plus the
 * defaults it does not override.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using static BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvenements;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Metier.Activite;
using BRIDATO.PaieExpert.Metier.Anciennete;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BRIDATO.SQL;
using BRIDATOTableVariable = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableVariable;
using BRIDATOTableRegle = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableRegle;
using BRIDATOTableOrganisme = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableOrganisme;
using BRIDATOTableTaux_organisme = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableTaux_organisme;
using BRIDATOTableJour_ferie = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableJour_ferie;
using BRIDATOTableElt_regle_param = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableElt_regle_param;
using BRIDATOTableElt_composant = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableElt_composant;
using BRIDATOTableCondition_critere = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableCondition_critere;
using BRIDATOTableMotif_evt_courrier = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableMotif_evt_courrier;
using BRIDATOTableEvt_acquisition_cp = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableEvt_acquisition_cp;
using BRIDATOTableEvt_type = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableEvt_type;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
	public partial class BoucleCalcul : TraitementBulletin
	{
		/// <summary>
		/// Integer codes keyed by IJSS type. TypeAT_TraitementChomage and TypeMPFirstJourAvecTPT
		/// both map to 4, so this mapping cannot be reversed by value without ambiguity.
		/// </summary>
		private Dictionary<TypeIJSSSansTPT, int> corresspondanceEvenementATAbsence = new Dictionary<TypeIJSSSansTPT, int>
		{
			{TypeIJSSSansTPT.TypeMaladieNonProfess, 1},
			{TypeIJSSSansTPT.TypeMedailleJTravailAvecTPT, 8},
			{TypeIJSSSansTPT.TypeMaternite, 2},
			{TypeIJSSSansTPT.TypePaternite, 3},
			{TypeIJSSSansTPT.TypeAT_TraitementChomage, 4},
			{TypeIJSSSansTPT.TypeMPFirstJourAvecTPT, 4},
			{TypeIJSSSansTPT.TypePretRetraitePartielle, 13},
			{TypeIJSSSansTPT.TypeAdoption, 14},
			{TypeIJSSSansTPT.TypeAdoptionSansTPT, 15},
			{TypeIJSSSansTPT.TypePrestationServicePensionCarriereIJMalAT, 45},
		};

		/// <summary>
		/// Integer codes keyed by absence type, all distinct. The collection initializer calls Add,
		/// so a repeated key would throw each time a BoucleCalcul is constructed.
		/// </summary>
		private Dictionary<TypeCongeAbsenceAnnulation, int> corresspondanceEvenementAbsence = new Dictionary<TypeCongeAbsenceAnnulation, int>
		{
			{TypeCongeAbsenceAnnulation.TypeAbsenceMaladieNonProAvecTPT, 5},
			{TypeCongeAbsenceAnnulation.TypeAbsenceRepresOuRem, 22},
			{TypeCongeAbsenceAnnulation.TypeAbsenceMatAdopt, 18},
			{TypeCongeAbsenceAnnulation.TypeAbsenceCongesTarifOfficiel, 20},
			{TypeCongeAbsenceAnnulation.TypeAbsenceMaladieCotisez, 39},
			{TypeCongeAbsenceAnnulation.TypeAbsenceParentalePleinTraitement, 26},
			{TypeCongeAbsenceAnnulation.TypeAbsenceCompensSalairePleinMAFem, 27},
			{TypeCongeAbsenceAnnulation.TypeAbsenceCongesPayesAvantar, 29},
			{TypeCongeAbsenceAnnulation.TypeAbsenceCongesPayesBAssez, 30},
			{TypeCongeAbsenceAnnulation.TypeAbsenceCongesPayesApprentiCFA, 31},
			{TypeCongeAbsenceAnnulation.TypeAbsenceCongesPayesFonctionnairesPEI, 33},
			{TypeCongeAbsenceAnnulation.TypeAbsenceCongesPayesHoteliersCHR, 34},
			{TypeCongeAbsenceAnnulation.TypeAbsenceCongesPayesIntermittent, 35},
			{TypeCongeAbsenceAnnulation.TypeAbsenceCongesPayesProLib, 36},
			{TypeCongeAbsenceAnnulation.TypeAbsenceCongesPayesRepasSpectacles, 37},
			{TypeCongeAbsenceAnnulation.TypeAbsenceMedecinReunionSyndicaleCIEaulas, 40},
			{TypeCongeAbsenceAnnulation.TypeAbsenceRepetionsStage, 42},
			{TypeCongeAbsenceAnnulation.TypeAbsenceMaladieHospitalisation, 38},
			{TypeCongeAbsenceAnnulation.TypeAbsenceCongesPayesActeurDoublage, 23},
			{TypeCongeAbsenceAnnulation.TypeAbsenceCongesPayesInterimaires, 24},
			{TypeCongeAbsenceAnnulation.TypeAbsenceCongesPayesDomestique, 25},
			{TypeCongeAbsenceAnnulation.TypeAbsenceCongesPayesCompteCourant, 6}
		};

		/// <summary>
		/// maxTourBoucle defaults to 20 and is only forwarded to the base constructor. The fields
		/// cnx, cnxCommun and cnxDia used below come from the base class.
		/// </summary>
		public BoucleCalcul(BRIDATOBddDiaClientCnx cDia, CancellationToken ct, ExceptionAction e, int maxTourBoucle = 20)
			: base(cDia, ct, e, maxTourBoucle)
		{
			tableContrat = new BRIDATOTableContrat(cnx);

			// These four business objects receive the cDia argument directly, while the ones
			// created later use the cnxDia field.
			metierSalarie = new BRIDATOMetierSalarie(cDia);
			metierContrat = new BRIDATOMetierContrat(cDia);
			metierParamEvenement = new BRIDATOMetierParamEvenement(cDia);
			metierReference = new BRIDATOMetierReference(cDia);

			tableLigneBulletin = new BRIDATOTableLigne_bulletin(cnx);
			tableBulletin = new BRIDATOTableBulletin(cnx);

			// Rubriques are read through cnxCommun, not the dossier connection cnx; the same
			// applies to tableEvtType, tablePC and tableCumulsSaisieElements.
			tableRubrique = new BRIDATOTableRubrique(cnxCommun);

			tableIJSSPercue = new BRIDATOTableIjss_percue(cnx);

			tableEvenements = new BRIDATOTableEvenements(cnx);
			tableEvenementsContrat = new BRIDATOTableEvenement_contrat(cnx);
			tableEvenementTraite = new BRIDATOTableEvenement_traite(cnx);
			tableEvenementDuree = new BRIDATOTableEvenement_duree(cnx);

			tableVariable = new BRIDATOTableVariable(cnx);

			tableHeuresEffectives = new BRIDATOTableHeures_effectives(cnx);
			tableHeuresTheoriques = new BRIDATOTableHeures_theorique(cnx);
			tableSalaireDeBase = new BRIDATOTableSalaire_de_base(cnx);
			tableTauxAt = new BRIDATOTableAccident_travail(cnx);
			tableRegle = new BRIDATOTableRegle(cnx);
			tableRegleContrat = new BRIDATOTableRegle_contrat(cnx);
			tableValRef = new BRIDATOTableValeur_reference(cnx);
			tableOrganisme = new BRIDATOTableOrganisme(cnx);
			tableAdhesion = new BRIDATOTableAdhesion(cnx);
			tableAdhesionLigne = new BRIDATOTableAdhesion_ligne(cnx);
			tableAffiliation = new BRIDATOTableAffiliation(cnx);
			tableTauxOrganisme = new BRIDATOTableTaux_organisme(cnx);
			tableTauxPas = new BRIDATOTableTaux_pas(cnx);

			// BRIDATOTableEvt_type resolves to the Gestion.Commun type through the alias at the
			// top, not the Gestion.Dossier one.
			tableEvtType = new BRIDATOTableEvt_type(cnxCommun);
			tableRegul = new BRIDATOTableRegul_rappel_paie(cnx);
			tableElementRegul = new BRIDATOTableElement_regul_rappel(cnx);
			tableRegulContrat = new BRIDATOTableRegul_rappel_contrat(cnx);
			tableJourFerie = new BRIDATOTableJour_ferie(cnx);

			// Wrapped in Lazy so the parameter table is read once, on the first access to Value,
			// rather than during construction.
			parametresDossier = new Lazy<BRIDATOEnrParam_dossier[]>(() => new BRIDATOTableParam_dossier(cnx).RecupererTous());

			// getConnexionPaieSuperviseur is called only when the cabinet parameters are first
			// needed.
			parametresCabinet = new Lazy<BRIDATOEnrParam_cabinet[]>(
				() => new BRIDATOTableParam_cabinet(cnxDia.getConnexionPaieSuperviseur()).RecupererTous());

			tableVersMobilite = new BRIDATOTableVersement_mobilite(cnx);

			tableAdhesionEtab = new BRIDATOTableAdhesion_etab(cnx);

			tableHeuresContingentees = new BRIDATOTableHeures_contingentees(cnx);
			tableDonneesMensuelles = new BRIDATOTableDonnees_mensuelles_manuelles(cnx);
			tableAvanceSaisieSalaire = new BRIDATOTableAvance_saisie_salaire(cnx);
			tableRegleOrganisme = new BRIDATOTableRegle_organisme(cnx);
			tableEltRegleParam = new BRIDATOTableElt_regle_param(cnx);
			tableTaxe = new BRIDATOTableTaxe(cnx);
			tableEvtPeriode = new BRIDATOTableEvt_periode(cnx);
			tableRttSuivi = new BRIDATOTableRtt_suivi(cnx);

			tableEltRegleDonnees = new BRIDATOTableElt_regle_donnees(cnx);

			tableHeureContrat = new BRIDATOTableHeure_contrat(cnx);
			tableHeureEtablissement = new BRIDATOTableHeure_etablissement(cnx);
			tableHeureParametrage = new BRIDATOTableHeure_parametrage(cnx);

			tableReferentielValeurContrat = new BRIDATOTableReferentiel_valeur_contrat(cnx);

			tableChequesVacances = new BRIDATOTableCheques_vacances(cnx);
			tableChequesVacancesContrat = new BRIDATOTableCheques_vacances_contrat(cnx);

			metierEvtTraite = new BRIDATOMetierEvenement_traite(cnxDia);

			// Starts empty for each instance.
			chequeRegle = new List<BRIDATOEnrRegle_contrat>();

			tableHeureReposAdditionnel = new BRIDATOTableHeure_repos_additionnel(cnx);
			tableInfoContratPeriode = new BRIDATOTableInfo_contrat_periode(cnx);

			tableReglesConvActives = new BRIDATOTableRegles_conv_actives(cnx);

			tableEltRegulCotis = new BRIDATOTableElement_regul_cotisation(cnx);
			tableRegulAdhesion = new BRIDATOTableRegul_rappel_paie_adhesion(cnx);
			tableValFraisProPerso = new BRIDATOTableValeur_frais_pro_perso(cnx);

			metierAnciennete = new BRIDATOMetierAnciennete(cnxDia);
			tableEffectifAnnuel = new BRIDATOTableEffectif_annuel(cnx);

			metierActivites = new BRIDATOMetierActivite(cnxDia);

			tablePC = new BRIDATOTableParametre_conventionnel(cnxCommun);

			tableValeurAnterieureSaisie = new BRIDATOTableValeur_anterieure_saisie(cnx);

			tableModulationChomage = new BRIDATOTableModulation_chomage(cnx);

			tableDonneesMensuellesExclues = new BRIDATOTableDonnees_mensuelles_adhesions_exclues(cnx);

			tableBulletinAnnuleOublie = new BRIDATOTableBulletins_annules_ou_oublies(cnx);

			tableEltComposant = new BRIDATOTableElt_composant(cnx);
			tableConditionCritere = new BRIDATOTableCondition_critere(cnx);

			tableMotifEvtCourrier = new BRIDATOTableMotif_evt_courrier(cnx);
			tableEvtAcquisitionCP = new BRIDATOTableEvt_acquisition_cp(cnx);

			tableHoraireContrat = new BRIDATOTableHoraire_contrat(cnx);
			tableHoraireEtablissement = new BRIDATOTableHoraire_etab(cnx);
			tableHoraires = new BRIDATOTableHoraire(cnx);
			tableHoraireHeureTheoriques = new BRIDATOTableHoraire_heure_theo(cnx);
			tableParametrageRegleConv = new BRIDATOTableParametrage_regle_conv(cnx);

			// The first read of memoiresDossier also forces parametresDossier to load, because the
			// factory reads its Value.
			memoiresDossier = new Lazy<IEnumerable<MemoireBulletin>>(() => ChargementMemoire.ChargerMemoireDossier(parametresDossier.Value));

			tableCumulsSaisis = new BRIDATOTableCumuls_saisis(cnx);
			tableCumulsSaisieElements = new BRIDATOTableColonnes_saisie_cumul_elements(cnxCommun);
		}

		public override string LibelleTraitement => "préparation au calcul de bulletin";

		/// <summary>
		/// Returns true early when VerifierAvancementDossier refuses the record; the lambda given
		/// to it clears bBulletinACalculer. In that case no contract is read and the finally block
		/// is not reached.
		/// </summary>
		protected override bool ExecuterInterne(BRIDATOEnrAvancement_dossier avanc)
		{
			if (!VerifierAvancementDossier(avanc, "d'un calcul de bulletin", a => a.bBulletinACalculer = false)) return true;

			// Exact DateTime equality: with a pay period of month M, only a progress period equal
			// to M plus one month counts as pay preparation for the next period.
			var estPrepaPaiePourPeriodeSuivante = avanc.Periode == RecupererPeriodePaie().AddMonths(1);

			// With pay preparation the ceiling state is BLOQUE_PREPA_PAIE, otherwise BLOQUE.
			var etatMax = estPrepaPaiePourPeriodeSuivante ? BRIDATOEnrContrat.EtatContrat.BLOQUE_PREPA_PAIE : BRIDATOEnrContrat.EtatContrat.BLOQUE;

			var etatInit = GetEtatInitPrepaPaie(estPrepaPaiePourPeriodeSuivante);

			try
			{
				// State given to contracts whose calculation completes, depending on the same
				// flag.
				var etatCalcul = estPrepaPaiePourPeriodeSuivante ? BRIDATOEnrContrat.EtatContrat.TERMINE_PREPA_PAIE : BRIDATOEnrContrat.EtatContrat.TERMINE_PERIODE;

				// Next state for a successful contract: CALCULE in pay preparation, EN_COURS
				// otherwise.
				var etatNextOK = estPrepaPaiePourPeriodeSuivante ? BRIDATOEnrContrat.EtatContrat.CALCULE : BRIDATOEnrContrat.EtatContrat.EN_COURS;

				// For a period starting on the first of a month, this limit is the first of the
				// following month.
				var dateLimiteDebutContrat = avanc.Periode.AddMonths(1);

				// The template record filters on Etat only. The strict comparison keeps contracts
				// entered before the limit, and OrderBy processes the earliest entry date first.
				// The Where and OrderBy are deferred, so they run when CalculerPrepaPaieEtBulletin
				// enumerates contrats.
				var contrats = tableContrat.RecupererParFiltre(new BRIDATOEnrContrat { Etat = etatInit })
					.Where(c => dateLimiteDebutContrat > c.DateEntree)
					.OrderBy(c => c.DateEntree);

				return CalculerPrepaPaieEtBulletin(contrats, avanc, etatCalcul, etatNextOK, etatMax);
			}
			finally
			{
				// Runs even when the calculation throws, but is skipped after cancellation, so a
				// cancelled run leaves the progress record as it was.
				if (!cancellationToken.IsCancellationRequested)
					MettreAJourAvancement(avanc, etatInit);
			}
		}

		/// <summary>
		/// Returns one entry per distinct establishment among the contracts; an empty array gives
		/// an empty dictionary. Each contract's oEtablissement must be non-null.
		/// </summary>
		private Dictionary<int, BRIDATOHeureParam[]> RecupererHeuresParamsPourEtabs(BRIDATOEnrContrat[] contrats)
		{
			// Distinct ensures the Add below never meets a duplicate key, even when several
			// contracts share an establishment.
			var idsEtabs = contrats.Select(c => c.oEtablissement.idId).Distinct().ToArray();

			var heuresParamsParEtab = new Dictionary<int, BRIDATOHeureParam[]>();

			// Rows with idEtab 0 act as defaults. The inner join drops rows whose idHp matches no
			// parameter, and Id takes the establishment row id rather than the parameter id. The
			// query is not materialised, so it is re-evaluated on each loop iteration.
			var heuresDefautEtab = from he in tableHeureEtablissement.enregistrements
								   where he.idEtab == 0
								   join hp in tableHeureParametrage.enregistrements
								   on he.idHp equals hp.idId
								   select new BRIDATOHeureParam(hp) { Id = he.idId };

			foreach (var idEtab in idsEtabs)
			{
				// Same join restricted to the current establishment.
				var heuresEtab = (from he in tableHeureEtablissement.enregistrements
								  where he.idEtab == idEtab
								  join hp in tableHeureParametrage.enregistrements
								  on he.idHp equals hp.idId
								  select new BRIDATOHeureParam(hp) { Id = he.idId }).ToArray();

				// A default is kept only when no establishment entry has the same IdHt. Example:
				// establishment IdHt 3 and 5, defaults IdHt 3 and 4: only default 4 survives.
				var heuresDefautEtabRestantes = (from hp in heuresDefautEtab
												 where heuresEtab.All(th => th.IdHt != hp.IdHt)
												 select hp).ToArray();

				// Establishment entries come first, then the remaining defaults. In the example
				// this gives 3 and 5 from the establishment, then 4 from the defaults.
				var heuresEffectivesEtTheoriquesEtab = heuresEtab.Concat(heuresDefautEtabRestantes).ToArray();

				// An establishment with no rows of its own receives every default.
				heuresParamsParEtab.Add(idEtab, heuresEffectivesEtTheoriquesEtab);
			}

			return heuresParamsParEtab;
		}
	}
}
