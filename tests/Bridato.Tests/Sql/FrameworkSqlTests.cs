/*
 * Exercises the generic table layer against a throwaway database built from a structure file. Each
 * test opens a BaseDeTest and wraps its connection in a typed table. It then writes records and
 * reads them back through the table's key, condition, update, delete and aggregate methods. The
 * AVANCEMENT_DOSSIER tests use the "superviseur" structure, and the unique-key and date test uses
 * TAUX_PAS from "dossier".
 */
using BRIDATO.PaieExpert.Gestion;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.SQL;
using System.Linq;
using Xunit;

namespace Bridato.Tests.Sql
{
	/// <summary>
	/// Le cadre d'accès aux données à travers les tables de 001 : file d'attente du superviseur (AVANCEMENT_DOSSIER)
	/// et taux PAS d'un dossier (TAUX_PAS).
	/// </summary>
	public class FrameworkSqlTests
	{
		/// <summary>
		/// Builds an unsaved record with only address, period, bulletin total and comment set; idId
		/// is left at its default, and the save is expected to hand back a copy with a positive
		/// key.
		/// </summary>
		private static BRIDATOEnrAvancement_dossier Avancement(long idAdr, string periode, int nbBulletins, string commentaire = "")
			=> new BRIDATOEnrAvancement_dossier { idAdr = idAdr, sPeriode = periode, iNbBulTotal = nbBulletins, sCommentaire = commentaire };

		[Fact]
		public void Enregistrement_sauvegarde_puis_relu_par_filtre_condition_et_cle()
		{
			using var bdd = new BaseDeTest("lecture", "superviseur");
			var table = new BRIDATOTableAvancement_dossier(bdd.cnx);
			// The comment holds both a single quote and a backslash, so the condition query below
			// only finds the row if outilSQL.Quote escapes both characters.
			BRIDATOEnrAvancement_dossier enr = table.SauvegardeEnregistrement(Avancement(7, "202403", 12, "l'été \\ fin"));
			Assert.True(enr.idId > 0);

			// The unique key is address plus period; the pattern match turns a null result into a
			// null array, so a missing row fails the comparison instead of throwing.
			Assert.Equal(new[] { enr.idId }, table.RecupererParCleUnique(7, "202403") is { } lu ? new[] { lu.idId } : null);
			// The condition is raw SQL qualified by the table name, which is why the literal must
			// pass through Quote rather than be concatenated.
			BRIDATOEnrAvancement_dossier parCondition = table.RecupererParCondition("(" + table.getNomTable() + ".AD_COMMENTAIRE = " + table.outilSQL.Quote("l'été \\ fin") + ")").Single();
			Assert.Equal(enr.idId, parCondition.idId);
			BRIDATOEnrAvancement_dossier parCle = table.SelectUnEnregistrement(enr.idId);
			Assert.Equal(("202403", 12, 7L, "l'été \\ fin"), (parCle.sPeriode, parCle.iNbBulTotal, parCle.idAdr, parCle.sCommentaire));
			// Only one row exists in this fresh table, so enr.idId + 1 is an unused key and the
			// lookup must return null.
			Assert.Null(table.SelectUnEnregistrement(enr.idId + 1));
		}

		[Fact]
		public void Mise_a_jour_ne_change_que_la_ligne_et_les_champs_modifies()
		{
			using var bdd = new BaseDeTest("maj", "superviseur");
			var table = new BRIDATOTableAvancement_dossier(bdd.cnx);
			table.SauvegardeEnregistrements(new[] { Avancement(1, "202401", 5), Avancement(2, "202401", 6) });
			BRIDATOEnrAvancement_dossier lu = table.RecupererParCleUnique(1, "202401");

			// Une autre connexion change le total de la même ligne : la mise à jour du seul commentaire ne l'écrase pas.
			using (var autre = bdd.NouvelleConnexion())
			{
				var tableAutre = new BRIDATOTableAvancement_dossier(autre);
				BRIDATOEnrAvancement_dossier memeLigne = tableAutre.SelectUnEnregistrement(lu.idId);
				memeLigne.iNbBulTotal = 50;
				tableAutre.SauvegardeEnregistrement(memeLigne);
			}
			lu.sCommentaire = "revu";
			// Only the comment is flagged as modified, so the save writes that column alone and
			// the total of 50 written by the other connection survives, as the expected tuple (1,
			// 50, "revu") shows.
			Assert.True(lu.isPropertyModifiee(nameof(BRIDATOEnrAvancement_dossier.sCommentaire)));
			Assert.False(lu.isPropertyModifiee(nameof(BRIDATOEnrAvancement_dossier.iNbBulTotal)));
			table.SauvegardeEnregistrement(lu);
			Assert.Equal(new[] { (1L, 50, "revu"), (2L, 6, "") }, table.RecupererTous().Select(e => (e.idAdr, e.iNbBulTotal, e.sCommentaire)));

			// Un enregistrement construit avec la clé d'une ligne existante la met à jour (pas de nouvelle ligne).
			table.SauvegardeEnregistrement(new BRIDATOEnrAvancement_dossier { idId = lu.idId, iNbBulTotal = 7 });
			// The record saved above set only the key and iNbBulTotal, yet idAdr and the comment
			// keep their stored values, giving (1, 7, "revu").
			Assert.Equal(new[] { (1L, 7, "revu"), (2L, 6, "") }, table.RecupererTous().Select(e => (e.idAdr, e.iNbBulTotal, e.sCommentaire)));
		}

