/*
 * Runs the payroll preparation step and the payslip calculation for one period over a set of
 * contracts, through one IAPreparation engine and one IABulletin engine that are created and
 * initialised once and shared by every contract. Contracts are handled employee by employee. For
 * each contract it may replay forced or earlier months one at a time, write reversing payslips
 * when the period cancels earlier ones, or write a payslip built from entered cumulative totals
 * when the contract has none, and then it calculates the current period. Each employee's contracts
 * are saved in an in-progress state before the work and in an OK or KO state after it. Exceptions
 * raised while a contract is processed are written to the supervisor payslip data instead of being
 * rethrown, and the start and end of the run are traced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Bridato.UtilsDivers;
using BRIDATO.Diagnostics;
using BRIDATO.PaieExpert.Calcul.Delphi;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;
using BRIDATO.Util;
using static BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat;
using static BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrDonnees_superviseur_bulletin;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
    public partial class BoucleCalcul : TraitementBulletin
    {
        /// <summary>
        /// Returns true whenever the loop finishes, including after a cancellation. Exceptions
        /// thrown outside the per-contract try block reach the caller, after the finally block has
        /// traced the end. The caller chooses the three states: the in-progress one written before
        /// the calculation, and the OK and KO ones written after it.
        /// </summary>
        private bool CalculerPrepaPaieEtBulletin(IEnumerable<BRIDATOEnrContrat> contrats, BRIDATOEnrAvancement_dossier avanc, EtatContrat etatPendantPrepa, EtatContrat etatOK, EtatContrat etatKO)
        {
            // The trace text says CalculerBulletins although the method is named differently; log
            // searches should look for that text.
            BridatoTraceDossier.TraceInformation($"{GetType().Name} - CalculerBulletins({avanc.Periode:MM-yyyy}) démarre", cnxDia.adresseEnCours);
            try
            {
                // Engine for the current period, built for the month and year of avanc and the
                // distinct sPcCode values of all the contracts passed in. The using declaration
                // disposes it when the method exits.
                using var IAPrepaPaieDelphi = new IAPreparation(avanc.Periode.Month, avanc.Periode.Year, cnxDia, contrats.Select(c => c.sPcCode).Distinct());

                {
                    // This payslip engine serves both replayed months and the current period. It
                    // is not rebuilt for each month.
                    using var bulletinDelphi = new IABulletin(cnxDia);
                    // Both engines must be initialised before CalculerUnePrepaPaie or
                    // CalculerUnBulletin is first called on them.
                    InitialiserPrepaPaie(IAPrepaPaieDelphi, avanc);
                    InitialiserCalculBulletin(bulletinDelphi);
                    // Groups contracts by employee id and keeps at most maxTourDeBoucle groups.
                    // The query is deferred, so each Count() and ElementAt(i) below runs the
                    // grouping again.
                    var fractionnementContrat = contrats.GroupBy(c => c.oSalarie.idId).Take(maxTourDeBoucle);
                    // Keeps records where either period field is empty. The match against the
                    // current period is made per contract further down.
                    var bulletinAnnuleOublie = tableBulletinAnnuleOublie.enregistrements.Where(b => b.sPeriodeBulletinAnnulation == "" || b.sPeriodeOublieACalculer == "");
                    // Payslips and reference values are read here once and used only to work out
                    // the replay start month.
                    var bulletins = tableBulletin.enregistrements;
                    var valeursRefs = tableValRef.enregistrements;

                    // Il faut traiter les contrats par salarié pour prendre en compte le cas des périodes de RG
                    // où on travaille sur 2 contrats satistaires successifs => on ne doit pas monter la même valeur
                    // de salaire brut que le mois précédent
                    for (var i = 0; i < fractionnementContrat.Count(); i++)
                    {
                        // Cancellation is checked only between employees, so an employee that has
                        // started is always finished and saved.
                        if (cancellationToken.IsCancellationRequested)
                            break;

                        // etatContrat holds the combined result for all of this employee's
                        // contracts. Once it is KO it stays KO, because the success branch only
                        // promotes the in-progress state.
                        var contCourant = fractionnementContrat.ElementAt(i);
                        var etatContrat = etatPendantPrepa;

                        // Marks the employee's contracts in progress and saves them before any
                        // calculation, so the stored state shows the work under way.
                        foreach (var c in contCourant.ToList())
                            c.Etat = etatContrat;

                        tableContrat.SauvegardeEnregistrements(contCourant.ToArray());
                        // Built from every contract of the call, not only this employee's, and
                        // rebuilt for each employee.
                        var heureParams = RecupererHeuresParamsPourEtabs(contrats.ToArray());
                        foreach (var activite in contCourant)
                        {
                            try
                            {
                                // Only the first matching record is used, even if a contract has
                                // several.
                                var boa = bulletinAnnuleOublie.FirstOrDefault(boa => boa.idCtt == activite.idId);
                                // A forgotten payslip is forced only if its period is the current
                                // one. The earlier-payslip variant also needs bBulletinAnterieur.
                                // A cancellation applies when its period is the current one.
                                var bulletinForce = boa != null && boa.sPeriodeOublieACalculer == avanc.sPeriode && boa.bBulletinOublie;
                                var bulletinAnterieurForce = boa != null && boa.sPeriodeOublieACalculer == avanc.sPeriode && boa.bBulletinAnterieur;
                                var bulletinAnnule = boa != null && boa.sPeriodeBulletinAnnulation == avanc.sPeriode;

                                // Le bulletin antérieur force doit repartir à la première période validée de l'activité, non à la date d'entrée
                                if (bulletinForce || bulletinAnterieurForce)
                                {
                                    // These two records serve only as month cursors: the first
                                    // month to replay and the last one.
                                    var periodeAReprendre = new BRIDATOEnrAvancement_dossier();
                                    var derniereperiodeAReprendre = new BRIDATOEnrAvancement_dossier();
                                    if (bulletinAnterieurForce)
                                    {
                                        // When the contract has no payslip, Max gives null and the
                                        // start becomes its earliest reference month. Otherwise
                                        // the start is the earliest reference month that begins
                                        // after the last calculated period.
                                        var periodeDernierBulCalcule = bulletins.Where(lb => lb.idCtt == activite.idId).Max(b => b.PeriodeCalcul);
                                        if (periodeDernierBulCalcule != null)
                                            periodeAReprendre.sPeriode = valeursRefs.Where(vr => vr.idCtt == activite.idId && BRIDATODate.DateChaineVersDateTime($"{vr.sPeriode}01") > periodeDernierBulCalcule.Debut).Min(vr => vr.sPeriode);
                                        else
                                            periodeAReprendre.sPeriode = valeursRefs.Where(vr => vr.idCtt == activite.idId).Min(vr => vr.sPeriode);
                                    }
                                    else
                                        periodeAReprendre.sPeriode = BRIDATODate.DateTimeVersDateChaine(BRIDATODate.DateChaineVersDateTime(activite.dDateEntree), BRIDATODate.Format.annee_et_mois);

                                    // With no exit date, the range ends at the current period.
                                    // Otherwise it ends at the exit month.
                                    derniereperiodeAReprendre.sPeriode = activite.DateSortie == null ? avanc.sPeriode : BRIDATODate.DateTimeVersDateChaine(activite.DateSortie.Value, BRIDATODate.Format.annee_et_mois);

                                    // Months strictly before the last month are always replayed.
                                    // When a forgotten payslip is forced, the last month is
                                    // replayed too, but only if it lies before the current period.
                                    // Example: entry in January, exit in March, current period in
                                    // May: January, February and March run. With no exit date, the
                                    // last month is May, so only January to April run.
                                    while (BRIDATODate.DateChaineVersDateTime($"{periodeAReprendre.sPeriode}01") < BRIDATODate.DateChaineVersDateTime($"{derniereperiodeAReprendre.sPeriode}01")
                                    || bulletinForce && BRIDATODate.DateChaineVersDateTime($"{periodeAReprendre.sPeriode}01") == BRIDATODate.DateChaineVersDateTime($"{derniereperiodeAReprendre.sPeriode}01") && BRIDATODate.DateChaineVersDateTime($"{periodeAReprendre.sPeriode}01") < BRIDATODate.DateChaineVersDateTime($"{avanc.sPeriode}01"))
                                    {
                                        // A separate preparation engine is built for each replayed
                                        // month and disposed at the end of that iteration. The
                                        // shared engine stays on the current period.
                                        using var IAPrepaPaieValRefDelphi = new IAPreparation(periodeAReprendre.Periode.Month, periodeAReprendre.Periode.Year, cnxDia, contrats.Select(c => c.sPcCode).Distinct());
                                        InitialiserPrepaPaie(IAPrepaPaieValRefDelphi, periodeAReprendre);
                                        // Calls the preparation without the cancellation flag and
                                        // passes the current period as the extra argument.
                                        var (etatReprise, variablesReprise, evenementsTraitesReprise, rttSuivisReprise, evenementsReprise, evenementsDureeReprise) = CalculerUnePrepaPaie(IAPrepaPaieValRefDelphi, activite, heureParams, periodeAReprendre, etatOK, etatKO, false, avanc);
                                        if (etatReprise == etatOK)
                                        {
                                            SauvegarderPrepaPaie(activite, periodeAReprendre, variablesReprise, evenementsTraitesReprise, rttSuivisReprise, evenementsDureeReprise);
                                            // The replayed payslips are dated on the current
                                            // month. sPeriodeRegul keeps the month they actually
                                            // cover.
                                            var calcules = CalculerUnBulletin(bulletinDelphi, activite, periodeAReprendre, evenementsReprise, false);
                                            foreach (var b in calcules)
                                            {
                                                b.Key.DateDebut = avanc.Periode.PremierJourDuMois();
                                                b.Key.DateFin = avanc.Periode.DernierJourDuMois();
                                                b.Key.sPeriodeRegul = periodeAReprendre.sPeriode;
                                            }
                                            // Saved under the current period, not under the
                                            // replayed month.
                                            SauvegarderBulletin(activite, avanc, calcules);
                                        }
                                        else if (etatReprise == etatKO)
                                        {
                                            // A failed month marks the contract KO, but the loop
                                            // still goes on to the following months.
                                            etatContrat = etatKO;
                                            var dsb = GetDonneesSuperviserBulletin(activite.idId, avanc.sPeriode);
                                            dsb.sCommentaire = "La préparation du bulletin de paie n'a pas été en mesure de définir les variables nécessaires au calcul du bulletin";
                                            dsb.EtatBull = EtatBulletin.erreur;
                                            tableDonneesSuperviseurBulletin.SauvegardeEnregistrement(dsb);
                                        }
                                        // on n'utilise plus le for
                                        periodeAReprendre.sPeriode = BRIDATODate.DateTimeVersDateChaine(BRIDATODate.DateChaineVersDateTime($"{periodeAReprendre.sPeriode}01").AddMonths(1), BRIDATODate.Format.annee_et_mois);
                                    }
                                    // Recalcul de la dernière période
                                    if (BRIDATODate.DateChaineVersDateTime($"{derniereperiodeAReprendre.sPeriode}01") < BRIDATODate.DateChaineVersDateTime($"{avanc.sPeriode}01"))
                                    {
                                        // Once the replay ends before the current period, the
                                        // current-period supervisor record with an empty
                                        // sPeriodeRegul is looked up and deleted.
                                        var donneesSupp = new BRIDATOEnrDonnees_superviseur_bulletin { idCtt = activite.idId, sPeriode = avanc.sPeriode, sPeriodeRegul = " " };
                                        donneesSupp.sPeriodeRegul = "";
                                        tableDonneesSuperviseurBulletin.DeleteEnregistrement(tableDonneesSuperviseurBulletin.RecupererParFiltre(donneesSupp).FirstOrDefault());
                                    }
                                }

                                // Modifications bulletin annulé
                                if (bulletinAnnule)
                                {
                                    //on établit le dico de correspondance
                                    var correspondances = new Dictionary<int, int>() { { 2462, 2467 }, { 2463, 2468 }, { 2465, 2469 }, { 2466, 2470 }, { 2561, 2571 }, { 2563, 2573 }, { 2124, 2126 } };
                                    // Holds one reversing payslip, with its lines, for each
                                    // existing payslip of the contract.
                                    List<KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>>> bulletinsAnnules = new List<KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>>>();
                                    foreach (var bulletin in tableBulletin.RecupererParContrat(activite.idId))
                                    {
                                        var listLigneBulletins = tableLigneBulletin.RecupererParBulletin(bulletin.idId);
                                        var nouveauBulletin = new BRIDATOEnrBulletin();
                                        // The copy has its ids zeroed, which makes it a new
                                        // record. It is dated over the current month, and
                                        // sPeriodeRegul is set to the start of the original
                                        // payslip's calculation period.
                                        new BRIDATOBulletin(bulletin) { idId = 0, idDaa = 0, iDaaIdBulClarifie = 0, dDateDeb = BRIDATODate.DateTimeVersDateChaine(avanc.Periode.PremierJourDuMois()), dDateFin = BRIDATODate.DateTimeVersDateChaine(avanc.Periode.DernierJourDuMois()), sPeriodeRegul = BRIDATODate.DateTimeVersDateChaine(bulletin.PeriodeCalcul.Debut.Value) }.CopierValeursVersEnr(ref nouveauBulletin);
                                        var nouvellesLignesBulletin = new List<BRIDATOEnrLigne_bulletin>();
                                        foreach (var lb in listLigneBulletins)
                                        {
                                            var nouvelleLigne = new BRIDATOEnrLigne_bulletin();
                                            // Amounts are negated, except rMt2 and rMt5, which are
                                            // copied unchanged, and rMt9 on rubric 5105, which
                                            // keeps its sign. The rubric is mapped through the
                                            // dictionary. Example: a line on rubric 2462 with rMt1
                                            // = 100 gives a line on 2467 with rMt1 = -100.
                                            new BRIDATOLigne_bulletin(lb) { idBul = 0, rMt1 = -lb.rMt1, rMt3 = -lb.rMt3, rMt4 = -lb.rMt4, rMt6 = -lb.rMt6, rMt7 = -lb.rMt7, rMt8 = -lb.rMt8, rMt9 = lb.idRub == 5105 ? lb.rMt9 : -lb.rMt9, rMt10 = -lb.rMt10, idRub = correspondances.ContainsKey(lb.idRub) ? correspondances[lb.idRub] : lb.idRub // JIRA#12664 : on ne copie plus tous les valeurs du rub 5105 en négatif (car le Montnat RN doit etre positif)
                                            }.CopierValeursVersEnr(ref nouvelleLigne);
                                            // Source lines that end on the same rubric are merged
                                            // by summing their amounts. Example: lines on 2462 and
                                            // 2467 with rMt1 = 100 and 30 both become 2467, giving
                                            // rMt1 = -130. rMt2 and rMt5 keep the values of the
                                            // first line.
                                            var ligneExistante = nouvellesLignesBulletin.FirstOrDefault(nl => nl.idRub == nouvelleLigne.idRub);
                                            if (ligneExistante != null)
                                            {
                                                ligneExistante.rMt1 += nouvelleLigne.rMt1;
                                                ligneExistante.rMt3 += nouvelleLigne.rMt3;
                                                ligneExistante.rMt4 += nouvelleLigne.rMt4;
                                                ligneExistante.rMt6 += nouvelleLigne.rMt6;
                                                ligneExistante.rMt7 += nouvelleLigne.rMt7;
                                                ligneExistante.rMt8 += nouvelleLigne.rMt8;
                                                ligneExistante.rMt9 += nouvelleLigne.rMt9;
                                                ligneExistante.rMt10 += nouvelleLigne.rMt10;
                                            }
                                            else
                                            {
                                                nouvellesLignesBulletin.Add(nouvelleLigne);
                                            }
                                        }
                                        bulletinsAnnules.Add(new KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>>(nouveauBulletin, nouvellesLignesBulletin));
                                    }
                                    // All reversing payslips are saved together under the current
                                    // period.
                                    SauvegarderBulletin(activite, avanc, bulletinsAnnules);
                                }

                                // "contre-écriture" du BUG montnat RSI annulé en négatif pour le Bulletin annulé suite a l'erreur sur les  cumuls saisie
                                if (tableBulletin.RecupererParContrat(activite.idId).Count() == 0)
                                {
                                    // Entered cumulative values for this contract. Nothing is
                                    // written if none exist.
                                    var cumulsSaisisForfaitDIff = tableCumulsSaisis.RecupererParFiltre(new BRIDATOEnrCumuls_saisis { idCtt = activite.idId });
                                    if (cumulsSaisisForfaitDIff.Count() > 0)
                                    {
                                        var bulletinsCumuls = new List<KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>>>();
                                        // A single payslip flagged bSaisieCumuls whose start and
                                        // end dates are both the last day of the previous month.
                                        var bul = new BRIDATOEnrBulletin { idId = 0, idCtt = activite.idId, idDaa = 0, iDaaIdBulClarifie = 0, dDateDeb = BRIDATODate.DateTimeVersDateChaine(avanc.Periode.AddMonths(-1).DernierJourDuMois()), dDateFin = BRIDATODate.DateTimeVersDateChaine(avanc.Periode.AddMonths(-1).DernierJourDuMois()), bSaisieCumuls = true };
                                        var saiLigneBulletin = new List<BRIDATOEnrLigne_bulletin>();
                                        // on récupère la configuration pour les autre cumuls
                                        var colonnesSaisieCum = tableCumulsSaisieElements.RecupererParColonnes_saisie_cumuls(cumulsSaisisForfaitDIff.Select(cs => cs.idCsc)).OrderBy(cse => cse.idRub);
                                        // The column setup is ordered by rubric, so consecutive
                                        // elements of one rubric fill a single line. The first
                                        // line takes the first rubric, or 0 when there is no
                                        // setup.
                                        var lb = new BRIDATOEnrLigne_bulletin { idRub = colonnesSaisieCum.FirstOrDefault() != null ? colonnesSaisieCum.FirstOrDefault().idRub : 0 };
                                        foreach (var ec in colonnesSaisieCum)
                                        {
                                            // When the rubric changes, the finished line is stored
                                            // and a new one begins.
                                            if (lb.idRub != ec.idRub)
                                            {
                                                saiLigneBulletin.Add(lb);
                                                lb = new BRIDATOEnrLigne_bulletin { idRub = ec.idRub };
                                            }
                                            // An entered value that is null is skipped, but its
                                            // line is still kept.
                                            var ic = cumulsSaisisForfaitDIff.Where(cs => cs.idCsc == ec.idCsc).FirstOrDefault();
                                            if (ic.rValeur == null)
                                                continue;
                                            // bNeg reverses the sign of the entered value.
                                            double valeur = ec.bNeg == false ? ic.rValeur.Value : -ic.rValeur.Value;
                                            // sEltRub picks the amount field to fill. Unknown
                                            // names are ignored, and a later element aimed at the
                                            // same field overwrites the earlier one.
                                            switch (ec.sEltRub)
                                            {
                                                case "BASE_SAL":
                                                    lb.rMt1 = valeur;
                                                    break;
                                                case "TAUX_SAL":
                                                    lb.rMt2 = valeur;
                                                    break;
                                                case "MT_SAL":
                                                    lb.rMt3 = valeur;
                                                    break;
                                                case "BASE_PAT":
                                                    lb.rMt4 = valeur;
                                                    break;
                                                case "TAUX_PAT":
                                                    lb.rMt5 = valeur;
                                                    break;
                                                case "MT_PAT":
                                                    lb.rMt6 = valeur;
                                                    break;
                                                case "ELT_7":
                                                    lb.rMt7 = valeur;
                                                    break;
                                                case "ELT_8":
                                                    lb.rMt8 = valeur;
                                                    break;
                                                case "ELT_9":
                                                    lb.rMt9 = valeur;
                                                    break;
                                                case "ELT_10":
                                                    lb.rMt10 = valeur;
                                                    break;
                                            }
                                        }
                                        // Appends the last line still being built, unless no setup
                                        // was found at all.
                                        if (lb.idRub != 0) saiLigneBulletin.Add(lb);
                                        // Compensation compteurs pour non reprise par DAA des rub 9973 et 9976
                                        var nouvLb9953 = saiLigneBulletin.FirstOrDefault(nl => nl.idRub == 9953);
                                        // rMt3 of rubric 9953 is reduced by rMt2 of rubric 9973,
                                        // unless rMt3 is zero. Example: 500 minus 120 gives 380,
                                        // and with no 9973 line it stays 500.
                                        if (nouvLb9953 != null)
                                        {
                                            var nouvLb9973 = saiLigneBulletin.FirstOrDefault(nl => nl.idRub == 9973);
                                            nouvLb9953.rMt3 = nouvLb9953.rMt3 == 0 ? 0 : nouvLb9953.rMt3 - (nouvLb9973 == null ? 0 : nouvLb9973.rMt2);
                                        }
                                        // The same reduction as for 9953, applied here to rubric
                                        // 9972 using rMt2 of rubric 9976.
                                        var nouvLb9972 = saiLigneBulletin.FirstOrDefault(nl => nl.idRub == 9972);
                                        if (nouvLb9972 != null)
                                        {
                                            var nouvLb9976 = saiLigneBulletin.FirstOrDefault(nl => nl.idRub == 9976);
                                            nouvLb9972.rMt3 = nouvLb9972.rMt3 == 0 ? 0 : nouvLb9972.rMt3 - (nouvLb9976 == null ? 0 : nouvLb9976.rMt2);
                                        }
                                        bulletinsCumuls.Add(new KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>>(bul, saiLigneBulletin));
                                        // After saving, the new payslip is read back by contract,
                                        // dates and flag, and its supervisor records are deleted.
                                        // This relies on the save having stored it.
                                        SauvegarderBulletin(activite, avanc, bulletinsCumuls);
                                        // Supprimer les erreurs  sur la période avant calcul en %
                                        tableDonneesSuperviseurBulletin.DeleteEnregistrementsParBulletin(tableBulletin.RecupererParFiltre(new BRIDATOEnrBulletin { idCtt = activite.idId, DateDebut = avanc.Periode.AddMonths(-1).DernierJourDuMois(), DateFin = avanc.Periode.AddMonths(-1).DernierJourDuMois(), bSaisieCumuls = true }).FirstOrDefault().idId);
                                    }
                                }
                                // The current-period calculation on the shared engine. The
                                // cancellation flag is passed, and there is no replay context.
                                var (etat, variables, evenementsTraites, rttSuivis, evenements, evenementsDuree) = CalculerUnePrepaPaie(IAPrepaPaieDelphi, activite, heureParams, avanc, etatOK, etatKO, bulletinAnnule, null);
                                if (etat == etatOK)
                                {
                                    // Preparation results are saved before the payslip is
                                    // calculated. The payslip is then saved under the current
                                    // period.
                                    SauvegarderPrepaPaie(activite, avanc, variables, evenementsTraites, rttSuivis, evenementsDuree);
                                    var calcules = CalculerUnBulletin(bulletinDelphi, activite, avanc, evenements, bulletinAnnule);
                                    SauvegarderBulletin(activite, avanc, calcules);
                                    // La période marine passe en antérieur avant le traitement en masse
                                    if (bulletinAnnule)
                                    {
                                        // For a cancellation, the current-period supervisor record
                                        // with an empty sPeriodeRegul is dropped if one exists.
                                        var ds = GetDonneesSuperviserBulletin(activite.idId, avanc.sPeriode);
                                        if (ds != null && ds.sPeriodeRegul == "") tableDonneesSuperviseurBulletin.DeleteEnregistrement(ds);
                                    }
                                    // Only the in-progress state is promoted to OK, so a KO from a
                                    // replayed month or an earlier contract of the same employee
                                    // is kept.
                                    etatContrat = etatContrat == etatPendantPrepa ? etatOK : etatContrat;
                                }
                                else if (etat == etatKO)
                                {
                                    // A KO preparation records an error comment on the supervisor
                                    // data but does not count towards nbBulletinsEnErreur.
                                    etatContrat = etatKO;
                                    var dsb = GetDonneesSuperviserBulletin(activite.idId, avanc.sPeriode);
                                    dsb.sCommentaire = "La préparation du bulletin de paie n'a pas été en mesure de définir les variables nécessaires au calcul du bulletin";
                                    dsb.EtatBull = EtatBulletin.erreur;
                                    tableDonneesSuperviseurBulletin.SauvegardeEnregistrement(dsb);
                                }
                            }
                            catch (Exception e)
                            {
                                // The shared counter is incremented atomically and only for
                                // exceptions.
                                Interlocked.Increment(ref nbBulletinsEnErreur);
                                etatContrat = etatKO;
                                var dsb = GetDonneesSuperviserBulletin(activite.idId, avanc.sPeriode);
                                // The error is appended to any existing comment, separated by a
                                // CRLF, so earlier messages are kept.
                                dsb.sCommentaire = $"{(string.IsNullOrEmpty(dsb.sCommentaire) ? "" : $"{dsb.sCommentaire}\r\n")}Echec du calcul de bulletin :\r\n{e.Message}";
                                dsb.EtatBull = EtatBulletin.erreur;
                                tableDonneesSuperviseurBulletin.SauvegardeEnregistrement(dsb);
                            }
                        }
                        // The combined state is written to every contract of the employee, so one
                        // failing contract makes all of them KO.
                        foreach (var c in contCourant.ToList())
                            c.Etat = etatContrat;
                        tableContrat.SauvegardeEnregistrements(contCourant.ToArray());
                    }
                }
                // True is also returned after cancellation. The state of unprocessed employees is
                // left unchanged.
                return true;
            }
            finally
            {
                // Also runs when an exception leaves the method, so every start trace has a
                // matching end trace.
                BridatoTraceDossier.TraceInformation($"{GetType().Name} - CalculerBulletins({avanc.Periode:MM-yyyy}) terminé", cnxDia.adresseEnCours);
            }
        }
    }
}
