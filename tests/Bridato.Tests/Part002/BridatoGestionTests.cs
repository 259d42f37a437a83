/*
 * The tests check the identifier, e-mail and name validators of BridatoGestion and the day-only
 * date type DateSeule against fixed inputs.
 */
using System;
using System.Threading.Tasks;
using Bridato.UtilsDivers;
using Xunit;

namespace Bridato.Tests.Part002
{
	public class BridatoGestionTests
	{
		[Fact]
		public void SirenEtSiretSuiventLaCleDeLuhn()
		{
			// The expected results agree with a Luhn sum over the digits: 443061841 sums to 40,
			// while 443061842 sums to 41.
			Assert.True(BridatoGestion.EstSirenCorrect("443061841"));
			Assert.False(BridatoGestion.EstSirenCorrect("443061842"));
			Assert.False(BridatoGestion.EstSirenCorrect("44306184A"));
			Assert.True(BridatoGestion.EstSiretCorrect("44306184100047"));
			Assert.False(BridatoGestion.EstSiretCorrect("44306184100048"));
			// The two-argument overload joins SIREN and NIC: "443061841" + "00047" is the same 14
			// digits as the valid SIRET above.
			Assert.True(BridatoGestion.EstSiretCorrect("443061841", "00047"));
			Assert.False(BridatoGestion.EstSiretCorrect("443061842", "00039"));
		}

		[Fact]
		public void ControleEMail()
		{
			Assert.True(BridatoGestion.ControleEMail("paie.client@exemple.fr"));
			Assert.False(BridatoGestion.ControleEMail("paie.client@exemple"));
			Assert.False(BridatoGestion.ControleEMail(""));
		}

		[Fact]
		public void NomEtPrenomLongsSuivisDUnSigneInterditSontRefusesSansAttendre()
		{
			// The check runs on a worker, so a check that never returns makes the Wait below fail
			// after five seconds instead of hanging the run. Because of the short-circuit ||, the
			// result is false only when both the 80-character name and the 40-character first name
			// are refused.
			var controle = Task.Run(() => BridatoGestion.EstNomCorrect(new string('a', 79) + "!") || BridatoGestion.EstPrenomCorrect(new string('a', 39) + "!"));
			Assert.True(controle.Wait(TimeSpan.FromSeconds(5)));
			Assert.False(controle.Result);
			Assert.True(BridatoGestion.EstNomCorrect("Le Gall--D'Arc"));
			Assert.True(BridatoGestion.EstPrenomCorrect("Jean-Pierre"));
		}

		[Fact]
		public void DateSeuleOublieLHeure()
		{
			// The implicit conversion from DateTime drops the time of day, as the comparisons with
			// midnight values below show.
			DateSeule d = new DateTime(2024, 3, 10, 15, 30, 0);
			Assert.Equal(new DateTime(2024, 3, 10), (DateTime)d);
			Assert.True(d == new DateSeule(2024, 3, 10));
			Assert.True(d < new DateSeule(2024, 3, 11));
			Assert.False(d.Equals(new DateTime(2024, 3, 10, 15, 30, 0)));
		}
	}
}
