using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Metier;
using BRIDATO.DiaClient.Metier.RalleVo.GED;
using BRIDATO.PaieExpert.Calcul.Dossier.Teledeclaration;
using BRIDATO.PaieExpert.Calcul.Dossier.Teledeclaration.JeDeclare;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using Bridato.Tests.Api;
using Bridato.Tests.Metier;
using Bridato.UtilsDivers.JeDeclare;
using Bridato.UtilsDivers.Teledeclaration.NetEntreprises;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using Bilan = Bridato.UtilsDivers.Teledeclaration.NetEntreprises.DsnBilanV02R03;
using Statut = BRIDATO.DiaClient.Metier.RalleVo.GED.CritereRalleVoGed.Statut.Valeurs;

namespace Bridato.Tests.Teledeclaration
{
	/// <summary>
	/// The DSN files waiting in the document store are deposited on a portal (the stand-ins of stubs/,
	/// started here on a free port), their deposit state recorded, their returns filed in the document store.
	/// </summary>
	public class TeledeclarationTests
	{
		private static string Donnee(string nom) => Path.Combine(AppContext.BaseDirectory, "Teledeclaration", "Donnees", nom);

		/// <summary>
		/// A client file with the DSN files to deposit (their declarations generated in the DSN supervision) and a portal
		/// account (1 Net-Entreprises, 2 JeDeclare, 0 none).
		/// </summary>
		private static BRIDATOBddDiaClientCnx Dossier(string code, long id, int service, params (int idDsn, string fichier)[] dsns)
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir(code, id);
			if (service != 0)
				DossierDeTest.Executer($"INSERT INTO `{DossierDeTest.BaseCommune}`.COMPTE_TELEDECLARATION (ADR_ID, CT_SERVICE, CT_SIRET, CT_NOM, CT_PRENOM, CT_LOGIN, CT_MOT_DE_PASSE, CT_REGIME) VALUES (@id, @service, '12345678900021', 'DUPONT', 'Jean', 'cabinet', 'secret', 1)",
					("@id", id), ("@service", service));
			foreach (var (idDsn, fichier) in dsns)
			{
				DossierDeTest.Executer($"INSERT INTO `paie_{code}`.DONNEES_SUPERVISEUR_DSN (DSN_ID, DSD_I_ETAT, DSD_PERIODE) VALUES (@dsn, 90, '202601')", ("@dsn", idDsn));
				new BRIDATOMetierGedTeledeclarationDsn(cnxDia).AjouterDsnADeposer(new FileInfo(Donnee(fichier)), new Dictionary<string, string> { { "DSN_ID", idDsn.ToString() } }, id);
			}
			return cnxDia;
		}

		private static Dictionary<string, string> Criteres(BRIDATOEnrDoc_arbo_adr doc) => doc.criteres.ToDictionary(c => c.sCodeCritere, c => c.sValeur);

		private static Dictionary<string, string> Depot(BRIDATOBddDiaClientCnx cnxDia, int idDsn)
			=> Criteres(new BRIDATOMetierGedTeledeclarationDsn(cnxDia).GetDsnADeposer(cnxDia.iAdrIdEnCours, new BRIDATOGedFiltre { Criteres = true }).Single(d => Criteres(d)["DSN_ID"] == idDsn.ToString()));

		private static string[] Retours(BRIDATOBddDiaClientCnx cnxDia, int idDsn)
			=> new BRIDATOMetierGedTeledeclarationDsn(cnxDia).RecupererRapportsCrm("DSN_ID", new[] { idDsn.ToString() }, cnxDia.iAdrIdEnCours)
				.Select(d => Criteres(d)["NATURE"] + "." + d.oDocument.sType).OrderBy(n => n).ToArray();

		private static long EtatDsn(string code, int idDsn)
			=> Convert.ToInt64(DossierDeTest.Executer($"SELECT DSD_I_ETAT FROM `paie_{code}`.DONNEES_SUPERVISEUR_DSN WHERE DSN_ID = @dsn", ("@dsn", idDsn)));

		private static TraitementTeledeclaration Traitement(BRIDATOBddDiaClientCnx cnxDia, List<Exception> erreurs)
			=> new TraitementTeledeclaration(cnxDia, CancellationToken.None, (e, info) => erreurs.Add(e));

