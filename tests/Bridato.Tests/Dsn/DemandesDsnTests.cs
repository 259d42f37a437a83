using System;
using System.IO;
using System.Linq;
using System.Threading;
using Bridato.Tests.Metier;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.PaieExpert.Metier.Planning;
using BRIDATO.Util;
using BridatoDsn.Contexte.Dossier;
using BridatoDsn.Entites.Perso;
using BridatoDsn.Metier;
using Xunit;

namespace Bridato.Tests.Dsn
{
	/// <summary>
	/// DSN requests of the front end: those of the planning's work-stoppage events and the DSN bootstrap.
	/// </summary>
	public class DemandesDsnTests
	{
		private static long Compter(string sql, params (string, object)[] parametres) => Convert.ToInt64(DossierDeTest.Executer(sql, parametres));

		[Fact]
		public void Un_arret_de_travail_demande_sa_DSN_et_la_supprimer_supprime_la_demande_et_la_DSN()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_dsn_j10", 9101);
			int idCtt = DossierDeTest.Contrat(cnxDia, "J10", "20250101");
			var planning = new BRIDATOMetierPlanning(cnxDia);
			// A sick leave of the shipped type saved with its checks and linked to its contract; one that ends before it starts is refused.
			string maladie = new BRIDATOMetierParamEvenement(cnxDia).RecupererParamEvtParDefautMaladie().sEtCode;
			BRIDATOEvenements Arret(string debut, string fin) => planning.SauvegarderEvenement(new BRIDATOEvenements { idIdContrat = idCtt, sEtCode = maladie, dDateDeb = debut, dDateFin = fin }, new[] { idCtt });
			Assert.Equal("La date de fin ne peut pas être antérieure à la date de début.", Assert.Throws<BRIDATOException>(() => Arret("20260106", "20260105")).Message);

			// The request: a work-stoppage DSN (nature 02) waiting for the DSN calculation, which the file's progress asks for.
			int idEvt1 = Arret("20260105", "20260105").idId;
			Assert.Equal(idEvt1, planning.RecupererEvenementsSelonContrat(idCtt).Single().idId);
			planning.CreerDemandesDsnAT(new[] { idEvt1 });
			var demande = planning.RecupererEtatDsnArretDeTravail(new[] { idEvt1 }).Single();
			Assert.Equal(("02", BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.AttenteCalcul, idCtt), (demande.sNature, demande.Etat, demande.idCtt));
			Assert.Equal(1, Compter("SELECT AD_DSN_A_CALCULER FROM c_superviseur_paie.AVANCEMENT_DOSSIER WHERE ADR_ID = 9101 AND AD_PERIODE = @p", ("@p", DossierDeTest.Periode)));

			// Deleting the event deletes the request; the DSN database is created at version 46 on the way.
			planning.SupprimerEvenement(idEvt1);
			Assert.Empty(planning.RecupererEtatDsnArretDeTravail(new[] { idEvt1 }));
			Assert.Equal(46, Compter("SELECT VS_VERSION FROM dsn_t_dsn_j10.VERSION_STRUCTURE"));

			// A request whose DSN was calculated: deleting the event deletes that DSN too.
			int idEvt2 = Arret("20260112", "20260112").idId;
			planning.CreerDemandesDsnAT(new[] { idEvt2 });
			long idDsn = Convert.ToInt64(DossierDeTest.Executer("INSERT INTO dsn_t_dsn_j10.DSN (ETA_ID, DSN_NATURE) VALUES (1, '02'); SELECT LAST_INSERT_ID()"));
			DossierDeTest.Executer("UPDATE paie_t_dsn_j10.DONNEES_SUPERVISEUR_DSN SET DSN_ID = @dsn WHERE EVTS_ID = @evt", ("@dsn", idDsn), ("@evt", idEvt2));
			planning.SupprimerEvenement(idEvt2);
			Assert.Equal(0, Compter("SELECT COUNT(*) FROM dsn_t_dsn_j10.DSN WHERE DSN_ID = @id", ("@id", idDsn)));
			Assert.Empty(planning.RecupererEtatDsnArretDeTravail(new[] { idEvt2 }));

