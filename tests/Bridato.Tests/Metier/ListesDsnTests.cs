/*
 * A client file is opened empty, an employee is saved with an allowed title, and a contract is
 * added for them with an entry date in the test period. The same employee object is then
 * resubmitted with title "03", and the save must be refused with the error naming sTitre. The
 * contract is completed with PCS-ESE code "389b": complement "P352" is refused and "T389N" is
 * saved and read back. The seniorities computed for the bare contract must include one of type
 * "07".
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Metier.Anciennete;
using BRIDATO.PaieExpert.Metier.Entites;
using System.Linq;
using Xunit;

namespace Bridato.Tests.Metier
{
	/// <summary>
	/// Master data on the DSN lists the common database ships (DSN_CONTROLE and LISTE_DSN of structures/commun.sql).
	/// </summary>
	public class ListesDsnTests
	{
		[Fact]
		public void UnContratRecoitSesAnciennetesEtSonCodePcsEtUneCiviliteHorsListeEstRefusee()
		{
			// Ouvrir drops the paie_ and dsn_ databases of t_met_dsn and rewrites its ADRESSE row,
			// so each run starts from an empty file.
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_met_dsn", 9300009);
			BRIDATOMetierSalarie metierSalarie = new BRIDATOMetierSalarie(cnxDia);
			BRIDATOSalarie salarie = new BRIDATOSalarie { sMatricule = "M009", sTitre = "02", sPrenom = "Anne", sNomNaissance = "MARTIN", dDateNaissance = "19800115",
				sNir = "2800175123456", sDepartNaissance = "75", sLieuNaissance = "Paris", sCodePostal = "75001", sVille = "Paris", sNumLibVoie = "1 rue de Rivoli", sPaysNatio = "01" };
			int idSalarie = metierSalarie.SauvegarderSalarie(salarie);
			int idEtab = new BRIDATOMetierEtablissement(cnxDia).RecupererEtablissements().First().idId;
			BRIDATOMetierContrat metierContrat = new BRIDATOMetierContrat(cnxDia);
			int idContrat = metierContrat.AjouterContrat(idSalarie, idEtab, "20260115");
			// The matricule and NIR change along with the title. The refusal's ParamName check
			// then pins the failure on the title.
			salarie.sMatricule = "M010";
			salarie.sTitre = "03";
			salarie.sNir = "3800175123457";

			// The seniorities are read before the contract is completed. Their check on type "07"
			// waits until the end.
			var anciennetes = new BRIDATOMetierAnciennete(cnxDia).RecupererAnciennetesDuContratSalarie(idSalarie, metierContrat.RecupererContratEnEntite(idContrat));
			var refus = Assert.Throws<BRIDATOMetierPaieExpert.Erreur.BRIDATOErreurException>(() => metierSalarie.SauvegarderSalarie(salarie));
			// The contract completed and saved: its PCS-ESE code and complement are checked against the lists.
			BRIDATOContrat contrat = metierContrat.RecupererContratEnEntite(idContrat);
			contrat.sConvCol = "1486";
			contrat.sPcCode = "1486A";
			contrat.sLibelleEmploi = "Pilote";
			contrat.sStatutConv = "04";
			contrat.sStatutCategoriel = "01";
			contrat.sNatureContrat = "01";
			contrat.sModaliteExercice = "10";
			contrat.sNumContrat = "M009-00001";
			contrat.sDispositifPublic = "99";
			contrat.sCodePcs = "389b";
			contrat.sCompltPcs = "P352";
			// Only the complement changes between the refused save and the accepted one, so the
			// PCS-ESE list decides which pairs are allowed.
			var refusPcs = Assert.Throws<BRIDATOMetierPaieExpert.Erreur.BRIDATOErreurException>(() => metierContrat.SauvegarderContratAffecteHoraire(contrat));
			contrat.sCompltPcs = "T389N";
			metierContrat.SauvegarderContratAffecteHoraire(contrat);

			// All assertions follow the actions, so any unexpected exception above fails the test
			// before they run.
			Assert.Contains(anciennetes, a => a.sType == "07");
			Assert.StartsWith("03 n'est pas une valeur valide pour la civilité du salarié", refus.Message);
			Assert.Equal("sTitre", refus.ParamName);
			Assert.StartsWith("Avec le code PCS-ESE '389b'", refusPcs.Message);
			Assert.Equal("T389N", metierContrat.RecupererContratEnEntite(idContrat).sCompltPcs);
		}
	}
}
