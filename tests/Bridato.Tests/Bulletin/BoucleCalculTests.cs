/*
 * Tests of BoucleCalcul on a test client file. Each test builds the file with DossierAvecContrats:
 * rubrics, plan PT01 and the minimum wage in the common base, then two contracts with base salary
 * and monthly bonus in the pay base. It then queues the period through Avancement, runs
 * BoucleCalcul.Executer once or several times, and reads back payslips, payslip lines, supervision
 * rows, contract states and the progress flag. Each test passes its own file code, so each writes
 * to its own pay base "paie_" + code while sharing IdDossier and the common base.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Calcul.Cache;
using BRIDATO.PaieExpert.Calcul.Dossier.Bulletin;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.SQL;
using Bridato.Tests.Metier;
using System.Linq;
using System.Threading;
using Xunit;

namespace Bridato.Tests.Bulletin
{
	/// <summary>
	/// Payroll preparation and payslips of a queued client file, through the engine stand-in, as the
	/// calculation server runs them.
	/// </summary>
	public class BoucleCalculTests
	{
		/// <summary>
		/// The same file id serves every test: it is used to open the file, to create or fetch the
		/// progress row in Avancement, and to check bBulletinACalculer afterwards.
		/// </summary>
		private const long IdDossier = 9400002;

		/// <summary>
		/// A client file with two contracts validated for its pay period, each with its base salary
		/// (151.67 h at the given hourly rate) and its bonus entered for the month (a reference value read
		/// by a rule of the establishment); the common pay plan holds base salary, bonus, gross and net.
		/// </summary>
		private static (BRIDATOBddDiaClientCnx, int[]) DossierAvecContrats(string code, double[] tauxHoraires, string[] primes)
		{
			// Opens the file for this code; the SQL that follows targets the shared common base
			// and the pay base named "paie_" + code.
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir(code, IdDossier);
			string commun = DossierDeTest.BaseCommune, paie = "paie_" + code;
			// INSERT IGNORE keeps rubrics already created by another test in the shared common
			// base instead of failing on them.
			DossierDeTest.Executer($"INSERT IGNORE INTO `{commun}`.RUBRIQUE (RUB_ID, RUB_LIB) VALUES (1000, 'Salaire de base'), (1100, 'Prime'), (2000, 'Salaire brut'), (9950, 'Net à payer')");
			DossierDeTest.Executer($"INSERT IGNORE INTO `{commun}`.PLAN_PAIE (PP_CODE, PP_LIB) VALUES ('PT01', 'Plan de test')");
			// The plan's lines are deleted before being inserted again, so PT01 holds exactly
			// these four rubrics whichever test ran first.
			DossierDeTest.Executer($"DELETE FROM `{commun}`.LIGNE_PLAN_PAIE WHERE PP_CODE = 'PT01'");
			DossierDeTest.Executer($"INSERT INTO `{commun}`.LIGNE_PLAN_PAIE (PP_CODE, RUB_ID) VALUES ('PT01', 1000), ('PT01', 1100), ('PT01', 2000), ('PT01', 9950)");
			// The minimum wage (common variable 4), which the contract memories read.
			DossierDeTest.Executer($"DELETE FROM `{commun}`.VARIABLE WHERE VAR_I_CODE = 4");
			// Variable 4 is deleted and then inserted again with these values, so each test starts
			// from a single row for it.
			DossierDeTest.Executer($"INSERT INTO `{commun}`.VARIABLE (VAR_I_CODE, VAR_I_ANNEE, VAR_I_MOIS, VAR_LIB, VAR_R_BASE_SAL, VAR_R_TX_SAL, VAR_R_MT_SAL) VALUES (4, 2025, 1, 'SMIC', 151.67, 11.88, 1801.80)");
			// Called once the common tables are written and before any run; the error test calls
			// it again after adding PT02.
			CacheCPaieBRIDATO.Invalider(cnxDia);

			// The returned ids are kept in this order; tauxHoraires[i] and primes[i] are matched
			// to contracts[i] by position.
			int[] contrats = { DossierDeTest.Contrat(cnxDia, "B001", "20250101"), DossierDeTest.Contrat(cnxDia, "B002", "20250601") };
			BRIDATOBddCnx cnx = cnxDia.GetConnexionPaieAdresseEnCours();
			BRIDATOTableContrat tableContrat = new BRIDATOTableContrat(cnx);
			foreach (int id in contrats)
			{
				// Each contract is reloaded, set to ValideSurM on plan PT01 and saved, which
				// queues it for the calculation.
				BRIDATOEnrContrat contrat = tableContrat.SelectUnEnregistrement(id);
				contrat.Etat = BRIDATOEnrContrat.EtatContrat.ValideSurM;
				contrat.sPpCode = "PT01";
				tableContrat.SauvegardeEnregistrement(contrat);
			}
			// One base salary per contract, 151.67 hours at tauxHoraires[i]; for example 10
			// becomes 12 after the two raises in the first test, giving 1820.04.
			new BRIDATOTableSalaire_de_base(cnx).SauvegardeEnregistrements(contrats.Select((id, i) => new BRIDATOEnrSalaire_de_base
			{
				idCtt = id, sLibelle = "Salaire de base", dDatePeriode = DossierDeTest.Periode, sDateDeb = "20260101", sDateFin = "20261231", rBaseSal = 151.67, rTxSal = tauxHoraires[i]
			}).ToArray());

			// Bonus rule of the establishment: its employee amount is the reference value entered for the contract.
			int idEtab = new BRIDATOMetierEtablissement(cnxDia).RecupererEtablissements()[0].idId;
			// Reference 1 holds the bonus; rule 1 posts to rubric 1100 and is attached to the
			// first establishment returned.
			DossierDeTest.Executer($"INSERT INTO `{paie}`.REFERENCE (REF_ID, REF_LIBELLE) VALUES (1, 'Prime du mois')");
			DossierDeTest.Executer($"INSERT INTO `{paie}`.REGLE (REG_ID, REG_LIBELLE, REG_LIB_BUL, REG_I_CODE) VALUES (1, 'Prime', 'Prime', 1100)");
			DossierDeTest.Executer($"INSERT INTO `{paie}`.REGLE_ETABLISSEMENT (REG_ID, ETAB_ID) VALUES (1, @etab)", ("@etab", idEtab));
			// The rule's element of type 3 has a component that reads reference 1, so the bonus
			// amount comes from the entered value.
			DossierDeTest.Executer($"INSERT INTO `{paie}`.ELT_REGLE_CALCUL (ELT_ID, REG_ID, ELT_I_TYPE) VALUES (1, 1, 3)");
			DossierDeTest.Executer($"INSERT INTO `{paie}`.ELT_COMPOSANT (ELT_ID, REF_ID) VALUES (1, 1)");
			// One reference value per contract for the test period; for example "100" for the
			// first contract and "250" for the second.
			for (int i = 0; i < contrats.Length; i++)
				DossierDeTest.Executer($"INSERT INTO `{paie}`.VALEUR_REFERENCE (REF_ID, VR_PERIODE, CTT_ID, VR_VALEUR) VALUES (1, @periode, @ctt, @valeur)",
					("@periode", DossierDeTest.Periode), ("@ctt", contrats[i]), ("@valeur", primes[i]));
			return (cnxDia, contrats);
		}

		/// <summary>
		/// The file's progress row of the period, flagged for payslips as the front end queues it.
		/// </summary>
		private static BRIDATOEnrAvancement_dossier Avancement(BRIDATOBddDiaClientCnx cnxDia, string periode)
		{
			// Fetches the file's row for the period, or creates one when none exists, then flags
			// it for payslips and saves it, so every call queues the period again.
			BRIDATOMetierPaieSuperviseur superviseur = new BRIDATOMetierPaieSuperviseur(cnxDia);
			BRIDATOEnrAvancement_dossier avancement = superviseur.RecupererAvancementDossier(IdDossier, periode) ?? new BRIDATOEnrAvancement_dossier { idAdr = (int)IdDossier, sPeriode = periode };
			avancement.bBulletinACalculer = true;
			superviseur.SauvegarderAvancementDossier(avancement);
			return avancement;
		}

		/// <summary>
		/// element is 1-based: 1 selects rMt1 and 7 selects rMt7. Single throws when the payslip
		/// has no line or several lines on the rubric.
		/// </summary>
		private static double Montant(BRIDATOEnrLigne_bulletin[] lignes, BRIDATOEnrBulletin bulletin, int rubrique, int element)
		{
			BRIDATOEnrLigne_bulletin ligne = lignes.Single(l => l.idBul == bulletin.idId && l.idRub == rubrique);
			return new[] { ligne.rMt1, ligne.rMt2, ligne.rMt3, ligne.rMt4, ligne.rMt5, ligne.rMt6, ligne.rMt7 }[element - 1];
		}

		[Fact]
		public void ChaqueContratASonBulletinSelonSonSalaireEtSaPrimeEtLeDrapeauEstLeve()
		{
			(BRIDATOBddDiaClientCnx cnxDia, int[] contrats) = DossierAvecContrats("t_bul_bc", new[] { 10d, 18d }, new[] { "100", "250" });
			// Only the last run's result is kept and checked.
			bool fini = false;
			// Three runs, the rates raised by 1 and the contracts validated again before the second and third.
			for (int passage = 0; passage < 3; passage++)
			{
				// Before the second and third runs, every base rate gains 1 and every contract
				// returns to state 10. The rates end at 12 and 20, and each run recalculates both
				// contracts.
				if (passage > 0)
					DossierDeTest.Executer("UPDATE paie_t_bul_bc.SALAIRE_DE_BASE SET SDB_R_TX_SAL = SDB_R_TX_SAL + 1; UPDATE paie_t_bul_bc.CONTRAT SET CTT_I_ETAT = 10");
				// Each run uses a new BoucleCalcul and a progress row flagged again by Avancement.
				fini = new BoucleCalcul(cnxDia, CancellationToken.None, null).Executer(Avancement(cnxDia, DossierDeTest.Periode));
			}

			BRIDATOBddCnx cnx = cnxDia.GetConnexionPaieAdresseEnCours();
			BRIDATOEnrBulletin[] bulletins = new BRIDATOTableBulletin(cnx).enregistrements;
			BRIDATOEnrLigne_bulletin[] lignes = new BRIDATOTableLigne_bulletin(cnx).enregistrements;
			BRIDATOEnrBulletin premier = bulletins.Single(b => b.idCtt == contrats[0]), second = bulletins.Single(b => b.idCtt == contrats[1]);
			Assert.True(fini);
			// Two payslips after three runs: a rerun for the same period does not add payslips.
			Assert.Equal(2, bulletins.Length);
			// 151.67 × 12 = 1820.04 in element 3 of the base salary rubric.
			Assert.Equal(1820.04, Montant(lignes, premier, 1000, 3));
			Assert.Equal(100d, Montant(lignes, premier, 1100, 3));
			// Gross: 1820.04 + 100 bonus = 1920.04.
			Assert.Equal(1920.04, Montant(lignes, premier, 2000, 3));
			// 151.67 × 20 = 3033.40.
			Assert.Equal(3033.40, Montant(lignes, second, 1000, 3));
			// Net in element 7: 3033.40 + 250 = 3283.40.
			Assert.Equal(3283.40, Montant(lignes, second, 9950, 7));
			BRIDATOEnrDonnees_superviseur_bulletin[] supervision = new BRIDATOTableDonnees_superviseur_bulletin(cnx).enregistrements;
			// Each contract's supervision row points to that contract's payslip, compared in
			// contract order.
			Assert.Equal(new[] { premier.idId, second.idId }, contrats.Select(c => supervision.Single(d => d.idCtt == c).idBul));
			// Once calculated, every contract is EN_COURS and the progress flag is cleared.
			Assert.All(new BRIDATOTableContrat(cnx).enregistrements, c => Assert.Equal(BRIDATOEnrContrat.EtatContrat.EN_COURS, c.Etat));
			Assert.False(new BRIDATOMetierPaieSuperviseur(cnxDia).RecupererAvancementDossier(IdDossier, DossierDeTest.Periode).bBulletinACalculer);
		}

		[Fact]
		public void UneErreurDuMoteurMetLeBulletinDuContratEnErreurAvecSonMessage()
		{
			(BRIDATOBddDiaClientCnx cnxDia, int[] contrats) = DossierAvecContrats("t_bul_er", new[] { 12d, 20d }, new[] { "100", "250" });
			// The second contract's pay plan has no rubric: the engine refuses its payslip.
			DossierDeTest.Executer($"INSERT IGNORE INTO `{DossierDeTest.BaseCommune}`.PLAN_PAIE (PP_CODE, PP_LIB) VALUES ('PT02', 'Plan vide')");
			// Invalidated after PT02 is written to the common base; the second contract is then
			// moved to the empty plan in the pay base.
			CacheCPaieBRIDATO.Invalider(cnxDia);
			DossierDeTest.Executer("UPDATE `paie_t_bul_er`.CONTRAT SET PP_CODE = 'PT02' WHERE CTT_ID = @id", ("@id", contrats[1]));
			// A third contract whose employee has no civility: his checks stop its payslip.
			int idSansCivilite = DossierDeTest.Contrat(cnxDia, "B003", "20250101");
			// B003 gets an empty title and is queued like the others, on the full plan PT01.
			DossierDeTest.Executer("UPDATE `paie_t_bul_er`.SALARIE SET SAL_TITRE = '' WHERE SAL_MATRICULE = 'B003'; UPDATE `paie_t_bul_er`.CONTRAT SET CTT_I_ETAT = 10, PP_CODE = 'PT01' WHERE CTT_ID = @id", ("@id", idSansCivilite));
			// A fourth contract notified of its end (reason 043) before its exit date is entered: its payslip is computed.
			int idNotifie = DossierDeTest.Contrat(cnxDia, "B004", "20250101");
			// B004 has end reason 043 and a break notification date but no exit date.
			DossierDeTest.Executer("UPDATE `paie_t_bul_er`.CONTRAT SET CTT_I_ETAT = 10, PP_CODE = 'PT01', CTT_MOTIF_FIN = '043', CTT_DATE_NOTIF_RUPTURE = '20260115' WHERE CTT_ID = @id", ("@id", idNotifie));
			BRIDATOEnrAvancement_dossier avancement = Avancement(cnxDia, DossierDeTest.Periode);

			new BoucleCalcul(cnxDia, CancellationToken.None, null).Executer(avancement);

			BRIDATOBddCnx cnx = cnxDia.GetConnexionPaieAdresseEnCours();
			BRIDATOEnrDonnees_superviseur_bulletin enErreur = new BRIDATOTableDonnees_superviseur_bulletin(cnx).enregistrements.Single(d => d.idCtt == contrats[1]);
			// The empty-plan contract's row is in error, its comment names PT02, and the contract
			// is BLOQUE.
			Assert.Equal(BRIDATOEnrDonnees_superviseur_bulletin.EtatBulletin.erreur, enErreur.EtatBull);
			Assert.Contains("PT02", enErreur.sCommentaire);
			Assert.Equal(BRIDATOEnrContrat.EtatContrat.BLOQUE, new BRIDATOTableContrat(cnx).SelectUnEnregistrement(contrats[1]).Etat);
			// The first contract still gets exactly one payslip, so one contract's error does not
			// stop the others.
			Assert.Single(new BRIDATOTableBulletin(cnx).enregistrements, b => b.idCtt == contrats[0]);
			// The employee checks put B003 in error with both messages, and no payslip is written
			// for it.
			BRIDATOEnrDonnees_superviseur_bulletin sansCivilite = new BRIDATOTableDonnees_superviseur_bulletin(cnx).enregistrements.Single(d => d.idCtt == idSansCivilite);
			Assert.Equal(BRIDATOEnrDonnees_superviseur_bulletin.EtatBulletin.erreur, sansCivilite.EtatBull);
			Assert.Contains("Le salarié présente des erreurs", sansCivilite.sCommentaire);
			Assert.Contains("Civilité du salarié manquante.", sansCivilite.sCommentaire);
			Assert.DoesNotContain(new BRIDATOTableBulletin(cnx).enregistrements, b => b.idCtt == idSansCivilite);
			// The notified contract gets exactly one payslip.
			Assert.Single(new BRIDATOTableBulletin(cnx).enregistrements, b => b.idCtt == idNotifie);
		}

		[Fact]
		public void UnBulletinAnnuleEstContrePasseSurLesRubriquesAppariees()
		{
			(BRIDATOBddDiaClientCnx cnxDia, int[] contrats) = DossierAvecContrats("t_bul_an", new[] { 12d, 20d }, new[] { "100", "250" });
			// The first run creates the payslips to which the rubric 2466 line is then added.
			new BoucleCalcul(cnxDia, CancellationToken.None, null).Executer(Avancement(cnxDia, DossierDeTest.Periode));
			// The first contract's payslip has a line on rubric 2466 and is cancelled in its period.
			DossierDeTest.Executer("INSERT INTO `paie_t_bul_an`.LIGNE_BULLETIN (BUL_ID, RUB_ID, LB_R_MT_3) SELECT BUL_ID, 2466, 40 FROM `paie_t_bul_an`.BULLETIN WHERE CTT_ID = @ctt", ("@ctt", contrats[0]));
			// The cancellation row is recorded for the test period, and the contracts return to
			// state 10 so the second run processes them again.
			DossierDeTest.Executer("INSERT INTO `paie_t_bul_an`.BULLETINS_ANNULES_OU_OUBLIES (CTT_ID, BAO_PERIODE_BULLETIN_ANNULATION) VALUES (@ctt, @periode); UPDATE `paie_t_bul_an`.CONTRAT SET CTT_I_ETAT = 10", ("@ctt", contrats[0]), ("@periode", DossierDeTest.Periode));

			new BoucleCalcul(cnxDia, CancellationToken.None, null).Executer(Avancement(cnxDia, DossierDeTest.Periode));

			// Its reversal moves the line to the paired rubric 2470.
			BRIDATOEnrLigne_bulletin[] lignes = new BRIDATOTableLigne_bulletin(cnxDia.GetConnexionPaieAdresseEnCours()).enregistrements;
			// Exactly one line on 2470, with the opposite of the 40 entered on 2466.
			Assert.Equal(-40d, Assert.Single(lignes, l => l.idRub == 2470).rMt3);
		}

		[Fact]
		public void LAnnulationDUnCongePayeReprendLesJoursAnticipesAuTauxDeLaProvisionEnCours()
		{
			(BRIDATOBddDiaClientCnx cnxDia, int[] contrats) = DossierAvecContrats("t_bul_cp", new[] { 12d, 20d }, new[] { "100", "250" });
			// Paid leave (code 1) in December, 5 days of it taken in advance on the current provision, cancelled in January.
			DossierDeTest.Executer("INSERT INTO `paie_t_bul_cp`.EVENEMENTS (EVTS_ID, CTT_ID, ET_CODE, EVTS_I_ETAT, EVTS_DATE_DEB, EVTS_DATE_FIN, EVTS_I_ID_LIE, EVTS_DATE_RATTACHEMENT) VALUES " +
				"(1, @ctt, '1', 3, '20251215', '20251219', 0, ''), (2, @ctt, '125', 3, '20251215', '20251219', 1, '20260101'); " +
				"INSERT INTO `paie_t_bul_cp`.EVENEMENT_DUREE (EVTS_ID, CTT_ID, EVD_PERIODE_CALCUL, EVD_R_DUREE, EVD_R_DUREE3) VALUES (1, @ctt, '202512', 5, 5)", ("@ctt", contrats[0]));
			// December's payslip: the 5 days taken (1947) and the N-1, N and current provisions (9006, 9007, 9008).
			DossierDeTest.Executer("INSERT INTO `paie_t_bul_cp`.BULLETIN (BUL_ID, CTT_ID, BUL_DATE_DEB, BUL_DATE_FIN) VALUES (1, @ctt, '20251201', '20251231'); " +
				"INSERT INTO `paie_t_bul_cp`.LIGNE_BULLETIN (BUL_ID, RUB_ID, LB_R_MT_1, LB_R_MT_3, LB_R_MT_7, LB_R_MT_9) VALUES (1, 1947, -5, -500, 0, 0), (1, 9006, 0, 0, 90, 0), (1, 9007, 0, 0, 95, 0), (1, 9008, 0, 0, 100, 110)", ("@ctt", contrats[0]));

			// One run on the test period processes the leave cancelled after December's payslip.
			new BoucleCalcul(cnxDia, CancellationToken.None, null).Executer(Avancement(cnxDia, DossierDeTest.Periode));

			// The days taken in advance are valued at the rate of the current provision 9008: 5 × 110.
			BRIDATOEnrElement_regul_rappel[] elements = new BRIDATOTableElement_regul_rappel(cnxDia.GetConnexionPaieAdresseEnCours()).enregistrements;
			// The 110 is element 9 of the 9008 line, not the 100 in its element 7; 5 days × 110
			// gives 550, posted negative.
			Assert.Equal(-550d, Assert.Single(elements, e => e.sLibelle == "Régul. 20251201 Indemnité CP Anticipé").rMontant);
		}

		[Fact]
		public void UneLigneDUnePeriodeNiEnCoursNiSuivanteEstRefusee()
		{
			(BRIDATOBddDiaClientCnx cnxDia, int[] contrats) = DossierAvecContrats("t_bul_pe", new[] { 12d, 20d }, new[] { "100", "250" });
			// The progress row is queued for 202603 rather than for DossierDeTest.Periode.
			BRIDATOEnrAvancement_dossier avancement = Avancement(cnxDia, "202603");

			bool fini = new BoucleCalcul(cnxDia, CancellationToken.None, null).Executer(avancement);

			BRIDATOBddCnx cnx = cnxDia.GetConnexionPaieAdresseEnCours();
			// The run still reports finished, yet no payslip is written, the flag is cleared and
			// every contract stays ValideSurM.
			Assert.True(fini);
			Assert.Empty(new BRIDATOTableBulletin(cnx).enregistrements);
			Assert.False(new BRIDATOMetierPaieSuperviseur(cnxDia).RecupererAvancementDossier(IdDossier, "202603").bBulletinACalculer);
			Assert.All(new BRIDATOTableContrat(cnx).enregistrements, c => Assert.Equal(BRIDATOEnrContrat.EtatContrat.ValideSurM, c.Etat));
		}
	}
}
