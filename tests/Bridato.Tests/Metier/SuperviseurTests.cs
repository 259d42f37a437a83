/*
 * Setting the payslip flag puts the file in the supervisor queue, and the reset takes it out. The
 * restoration lock turns on once a PARAM_CABINET row keyed on the file code exists. Two payslip
 * rows, with states 4 and 1, give a count of 2 with 1 processed. A DSN row 77 goes from generated
 * to sent, then to accepted, and a later refusal leaves it accepted. Cleanup removes both shared
 * rows.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier;
using System.Linq;
using Xunit;

namespace Bridato.Tests.Metier
{
	/// <summary>
	/// Progress of a client file in the supervisor queue, its restoration lock, its payslip
	/// counts and the states of its DSN.
	/// </summary>
	public class SuperviseurTests
	{
		/// <summary>
		/// The same id opens the file and keys the cleanup in finally.
		/// </summary>
		private const long IdDossier = 9300004;

		[Fact]
		public void LAvancementLaFileLeVerrouEtLesEtatsDsnSuiventLeFrontal()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_met_sup", IdDossier);
			try
			{
				BRIDATOMetierPaieSuperviseur superviseur = new BRIDATOMetierPaieSuperviseur(cnxDia);
				BRIDATOEnrAvancement_dossier avancement = superviseur.RecupererAvancementDossierPeriodeEnCours(IdDossier);
				// The file must be queued before the reset, so the reset's removal can be seen.
				avancement.bBulletinACalculer = true;
				superviseur.SauvegarderAvancementDossier(avancement);
				bool enFileAvantRaz = superviseur.RecupererAvancementDossierBulletinATraiter().Any(a => a.idAdr == IdDossier);
				superviseur.ResetAvancementDossierATraiter(IdDossier);
				bool enFileApresRaz = superviseur.RecupererAvancementDossierBulletinATraiter().Any(a => a.idAdr == IdDossier);
				// The lock is read before its row exists. The row's key puts the file code in
				// capitals, while the later call passes it in lower case and still expects true.
				bool bloqueAvant = superviseur.RecupererDossierBloquePourRestauration("t_met_sup");
				DossierDeTest.Executer("INSERT INTO c_superviseur_paie.PARAM_CABINET (PC_CLE, PC_VALEUR) VALUES ('BLOQUE_ACCES_RESTAU_T_MET_SUP', '1')");

				BRIDATOTableDonnees_superviseur_bulletin tableBulletins = new BRIDATOTableDonnees_superviseur_bulletin(cnxDia.GetConnexionPaieAdresseEnCours());
				// iBulEtat 4 counts as processed and 1 does not, giving 2 payslips in the period
				// with 1 processed.
				tableBulletins.SauvegardeEnregistrements(new[]
				{
					new BRIDATOEnrDonnees_superviseur_bulletin { idCtt = 1, sPeriode = DossierDeTest.Periode, iBulEtat = 4 },
					new BRIDATOEnrDonnees_superviseur_bulletin { idCtt = 2, sPeriode = DossierDeTest.Periode, iBulEtat = 1 }
				});
				BRIDATOMetierDonneesSuperviseurBulletin bulletins = new BRIDATOMetierDonneesSuperviseurBulletin(cnxDia);

				new BRIDATOTableDonnees_superviseur_dsn(cnxDia.GetConnexionPaieAdresseEnCours()).SauvegardeEnregistrement(
					new BRIDATOEnrDonnees_superviseur_dsn { idDsn = 77, sPeriode = DossierDeTest.Periode, Etat = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.Generee });
				BRIDATOMetierPaieDsn paieDsn = new BRIDATOMetierPaieDsn(cnxDia);
				// The state is read right after the send, before acceptance overwrites it.
				paieDsn.MajEtatDsnEnvoyee(77, "Déposée");
				BRIDATOEnrDonnees_superviseur_dsn.EtatDsn etatEnvoye = paieDsn.RecupererEtatDsn(77);
				paieDsn.MajEtatDsnAcceptee(77, "Acceptée");
				// The refusal comes after acceptance, and the final check expects 77 to stay
				// Acceptee.
				paieDsn.MajEtatDsnRefusee(77, "Refus après acceptation");

				Assert.Equal(DossierDeTest.Periode, avancement.sPeriode);
				Assert.True(enFileAvantRaz);
				Assert.False(enFileApresRaz);
				Assert.False(bloqueAvant);
				Assert.True(superviseur.RecupererDossierBloquePourRestauration("t_met_sup"));
				Assert.Equal(2, bulletins.RecupererNombreBulletinsSelonPeriode(DossierDeTest.Periode));
				Assert.Equal(1, bulletins.RecupererNombreBulletinsTraitesSelonPeriode(DossierDeTest.Periode));
				Assert.Equal(BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.Envoyee, etatEnvoye);
				Assert.Equal(BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.Acceptee, paieDsn.RecupererEtatDsn(77));
			}
			finally
			{
				// Both rows live in the shared c_superviseur_paie database, so they are removed
				// whatever the outcome. Otherwise the queue and lock would persist into later
				// runs.
				DossierDeTest.Executer("DELETE FROM c_superviseur_paie.AVANCEMENT_DOSSIER WHERE ADR_ID = @id", ("@id", IdDossier));
				DossierDeTest.Executer("DELETE FROM c_superviseur_paie.PARAM_CABINET WHERE PC_CLE = 'BLOQUE_ACCES_RESTAU_T_MET_SUP'");
			}
		}
	}
}