		[Fact]
		public void Suppression_par_enregistrement_par_cle_et_par_condition()
		{
			using var bdd = new BaseDeTest("suppression", "superviseur");
			var table = new BRIDATOTableAvancement_dossier(bdd.cnx);
			// Five rows with addresses 1 to 5 and totals 1 to 5; enrs holds the saved copies
			// carrying their generated keys.
			BRIDATOEnrAvancement_dossier[] enrs = table.SauvegardeEnregistrements(Enumerable.Range(1, 5).Select(i => Avancement(i, "202402", i)).ToArray());

			Assert.True(table.DeleteEnregistrement(enrs[0]));
			// The cast to object selects the overload that deletes by key value rather than by
			// record.
			Assert.True(table.DeleteEnregistrement((object)enrs[1].idId));
			// A raw WHERE condition removes address 3; with the next line, each of the four delete
			// paths removes one row, leaving only address 5.
			Assert.True(table.DeleteEnregistrements("ADR_ID = 3"));
			Assert.True(table.DeleteEnregistrements(new[] { enrs[3] }));
			Assert.Equal(new[] { 5L }, table.RecupererTous().Select(e => e.idAdr));
		}

		[Fact]
		public void Compte_maximum_tri_et_limite()
		{
			using var bdd = new BaseDeTest("compte", "superviseur");
			var table = new BRIDATOTableAvancement_dossier(bdd.cnx);
			// An empty table reports 0 as its maximum key.
			Assert.Equal(0, table.MaxClePrimaire());
			table.SauvegardeEnregistrements(new[] { Avancement(1, "202401", 30), Avancement(2, "202401", 10), Avancement(3, "202402", 20), Avancement(4, "202402", 40) });

			// The filter record's period matches the rows of addresses 3 and 4.
			Assert.Equal(2, table.Compter(new[] { new BRIDATOEnrAvancement_dossier { sPeriode = "202402" } }));
			Assert.Equal(table.RecupererParCleUnique(4, "202402").idId, table.MaxClePrimaire());
			// SQLMaximum returns a decimal; for period 202401 the totals are 30 and 10.
			Assert.Equal(30m, table.SQLMaximum("AD_NB_BUL_TOTAL", "AD_PERIODE = '202401'"));

			// Deux filtres joints par OU, triés par total décroissant, deux lignes à partir de la deuxième.
			var filtres = new[] { new BRIDATOEnrAvancement_dossier { sPeriode = "202401" }, new BRIDATOEnrAvancement_dossier { idAdr = 4 } };
			// SQLSelectEnregistrements and enregistrements are reached through the base table
			// type.
			BRIDATOTable<BRIDATOEnrAvancement_dossier> baseTable = table;
			// Filters match addresses 1 (30), 2 (10) and 4 (40); sorted descending this gives 40,
			// 30, 10, and "1;2" skips one row and keeps two, so 30 and 10 are loaded.
			Assert.Equal(2, baseTable.SQLSelectEnregistrements(filtres, "AD_NB_BUL_TOTAL desc", "1;2"));
			Assert.Equal(new[] { 30, 10 }, baseTable.enregistrements.Select(e => e.iNbBulTotal));
		}

		[Fact]
		public void Cle_unique_en_double_et_date_invalide_sont_refusees()
		{
			using var bdd = new BaseDeTest("unique", "dossier");
			var table = new BRIDATOTableTaux_pas(bdd.cnx);
			// 2024 is a leap year, so 20240229 is accepted.
			table.SauvegardeEnregistrement(new BRIDATOEnrTaux_pas { idSal = 9, dDateCrm = "20240229", rTauxImport = 7.5 });
			Assert.Throws<ViolationCleUniqueException>(() => table.SauvegardeEnregistrements(new[]
			{
				new BRIDATOEnrTaux_pas { idSal = 8, dDateCrm = "20240229" },
				new BRIDATOEnrTaux_pas { idSal = 9, dDateCrm = "20240229" },
			}));
			// La transaction est annulée : la première ligne du lot n'est pas restée.
			Assert.Equal(new[] { (9, "20240229", 7.5) }, table.RecupererTous().Select(e => (e.idSal, e.dDateCrm, e.rTauxImport)));

			var enr = new BRIDATOEnrTaux_pas();
			// 2023 has no 29 February, so the setter throws.
			Assert.Throws<BRIDATOEnrExceptionDateInvalide>(() => enr.dDateCrm = "20230229");
			Assert.Throws<BRIDATOEnrExceptionDateInvalide>(() => enr.dDateCrm = "2024-02-29");
			// Both rejected assignments leave dDateCrm at its empty default.
			Assert.Equal("", enr.dDateCrm);
		}
	}
}
