/*
 * Builds the pay preparation for one contract and one pay period by collecting every input it
 * needs and passing them to IAPreparation.Executer in a single call. The method returns early when
 * the contract ended before the period and was not recalled. It throws when the employee or
 * contract has blocking errors. Otherwise it reads events, effective and theoretical hours,
 * payslip files, convention rules, regularisations, salaries and paid-leave settings from the
 * class's table and metier fields. It can save the contract with recomputed gross totals, and it
 * resets the cancellation regularisations before the call. When Executer yields variables, it
 * fills the IJSS and holiday-voucher data and returns etatOK; otherwise it returns etatKO with
 * null data.
 */
using BRIDATO.Util;
using Bridato.UtilsDivers;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Calcul;
using BRIDATO.PaieExpert.Calcul.Cache;
using BRIDATO.PaieExpert.Calcul.Delphi;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Metier.Activite;
using BRIDATO.PaieExpert.Metier.Anciennete;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;
using BridatoSqlExtension;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using static BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat;
using static BRIDATO.PaieExpert.Metier.BRIDATOMetierPaieExpert;
using BRIDATOEnrVariable = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVariable;
using BRIDATOEnrEvt_acquisition_cp = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvt_acquisition_cp;
namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
    /// <summary>
    /// Boucle de calcul des bulletins de paie.
    /// </summary>
    public partial class BoucleCalcul : TraitementBulletin
    {
        /// <summary>
        /// Tuple order is: state, output variables, treated events, RTT follow-ups, the filtered
        /// input events, and duration events. The caller chooses etatOK and etatKO.
        /// annulationEntree skips the exit-date check and collapses each output variable to its
        /// start date. avancementOublie only changes which period the undated base salaries are
        /// matched on.
        /// </summary>
        internal (EtatContrat, BRIDATOEnrVariable[], BRIDATOEnrEvenement_traite[], BRIDATOEnrRtt_suivi[], IEnumerable<BRIDATOEnrEvenements>, BRIDATOEnrEvenement_duree[])
                           CalculerUnePrepaPaie(IAPreparation iAPreparation, BRIDATOEnrContrat contrat, Dictionary<int, BRIDATOHeureParam[]> heuresParams, BRIDATOEnrAvancement_dossier avanc, EtatContrat etatOK, EtatContrat etatKO, bool annulationEntree = false, BRIDATOEnrAvancement_dossier avancementOublie = null)
        {
            EtatContrat etat;

            // Built from the year and month of the progress record; its Debut and Fin bound most
            // of the filters below.
            var periodeCalcul = new Periode(avanc.Periode.Year, avanc.Periode.Month);

            ListeActivite activites;

            BRIDATOContrat contratA;

            activites = metierActivites.ObtenirActivitesPourContrat(contrat, null);

            // contratA is the object handed to Executer; its sPpCode and gross totals are kept in
            // step with contrat further down.
            contratA = metierContrat.RecupererContratPourPrepaPaie(contrat, activites);

            // A contract whose exit date is before the period being prepared gets no calculation,
            // unless it was recalled or this is an entry cancellation.
            if (!string.IsNullOrEmpty(contrat.dDateSortie) &&
                contrat.DateSortie < avanc.Periode &&
                contrat.bRappele == false &&
                !annulationEntree
            )
            {

                // SortiePassee when the exit is also before the base pay period; NonTraite when
                // the exit falls between that pay period and the period being prepared.
                if (contrat.DateSortie < base.RecupererPeriodePaie())
                {
                    return
                        (EtatContrat.SortiePassee, null, null, null, null, null);
                }
                else
                {
                    return (EtatContrat.NonTraite, null, null, null, null, null);
                }
            }

            var vsaisie = metierReference.RecupererValeursVariablesSaisiesSelonContrat(contrat, avanc.sPeriode);

            var contratAnciennete = new BRIDATOContrat(contrat);

            // Seniority is read through a fresh BRIDATOContrat built from the record, which is
            // also used for the contract check below.
            var tab = metierAnciennete.RecupererAnciennetesDuContratSalarie
                (contrat.oSalarie.idId, contratAnciennete);

            var salarie = metierSalarie.RecupererSalarieEnObjet(contratAnciennete.idIdSalarie);

            // Only Blocage errors stop the calculation; other error types are dropped here.
            var erreurs = metierSalarie.VerifierSalarie(salarie).Where(
                e => e.TypeErreur == BRIDATOMetierPaieExpert.TypeErreur.Blocage);

            var erreursSalarie = erreurs.ToList();

            var erreursContrat = metierContrat.VerifierContrat(
                contratAnciennete, salarie).Where(
                e => e.TypeErreur == BRIDATOMetierPaieExpert.TypeErreur.Blocage).ToList();

            // Employee and contract messages go into one text, so a single exception reports both
            // lists.
            var erreurSb = new StringBuilder();

            if (erreursSalarie.Count > 0)
            {
                erreurSb.AppendLine("Le salarié présente des erreurs : ");
                erreursSalarie.ForEach(e => erreurSb.AppendLine(" - " + e.Message));
                erreurSb.AppendLine();
            }

            if (erreursContrat.Count > 0)
            {
                erreurSb.AppendLine("Le contrat présente des erreurs : ");
                erreursContrat.ForEach(e => erreurSb.AppendLine(" - " + e.Message));
            }

            if (erreurSb.Length > 0)
            {
                // Thrown before any table is read or the contract is saved, so a blocked contract
                // leaves nothing changed.
                throw new Exception(erreurSb.ToString());
            }

            var evenementsContrat = tableEvenementsContrat.RecupererParContrat(contrat.idId);

            // Loads every event and keeps those linked to the contract, then only those with iEtat
            // 3.
            var evenements = tableEvenements.RecupererTous().
                Where(e => evenementsContrat.Select(ec => ec.idEvts).Contains(e.idId));

            evenements = evenements.Where(e => e.iEtat == 3);

            // Events with code "125" point through iIdLie at the events they cancel. Those targets
            // are removed next, but the "125" events themselves stay in the list.
            var evenementsAnnuler = evenements.Where(e => e.iEtat == 3 && e.sEtCode == "125").ToList();

            evenements = evenements.Where(e => !e.idId.In(evenementsAnnuler.Select(evt => evt.iIdLie).ToArray()));

            var evenementsDuree = tableEvenementDuree.RecupererParContrat(contrat.idId);

            // Copy of the month used to select effective hours by whole weeks.
            var periodeHeuresEff = new Periode(periodeCalcul.Debut, periodeCalcul.Fin);

            // When the month does not start on a Monday, the start moves back to the Monday of
            // that week. Sunday (0) gives -6 - 0 = -6 days; Wednesday (3) gives 1 - 3 = -2 days.
            if (periodeHeuresEff.Debut.Value.Day == 1 && periodeHeuresEff.Debut.Value.DayOfWeek != DayOfWeek.Monday)
            {
                periodeHeuresEff.Debut = periodeHeuresEff.Debut.Value.AddDays(
                    (periodeHeuresEff.Debut.Value.DayOfWeek == 0 ? -6 : 1) - (int)periodeHeuresEff.Debut.Value.DayOfWeek);
            }

            // Lazy query over the shared records: hours of this contract whose yyyyMMdd date lies
            // in the widened range.
            var eff = tableHeuresEffectives.enregistrements.Where(hf => hf.oContrat.idId == contrat.idId && periodeHeuresEff
                .Contenir(hf.dDate.Parse("yyyyMMdd")));

            // When the month does not end on a Sunday, the last partial week is excluded. Its
            // hours are set to 0 rather than removed.
            if (periodeHeuresEff.Fin.Value.Day == periodeHeuresEff.Fin.Value.DernierJourDuMois().Day
                && periodeHeuresEff.Fin.Value.DayOfWeek != DayOfWeek.Sunday)
            {
                // The cutoff is the Sunday before the last day, at Fin minus its DayOfWeek. If the
                // month ends on a Wednesday (3), the cutoff is 3 days earlier and Monday to
                // Wednesday are zeroed. The change is made on the records held by
                // tableHeuresEffectives, so later reads of those records also see 0.
                foreach (var he in eff
                    .Where(he => he.Date > periodeHeuresEff.Fin.Value.AddDays(-(int)periodeHeuresEff.Fin.Value.DayOfWeek)))
                {
                    he.rHeures = 0;
                }
            }
            // The contract's own schedule link, if any. The establishment's schedule ids are read
            // next.
            var idHoraireCtt = tableHoraireContrat.enregistrements.Where(hc => hc.idCtt == contrat.idId).FirstOrDefault();
            var idHoraireEtab = tableHoraireEtablissement.enregistrements.Where(he => he.idEtab == contrat.oEtablissement.idId)
                                                      .Select(he => he.idHor);

            // The schedules used are the establishment's default schedules plus the schedule
            // linked to the contract.
            var fichesHoraire = tableHoraires.enregistrements.Where(ho => (idHoraireEtab != null &&
                                                                           idHoraireEtab.Contains(ho.idId) &&
                                                                           ho.bDefaut) ||
                                                                           (idHoraireCtt != null && ho.idId == idHoraireCtt.idHor));

            // Theoretical hours attached to those schedules.
            var heuresTheoriques = tableHoraireHeureTheoriques.enregistrements.
                Where(hht => fichesHoraire.Select(fh => fh.idId).Contains(hht.idHor));

            // Theoretical hours are kept when they are open-ended and started by the last day of
            // the month, when their dated range overlaps the month, or when they have no dates at
            // all.
            var heuresTheoFiltered = tableHeuresTheoriques.enregistrements.
                Where(ht => (!string.IsNullOrEmpty(ht.sDateDeb) &&
                            string.IsNullOrEmpty(ht.sDateFin) &&
                            ht.sDateDeb.DateChaineVersDateTime() <= periodeCalcul.Fin.Value)
                         || (!string.IsNullOrEmpty(ht.sDateDeb)
                            && !string.IsNullOrEmpty(ht.sDateFin)
                            && periodeCalcul.Chevaucher(new Periode(ht.sDateDeb.DateChaineVersDateTime(), ht.sDateFin.DateChaineVersDateTime())))
                         || (string.IsNullOrEmpty(ht.sDateDeb) && string.IsNullOrEmpty(ht.sDateFin)));

            // From January 1 of the period's year to the end of the period.
            var periodeAnneeCivile = new Periode(new DateTime(periodeCalcul.Debut.Value.Year, 1, 1), periodeCalcul.Fin.Value);

            var fichesBulletins = FichierBulletin.CreerFichierBulletinComplet(this.cnx, activites.activites,
                periodeAnneeCivile, false);

            // The twelve months before the period. For month M of year Y, it runs from day 1 of M
            // in Y-1 to the last day of M-1 in Y. For January, that is the whole previous year.
            var periodePourBrut = new Periode(new DateTime(periodeCalcul.Debut.Value.Year - 1, periodeCalcul.Debut.Value.Month, 1),
                periodeCalcul.Debut.Value.AddMonths(-1).Let(p => new DateTime(p.Year, p.Month, DateTime.DaysInMonth(p.Year, p.Month))));

            var fichesBulletinPourBrut = FichierBulletin.CreerFichierBulletinComplet(this.cnx, activites.activites,
                periodePourBrut, false);

            // Treated events selected by collective agreement for this month, limited to the
            // events linked to the contract.
            var evtTraites = metierEvtTraite.RecupererSelonCCN(contrat.idId, contrat.sConvCol, periodeCalcul.Debut.Value,
            periodeCalcul.Fin.Value, evenementsContrat.Select(ec => ec.idEvts).ToList());

            var jourFeries = tableJourFerie.enregistrements.
                Where(jf => jf.bActif == true && jf.idEtab == contrat.oEtablissement.idId);

            // Falls back to the holidays with idEtab 0 when the establishment has no active
            // holiday of its own.
            if (jourFeries.Count() == 0)
            {
                jourFeries = tableJourFerie.enregistrements.
                Where(jf => jf.bActif == true && jf.idEtab == 0);
            }

            // Keeps one tax record per rubric for the establishment: the one with the greatest
            // sPeriode in string order.
            var taxRubrique = tableTaxe.enregistrements.Where(t => t.idEtab == contrat.oEtablissement.idId).
                                                        GroupBy(t => t.idRub).Select(group => group.OrderByDescending(g => g.sPeriode)
                                                        .First());

            // Convention rules of the contract's sPcCode plus those under "LEGAL".
            var convColRegle = CacheCPaieBRIDATO.GetConvColRegle(cnxDia).Items
                                           .Where(cr => (cr.sPcCode == contrat.sPcCode) || (cr.sPcCode == "LEGAL"))
                                           .ToList();

            // Rule order as of the first of the month, limited to those rules. The elements,
            // conditions and parameters below are narrowed to these rules.
            var regles = CacheCPaieBRIDATO.GetRegleOrdre(cnxDia, new DateTime(periodeCalcul.Debut.Value.Year, periodeCalcul.Debut.Value.Month, 1)).Where(r => convColRegle.Any(cr => r.idId == cr.idReg)).ToList();

            var eltRegleCalcul = CacheCPaieBRIDATO.GetEltRegleCalcul(cnxDia).Items
                                              .Where(e => regles.Any(r => r.idId == e.idReg))
                                              .ToList();

            var condRegle = CacheCPaieBRIDATO.GetConditionRegle(cnxDia).Items
                                         .Where(e => regles.Any(r => r.idId == e.idReg))
                                         .ToList();

            // The idRef lists from the cached rules and from the dossier tables are only used to
            // look for references 102 and 103.
            var eltCompoList = CacheCPaieBRIDATO.GetEltComposant(cnxDia).Items
                                        .Where(c => eltRegleCalcul.Any(rc => rc.idId == c.idElt))
                                        .Select(e => e.idRef);

            var condCritList = CacheCPaieBRIDATO.GetConditionCritere(cnxDia).Items
                                            .Where(c => condRegle.Any(cr => cr.idId == c.idCr))
                                            .Select(e => e.idRef);

            var eltRegleParam = CacheCPaieBRIDATO.GetEltRegleParam(cnxDia).Items
                                            .Where(e => regles.Any(r => r.idId == e.idReg))
                                            .Select(e => e.idRef);


            var eltCompoRefList = tableEltComposant.enregistrements.
                                                    Select(e => e.idRef);

            var condCritRefList = tableConditionCritere.enregistrements.
                                                    Select(e => e.idRef);
            var isAdvance = false;
            var isMedicale = false;
            // isAdvance is set when reference 102 appears in any of the five lists.
            if (eltCompoList.Contains(102) || condCritList.Contains(102) || eltCompoRefList.Contains(102) ||
            condCritRefList.Contains(102) || eltRegleParam.Contains(102))
            {
                isAdvance = true;
            }

            // isMedicale is set when reference 103 appears in any of the five lists.
            if (eltCompoList.Contains(103) || condCritList.Contains(103) || eltCompoRefList.Contains(103) ||
            condCritRefList.Contains(103) || eltRegleParam.Contains(103))
            {
                isMedicale = true;
            }
            if (isAdvance || isMedicale)
            {
                // Reference date for the gross windows. Without an exit date it is the period
                // start. With one, it is the termination notice date when present, else the exit
                // date. Motives "043" and "038" always use the exit date.
                var dateSortie = periodeCalcul.Debut.Value;
                if (contrat.DateSortie.HasValue)
                {
                    dateSortie = contrat.DateNotifRupture ?? contrat.DateSortie.Value;
                    if (contrat.sMotifFin.In(["043", "038"]))
                    {
                        dateSortie = contrat.DateSortie.Value;
                    }
                }
                if (isAdvance)
                {
                    // Real payslips from three months to one month before the reference date, with
                    // [2000] as the last argument. Their rMt3 amounts are summed into rBrut3Mois.
                    var fichesBulletinsPourBrut3Mois = FichierBulletin.CreerFichierBulletinReel(this.cnx, activites.activites,
                                                                new Periode(dateSortie.AddMonths(-3), dateSortie.AddMonths(-1)), true, [2000]);

                    contrat.rBrut3Mois = fichesBulletinsPourBrut3Mois.Table.Enregistrements.Sum(lb => lb.rMt3);

                    // Mirrors the total on contratA, which is the object Executer receives.
                    contratA.rBrut3Mois = contrat.rBrut3Mois;
                }

                // Same as above over twelve months, skipped for exit motives "031" and "020".
                if (isMedicale && !contrat.sMotifFin.In(["031", "020"]))
                {
                    var fichesBulletinsPourBrut12Mois = FichierBulletin.CreerFichierBulletinReel(this.cnx, activites.activites,
                                                                new Periode(dateSortie.AddMonths(-12), dateSortie.AddMonths(-1)), true, [2000]);
                    contrat.rBrut12Mois = fichesBulletinsPourBrut12Mois.Table.Enregistrements.Sum(lb => lb.rMt3);

                    contratA.rBrut12Mois = contrat.rBrut12Mois;
                }

                // The contract is saved whenever either flag is set, even if neither total was
                // recomputed.
                tableContrat.SauvegardeEnregistrement(contrat);
            }

            // Dossier-level memory followed by the memory loaded for the contract's activities
            // over this month.
            var memoireGlobale = memoiresDossier.Value
                .Concat(ChargementMemoire.ChargerMemoireContrat(
                    this.cnxDia, activites, periodeCalcul));

            var vlrCtt = tableReferentielValeurContrat.enregistrements.
                         Where(r => r.idCtt == contrat.idId);

            // When the establishment has no hour settings, heuresParamsCalc is null, and the Join
            // below then uses an empty set.
            heuresParams.TryGetValue(contrat.oEtablissement.idId, out var heuresParamsCalc);

            // Default hour counts up to the month start: one record per idHe, the one with the
            // latest sPeriode. sPeriode is yyyyMM, so "01" is appended to parse it.
            var heuresDefaut = tableHeureContrat.enregistrements.Where(h => h.bParDefaut == true
                && h.idCtt == contrat.idId && (h.sPeriode + "01").Parse("yyyyMMdd").Value <= periodeCalcul.Debut.Value)
                .GroupBy(h => h.idHe)
                .Select(group => group.OrderByDescending(h => h.sPeriode).FirstOrDefault())
                .Select(h => (h.idHe, h.rNbHeures));

            // Hour settings entered for exactly this month, joined on idHe to the establishment
            // parameters with matching Id. A count left empty takes the default for the same idHe.
            // If there is no default, FirstOrDefault returns a default tuple with a null count, so
            // 0 is used. A positive Contingent becomes true.
            var param = tableHeureContrat.enregistrements.Where(h => h.idCtt == contrat.idId &&
                        (h.sPeriode + "01").Parse("yyyyMMdd").Value.Equals(periodeCalcul.Debut.Value)).
                        Join(heuresParamsCalc ?? Array.Empty<BRIDATOHeureParam>(), hc => hc.idHe, th => th.Id,
                        (hc, th) => new HeuresSupParam(th.IdHt,
                                                       th.Majoration ?? 0,
                                                       th.LibelleBul ?? "",
                                                       hc.rNbHeures ?? heuresDefaut.Where(hd => hd.idHe == hc.idHe).FirstOrDefault().rNbHeures ?? 0,
                                                       th.Contingent > 0,
                                                       th.BaseCalcul,
                                                       hc.rNbHeuresRepos,
                                                       th.ChoixRepos,
                                                       th.Ventil,
                                                       th.HeuresVentil,
                                                       th.InclusDansCalcul,
                                                       th.AlimProvision,
                                                       th.AlimAbsMaintien)).ToList();

            // Holiday voucher records linked to the contract.
            var chequesVacancesContrat = tableChequesVacancesContrat.enregistrements.Where(cvc => cvc.idCtt == contrat.idId).Select(cvc => cvc.idCv);

            var chequesVacances = tableChequesVacances.enregistrements.Where(cv => chequesVacancesContrat.Contains(cv.idId));

            var reposAdditionnel = tableHeureReposAdditionnel.enregistrements.
                Where(ra => ra.idCtt == contrat.idId && (ra.sPeriode + "01").Parse("yyyyMMdd").Value.Equals(periodeCalcul.Debut.Value));

            var infoContratPeriode = tableInfoContratPeriode.enregistrements
                .Where(icp => icp.idCtt == contrat.idId && icp.sPeriode.Parse("yyyyMM").Value == periodeCalcul.Debut.Value);

            var reglesConv = tableReglesConvActives.RecupererParEtablissement(contrat.oEtablissement.idId);

            // Cancellation events ("125", iEtat 3) attached to this month. Those already present
            // among the treated events are dropped next.
            var evenementsAnnulation = tableEvenements.RecupererParContrat(contrat.idId)
               .Where(e => e.iEtat == 3 && e.sEtCode == "125"
               && e.dDateRattachement.DateChaineVersDateTime() == periodeCalcul.Debut.Value).ToList();

            var evenementsTraitesAnnulation = evtTraites.Where(et => evenementsAnnulation.Select(ea => ea.idId).Contains(et.idEvts));

            evenementsAnnulation = evenementsAnnulation.Where(ea => !evenementsTraitesAnnulation.Select(eta => eta.idEvts).Contains(ea.idId)).ToList();

            // The month's cancellation regularisations are reset first, then one is added for each
            // remaining event. Reversing this order would clear the new entries.
            ReinitialiserRegularisationAnnulationEvenement(periodeCalcul, contrat);
            evenementsAnnulation.ForEach(enreg => AjouterRegularisationAnnulationEvenement(enreg, periodeCalcul, contrat));

            ReinitialiserFiltreRegularisation(periodeCalcul, contrat);

            BRIDATOEnrRegul_rappel_paie[] rappels = [];
            BRIDATOEnrElement_regul_rappel[] elements = [];
            BRIDATOEnrElement_regul_cotisation[] elementCotisations = [];
            BRIDATOEnrRegul_rappel_paie_adhesion[] regulRappelAdhesions = [];
            // Regularisations recorded for the progress period that are also linked to this
            // contract, without duplicates. The query is deferred and runs again each time it is
            // used below.
            var regulUnAvancement = tableRegul.enregistrements
                                              .Where(r => r.sPeriode == avanc.sPeriode)
                                              .Select(r => r.idId);

            var ListeRrpId = tableRegulContrat.RecupererParContrat(contrat.idId)
                                              .Select(regul => regul.idRrp)
                                              .Distinct()
                                              .Intersect(regulUnAvancement);
            rappels = tableRegul.RecupererParListeCles(ListeRrpId);
            elements = tableElementRegul.RecupererParRegul_rappel_paies(ListeRrpId);

            // Contribution elements are taken for the contract across all periods, not only the
            // regularisations above.
            elementCotisations = tableEltRegulCotis.enregistrements.
                                    Where(erc => erc.idCtt == contrat.idId).ToArray();

            regulRappelAdhesions = tableRegulAdhesion.enregistrements.
                                        Where(ra => ListeRrpId.Contains(ra.idRrp)).ToArray();

            // Earlier values entered for this month only.
            var valeurAnterieures = tableValeurAnterieureSaisie.RecupererParContrat(contrat.idId).
                Where(ec => ec.dDatePeriode.Parse("yyyyMMdd").Value == periodeCalcul.Debut.Value);

            var aTDeparts = new BRIDATOTableTemps_travail_depart(this.cnx).RecupererParContrat(contrat.idId);

            var tableEffectifMensuel = new BRIDATOTableEffectif_mensuel(this.cnx).RecupererParEtablissement(contrat.oEtablissement.idId);
            // Unemployment modulations in force at the month start for a membership held by the
            // establishment.
            var modulationsChomage = tableModulationChomage.enregistrements.
                Where(mc => mc.dDateDebut.Parse("yyyyMMdd").Value <= periodeCalcul.Debut.Value &&
                            mc.dDateFin.Parse("yyyyMMdd").Value >= periodeCalcul.Debut.Value &&
                            tableAdhesionEtab.enregistrements.Any(ae => ae.idEtab == contrat.oEtablissement.idId &&
                                                         ae.idAdh == mc.idAdh));

            // Without regularisations, variables must start before the month. With them, they may
            // start up to the end of the period. In both cases they must end on or after January
            // 1.
            var periodeFin = rappels.Length == 0 ? periodeCalcul.Debut.Value.AddDays(-1)
                                                                : periodeAnneeCivile.Fin.Value;

            var variables = tableVariable.enregistrements.Where
                   (v => activites.activites.Select(c => c.idId)
                        .Contains(v.idCtt) &&
                        v.DateDeb <= periodeFin && v.DateFin >= periodeAnneeCivile.Debut.Value);

            // Base salaries are either undated records for the period (the forgotten progress
            // period when given), or dated records overlapping the month.
            var sdb = tableSalaireDeBase.enregistrements.Where(s => s.idCtt == contrat.idId &&
                      ((string.IsNullOrEmpty(s.sDateDeb) &&
                       string.IsNullOrEmpty(s.sDateFin) &&
                       s.dDatePeriode == (avancementOublie?.sPeriode ?? avanc.sPeriode) + "01") ||
                      (!string.IsNullOrEmpty(s.sDateDeb) &&
                       !string.IsNullOrEmpty(s.sDateFin) &&
                        periodeCalcul.Chevaucher(new Periode(s.sDateDeb.DateChaineVersDateTime(), s.sDateFin.DateChaineVersDateTime())))));

            // When none match, the last known salary before the month start is used. If there is
            // none, sdb stays empty.
            if (sdb.Count() == 0)
            {
                var dernierSalaire = new[] { tableSalaireDeBase.RecupererParContratDernierSalaireConnu(contrat.idId, periodeCalcul.Debut.Value) };

                if (dernierSalaire.FirstOrDefault() != null)
                {
                    sdb = dernierSalaire;
                }
            }

            var donneesmensuelles = tableDonneesMensuelles.enregistrements.Where(dmm => dmm.idCtt == contrat.idId && dmm.sPeriodeApplication == avanc.sPeriode);

            var donneesMensuellesFiltered = tableDonneesMensuellesExclues.enregistrements.Where(dme => dme.sPeriode.Parse("yyyyMM").Value == periodeCalcul.Debut.Value && dme.idCtt == contrat.idId);

            var avances = tableAvanceSaisieSalaire.RecupererParContrat(contrat.idId);

            // Keeps advances still owing that have started. Type "C" only counts in months 3, 6, 9
            // and 12.
            avances = avances.Where(ass => ass.rMontant > ass.rMttRembourse &&
                                periodeCalcul.Debut.Value >= ass.PeriodeDebut &&
                                (ass.sType != "C" || periodeCalcul.Debut.Value.Month % 3 == 0)).ToArray();


            var tableEtab = new BRIDATOTableEtablissement(this.cnx);

            // Paid-leave acquisition settings: the establishment's own if any, else those with
            // idEtab 0, else all records unchanged. The filtered sets are sorted by descending
            // sDate.
            var evtAcqCP = tableEvtAcquisitionCP.enregistrements;
            if (evtAcqCP.Count(eac => eac.idEtab == contrat.oEtablissement.idId) > 0)
            {
                evtAcqCP = [.. evtAcqCP.Where(eac => eac.idEtab == contrat.oEtablissement.idId).OrderByDescending(eac => eac.sDate).Distinct()];
            }
            else if (evtAcqCP.Count(eac => eac.idEtab == 0) > 0)
            {
                evtAcqCP = [.. evtAcqCP.Where(eac => eac.idEtab == 0).OrderByDescending(eac => eac.sDate).Distinct()];
            }

            // Cached acquisition events whose sEtCode is missing from the chosen settings.
            var cpEvt = CacheCPaieBRIDATO.GetEvtAcquisitionCp(cnxDia).Items.Where(eacc => !evtAcqCP.Select(eac => eac.sEtCode).Contains(eacc.sEtCode));

            // The added entries take ids after the current maximum. With a maximum of 12 and two
            // missing codes, they get 13 and 14, idEtab 0 and the period start as date.
            int cumul = evtAcqCP.Count() > 0 ? evtAcqCP.Max(eac => eac.idId) : 0;
            var identite = evtAcqCP.ToList();

            foreach (var evtAcq in cpEvt)
            {
                cumul++;
                identite.Add(new BRIDATOEnrEvt_acquisition_cp()
                {
                    idId = cumul,
                    idEtab = 0,
                    rTaux = evtAcq.rTaux,
                    sDate = periodeCalcul.Debut.Value.DateTimeVersDateChaine(),
                    sEtCode = evtAcq.sEtCode,
                });
            }

            var parametrageReglesConv = tableParametrageRegleConv.enregistrements.
                                        Where(sc => sc.idEtab == contrat.oEtablissement.idId);

            // True when the contract has no variable starting on or before periodeFin.
            var sansVar = !tableVariable.RecupererParFiltre(new BRIDATOEnrVariable() { idCtt = contrat.idId })
                            .Any(v => v.DateDeb <= periodeFin);

            // The linked contract id takes priority over the previous-activity id. With neither,
            // an empty array is passed.
            var idP = contrat.iIdCttLien > 0 ? contrat.iIdCttLien : contrat.iActPrec;
            var ctt = idP > 0 ? tableContrat.RecupererParFiltre(new BRIDATOEnrContrat { idId = idP }) : new BRIDATOEnrContrat[0];

            // Single call that performs the preparation. Only yearly headcounts from the last five
            // years up to the period year are passed, and the first establishment marked
            // bEntreprise.
            var (vsaisieOut, evtTraitesOut, rttSuivis, evenementsDureeOut) =
                iAPreparation.Executer(contratA, contrat.oSalarie,
                               contrat.oEtablissement,
                               tab, vsaisie,
                               tableTauxPas.enregistrements.Where(t => t.idSal == contrat.oSalarie.idId),
                               sdb, metierParamEvenement.ConvertirEnrParamEvtEnBRIDATOParamEvt(
                                            metierParamEvenement.RecupererParamEvenementsSelonIdContrat(contrat.idId)),
                               evenements, tableEvtType.enregistrements,
                               heuresTheoFiltered, eff, tableTauxAt.enregistrements.FirstOrDefault(t => t.idId == contrat.idAt),
                               tableEffectifAnnuel.enregistrements.Where(Eff => Eff.sCodeAot == contrat.oEtablissement.sCodeAot && int.Parse(Eff.sDateAnnee) <= periodeCalcul.Debut.Value.Year && int.Parse(Eff.sDateAnnee) >= periodeCalcul.Debut.Value.Year - 5), evtTraites, rappels, elements,
                               avances, jourFeries, parametresDossier.Value, fichesBulletins, tableVersMobilite.enregistrements.Where(v => v.sPeriodeApplication.Parse("yyyyMM").Value <= periodeCalcul.Debut.Value && tableAdhesionEtab.enregistrements.Any(ae => ae.idEtab == contrat.oEtablissement.idId && ae.idAdh == v.idAdh)).OrderByDescending(v => v.sPeriodeApplication),
                               tableHeuresContingentees.enregistrements.Where(hc => hc.idEtab.In(new[] { 0, contrat.oEtablissement.idId })).OrderBy(hc => hc.idEtab),
                               donneesmensuelles, taxRubrique, memoireGlobale, tableEvtPeriode.enregistrements.Where(ep =>
                                ep.sPeriode.Parse("yyyyMM").Value == periodeCalcul.Debut.Value && evenements.Select(evts => evts.idId).Contains(ep.idEvts)),
                               tableRttSuivi.enregistrements.Where(rtt => rtt.idCtt == contrat.idId), tableEltRegleDonnees.enregistrements,
                               param, vlrCtt, chequesVacances, reposAdditionnel, infoContratPeriode,
                               reglesConv, elementCotisations, regulRappelAdhesions, variables, tableValFraisProPerso.enregistrements,
                               valeurAnterieures, aTDeparts, tableEffectifMensuel, modulationsChomage, donneesMensuellesFiltered, tableEtab.enregistrements.FirstOrDefault(etab => etab.bEntreprise),
                               fichesBulletinPourBrut, identite, idHoraireCtt, fichesHoraire, heuresTheoriques,
                               parametrageReglesConv, ctt, evenementsDuree, sansVar, false);

            // An empty variable result means the preparation produced nothing, and etatKO is
            // returned with no data.
            if (vsaisieOut.Any())
            {
                if (annulationEntree)
                {
                    foreach (var variable in vsaisieOut)
                    {
                        // For an entry cancellation, each variable becomes a one-day span at its
                        // start date.
                        variable.DateFin = variable.DateDeb;
                    }
                }

                // Events starting within the year before the period start, used for the IJSS data.
                var evtIjss = tableEvenements.RecupererParContrat(contrat.idId).Where(e => e.dDateDeb.Parse("yyyyMMdd") >= periodeCalcul.Debut.Value.AddYears(-1));
                // sPpCode is copied from contratA before the IJSS and holiday-voucher data are
                // filled.
                contrat.sPpCode = contratA.sPpCode;
                AlimenterInfosIJSS(periodeCalcul, activites, vsaisieOut, evtTraitesOut, evtIjss);
                AlimenterInfosChequesVacances(periodeCalcul, activites, vsaisieOut);


                etat = etatOK;
            }
            else
            {
                return (etatKO, null, null, null, null, null);
            }

            // The events returned are the filtered input events, not an Executer output.
            return (etat, vsaisieOut, evtTraitesOut, rttSuivis, evenements, evenementsDureeOut);
        }
    }
}
