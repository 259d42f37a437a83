/*
 * A contract is forced to the un-validated state through its table. Its pay period is then
 * validated and un-validated through the period layer. After validation the contract must be valid
 * and the file's progress must ask for payslip calculation. After un-validation the contract must
 * be back to un-validated.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier;
using Xunit;

namespace Bridato.Tests.Metier
{
	/// <summary>
	/// Validating and un-validating the pay period of contracts.
	/// </summary>
	public class PeriodeTests
	{
		/// <summary>
		/// The same id opens the file and keys the cleanup, so the two must match.
		/// </summary>
		private const long IdDossier = 9300005;

		[Fact]
		public void ValiderPuisDevaliderLaPeriodeChangeLEtatDesContratsEtDemandeLeCalcul()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_met_per", IdDossier);
			try
			{
				int idContrat = DossierDeTest.Contrat(cnxDia, "P001", "20260105");
				BRIDATOTableContrat tableContrat = new BRIDATOTableContrat(cnxDia.GetConnexionPaieAdresseEnCours());
				BRIDATOEnrContrat contrat = tableContrat.SelectUnEnregistrement(idContrat);
				// Starting from Devalide gives validation a state to change. The final assertion
				// then shows un-validation restores exactly that state.
				contrat.Etat = BRIDATOEnrContrat.EtatContrat.Devalide;
				tableContrat.SauvegardeEnregistrement(contrat);
				BRIDATOMetierPeriode metierPeriode = new BRIDATOMetierPeriode(cnxDia);

				ContratsErreur validation = metierPeriode.ValiderPeriode(DossierDeTest.Periode, new[] { idContrat });
				BRIDATOEnrContrat.EtatContrat etatValide = tableContrat.SelectUnEnregistrement(idContrat).Etat;
				// The flag is read between validation and un-validation, so it reflects validation
				// alone.
				bool aCalculer = new BRIDATOMetierPaieSuperviseur(cnxDia).RecupererAvancementDossierPeriodeEnCours(IdDossier).bBulletinACalculer;
				metierPeriode.DevaliderPeriode(DossierDeTest.Periode, new[] { idContrat });

				Assert.Single(validation.Contrats);
				Assert.Equal(BRIDATOEnrContrat.EtatContrat.Contrat_valide, etatValide);
				Assert.True(aCalculer);
				Assert.Equal(BRIDATOEnrContrat.EtatContrat.Devalide, tableContrat.SelectUnEnregistrement(idContrat).Etat);
			}
			finally
			{
				// The progress row sits in the shared c_superviseur_paie database, not in the
				// file's own databases. It is removed here even when an assertion fails.
				DossierDeTest.Executer("DELETE FROM c_superviseur_paie.AVANCEMENT_DOSSIER WHERE ADR_ID = @id", ("@id", IdDossier));
			}
		}
	}
}
