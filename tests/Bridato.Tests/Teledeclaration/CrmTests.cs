using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using TypeOrganisme = BRIDATO.PaieExpert.Gestion.Tous.TypeOrganisme;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Metier.Dgfip;
using BRIDATO.PaieExpert.Metier.Entites;
using Bridato.Tests.Metier;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Bridato.Tests.Teledeclaration
{
	/// <summary>
	/// The rates a return report (CRM) of the DSN gives are imported into the client file.
	/// </summary>
	public class CrmTests
	{
		private static string Donnee(string nom) => Path.Combine(AppContext.BaseDirectory, "Teledeclaration", "Donnees", nom);

		/// <summary>
		/// An organism of the type, with an adhesion of the first establishment; returns the adhesion id.
		/// </summary>
		internal static int Adhesion(BRIDATOBddDiaClientCnx cnxDia, TypeOrganisme type)
		{
			BRIDATOMetierOrganisme metierOrg = new BRIDATOMetierOrganisme(cnxDia);
			BRIDATOEnrOrganisme org = metierOrg.SauvegarderOrganisme(new BRIDATOEnrOrganisme { sLibelle = type.ToString(), sCode = type.ToString(), TypeOrg = type });
			BRIDATOEnrAdhesion adhesion = new BRIDATOEnrAdhesion { idOrg = org.idId, sReferenceContrat = "REF", DateDeb = new DateTime(2026, 1, 1), sLibelle = type.ToString() };
			metierOrg.SauvegarderAdhesion(adhesion, new BRIDATOMetierEtablissement(cnxDia).RecupererEtablissements()[0].idId);
			return adhesion.idId;
		}

		[Fact]
		public void UnCrm94DonneLesTauxPasDesSalariesQuIlNomme()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_tel_pas", 9400001);
			Adhesion(cnxDia, TypeOrganisme.Dgfip);
			BRIDATOMetierSalarie metierSalarie = new BRIDATOMetierSalarie(cnxDia);
			int idEtab = new BRIDATOMetierEtablissement(cnxDia).RecupererEtablissements()[0].idId;
			BRIDATOMetierContrat metierContrat = new BRIDATOMetierContrat(cnxDia);
			int idParNir = metierSalarie.AjouterSalarie(new BRIDATOSalarie { sMatricule = "P001", sNomNaissance = "NIR", sNir = "186057512345699" });
			int idParMatricule = metierSalarie.AjouterSalarie(new BRIDATOSalarie { sMatricule = "P002", sNomNaissance = "NTT" });
			int idAutre = metierSalarie.AjouterSalarie(new BRIDATOSalarie { sMatricule = "P003", sNomNaissance = "AUTRE" });
			foreach (int idSal in new[] { idParNir, idParMatricule, idAutre })
				metierContrat.AjouterContrat(idSal, idEtab, "20260105");
			BRIDATOMetierDgfip metierDgfip = new BRIDATOMetierDgfip(cnxDia);

			metierDgfip.ImporterTauxPasPeriodeEnCours(Donnee("crm94.xml"));

			// Matched on the NIR's first 13 characters, dated by the report; matched on the employee
			// number when the report gives no NIR, dated by the pay period.
			TauxPas parNir = Assert.Single(metierDgfip.RecupererTauxPasSelonSalarie(idParNir));
			Assert.Equal(7.5, parNir.rTauxImport);
			Assert.Equal(new DateTime(2026, 1, 1), parNir.dDateCrm);
			Assert.Equal("CRM-PAS-0001", parNir.sIdentifiantCrm);
			Assert.Equal(3.2, Assert.Single(metierDgfip.RecupererTauxPasSelonSalarie(idParMatricule)).rTauxImport);
			Assert.Empty(metierDgfip.RecupererTauxPasSelonSalarie(idAutre));
			// A second import of the same report updates the rates instead of adding rows.
			metierDgfip.ImporterTauxPasPeriodeEnCours(Donnee("crm94.xml"));
			Assert.Single(metierDgfip.RecupererTauxPasSelonSalarie(idParNir));
			// A report of another nature is refused.
			Assert.Throws<Exception>(() => metierDgfip.ImporterTauxPasPeriodeEnCours(Donnee("crm34.xml")));
		}

		[Fact]
		public void UnCrm34DonneLesTauxAtDeLAdhesionUrssaf()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_tel_at", 9400002);
			int idAdhesion = Adhesion(cnxDia, TypeOrganisme.Urssaf);
			BRIDATOMetierAccident_travail metierAt = new BRIDATOMetierAccident_travail(cnxDia);

			metierAt.ImporterFichierCRM34(Donnee("crm34.xml"), true);
			metierAt.ImporterFichierCRM34(Donnee("crm34.xml"), true);

			// Only the employer part of the AT/MP collective information, once per risk code and section.
			BRIDATOEnrAccident_travail at = Assert.Single(metierAt.RecupererAccidentsTravailSelonAdhesion(idAdhesion));
			Assert.Equal("741GA", at.sCodeRisque);
			Assert.Equal("01", at.sSection);
			Assert.Equal(1.3, at.rTx, 6);
			Assert.Throws<Exception>(() => metierAt.ImporterFichierCRM34(Donnee("crm94.xml")));
		}
	}
}
