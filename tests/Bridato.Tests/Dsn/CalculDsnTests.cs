using System;
using System.IO;
using System.Linq;
using System.Threading;
using Bridato.Tests.Metier;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Calcul.Cache;
using BRIDATO.PaieExpert.Calcul.Dossier.Bulletin;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.SQL;
using BridatoDsn.Contexte.Dossier;
using BridatoDsn.Entites.Autres.Dsn;
using BridatoDsn.Metier;
using Xunit;
using EtatDsn = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrDonnees_superviseur_dsn.EtatDsn;

namespace Bridato.Tests.Dsn
{
	/// <summary>
	/// The DSN of a period computed from the calculated payslips, as the server runs it for a queued row, then
	/// checked by the DSN control tool (stand-in stubs/dsn).
	/// </summary>
	public class CalculDsnTests : IDisposable
	{
		private const long IdDossier = 9400310;

		[Fact]
		public void Le_calcul_remplit_la_DSN_depuis_les_bulletins_et_un_constat_bloquant_la_met_en_erreur_de_controle()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_dsn_j3", IdDossier);
			// The cabinet of the file, sender of the DSN file the control tool checks.
			DossierDeTest.Executer($"DELETE FROM {DossierDeTest.BaseCommune}.ADRESSE WHERE ADR_ID = 9390");
			DossierDeTest.Executer($"INSERT INTO {DossierDeTest.BaseCommune}.ADRESSE (ADR_ID, ADR_CODE, ADR_NOM, ADR_SIRET, ADR_B_MORALE) VALUES (9390, 'cab_j3', 'Cabinet J3', '73282932000074', 1)");
			DossierDeTest.Executer($"UPDATE {DossierDeTest.BaseCommune}.ADRESSE SET ADR_SOC_ID = 9390, ADR_SIRET = '73282932000074' WHERE ADR_ID = @id", ("@id", IdDossier));
			cnxDia.SelectionnerAdresse(IdDossier);
			string commun = DossierDeTest.BaseCommune, paie = "paie_t_dsn_j3";
			DossierDeTest.Executer($"INSERT IGNORE INTO `{commun}`.RUBRIQUE (RUB_ID, RUB_LIB) VALUES (1000, 'Salaire de base'), (2000, 'Salaire brut'), (3000, 'Maladie'), (5105, 'Prélèvement à la source'), (9950, 'Net à payer')");
			DossierDeTest.Executer($"INSERT IGNORE INTO `{commun}`.PLAN_PAIE (PP_CODE, PP_LIB) VALUES ('PT03', 'Plan DSN')");
			DossierDeTest.Executer($"DELETE FROM `{commun}`.LIGNE_PLAN_PAIE WHERE PP_CODE = 'PT03'");
			DossierDeTest.Executer($"INSERT INTO `{commun}`.LIGNE_PLAN_PAIE (PP_CODE, RUB_ID) VALUES ('PT03', 1000), ('PT03', 2000), ('PT03', 5105), ('PT03', 9950)");
			// A URSSAF contribution with its contribution type code (CTP 100), which the contribution slip aggregates (base in whole euros).
			DossierDeTest.Executer($"INSERT INTO `{commun}`.LIGNE_PLAN_PAIE (PP_CODE, RUB_ID, LPP_CODE_SPEC, LPP_CODE_QUAL) VALUES ('PT03', 3000, '100', '920')");
			// The minimum wage (common variable 4), which the contract memories read.
			DossierDeTest.Executer($"DELETE FROM `{commun}`.VARIABLE WHERE VAR_I_CODE = 4");
			DossierDeTest.Executer($"INSERT INTO `{commun}`.VARIABLE (VAR_I_CODE, VAR_I_ANNEE, VAR_I_MOIS, VAR_LIB, VAR_R_BASE_SAL, VAR_R_TX_SAL, VAR_R_MT_SAL) VALUES (4, 2025, 1, 'SMIC', 151.67, 11.88, 1801.80)");
			// The DSN formulas the engine has for the remuneration's amount, the net to pay and the payment's net paid.
			DossierDeTest.Executer($"DELETE FROM `{commun}`.PARAMETRE_DSN WHERE PD_CODE IN ('S21.G00.51.013#001', 'S21.G00.58.004#03', 'S21.G00.50.004')");
			DossierDeTest.Executer($"INSERT INTO `{commun}`.PARAMETRE_DSN (PD_CODE, PD_DATE_DEBUT, PD_DATE_FIN, PD_LIB, PD_I_PHASE) VALUES ('S21.G00.51.013#001', '', '', 'Montant', 3), ('S21.G00.58.004#03', '', '', 'Montant', 3), ('S21.G00.50.004', '', '', 'Net versé', 3)");
			CacheCPaieBRIDATO.Invalider(cnxDia);

