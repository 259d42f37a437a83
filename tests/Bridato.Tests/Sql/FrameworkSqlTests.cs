using BRIDATO.PaieExpert.Gestion;
using BRIDATO.SQL;
using System.Linq;
using Xunit;

namespace Bridato.Tests.Sql
{
	public class FrameworkSqlTests
	{
		private static EnrAvancement Nouveau(long idAdr, string periode, int nb, string commentaire = "")
			=> new EnrAvancement { idAdr = idAdr, sPeriode = periode, iNbBulTotal = nb, sCommentaire = commentaire };

		[Fact]
		public void Enregistrement_sauvegarde_puis_relu_par_filtre_condition_et_cle()
		{
			using var bdd = new BaseDeTest("lecture", "superviseur");
			var table = new TableAvancement(bdd.cnx);
			EnrAvancement enr = table.SauvegardeEnregistrement(Nouveau(7, "202403", 12, "l'été \\ fin"));
			Assert.True(enr.idId > 0);
			Assert.True(enr.gestionEnr.bFromBDD);

			Assert.Equal(1, table.SQLSelectEnregistrements(new[] { new EnrAvancement { idAdr = 7 } }));
			Assert.Equal(enr.idId, table.enregistrements[0].idId);
			Assert.Equal("l'été \\ fin", table.enregistrements[0].sCommentaire);

			Assert.Equal(1, table.SQLSelectEnregistrements("(" + table.getNomTable() + ".AD_COMMENTAIRE = " + table.outilSQL.Quote("l'été \\ fin") + ")"));
			EnrAvancement parCle = table.SelectUnEnregistrement(enr.idId, null);
			Assert.Equal(("202403", 12, 7L), (parCle.sPeriode, parCle.iNbBulTotal, parCle.idAdr));
			Assert.Null(table.SelectUnEnregistrement(enr.idId + 1));
		}

		[Fact]
		public void Mise_a_jour_ne_change_que_la_ligne_et_les_champs_modifies()
		{
			using var bdd = new BaseDeTest("maj", "superviseur");
			var table = new TableAvancement(bdd.cnx);
			table.SauvegardeEnregistrements(new[] { Nouveau(1, "202401", 5), Nouveau(2, "202401", 6) });
			EnrAvancement lu = table.SelectUnEnregistrement(table.SQLMaximum("AD_ID", "ADR_ID = 1"));

			// Une autre connexion change le total de la même ligne : la mise à jour du seul commentaire ne l'écrase pas.
			using (var autre = bdd.NouvelleConnexion())
			{
				var tableAutre = new TableAvancement(autre);
				EnrAvancement memeLigne = tableAutre.SelectUnEnregistrement(lu.idId);
				memeLigne.iNbBulTotal = 50;
				tableAutre.SauvegardeEnregistrement(memeLigne);
			}
			lu.sCommentaire = "revu";
			Assert.True(lu.isPropertyModifiee(nameof(EnrAvancement.sCommentaire)));
			Assert.False(lu.isPropertyModifiee(nameof(EnrAvancement.iNbBulTotal)));
			table.SauvegardeEnregistrement(lu);

			table.SQLSelectEnregistrements("", "ADR_ID");
			Assert.Equal(new[] { (1L, 50, "revu"), (2L, 6, "") }, table.enregistrements.Select(e => (e.idAdr, e.iNbBulTotal, e.sCommentaire)));

			// Un enregistrement construit avec la clé d'une ligne existante la met à jour (pas de nouvelle ligne).
			table.SauvegardeEnregistrement(new EnrAvancement { idId = lu.idId, iNbBulTotal = 7 });
			table.SQLSelectEnregistrements("", "ADR_ID");
			Assert.Equal(new[] { (1L, 7, "revu"), (2L, 6, "") }, table.enregistrements.Select(e => (e.idAdr, e.iNbBulTotal, e.sCommentaire)));
		}

		[Fact]
		public void Suppression_par_enregistrement_par_cle_et_par_condition()
		{
			using var bdd = new BaseDeTest("suppression", "superviseur");
			var table = new TableAvancement(bdd.cnx);
			EnrAvancement[] enrs = table.SauvegardeEnregistrements(Enumerable.Range(1, 5).Select(i => Nouveau(i, "202402", i)).ToArray());

			Assert.True(table.DeleteEnregistrement(enrs[0]));
			Assert.True(table.DeleteEnregistrement((object)enrs[1].idId));
			Assert.True(table.DeleteEnregistrements("ADR_ID = 3"));
			Assert.True(table.DeleteEnregistrements(new[] { enrs[3] }));
			table.recupAll();
			Assert.Equal(new[] { 5L }, table.enregistrements.Select(e => e.idAdr));
		}

		[Fact]
		public void Compte_maximum_tri_et_limite()
		{
			using var bdd = new BaseDeTest("compte", "superviseur");
			var table = new TableAvancement(bdd.cnx);
			Assert.Equal(0m, table.SQLMaximum("AD_NB_BUL_TOTAL"));
			table.SauvegardeEnregistrements(new[] { Nouveau(1, "202401", 30), Nouveau(2, "202401", 10), Nouveau(3, "202402", 20), Nouveau(4, "202402", 40) });

			Assert.Equal(2, table.SQLCompte("AD_PERIODE = '202402'"));
			Assert.Equal(40m, table.SQLMaximum("AD_NB_BUL_TOTAL"));
			Assert.Equal(30m, table.SQLMaximum("AD_NB_BUL_TOTAL", "AD_PERIODE = '202401'"));

			// Deux filtres joints par OU, triés par total décroissant, deux lignes à partir de la deuxième.
			var filtres = new[] { new EnrAvancement { sPeriode = "202401" }, new EnrAvancement { idAdr = 4 } };
			Assert.Equal(2, table.SQLSelectEnregistrements(filtres, "AD_NB_BUL_TOTAL desc", "1;2"));
			Assert.Equal(new[] { 30, 10 }, table.enregistrements.Select(e => e.iNbBulTotal));
		}

		[Fact]
		public void Cle_unique_en_double_leve_ViolationCleUniqueException()
		{
			using var bdd = new BaseDeTest("unique", "superviseur");
			var table = new TableAvancement(bdd.cnx);
			table.SauvegardeEnregistrement(Nouveau(9, "202405", 1));
			Assert.Throws<ViolationCleUniqueException>(() => table.SauvegardeEnregistrements(new[] { Nouveau(8, "202405", 1), Nouveau(9, "202405", 2) }));
			// La transaction est annulée : la première ligne du lot n'est pas restée.
			Assert.Equal(1, table.SQLCompte());
		}
	}
}
