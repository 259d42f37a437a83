/*
 * The tests check binary storage: a file description kept in VERSION_BASE and read back to build
 * another schema, and an employee photo stored, read back and deleted.
 */
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.SQL;
using BRIDATO.Util;
using System.IO;
using Xunit;

namespace Bridato.Tests.Sql
{
	public class BlobTests
	{
		[Fact]
		public void Description_rangee_dans_VERSION_BASE_cree_la_base_d_un_dossier()
		{
			using var commun = new BaseDeTest("versions_commun", "commun");
			var versions = new BRIDATOTableVersion_base(commun.cnx);
			versions.AjouterVersion(230, BRIDATOTableVersion_base.TypeBDD.Paie, new FileInfo(BaseDeTest.CheminStructure("dossier")));
			// A second description with the same number and type is refused.
			Assert.Throws<BRIDATOException>(() => versions.AjouterVersion(230, BRIDATOTableVersion_base.TypeBDD.Paie, new FileInfo(BaseDeTest.CheminStructure("dossier"))));
			// Only the description was stored, so no SQL structure is returned for 230.
			Assert.Null(versions.RecupererStructBaseSql(BRIDATOTableVersion_base.TypeBDD.Paie, 230));
			Assert.Null(versions.RecupererDescriptionIni(BRIDATOTableVersion_base.TypeBDD.Superviseur, 6));

			FileInfo ini = BRIDATOFile.getFichierTemporaire();
			// The description added under Paie is read back under DossierCommunPaie and written to
			// a temporary file for creerBDD.
			BRIDATOFile.ByteToFile(versions.RecupererDescriptionIni(BRIDATOTableVersion_base.TypeBDD.DossierCommunPaie, 230), ini);
			// The schema is created empty, so only the extracted description builds it.
			using var dossier = new BaseDeTest("versions_dossier", null);
			new BRIDATODescriptionModele(dossier.cnx).creerBDD(ini.FullName, null);
			ini.Delete();
			// The rebuilt schema reports 230, the number the description was stored under.
			Assert.Equal(230, dossier.cnx.RecupererVersionBase());
		}

		[Fact]
		public void Photo_du_salarie_rangee_relue_et_supprimee()
		{
			using var bdd = new BaseDeTest("photo", "dossier");
			var table = new BRIDATOTableSalarie(bdd.cnx);
			BRIDATOEnrSalarie salarie = table.SauvegardeEnregistrement(new BRIDATOEnrSalarie());
			FileInfo photo = BRIDATOFile.getFichierTemporaire(), relue = BRIDATOFile.getFichierTemporaire();
			// The bytes include 0 and 255, so any conversion of the content during the round trip
			// shows up in the comparison.
			byte[] octets = { 0x89, 0x50, 0x4E, 0x47, 0, 1, 2, 3, 255 };
			BRIDATOFile.ByteToFile(octets, photo);

			table.SauvegarderPhoto(salarie.idId, photo);
			Assert.True(table.RecupererPhoto(salarie.idId, relue));
			Assert.Equal(octets, BRIDATOFile.FileToBytes(relue.FullName));
			table.SupprimerPhoto(salarie.idId);
			// After deletion, RecupererPhoto returns false.
			Assert.False(table.RecupererPhoto(salarie.idId, relue));
			photo.Delete();
		}
	}
}
