/*
 * Builds, in a new client file, a contract linked to a rule whose calculation element uses
 * reference 9101, then checks where that reference shows up for input. The first test looks at the
 * list of values to enter, before and after saving; the second saves the monthly grid, records an
 * advance beside it and reads the grid again. Those two open the file through
 * MoteurPaieTests.Ouvrir, which also invalidates the common-table cache. The third opens it
 * directly and checks that two equal advances in consecutive months give only the current one.
 */
using System;
using System.Linq;
using Bridato.Tests.Metier;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Calcul.TraitementMensuel;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier;
using Xunit;

namespace Bridato.Tests.Part003
{
	/// <summary>
	/// Reference values to enter and the monthly inputs grid: a contract under a rule of
	/// its file whose calculation element takes a reference with no value.
	/// </summary>
	public class ValeursReferenceTests
	{
		/// <summary>
		/// Only REF_ID and the lookups go through this constant; the rule and element rows reuse
		/// the literal 9101.
		/// </summary>
		private const int IdReference = 9101;

		/// <summary>
		/// Creates contract VR01 and links it to the reference through REGLE, REGLE_CONTRAT,
		/// ELT_REGLE_CALCUL and ELT_COMPOSANT. Code must be the one the file was opened with,
		/// because it names the paie_ schema. No value is stored for the reference, so it stays to
		/// be entered.
		/// </summary>
		private static int ContratSousRegle(BRIDATOBddDiaClientCnx cnxDia, string code)
		{
			int idContrat = DossierDeTest.Contrat(cnxDia, "VR01", "20260105");
			string paie = $"`paie_{code}`";
			// The doubled single quote escapes the apostrophe inside the SQL literal.
			DossierDeTest.Executer($"INSERT INTO {paie}.REFERENCE (REF_ID, REF_LIBELLE, REF_I_TYPE, REF_I_DONNEE_TYPE) VALUES (@ref, 'Prime d''objectif', 0, 1)", ("@ref", IdReference));
			DossierDeTest.Executer($"INSERT INTO {paie}.REGLE (REG_ID, REG_LIBELLE) VALUES (9101, 'Prime d''objectif')");
			DossierDeTest.Executer($"INSERT INTO {paie}.REGLE_CONTRAT (REG_ID, CTT_ID) VALUES (9101, @ctt)", ("@ctt", idContrat));
			// The element belongs to rule 9101, and the component row then points that element at
			// the reference.
			DossierDeTest.Executer($"INSERT INTO {paie}.ELT_REGLE_CALCUL (ELT_ID, REG_ID) VALUES (9101, 9101)");
			DossierDeTest.Executer($"INSERT INTO {paie}.ELT_COMPOSANT (ELT_ID, REF_ID, EC_REF_LIBELLE) VALUES (9101, @ref, 'Prime d''objectif')", ("@ref", IdReference));
			return idContrat;
		}

		[Fact]
		public void ValeurDeReferenceAttendueListeeJusquaSaSaisie()
		{
			BRIDATOBddDiaClientCnx cnxDia = MoteurPaieTests.Ouvrir("t_003_vr", 9310003);
			int idContrat = ContratSousRegle(cnxDia, "t_003_vr");
			var metier = new BRIDATOMetierCasUsage(cnxDia);
			BRIDATOEnrContrat contrat = new BRIDATOTableContrat(cnxDia.GetConnexionPaieAdresseEnCours()).SelectUnEnregistrement(idContrat);

			// idId is 0 before the save and non-zero after it, which shows that the entry went
			// from computed to stored.
			BRIDATOEnrValeur_reference aSaisir = Assert.Single(metier.RecupValRefASaisir(contrat, DossierDeTest.Periode));
			Assert.Equal((IdReference, idContrat, 0), (aSaisir.idRef, aSaisir.idCtt, aSaisir.idId));

			aSaisir.sValeur = "150";
			metier.SauvegarderValeurReference(aSaisir);

			BRIDATOEnrValeur_reference saisie = Assert.Single(metier.RecupValRefASaisir(contrat, DossierDeTest.Periode));
			Assert.NotEqual(0, saisie.idId);
			Assert.Equal("150", saisie.sValeur);
		}

		[Fact]
		public void GrilleMensuelleEnregistreeEstRelue()
		{
			BRIDATOBddDiaClientCnx cnxDia = MoteurPaieTests.Ouvrir("t_003_tm", 9310004);
			int idContrat = ContratSousRegle(cnxDia, "t_003_tm");
			DateTime periode = new DateTime(2026, 1, 1);

			TraitementMensuel tm = new BRIDATOMetierTraitementMensuel(cnxDia).RecupererTraitementMensuelContrat(idContrat, periode);
			// The grid holds one column for the reference and one cell for it, with empty text
			// while nothing has been entered.
			ColonneTraitementMensuel colonne = Assert.Single(tm.Colonnes, c => c.IdRef == IdReference);
			ValeurTraitementMensuel valeur = Assert.Single(tm.Valeurs, v => v.IdColonne == colonne.Id);
			Assert.Equal(string.Empty, valeur.ValeurTexteSaisie);

			valeur.ValeurTexteSaisie = "150";
			new BRIDATOMetierTraitementMensuel(cnxDia).SauvegarderTraitementMensuelContrat(tm, idContrat, periode);
			// An advance of the same month is kept beside the bonus.
			var metierReference = new BRIDATOMetierReference(cnxDia);
			// An advance of 300 on reference 141 for the same period is saved after the grid, and
			// the reread below must still find the grid's 150.
			metierReference.SauvegarderAcompteSalarie(new BRIDATOEnrValeur_reference { idCtt = idContrat, idRef = 141, sValeur = "300", sDateDeb = DossierDeTest.Periode, sDateFin = DossierDeTest.Periode }, new BRIDATOEnrColonne_traitements_mensuels[0]);
			Assert.Equal("300", Assert.Single(metierReference.RecupererAcomptesDuContrat(idContrat)).sValeur);

			TraitementMensuel relu = new BRIDATOMetierTraitementMensuel(cnxDia).RecupererTraitementMensuelContrat(idContrat, periode);
			colonne = Assert.Single(relu.Colonnes, c => c.IdRef == IdReference);
			Assert.Equal("150", Assert.Single(relu.Valeurs, v => v.IdColonne == colonne.Id).ValeurTexteSaisie);
		}

		[Fact]
		public void AcompteDeMemeMontantLeMoisPrecedentResteEnCours()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_003_acp", 9310016);
			int idContrat = DossierDeTest.Contrat(cnxDia, "AC01", "20250105");
			// Two rows of 300 on reference 141, one for 202512 and one for the test period; only
			// the test-period row comes back.
			DossierDeTest.Executer("INSERT INTO `paie_t_003_acp`.VALEUR_REFERENCE (REF_ID, VR_PERIODE, CTT_ID, VR_VALEUR) VALUES (141, '202512', @ctt, '300'), (141, @per, @ctt, '300')", ("@ctt", idContrat), ("@per", DossierDeTest.Periode));

			Assert.Equal(DossierDeTest.Periode, Assert.Single(new BRIDATOMetierReference(cnxDia).RecupererAcomptesDuContrat(idContrat)).sPeriode);
		}
	}
}
