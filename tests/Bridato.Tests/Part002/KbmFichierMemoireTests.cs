/*
 * Round-trips typed rows through the Kbm CSV text and through named memory files. The three row
 * classes declare their cells with KbmField attributes, KbmMemTableAuto writes them with
 * EcrireStringCsv and reads them back with ChargerDepuisCsv or ChargerDepuisFichierMemoireCsv. The
 * cases cover escaped separators, quotes, percent signs and line breaks, an empty numeric cell, an
 * empty leading cell, and the removal of a named file when its handle is disposed. The static
 * constructor registers the code-page encodings, which .NET does not provide by default, before
 * any test runs.
 */
using System.IO;
using System.Text;
using Bridato.UtilsDivers;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using Xunit;

namespace Bridato.Tests.Part002
{
	/// <summary>
	/// Montant is a property while the other members are fields, so the attribute mapping has to
	/// handle both kinds.
	/// </summary>
	public class LigneKbm
	{
		[KbmField("CODE", FieldType.String, 20, 0)]
		public string Code;

		[KbmField("MONTANT", FieldType.Float, 0, 1)]
		public double Montant { get; set; }

		[KbmField("ACTIF", FieldType.Boolean, 0, 2)]
		public bool Actif;

		[KbmField("NUM", FieldType.Integer, 0, 3)]
		public int? Num;
	}

	/// <summary>
	/// A row whose numeric cell comes last, for the empty-cell test.
	/// </summary>
	public class LigneKbmCourte
	{
		[KbmField("CODE", FieldType.String, 20, 0)]
		public string Code;

		[KbmField("NOMBRE", FieldType.SmallInt, 0, 1)]
		public short Nombre;
	}

	/// <summary>
	/// The nullable number comes before the string, so an empty leading cell must not shift CODE
	/// out of place.
	/// </summary>
	public class LigneKbmNumeroEnTete
	{
		[KbmField("NUM", FieldType.Integer, 0, 0)]
		public int? Num;

		[KbmField("CODE", FieldType.String, 20, 1)]
		public string Code;
	}

	public class KbmFichierMemoireTests
	{
		static KbmFichierMemoireTests()
		{
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
		}

		[Fact]
		public void TableKbmEcriteEnFichierMemoireNommeEstRelueALIdentique()
		{
			var table = new KbmMemTableAuto<LigneKbm>();
			// The three rows hit the escaping cases: a semicolon, an accented letter, a quote, a
			// percent sign and CR/LF, then an empty string, zero, a negative amount and a null
			// Num.
			table.Enregistrements.Add(new LigneKbm { Code = "A;1", Montant = 12.5, Actif = true, Num = 3 });
			table.Enregistrements.Add(new LigneKbm { Code = "é\"x%c\r\n", Montant = 0, Actif = false, Num = null });
			table.Enregistrements.Add(new LigneKbm { Code = "", Montant = -1.25, Actif = true, Num = 0 });

			using (var fichier = BRIDATOFichierMemoire.CreerNouveau(table.EcrireStringCsv(), KbmMemTableCSV<LigneKbm>.EncodingParDefaut))
			{
				// The map is the file of that name in the folder, where the engine opens it, in CRLF lines.
				var contenu = File.ReadAllText(Path.Combine(GestionFichierMemoire.Repertoire, fichier.Nom), KbmMemTableCSV<LigneKbm>.EncodingParDefaut);
				Assert.StartsWith("\"@@FILE VERSION@@\";\"251\"\r\n\"@@TABLEDEF START@@\"\r\n", contenu);
				// Per this expected text, a quote is doubled, % becomes %%, \r becomes %c and \n
				// becomes %n, Montant 0 is written as 0 and Actif as False, and the null Num
				// writes nothing after False.
				Assert.Contains("\"é\"\"x%%c%c%n\";\"0\";\"False\",\r\n", contenu);

				var relue = new KbmMemTableAuto<LigneKbm>();
				relue.ChargerDepuisFichierMemoireCsv(fichier.Nom, OptionChargement.ViderEnregistrement);

				Assert.Equal(3, relue.Enregistrements.Count);
				for (int i = 0; i < 3; i++)
				{
					Assert.Equal(table.Enregistrements[i].Code, relue.Enregistrements[i].Code);
					// Exact equality on doubles works here because 12.5, 0 and -1.25 are exactly
					// representable in binary.
					Assert.Equal(table.Enregistrements[i].Montant, relue.Enregistrements[i].Montant);
					Assert.Equal(table.Enregistrements[i].Actif, relue.Enregistrements[i].Actif);
					Assert.Equal(table.Enregistrements[i].Num, relue.Enregistrements[i].Num);
				}
			}
		}

		[Fact]
		public void CelluleNumeriqueVideEstRelueAZero()
		{
			var table = new KbmMemTableAuto<LigneKbmCourte>();
			table.Enregistrements.Add(new LigneKbmCourte { Code = "A", Nombre = 7 });

			var relue = new KbmMemTableAuto<LigneKbmCourte>();
			// The replacement leaves "A"; with nothing after the separator, and the loader must
			// read the missing Nombre as 0 instead of failing.
			relue.ChargerDepuisCsv(table.EcrireStringCsv().Replace("\"A\";\"7\"", "\"A\";"), OptionChargement.ViderEnregistrement);

			Assert.Equal("A", relue.Enregistrements[0].Code);
			Assert.Equal(0, relue.Enregistrements[0].Nombre);
		}

		[Fact]
		public void PremiereCelluleNumeriqueVideGardeSaColonne()
		{
			var table = new KbmMemTableAuto<LigneKbmNumeroEnTete>();
			table.Enregistrements.Add(new LigneKbmNumeroEnTete { Num = null, Code = "B" });

			var relue = new KbmMemTableAuto<LigneKbmNumeroEnTete>();
			// The text is read back unchanged, so the null Num is written as an empty first cell
			// and CODE must still land in its own member.
			relue.ChargerDepuisCsv(table.EcrireStringCsv(), OptionChargement.ViderEnregistrement);

			Assert.Null(relue.Enregistrements[0].Num);
			Assert.Equal("B", relue.Enregistrements[0].Code);
		}

		[Fact]
		public void FichierMemoireNommeEstLuParSonNomEtDisparaitALaLiberation()
		{
			var nom = GestionFichierMemoire.CreerNom();
			// The using block ends before the existence check, so disposing the handle is what
			// removes the file from Repertoire.
			using (GestionFichierMemoire.CreerFichier(nom, "\"@@FILE VERSION@@\";\"251\"\r\n", Encoding.UTF8))
			{
				Assert.Equal("\"@@FILE VERSION@@\";\"251\"\r\n", GestionFichierMemoire.GetString(nom, Encoding.UTF8));
			}

			Assert.False(File.Exists(Path.Combine(GestionFichierMemoire.Repertoire, nom)));
		}
	}
}
