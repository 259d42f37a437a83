/*
 * The test saves an employee, an establishment, a contract that links both, and two events (one
 * linked to the contract, one not). It then checks that filtering on the linked object works and
 * that the related records load with the reads.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using System.Linq;
using Xunit;

namespace Bridato.Tests.Sql
{
	public class CleEtrangereTests
	{
		[Fact]
		public void Enregistrements_lies_par_cle_etrangere_ecrits_et_relus()
		{
			using var bdd = new BaseDeTest("liens", "dossier");
			BRIDATOEnrSalarie salarie = new BRIDATOTableSalarie(bdd.cnx).SauvegardeEnregistrement(new BRIDATOEnrSalarie { sMatricule = "M042" });
			BRIDATOEnrEtablissement etab = new BRIDATOTableEtablissement(bdd.cnx).SauvegardeEnregistrement(new BRIDATOEnrEtablissement { sNom = "Siège" });
			var tableContrats = new BRIDATOTableContrat(bdd.cnx);
			BRIDATOEnrContrat contrat = tableContrats.SauvegardeEnregistrement(new BRIDATOEnrContrat { oSalarie = salarie, oEtablissement = etab });
			var tableEvts = new BRIDATOTableEvenements(bdd.cnx);
			// The second event has no contract, so the filter below has a row to exclude.
			tableEvts.SauvegardeEnregistrements(new[] { new BRIDATOEnrEvenements { oContrat = contrat, dDateDeb = "20240301" }, new BRIDATOEnrEvenements { dDateDeb = "20240302" } });

			// Filtre sur le contrat lié ; le contrat relu porte son salarié et son établissement.
			BRIDATOEnrEvenements evt = tableEvts.RecupererParFiltre(new BRIDATOEnrEvenements { oContrat = contrat }).Single();
			Assert.Equal("20240301", evt.dDateDeb);
			Assert.Equal(("M042", "Siège"), (evt.oContrat.oSalarie.sMatricule, evt.oContrat.oEtablissement.sNom));
			// The table's list of contracts loaded with the events holds only the one contract
			// that is linked.
			Assert.Equal(new[] { contrat.idId }, tableEvts.contrats.Select(c => c.idId));

			tableContrats.RecupererTous();
			// Reading all contracts fills the table's list of employees with the one employee that
			// is linked.
			Assert.Equal(new[] { salarie.idId }, tableContrats.salaries.Select(s => s.idId));
		}
	}
}
