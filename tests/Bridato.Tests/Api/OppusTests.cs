/*
 * Checks the Oppus connector against a Python server started per test on a temporary directory. On
 * that server each token is a folder, and each company, employee and document is a file under it.
 * Demarrer clears the cabinet's stored token in the supervisor database, rebuilds two token
 * folders, then points the connector at the new server through the static UtiliserServeur, so
 * every test calls it before using the connector. The assertions read the server's files,
 * PARAM_CABINET and GED_DOCUMENT directly to see what the connector sent, stored and filed.
 */
using Bridato.Tests.Metier;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Metier.API_Oppus;
using BRIDATO.PaieExpert.Metier.Entites;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using Xunit;

namespace Bridato.Tests.Api
{
	/// <summary>
	/// The Oppus connector (stand-in stubs/oppus): the cabinet's token, the establishment and its
	/// employees sent, the employment contracts filed in the document store, an employee's link.
	/// </summary>
	public class OppusTests
	{
		private static readonly string oppus = Path.Combine(Path.GetTempPath(), "t_api_oppus");

		[Fact]
		public void LeJetonDuCabinetEstValideEtGardeUnJetonInconnuEstRefuse()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_api_oppus", 9400001);
			using StandIn standIn = Demarrer();
			BRIDATOMetierAPIOppusCommun commun = new BRIDATOMetierAPIOppusCommun(cnxDia);

			// The accepted tokens are the two that Demarrer created folders for; any other is
			// refused.
			Assert.True(commun.ValiderToken("jeton-a"));
			Assert.False(commun.ValiderToken("inconnu"));
			// Validating a token also stores it as the cabinet's token, so the first validated one
			// is read back here.
			Assert.Equal("jeton-a", commun.RecupererTokenCabinet());
			Assert.True(commun.ValiderToken("jeton-b"));

			// Validating the second token replaced the stored value in the single TOKEN_OPPUS row,
			// and the next check shows the server no longer accepts the first token.
			Assert.Equal("jeton-b", DossierDeTest.Executer("SELECT PC_VALEUR FROM c_superviseur_paie.PARAM_CABINET WHERE PC_CLE = 'TOKEN_OPPUS'"));
			// The former token is deleted at Oppus.
			Assert.False(commun.ValiderToken("jeton-a"));
		}

		[Fact]
		public void EtablissementSalarieContratsEtLienSontEchangesAvecOppus()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_api_oppus", 9400001);
			using StandIn standIn = Demarrer();
			// A token is validated first because the company's folder used by every later call
			// lies under that token's folder.
			Assert.True(new BRIDATOMetierAPIOppusCommun(cnxDia).ValiderToken("jeton-a"));
			int idEtab = new BRIDATOMetierEtablissement(cnxDia).RecupererEtablissements()[0].idId;
			int idSalarie = new BRIDATOMetierSalarie(cnxDia).AjouterSalarie(new BRIDATOSalarie { sMatricule = "M001", sPrenom = "Anne", sNomNaissance = "MARTIN" });
			// Documents sit under the company SIRET, then type, then employee number. Two types
			// are written, but only the Contrat de travail file is expected in the download list
			// and in the GED.
			string societe = Path.Combine(oppus, "jeton-a", "12345678900021");
			foreach (string type in new[] { "Contrat de travail", "Avenant" })
				File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(societe, "documents", type, "M001")).FullName, type + " M001.pdf"), "%PDF " + type);
			// Creates a GED tree node for the downloaded contracts; LAST_INSERT_ID in the same
			// batch returns its id.
			int plan = Convert.ToInt32(DossierDeTest.Executer($"INSERT INTO `{DossierDeTest.BaseCommune}`.ARBOGED (ARB_LIBELLE) VALUES ('Contrats'); SELECT LAST_INSERT_ID()"));
			BRIDATOMetierAPIOppus metierOppus = new BRIDATOMetierAPIOppus(cnxDia);

			string reponse = metierOppus.EnvoyerDonneesSalarieAOppus(idSalarie, idEtab);
			string premier = metierOppus.TelechargerDocumentsEtabOppus(idEtab, plan);
			// The second download returns an empty string, which shows a contract filed once is
			// not listed or filed again.
			string second = metierOppus.TelechargerDocumentsEtabOppus(idEtab, plan);

			Assert.Equal("Salarié M001 créé", reponse);
			Assert.Equal("t_api_oppus", (string)JObject.Parse(File.ReadAllText(Path.Combine(societe, "societe.json")))["name"]);
			JObject salarie = JObject.Parse(File.ReadAllText(Path.Combine(societe, "salaries", "M001.json")));
			Assert.Equal("Anne", (string)salarie["firstName"]);
			// No address was set on the employee, yet the country is sent as FRANCE.
			Assert.Equal("FRANCE", (string)salarie["address"]["country"]);
			Assert.Equal("  - Contrat de travail M001.pdf" + Environment.NewLine, premier);
			Assert.Equal("", second);
			// GROUP_CONCAT over the file and tree node would show a second copy as a second
			// comma-separated value, so equality also proves the contract was stored once.
			Assert.Equal("%PDF Contrat de travail", DossierDeTest.Executer($"SELECT GROUP_CONCAT(CONVERT(GDO_CONTENU USING utf8)) FROM `{DossierDeTest.BaseCommune}`.GED_DOCUMENT WHERE GDO_ADR_ID = 9400001 AND GDO_ARB_ID = @plan", ("@plan", plan)));
			// The link is asked for with a SIREN and the employee number, and it ends with the
			// full SIRET of the company folder.
			Assert.EndsWith("/company/12345678900021/employee/M001", metierOppus.RecupererLienSalarieOppus("123456789", "M001"));
		}

		/// <summary>
		/// The stand-in holding the tokens jeton-a and jeton-b, no token kept for the cabinet.
		/// </summary>
		private static StandIn Demarrer()
		{
			DossierDeTest.Executer("DELETE FROM c_superviseur_paie.PARAM_CABINET WHERE PC_CLE = 'TOKEN_OPPUS'");
			if (Directory.Exists(oppus))
				Directory.Delete(oppus, true);
			Directory.CreateDirectory(Path.Combine(oppus, "jeton-a"));
			Directory.CreateDirectory(Path.Combine(oppus, "jeton-b"));
			StandIn standIn = new StandIn("oppus/serveur.py", oppus);
			BRIDATOMetierAPIOppusCommun.UtiliserServeur(standIn.Url);
			return standIn;
		}
	}
}
