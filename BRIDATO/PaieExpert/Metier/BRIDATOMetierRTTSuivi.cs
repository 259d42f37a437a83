/*
 * Computes and stores the monthly RTT follow-up for day-based (forfait jours) contracts: rest days
 * acquired and taken, absences, worked days and worked public holidays. CalculerSuivi does most of
 * the work. It derives a reference period from the establishment's RTT event parameter, then
 * combines theoretical hours, public holidays, planning events, the previous month's payslip
 * counters and effective hours. The read paths filter stored rtt_suivi rows by that same reference
 * period and fill missing values from payslip counters, while the establishment summary recomputes
 * each contract live. Saves check renounced days against the balance before writing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bridato.UtilsDivers;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.PaieExpert.Metier.Planning;
using BRIDATO.SQL;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierRTTSuivi : BRIDATOMetierPaieExpert
    {
        private readonly BRIDATOTableRtt_suivi tableRttSuivi;
        private readonly BRIDATOMetierContrat metierContrat;
        private readonly BRIDATOMetierHeuresEffectives metierHrsEff;
        private readonly BRIDATOMetierHeuresTheoriques metierHrsTheo;
        private readonly BRIDATOMetierPlanning metierPlanning;
        private readonly BRIDATOMetierJourFerie metierJourFerie;
        private readonly Bulletin.BRIDATOMetierBulletin metierBulletin;
        private readonly BRIDATOMetierParamEvenement metierParamEvenement;
        private readonly BRIDATOMetierReference metierReference;
        private readonly BRIDATOMetierValeurAnterieureSaisie metierValeurAnterieureSaisie;

        /// <summary>
        /// Event code used to find both the establishment's RTT parameter and the RTT rest events
        /// in the planning.
        /// </summary>
        private const string CODE_RTT_JOURS = "121";
        /// <summary>
        /// Event code of worked public holidays in the planning.
        /// </summary>
        private const string CODE_FERIES_TRAVAILLES = "120";
        private const string CODE_CP = "1";
        private const string CODE_UNITE_MESURE = "20";
        /// <summary>
        /// Passed as the entry mode whenever theoretical hours are read.
        /// </summary>
        private const int SAISIE_TM = 0;
        private const int UN_DOUZE = 1;

        /// <summary>
        /// The RTT table is built on cnx while the other services use cnxDia, both taken from the
        /// base class.
        /// </summary>
        public BRIDATOMetierRTTSuivi(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableRttSuivi = new BRIDATOTableRtt_suivi(cnx);
            metierContrat = new BRIDATOMetierContrat(cnxDia);
            metierHrsEff = new BRIDATOMetierHeuresEffectives(cnxDia);
            metierHrsTheo = new BRIDATOMetierHeuresTheoriques(cnxDia);
            metierPlanning = new BRIDATOMetierPlanning(cnxDia);
            metierJourFerie = new BRIDATOMetierJourFerie(cnxDia);
            metierBulletin = new Bulletin.BRIDATOMetierBulletin(cnxDia);
            metierParamEvenement = new BRIDATOMetierParamEvenement(cnxDia);
            metierReference = new BRIDATOMetierReference(cnxDia);
            metierValeurAnterieureSaisie = new BRIDATOMetierValeurAnterieureSaisie(cnxDia);
        }

        /// <summary>
        /// Returns the configured start month of the RTT reference period for the contract's
        /// establishment, or 1 when no parameter with code CODE_RTT_JOURS exists. The value is
        /// returned as stored, without the lower bound of 1 that the other methods apply.
        /// </summary>
        public int RecupererMoisPeriodeReferenceRttJours(int idCtt)
        {
            var c = metierContrat.RecupererContratEnEntite(idCtt);

            return metierParamEvenement.RecupererParamEvenementsSelonEtab(c.idIdEtablissement).FirstOrDefault(p => p.sEtCode == CODE_RTT_JOURS)?.iDebPerForfait ?? 1;
        }

        /// <summary>
        /// Keeps only rows whose sPeriode equals the current pay period string, so earlier months
        /// of the same contracts are dropped.
        /// </summary>
        public BRIDATOEnrRtt_suivi[] RecupererRttSuivis(int[] cttId)
        {
            var periodeEnCours = RecupererPeriodePaieChaine();

            return tableRttSuivi.RecupererParContrats(cttId).Where(r => r.sPeriode == periodeEnCours).ToArray();
        }

        /// <summary>
        /// Returns the contract's stored rows whose month lies in the current RTT reference period,
        /// ordered by sPeriode. Because sPeriode is in YYYYMM form, string order is chronological.
        /// </summary>
        internal BRIDATOEnrRtt_suivi[] RecupererRttSuivis(int cttId)
        {
            var ctt = metierContrat.RecupererContratEnEntite(cttId);
            var periodePaie = RecupererPeriodePaie();
            string periodeChaine = RecupererPeriodePaieChaine();
            // These defaults give the calendar year of the pay period when the establishment has
            // no RTT parameter.
            DateTime periodeRefDeb = new DateTime(periodePaie.Year, 1, 1);
            DateTime periodeRefFin = new DateTime(periodePaie.Year, 12, 31);

            var pEvenement = metierParamEvenement.RecupererParamEvenementsSelonEtab(ctt.idIdEtablissement).FirstOrDefault(p => p.sEtCode == CODE_RTT_JOURS);
            if (pEvenement != null)
            {
                // The start month is clamped to at least 1. For example, iDebPerForfait 6 with pay
                // period March 2024 gives June 2024, which is later, so it becomes June 2023 and
                // the end is 31 May 2024.
                periodeRefDeb = new DateTime(periodePaie.Year, Math.Max(1, pEvenement.iDebPerForfait), 1);

                if (periodeRefDeb > periodePaie)
                {
                    periodeRefDeb = periodeRefDeb.AddYears(-1);
                }

                periodeRefFin = periodeRefDeb.AddYears(1).AddDays(-1);
            }

            // Rows with an empty sPeriode are skipped before parsing, and each row is compared
            // through the first day of its month.
            var suivis = tableRttSuivi.RecupererParContrat(cttId).Where(r => !string.IsNullOrEmpty(r.sPeriode) && BRIDATODate.DateChaineVersDateTime(r.sPeriode, BRIDATODate.Format.YYYYMM) <= periodeRefFin && BRIDATODate.DateChaineVersDateTime(r.sPeriode, BRIDATODate.Format.YYYYMM) >= periodeRefDeb).ToList();

            foreach (var suivi in suivis)
            {
                // A row without acquired rest takes rMt2 of payslip counter rubric 9964 for its
                // own month; this change is only in memory and is not saved here.
                if (!suivi.rReposAcquis.HasValue)
                {
                    var compteurCp = metierBulletin.RecupererCompteursCP(cttId, suivi.sPeriode)?.FirstOrDefault(lb => lb.idRub == 9964);
                    if (compteurCp != null)
                    {
                        suivi.rReposAcquis = compteurCp.rMt2;
                    }
                }
            }

            // Only the current month's row gets a balance before buyback: its acquired rest plus
            // the opening balance computed from prior periods since the reference start.
            var suiviEnCours = suivis.Find(r => r.sPeriode == periodeChaine);

            if (suiviEnCours != null)
            {
                var ctr = metierContrat.RecupererContrat(cttId);
                (double valInit, double jrsAvecPeriodesAnterieures) = CalculerSoldeReposEtCumulJrsAvecPeriodesAnterieuresSelonParamEvt(ctr, periodePaie);
                suiviEnCours.rJreposAvantRachat = suiviEnCours.rReposAcquis + valInit;
            }

            return suivis.OrderBy(r => r.sPeriode).ToArray();
        }

        /// <summary>
        /// Wraps each row from the reference-period read in the entity type.
        /// </summary>
        public List<BRIDATORttSuivi> RecupererRttSuivisEnEntite(int cttId)
        {
            return RecupererRttSuivis(cttId).Select(enr => new BRIDATORttSuivi(enr)).ToList();
        }

        /// <summary>
        /// Validation runs before the write, so an invalid entry throws and nothing is saved.
        /// Returns the first saved record, or null if the table returns none.
        /// </summary>
        public BRIDATOEnrRtt_suivi SauvegarderRttSuivi(BRIDATORttSuivi rttSuivi)
        {
            var rttsSuivis = new BRIDATORttSuivi[] { rttSuivi };
            VerifierRttSuivis(rttsSuivis);

            var rttSuivis = tableRttSuivi.Sauvegarder(rttsSuivis);

            return rttSuivis.FirstOrDefault();
        }

        /// <summary>
        /// A null array skips validation and goes straight to the table save.
        /// </summary>
        public List<BRIDATORttSuivi> SauvegarderRttSuivisEnEntite(BRIDATORttSuivi[] rttSuivis)
        {
            if (rttSuivis != null)
            {
                VerifierRttSuivis(rttSuivis);
            }

            return tableRttSuivi.Sauvegarder(rttSuivis).Select(enr => new BRIDATORttSuivi(enr)).ToList();
        }

        /// <summary>
        /// Missing values count as 0; for example, 2 and 1.5 renounced days against a balance of 3
        /// fails. The first failing entry throws, so later entries are not checked.
        /// </summary>
        private void VerifierRttSuivis(BRIDATORttSuivi[] rttsSuivis)
        {
            foreach (var rttSuivi in rttsSuivis)
            {
                double valT1 = rttSuivi.rJrenonceT1 ?? 0d;
                double valT2 = rttSuivi.rJrenonceT2 ?? 0d;
                double soldeJoursAcquis = rttSuivi.rJreposAvantRachat ?? 0d;

                if (valT1 + valT2 > soldeJoursAcquis)
                {
                    throw new BRIDATOException("Le nombre de jours renoncés ne doit pas être supérieur au solde de jours acquis.");
                }
            }
        }

        /// <summary>
        /// Builds an unsaved record for the current pay period from CalculerSuivi: the balance
        /// before buyback starts equal to the acquired rest, rValJhorsMajo takes the given value,
        /// and the holiday counts are discarded.
        /// </summary>
        private BRIDATOEnrRtt_suivi RemplirRttSuiviEnCours(BRIDATOEnrContrat contrat, out double JrsTravaillables, double valHorsMajo = 0)
        {
            string periodeChaine = RecupererPeriodePaieChaine();
            var suivi = CalculerSuivi(contrat, out var NbJrsFerieOuvres, out var NbJrsFerieTvl, out JrsTravaillables);
            var rttSuiviEnCours = new BRIDATOEnrRtt_suivi
            {
                idCtt = contrat.idId,
                sPeriode = periodeChaine,
                rJreposAvantRachat = suivi.rReposAcquis,
                rValJhorsMajo = valHorsMajo,
                rJoursTravailles = suivi.rJoursTravailles,
                rAbs = suivi.rAbs,
                rReposAcquis = suivi.rReposAcquis,
                rReposPris = suivi.rReposPris,
                rCpPris = suivi.rCpPris,
                rFerieTravaille = suivi.rFerieTravaille
            };

            return rttSuiviEnCours;
        }

        /// <summary>
        /// Finds the start of the analysis window with the same rule as the reference period: the
        /// configured month in the pay year, moved back a year if it falls after the pay period.
        /// The prior-entries service then returns the rest balance and the cumulated days.
        /// </summary>
        private (double, double) CalculerSoldeReposEtCumulJrsAvecPeriodesAnterieuresSelonParamEvt(BRIDATOEnrContrat ctt, DateTime periode)
        {
            var periodeAnalyse = new DateTime(periode.Year, 1, 1);
            var pEvenement = metierParamEvenement.RecupererParamEvenementsSelonEtab(ctt.oEtablissement.idId).FirstOrDefault(p => p.sEtCode == CODE_RTT_JOURS);
            if (pEvenement != null)
            {
                periodeAnalyse = new DateTime(periode.Year, Math.Max(1, pEvenement.iDebPerForfait), 1);
                if (periodeAnalyse > periode)
                {
                    periodeAnalyse = periodeAnalyse.AddYears(-1);
                }
            }

            return metierValeurAnterieureSaisie.CalculerSoldeReposEtCumulJrsAvecPeriodesAnterieures(ctt.idId, periode, periodeAnalyse);
        }

        /// <summary>
        /// Computes a fresh record for the current pay period and, through JrsTravaillables, the
        /// number of workable days in the reference period; holiday counts come back through the
        /// other out parameters.
        /// </summary>
        private BRIDATOEnrRtt_suivi CalculerSuivi(BRIDATOEnrContrat ctt, out int NbJrsFerieOuvres, out int NbJrsFerieTvl, out double JrsTravaillables)
        {
            var periodePaie = RecupererPeriodePaie();
            string periodeChaine = RecupererPeriodePaieChaine();
            DateTime finPeriodePaie = periodePaie.AddMonths(1).AddDays(-1);
            DateTime periodeRefDeb = new DateTime(periodePaie.Year, 1, 1);
            DateTime periodeRefFin = new DateTime(periodePaie.Year, 12, 31);

            // Heures théoriques du contrat et la période
            var th = metierHrsTheo.RecupererHeuresTheoriques(ctt.idId, SAISIE_TM);

            // Recherche de la période selon les parmètres évènements
            var paramsEvenement = metierParamEvenement.RecupererParamEvenementsSelonEtab(ctt.oEtablissement.idId);
            // Same reference-period rule as the reads: the configured start month, moved back one
            // year if it is later than the pay period, spanning one year.
            var pEvenement = paramsEvenement.FirstOrDefault(p => p.sEtCode == CODE_RTT_JOURS);
            if (pEvenement != null)
            {
                periodeRefDeb = new DateTime(periodePaie.Year, Math.Max(1, pEvenement.iDebPerForfait), 1);

                if (periodeRefDeb > periodePaie)
                {
                    periodeRefDeb = periodeRefDeb.AddYears(-1);
                }

                periodeRefFin = periodeRefDeb.AddYears(1).AddDays(-1);
            }

            List<int> listIdHeuresTheoJrsTravaillesObligatoirement = new List<int>();
            // Collects the day-of-week ids whose theoretical hours are zero or negative. These
            // days are skipped when counting holidays and rest days, and subtracted when counting
            // workable days.
            foreach (var jrTheo in th)
            {
                if (jrTheo.rHeures <= 0)
                {
                    listIdHeuresTheoJrsTravaillesObligatoirement.Add(jrTheo.iJour);
                }
            }

            // Jours fériés ouvrés sur la période selon les heures théoriques
            NbJrsFerieOuvres = 0;
            int NbJrsFerieEnDebutDeperiode = 0;
            int NbJrsFerieEnFindeperiode = 0;
            var jfs = metierJourFerie.RecupererJoursFeriesDossier();
            foreach (var jf in jfs)
            {
                // Que les jour fériés de la période ou les jours fériés non 0
                if (jf.iAnnee == 0 || ((jf.iAnnee == periodeRefDeb.Year && jf.iMois >= periodeRefDeb.Month) || (jf.iAnnee == periodeRefFin.Year && jf.iMois <= periodeRefFin.Month)))
                {
                    // A holiday with year 0 recurs every year. It is first placed in the start
                    // year and moved to the end year if that date falls outside the period; for
                    // example, 1 January in a June 2023 to May 2024 period becomes 1 January 2024.
                    DateTime dtJf = new DateTime(jf.iAnnee != 0 ? jf.iAnnee : periodeRefDeb.Year, jf.iMois, jf.iJour);
                    if (jf.iAnnee == 0 && !(dtJf >= periodeRefDeb && dtJf <= periodeRefFin))
                    {
                        // BRIDATO-28356 : Si la période traverse l'année, il faut changer l'année du jour férié selon l'année de fin
                        dtJf = new DateTime(periodeRefFin.Year, jf.iMois, jf.iJour);
                    }
                    int jour = BRIDATODate.DateversJour(dtJf);
                    // Only holidays on a day with theoretical hours count as holidays on worked
                    // days; those that also fall inside the pay month are later taken off the
                    // effective days.
                    if (!listIdHeuresTheoJrsTravaillesObligatoirement.Contains(jour))
                    {
                        NbJrsFerieOuvres += 1;
                        if (dtJf >= periodePaie && dtJf <= finPeriodePaie)
                        {
                            NbJrsFerieEnFindeperiode++;
                        }
                    }

                    // BRIDATO-32482 : Vérification si le férié est avant l'embauche de la personne.
                    if (periodeRefDeb < ctt.DateEntree && dtJf >= ctt.DateEntree && dtJf <= periodeRefFin)
                    {
                        // When the contract starts after the period start, counts holidays between
                        // the hire date and the period end, whatever their weekday; the count is
                        // used in the partial-year proration.
                        NbJrsFerieEnDebutDeperiode++;
                    }
                }
            }

            // Jours de repos
            double NbJrsRepos = 0;
            var evts = metierPlanning.RecupererEvenementsSelonContrat(ctt.idId);
            // Keeps RTT rest events that overlap the reference period; each is clipped to the
            // period and counted day by day, skipping zero-hour weekdays.
            var evtsJoursReposRTT = evts?.Where(e => e.sEtCode == CODE_RTT_JOURS && !(e.DateDebut > periodeRefFin || e.DateFin < periodeRefDeb));
            if (evtsJoursReposRTT != null)
            {
                foreach (var evtRTT in evtsJoursReposRTT)
                {
                    var dteDeb = evtRTT.DateDebut < periodeRefDeb ? periodeRefDeb : evtRTT.DateDebut;
                    var dteFin = evtRTT.DateFin > periodeRefFin ? periodeRefFin : evtRTT.DateFin;
                    while (dteDeb <= dteFin)
                    {
                        int jour = BRIDATODate.DateversJour(dteDeb);
                        if (!listIdHeuresTheoJrsTravaillesObligatoirement.Contains(jour))
                        {
                            NbJrsRepos++;
                        }

                        dteDeb = dteDeb.AddDays(1);
                    }
                }
            }

            // Jours férié trvaillés
            NbJrsFerieTvl = 0;
            int NbJrsFerieTvlVerifEntree = 0;
            // Worked-holiday events are clipped the same way but counted in calendar days, without
            // checking theoretical hours.
            var evtsFTvl = evts?.Where(e => e.sEtCode == CODE_FERIES_TRAVAILLES && !(e.DateDebut > periodeRefFin || e.DateFin < periodeRefDeb));
            if (evtsFTvl != null)
            {
                foreach (var evtTvl in evtsFTvl)
                {
                    var dteDeb = evtTvl.DateDebut < periodeRefDeb ? periodeRefDeb : evtTvl.DateDebut;
                    var dteFin = evtTvl.DateFin > periodeRefFin ? periodeRefFin : evtTvl.DateFin;
                    NbJrsFerieTvl += (dteFin - dteDeb).Days + 1;

                    // Only spans wholly inside the pay month feed the count that is added to
                    // effective days and stored as rFerieTravaille.
                    if (dteDeb >= periodePaie && dteFin <= finPeriodePaie)
                    {
                        NbJrsFerieTvlVerifEntree += (dteFin - dteDeb).Days + 1;
                    }
                }
            }

            // Jours travaillables sur la période, soit le nb de jours de la période - les heures théo à 0 - les jours fériés ouvrés
            int jourFinPeriode = BRIDATODate.DateversJour(periodeRefFin);
            // Inclusive day count: 365, or 366 when the period contains 29 February.
            var nombreJourPeriode = (periodeRefFin - periodeRefDeb).Days + 1;
            var nbjourAddition = 0;

            // Each zero-hour weekday is counted 52 times. One more day is added when the period's
            // last day falls on such a weekday, and in a 366-day period one more when the day
            // before it does too.
            if (listIdHeuresTheoJrsTravaillesObligatoirement.Contains(jourFinPeriode))
            {
                nbjourAddition++;
            }

            // Année bissextile
            if (nombreJourPeriode == 366 && listIdHeuresTheoJrsTravaillesObligatoirement.Contains(BRIDATODate.DateversJour(periodeRefFin.AddDays(-1))))
            {
                nbjourAddition++;
            }

            // For example, 365 days with two zero-hour weekdays (104), a last day falling on one
            // of them (1) and 9 holidays on worked days give 365 - 105 - 9 = 251.
            JrsTravaillables = nombreJourPeriode - (52 * listIdHeuresTheoJrsTravaillesObligatoirement.Count + nbjourAddition) - (NbJrsFerieOuvres);

            // Repos acquis à partir des lignes du bulletin(période moins 1 mois)
            var periodePrecedente = BRIDATODate.DateTimeVersDateChaine(periodePaie.AddMonths(-1), BRIDATODate.Format.YYYYMM);
            // Reads the previous month's payslip counters. Rubric 9953 gives acquired minus taken
            // (floored at 0) and cpPris; rubric 9972 gives a total and a taken amount.
            var bul = metierBulletin.RecupererCompteursCP(ctt.idId, periodePrecedente)?.Where(lb => lb.idRub == 9953 || lb.idRub == 9971 || lb.idRub == 9972);
            double reposPris = 0, reposTotal = 0;
            double cpPris = 0;
            double reposAcquis = 0d;
            if (bul != null)
            {
                // Récupération des valeurs à partir des rubriques du bulletins.
                foreach (var ligne in bul)
                {
                    switch (ligne.idRub)
                    {
                        case 9953:
                            reposAcquis = Math.Max(ligne.rMt1 - ligne.rMt2, 0);
                            cpPris = ligne.rMt2;
                            break;

                        case 9972:
                            reposTotal = ligne.rMt1;
                            reposPris = ligne.rMt2;
                            break;
                    }
                }

                // Calculer le repos pris
                var posePris = Math.Max(reposTotal - reposPris, 0);

                // Vérification du mode de décompte.
                var pEvenementCP = paramsEvenement.FirstOrDefault(p => p.sEtCode == CODE_CP);
                // When the CP event parameter's iDecompteJrs is 2, both amounts are scaled by
                // 10/12, so 6 becomes 5.
                if (pEvenementCP != null && pEvenementCP.iDecompteJrs == 2)
                {
                    // Par heure donc soustrait 
                    reposAcquis = reposAcquis * (10d / 12d);
                    posePris = posePris * (10d / 12d);
                }

                // Mise à jour pour le résultat final.
                JrsTravaillables -= reposAcquis;
                // Both amounts reduce the workable days, and only when counters were found.
                JrsTravaillables -= posePris;
            }

            // Jours d'absence sur la période.
            double reposAcquisAnnu = 0d;
            // Le calcul du repos ne tient pas compte des jours d'absences
            double JrsAbs = RecupererJoursAbsenceRTTContrat(ctt.idId, periodePaie, finPeriodePaie);

            // Uses the third item of the effective-hours result, minus holidays on worked days in
            // the pay month, plus worked holidays wholly inside it.
            int JrsEffectues = metierHrsEff.CalculerHeuresEffectuees(ctt, periodePaie, finPeriodePaie, null, null).Item3 - NbJrsFerieEnFindeperiode + NbJrsFerieTvlVerifEntree;
            // Repos acquis
            if (pEvenement != null)
            {
                if (pEvenement.iModeAcquisition == 0)
                {
                    // Selon importation
                    var reposAcquisValeurReference = metierReference.RecupererReposAcquisDuContrat(ctt.idId, periodeChaine);
                    // Dots are replaced by commas before parsing with the current culture, so
                    // whether a value like "1.5" parses depends on that culture's decimal
                    // separator. If parsing fails, the acquired rest stays 0.
                    if (reposAcquisValeurReference != null && double.TryParse(reposAcquisValeurReference.sValeur.Replace('.', ','), out double valReposAcquis))
                    {
                        reposAcquisAnnu = valReposAcquis;
                    }
                    
                }

                // Selon calcul sur le mode forfait jours réduit
                if (pEvenement.iModeAcquisition == 1)
                {
                    // Contract days come from rNbHeures, or from the default of the ForfaitJours
                    // unit when rNbHeures is 0.
                    double heuresCtt = ctt.rNbHeures != 0d ? ctt.rNbHeures : metierContrat.VerifierUniteMesureEtModalite(BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.UniteMesure.ForfaitJours).ToString(), string.Empty).Heures;

                    // Annual rest is the stored contract value, or else workable days minus
                    // contract days, for example 251 - 218 = 33.
                    double reposAnnuel = ctt.rNbJoursReposAnnuel != null ? Convert.ToDouble(ctt.rNbJoursReposAnnuel) : JrsTravaillables - heuresCtt;

                    // BRIDATO-30956 : Si l'option impact sur les jours d'absence
                    if (pEvenement.bImpacteAbs)
                    {
                        // The monthly share is prorated by worked days over worked plus absent
                        // days. For example, 12 annual days with 18 worked and 2 absent gives 1 /
                        // 20 * 18 = 0.9; when both are 0 the result is 0.
                        reposAcquisAnnu = (JrsEffectues + JrsAbs) != 0d ? (reposAnnuel / 12d) / (JrsEffectues + JrsAbs) * JrsEffectues : 0d;
                    }
                    else
                    {
                        reposAcquisAnnu = (reposAnnuel / 12d);
                    }

                }
            }

            // BRIDATO-30512 : Si année partielle
            if (ctt.DateEntree > periodeRefDeb)
            {
                // For a hire after the period start, the value is prorated over the period's days.
                // For example, 0.9 / 365 * (182 - 3), where 182 days run from hire to period end
                // and 3 holidays fall after hire.
                reposAcquisAnnu = nombreJourPeriode != 0 ? reposAcquisAnnu / nombreJourPeriode * ((periodeRefFin - ctt.DateEntree).Days - NbJrsFerieEnDebutDeperiode) : 0d;
            }

            // The acquisition-mode result fills both the acquired rest and the balance before
            // buyback; with no RTT parameter both stay 0.
            var rttSuiviEnCours = new BRIDATOEnrRtt_suivi
            {
                idCtt = ctt.idId,
                sPeriode = periodeChaine,
                rJreposAvantRachat = reposAcquisAnnu,
                rJoursTravailles = JrsEffectues,
                rAbs = JrsAbs,
                rReposAcquis = reposAcquisAnnu,
                rReposPris = NbJrsRepos,
                rCpPris = cpPris,
                rFerieTravaille = NbJrsFerieTvlVerifEntree
            };
            
            return rttSuiviEnCours;
        }

        /// <summary>
        /// Recomputes workable days, stores them minus rNbHeures as the contract's annual rest
        /// days, saves the contract and returns that value. Workable days do not depend on the
        /// stored annual rest. rNbHeures is used as is here, without the default applied elsewhere
        /// when it is 0.
        /// </summary>
        public double RafraichirReposAnnuelForfaitJours(int idCtt)
        {
            var contrat = metierContrat.RecupererContrat(idCtt);

            var rttSuivi = CalculerSuivi(contrat, out int NbJrsFerieOuvres, out int NbJrsFerieTvl, out double JrsTvl);
            contrat.rNbJoursReposAnnuel = JrsTvl - contrat.rNbHeures;

            new BRIDATOTableContrat(cnx).SauvegardeEnregistrement(contrat);

            return JrsTvl - contrat.rNbHeures;
        }

        /// <summary>
        /// Lists contracts current in the establishment at the pay period whose measure unit equals
        /// CODE_UNITE_MESURE, and builds their rest summary.
        /// </summary>
        public BRIDATOSuiviReposContrat[] RecupererSuiviReposContrats(int idEtab)
        {
            var periodePaie = RecupererPeriodePaie();

            var contrats = metierContrat.RecupererContratsEnCoursEtablissements(new int[] { idEtab }, periodePaie).Where(c => c.sUniteMesure == CODE_UNITE_MESURE).ToArray();

            return RecupererSuiviReposContrats(contrats);
        }

        /// <summary>
        /// For each contract, links the current month's stored row (Id 0 when none) and recomputes
        /// the figures live, so the summary never reads the stored acquired rest. Returns an empty
        /// array when there are no contracts.
        /// </summary>
        private BRIDATOSuiviReposContrat[] RecupererSuiviReposContrats(BRIDATOEnrContrat[] contrats)
        {
            var suivis = new List<BRIDATOSuiviReposContrat>();
            if (contrats.Any())
            {
                // Lire les enrgistrements de la table Rtt_Suivis pour la période en cours.
                var periodeChaine = BRIDATODate.DateTimeVersDateChaine(RecupererPeriodePaie(), BRIDATODate.Format.YYYYMM);

                foreach (var contrat in contrats)
                {
                    var rttSuivi = tableRttSuivi.RecupererParContrat(contrat.idId).FirstOrDefault(r => r.sPeriode == periodeChaine);

                    var suivi = RemplirRttSuiviEnCours(contrat, out double jrsTravaillables, 0d);

                    // Same fallback as in CalculerSuivi: the default days of the ForfaitJours unit
                    // when rNbHeures is 0.
                    double heuresCtt = contrat.rNbHeures == 0d ? metierContrat.VerifierUniteMesureEtModalite(BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.UniteMesure.ForfaitJours).ToString(), string.Empty).Heures : contrat.rNbHeures;

                    var suiviCtt = new BRIDATOSuiviReposContrat
                    {
                        Id = rttSuivi != null ? rttSuivi.idId : 0,
                        IdCtt = contrat.idId,
                        LibContrat = contrat.oSalarie.sMatricule + " - " + contrat.oSalarie.NomAffichage + " " + contrat.oSalarie.sPrenom + " / " + contrat.sNumContrat,
                        NbHeures = contrat.rNbHeures,

                        ReposAnnuels = contrat.rNbJoursReposAnnuel.HasValue ? Convert.ToDouble(contrat.rNbJoursReposAnnuel) : jrsTravaillables - heuresCtt,
                        JrsTvl = Convert.ToDouble(suivi.rJoursTravailles),
                        JrsAbs = Convert.ToDouble(suivi.rAbs)
                    };
                    // Always prorated by worked days, whatever the bImpacteAbs option. For
                    // example, 24 annual days with 19 worked and 1 absent gives 2 / 20 * 19 = 1.9.
                    suiviCtt.ReposAcquis = suiviCtt.JrsTvl + suiviCtt.JrsAbs != 0d ? suiviCtt.ReposAnnuels / 12d / (suiviCtt.JrsTvl + suiviCtt.JrsAbs) * suiviCtt.JrsTvl : 0d;
                    
                    suivis.Add(suiviCtt);
                }
            }

            return suivis.ToArray();
        }

        /// <summary>
        /// Counts days of planning events whose code belongs to TypeRTTForfaitJrs, clipped to the
        /// given range; a day counts only if its weekday has a theoretical entry with positive
        /// hours.
        /// </summary>
        private double RecupererJoursAbsenceRTTContrat(int cttId, DateTime deb, DateTime fin)
        {
            // Pour les forfait jours réduit.
            var typesEvts = BRIDATOEnum.ConversionEnTableauChaine<BRIDATOEnrEvenements.TypeRTTForfaitJrs>();
            var evtsAbs = metierPlanning.RecupererEvenementsSelonContratSurPeriode(cttId, deb, fin).Where(e => typesEvts.Contains(e.sEtCode));

            // Les jours theoriques sélon le contrat
            var th = metierHrsTheo.RecupererHeuresTheoriques(cttId, SAISIE_TM);
            int cpt = 0;
            foreach (var evtAbs in evtsAbs)
            {
                var dateDeb = evtAbs.DateDebut < deb ? deb : evtAbs.DateDebut;
                var dateFin = evtAbs.DateFin > fin ? fin : evtAbs.DateFin;
                while (dateDeb <= dateFin)
                {
                    var jth = th.FirstOrDefault(h => h.iJour == BRIDATODate.DateversJour(dateDeb));
                    if (jth != null && jth.rHeures > 0d)
                    {
                        cpt++;
                    }

                    dateDeb = dateDeb.AddDays(1);
                }
            }

            return cpt;
        }

        /// <summary>
        /// Every entry is turned into a record first and all are written in one call, so a null
        /// entry throws before anything is saved.
        /// </summary>
        public void SauvegarderModifReposAcquis(BRIDATOSuiviReposContrat[] rttSuivis)
        {
            var suivis = new List<BRIDATOEnrRtt_suivi>();
            foreach (var suivi in rttSuivis)
            {
                suivis.Add(SauverModifReposAcquis(suivi));
            }

            tableRttSuivi.SauvegardeEnregistrements(suivis.ToArray());
        }

        private BRIDATOEnrRtt_suivi SauverModifReposAcquis(BRIDATOSuiviReposContrat suivi)
        {
            if (suivi == null)
            {
                throw new BRIDATOException("Suivi des RTT invalide");
            }

            // The existing record is used. Otherwise a new record keyed by the given Id, for the
            // current period, is created. The edited acquired rest is copied in for saving.
            var enr = tableRttSuivi.SelectUnEnregistrement(suivi.Id);
            if (enr == null)
            {
                enr = new BRIDATOEnrRtt_suivi
                {
                    idId = suivi.Id,
                    idCtt = suivi.IdCtt,
                    sPeriode = RecupererPeriodePaieChaine()
                };
            }

            // Only the acquired rest is overwritten; the other fields of an existing row keep the
            // values that were read.
            enr.rReposAcquis = suivi.ReposAcquis;

            return enr;
        }
    }
}
