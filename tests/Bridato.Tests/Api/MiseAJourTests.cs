using Bridato.UtilsDivers.TelechargementMaj;
using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace Bridato.Tests.Api
{
	/// <summary>
	/// The update check asks the update server (stand-in stubs/miseajour) for the newest version of
	/// a program, and downloads it with its readme.
	/// </summary>
	public class MiseAJourTests : IClassFixture<MiseAJourTests.Serveur>
	{
		private static readonly string versions = Path.Combine(Path.GetTempPath(), "t_api_versions");

		/// <summary>
		/// The stand-in, holding two versions of the Windows service, for the tests of the class.
		/// </summary>
		public sealed class Serveur : IDisposable
		{
			private readonly StandIn standIn;

			public Serveur()
			{
				if (Directory.Exists(versions))
					Directory.Delete(versions, true);
				foreach (string version in new[] { "2.0.9", "2.1.0" })
				{
					string dossier = Directory.CreateDirectory(Path.Combine(versions, BridatoMiseAJourConstantes.RalleVoProgrammeServiceWindows, version)).FullName;
					File.WriteAllText(Path.Combine(dossier, "service.zip"), "service " + version);
					File.WriteAllText(Path.Combine(dossier, "lisezmoi.txt"), "nouveautés " + version);
				}
				standIn = new StandIn("miseajour/serveur.py", versions);
				// The client reads the address once, on first use.
				BridatoMiseAJourConstantes.HttpSuiteExpert = standIn.Url;
			}

			public void Dispose() => standIn.Dispose();
		}

		[Fact]
		public void UneVersionPlusRecenteEstTrouveeEtTelechargeeAvecSonLisezMoi()
		{
			string local = Directory.CreateDirectory(Path.Combine(versions, "local")).FullName;

			BridatoVersionProgramme trouvee = BridatoMiseAJour.TrouverMiseAJour("C001", "K01", BridatoMiseAJourConstantes.RalleVoProgrammeServiceWindows, "L01", "Cabinet", false, "2.0.9");
			BridatoVersionProgramme telechargee = BridatoMiseAJour.TelechargerProgramme(trouvee, local, true);

			Assert.Equal("2.1.0", trouvee.Version);
			Assert.Equal("service 2.1.0", File.ReadAllText(telechargee.CheminFichier));
			Assert.Equal(Path.Combine(local, "rallevoservicewindows.2.1.0.zip"), telechargee.CheminFichier);
			Assert.Equal("nouveautés 2.1.0", File.ReadAllText(telechargee.CheminLisezMoi));
		}

		[Fact]
		public async Task AucuneVersionPlusRecenteEstUneBridatoMiseAJourException()
		{
			BridatoMiseAJourException e = await Assert.ThrowsAsync<BridatoMiseAJourException>(() =>
				BridatoMiseAJour.AsyncTrouverMiseAJour("C001", "K01", BridatoMiseAJourConstantes.RalleVoProgrammeServiceWindows, "L01", "Cabinet", false, "2.1.0"));

			Assert.Contains("2.1.0", e.Message);
		}
	}
}
