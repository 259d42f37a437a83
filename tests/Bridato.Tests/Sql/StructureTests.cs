/*
 * Checks that each delivered structure file builds a database at its declared version with as many
 * tables as the file describes. It also checks that updating a version-5 model adds the missing
 * tables and columns, keeps existing rows, runs the post-migration patch and then records version
 * 6. CompterTables counts the tables of the current schema, leaving out VERSION_STRUCTURE.
 */
using BRIDATO.SQL;
using System.IO;
using Xunit;

namespace Bridato.Tests.Sql
{
	public class StructureTests
	{
		[Theory]
		[InlineData("commun", 71)]
		[InlineData("dossier", 230)]
		[InlineData("superviseur", 6)]
		public void Structure_livree_cree_la_base_a_sa_version(string structure, int version)
		{
			using var bdd = new BaseDeTest("creation_" + structure, structure);
			Assert.Equal(version, bdd.cnx.RecupererVersionBase());
			// The expected count is derived from the structure file itself by splitting on section
			// headers that start a line, so the test follows the file rather than a fixed number.
			int nbTables = File.ReadAllText(BaseDeTest.CheminStructure(structure)).Split("\n[").Length - 2;
			Assert.Equal(nbTables, CompterTables(bdd));
		}

		private static int CompterTables(BaseDeTest bdd)
		{
			using var sql = new ACDSQL(bdd.cnx);
			// Suivant must succeed before the single count row can be read from the reader.
			Assert.True(sql.Exec("SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME <> 'VERSION_STRUCTURE'") && sql.Suivant());
			return ((BRIDATOBddMySQL)sql.bdd).dataReader.GetInt32(0);
		}

		[Fact]
		public void Mise_a_jour_ajoute_tables_et_colonnes_absentes_puis_note_la_version()
		{
			using var bdd = new BaseDeTest("miseajour", null);
			string ancienne = Path.GetTempFileName();
			// A minimal version-5 model in which AVANCEMENT_DOSSIER has only its key and period
			// columns.
			File.WriteAllText(ancienne, "[#MODELE]\nVERSION=5\n[AVANCEMENT_DOSSIER]\nAD_ID=int;cle;auto\nAD_PERIODE=varchar(6);defaut=''\n");
			new BRIDATODescriptionModele(bdd.cnx).creerBDD(ancienne, null);
			var table = new BRIDATO.PaieExpert.Gestion.Superviseur.BRIDATOTableAvancement_dossier(bdd.cnx);
			// This row exists before migration, so the test can check that the added columns give
			// it default values.
			using (var sql = new ACDSQL(bdd.cnx))
				sql.ExecClose("INSERT INTO AVANCEMENT_DOSSIER (AD_PERIODE) VALUES ('202312')");

			bool bPatch = false;
			// The callback is true only if the stored version still reads 5 when it runs, that is,
			// before the update records version 6.
			var modele = new BRIDATODescriptionModele(bdd.cnx) { patchApresMigration = () => bPatch = bdd.cnx.RecupererVersionBase(true) == 5 };
			modele.MiseAJourBDD(BaseDeTest.CheminStructure("superviseur"), null);

			Assert.True(bPatch);
			Assert.Equal(6, bdd.cnx.RecupererVersionBase());
			table.recupAll();
			// The old row keeps its period, and the added columns read 0.
			Assert.Equal(("202312", 0, 0L), (table.enregistrements[0].sPeriode, table.enregistrements[0].iNbBulTotal, table.enregistrements[0].idAdr));
			Assert.Equal(5, CompterTables(bdd));
		}
	}
}