			// An employee with his NIR and a contract whose payslip is calculated: 151.67 h at 12.
			int idCtt = DossierDeTest.Contrat(cnxDia, "D001", "20250101");
			DossierDeTest.Executer($"UPDATE `{paie}`.SALARIE SET SAL_NIR = '1800175123456'");
			BRIDATOBddCnx cnx = cnxDia.GetConnexionPaieAdresseEnCours();
			BRIDATOTableContrat tableContrat = new BRIDATOTableContrat(cnx);
			BRIDATOEnrContrat contrat = tableContrat.SelectUnEnregistrement(idCtt);
			contrat.Etat = BRIDATOEnrContrat.EtatContrat.ValideSurM;
			contrat.sPpCode = "PT03";
			tableContrat.SauvegardeEnregistrement(contrat);
			new BRIDATOTableSalaire_de_base(cnx).SauvegardeEnregistrement(new BRIDATOEnrSalaire_de_base
			{
				idCtt = idCtt, sLibelle = "Salaire de base", dDatePeriode = DossierDeTest.Periode, sDateDeb = "20260101", sDateFin = "20261231", rBaseSal = 151.67, rTxSal = 12
			});
			// The establishment's adhesion to the URSSAF, with its payment details.
			int idEtab = new BRIDATOMetierEtablissement(cnxDia).RecupererEtablissements()[0].idId;
			DossierDeTest.Executer($"INSERT INTO `{paie}`.ORGANISME (ORG_ID, ORG_CODE, ORG_TYPE, ORG_SIRET, ORG_LIBELLE) VALUES (9001, '117', '14', '78861779300013', 'URSSAF')");
			DossierDeTest.Executer($"INSERT INTO `{paie}`.ADHESION (ADH_ID, ORG_ID, ADH_LIBELLE, ADH_DATE_DEB) VALUES (1, 9001, 'URSSAF', '20250101')");
			DossierDeTest.Executer($"INSERT INTO `{paie}`.ADHESION_ETAB (ADH_ID, ETAB_ID) VALUES (1, @etab)", ("@etab", idEtab));
			DossierDeTest.Executer($"INSERT INTO `{paie}`.INFO_PAIEMENT (ORG_ID, ETAB_ID, IP_I_PAIEMENT_PERIODICITE, IP_PAIEMENT_MODE) VALUES (9001, @etab, 1, '05')", ("@etab", idEtab));
			// A provident body (complementary body, type 09, known by its code) and its adhesion (contract, option, population), the contract affiliated through an adhesion line.
			DossierDeTest.Executer($"INSERT INTO `{paie}`.ORGANISME (ORG_ID, ORG_CODE, ORG_TYPE, ORG_SIRET, ORG_LIBELLE, ORG_CODE_DELEG) VALUES (9002, 'P0942', '09', '', 'Prévoyance', 'DLG01')");
			DossierDeTest.Executer($"INSERT INTO `{paie}`.ADHESION (ADH_ID, ORG_ID, ADH_LIBELLE, ADH_REFERENCE_CONTRAT, ADH_CODE_OPTION, ADH_CODE_POPULATION, ADH_DATE_DEB) VALUES (2, 9002, 'Prévoyance', 'CT-PREV-1', 'OPT1', 'CAD', '20250101')");
			DossierDeTest.Executer($"INSERT INTO `{paie}`.ADHESION_ETAB (ADH_ID, ETAB_ID) VALUES (2, @etab)", ("@etab", idEtab));
			DossierDeTest.Executer($"INSERT INTO `{paie}`.INFO_PAIEMENT (ORG_ID, ETAB_ID, IP_I_PAIEMENT_PERIODICITE, IP_PAIEMENT_MODE) VALUES (9002, @etab, 1, '05')", ("@etab", idEtab));
			DossierDeTest.Executer($"INSERT INTO `{paie}`.ADHESION_LIGNE (AL_ID, ADH_ID, AL_DATE_VALIDITE_DEB) VALUES (1, 2, '20250101')");
			DossierDeTest.Executer($"INSERT INTO `{paie}`.CONTRAT_ADHESION_LIGNE (CTT_ID, AL_ID) VALUES (@ctt, 1)", ("@ctt", idCtt));
			var superviseur = new BRIDATOMetierPaieSuperviseur(cnxDia);
			BRIDATOEnrAvancement_dossier avancement = superviseur.RecupererAvancementDossier(IdDossier, DossierDeTest.Periode) ?? new BRIDATOEnrAvancement_dossier { idAdr = (int)IdDossier, sPeriode = DossierDeTest.Periode };
			avancement.bBulletinACalculer = true;
			superviseur.SauvegarderAvancementDossier(avancement);
			Assert.True(new BoucleCalcul(cnxDia, CancellationToken.None, null).Executer(avancement));
			Assert.NotEmpty(new BRIDATOTableLigne_bulletin(cnx).enregistrements);

