/*
 * Builds the numbered MemoireBulletin values that a pay-slip calculation starts from, taking them
 * from dossier parameters, the contract being processed, its establishment, headcounts,
 * seniorities, earlier real pay slips, leave events and the contract's qualification string.
 * ChargerMemoireDossier handles a single dossier parameter, and ChargerMemoireContrat builds
 * everything else. That method first picks the working month (the regularisation month or the
 * calculation period) and clips it to the contract's entry and exit dates, and those clipped
 * bounds feed many later values. The ps and pt helpers turn stored strings into numbers and pick
 * positional fields of the semicolon-separated qualification. Values are appended in sequence, and
 * one later check reads slots 159 and 7020 back from the list, so those must be added before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Anciennete;
using BRIDATO.PaieExpert.Metier.Activite;
using BRIDATO.Util;
using BRIDATO.PaieExpert.Metier;
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.PaieExpert.Metier.Effectif;
using BRIDATO.PaieExpert.Calcul.Cache;
using BRIDATO.SQL;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATOEnrVariable = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVariable;
using BRIDATOTableVariable = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableVariable;
using BRIDATOEnrEvt_acquisition_cp = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvt_acquisition_cp;
using BRIDATOTableEvt_acquisition_cp = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableEvt_acquisition_cp;
using BRIDATOTablePenibilite = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTablePenibilite;
using BRIDATOTableParam_evenement = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableParam_evenement;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
    /// <summary>
    /// Stateless helpers apart from the read-only list below; every call builds and returns a new
    /// list, so nothing carries over between contracts or periods.
    /// </summary>
    internal static class ChargementMemoire
    {
        /// <summary>
        /// The order of this list is significant: slot 7110 stores the position of the convention's
        /// sMetier here plus one, e.g. "BATIMENT" at index 3 gives 4, and a métier not in the list
        /// gives IndexOf -1, hence 0.
        /// </summary>
        private static readonly List<string> listTypeCC = new List<string>()
        {
            "ARTISAN - COMMERCANT",
            "AUTOMOBILE",
            "AUTRES",
            "BATIMENT",
            "CAS GENERAL",
            "EMPLOIS FAMILIAUX",
            "ETRANGERS / EXPATRIES",
            "HOTEL- CAFE- RESTAURANT",
            "MSA",
            "SANTE/SERVICE A PERSONNE",
            "TRANSPORT"
        };

        /// <summary>
        /// Returns a one-entry list holding slot 7012, the MASSE_SALARIALE parameter parsed with
        /// the current culture, and falls back to 0 when the key is missing or the text does not
        /// parse.
        /// </summary>
        internal static List<MemoireBulletin> ChargerMemoireDossier(IEnumerable<BRIDATOEnrParam_dossier> parametresDossier)
        {
            //Attention à ce paramètre stocké en .Net et en delphi,il peut contenir des virgule comme des point
            double masseS;
            // With no matching parameter, FirstOrDefault gives null and ?. passes null to
            // TryParse, which returns false, so the value becomes 0.
            if (!double.TryParse(parametresDossier.FirstOrDefault(p => p.sCle == "MASSE_SALARIALE")?.sValeur, out masseS))
            {
                masseS = 0;
            }

            return new List<MemoireBulletin>
            {
                new MemoireBulletin(7012, masseS)
            };
        }

        /// <summary>
        /// Gathers the contract-level values for the activity being processed. A non-empty
        /// periodeRegulChaine (AAAAMMJJ) switches the working month to that date's month and sets
        /// slot 9002. When variablesSimul is given, it replaces the variables read from the
        /// database for the PMSS values and the day counts. Dossier tables are read through the
        /// current pay connection, and shared tables (rubric families, common acquisitions, common
        /// variables) through the common connection.
        /// </summary>
        internal static List<MemoireBulletin> ChargerMemoireContrat(
            BRIDATOBddDiaClientCnx cnxDia,
            ListeActivite activites,
            Periode periodeCalcul,
            string periodeRegulChaine = "",
            IEnumerable<BRIDATOEnrVariable> variablesSimul = null)
        {
            try
            {
                periodeCalcul.Debut.Value.DateTimeVersDateChaine(BRIDATO.Util.BRIDATODate.Format.AAAAMMJJ);

                Periode periodeAUtiliser;

                //Si on est en calcul de régul : On charge la mémoire selon la date de la période de régul
                if(!string.IsNullOrEmpty(periodeRegulChaine))
                {
                    // Only the year and month of the regularisation date are kept, so "20230415"
                    // gives Periode(2023, 4) and the day is ignored.
                    DateTime periodeRegulDate = periodeRegulChaine.DateChaineVersDateTime(BRIDATO.Util.BRIDATODate.Format.AAAAMMJJ);
                    periodeAUtiliser = new Periode(periodeRegulDate.Year, periodeRegulDate.Month);
                }
                //Sinon on charge la mémoire selon la période du calcul
                else
                {
                    periodeAUtiliser = periodeCalcul;
                }

                // Every contract-specific value below comes from this record, including its
                // establishment (oEtablissement) and employee (oSalarie).
                BRIDATOEnrContrat contrat = activites.activiteTraitement;

                var memoire = new List<MemoireBulletin>();

                var cnx = cnxDia.GetConnexionPaieAdresseEnCours();
                var cnxPaieCommun = cnxDia.getConnexionPaieCommun();

                var tableContrat = new BRIDATOTableContrat(cnx);

                // Loads all contracts of the dossier once; the list serves the headcount fallback
                // for slot 7008 and the establishment contract list near the end.
                tableContrat.recupAll();

                // Slot 9002 is 1 in regularisation mode and 0 otherwise, tested against "" here.
                memoire.Add(new MemoireBulletin(9002, periodeRegulChaine != "" ? 1d : 0d));


                // December of the year before the working month: for a March 2024 period this
                // spans 2023-12-01 to 2023-12-31, used to count employees present over that whole
                // month.
                DateTime debutDecembre = new DateTime(periodeAUtiliser.Debut.Value.Year - 1, 12, 01);
                DateTime finDecembre = new DateTime(periodeAUtiliser.Debut.Value.Year - 1, 12, 31);

                // Company headcount for the calculation year (periodeCalcul, not the
                // regularisation month); null when no annual record matches that year.
                double? effectif = new BRIDATOMetierEffectif(cnxDia)
                    .RecupererEffectifEntreprise()
                    .ListeEffectifAnnuel
                    .Where(eff => eff.EnrEffectifAnnuel.sDateAnnee == periodeCalcul.Debut.Value.Year.ToString())
                    .FirstOrDefault()?.EnrEffectifAnnuel.ValEffectifGlobal;

                // Slot 7008 takes the company headcount when it is set and non-zero; otherwise it
                // counts the distinct employees of contracts that began by 1 December of last year
                // and had not ended before 31 December, so an employee with two such contracts
                // counts once.
                memoire.Add(new MemoireBulletin(7008, effectif != null && effectif != 0 ? (double)effectif : tableContrat.enregistrements
                   .Where(c => c.DateSortie == null || c.DateSortie.Value >= finDecembre)
                   .Where(c => c.DateEntree <= debutDecembre)
                   .Select(c => c.oSalarie)
                   .Distinct()
                   .Count()));




                int tranche = 0;

                // Establishment headcount for the calculation year; the first record whose
                // sDateAnnee matches is used.
                var eff1 = new BRIDATOTableEffectif_annuel(cnx).RecupererParEtablissement(contrat.oEtablissement.idId)
                    .FirstOrDefault(e => e.sDateAnnee == periodeCalcul.Debut.Value.Year.ToString());

                // A manually entered value (rValSsSaisie) wins when it is positive; otherwise the
                // calculated value is used, and a missing record gives 0.
                var effectife = eff1 == null ? 0 : eff1.rValSsSaisie > 0 ? eff1.rValSsSaisie : eff1.rValSsCalcul;

                // Size band for slot 7009: exactly 0 gives 0, anything else below 11 (negatives
                // included) gives 1, below 50 gives 2, below 250 gives 3, and 250 or more gives 4;
                // e.g. 49.5 gives 2 and 250 gives 4.
                if (effectife == 0)
                {
                    tranche = 0;
                }
                else if (effectife < 11)
                {
                    tranche = 1;
                }
                else if (effectife < 50)
                {
                    tranche = 2;
                }
                else if (effectife < 250)
                {
                    tranche = 3;
                }
                else
                {
                    tranche = 4;
                }

                memoire.Add(new MemoireBulletin(7009, tranche));

                // Slot 5454 is added only when the establishment has a postal code, and its first
                // two characters are checked against the list; a one-character code would make
                // Substring throw.
                if(!string.IsNullOrEmpty(contrat.oEtablissement.sCodePostal))
                {
                    memoire.Add(new MemoireBulletin(5454, new List<string>{ "57", "67", "68" }.Contains(contrat.oEtablissement.sCodePostal.Substring(0, 2)) ? 1 : 0));
                }
                    

                // Slot 5455 holds 1 or 3 parsed from the code and is left out for any other value.
                if (contrat.sCpltRegimeOblig == "01" || contrat.sCpltRegimeOblig == "03")
                {
                    memoire.Add(new MemoireBulletin(5455, int.Parse(contrat.sCpltRegimeOblig)));
                }

                // Category "A" gives 1 and "B" gives 2 in slot 410; any other value, null
                // included, leaves the slot out.
                switch (contrat.sCategorieQualif)
                {
                    case "A":
                        memoire.Add(new MemoireBulletin(410, 1));
                        break;
                    case "B":
                        memoire.Add(new MemoireBulletin(410, 2));
                        break;
                }

                // These flags compare the lowercased PCS code, so case does not matter; a null
                // sCodePcs would throw. Slot 194 reads sPcCode, a separate field.
                memoire.Add(new MemoireBulletin(189, contrat.sCodePcs.ToLower().In("352b", "353b", "353c", "354a", "354b", "354c", "354e", "354f", "465b", "637c")));
                memoire.Add(new MemoireBulletin(190, contrat.sCodePcs.ToLower() == "652b"));
                memoire.Add(new MemoireBulletin(192, contrat.sCodePcs.ToLower() == "676b"));
                memoire.Add(new MemoireBulletin(193, contrat.sCodePcs.ToLower() == "462d"));
                memoire.Add(new MemoireBulletin(194, contrat.sPcCode.ToLower() == "3292"));

                // Only the first annulled-or-forgotten record of the contract is examined.
                var bulletinAnnuleOuOublie = new BRIDATOTableBulletins_annules_ou_oublies(cnx)
                    .RecupererParFiltre(new BRIDATOEnrBulletins_annules_ou_oublies() { idCtt = contrat.idId }).FirstOrDefault();

                // The slip counts as forgotten only when that record's annulation period equals
                // the calculation start written as AAAAMMJJ.
                bool bulletinOublie = (bulletinAnnuleOuOublie!=null) && (bulletinAnnuleOuOublie.sPeriodeBulletinAnnulation == periodeCalcul.Debut.Value.DateTimeVersDateChaine(BRIDATO.Util.BRIDATODate.Format.AAAAMMJJ));

                // The start is the later of the period start and the entry date, and the end is
                // the earlier of the period end and the exit date; e.g. April with entry on 10 and
                // exit on 20 gives 10–20 April.
                DateTime debutSuivantLeContrat = periodeAUtiliser.Debut.Value;

                if (debutSuivantLeContrat < contrat.DateEntree)
                    debutSuivantLeContrat = contrat.DateEntree;

                DateTime finPrecedantLeContrat = periodeAUtiliser.Fin.Value;

                // For a forgotten slip the exit date does not shorten the end, which stays at the
                // period end.
                if (contrat.DateSortie != null && finPrecedantLeContrat > contrat.DateSortie.Value && !bulletinOublie)
                    finPrecedantLeContrat = contrat.DateSortie.Value;

                double partComplementaire;

                if (contrat.DateEntree >= periodeAUtiliser.Debut || contrat.DateEntree <= periodeAUtiliser.Fin)
                {
                    // 153 and 154 hold the clipped bounds as JJMMAAAA, while 157 holds the period
                    // start as AAAAMMJJ.
                    memoire.Add(new MemoireBulletin(153, debutSuivantLeContrat, BRIDATO.Util.BRIDATODate.Format.JJMMAAAA));
                    memoire.Add(new MemoireBulletin(154, finPrecedantLeContrat, BRIDATO.Util.BRIDATODate.Format.JJMMAAAA));
                    memoire.Add(new MemoireBulletin(157, periodeAUtiliser.Debut.Value, BRIDATO.Util.BRIDATODate.Format.AAAAMMJJ));
                    memoire.Add(new MemoireBulletin(167, periodeAUtiliser.Debut.Value.Month));
                    memoire.Add(new MemoireBulletin(7001, contrat.bTaxeSalAssuj));
                    // Slot 7003 is true only when the contract is liable to the tax and it is
                    // shown on the slip.
                    memoire.Add(new MemoireBulletin(7003, contrat.bTaxeSalAssuj && contrat.bTaxeSalVisibleBul));
                    memoire.Add(new MemoireBulletin(7020, ps(contrat.sMotifFin)));

                    // Nature codes parsing to 9 or 10, such as "09" or "10", add slot 7025 with
                    // 40.
                    if (ps(contrat.sNatureContrat).In(09, 10))
                    {
                        memoire.Add(new MemoireBulletin(7025, 40));
                    }

                    memoire.Add(new MemoireBulletin(7030, ps(contrat.sNatureContrat)));

                    memoire.Add(new MemoireBulletin(7032, ps(contrat.sDispositifPublic)));

                    memoire.Add(new MemoireBulletin(7040, ps(contrat.sModaliteExercice)));

                    // The first matching branch sets slot 7050, and 0 stays when none match; order
                    // matters, e.g. PCS "352b" with statut conv 3 gives 5 because the PCS test
                    // comes first.
                    double r7050 = 0;

                    if (contrat.sCodePcs.ToLower() == "352a")
                    {
                        r7050 = 14;
                    }
                    else if (ps(contrat.sNatureContrat) == 29)
                    {
                        r7050 = 9;
                    }
                    else if (contrat.sCodePcs.ToLower().In("352b", "353c", "354a", "354b", "354c", "354e", "354f"))
                    {
                        r7050 = 5;
                    }
                    else if (contrat.sCodePcs.ToLower().In("352b", "353c", "354a", "354b", "354c", "354e", "354f"))
                    {
                        r7050 = 5;
                    }
                    else if (ps(contrat.sStatutConv) == 3)
                    {
                        r7050 = 13;
                    }
                    else if (contrat.sCodePcs.ToLower().In("463a", "463b", "463c", "463d", "463e"))
                    {
                        // The PCS complement is parsed, so "38" gives 38, and empty or non-numeric
                        // text gives 0.
                        r7050 = ps(contrat.sCompltPcs);
                    }
                    else if (contrat.sCodePcs.ToLower().In("231a", "232a", "233a", "233b", "233c", "233d"))
                    {
                        r7050 = 20;
                    }

                    memoire.Add(new MemoireBulletin(7050, r7050));

                    memoire.Add(new MemoireBulletin(7060, ps(contrat.sStatutConv)));
                    memoire.Add(new MemoireBulletin(7070, ps(contrat.sStatutCategoriel)));
                    memoire.Add(new MemoireBulletin(7080, ps(contrat.sRisqueRegimeMal)));
                    memoire.Add(new MemoireBulletin(7090, ps(contrat.sTypeExo)));

                    // Empty, non-numeric, zero or below-1 convention codes become 9999; "0016"
                    // parses to 16.
                    double convCol = ps(contrat.sConvCol);
                    if (convCol < 1d) convCol = 9999;

                    memoire.Add(new MemoireBulletin(7100, convCol));

                    // Slot 7204 is true only if the establishment has a tax record for rubric 4945
                    // and that record is flagged liable.
                    var taxe = new BRIDATOTableTaxe(cnx).RecupererParEtablissement(contrat.oEtablissement.idId)
                        .Where(t => t.idRub == 4945).FirstOrDefault();

                    memoire.Add(new MemoireBulletin(7204, taxe != null && taxe.bAssujetti));

                    // Uppercased PP codes AM, C1, D1 and N1 give 1 to 4 in slot 7109, and any
                    // other code leaves it out; a null sPpCode would throw.
                    switch (contrat.sPpCode.ToUpper())
                    {
                        case "AM":
                            memoire.Add(new MemoireBulletin(7109, 1));
                            break;
                        case "C1":
                            memoire.Add(new MemoireBulletin(7109, 2));
                            break;
                        case "D1":
                            memoire.Add(new MemoireBulletin(7109, 3));
                            break;
                        case "N1":
                            memoire.Add(new MemoireBulletin(7109, 4));
                            break;
                    }

                    // The convention is matched on its raw code string from the cache, not the
                    // parsed number used in 7100; when none matches, slot 7110 is not added.
                    BRIDATOEnrConv_col convColl = CacheCPaieBRIDATO.GetConvCol(cnxDia).Items.FirstOrDefault(cc => cc.sCode == contrat.sConvCol);

                    if (convColl != null)
                    {
                        memoire.Add(new MemoireBulletin(7110, listTypeCC.IndexOf(convColl.sMetier) + 1));
                    }

                    int nbJoursMois = DateTime.DaysInMonth(periodeAUtiliser.Debut.Value.Year, periodeAUtiliser.Debut.Value.Month);

                    memoire.Add(new MemoireBulletin(166, nbJoursMois));

                    // Inclusive day count of the clipped span: 10 to 20 April gives 11. Slot 163
                    // is 0 for a forgotten slip.
                    double nbJoursTrav = (finPrecedantLeContrat - debutSuivantLeContrat).Days + 1;

                    memoire.Add(new MemoireBulletin(163, bulletinOublie ? 0 : nbJoursTrav));

                    double ratioJour;

                    // A full calendar month, starting on the 1st and ending on the month's last
                    // day, gives 1 for both ratios. Otherwise ratioJour is days over the month's
                    // length, capped at 1, and the complementary part is days over 30 without a
                    // cap; 11 days in a 31-day month give 0.3548 and 0.3667.
                    if (debutSuivantLeContrat.Month == finPrecedantLeContrat.Month &&
                        debutSuivantLeContrat.Day == 1 &&
                        finPrecedantLeContrat.Day == DateTime.DaysInMonth(finPrecedantLeContrat.Year, finPrecedantLeContrat.Month))
                    {
                        partComplementaire = 1;
                        ratioJour = 1;
                    }
                    else
                    {
                        ratioJour = Math.Min(nbJoursTrav / nbJoursMois, 1d);
                        partComplementaire = nbJoursTrav / 30;
                    }

                    memoire.Add(new MemoireBulletin(156, ratioJour));
                }
                else
                {
                    partComplementaire = 1;
                }

                memoire.Add(new MemoireBulletin(100, partComplementaire));

                // Slot 99 is the complement to 100 of the flat deduction rate, e.g. 10 gives 90.
                memoire.Add(new MemoireBulletin(99, 100 - contrat.rTxDedForfFp));

                memoire.Add(new MemoireBulletin(98, periodeAUtiliser.Debut.Value.Month));

                // Apprentices get their age at the period start, everyone else at the period end;
                // a null birth date makes .Value throw.
                var estApprenti = new BRIDATOMetierContrat(cnxDia).VerifierApprenti(contrat.sNatureContrat, contrat.sDispositifPublic);

                memoire.Add(new MemoireBulletin(110, contrat.oSalarie.DateNaissance.Value.AgeAUneDate(estApprenti ? periodeAUtiliser.Debut.Value : periodeAUtiliser.Fin.Value)));

                // Seniority records are picked by type code, and the first record of each type is
                // used; a missing type leaves its slots out.
                var anciennetes = new BRIDATOMetierAnciennete(cnxDia).RecupererAnciennetesDuContratSalarie(contrat.oSalarie.idId, new BRIDATOContrat(contrat));

                var ancienneteGroupePaie = anciennetes.FirstOrDefault(c => c.sType == "02");

                var ancienneteNiveauPaie = anciennetes.FirstOrDefault(c => c.sType == "03");

                var ancienneteCategoriePaie = anciennetes.FirstOrDefault(c => c.sType == "04");

                var ancienneteEtablissement = anciennetes.FirstOrDefault(c => c.sType == "06");

                var ancienneteEntrepriseGroupe = anciennetes.FirstOrDefault(c => c.sType == "07");

                if (ancienneteEntrepriseGroupe != null)
                {
                    // Each seniority slot is the month count from the seniority date to the
                    // clipped end, minus both deduction fields; e.g. 36 months with 2 and 1
                    // deducted gives 33.
                    memoire.Add(new MemoireBulletin(
                        97,
                        finPrecedantLeContrat.NombreDeMoisEntreDeuxDates(ancienneteEntrepriseGroupe.Date) -
                        (ancienneteEntrepriseGroupe.rNbMoisDeduits + ancienneteEntrepriseGroupe.rMoisAntDeduire)));

                    // Slot 112 counts complete months up to the rupture notification date instead
                    // of the clipped end.
                    if (contrat.DateNotifRupture != null)
                        memoire.Add(new MemoireBulletin(112,
                            ((DateTime)contrat.DateNotifRupture).NombreDeMoisCompletEntreDeuxDates(ancienneteEntrepriseGroupe.Date) -
                            (ancienneteEntrepriseGroupe.rNbMoisDeduits + ancienneteEntrepriseGroupe.rMoisAntDeduire)));
                }

                if (ancienneteGroupePaie != null)
                {
                    memoire.Add(new MemoireBulletin(120, finPrecedantLeContrat.NombreDeMoisEntreDeuxDates(ancienneteGroupePaie.Date) -
                        (ancienneteGroupePaie.rNbMoisDeduits + ancienneteGroupePaie.rMoisAntDeduire)));
                }

                if (ancienneteNiveauPaie != null)
                {
                    memoire.Add(new MemoireBulletin(140, finPrecedantLeContrat.NombreDeMoisEntreDeuxDates(ancienneteNiveauPaie.Date) -
                        (ancienneteNiveauPaie.rNbMoisDeduits + ancienneteNiveauPaie.rMoisAntDeduire)));
                }

                if (ancienneteCategoriePaie != null)
                {
                    memoire.Add(new MemoireBulletin(141, finPrecedantLeContrat.NombreDeMoisEntreDeuxDates(ancienneteCategoriePaie.Date) -
                        (ancienneteCategoriePaie.rNbMoisDeduits + ancienneteCategoriePaie.rMoisAntDeduire)));

                    // Slot 105 counts from the contract entry date but subtracts the category
                    // seniority's deductions, and it is only added when that seniority exists.
                    memoire.Add(new MemoireBulletin(105, finPrecedantLeContrat.NombreDeMoisEntreDeuxDates(contrat.DateEntree) -
                        (ancienneteCategoriePaie.rNbMoisDeduits + ancienneteCategoriePaie.rMoisAntDeduire)));
                }

                if (ancienneteEtablissement != null)
                {
                    memoire.Add(new MemoireBulletin(142, finPrecedantLeContrat.NombreDeMoisEntreDeuxDates(ancienneteEtablissement.Date) -
                        (ancienneteEtablissement.rNbMoisDeduits + ancienneteEtablissement.rMoisAntDeduire)));
                }

                if (contrat.DateDebutFormation != null)
                {
                    // Complete months from the training start date to the start of the working
                    // month.
                    memoire.Add(new MemoireBulletin(130, ((DateTime)periodeAUtiliser.Debut).NombreDeMoisCompletEntreDeuxDates((DateTime)contrat.DateDebutFormation)));
                }

                memoire.Add(new MemoireBulletin(94, contrat.rCoeff));

                // True only when the contract ends strictly before the period end.
                memoire.Add(new MemoireBulletin(89, contrat.DateSortie != null && contrat.DateSortie < periodeAUtiliser.Fin));

                // For entry or exit inside the period, 158 is 2 for entry on the first day and 1
                // for a later entry within the period; 159 is 2 for exit on the last day and 1 for
                // an exit elsewhere in the period.
                if (contrat.DateEntree >= periodeAUtiliser.Debut || (contrat.DateSortie != null && contrat.DateSortie <= periodeAUtiliser.Fin))
                {
                    memoire.Add(new MemoireBulletin(155, 1));

                    if (contrat.DateEntree == periodeAUtiliser.Debut)
                    {
                        memoire.Add(new MemoireBulletin(158, 2));
                    }
                    else if (contrat.DateEntree > periodeAUtiliser.Debut && contrat.DateEntree <= periodeAUtiliser.Fin)
                    {
                        memoire.Add(new MemoireBulletin(158, 1));
                    }

                    if (contrat.DateSortie != null)
                    {
                        if (contrat.DateSortie == periodeAUtiliser.Fin)
                        {
                            memoire.Add(new MemoireBulletin(159, 2));
                        }
                        else if (contrat.DateSortie >= periodeAUtiliser.Debut && contrat.DateSortie <= periodeAUtiliser.Fin)
                        {
                            memoire.Add(new MemoireBulletin(159, 1));
                        }
                    }
                }

                memoire.Add(new MemoireBulletin(19, contrat.rCoeffSupplQualif));

                // The qualification is split on ';' into positional parts indexed by
                // ComposantsClassification; a null sQualification would throw.
                var classification = contrat.sQualification.Split(';');

                // The contract's numeric index wins when non-zero; otherwise the Indice part
                // (position 6) is parsed.
                memoire.Add(new MemoireBulletin(20, contrat.rIndiceQualif == 0 ? ps(pt(classification, ComposantsClassification.Indice)) : contrat.rIndiceQualif));

                BRIDATOEnrVariable[] variablesPmssInser;

                // Simulation variables fully replace the contract's stored variables for the
                // clipped span; both sources feed the PMSS values and the day sums of slots 170
                // and 180.
                if (variablesSimul == null)
                {
                    variablesPmssInser = new BRIDATOTableVariable(cnx).RecupererVariablesRegulDunContrat(contrat.idId, new Periode(debutSuivantLeContrat, finPrecedantLeContrat), periodeRegulChaine);
                }
                else
                {
                    variablesPmssInser = variablesSimul.ToArray();
                }

                // The first variable with code 33 supplies 107 and 108, each only when its field
                // is non-null.
                BRIDATOEnrVariable variablePmssUtilise = variablesPmssInser.FirstOrDefault(v => v.iCode == 33);

                if (variablePmssUtilise != null)
                {
                    if (variablePmssUtilise.rBaseSal != null)
                        memoire.Add(new MemoireBulletin(107, (double)variablePmssUtilise.rBaseSal));

                    if (variablePmssUtilise.rTxSal != null)
                        memoire.Add(new MemoireBulletin(108, (double)variablePmssUtilise.rTxSal));
                }

                // Each slot takes the contract field when non-empty and otherwise the matching
                // qualification part, then parses it; a letter such as "A" parses to 0.
                memoire.Add(new MemoireBulletin(113, ps(string.IsNullOrEmpty(contrat.sCategorieQualif) ? pt(classification, ComposantsClassification.Categorie) : contrat.sCategorieQualif)));
                memoire.Add(new MemoireBulletin(114, ps(string.IsNullOrEmpty(contrat.sEchelonQualif) ? pt(classification, ComposantsClassification.Echelon) : contrat.sEchelonQualif)));
                memoire.Add(new MemoireBulletin(115, ps(string.IsNullOrEmpty(contrat.sNiveauQualif) ? pt(classification, ComposantsClassification.Niveau) : contrat.sNiveauQualif)));
                memoire.Add(new MemoireBulletin(116, ps(string.IsNullOrEmpty(contrat.sPositionQualif) ? pt(classification, ComposantsClassification.Position) : contrat.sPositionQualif)));

                double r117 = 0;
                // The contract coefficient is used when EstNombreEntier accepts it; when it is
                // rejected or parses to 0, the Coefficient part (position 5) is used instead.
                if (contrat.sCoeffQualif.EstNombreEntier())
                {
                    r117 = ps(contrat.sCoeffQualif);
                }

                if(r117 == 0)
                {
                    r117 = ps(pt(classification, ComposantsClassification.Coefficient));
                }

                memoire.Add(new MemoireBulletin(117, r117));

                // Numeric forms of every qualification part, 0 when a part is missing or
                // non-numeric; the text forms go to slots 6–22 further down.
                memoire.Add(new MemoireBulletin(232, ps(pt(classification, ComposantsClassification.Categorie))));
                memoire.Add(new MemoireBulletin(233, ps(pt(classification, ComposantsClassification.Classe))));
                memoire.Add(new MemoireBulletin(234, ps(pt(classification, ComposantsClassification.Coefficient))));
                memoire.Add(new MemoireBulletin(235, ps(pt(classification, ComposantsClassification.Degre))));
                memoire.Add(new MemoireBulletin(236, ps(pt(classification, ComposantsClassification.Echelon))));
                memoire.Add(new MemoireBulletin(237, ps(pt(classification, ComposantsClassification.Groupe))));
                memoire.Add(new MemoireBulletin(238, ps(pt(classification, ComposantsClassification.Indice))));
                memoire.Add(new MemoireBulletin(239, ps(pt(classification, ComposantsClassification.Niveau))));
                memoire.Add(new MemoireBulletin(240, ps(pt(classification, ComposantsClassification.Palier))));
                memoire.Add(new MemoireBulletin(241, ps(pt(classification, ComposantsClassification.Points))));
                memoire.Add(new MemoireBulletin(242, ps(pt(classification, ComposantsClassification.Position))));
                memoire.Add(new MemoireBulletin(243, ps(pt(classification, ComposantsClassification.Qualification))));
                memoire.Add(new MemoireBulletin(244, ps(pt(classification, ComposantsClassification.Seuils))));
                memoire.Add(new MemoireBulletin(245, ps(pt(classification, ComposantsClassification.Strate))));

                memoire.Add(new MemoireBulletin(131, ps(contrat.sNiveauFormation)));
                memoire.Add(new MemoireBulletin(133, contrat.iNbLangues));
                memoire.Add(new MemoireBulletin(121, ps(contrat.sQualification)));
                memoire.Add(new MemoireBulletin(118, contrat.rTxDedForfFp));
                memoire.Add(new MemoireBulletin(150, contrat.DateEntree, BRIDATO.Util.BRIDATODate.Format.JJMMAAAA));
                memoire.Add(new MemoireBulletin(191, contrat.DateEntree, BRIDATO.Util.BRIDATODate.Format.JJMMAAAA));
                memoire.Add(new MemoireBulletin(160, ps(contrat.sNatureContrat)));

                // Slot 162 is always filled from the exoneration type, and slot 161 only when it
                // lies in (0, 3]: "02" fills both with 2, "19" only 162.
                var typeExoneration = ps(contrat.sTypeExo);
                memoire.Add(new MemoireBulletin(162, typeExoneration));

                if (typeExoneration > 0 && typeExoneration <= 3)
                {
                    memoire.Add(new MemoireBulletin(161, typeExoneration));
                }

                // True when the employee was under 26 on the entry date.
                memoire.Add(new MemoireBulletin(122, contrat.oSalarie.DateNaissance.Value.AgeAUneDate(contrat.DateEntree) < 26));

                // Slot 123 is 0 when a DateFinPeriode exists and the clipped end is on or before
                // it, or falls in the same month of the same year (so 30 April against 15 April
                // still gives 0); otherwise it is 1, including when no date is set.
                memoire.Add(new MemoireBulletin(123, contrat.DateFinPeriode != null &&
                (finPrecedantLeContrat <= contrat.DateFinPeriode ||
                (finPrecedantLeContrat.Year == contrat.DateFinPeriode.Value.Year && finPrecedantLeContrat.Month <= contrat.DateFinPeriode.Value.Month))
                ? 0 : 1));


                // For these nature codes, and only once an exit date is known, 124 holds the
                // months from entry to exit and 125 the parsed recourse motive.
                if (contrat.sNatureContrat.In("02",
                    "03",
                    "10",
                    "27",
                    "28"))
                {
                    if (contrat.DateSortie != null)
                    {
                        memoire.Add(new MemoireBulletin(124, contrat.DateSortie.Value.NombreDeMoisEntreDeuxDates(contrat.DateEntree)));
                        memoire.Add(new MemoireBulletin(125, ps(contrat.sMotifRecours)));
                    }
                }

                // Months between entry and DateFinPeriode, or 0 when that date is absent.
                memoire.Add(new MemoireBulletin(126, contrat.DateFinPeriode != null ? contrat.DateEntree.NombreDeMoisEntreDeuxDates((DateTime)contrat.DateFinPeriode) : 0));

                // A recourse motive parsing to 3 gives 6, but a PCS in the list is checked
                // afterwards and overrides it with 4.
                int contratDroitRetraite = 0; 
                if(ps(contrat.sMotifRecours) == 3d)
                {
                    contratDroitRetraite = 6;
                }
                if (contrat.sCodePcs.ToLower().In("352b", "353c", "354a", "354b", "354c", "354e", "354f", "465b", "637c"))
                {
                    contratDroitRetraite = 4;
                }                  

                memoire.Add(new MemoireBulletin(7035, contratDroitRetraite));


                int mmeContrat;

                // Slot 2586 is 1 or 2 according to which uppercased PP code list matches, and 0
                // otherwise.
                if (contrat.sPpCode.ToUpper().In("A0RM", "A1P1", "A2", "A2H", "A5", "A6", "AUA2", "MSA2", "STAG", "STAH", "GRMS"))
                {
                    mmeContrat = 1;
                }
                else if (contrat.sPpCode.ToUpper().In("A13", "A17", "A19H", "A1P2", "AUA4", "MSA3"))
                {
                    mmeContrat = 2;
                }
                else
                {
                    mmeContrat = 0;
                }

                memoire.Add(new MemoireBulletin(2586, mmeContrat));

                var adhTable = new BRIDATOTableAdhesion_etab(cnx);
                var exoTable = new BRIDATOTableExoneration(cnx);

                // Adhesion ids of the contract's establishment; the first exoneration record among
                // them flagged overseas drives slots 7002, 7005–7007 and 7011.
                var adhesions = adhTable.enregistrements
                    .Where(a => a.idEtab == contrat.oEtablissement.idId)
                    .Select(a => a.idAdh);

                var exoEnregistrement = exoTable.enregistrements
                    .Where(e => adhesions.Contains(e.idAdh) && e.bOutreMer)
                    .FirstOrDefault();

                // An overseas record gives 4, and exoneration types "52" or "19" then force 1
                // whatever the record says.
                int codeModulationExoGenerale = exoEnregistrement != null && exoEnregistrement.bOutreMer ? 4 : 0;

                codeModulationExoGenerale = contrat.sTypeExo == "52" || contrat.sTypeExo == "19" ? 1 : codeModulationExoGenerale;

                memoire.Add(new MemoireBulletin(7002, codeModulationExoGenerale));

                // The contract's own rate wins only when it is set and the type is "54"; otherwise
                // the record's ZRD rate is used, or 0. E.g. type "54" with rate 50 gives 50.
                int tauxZrdPourExo = ((contrat != null && contrat.iTauxExo != null && contrat.sTypeExo == "54") ? contrat.iTauxExo : exoEnregistrement?.iTauxZrd ?? 0) ?? 0;

                memoire.Add(new MemoireBulletin(7007, tauxZrdPourExo));

                // Same rule for type "27" and the ZFU rate.
                int tauxZfuPourExo = ((contrat != null && contrat.iTauxExo != null && contrat.sTypeExo == "27") ? contrat.iTauxExo : exoEnregistrement?.iTauxZfu ?? 0) ?? 0;

                memoire.Add(new MemoireBulletin(7005, tauxZfuPourExo));

                // These two slots exist only when an overseas record was found, with null fields
                // stored as 0.
                if (exoEnregistrement != null)
                {
                    var outreMerBarem = exoEnregistrement.iOutreMerBarem ?? 0;

                    memoire.Add(new MemoireBulletin(7006, outreMerBarem));

                    var outreMerDispo = exoEnregistrement.iOutreMerDispo ?? 0;

                    memoire.Add(new MemoireBulletin(7011, outreMerDispo));
                }


                // Reads slots added earlier: an exit within the period (159 non-zero) and an end
                // motive other than 902 in 7020. Without those entries, Any returns false.
                var memoireSansPenibilite = memoire.Any(m => m.Numero == 159 && m.Valeur != 0) && memoire.Any(m => m.Numero == 7020 && m.Valeur != 902);

                // Slot 506, the contract's count of pénibilité records, is only added in December
                // or when the flag above holds.
                if ((periodeAUtiliser.Debut != null && periodeAUtiliser.Debut.Value.Month == 12) || memoireSansPenibilite)
                {
                    memoire.Add(new MemoireBulletin(506, new BRIDATOTablePenibilite(cnx).RecupererParContrat(contrat.idId).Length));
                }


                // The date is written as JJMMAAAA and read back as a number, so 15/04/2024 becomes
                // 15042024; 0 without a date.
                memoire.Add(new MemoireBulletin(127, contrat.DateFinPeriode != null ? double.Parse(((DateTime)contrat.DateFinPeriode).DateTimeVersDateChaine(BRIDATO.Util.BRIDATODate.Format.JJMMAAAA)) : 0));

                memoire.Add(new MemoireBulletin(128, ps(contrat.sTpsPartielTxPlein)));

                // The parsed fiscal domicile maps 23, 33 and 99 to 1, 2 and 3; other values leave
                // slot 129 out.
                switch (ps(contrat.oSalarie.sDomiFiscale))
                {
                    case 23:
                        memoire.Add(new MemoireBulletin(129, 1));
                        break;
                    case 33:
                        memoire.Add(new MemoireBulletin(129, 2));
                        break;
                    case 99:
                        memoire.Add(new MemoireBulletin(129, 3));
                        break;
                }

                var tableBulletin = new BRIDATOTableBulletin(cnx);
                var tableLigneBulletin = new BRIDATOTableLigne_bulletin(cnx);
                // Rubric family mapping comes from the common connection and drives the rubric
                // sets used in the sums below.
                var tableRubrique = new BRIDATOTableFamille_rubrique(cnxPaieCommun);

                // Real slip of the previous month for all activities of the contract, built from
                // the date one month before the working month's start.
                FichierBulletin bulletinPrecedent = FichierBulletin.CreerFichierBulletinReel(
                    cnx, activites.activites, new Periode(periodeAUtiliser.Debut.Value.AddMonths(-1)));

                var rubriquesDimancheEtNuit = tableRubrique.enregistrements
                    .Where(fr => fr.sFamCode == "MAJORATION" && (fr.sValeur == "NUIT" || fr.sValeur == "DIMANCHE"))
                    .Select(fr => fr.idRub);

                // Pause rubrics are those of the family table with ids 1941 to 1944.
                var rubHeureDePause = tableRubrique.enregistrements
                    .Where(fr => 1941 <= fr.idRub && fr.idRub <= 1944)
                    .Select(fr => fr.idRub);

                // Slots 846, 3000 and 3001 are only added when the previous month's slip has
                // lines.
                if (bulletinPrecedent.Table.Enregistrements.Count() > 0)
                {
                    memoire.Add(new MemoireBulletin(846, bulletinPrecedent.Table.Enregistrements.Where(lb => lb.idRub == 9022).Sum(lb => lb.rMt9)));

                    var rubriquesSalBAse = tableRubrique.enregistrements
                        .Where(fr => fr.sFamCode == "SALAIRE_DE_BASE")
                        .Select(fr => fr.idRub);

                    

                    var rubriquesAbs = tableRubrique.enregistrements
                        .Where(fr => fr.sFamCode == "HEURES_ABSENCE")
                        .Select(fr => fr.idRub);

                    // Sums rMt3 of base-salary rubrics not also in the absence-hours family, plus
                    // rubric 329 and the pause rubrics; a rubric in both families is excluded
                    // unless it is 329 or a pause rubric.
                    double try849 = bulletinPrecedent.Table.Enregistrements
                        .Where(lb => (rubriquesSalBAse.Contains(lb.idRub) && !rubriquesAbs.Contains(lb.idRub)) ||
                            lb.idRub == 329 ||
                            rubHeureDePause.Contains(lb.idRub))
                        .Sum(lb => lb.rMt3);

                    memoire.Add(new MemoireBulletin(3000, try849));

                    // Only Sunday and night majoration lines whose rMt7 differs from 1 count.
                    double try850 = bulletinPrecedent.Table.Enregistrements
                        .Where(lb => rubriquesDimancheEtNuit.Contains(lb.idRub) && lb.rMt7 != 1)
                        .Sum(lb => lb.rMt3);

                    memoire.Add(new MemoireBulletin(3001, try850));
                }

                // Real slips from 1 January of the working year up to the day before the working
                // month.
                FichierBulletin bulletin_54_precedent = FichierBulletin.CreerFichierBulletinReel(cnx, activites.activites, new Periode(periodeAUtiliser.Debut.Value.PremierJourDeLAnnee(), periodeAUtiliser.Debut.Value.AddDays(-1)));

                if (bulletin_54_precedent.Table.Enregistrements.Count > 0)
                {
                    // Lines of rubrics 902–909 are split by their motive in rMt10: non-zero
                    // motives outside the list go to try851, motives in the list go to
                    // listLigneROUAttEtMala, and motive 0 goes to neither.
                    var lignesMaintien = bulletin_54_precedent.Table.Enregistrements.Where(lb =>
                        902 <= lb.idRub && lb.idRub <= 909);

                    var listeMotifsAvecMaintien = new List<double> { 1, 3, 9, 10, 11, 12 };

                    IEnumerable<FichierBulletinLigne> try851 = lignesMaintien.Where(lb =>
                        lb.rMt10 != 0 && !listeMotifsAvecMaintien.Contains(lb.rMt10));

                    memoire.Add(new MemoireBulletin(3002, try851.Sum(lb => lb.rMt1)));

                    var listLigneROUAttEtMala = lignesMaintien.Where(lb =>
                        listeMotifsAvecMaintien.Contains(lb.rMt10)).ToList();

                    var try852 = bulletin_54_precedent.Table.Enregistrements
                    .Where(lb => 1617 <= lb.idRub && lb.idRub <= 1622);

                    double try853 = 0;

                    // A listed-motive line counts with its absolute rMt1 only when no 1617–1622
                    // line has the same start and end dates.
                    foreach (FichierBulletinLigne lb in listLigneROUAttEtMala)
                    {
                        if (try852.Count(enreg => enreg.dDateDeb == lb.dDateDeb && enreg.dDateFin == lb.dDateFin) == 0)
                            try853 += Math.Abs(lb.rMt1);
                    }

                    var try853Sure = try852.Sum(lb => lb.rMt1);

                    // The matched total is then reduced by the rMt1 of all 1617–1622 lines and
                    // floored at 0; e.g. unmatched lines of 100 and -50 give 150, and with 40 in
                    // 1617–1622 lines the slot is 110.
                    memoire.Add(new MemoireBulletin(3003, Math.Max(try853 - try853Sure, 0)));

                    var rubriquesSalBAse = tableRubrique.enregistrements
                    .Where(fr => fr.sFamCode == "SALAIRE_DE_BASE")
                    .Select(fr => fr.idRub);

                    // Because && binds tighter than ||, the rMt7 test applies only to Sunday and
                    // night rubrics; base salary and pause lines count whatever their rMt7. The
                    // three maintien groups are then added in full.
                    var try854 = bulletin_54_precedent.Table.Enregistrements
                    .Where(lb => rubriquesSalBAse.Contains(lb.idRub) ||
                        rubHeureDePause.Contains(lb.idRub) ||
                        rubriquesDimancheEtNuit.Contains(lb.idRub) && lb.rMt7 != 1)
                        .Sum(lb => lb.rMt3)
                        + listLigneROUAttEtMala.Sum(lb => lb.rMt3)
                        + try851.Sum(lb => lb.rMt3)
                        + try852.Sum(lb => lb.rMt3);

                    memoire.Add(new MemoireBulletin(3004, try854));
                }

                // Math.Min caps each count at 1, making these flags. 905 looks at every slip in
                // the table, for any contract, whose month starts within the last 12 months; 906
                // uses the contract's migrated slips selected by the filter.
                memoire.Add(new MemoireBulletin(905, Math.Min(tableBulletin.enregistrements.Count(b => b.DateDebutMois >= periodeAUtiliser.Debut.Value.AddMonths(-12) && b.bMigration), 1)));
                memoire.Add(new MemoireBulletin(906, Math.Min(tableBulletin.RecupererParFiltre(new BRIDATOEnrBulletin()
                {
                    idCtt = contrat.idId,
                    DateFin = periodeAUtiliser.Debut.Value.AddDays(-1),
                    bMigration = true
                }).Count(), 1)));

                // From 2022 the PSS days of code 1829 go to slot 170 and all others to 180; before
                // 2022 every variable goes to 180.
                if (periodeAUtiliser.Debut.Value.Year >= 2022)
                {
                    memoire.Add(new MemoireBulletin(170, variablesPmssInser.Where(v => v.iCode == 1829).Sum(v => v.iNbrJoursPss)));
                    memoire.Add(new MemoireBulletin(180, variablesPmssInser.Where(v => v.iCode != 1829).Sum(v => v.iNbrJoursPss)));
                }
                else
                {
                    memoire.Add(new MemoireBulletin(180, variablesPmssInser.Sum(v => v.iNbrJoursPss)));
                }

                FichierBulletin bulletin_55_precedent = FichierBulletin.CreerFichierBulletinReel(cnx, activites.activites, new Periode(periodeAUtiliser.Debut.Value.Year - 1), true, new int[] { 2000 });

                // The rupture block runs when a notification date exists, or when the end motive
                // is "043" or "038" and an exit date is set.
                if (contrat.DateNotifRupture != null || (contrat.sMotifFin == "043" || contrat.sMotifFin == "038") && contrat.DateSortie != null)
                {
                    double salaireMoyen = 0;
                    double salaire12m = 0;

                    // For those two motives with an exit date, the exit date is the reference;
                    // otherwise the notification date is used.
                    DateTime dateFinConnue = (contrat.sMotifFin == "043" || contrat.sMotifFin == "038") && contrat.DateSortie != null ? contrat.DateSortie.Value : contrat.DateNotifRupture.Value;

                    // Motives "087" and "088" without the favourable flag store 0 in 221 and 220
                    // and skip slots 135–138.
                    if ((contrat.sMotifFin == "087" || contrat.sMotifFin == "088") && !contrat.bIndemRuptPlFav)
                    {
                        memoire.Add(new MemoireBulletin(221, salaireMoyen));
                        memoire.Add(new MemoireBulletin(220, salaire12m));
                    }
                    else
                    {
                        FichierBulletin bulletin_14_11m = FichierBulletin.CreerFichierBulletinReel(cnx, activites.activites, new Periode(dateFinConnue.AddMonths(-12), dateFinConnue.AddMonths(-1)), true, new int[] { 2000 });

                        // The fixed divisors 12 and 3 apply whatever months have lines; e.g. 30000
                        // over the year gives 2500 and 8100 over the quarter gives 2700, so 221
                        // takes 2700.
                        double salaire12m1 = bulletin_14_11m.Table.Enregistrements.Sum(lb => lb.rMt3) / 12;

                        FichierBulletin bulletin_14_3m = FichierBulletin.CreerFichierBulletinReel(cnx, activites.activites, new Periode(dateFinConnue.AddMonths(-3), dateFinConnue.AddMonths(-1)), true, new int[] { 2000 });

                        double salaire12m2 = bulletin_14_3m.Table.Enregistrements.Sum(lb => lb.rMt3) / 3;

                        salaireMoyen = salaire12m1 > salaire12m2 ? salaire12m1 : salaire12m2;

                        // Total of rubric 2000 for the year before the calculation year, not the
                        // year before the rupture date.
                        salaire12m = FichierBulletin.CreerFichierBulletinReel(cnx, activites.activites, new Periode(periodeCalcul.Debut.Value.Year - 1), true, new int[] { 2000 })
                            .Table.Enregistrements.Sum(lb => lb.rMt3);

                        memoire.Add(new MemoireBulletin(221, salaireMoyen));
                        memoire.Add(new MemoireBulletin(220, salaire12m));

                        // The legal or conventional amount is used when no manual amount is
                        // entered (null or 0) and that amount is non-zero; otherwise the manual
                        // amount is used, with null read as 0.
                        if ((contrat.rMttIndemnLic == null || contrat.rMttIndemnLic == 0) && contrat.rMttIndemLicLegalConv != 0)
                        {
                            memoire.Add(new MemoireBulletin(135, contrat.rMttIndemLicLegalConv));
                        }
                        else memoire.Add(new MemoireBulletin(135, contrat.rMttIndemnLic ?? 0));

                        memoire.Add(new MemoireBulletin(136, contrat.bPensionVieillesse));

                        if (contrat.bPse)
                        {
                            memoire.Add(new MemoireBulletin(137, contrat.rMttIndemLicPse));
                        }

                        memoire.Add(new MemoireBulletin(138, contrat.rMttIndemLicLegalConv));
                    }

                    // Average rMt3 per returned line of rubric 2000 over the 24 months up to the
                    // rupture reference date, not a division by 24; 0 when there are no lines.
                    FichierBulletin bulletin_55_precedent_219 = FichierBulletin.CreerFichierBulletinReel(cnx, activites.activites, new Periode(dateFinConnue.AddMonths(-24), dateFinConnue), true, new int[] { 2000 });
                    double moyennePaye = bulletin_55_precedent_219.Table.Enregistrements.Count == 0 ? 0 : bulletin_55_precedent_219.Table.Enregistrements.Average(lb => lb.rMt3);

                    memoire.Add(new MemoireBulletin(223, moyennePaye));
                }

                // The rupture notification date when set, otherwise the start of the working
                // month; the forfait, VRP and commission sums below count back from it.
                DateTime dateReference = contrat.DateNotifRupture ?? periodeAUtiliser.Debut.Value;

                if (contrat.sUniteMesure == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.UniteMesure.ForfaitHeure) &&
                    contrat.sTypeForfaitHeures == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.TypeForfaitHeure.Annuel))
                {
                    // A package with no start month starts in January. If the working month comes
                    // before the start month, the package began the previous year; e.g. start
                    // month 6 with March 2024 gives June 2023.
                    int moisDebutForfait = contrat.iDebPerForfait > 0 ? contrat.iDebPerForfait : 1;
                    int anneeDebutForfait = periodeAUtiliser.Debut.Value.Month < moisDebutForfait ? periodeAUtiliser.Fin.Value.Year - 1 : periodeAUtiliser.Fin.Value.Year;

                    var periodeHeuresEffectives = new Periode()
                    {
                        Debut = new DateTime(anneeDebutForfait, moisDebutForfait, 1),
                        Fin = periodeAUtiliser.Fin
                    };

                    // Values 226 and 227 are only added in the month just before the start month,
                    // i.e. the last month of the package year; for a January start that is
                    // December.
                    if (periodeAUtiliser.Debut.Value.AddMonths(1).Month == moisDebutForfait)
                    {
                        BRIDATOTable<BRIDATOEnrHeures_effectives> tableHeuresEffectives = new BRIDATOTableHeures_effectives(cnx);

                        // All effective-hour rows are loaded, then kept for this contract and for
                        // dates inside the package span.
                        var heuresEffectives = tableHeuresEffectives.enregistrements
                            .Where(hf => hf.oContrat.idId == contrat.idId && periodeHeuresEffectives.Contenir(DateTimeExtension.Parse(hf.dDate, "yyyyMMdd")));

                        FichierBulletin bulletinForfait = FichierBulletin.CreerFichierBulletinReel(cnx, activites.activites, new Periode(dateReference.AddMonths(-11), dateReference), true, new int[] { 2000 });

                        memoire.Add(new MemoireBulletin(226, bulletinForfait.Table.Enregistrements.Sum(lb => lb.rMt3)));
                        memoire.Add(new MemoireBulletin(227, heuresEffectives.Sum(hf => hf.rHeures)));
                    }
                }

                var evenements = new BRIDATOTableEvenements(cnx).RecupererParContrat(contrat.idId);

                // A filter with idEtab 0 selects dossier-wide rows, and the second filter adds the
                // establishment's own rows.
                var filtreEvtGeneral = new BRIDATOEnrEvt_acquisition_cp() { idEtab = 1 };
                filtreEvtGeneral.idEtab = 0;

                var acquisitionsDossier = new BRIDATOTableEvt_acquisition_cp(cnx).RecupererParFiltre(new BRIDATOEnrEvt_acquisition_cp[]
                {
                    filtreEvtGeneral,
                    new BRIDATOEnrEvt_acquisition_cp() { idEtab = contrat.oEtablissement.idId }
                });

                var acquisitionsCommun = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableEvt_acquisition_cp(cnxPaieCommun).enregistrements;
                var parametresEvenement = new BRIDATOTableParam_evenement(cnx).enregistrements;
                var evenementsTraites = new BRIDATOTableEvenement_traite(cnx).enregistrements;

                var tableHeuresTheoriques = new BRIDATOTableHeures_theorique(cnx);

                // Theoretical hours of the contract are kept when open-ended and started by the
                // calculation end, when bounded and overlapping the calculation period, or when
                // undated. Without any, the establishment's rows are used, then the defaults.
                IEnumerable<BRIDATOEnrHeures_theorique> heuresTheoriques = tableHeuresTheoriques.RecupererHeuresTheoriqueContrat(contrat.idId)
                    .Where(ht =>
                        (!string.IsNullOrEmpty(ht.sDateDeb) && string.IsNullOrEmpty(ht.sDateFin) &&
                            BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(ht.sDateDeb, BRIDATO.Util.BRIDATODate.Format.JJMMAAAA) <= periodeCalcul.Fin.Value) ||
                        (!string.IsNullOrEmpty(ht.sDateDeb) && !string.IsNullOrEmpty(ht.sDateFin) &&
                            periodeCalcul.Chevaucher(new Periode(
                                BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(ht.sDateDeb, BRIDATO.Util.BRIDATODate.Format.JJMMAAAA),
                                BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(ht.sDateFin, BRIDATO.Util.BRIDATODate.Format.JJMMAAAA)))) ||
                        (string.IsNullOrEmpty(ht.sDateDeb) && string.IsNullOrEmpty(ht.sDateFin)));

                if (heuresTheoriques.Count() == 0)
                {
                    heuresTheoriques = tableHeuresTheoriques.RecupererHeuresTheoriqueEtablissement(contrat.oEtablissement.idId);
                }

                if (heuresTheoriques.Count() == 0)
                {
                    heuresTheoriques = tableHeuresTheoriques.RecupererHeuresTheoriqueDefaut();
                }

                double cpPartHorsTaux = 0;
                double cpPartTaux = 0;

                // Events overlapping the working month with state 3 feed the leave-acquisition
                // split into 178 and 179.
                var evenementsDuMois = evenements.Where(ec =>
                    ec.DateDebut <= periodeAUtiliser.Fin && ec.DateFin >= periodeAUtiliser.Debut && ec.iEtat == 3);

                foreach (var evt in evenementsDuMois)
                {
                    string etCodeEvt = evt.sEtCode;
                    int signe = 1;

                    // A code "125" event takes the code of its linked event when that event is
                    // found, and its days are subtracted (signe -1).
                    if (etCodeEvt == "125")
                    {
                        var evenementLie = evenements.Where(e => e.idId == evt.iIdLie).FirstOrDefault();

                        if (evenementLie != null)
                        {
                            etCodeEvt = evenementLie.sEtCode;
                        }

                        signe = -1;
                    }

                    // Rates are looked up in order: the establishment-specific row with the
                    // highest sDate, then the dossier-wide row (idEtab 0), then the common table;
                    // an event with none is skipped.
                    var acquisitionDossier = acquisitionsDossier
                        .Where(eac => eac.sEtCode == etCodeEvt && eac.idEtab == contrat.oEtablissement.idId)
                        .OrderByDescending(eac => eac.sDate)
                        .FirstOrDefault();

                    if (acquisitionDossier == null)
                    {
                        acquisitionDossier = acquisitionsDossier
                            .Where(eac => eac.sEtCode == etCodeEvt && eac.idEtab == 0)
                            .OrderByDescending(eac => eac.sDate)
                            .FirstOrDefault();
                    }

                    var acquisitionCommun = acquisitionsCommun.Where(eac => eac.sEtCode == etCodeEvt).FirstOrDefault();

                    if (acquisitionDossier == null && acquisitionCommun == null)
                        continue;

                    // In regularisation mode, events already processed up to the working month end
                    // are skipped.
                    if (periodeRegulChaine != "" &&
                        evenementsTraites.Where(tr => tr.idEvts == evt.idId && DateTimeExtension.Parse(tr.dDateFin, "yyyyMMdd") <= periodeAUtiliser.Fin).Count() > 0)
                        continue;

                    double taux = acquisitionDossier != null ? acquisitionDossier.rTaux : acquisitionCommun.rTaux;

                    // Event dates are clipped to the working month before counting; 10 to 14 then
                    // gives 5 days inclusive.
                    evt.DateDebut = evt.DateDebut < periodeAUtiliser.Debut ? periodeAUtiliser.Debut.Value : evt.DateDebut;
                    evt.DateFin = evt.DateFin > periodeAUtiliser.Fin ? periodeAUtiliser.Fin.Value : evt.DateFin;

                    double nbJoursEvt = (evt.DateFin - evt.DateDebut).TotalDays + 1;

                    var heuresJourDebut = heuresTheoriques.Where(ht => ht.iJour == BRIDATO.Util.BRIDATODate.DateversJour(evt.DateDebut)).FirstOrDefault();

                    // A half day is removed when the event starts at or after the morning end on a
                    // day with theoretical hours. The times are compared as integers from
                    // int.Parse, so both strings must hold digits only.
                    if (heuresJourDebut != null && evt.hHeureDeb != "" && heuresJourDebut.rHeures > 0 && int.Parse(heuresJourDebut.hHeureAmFin) <= int.Parse(evt.hHeureDeb))
                    {
                        nbJoursEvt -= 0.5;
                    }

                    var heuresJourFin = heuresTheoriques.Where(ht => ht.iJour == BRIDATO.Util.BRIDATODate.DateversJour(evt.DateFin)).FirstOrDefault();

                    // Likewise a half day is removed when the event ends at or before the
                    // afternoon start on its last day.
                    if (heuresJourFin != null && evt.hHeureFin != "" && heuresJourFin.rHeures > 0 && int.Parse(heuresJourFin.hHeurePmDeb) >= int.Parse(evt.hHeureFin))
                    {
                        nbJoursEvt -= 0.5;
                    }

                    // The type "1" parameter of the establishment is preferred over the
                    // dossier-wide one (idEtab 0) by ordering ids descending; if neither exists,
                    // FirstOrDefault returns null and reading rJrsAcquisMois throws.
                    double joursAcquisMois = parametresEvenement
                        .Where(pe => pe.sEtCode == "1" && (pe.idEtab == 0 || pe.idEtab == contrat.oEtablissement.idId))
                        .OrderByDescending(pe => pe.idEtab)
                        .FirstOrDefault().rJrsAcquisMois;

                    int nbJoursMoisEvt = DateTime.DaysInMonth(periodeAUtiliser.Debut.Value.Year, periodeAUtiliser.Debut.Value.Month);

                    // When the event has its own rate and a duration no longer than its days, the
                    // days still due are the duration minus those processed before the calculation
                    // period. They are split at the event's rate and removed from nbJoursEvt, so
                    // the rest uses the acquisition rate; e.g. 10 days, duration 4 and 1 already
                    // processed gives 3 days at the event rate and 7 at the other.
                    if (evt.rTxCp != null && evt.iDureeApplication != null && evt.iDureeApplication > 0 && evt.iDureeApplication <= nbJoursEvt)
                    {
                        int joursDejaTraites = evenementsTraites
                            .Where(tr => tr.idEvts == evt.idId && DateTimeExtension.Parse(tr.dDateFin, "yyyyMMdd") < periodeCalcul.Debut)
                            .Sum(tr => tr.iNbJoursTraite);

                        double joursRestants = evt.iDureeApplication.Value - joursDejaTraites;

                        if (joursRestants >= 0)
                        {
                            cpPartHorsTaux += signe * (joursRestants / nbJoursMoisEvt * joursAcquisMois * ((100d - evt.rTxCp.Value) / 100d));
                            cpPartTaux += signe * (joursRestants / nbJoursMoisEvt * joursAcquisMois * (evt.rTxCp.Value / 100d));
                            nbJoursEvt -= joursRestants;
                        }
                    }

                    // Days over the month's length times the days acquired per month, split by
                    // rate; e.g. 6 days in a 30-day month with 2.5 acquired and rate 100 adds 0.5
                    // to cpPartTaux and nothing to cpPartHorsTaux.
                    cpPartHorsTaux += signe * (nbJoursEvt / nbJoursMoisEvt * joursAcquisMois * ((100d - taux) / 100d));
                    cpPartTaux += signe * (nbJoursEvt / nbJoursMoisEvt * joursAcquisMois * (taux / 100d));
                }

                memoire.Add(new MemoireBulletin(178, cpPartHorsTaux));
                memoire.Add(new MemoireBulletin(179, cpPartTaux));

                // Contains matches any PCS code that includes one of the 463 codes, not only an
                // exact match. try855 lists the rubrics summed for remuneration, and try856 adds
                // rubric 769 for the reference period.
                if (new string[] { "463a", "463b", "463c", "463d", "463e" }.Any(contrat.sCodePcs.ToLower().Contains) || contrat.sCodePcs.ToLower() == "376g" && contrat.sCompltPcs == "38")
                {
                    int[] try855 = { 770, 776, 793, 796, 798, 799, 813 };
                    int[] try856 = try855.Concat(new int[] { 769 }).ToArray();

                    // The base-salary record of type 1 whose date lies in the calculation period
                    // drives slots 770 and 771.
                    var salaireDeBase = new BRIDATOTableSalaire_de_base(cnx).RecupererParContrat(contrat.idId)
                        .Where(sdb => periodeCalcul.Contenir(DateTimeExtension.Parse(sdb.dDatePeriode, "yyyyMMdd")) && sdb.iType == 1)
                        .FirstOrDefault();

                    // In the quarter-end months of the reference date, slot 770 is 520 scaled by
                    // working days present over the quarter's working days; e.g. 48 of 64 gives
                    // 390. Presence is clipped by entry and exit dates.
                    if (salaireDeBase != null && salaireDeBase.bRemMinVrp && dateReference.Month.In(3, 6, 9, 12))
                    {
                        DateTime debutTrimestre = dateReference.AddMonths(-2);
                        DateTime finPeriodeCalcul = periodeCalcul.Fin.Value;

                        int nbJoursOuvresTrimestre = new Periode(debutTrimestre, finPeriodeCalcul).NbJoursOuvres();
                        int nbJoursOuvresPresence = new Periode(contrat.DateEntree > debutTrimestre ? contrat.DateEntree : debutTrimestre, contrat.DateSortie != null && contrat.DateSortie.Value < finPeriodeCalcul ? contrat.DateSortie.Value : finPeriodeCalcul).NbJoursOuvres();

                        memoire.Add(new MemoireBulletin(770, 520d / nbJoursOuvresTrimestre * nbJoursOuvresPresence));
                    }

                    if (salaireDeBase != null && !salaireDeBase.bIndemCpInclus)
                    {
                        FichierBulletin bulletinMoisPrecedent = FichierBulletin.CreerFichierBulletinReel(cnx, activites.activites, new Periode(dateReference.AddMonths(-1), dateReference.AddMonths(-1)), true, try855);
                        double remunerationMoisPrecedent = bulletinMoisPrecedent.Table.Enregistrements.Sum(lb => lb.rMt3);

                        FichierBulletin bulletin12DerniersMois = FichierBulletin.CreerFichierBulletinReel(cnx, activites.activites, new Periode(dateReference.AddMonths(-13), dateReference.AddMonths(-1)), true, try855);
                        double remunerationMoyenne = bulletin12DerniersMois.Table.Enregistrements.Sum(lb => lb.rMt3) / 12;

                        double remunerationRetenue = remunerationMoisPrecedent > remunerationMoyenne ? remunerationMoisPrecedent : remunerationMoyenne;
                        // The higher of last month's remuneration and the 12-month average, plus
                        // the base amount, divided by 26; e.g. 2000 plus 600 gives 100.
                        double indemniteJournaliere = (remunerationRetenue + (salaireDeBase.rMtSal ?? 0)) / 26;

                        int moisCloture = new BRIDATOMetierParamEvenement(cnxDia).RecupererParamEvtSelonTypeEtEtab("1", contrat.oEtablissement.idId).iMoisCloture;
                        // The closure date uses the reference day in the closure month: last year
                        // if the current month is not yet past it. A day past the end of that
                        // month gives its last day.
                        DateTime dateCloture = new DateTime(dateReference.Month <= moisCloture ? dateReference.Year - 1 : dateReference.Year, moisCloture, 1);
                        // E.g. a reference date of 31 January 2024 with closure month 2 gives 1
                        // February 2023, then 27 days added (min(31, 28) - 1), so 28 February
                        // 2023.
                        dateCloture = dateCloture.AddDays(Math.Min(dateReference.Day, DateTime.DaysInMonth(dateCloture.Year, moisCloture)) - 1);

                        FichierBulletin bulletinPeriodeReference = FichierBulletin.CreerFichierBulletinReel(cnx, activites.activites, new Periode(dateCloture.AddMonths(-12), dateCloture), true, try856);
                        // One tenth of the reference period's total, divided by 30; e.g. 24000
                        // gives 80, so with the example above slot 771 takes 100.
                        double dixiemeJournalier = bulletinPeriodeReference.Table.Enregistrements.Sum(lb => lb.rMt3) * 0.1 / 30;

                        memoire.Add(new MemoireBulletin(771, indemniteJournaliere > dixiemeJournalier ? indemniteJournaliere : dixiemeJournalier));
                    }

                    // Any code "32" event of the contract without bPasIndemnCom triggers slot 772,
                    // whatever its dates.
                    if (evenements.Any(e => e.sEtCode == "32" && !e.bPasIndemnCom))
                    {
                        FichierBulletin bulletinCommissionsMois = FichierBulletin.CreerFichierBulletinReel(cnx, activites.activites, new Periode(dateReference.AddMonths(-1), dateReference.AddMonths(-1)), true, try855);
                        double commissionsMoisPrecedent = bulletinCommissionsMois.Table.Enregistrements.Sum(lb => lb.rMt3);

                        // The previous calendar quarter ends three months before the reference
                        // date's quarter; e.g. May is in quarter 2, so the span runs from 31
                        // January to 31 March. January wraps to December of the year before.
                        int trimestre = (int)Math.Ceiling(dateReference.Month / 3d);
                        int anneeFinTrimestre;
                        int moisFinTrimestre;

                        if (trimestre == 1)
                        {
                            moisFinTrimestre = 12;
                            anneeFinTrimestre = dateReference.Year - 1;
                        }
                        else
                        {
                            moisFinTrimestre = (trimestre - 1) * 3;
                            anneeFinTrimestre = dateReference.Year;
                        }

                        DateTime finTrimestrePrecedent = new DateTime(anneeFinTrimestre, moisFinTrimestre, DateTime.DaysInMonth(anneeFinTrimestre, moisFinTrimestre));

                        FichierBulletin bulletinCommissionsTrimestre = FichierBulletin.CreerFichierBulletinReel(cnx, activites.activites, new Periode(finTrimestrePrecedent.AddMonths(-2), finTrimestrePrecedent), true, try855);
                        double commissionsMoyennes = bulletinCommissionsTrimestre.Table.Enregistrements.Sum(lb => lb.rMt3) / 3;

                        memoire.Add(new MemoireBulletin(772, commissionsMoisPrecedent > commissionsMoyennes ? commissionsMoisPrecedent : commissionsMoyennes));
                    }
                }

                // Only for employers-multiple code "02" with a total set: slot 901 sums rMt2 of
                // rubric 9950 over all the employee's contracts for the working month.
                if (contrat.sEmployeursMultiples == "02" && contrat.rTotalRemEmplMult != null)
                {
                    memoire.Add(new MemoireBulletin(175, contrat.rTotalRemEmplMult.Value));

                    var contratsSalarie = new BRIDATOTableContrat(cnx).RecupererParSalarie(contrat.oSalarie.idId);

                    FichierBulletin bulletinContratsSalarie = FichierBulletin.CreerFichierBulletinReel(cnx, contratsSalarie, periodeAUtiliser, true, new int[] { 9950 });

                    memoire.Add(new MemoireBulletin(901, bulletinContratsSalarie.Table.Enregistrements.Sum(lb => lb.rMt2)));
                }

                // Slot 850 is 1 for nature "02" with recourse motive "03" or "04", otherwise 2.
                memoire.Add(new MemoireBulletin(850, contrat.sNatureContrat == "02" && contrat.sMotifRecours.In("03", "04") ? 1 : 2));

                // In October, leave events of type "1" starting between May and October of that
                // year are counted, with their ends capped at 31 October.
                if (periodeAUtiliser.Debut.Value.Month == 10)
                {
                    var periodesConges = evenements
                        .Where(e => e.DateDebut.Year == periodeAUtiliser.Debut.Value.Year &&
                            e.DateDebut.Month >= 5 &&
                            e.DateDebut.Month <= 10 &&
                            e.sEtCode == "1")
                        .Select(e => (
                            Fin: e.DateFin.Month <= 10 ? e.DateFin : new DateTime(periodeAUtiliser.Debut.Value.Year, 10, 31),
                            Debut: e.DateDebut.Month >= 5 ? e.DateDebut : new DateTime(periodeAUtiliser.Debut.Value.Year, 5, 1)));

                    var parametreConges = parametresEvenement.Where(pe => pe.sEtCode == "1").FirstOrDefault();

                    // Monday–Friday with a threshold of 10 by default; when the first type "1"
                    // parameter (any establishment) has iDecompteJrs 2, Saturday counts too and
                    // the threshold becomes 12.
                    bool decompteJoursOuvrables = parametreConges != null && parametreConges.iDecompteJrs == 2;

                    var joursDecomptes = new List<DayOfWeek>
                    {
                        DayOfWeek.Monday,
                        DayOfWeek.Tuesday,
                        DayOfWeek.Wednesday,
                        DayOfWeek.Thursday,
                        DayOfWeek.Friday
                    };

                    int seuilJours = 10;

                    if (decompteJoursOuvrables)
                    {
                        joursDecomptes.Add(DayOfWeek.Saturday);
                        seuilJours = 12;
                    }

                    var nbJoursParConge = new List<int>();

                    foreach (var (finConge, debutConge) in periodesConges)
                    {
                        int nbJoursConge = 0;

                        for (DateTime jour = debutConge; jour <= finConge; jour = jour.AddDays(1))
                        {
                            if (joursDecomptes.Contains(jour.DayOfWeek))
                                nbJoursConge++;
                        }

                        nbJoursParConge.Add(nbJoursConge);
                    }

                    memoire.Add(new MemoireBulletin(228, nbJoursParConge.Sum()));
                    // Slot 229 is true when there is at least one leave and the longest one
                    // reaches the threshold; e.g. Monday 5 to Friday 16 August 2024 counts 10 and
                    // passes, but with Saturdays it counts 11 and fails against 12.
                    memoire.Add(new MemoireBulletin(229, nbJoursParConge.Count != 0 && !(nbJoursParConge.Max() < seuilJours)));
                }

                // Total of rubric 809 from twelve months before the calculation start up to that
                // start.
                FichierBulletin bulletin_809 = FichierBulletin.CreerFichierBulletinReel(cnx, activites.activites, new Periode(periodeCalcul.Debut.Value.AddMonths(-12), periodeCalcul.Debut.Value), true, new int[] { 809 });

                memoire.Add(new MemoireBulletin(132, bulletin_809.Table.Enregistrements.Sum(lb => lb.rMt3)));

                // The first code "31" event overlapping the calculation period supplies slot 230.
                var evenementSalaireReference = evenements
                    .Where(e => e.sEtCode == "31" && e.DateDebut <= periodeCalcul.Fin.Value && e.DateFin >= periodeCalcul.Debut.Value)
                    .FirstOrDefault();

                if (evenementSalaireReference != null)
                {
                    double salaireReference12Mois = evenementSalaireReference.rSalRef12Mois ?? 0;

                    // A stored value that is null or 0 is replaced by the rubric 2000 total of the
                    // preceding months divided by 12.
                    if (salaireReference12Mois == 0)
                    {
                        FichierBulletin bulletin_12m = FichierBulletin.CreerFichierBulletinReel(cnx, activites.activites, new Periode(periodeCalcul.Debut.Value.AddMonths(-13), periodeCalcul.Debut.Value.AddMonths(-1)), true, new int[] { 2000 });

                        salaireReference12Mois = bulletin_12m.Table.Enregistrements.Sum(lb => lb.rMt3) / 12;
                    }

                    memoire.Add(new MemoireBulletin(230, salaireReference12Mois));
                }

                // Share of the training span elapsed at the working month start, as a rounded
                // percentage; e.g. 90 of 360 days gives 25. Math.Round rounds midpoints to even.
                if (contrat.DateDebutFormation != null && contrat.DateFinFormation != null)
                {
                    var jdTravail = (contrat.DateFinFormation - contrat.DateDebutFormation);
                    var jTravailLeMois = (periodeAUtiliser.Debut - contrat.DateDebutFormation);

                    memoire.Add(new MemoireBulletin(231, Math.Round(jTravailLeMois.Value.Days * 100d / jdTravail.Value.Days)));
                }

                // Text forms: slots 1–4 take the contract field or the qualification part, slot 5
                // the raw string, and 6–22 each part; slot 16 is set to 0 below, while 19 and 20
                // were filled with numbers earlier.
                memoire.Add(new MemoireBulletin(1, string.IsNullOrEmpty(contrat.sCategorieQualif) ? pt(classification, ComposantsClassification.Categorie) : contrat.sCategorieQualif));
                memoire.Add(new MemoireBulletin(2, string.IsNullOrEmpty(contrat.sEchelonQualif) ? pt(classification, ComposantsClassification.Echelon) : contrat.sEchelonQualif));
                memoire.Add(new MemoireBulletin(3, string.IsNullOrEmpty(contrat.sNiveauQualif) ? pt(classification, ComposantsClassification.Niveau) : contrat.sNiveauQualif));
                memoire.Add(new MemoireBulletin(4, string.IsNullOrEmpty(contrat.sPositionQualif) ? pt(classification, ComposantsClassification.Position) : contrat.sPositionQualif));
                memoire.Add(new MemoireBulletin(5, contrat.sQualification));
                memoire.Add(new MemoireBulletin(6, pt(classification, ComposantsClassification.Categorie)));
                memoire.Add(new MemoireBulletin(7, pt(classification, ComposantsClassification.Classe)));
                memoire.Add(new MemoireBulletin(8, pt(classification, ComposantsClassification.Coefficient)));
                memoire.Add(new MemoireBulletin(9, pt(classification, ComposantsClassification.Degre)));
                memoire.Add(new MemoireBulletin(10, pt(classification, ComposantsClassification.Echelon)));
                memoire.Add(new MemoireBulletin(11, pt(classification, ComposantsClassification.Groupe)));
                memoire.Add(new MemoireBulletin(12, pt(classification, ComposantsClassification.Indice)));
                memoire.Add(new MemoireBulletin(13, pt(classification, ComposantsClassification.Niveau)));
                memoire.Add(new MemoireBulletin(14, pt(classification, ComposantsClassification.Palier)));
                memoire.Add(new MemoireBulletin(15, pt(classification, ComposantsClassification.Points)));
                memoire.Add(new MemoireBulletin(17, pt(classification, ComposantsClassification.Position)));
                memoire.Add(new MemoireBulletin(18, pt(classification, ComposantsClassification.Qualification)));
                memoire.Add(new MemoireBulletin(21, pt(classification, ComposantsClassification.Seuils)));
                memoire.Add(new MemoireBulletin(22, pt(classification, ComposantsClassification.Strate)));

                var tableVariable = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableVariable(cnxPaieCommun);

                // Common variables of code 4 for the calculation year, latest month first.
                IOrderedEnumerable<BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrVariable> variablesFiltre = tableVariable
                    .RecupererParCodeEtAnnee(4, periodeCalcul.Debut.Value.Year).OrderByDescending(v => v.iMois);

                double heuresPourUneAnnee = 0;

                // For each month 1–12 the latest variable whose month is not after that month nor
                // after the calculation month adds rTxSal × 151.67; e.g. calculation month 7 with
                // one variable in month 5 adds it for months 5–12, eight times. A null rTxSal
                // would throw on the cast.
                for (int i = 1; i <= 12; i++)
                {
                    foreach (var enregFiltre in variablesFiltre)
                    {
                        if (enregFiltre.iMois <= i && enregFiltre.iMois <= periodeCalcul.Debut.Value.Month)
                        {
                            heuresPourUneAnnee += (double)enregFiltre.rTxSal * 151.67;
                            break;
                        }
                    }
                }

                memoire.Add(new MemoireBulletin(5105, heuresPourUneAnnee));

                FichierBulletin bulletin_5100_7444 = FichierBulletin.CreerFichierBulletinReel(cnx, activites.activites, periodeCalcul, true, new int[] { 7444, 5100 });

                // Slot 310 sums rMt3 of rubric 5100 and slot 312 sums rMt7 of rubric 7444, both
                // over the calculation period.
                memoire.Add(new MemoireBulletin(310, bulletin_5100_7444.Table.Enregistrements.Where(lb => lb.idRub == 5100).Select(lb => lb.rMt3).Sum()));
                memoire.Add(new MemoireBulletin(312, bulletin_5100_7444.Table.Enregistrements.Where(lb => lb.idRub == 7444).Select(lb => lb.rMt7).Sum()));

                memoire.Add(new MemoireBulletin(311, 0));

                // Day number of the calculation period's end, e.g. 30 for April.
                memoire.Add(new MemoireBulletin(313, periodeCalcul.Fin.Value.Day));
                memoire.Add(new MemoireBulletin(16, 0));
                // The rate of common variable 4 for the month before the calculation start; .Value
                // throws if it is null.
                memoire.Add(new MemoireBulletin(63, CacheCPaieBRIDATO.GetVariable(cnxDia, 4, periodeCalcul.Debut.Value.AddMonths(-1)).rTxSal.Value));

                var contratsEtablissement = tableContrat.RecupererParEtablissement(contrat.oEtablissement.idId);

                // Flag set when any contract of the establishment had a rubric 4995 line in the
                // previous month.
                FichierBulletin bulletin_4995_precedent = FichierBulletin.CreerFichierBulletinReel(cnx, contratsEtablissement, new Periode(periodeCalcul.Debut.Value.AddMonths(-1)), false, new int[] { 4995 });

                memoire.Add(new MemoireBulletin(73, bulletin_4995_precedent.Table.Enregistrements.Count > 0 ? 1 : 0));
                return memoire;

            }
            finally
            {
            }
        }



        /// <summary>
        /// Converts stored text to a number, 0 when parsing fails; dots become commas first, and
        /// the result follows the current culture's number format. A null s throws on Replace.
        /// </summary>
        internal static double ps(string s)
        {
            //Le try parse marche si le paramètre stocké est 603,3, mais pas si c'est 603.3
            double res;
            if (!double.TryParse(s.Replace(".",","), out res))
            {
                res = 0;
            }

            return res;
        }

        /// <summary>
        /// Returns the part at the enum's position, or "" when the array is shorter or the part is
        /// empty; e.g. "G1;N2" gives "G1" for Groupe, "N2" for Niveau and "" for Position.
        /// </summary>
        private static string pt(string[] classification, ComposantsClassification typeComposant)
        {
            var res = classification.ElementAtOrDefault((int)typeComposant);
            if (!string.IsNullOrEmpty(res))
                return res;
            else return "";
        }

        /// <summary>
        /// Positions of the parts in the semicolon-separated qualification string, from 0 to 13; pt
        /// casts these values to array indexes, so changing a number moves every slot that reads
        /// that part.
        /// </summary>
        private enum ComposantsClassification
        {
            Groupe = 0,
            Niveau = 1,
            Position = 2,
            Echelon = 3,
            Categorie = 4,
            Coefficient = 5,
            Indice = 6,
            Degre = 7,
            Qualification = 8,
            Classe = 9,
            Palier = 10,
            Points = 11,
            Seuils = 12,
            Strate = 13
        }
    }
}
