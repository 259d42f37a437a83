/*
 * Checks the employee portal account lifecycle on a test client file. E-mail settings in the
 * common base send mail to a fresh temporary folder, an employee is created, then an account is
 * activated, its e-mail changed, and it is deactivated, with each state read back from the admin
 * user list. A second test reads back the documents to diffuse for a period after inserting one
 * document row.
 */
using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Gestion.Connexion.Enum;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Metier.Entites;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Bridato.Tests.Metier
{
	/// <summary>
	/// Employee portal accounts (activate, change the e-mail, deactivate), with the e-mail of
	/// the codes dropped in a pickup folder.
	/// </summary>
	public class AccesSalarieTests
	{
		[Fact]
		public void ActiverChangerLEmailPuisDesactiverUnAccesSalarie()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_met_acc", 9300006);
			// A folder named with a new GUID keeps each run's mail apart, so the one file read
			// after activation belongs to this run.
			string depot = Path.Combine(Path.GetTempPath(), "t_met_acc_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(depot);
			// Deleting the EMAIL section before inserting keeps rows left by an earlier run out of
			// the settings read back.
			DossierDeTest.Executer($"DELETE FROM `{DossierDeTest.BaseCommune}`.DIA_PARAMETRE WHERE DP_SECTION = 'EMAIL'");
			DossierDeTest.Executer($"INSERT INTO `{DossierDeTest.BaseCommune}`.DIA_PARAMETRE (DP_SECTION, DP_CLE, DP_VALEUR) VALUES ('EMAIL', 'EXPEDITEUR', 'paie@cabinet.example'), ('EMAIL', 'REPERTOIRE_DEPOT', @depot)", ("@depot", depot));
			// Accounts left under this test's mail domain are removed so that the later Single
			// lookups on the file's users find just one.
			DossierDeTest.Executer($"DELETE FROM `{DossierDeTest.BaseCommune}`.WEBUSER_ISUITE WHERE WU_EMAIL LIKE '%@t-met-acc.example'");
			int idSalarie = new BRIDATOMetierSalarie(cnxDia).AjouterSalarie(new BRIDATOSalarie { sMatricule = "A001", sNomNaissance = "LEROY", sPrenom = "Paul", sEmail = "paul@t-met-acc.example" });
			BRIDATOMetierAccesSalarie acces = new BRIDATOMetierAccesSalarie(cnxDia);
			BRIDATOMetierIAdmin admin = new BRIDATOMetierIAdmin(cnxDia);

			acces.activeEmploye(new BRIDATOEnrWebuser_isuite { sEmail = "paul@t-met-acc.example", sNom = "LEROY", sPrenom = "Paul" });
			BRIDATOEnrWebuser_isuite active = admin.RecupererUtilisateurs(cnxDia.adresseEnCours).Single(u => u.sEmail == "paul@t-met-acc.example");
			// Activation must have dropped exactly one mail file in the folder; Single fails on
			// none or several.
			string email = File.ReadAllText(Directory.GetFiles(depot).Single());
			acces.modifieEmailEmploye(idSalarie, "paul.leroy@t-met-acc.example");
			// The same account must still be the only user of the file, now with the new address.
			BRIDATOEnrWebuser_isuite change = admin.RecupererUtilisateurs(cnxDia.adresseEnCours).Single();
			acces.desactiveEmploye(idSalarie);

			Assert.Contains((int)BRIDATOEnumOptionWeb.ISALARIE, active.Options);
			Assert.Contains("To: paul@t-met-acc.example", email);
			Assert.Equal("paul.leroy@t-met-acc.example", change.sEmail);
			Assert.Equal("paul.leroy@t-met-acc.example", new BRIDATOMetierSalarie(cnxDia).RecupererSalarie(idSalarie).sEmail);
			Assert.DoesNotContain((int)BRIDATOEnumOptionWeb.ISALARIE, admin.RecupererUtilisateurs(cnxDia.adresseEnCours).Single().Options);
			// The address 'pas-un-email' is expected to make activation throw a BRIDATOException.
			Assert.Throws<BRIDATO.Util.BRIDATOException>(() => acces.activeEmploye(new BRIDATOEnrWebuser_isuite { sEmail = "pas-un-email" }));
			Directory.Delete(depot, true);
		}

		[Fact]
		public void LesDocumentsADiffuserSontRendusSansCheminComplet()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_met_doc", 9300016);
			DossierDeTest.Executer($"INSERT INTO `{DossierDeTest.BaseCommune}`.GED_DOCUMENT (GDO_ADR_ID, GDO_NOM, GDO_TYPE, GDO_DATE) VALUES (9300016, 'Contrat.pdf', 'pdf', '20260110')");

			// The stored name 'Contrat.pdf' must come back as it was stored, with no folder path
			// in front of it.
			Assert.Equal("Contrat.pdf", Assert.Single(new BRIDATOMetierSalarie(cnxDia).RecupererDocumentsADiffuser(new DateTime(2026, 1, 1))).oDocument.sNom);
		}
	}
}
