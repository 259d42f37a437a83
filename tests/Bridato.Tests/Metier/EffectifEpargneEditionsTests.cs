/*
 * Exercises the payroll business layer on new test client files, each opened by its own code and
 * id through DossierDeTest, with every business object built on that one connection so that later
 * reads see earlier writes. The first test records a yearly headcount, checks savings eligibility
 * for two contracts, saves a legislative edition twice and saves counter editions, and only then
 * asserts on every result. The second inserts a month value on a reference of its own and expects
 * the savings values to stay empty.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Metier.EditionsLegislatives;
using BRIDATO.PaieExpert.Metier.Effectif;
using BRIDATO.PaieExpert.Metier.Entites;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Bridato.Tests.Metier
{
	/// <summary>
	/// Headcount of the firm, employee-savings eligibility, legislative editions and counter
	/// editions of a contract.
	/// </summary>
	public class EffectifEpargneEditionsTests
	{
		[Fact]
		public void EffectifEpargneEtEditionsDUnContrat()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_met_eff", 9300008);
			// E001 starts on 5 January 2026, inside the January 2026 period, and E002 starts on 1
			// April 2026, after it; the two eligibility results differ only by this.
			int idContrat = DossierDeTest.Contrat(cnxDia, "E001", "20260105");
			int idContratFutur = DossierDeTest.Contrat(cnxDia, "E002", "20260401");
			BRIDATOMetierContrat metierContrat = new BRIDATOMetierContrat(cnxDia);
			DateTime periode = new DateTime(2026, 1, 1);

			BRIDATOMetierEffectif metierEffectif = new BRIDATOMetierEffectif(cnxDia);
			// The 2026 headcount row must be created from the period first; without it the Single
			// below finds no match and throws.
			metierEffectif.CreerEffectifAnnuelSurPeriode(periode);
			BRIDATOEffectifAnnuel effectif = metierEffectif.RecupererEffectifsAnnuelEntreprise().Single(e => e.sDateAnnee == "2026");
			// The entered value 12 is read back at the end, after all the other writes, to show
			// that the save persisted it.
			effectif.rValSsSaisie = 12;
			metierEffectif.SauvegarderEffectifsEntreprise(new[] { effectif }, null);

			BRIDATOMetierEpargneSalariale epargne = new BRIDATOMetierEpargneSalariale(cnxDia);
			bool eligible = epargne.EstContratEligiblePourEpargneParticipationInteressement(periode, metierContrat.RecupererContratEnEntite(idContrat));
			bool futurEligible = epargne.EstContratEligiblePourEpargneParticipationInteressement(periode, metierContrat.RecupererContratEnEntite(idContratFutur));

			BRIDATOMetierEditionsLegislatives editions = new BRIDATOMetierEditionsLegislatives(cnxDia);
			// The same field is saved twice, first with 01 and 02 and then with 02 alone; the
			// table read at the end holds only 02, so a second save replaces the first instead of
			// adding to it.
			editions.SauvegarderEditionContrat(idContrat, new BRIDATOEditionLegislative { Champ = "CAC", Valeurs = new List<string> { "01", "02" } });
			editions.SauvegarderEditionContrat(idContrat, new BRIDATOEditionLegislative { Champ = "CAC", Valeurs = new List<string> { "02" } });

			BRIDATOMetierEditionCompteurs compteurs = new BRIDATOMetierEditionCompteurs(cnxDia);
			// Both cells share the contract, counter type and period and differ by column; the
			// read at the end returns a single edition, the one with 25.
			compteurs.SauvegarderEditionsCompteurs(new[]
			{
				new BRIDATOEditionCompteurs { idCtt = idContrat, iTypeCompteur = 1, iColonne = 0, iValeur = 25, dDatePeriode = "20260101" },
				new BRIDATOEditionCompteurs { idCtt = idContrat, iTypeCompteur = 1, iColonne = 1, iValeur = -1, dDatePeriode = "20260101" }
			});

			Assert.Equal(12, metierEffectif.RecupererEffectifsAnnuelEntreprise().Single(e => e.sDateAnnee == "2026").rValSsSaisie);
			Assert.True(eligible);
			Assert.False(futurEligible);
			// Reads the stored values straight from the contract reference-value table over the
			// payroll connection, without going through the editions class.
			Assert.Equal(new[] { "02" }, new BRIDATOTableReferentiel_valeur_contrat(cnxDia.GetConnexionPaieAdresseEnCours()).RecupererParContrat(idContrat).Select(v => v.sRaValeur).ToArray());
			Assert.Equal(25, compteurs.RecupererEditionsDuContratSelonPeriode(idContrat, "20260101").Single().iValeur);
		}

		[Fact]
		public void LaSaisieDuMoisDUneAutreReferenceNEntrePasDansLEpargne()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_met_epa", 9300015);
			int idContrat = DossierDeTest.Contrat(cnxDia, "E003", "20250105");
			// First throws if the new file has no establishment.
			int idEtab = new BRIDATOMetierEtablissement(cnxDia).RecupererEtablissements().First().idId;
			DossierDeTest.Executer("INSERT INTO `paie_t_met_epa`.REFERENCE (REF_ID, REF_LIBELLE, REF_I_TYPE, REF_I_DONNEE_TYPE) VALUES (9101, 'Prime', 0, 1)");
			// The schema name is paie_ followed by the file code given to Ouvrir. Period 202601
			// matches the January 2026 date passed below, so the empty result cannot come from a
			// period mismatch.
			DossierDeTest.Executer("INSERT INTO `paie_t_met_epa`.VALEUR_REFERENCE (REF_ID, VR_PERIODE, CTT_ID, VR_VALEUR) VALUES (9101, '202601', @ctt, '150')", ("@ctt", idContrat));

			InfosEpargneSalariale infos = new BRIDATOMetierEpargneSalariale(cnxDia).RecupererInfosEpargneSalariale(new[] { idEtab }, new DateTime(2026, 1, 1));

			Assert.Empty(infos.Valeurs);
		}
	}
}
