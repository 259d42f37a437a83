/*
 * Each test gets a fresh schema: the constructor reads the settings file, connects without a
 * database, drops and recreates the schema, switches to it and builds its tables from
 * structures/dossier.ini, and Dispose drops it again. xUnit builds a new instance for each test,
 * so every test starts on empty tables. The tests save records through a table class and then
 * check which records its read methods return. Results are compared as sorted codes, so read order
 * does not matter.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.SQL;
using Bridato.UtilsDivers;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace Bridato.Tests.Part001
{
	/// <summary>
	/// Lecture des variables d'un contrat (préparation et calcul des bulletins) sur une base dossier t_p001_variable.
	/// </summary>
	public class TableVariableTests : IDisposable
	{
		private readonly BRIDATOBddMySQLCnx cnx = new BRIDATOBddMySQLCnx();
		private const string nomBase = "t_p001_variable";

		public TableVariableTests()
		{
			// Each key=value line is split at its first '=', so a value may itself contain '=';
			// lines starting with '#' are skipped, a repeated key makes ToDictionary throw, and a
			// missing key throws when it is looked up below.
			var reglages = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "RalleVo.WindowsService.ini"))
				.Where(l => l.Contains('=') && !l.TrimStart().StartsWith("#"))
				.ToDictionary(l => l.Substring(0, l.IndexOf('=')).Trim(), l => l.Substring(l.IndexOf('=') + 1).Trim());
			// The connection is opened with an empty database name so the schema can be dropped
			// and created before anything selects it.
			cnx.Connect(reglages["Utilisateur"], reglages["MotDePasse"], reglages["Hote"] + ":" + reglages["Port"], "");
			using (var sql = new ACDSQL(cnx))
			{
				// The drop comes first so that a schema left over from an aborted run cannot make
				// CREATE fail.
				sql.ExecClose("DROP SCHEMA IF EXISTS `" + nomBase + "`");
				sql.ExecClose("CREATE SCHEMA `" + nomBase + "`");
				sql.ChangeDatabase(nomBase);
			}
			new BRIDATODescriptionModele(cnx).creerBDD(Path.Combine(AppContext.BaseDirectory, "structures", "dossier.ini"), null);
		}

		public void Dispose()
		{
			using (var sql = new ACDSQL(cnx))
				sql.ExecClose("DROP SCHEMA IF EXISTS `" + nomBase + "`");
			cnx.Dispose();
		}

		private static BRIDATOEnrVariable Variable(int code, int ctt, string periode, string debut, string fin, string periodeRegul)
			=> new BRIDATOEnrVariable { iCode = code, idCtt = ctt, sPeriode = periode, sDateDeb = debut, sDateFin = fin, sPeriodeRegul = periodeRegul };

		private static int[] Codes(BRIDATOEnrVariable[] variables) => variables.Select(v => v.iCode).OrderBy(c => c).ToArray();

		[Fact]
		public void VariablesDuMoisDeLaRegulEtDuContrat()
		{
			var table = new BRIDATOTableVariable(cnx);
			// Codes 1 to 6 cover these cases: dated in the period, undated in the period, a
			// regularisation of 202402, another month, another contract (5), and an open end (6,
			// start 20240115 with an empty end).
			table.SauvegardeEnregistrements(new[]
			{
				Variable(1, 1, "202403", "20240301", "20240331", ""),
				Variable(2, 1, "202403", "", "", ""),
				Variable(3, 1, "202403", "20240301", "20240331", "202402"),
				Variable(4, 1, "202402", "20240201", "20240229", ""),
				Variable(5, 2, "202403", "20240301", "20240331", ""),
				Variable(6, 1, "202401", "20240115", "", ""),
			});

			// Mois courant hors régularisation : datées qui chevauchent mars (fin vide : sans fin) et non datées de 202403.
			Assert.Equal(new[] { 1, 2, 6 }, Codes(table.RecupererVariablesRegulPourActivites(new[] { 1 }, new Periode(2024, 3))));
			// Régularisation de février, donnée comme le calcul la donne (date AAAAMMJJ du premier du mois).
			Assert.Equal(new[] { 3 }, Codes(table.RecupererVariablesRegulPourActivites(new[] { 1, 2 }, new Periode(2024, 3), "20240201")));
			// For contract 1 and 10–20 February, only the dates decide: 4 covers February, and 6
			// has no end and so still runs; 1 and 3 begin in March.
			Assert.Equal(new[] { 4, 6 }, Codes(table.RecupererVariablesRegulDunContrat(1, new Periode(new DateTime(2024, 2, 10), new DateTime(2024, 2, 20)), "")));
			// Only the period string is matched here: contract 1's three 202403 rows are returned,
			// whatever their dates or regularisation, while 6 (202401) and 5 (contract 2) are left
			// out.
			Assert.Equal(new[] { 1, 2, 3 }, Codes(table.RecupererVariablesDunContrat(1, "202403")));
		}

		[Fact]
		public void LaSuppressionDesJoursFeriesDeLEntrepriseGardeCeuxDesEtablissements()
		{
			var table = new BRIDATOTableJour_ferie(cnx);
			table.SauvegardeEnregistrements(new[]
			{
				new BRIDATOEnrJour_ferie { sCode = "0101", sLibelle = "Jour de l'an", bActif = true },
				new BRIDATOEnrJour_ferie { sCode = "0805", sLibelle = "Victoire 1945", bActif = true, idEtab = 7 },
			});

			// Établissement 0 : les jours fériés de l'entreprise.
			Assert.True(table.DeleteEnregistrementsParEtablissement(0));

			// Only the row with establishment 7 remains, because the row saved without idEtab is
			// the one that establishment 0 deletes.
			Assert.Equal(new[] { 7 }, new BRIDATOTableJour_ferie(cnx).RecupererTous().Select(j => j.idEtab).ToArray());
		}

		[Fact]
		public void DesEvenementsTraitesAuPourcentageDecimalSEnregistrentSousUneCultureFrancaise()
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			// With fr-FR the decimal separator is a comma, so this checks that 12.5 is written and
			// read back as 12.5 and not as 125 or a parse error.
			CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("fr-FR");
			try
			{
				var enr = new BRIDATOEnrEvenement_traite { dDateDeb = "20240304", dDateFin = "20240308", idEvts = 3, iPeriode = 202403, rNbPctIndem = 12.5, idCtt = 1 };
				new BRIDATOTableEvenement_traite(cnx).SauvegardeEnregistrements(new[] { enr });

				Assert.Equal(12.5, new BRIDATOTableEvenement_traite(cnx).RecupererTous().Single().rNbPctIndem);
			}
			finally
			{
				// The caller's culture is restored even when an assertion throws, so later tests
				// on the same thread keep their own formatting.
				CultureInfo.CurrentCulture = culture;
			}
		}
	}
}
