using System.Linq;
using System.Text;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BRIDATO.PaieExpert.Metier.Entites;
using Xunit;

namespace Bridato.Tests.Part004
{
	public class EntitesKbmTests
	{
		static EntitesKbmTests()
		{
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
		}

		/// <summary>
		/// The contract goes to the engine as a one-row Kbm table (003 IAPreparation): the field
		/// types its entity spells Chaine, Entier, Double, Booleen and Blob are written under the
		/// engine's type names, and the row reads back unchanged.
		/// </summary>
		[Fact]
		public void ContratEnTableKbmPourLeMoteurGardeTypesEtValeurs()
		{
			var table = new KbmMemTableAuto<BRIDATOContrat>();
			table.Enregistrements.Add(new BRIDATOContrat { sNatureContrat = "02", idLt = 3, bTaxeSalAssuj = true, rNbHeures = 151.67, sCommentaire = "ligne 1\r\nligne 2" });

			string csv = table.EcrireStringCsv();

			Assert.Contains("\"CTT_NATURE_CONTRAT=String,2,", csv);
			Assert.Contains("\"LT_ID=Integer,0,", csv);
			Assert.Contains("\"CTT_R_NB_HEURES=Float,0,", csv);
			Assert.Contains("\"CTT_B_TAXE_SAL_ASSUJ=Boolean,0,", csv);
			Assert.Contains("\"CTT_MEMO_COMMENTAIRE=Memo,65536,", csv);

			var relue = new KbmMemTableAuto<BRIDATOContrat>();
			relue.ChargerDepuisCsv(csv, OptionChargement.ViderEnregistrement);
			var contrat = relue.Enregistrements.Single();
			Assert.Equal("02", contrat.sNatureContrat);
			Assert.Equal(3, contrat.idLt);
			Assert.True(contrat.bTaxeSalAssuj);
			Assert.Equal(151.67, contrat.rNbHeures);
			Assert.Equal("ligne 1\r\nligne 2", contrat.sCommentaire);
		}

		/// <summary>
		/// A field given without its type (the payslip memories the engine reads) takes the type of
		/// its member.
		/// </summary>
		[Fact]
		public void ChampSansTypeDonnePrendLeTypeDuMembre()
		{
			var table = new KbmMemTableAuto<MemoireBulletin>();
			table.Enregistrements.Add(new MemoireBulletin { Numero = 12, Valeur = 3.5 });

			string csv = table.EcrireStringCsv();

			Assert.Contains("\"MEM_I_NUM=Integer,0,", csv);
			var relue = new KbmMemTableAuto<MemoireBulletin>();
			relue.ChargerDepuisCsv(csv, OptionChargement.ViderEnregistrement);
			Assert.Equal(12, relue.Enregistrements.Single().Numero);
		}
	}
}