			// The DSN request of the period for the establishment, as the planning or the front end leaves it.
			string racine = AppContext.BaseDirectory;
			while (!File.Exists(Path.Combine(racine, "stubs", "dsn", "controle_dsn.py")))
				racine = Path.GetDirectoryName(racine.TrimEnd(Path.DirectorySeparatorChar));
			MetierDsn.OutilControle = "python3 " + Path.Combine(racine, "stubs", "dsn", "controle_dsn.py");
			var tableDsd = new BRIDATOTableDonnees_superviseur_dsn(cnx);
			var dsd = tableDsd.SauvegardeEnregistrement(new BRIDATOEnrDonnees_superviseur_dsn
			{
				idEtab = idEtab, sPeriode = DossierDeTest.Periode, sNature = NatureDsn.DSNMensuelle.EnChaine(), sType = TypeDsn.Mensuelle.EnChaine()
			});
			BRIDATOEnrDonnees_superviseur_dsn Calculer()
			{
				dsd = tableDsd.RecupererParFiltre(new BRIDATOEnrDonnees_superviseur_dsn { idId = dsd.idId }).Single();
				dsd.Etat = EtatDsn.EnCours;
				tableDsd.SauvegardeEnregistrement(dsd);
				avancement = superviseur.RecupererAvancementDossier(IdDossier, DossierDeTest.Periode);
				avancement.bDsnACalculer = true;
				superviseur.SauvegarderAvancementDossier(avancement);
				RalleVo.WindowsService.Program.TraiterBulletins(cnxDia, avancement, CancellationToken.None);
				Assert.False(superviseur.RecupererAvancementDossier(IdDossier, DossierDeTest.Periode).bDsnACalculer);
				return tableDsd.RecupererParFiltre(new BRIDATOEnrDonnees_superviseur_dsn { idId = dsd.idId }).Single();
			}

