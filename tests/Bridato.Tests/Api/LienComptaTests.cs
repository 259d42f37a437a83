/*
 * Checks the accounting link in two ways: through an HTTP accounting service that a Python script
 * provides per test, and through an IN file written locally. Each server test wipes and recreates
 * one shared temporary directory through Demarrer, so the script starts from an empty accounting
 * folder. The tests then parse that folder's JSON file to see what the client sent. Alimenter is
 * the shared scenario: it creates one journal, two general accounts and one three-line payroll
 * entry through whichever IAlimentationCompta the factory returns.
 */
using Bridato.Tests.Metier;
using BRIDATO.API;
using BRIDATO.DiaClient.Metier;
using BRIDATO.DiaClient.Metier.Comptabilite.IN;
using BRIDATO.PaieExpert.Metier.LienCompta;
using BRIDATO.PaieExpert.Metier.LienCompta.ComptaBRIDATO;
using BRIDATO.PaieExpert.Metier.LienCompta.Donnees;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Bridato.Tests.Api
{
	/// <summary>
	/// The accounting link, through the accounting API (stand-in stubs/compta) or an IN file.
	/// </summary>
	public class LienComptaTests
	{
		/// <summary>
		/// The data directory handed to the script; the tests seed and read back the accounting
		/// folder's file t_api_compta.json inside it.
		/// </summary>
		private static readonly string compta = Path.Combine(Path.GetTempPath(), "t_api_compta");

		[Fact]
		public async Task LaLongueurDesComptesEstCelleDuDossierDeLaComptabilite()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_api_compta", 9400002);
			using StandIn standIn = Demarrer();
			// The account length is seeded in the folder's JSON file after Demarrer has wiped the
			// directory, and the assertion expects this 10 back from the client.
			File.WriteAllText(Path.Combine(compta, "t_api_compta.json"), "{\"LongueurComptes\": 10}");
			// The client reads the API address from the common base's parameters. Older
			// ISUITEEXPERT rows are deleted first, so the single URL_API row points at this run's
			// server, whose port differs on every start.
			DossierDeTest.Executer($"DELETE FROM `{DossierDeTest.BaseCommune}`.DIA_PARAMETRE WHERE DP_SECTION = 'ISUITEEXPERT'");
			DossierDeTest.Executer($"INSERT INTO `{DossierDeTest.BaseCommune}`.DIA_PARAMETRE (DP_SECTION, DP_CLE, DP_VALEUR) VALUES ('ISUITEEXPERT', 'URL_API', @url)", ("@url", standIn.Url));

			Assert.Equal(10, await new BRIDATOMetierPaieLienCompta(cnxDia).RecupererLongueurDeCompteComptaAsync());
		}

		[Fact]
		public async Task JournalCompteEtEcritureSontCreesParLApi()
		{
			using StandIn standIn = Demarrer();
			// The folder name passed here is the one whose JSON file the assertions below parse.
			IAlimentationCompta alimentation = AlimentationComptaFactory.Get(standIn.Url, Guid.NewGuid().ToString(), "t_api_compta", CancellationToken.None);

			int longueur = await alimentation.GetLongueurDeCompteAsync(CancellationToken.None);
			// Nothing is seeded in the wiped folder, so the length is whatever the server answers
			// for a new folder. The accounts asserted below, 42100000 and 64110000, show 421 and
			// 6411 padded to eight digits.
			RalleVoEcriture ecriture = await Alimenter(alimentation, longueur);
			// An account that exists already is not an error.
			await alimentation.CreerCompteGeneralAsync(ecriture.Lignes[0].Compte, CancellationToken.None);
			// The entry uses an account that was never created, so the server refuses it. The
			// client raises that refusal as an AggregateException, whose inner messages are
			// checked at the end.
			AggregateException refus = await Assert.ThrowsAsync<AggregateException>(() => alimentation.CreerEcritureAsync(
				RalleVoEcriture.CreerEcriture("Inconnu", 2026, 1, 1, "E1", "OD", new[] { new RalleVoLigneEcriture(new RalleVoCompte("47100000", "Attente"), 31, 5, 0, "Attente") }, ecriture.Lignes[0].Compte, ecriture.Lignes[1].Compte, TypeEcriture.Salaire), CancellationToken.None));

			JObject dossier = JObject.Parse(File.ReadAllText(Path.Combine(compta, "t_api_compta.json")));
			// Alimenter creates only the OD journal, so Single fails if the journal was created
			// twice or not at all.
			Assert.Equal("OD", ((BRIDATOEntiteJournal)(await alimentation.GetJournauxAsync(CancellationToken.None)).Single()).Code);
			Assert.Equal(new[] { "42100000", "64110000" }, dossier["Comptes"].Children<JProperty>().Select(p => p.Name).OrderBy(c => c));
			// The three lines sent come back as two, because the entry is grouped by account: the
			// salary debits 1000 and 500 merge into one 1500 line, listed after the personnel
			// credit line.
			JToken lignes = dossier["Ecritures"].Single()["LignesEcriture"];
			Assert.Equal(new[] { "42100000", "64110000" }, lignes.Select(l => (string)l["Compte"]));
			Assert.Equal(1500.0, (double)lignes[1]["Debit"]);
			Assert.Contains(refus.InnerExceptions, e => e.Message == "Le compte 47100000 n'existe pas");
		}

		[Fact]
		public async Task LEcritureEstEcriteDansLeFichierIn()
		{
			FichierIn fichierIn = new FichierIn();
			string chemin = Path.Combine(Path.GetTempPath(), "t_api_compta.in");

			// No server is involved here: the factory overload taking a FichierIn writes into it,
			// and the length 8 is passed directly instead of being asked for.
			await Alimenter(AlimentationComptaFactory.Get(fichierIn), 8);
			fichierIn.Enregistrer(chemin);

			// The file is read with code page 1252. Each grouped line holds the journal, a 4, the
			// day-month-year field, the account prefixed with G, its label, the entry label, C or
			// D and the amount with two decimals, then an E.
			Assert.Equal(new[]
			{
				"OD;4;31012026;G42100000;Personnel - Rémunérations dues;Salaires janvier;C;1500.00;E",
				"OD;4;31012026;G64110000;Salaires;Salaires janvier;D;1500.00;E"
			}, File.ReadAllLines(chemin, System.Text.Encoding.GetEncoding(1252)));
		}

		/// <summary>
		/// The journal, the two accounts and the payroll entry of January sent to the accounting.
		/// </summary>
		private static async Task<RalleVoEcriture> Alimenter(IAlimentationCompta alimentation, int longueur)
		{
			RalleVoCompteFactory comptes = new RalleVoCompteFactory();
			RalleVoCompte salaires = comptes.CreerCompte("6411", "Salaires", longueur);
			RalleVoCompte personnel = comptes.CreerCompte("421", "Personnel - Rémunérations dues", longueur);
			// The lines total 1500 debit against 1500 credit, so the entry balances.
			// TypeRegroupementLigneEcriture.Compte is what merges the two salary lines into one.
			RalleVoEcriture ecriture = RalleVoEcriture.CreerEcriture("Salaires janvier", 2026, 1, 1, "E1", "OD", new[]
			{
				new RalleVoLigneEcriture(salaires, 31, 1000, 0, "Salaires janvier"),
				new RalleVoLigneEcriture(salaires, 31, 500, 0, "Salaires janvier"),
				new RalleVoLigneEcriture(personnel, 31, 0, 1500, "Salaires janvier")
			}, salaires, personnel, TypeEcriture.Salaire, TypeRegroupementLigneEcriture.Compte);
			// The journal comes first, then the accounts, then the entry, since the entry refers
			// to all of them; the server refuses an entry whose account does not exist.
			await alimentation.CreerJournalAsync(new RalleVoJournal("OD", "Opérations diverses", TypeJournal.OperationsDiverses), CancellationToken.None);
			foreach (RalleVoCompte compte in comptes)
				await alimentation.CreerCompteGeneralAsync(compte, CancellationToken.None);
			await alimentation.CreerEcritureAsync(ecriture, CancellationToken.None);
			return ecriture;
		}

		private static StandIn Demarrer()
		{
			// Wiping the directory keeps a JSON file from an earlier test from being served; the
			// test that seeds a file writes it after this call.
			if (Directory.Exists(compta))
				Directory.Delete(compta, true);
			Directory.CreateDirectory(compta);
			return new StandIn("compta/serveur.py", compta);
		}
	}
}
