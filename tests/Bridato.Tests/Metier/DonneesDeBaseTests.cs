/*
 * Exercises the business classes for employees, establishments, collective agreements, contracts,
 * usage rules and additional rest hours, each test on a client file with its own name and address
 * id. Each test writes through a business class and reads back through the same class or another,
 * checking stored values, contract states derived from entry dates, refusals raised as exceptions,
 * and rows that must survive or vanish after a save.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Metier.Entites;
using System.Linq;
using Xunit;

namespace Bridato.Tests.Metier
{
	/// <summary>
	/// Master data kept through the business classes the front end calls, on a client file
	/// whose pay period is DossierDeTest.Periode (January 2026).
	/// </summary>
	public class DonneesDeBaseTests
	{
		[Fact]
		public void SalarieEtablissementConventionEtContratSEnregistrentEtSeRelisent()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_met_dob", 9300001);
			BRIDATOMetierSalarie metierSalarie = new BRIDATOMetierSalarie(cnxDia);
			BRIDATOMetierEtablissement metierEtablissement = new BRIDATOMetierEtablissement(cnxDia);

			int idSalarie = metierSalarie.AjouterSalarie(new BRIDATOSalarie { sMatricule = "M001", sTitre = "01", sPrenom = "Anne", sNomNaissance = "MARTIN", dDateNaissance = "19800102" });
			BRIDATOEtablissement etablissement = metierEtablissement.SauvegarderEtablissement(new BRIDATOEtablissement { sLibelle = "Atelier", sNic = "00039" });
			// The agreement is flagged as the establishment's default; the contract created next
			// is given no agreement, yet the assertion below expects it to carry code 1486.
			new BRIDATOMetierConventionCollective(cnxDia).SauvegarderConventionCollective(new BRIDATOConventionCollective { sCode = "1486", sPcCode = "1486A", idEtab = etablissement.idId, bDefaut = true });
			int idContrat = new BRIDATOMetierContrat(cnxDia).AjouterContrat(idSalarie, etablissement.idId, "20260115");

			Assert.Equal("MARTIN", metierSalarie.RecupererSalarieEnEntite(idSalarie).sNomNaissance);
			Assert.Equal("00039", metierEtablissement.RecupererEtablissement(etablissement.idId).sNic);
			BRIDATOEnrContrat contrat = new BRIDATOMetierContrat(cnxDia).RecupererContrat(idContrat);
			Assert.Equal(idSalarie, contrat.oSalarie.idId);
			Assert.Equal("1486", contrat.sConvCol);
		}

		[Fact]
		public void LEtatDUnNouveauContratSuitSaDateDEntree()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_met_ctt", 9300002);
			int idSalarie = new BRIDATOMetierSalarie(cnxDia).AjouterSalarie(new BRIDATOSalarie { sMatricule = "M002", sNomNaissance = "DURAND" });
			int idEtab = new BRIDATOMetierEtablissement(cnxDia).RecupererEtablissements().First().idId;
			BRIDATOMetierContrat metierContrat = new BRIDATOMetierContrat(cnxDia);

			// The pay period is January. An entry inside it gives NonTraite, an entry the
			// following month gives Attente, and an entry three months on gives EnPreparation. An
			// empty entry date must be refused.
			Assert.Equal(BRIDATOEnrContrat.EtatContrat.NonTraite, metierContrat.RecupererContrat(metierContrat.AjouterContrat(idSalarie, idEtab, "20260110")).Etat);
			Assert.Equal(BRIDATOEnrContrat.EtatContrat.Attente, metierContrat.RecupererContrat(metierContrat.AjouterContrat(idSalarie, idEtab, "20260201")).Etat);
			Assert.Equal(BRIDATOEnrContrat.EtatContrat.EnPreparation, metierContrat.RecupererContrat(metierContrat.AjouterContrat(idSalarie, idEtab, "20260401")).Etat);
			Assert.Throws<BRIDATO.Util.BRIDATOException>(() => metierContrat.AjouterContrat(idSalarie, idEtab, ""));
		}

		[Fact]
		public void UnSalarieDontLeSeulContratCourtEncoreNEstPasSupprime()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_met_del", 9300010);
			BRIDATOMetierSalarie metierSalarie = new BRIDATOMetierSalarie(cnxDia);
			int idSalarie = metierSalarie.AjouterSalarie(new BRIDATOSalarie { sMatricule = "M010", sNomNaissance = "DURAND" });
			new BRIDATOMetierContrat(cnxDia).AjouterContrat(idSalarie, new BRIDATOMetierEtablissement(cnxDia).RecupererEtablissements().First().idId, "20260105");

			// The employee's only contract starts inside the period and has no exit. Deletion must
			// therefore be refused with a message naming active contracts, and the employee row
			// must remain readable.
			var refus = Assert.Throws<System.Exception>(() => metierSalarie.SupprimerSalarie(idSalarie));

			Assert.Contains("contrats actifs", refus.Message);
			Assert.Equal("DURAND", metierSalarie.RecupererSalarieEnEntite(idSalarie).sNomNaissance);
		}

		[Fact]
		public void UnContratReinitialiseNeLaissePasSesAnciennetes()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_004_rei", 9320028);
			int idSalarie = new BRIDATOMetierSalarie(cnxDia).AjouterSalarie(new BRIDATOSalarie { sMatricule = "M028", sNomNaissance = "DURAND" });
			BRIDATOMetierContrat metierContrat = new BRIDATOMetierContrat(cnxDia);
			int idContrat = metierContrat.AjouterContrat(idSalarie, new BRIDATOMetierEtablissement(cnxDia).RecupererEtablissements().First().idId, "20260105");
			BRIDATOTableAnciennete tableAnciennete = new BRIDATOTableAnciennete(cnxDia.GetConnexionPaieAdresseEnCours());
			// Creating the contract is expected to create its seniority rows, which the reset
			// below must carry over.
			Assert.NotEmpty(tableAnciennete.RecupererParFiltre(new BRIDATOEnrAnciennete { idCtt = idContrat }));

			// The reset returns a new contract id. Afterwards the old id must have no seniority
			// rows and the new id must have some.
			int idReinit = metierContrat.ReinitialiserContrat(idContrat);

			Assert.Empty(tableAnciennete.RecupererParFiltre(new BRIDATOEnrAnciennete { idCtt = idContrat }));
			Assert.NotEmpty(tableAnciennete.RecupererParFiltre(new BRIDATOEnrAnciennete { idCtt = idReinit }));
		}

		[Fact]
		public void UneSortieDeLAnneePrecedenteSansDernierJourTravailleEstSignalee()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_004_sor", 9320029);
			int idSalarie = new BRIDATOMetierSalarie(cnxDia).AjouterSalarie(new BRIDATOSalarie { sMatricule = "M029", sNomNaissance = "DURAND" });
			BRIDATOMetierContrat metierContrat = new BRIDATOMetierContrat(cnxDia);
			BRIDATOContrat contrat = new BRIDATOContrat(metierContrat.RecupererContrat(metierContrat.AjouterContrat(idSalarie, new BRIDATOMetierEtablissement(cnxDia).RecupererEtablissements().First().idId, "20250105")));
			// The pay period is January 2026: an exit on 15 December 2025 comes before it.
			contrat.dDateSortie = "20251215";

			// VerifierContrat returns its errors as a list rather than throwing, so the check
			// looks for the expected message among them.
			var erreurs = metierContrat.VerifierContrat(contrat, new BRIDATOMetierSalarie(cnxDia).RecupererSalarieEnObjet(idSalarie));

			Assert.Contains(erreurs, e => e.Message == "Si la date de sortie est saisie, alors la date du dernier jour travaillé est requise.");
		}

		[Fact]
		public void UneRegleDUsageEnregistreeDeNouveauGardeSesElementsDeCalcul()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_met_rgu", 9300011);
			BRIDATOMetierRegle metierRegle = new BRIDATOMetierRegle(cnxDia);
			// Type 99 is saved with bProrataAbs set. Without it the save is refused, as
			// UnNicDejaPrisEtUneRegleProratiseeSansCasSontRefuses checks.
			int idRegle = metierRegle.SauvegarderRegleEtRecupId(new BRIDATOEnrRegle { sLibelle = "Prime", iFamille = 1, iType = 99, bProrataAbs = true });
			BRIDATORegleDossier regle = metierRegle.RecupererRegleEnEntite(idRegle);
			regle.reglesCalcul = new[] { new BRIDATOEnrElt_regle_calcul { iType = 1, eltsComposant = new[] { new BRIDATOEnrElt_composant { sGriCode = "G1" } } } };
			metierRegle.SauverRegleUsage(regle);

			// Saving the rule again exactly as read back must keep its one calculation element and
			// that element's one component. The Single calls below fail if the save dropped them
			// or duplicated them.
			metierRegle.SauverRegleUsage(metierRegle.RecupererRegleEnEntite(idRegle));

			BRIDATOEnrElt_regle_calcul element = Assert.Single(metierRegle.RecupererRegleEnEntite(idRegle).reglesCalcul);
			Assert.Equal("G1", Assert.Single(element.eltsComposant).sGriCode);
		}

		[Fact]
		public void UnNicDejaPrisEtUneRegleProratiseeSansCasSontRefuses()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_met_cle", 9300003);
			BRIDATOMetierEtablissement metierEtablissement = new BRIDATOMetierEtablissement(cnxDia);
			// The NIC of the file's first establishment is reused, so the save collides with a NIC
			// already taken.
			string nicPris = metierEtablissement.RecupererEtablissements().First().sNic;
			BRIDATOMetierRegle metierRegle = new BRIDATOMetierRegle(cnxDia);

			var erreurNic = Assert.Throws<BRIDATOMetierPaieExpert.Erreur.BRIDATOErreurException>(() => metierEtablissement.SauvegarderEtablissement(new BRIDATOEtablissement { sLibelle = "Doublon", sNic = nicPris }));
			var erreurRegle = Assert.Throws<BRIDATOMetierPaieExpert.Erreur.BRIDATOErreurException>(() => metierRegle.SauvegarderRegleEtRecupId(new BRIDATOEnrRegle { sLibelle = "Prime", iFamille = 1, iType = 99 }));
			int idRegle = metierRegle.SauvegarderRegleEtRecupId(new BRIDATOEnrRegle { sLibelle = "Prime", iFamille = 1, iType = 99, bProrataAbs = true });

			Assert.Contains(nicPris, erreurNic.Message);
			// The refusal names the missing flag through ParamName.
			Assert.Equal("bProrataAbs", erreurRegle.ParamName);
			Assert.Equal("Prime", metierRegle.RecupererRegle(idRegle).sLibelle);
		}

		[Fact]
		public void LesReposDUnContratHorsPeriodeSurviventALEnregistrementDesAutres()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_met_rep", 9300014);
			int idEnCours = DossierDeTest.Contrat(cnxDia, "R001", "20250105");
			int idFutur = DossierDeTest.Contrat(cnxDia, "R002", "20260301");
			int[] idsEtab = { new BRIDATOMetierEtablissement(cnxDia).RecupererEtablissements().First().idId };
			// The current contract's 7 hours fall in the period. The future contract's 3 hours
			// fall two months later, outside it.
			DossierDeTest.Executer("INSERT INTO `paie_t_met_rep`.HEURE_REPOS_ADDITIONNEL (CTT_ID, HRA_R_NB_HEURES, HRA_PERIODE) VALUES (@a, 7, '202601'), (@b, 3, '202603')", ("@a", idEnCours), ("@b", idFutur));
			BRIDATOMetierReposAdditionnels metier = new BRIDATOMetierReposAdditionnels(cnxDia);
			System.DateTime periode = new System.DateTime(2026, 1, 1);

			// The hours read for the establishment list with contract id 0 are saved back
			// unchanged. The save must not delete the future contract's out-of-period row.
			metier.SauvegarderReposAdditionnels(metier.RecupererReposAdditionnels(idsEtab, 0, periode), idsEtab, periode);

			// Reading by contract id with an empty establishment list finds one row per contract:
			// 7 hours for the current contract and 3 for the future one.
			Assert.Equal(7, Assert.Single(metier.RecupererReposAdditionnels(new int[0], idEnCours, periode)).rNbHeures);
			Assert.Equal(3, Assert.Single(metier.RecupererReposAdditionnels(new int[0], idFutur, periode)).rNbHeures);
		}
	}
}