			// The server computes the request of a sick leave (reason 01) of one of the establishment's two contracts, which has
			// another one in the month: its DSN holds that employee, contract and stoppage only, with its last day worked and
			// its expected end, which its file carries.
			DossierDeTest.Contrat(cnxDia, "J10B", "20250101");
			DossierDeTest.Executer("UPDATE paie_t_dsn_j10.CONTRAT SET CTT_CODE_PCS = '381a' WHERE CTT_ID = @ctt", ("@ctt", idCtt));
			Arret("20260120", "20260121");
			int idEvt3 = planning.SauvegarderEvenement(new BRIDATOEvenements { idIdContrat = idCtt, sEtCode = maladie, dDateDeb = "20260105", dDateFin = "20260116", dDateDernierJourTravail = "20260102" }, new[] { idCtt }).idId;
			var superviseur = new BRIDATOMetierPaieSuperviseur(cnxDia);
			ContexteDossier Calculer()
			{
				RalleVo.WindowsService.Program.TraiterBulletins(cnxDia, superviseur.RecupererAvancementDossier(9101, DossierDeTest.Periode), CancellationToken.None);
				return new MetierPaieAccesDonnees(null, cnxDia.getConnexionPaieDsnAdresseEnCours()).ContexteDossier;
			}
			string Fichier(long idDsn)
			{
				var donnees = new MetierPaieAccesDonnees(null, cnxDia.getConnexionPaieDsnAdresseEnCours()) { CabinetEnCours = new Cabinet { Siren = "732829320", Nic = "00074" } };
				string repertoire = Directory.CreateTempSubdirectory("dsn_j10").FullName;
				string nom = new MetierDsn { MetierAccesDonnees = donnees }.GenererDsn(BRIDATOTableDsn.EnrToEntite(donnees.ContexteDossier.TableDsn.enregistrements.Single(d => d.idId == idDsn)), repertoire, false);
				return File.ReadAllText(Path.Combine(repertoire, nom)).Replace("\r", "");
			}
			planning.CreerDemandesDsnAT(new[] { idEvt3 });
			var ctx = Calculer();
			var dsd = planning.RecupererEtatDsnArretDeTravail(new[] { idEvt3 }).Single();
			Assert.Equal(BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.Calculee, dsd.Etat);
			Assert.Equal(idCtt, Assert.Single(ctx.TableDeclarationContrat.enregistrements, dc => dc.idDsn == dsd.idDsn).idCt);
			Assert.Single(ctx.TableDeclarationSalarie.enregistrements, ds => ds.idDsn == dsd.idDsn);
			var arret = Assert.Single(ctx.TableDeclarationArretTravail.enregistrements, a => a.idDsn == dsd.idDsn);
			Assert.Equal(("01", "20260102", "20260116", ""), (arret.sMotifDeb, arret.dDateDjtp, arret.dDateFinPrev, arret.dDateFin));
			Assert.Contains("S21.G00.60.001,'01'\nS21.G00.60.002,'02012026'\nS21.G00.60.003,'16012026'\n", Fichier(dsd.idDsn));

			// The resumption request gives the return date and reason.
			DossierDeTest.Executer("UPDATE paie_t_dsn_j10.EVENEMENTS SET EVTS_DATE_REPRISE = '20260117', EVTS_MOTIF_REPRISE = '01' WHERE EVTS_ID = @evt", ("@evt", idEvt3));
			planning.CreerDemandesDsnRepriseTravail(new[] { idEvt3 });
			ctx = Calculer();
			dsd = planning.RecupererEtatDsnArretDeTravail(new[] { idEvt3 }).First();
			Assert.Equal(("04", BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.Calculee), (dsd.sNature, dsd.Etat));
			arret = Assert.Single(ctx.TableDeclarationArretTravail.enregistrements, a => a.idDsn == dsd.idDsn);
			Assert.Equal(("20260117", "01"), (arret.dDateFin, arret.sMotifFin));