		[Fact]
		public void LesDsnSontDeposeesSurNetEntreprisesEtLeursRetoursRangesEnGed()
		{
			string dossierPortail = Directory.CreateTempSubdirectory("netentreprises").FullName;
			Directory.CreateDirectory(Path.Combine(dossierPortail, "fiches"));
			File.Copy(Donnee("fiche_oc.xml"), Path.Combine(dossierPortail, "fiches", "fiche_oc.xml"));
			File.Copy(Donnee("fiche_oc.pdf"), Path.Combine(dossierPortail, "fiches", "fiche_oc.pdf"));
			using StandIn portail = new StandIn("netentreprises/serveur.py", dossierPortail);
			WebServiceNE.UtiliserServeur(portail.Url);
			BRIDATOBddDiaClientCnx cnxDia = Dossier("t_tel_ne", 9400011, 1, (1, "dsn_complete.dsn"), (2, "dsn_incomplete.dsn"));
			var erreurs = new List<Exception>();

			Assert.True(Traitement(cnxDia, erreurs).Executer(new BRIDATOEnrAvancement_dossier()));
			Assert.True(Traitement(cnxDia, erreurs).Executer(new BRIDATOEnrAvancement_dossier()));

			Assert.Empty(erreurs);
			// Accepted (3) with its flow id, and sent in the DSN supervision (100); the file without its mandatory
			// blocks is refused (2, 110).
			Assert.Equal("3", Depot(cnxDia, 1)["ETAT_DEPOT"]);
			Assert.False(string.IsNullOrEmpty(Depot(cnxDia, 1)["ID_FLUX"]));
			Assert.Equal(100L, EtatDsn("t_tel_ne", 1));
			Assert.Equal("2", Depot(cnxDia, 2)["ETAT_DEPOT"]);
			Assert.Equal(110L, EtatDsn("t_tel_ne", 2));
			// Its returns once each, though the run came twice: the balance, the PAS rates, the AT rate.
			Assert.Equal(new[] { "02.xml", "34.xml", "94.xml" }, Retours(cnxDia, 1));
			Assert.Empty(Retours(cnxDia, 2));
			// The OC parameter sheet: the XML to import and its PDF.
			var fiches = new BRIDATOMetierGedTeledeclarationDsn(cnxDia).RecupererRapportsFicheParam("ID", new[] { "FP-0001" }, cnxDia.iAdrIdEnCours);
			Assert.Equal(new[] { ("pdf", false), ("xml", true) }, fiches.Select(f => (f.oDocument.sType, Criteres(f).ContainsKey("IMPORTE"))).OrderBy(f => f.sType));
			Assert.Equal(1L, Convert.ToInt64(DossierDeTest.Executer("SELECT AD_FICHE_PARAM_A_DISPO FROM c_superviseur_paie.AVANCEMENT_DOSSIER WHERE ADR_ID = 9400011")));
		}

		[Fact]
		public void LesDsnSontDeposeesSurJeDeclareEtLeursAccusesRangesEnGed()
		{
			using StandIn portail = new StandIn("jedeclare/serveur.py", Directory.CreateTempSubdirectory("jedeclare").FullName);
			CommunicationV2Client.Adresse = portail.Url + "communicationV2";
			BRIDATOBddDiaClientCnx cnxDia = Dossier("t_tel_jd", 9400012, 2, (1, "dsn_complete.dsn"));
			var erreurs = new List<Exception>();

			Assert.True(Traitement(cnxDia, erreurs).Executer(new BRIDATOEnrAvancement_dossier()));

			Assert.Empty(erreurs);
			Dictionary<string, string> depot = Depot(cnxDia, 1);
			Assert.Equal(("3", "2"), (depot["ETAT_DEPOT"], depot["SERVICE_DEPOT"]));
			Assert.Equal(100L, EtatDsn("t_tel_jd", 1));
			// The conformity notice and the deposit balance of the ADS.
			Assert.Equal(new[] { "ACS.xml", "bilan de dépôt.xml" }, Retours(cnxDia, 1));
		}

		[Fact]
		public void LEtatDUnBilanDeDepotJeDeclareDonneLeStatutDeSonRetour()
		{
			static Statut StatutRetour(Bilan.envoi_etat_type envoi, Bilan.etat_type declaration)
				=> new RetourJDC("ADS", null, new Bilan.rapport { type = "bilan de dépôt", Item = new Bilan.envoi_type { envoi_bilan = new Bilan.envoi_resultat_type { envoi_etat = envoi } },
					declaration = new[] { new Bilan.declaration_type { declaration_bilan = new Bilan.declaration_resultat_type { etat = declaration } } } }).Statut;

			Assert.Equal(Statut.Complet, StatutRetour(Bilan.envoi_etat_type.Complet, Bilan.etat_type.OK));
			Assert.Equal(Statut.Complet, StatutRetour(Bilan.envoi_etat_type.OK, Bilan.etat_type.Complet));
			Assert.Equal(Statut.Rejete, StatutRetour(Bilan.envoi_etat_type.OK, Bilan.etat_type.Rejet));
			Assert.Equal(Statut.Incomplet, StatutRetour(Bilan.envoi_etat_type.OK, Bilan.etat_type.ANO));
		}

		[Fact]
		public void LesRetoursDUneDsnSontTelechargesALaDemande()
		{
			using StandIn portail = new StandIn("netentreprises/serveur.py", Directory.CreateTempSubdirectory("netentreprises").FullName);
			WebServiceNE.UtiliserServeur(portail.Url);
			BRIDATOBddDiaClientCnx cnxDia = Dossier("t_tel_crm", 9400013, 1, (1, "dsn_complete.dsn"));
			var erreurs = new List<Exception>();
			Traitement(cnxDia, erreurs).Executer(new BRIDATOEnrAvancement_dossier());
			var ged = new BRIDATOMetierGedTeledeclarationDsn(cnxDia);
			ged.SupprimerRapports(ged.RecupererRapportsCrm("DSN_ID", new[] { "1" }, cnxDia.iAdrIdEnCours));

			Assert.True(Traitement(cnxDia, erreurs).TelechargerCrmsDsn(1, null).Result);

			Assert.Empty(erreurs);
			Assert.Equal(new[] { "02.xml", "34.xml", "94.xml" }, Retours(cnxDia, 1));
			// A DSN never deposited has no returns to fetch; a file without any account gets the code's message.
			Assert.False(Traitement(cnxDia, erreurs).TelechargerCrmsDsn(7, null).Result);
			BRIDATOBddDiaClientCnx sansCompte = Dossier("t_tel_sans", 9400014, 0);
			var erreur = Assert.Throws<AggregateException>(() => Traitement(sansCompte, erreurs).TelechargerCrmsDsn(1, null).Result);
			Assert.Equal("Aucun compte renseigné pour les télédéclarations", erreur.InnerException.Message);
		}
	}
}