			var calculee = Calculer();
			Assert.Equal(EtatDsn.Calculee, calculee.Etat);
			var ctx = new MetierPaieAccesDonnees(null, cnxDia.getConnexionPaieDsnAdresseEnCours()).ContexteDossier;
			var dsn = Assert.Single(ctx.TableDsn.enregistrements);
			Assert.Equal(dsn.idId, calculee.idDsn);
			Assert.Equal(("01", "20260101"), (dsn.sNature, dsn.dDateMois));
			// The company and establishment of the file's SIRET (the client file's, not the payroll establishment's).
			Assert.Equal(("732829320", "00074"), (Assert.Single(ctx.TableEntreprise.enregistrements).sSiren, Assert.Single(ctx.TableEtablissement.enregistrements).sNic));
			Assert.Equal("1800175123456", Assert.Single(ctx.TableDeclarationSalarie.enregistrements).sNir);
			var declCnt = Assert.Single(ctx.TableDeclarationContrat.enregistrements);
			Assert.Equal(idCtt, declCnt.idCt);
			Assert.NotEmpty(ctx.TableAnciennete.enregistrements.Where(a => a.idDc == declCnt.idId));
			var versement = Assert.Single(ctx.TableVersement.enregistrements);
			Assert.Equal(1820.04, versement.rNetVerseCalc);
			Assert.Equal(1820.04, Assert.Single(ctx.TableRemuneration.enregistrements, r => r.idVer == versement.idId && r.sType == "001").rMontantCalc);
			Assert.Equal(1820.04, Assert.Single(ctx.TableEltRevenuNet.enregistrements, e => e.idVer == versement.idId).rMttCalc);
			Assert.Equal(new[] { "09", "14" }, ctx.TableDeclarationCaisse.enregistrements.Select(c => c.sType).OrderBy(t => t));
			// The provident adhesion (S21.G00.15) and the contract's affiliation to it (S21.G00.70) with its option and population.
			var adhPrev = Assert.Single(ctx.TableDeclarationContratCaisse.enregistrements, d => d.sReference == "CT-PREV-1");
			var affPrev = Assert.Single(ctx.TableAffiliationPrev.enregistrements);
			Assert.Equal((declCnt.idId, adhPrev.idId, "OPT1", "CAD"), (affPrev.idDc, affPrev.idDcc, affPrev.sOption, affPrev.sPopulation));
			var cotisation = Assert.Single(ctx.TableCotisationAgregee.enregistrements);
			Assert.Equal(("100", 1820d), (cotisation.sCode, cotisation.rAssMontantCalc));

			// A second contract of the same employee: his identity change is declared once.
			new BRIDATOMetierContrat(cnxDia).AjouterContrat(contrat.oSalarie.idId, idEtab, "20250101");
			// An invalid NIR: the control tool reports a blocking error, the DSN is in control error with the comment.
			DossierDeTest.Executer($"UPDATE `{paie}`.SALARIE SET SAL_NIR = '9800175123456'");
			var enErreur = Calculer();
			Assert.Equal(EtatDsn.ErreurControle, enErreur.Etat);
			Assert.StartsWith("Le contrôleur DSN a remonté 1 erreur(s)", enErreur.sCommentaire);
			// The identity change (S21.G00.31) holds the former NIR.
			Assert.Equal("1800175123456", Assert.Single(ctx.TableDeclarationModifSalarie.enregistrements).sNir);

			// A second contract affiliated through the same adhesion line has its own affiliation.
			DossierDeTest.Executer($"INSERT INTO `{paie}`.CONTRAT_ADHESION_LIGNE (CTT_ID, AL_ID) VALUES (@ctt, 1)", ("@ctt", DossierDeTest.Contrat(cnxDia, "D002", "20250101")));
			Calculer();
			ctx = new MetierPaieAccesDonnees(null, cnxDia.getConnexionPaieDsnAdresseEnCours()).ContexteDossier;
			Assert.Equal(2, ctx.TableDeclarationContrat.enregistrements.Count(d => d.idDsn == ctx.TableDsn.enregistrements.Max(x => x.idId) && ctx.TableAffiliationPrev.enregistrements.Any(a => a.idDc == d.idId)));

			// A contract affiliated (AFFILIATION) to an adhesion of the establishment to a body known by a fixed identifier (AG2R, 88): a recipient without affiliation.
			DossierDeTest.Executer($"INSERT INTO `{paie}`.ORGANISME (ORG_ID, ORG_CODE, ORG_TYPE, ORG_SIRET, ORG_LIBELLE) VALUES (9003, 'AG2R', '46', '', 'AG2R')");
			DossierDeTest.Executer($"INSERT INTO `{paie}`.ADHESION (ADH_ID, ORG_ID, ADH_LIBELLE, ADH_DATE_DEB) VALUES (3, 9003, 'AG2R', '20250101')");
			DossierDeTest.Executer($"INSERT INTO `{paie}`.ADHESION_ETAB (ADH_ID, ETAB_ID) VALUES (3, @etab)", ("@etab", idEtab));
			DossierDeTest.Executer($"INSERT INTO `{paie}`.INFO_PAIEMENT (ORG_ID, ETAB_ID, IP_I_PAIEMENT_PERIODICITE, IP_PAIEMENT_MODE) VALUES (9003, @etab, 1, '05')", ("@etab", idEtab));
			DossierDeTest.Executer($"INSERT INTO `{paie}`.AFFILIATION (CTT_ID, ADH_ID) VALUES (@ctt, 3)", ("@ctt", idCtt));
			Calculer();
			ctx = new MetierPaieAccesDonnees(null, cnxDia.getConnexionPaieDsnAdresseEnCours()).ContexteDossier;
			Assert.Single(ctx.TableDeclarationDestinataire.enregistrements, d => d.idDsn == ctx.TableDsn.enregistrements.Max(x => x.idId) && d.sCode == "88");

