/*
 * Files OC parameter sheet XML files in the client file's document store, then runs the import and
 * checks its results. Each sheet is filed with an ID, producer code P0942 and IMPORTE set to "0".
 * After the import the test checks the created organism, its adhesions and their lines, that
 * IMPORTE becomes "1", and that the supervisor's sheet-available flag is cleared. A sheet for
 * another company must be refused and must stay at IMPORTE "0".
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.DiaClient.Metier.RalleVo.GED;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Metier.FicheParamOc;
using Bridato.Tests.Metier;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using TypeOrganisme = BRIDATO.PaieExpert.Gestion.Tous.TypeOrganisme;

namespace Bridato.Tests.Teledeclaration
{
	/// <summary>
	/// The OC parameter sheets waiting in the document store are imported into the client file.
	/// </summary>
	public class FicheParamTests
	{
		/// <summary>
		/// Each sheet is filed under the current address id with IMPORTE "0", the criterion the
		/// import is expected to change to "1".
		/// </summary>
		private static void Deposer(BRIDATOBddDiaClientCnx cnxDia, string nom, string id)
			=> new BRIDATOMetierGedTeledeclarationDsn(cnxDia).AjouterRapportFicheParam(new FileInfo(Path.Combine(AppContext.BaseDirectory, "Teledeclaration", "Donnees", nom)),
				new Dictionary<string, string> { { "ID", id }, { "PRODUCTEUR", "P0942" }, { "IMPORTE", "0" } }, cnxDia.iAdrIdEnCours);

		/// <summary>
		/// Looks up the report by its ID criterion and returns its IMPORTE value; Single throws if
		/// zero or several reports match.
		/// </summary>
		private static string Importe(BRIDATOBddDiaClientCnx cnxDia, string id)
			=> new BRIDATOMetierGedTeledeclarationDsn(cnxDia).RecupererRapportsFicheParam("ID", new[] { id }, cnxDia.iAdrIdEnCours)
				.Single().criteres.Single(c => c.sCodeCritere == "IMPORTE").sValeur;

		[Fact]
		public void UneFicheEnGedCreeOrganismeEtAdhesionsEtEstMarqueeImportee()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_tel_fpoc", 9400003);
			// Sets the supervisor's sheet-available flag for this address before filing; after the
			// import the test expects it back at 0.
			DossierDeTest.Executer("UPDATE c_superviseur_paie.AVANCEMENT_DOSSIER SET AD_FICHE_PARAM_A_DISPO = 1 WHERE ADR_ID = @id", ("@id", cnxDia.iAdrIdEnCours));
			Deposer(cnxDia, "fiche_oc.xml", "FP-0001");
			BRIDATOMetierFicheParam metierFiche = new BRIDATOMetierFicheParam(cnxDia);
			// Available sheets are listed by producer code.
			Assert.Equal(new[] { "P0942" }, metierFiche.RecupererFicheParamDisponible());

			metierFiche.ImporterFicheDepuisGed();

			BRIDATOMetierOrganisme metierOrg = new BRIDATOMetierOrganisme(cnxDia);
			BRIDATOEnrAdhesion[] adhesions = metierOrg.RecupererAdhesionsDeEtablissement(new BRIDATOMetierEtablissement(cnxDia).RecupererEtablissements()[0].idId);
			Assert.Equal(new[] { "PREV-1", "PREV-2" }, adhesions.Select(a => a.sReferenceContrat).OrderBy(r => r));
			// One complementary organism for both contracts, with the sheet's manager on each adhesion.
			var organisme = metierOrg.RecupererOrganismePaie(Assert.Single(adhesions.Select(a => a.idOrg).Distinct()));
			Assert.Equal(("P0942", TypeOrganisme.OrganismeCompl), (organisme.sCode, organisme.TypeOrg));
			Assert.All(adhesions, a => Assert.Equal(("FP-0001", "gestion@oc.example"), (a.sFicheParamId, a.sGestionnaireMail)));
			BRIDATOEnrAdhesion_ligne[] lignes = metierOrg.RecupererAdhesionLigneDeAdhesion(adhesions.Single(a => a.sReferenceContrat == "PREV-1").idId);
			// PREV-1 carries two lines, compared by base type and global rate and ordered by the
			// enum value.
			Assert.Equal(new[] { (BRIDATOEnrAdhesion_ligne.TypeBase.BaseTAPrev, 0.75), (BRIDATOEnrAdhesion_ligne.TypeBase.BaseNatureTA, 1.5) },
				lignes.Select(l => (l.TypeB, l.rTauxGlobal)).OrderBy(l => l.Item1));
			Assert.Equal("1", Importe(cnxDia, "FP-0001"));
			Assert.Empty(metierFiche.RecupererFicheParamDisponible());
			Assert.Equal(0L, Convert.ToInt64(DossierDeTest.Executer("SELECT AD_FICHE_PARAM_A_DISPO FROM c_superviseur_paie.AVANCEMENT_DOSSIER WHERE ADR_ID = @id", ("@id", cnxDia.iAdrIdEnCours))));

			// A sheet for a company the file does not hold is refused and stays waiting.
			Deposer(cnxDia, "fiche_oc_autre.xml", "FP-0002");
			Assert.Throws<Exception>(() => metierFiche.ImporterFicheDepuisGed());
			// The refused sheet keeps IMPORTE at "0", so it is still waiting.
			Assert.Equal("0", Importe(cnxDia, "FP-0002"));
		}
	}
}