			// A sick leave saved by the record save counts for its own contract (EVENEMENTS.CTT_ID), which no link repeats.
			int idEvt4 = planning.SauvegarderEvenement(new BRIDATOEnrEvenements { oContrat = new BRIDATOMetierContrat(cnxDia).RecupererContrat(idCtt), sEtCode = maladie, dDateDeb = "20260122", dDateFin = "20260123", dDateDernierJourTravail = "20260121" }).idId;
			planning.CreerDemandesDsnAT(new[] { idEvt4 });
			Calculer();
			Assert.Contains("S21.G00.60.001,'01'\nS21.G00.60.002,'21012026'\nS21.G00.60.003,'23012026'\n", Fichier(planning.RecupererEtatDsnArretDeTravail(new[] { idEvt4 }).Single().idDsn));

			// The monthly DSN of the establishment after a change of the contract's PCS code: the stoppage of the month and
			// the former code (S21.G00.41); a paid leave of the month gives no block.
			DossierDeTest.Executer("UPDATE paie_t_dsn_j10.CONTRAT SET CTT_CODE_PCS = '382a' WHERE CTT_ID = @ctt", ("@ctt", idCtt));
			planning.SauvegarderEvenement(new BRIDATOEvenements { idIdContrat = idCtt, sEtCode = "1", dDateDeb = "20260126", dDateFin = "20260127" }, new[] { idCtt });
			var tableDsd = new BRIDATOTableDonnees_superviseur_dsn(cnxDia.GetConnexionPaieAdresseEnCours());
			int idDsd = tableDsd.SauvegardeEnregistrement(new BRIDATOEnrDonnees_superviseur_dsn
			{
				idEtab = new BRIDATOMetierEtablissement(cnxDia).RecupererEtablissements()[0].idId, sPeriode = DossierDeTest.Periode, sNature = "01", sType = "01", Etat = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.EnCours
			}).idId;
			var avancement = superviseur.RecupererAvancementDossier(9101, DossierDeTest.Periode);
			avancement.bDsnACalculer = true;
			superviseur.SauvegarderAvancementDossier(avancement);
			Calculer();
			string mensuelle = Fichier(tableDsd.RecupererParFiltre(new BRIDATOEnrDonnees_superviseur_dsn { idId = idDsd }).Single().idDsn);
			Assert.Contains("S21.G00.41.001,'01012026'\nS21.G00.41.004,'381a'\n", mensuelle);
			Assert.Contains("S21.G00.60.001,'01'\n", mensuelle);
			Assert.DoesNotContain("S21.G00.65", mensuelle);
		}

		[Fact]
		public void Un_amorcage_enregistre_une_demande_par_contrat_et_demande_le_calcul_des_DSN()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_dsn_j11", 9102);
			int idCtt1 = DossierDeTest.Contrat(cnxDia, "J11A", "20250101");
			int idCtt2 = DossierDeTest.Contrat(cnxDia, "J11B", "20250301");
			int idEtab = new BRIDATOMetierEtablissement(cnxDia).RecupererEtablissements()[0].idId;
			var amorcage = new BRIDATOMetierAmorcageDSN(cnxDia);

			amorcage.SauvegarderAmorcageDsn(idEtab, new[] { idCtt1, idCtt2 }, "01", "12345678900021", "01");

			Assert.Equal(new[] { idCtt1, idCtt2 }, amorcage.RecupererIdContratsAvecAmorcageDsn(idEtab).OrderBy(id => id));
			// The requests wait for the DSN calculation, which the file's progress asks for.
			Assert.Equal((DossierDeTest.Periode, (int)BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.AttenteCalcul), amorcage.RecupererEtatDSNSelonEtab(idEtab, DossierDeTest.Periode));
			Assert.Equal(1, Compter("SELECT AD_DSN_A_CALCULER FROM c_superviseur_paie.AVANCEMENT_DOSSIER WHERE ADR_ID = 9102 AND AD_PERIODE = @p", ("@p", DossierDeTest.Periode)));
			Assert.Equal(2, Compter("SELECT COUNT(*) FROM paie_t_dsn_j11.DONNEES_SUPERVISEUR_DSN WHERE DSD_NATURE = '06' AND DSD_EVT_DECLENCHEUR = '01' AND DSD_DERNIER_SIRET_CONNU = '12345678900021'"));
		}
	}
}
