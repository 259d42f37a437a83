/*
 * Runs ControleEtat directly, as the calculation server does for a queued row, on two contracts
 * saved in forced states. It checks that both states are reverted and that the month's headcount
 * is written, and a second run must not duplicate that headcount.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Calcul.Dossier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier;
using Bridato.Tests.Metier;
using System.Linq;
using System.Threading;
using Xunit;

namespace Bridato.Tests.Bulletin
{
	/// <summary>
	/// The consistency checks of a queued client file, as the calculation server runs them.
	/// </summary>
	public class ControleEtatTests
	{
		private const long IdDossier = 9400001;

		[Fact]
		public void LesEtatsForcesSontDefaitsEtLEffectifMensuelEstEcrit()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_bul_ce", IdDossier);
			int idForce = DossierDeTest.Contrat(cnxDia, "F001", "20250101");
			int idSortieForce = DossierDeTest.Contrat(cnxDia, "F002", "20250301");
			BRIDATOTableContrat tableContrat = new BRIDATOTableContrat(cnxDia.GetConnexionPaieAdresseEnCours());
			BRIDATOEnrContrat force = tableContrat.SelectUnEnregistrement(idForce);
			BRIDATOEnrContrat sortieForce = tableContrat.SelectUnEnregistrement(idSortieForce);
			// Forced states are written straight to the table. The check must turn ContratForce
			// into ContratMD and ContratSortieForce into ContratSortieMDDP.
			force.Etat = BRIDATOEnrContrat.EtatContrat.ContratForce;
			sortieForce.Etat = BRIDATOEnrContrat.EtatContrat.ContratSortieForce;
			// Full-time open-ended contracts, outside any public scheme: each counts one in the headcount.
			foreach (BRIDATOEnrContrat contrat in new[] { force, sortieForce })
			{
				contrat.sModaliteExercice = "10";
				contrat.sNatureContrat = "01";
				contrat.sDispositifPublic = "99";
			}
			tableContrat.SauvegardeEnregistrements(new[] { force, sortieForce });
			// ControleEtat receives the progress row of the current period; the error action
			// passed is null.
			BRIDATOEnrAvancement_dossier avancement = new BRIDATOMetierPaieSuperviseur(cnxDia).RecupererAvancementDossierPeriodeEnCours(IdDossier);

			// True means the check finished in one call, so the server's Executer loop would not
			// call it again.
			bool fini = new ControleEtat(cnxDia, CancellationToken.None, null).Executer(avancement);
			// The server runs it again on each poll: the month's headcount is updated in place.
			new ControleEtat(cnxDia, CancellationToken.None, null).Executer(avancement);

			// The table is reloaded so that the states asserted are the saved ones, not the
			// objects changed above.
			tableContrat = new BRIDATOTableContrat(cnxDia.GetConnexionPaieAdresseEnCours());
			int idEtab = new BRIDATOMetierEtablissement(cnxDia).RecupererEtablissements()[0].idId;
			BRIDATOEnrEffectif_mensuel[] effectifs = new BRIDATOTableEffectif_mensuel(cnxDia.GetConnexionPaieAdresseEnCours()).enregistrements;
			Assert.True(fini);
			Assert.Equal(BRIDATOEnrContrat.EtatContrat.ContratMD, tableContrat.SelectUnEnregistrement(idForce).Etat);
			Assert.Equal(BRIDATOEnrContrat.EtatContrat.ContratSortieMDDP, tableContrat.SelectUnEnregistrement(idSortieForce).Etat);
			// Two contracts counting one each give 2. Single also proves that the second run
			// updated the establishment's row for the month instead of adding another.
			Assert.Equal(2d, effectifs.Single(e => e.idEtab == idEtab && e.sDatePeriode == "202601").rValCalcul);
		}
	}
}
