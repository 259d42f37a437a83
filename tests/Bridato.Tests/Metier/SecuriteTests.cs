/*
 * The common database shared by every file of the run has its block minimums replaced with three
 * rows (29, 31, 32) and its licence with option 31. A block opens when its minimum does not exceed
 * the licence option. So with 31, Salaries (29) and EpargneSalariale (31) open, LienCompta (32)
 * stays closed, and Planning, which has no row, is refused.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Metier.Securites;
using Xunit;

namespace Bridato.Tests.Metier
{
	/// <summary>
	/// The blocks a session may open follow the level of the firm's licence (ACCES_SECURITE
	/// gives the minimum level of each block).
	/// </summary>
	public class SecuriteTests
	{
		[Fact]
		public void LesBlocsOuvertsSuiventLeNiveauDeLaLicence()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_met_sec", 9300007);
			DossierDeTest.Executer($"DELETE FROM `{DossierDeTest.BaseCommune}`.ACCES_SECURITE");
			DossierDeTest.Executer($"INSERT INTO `{DossierDeTest.BaseCommune}`.ACCES_SECURITE (AS_CODE_BLOC, LICAFF_I_OPTION) VALUES ('Salaries', 29), ('EpargneSalariale', 31), ('LienCompta', 32)");
			DossierDeTest.Executer($"DELETE FROM `{DossierDeTest.BaseCommune}`.LICENCE_OPTION_WEB");
			DossierDeTest.Executer($"INSERT INTO `{DossierDeTest.BaseCommune}`.LICENCE_OPTION_WEB (LOW_OPTION) VALUES (31)");

			RalleVoSecurite securite = new BRIDATOMetierPaieSecurite(cnxDia).RecupererSecuriteParAdresse();

			Assert.Equal(RalleVoSecurite.NiveauxSecurites.Performance, securite.NiveauSecurite);
			Assert.True(securite.CanAccess(RalleVoPermission.Salaries));
			Assert.True(securite.CanAccess(RalleVoPermission.EpargneSalariale));
			Assert.False(securite.CanAccess(RalleVoPermission.LienCompta));
			Assert.False(securite.CanAccess(RalleVoPermission.Planning));
			// Only the open blocks appear. They are sorted first because the list's order is not
			// asserted.
			Assert.Equal(new[] { "EpargneSalariale", "Salaries" }, System.Linq.Enumerable.OrderBy(securite.ToJsPermissions(), p => p));
		}
	}
}