			// A notice period of the contract, and two taxes of the establishment, the first on a heading no tax code maps: the monthly
			// DSN carries the notice (S21.G00.63) and the tax liability that follows (S21.G00.44).
			DossierDeTest.Executer($"INSERT INTO `{paie}`.PREAVIS (CTT_ID, PRE_TYPE, PRE_DATE_DEB, PRE_DATE_FIN) VALUES (@ctt, '01', '20260105', '20260131')", ("@ctt", idCtt));
			DossierDeTest.Executer($"INSERT INTO `{paie}`.TAXE (TAX_ID, ETAB_ID, RUB_ID, TAX_B_ASSUJETTI) VALUES (1, @etab, 4999, 1), (2, @etab, 4915, 1)", ("@etab", idEtab));
			Calculer();
			ctx = new MetierPaieAccesDonnees(null, cnxDia.getConnexionPaieDsnAdresseEnCours()).ContexteDossier;
			Assert.Single(ctx.TablePreavis.enregistrements, p => p.idDsn == ctx.TableDsn.enregistrements.Max(x => x.idId) && p.idCt == idCtt);
			Assert.Contains(ctx.TableAssujettissementFiscal.enregistrements, a => a.sCode == "001");

			// The establishment is the head office, through which a second establishment pays its adhesion flagged as an
			// establishment contribution: the head office's DSN declares that adhesion (S21.G00.15).
			DossierDeTest.Executer($"UPDATE `{paie}`.ETABLISSEMENT SET ETAB_B_ENTREPRISE = 1 WHERE ETAB_ID = @etab", ("@etab", idEtab));
			DossierDeTest.Executer($"INSERT INTO `{paie}`.ETABLISSEMENT (ETAB_ID, ETAB_LIBELLE) VALUES (9100, 'E2')");
			DossierDeTest.Executer($"INSERT INTO `{paie}`.ORGANISME (ORG_ID, ORG_CODE, ORG_TYPE, ORG_SIRET, ORG_LIBELLE, ORG_CODE_DELEG) VALUES (9004, 'P0943', '09', '', 'Mutuelle', 'DLG02')");
			DossierDeTest.Executer($"INSERT INTO `{paie}`.ADHESION (ADH_ID, ORG_ID, ADH_LIBELLE, ADH_REFERENCE_CONTRAT, ADH_DATE_DEB, ADH_B_COTISATION_ETAB) VALUES (4, 9004, 'Mutuelle', 'CT-MUT-1', '20250101', 1)");
			DossierDeTest.Executer($"INSERT INTO `{paie}`.ADHESION_ETAB (ADH_ID, ETAB_ID) VALUES (4, 9100)");
			DossierDeTest.Executer($"INSERT INTO `{paie}`.INFO_PAIEMENT (ORG_ID, ETAB_ID, IP_I_PAIEMENT_PERIODICITE, IP_PAIEMENT_MODE) VALUES (9004, 9100, 1, '05')");
			Calculer();
			ctx = new MetierPaieAccesDonnees(null, cnxDia.getConnexionPaieDsnAdresseEnCours()).ContexteDossier;
			Assert.Contains(ctx.TableDeclarationContratCaisse.enregistrements, d => d.sReference == "CT-MUT-1");
		}

		/// <summary>
		/// The calculation opens connections on the file's three databases and the common one: the idle ones go back
		/// to the server, so the tests that follow find free connections.
		/// </summary>
		public void Dispose() => MySqlConnector.MySqlConnection.ClearAllPools();
	}
}
