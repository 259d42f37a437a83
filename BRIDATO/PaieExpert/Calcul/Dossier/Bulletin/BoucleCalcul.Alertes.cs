/*
 * Builds the warning messages shown with a computed payslip. Each private method takes the payslip
 * paired with its lines, reads the contract and related records through the class's tables, and
 * returns a new list of ERR_ALERTE entries, which is empty when nothing is flagged. The checks
 * cover the overtime quota and legal working-time limits, sick-pay (IJSS) totals and the
 * return-to-work letter, retirement-scheme affiliation, how the leave indemnity was computed, the
 * paid-leave equivalence rule, and the flat-rate base for occasional trainers. The calendar-based
 * checks use the pay month returned by RecupererPeriodePaie. Two static properties expose the
 * payslip counters with atomic reads.
 */
using BRIDATO.PaieExpert.Calcul.Cache;
using BRIDATO.PaieExpert.Calcul.Dossier.IJSS;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Tous;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Metier.Activite;
using static BRIDATO.PaieExpert.Metier.BRIDATOMetierPaieExpert;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Bridato.UtilsDivers;
using BRIDATOEnrOrganisme = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrOrganisme;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
    public partial class BoucleCalcul : TraitementBulletin
    {
        /// <summary>
        /// Runs two independent checks. The first reads the remaining overtime quota from rubric
        /// 9020. The second scans the contract's daily hours for three limits: more than 10 hours
        /// in a day, more than 48 hours in a week, and a 12-week average above 44 hours.
        /// </summary>
        private List<BRIDATOMetierPaieExpert.Erreur> GetAlertesContingent(KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>> bulletinEtLignes)
        {
            List<BRIDATOMetierPaieExpert.Erreur> alertes = new List<BRIDATOMetierPaieExpert.Erreur>();

            BRIDATOEnrContrat ctt = tableContrat.SelectUnEnregistrement(bulletinEtLignes.Key.idCtt);
            // The quota check is skipped when the contract has unit "21" with forfait type "02".
            // It is also skipped when the unit is "20" or the PCS code is in CODE_PCS_DIRIGEANT.
            if (ctt.sUniteMesure != "21" || ctt.sTypeForfaitHeures != "02")
            {
                if (ctt.sUniteMesure != "20" && !CODE_PCS_DIRIGEANT.Contains(ctt.sCodePcs))
                {
                    BRIDATOEnrLigne_bulletin contingent = bulletinEtLignes.Value.FirstOrDefault(lb => lb.idRub == 9020);
                    if (contingent != null)
                    {
                        // rMt7 of rubric 9020 is treated as the remaining quota balance. For
                        // example, 6 is in (0, 10] and gives the "almost reached" warning, while 0
                        // or -3 gives "reached/exceeded".
                        double solde = contingent.rMt7;
                        if (solde <= 10 && solde > 0)
                        {
                            alertes.Add(new BRIDATOMetierPaieExpert.Erreur(TypeErreur.ERR_ALERTE, "Le contingent d’heures supplémentaires autorisées est bientôt atteint. Afin de pouvoir dépasser ce contingent, vous devez effectuer les démarches auprès de l’inspection du travail"));
                        }
                        else if (solde <= 0)
                        {
                            alertes.Add(new BRIDATOMetierPaieExpert.Erreur(TypeErreur.ERR_ALERTE, "Attention le contingent d’heures supplémentaires est atteint/dépassé"));
                        }
                    }
                }
            }


            DateTime currentPeriod = RecupererPeriodePaie();
            BRIDATOEnrHeures_effectives[] allHeuresEffectives = tableHeuresEffectives.RecupererHeuresEffectivesContrat(bulletinEtLignes.Key.idCtt);

            // Despite its name, this becomes the last Sunday on or before the month's last day, so
            // it is the end of the analysed range.
            DateTime debutMois = currentPeriod.DernierJourDuMois();
            while(debutMois.DayOfWeek != DayOfWeek.Sunday)
            {
                debutMois = debutMois.AddDays(-1);
            }

            // First day + 6 walked back to a Sunday gives the first Sunday of the month. The
            // previous Monday, debutSemaine, can fall in the prior month. For example, if the 1st
            // is a Wednesday, the first Sunday is the 5th and debutSemaine is two days before the
            // 1st. The range is therefore whole Monday–Sunday weeks that end inside the month.
            DateTime finMois = currentPeriod.PremierJourDuMois().AddDays(6);
            while(finMois.DayOfWeek != DayOfWeek.Sunday)
            {
                finMois = finMois.AddDays(-1);
            }
            DateTime debutSemaine = finMois.AddDays(-6);
            List<BRIDATOEnrHeures_effectives> semaineHeuresEffectives = new List<BRIDATOEnrHeures_effectives>();
            List<BRIDATOEnrHeures_effectives> heures12Semaines = new List<BRIDATOEnrHeures_effectives>();

            // Limits the more-than-10-hours message to one per payslip, however many days exceed
            // it.
            bool un_msg_heure_sup = false;

            foreach (BRIDATOEnrHeures_effectives heures in allHeuresEffectives)
            {
                DateTime dateHeures = heures.Date;

                // Contrôle du nombre d'heures par semaine sur le mois de la période courante
                if (dateHeures >= debutSemaine && dateHeures <= debutMois)
                {
                    if (heures.rHeures > 10 && !un_msg_heure_sup)
                    {
                        alertes.Add(new BRIDATOMetierPaieExpert.Erreur(TypeErreur.ERR_ALERTE, "Un nombre d’heures supérieur à 10 heures par jour a été détecté"));
                        un_msg_heure_sup = true;
                    }
                    semaineHeuresEffectives.Add(heures);
                }

                // Contrôle de la moyenne des 12 dernières semaines.
                if (dateHeures >= debutSemaine.AddDays(-12 * 7 + 1) && dateHeures <= debutMois)
                {
                    heures12Semaines.Add(heures);
                }
            }


            // Contrôle du nombre d'heures par semaine sur le mois de la période courante
            foreach (var group in semaineHeuresEffectives.GroupBy(x => CultureInfo.CurrentCulture.DateTimeFormat.Calendar.GetWeekOfYear(x.Date, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday))
                                                              .Select(group => new {Week = @group.Key, Somme = @group.Sum(info => info.rHeures)}))
            {
                if (group.Somme > 48)
                {
                    alertes.Add(new BRIDATOMetierPaieExpert.Erreur(TypeErreur.ERR_ALERTE, "Un nombre d’heures supérieur à 48 heures par semaine a été détecté"));
                    break;
                }
            }

            // Vérifie si on a 12 semaines pour pouvoir calculer la moyenne qui n'atteindra pas 44 heures par semaines.
            if (heures12Semaines.Count > 0)
            {
                // The average is only computed when the recorded history reaches back at least to
                // the first day of the 12 weeks ending on the last Sunday, i.e. debutMois minus 83
                // days.
                DateTime minDate = heures12Semaines.Min(x => x.Date);
                // 12 semaines
                if(minDate <= debutMois.AddDays(-12 * 7 + 1))
                {
                    // Steps back one week at a time from the last Sunday, evaluating a 12-week
                    // window ending on each Sunday of the month. Each window over the limit adds
                    // its own message, so several can be produced.
                    for(DateTime currentDate = debutMois; currentDate.Month == debutMois.Month; currentDate = currentDate.AddDays(-1 * 7))
                    {
                        IEnumerable<BRIDATOEnrHeures_effectives> currentHours = heures12Semaines.Where(hs => hs.Date <= currentDate && hs.Date >= currentDate.AddDays(-12 * 7 + 1));
                        var currentHoursGroup = currentHours.GroupBy(x => CultureInfo.CurrentCulture.DateTimeFormat.Calendar.GetWeekOfYear(x.Date, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday))
                            .Select(group => new { Week = @group.Key, Somme = @group.Sum(info => info.rHeures) });
                        // The divisor is the number of weeks that actually have entries, not a
                        // fixed 12. For example, 540 hours over 12 weeks gives 45, above 44, which
                        // raises the warning.
                        if (currentHoursGroup.Sum(x => x.Somme) / currentHoursGroup.Count() > 44)
                        {
                            alertes.Add(new BRIDATOMetierPaieExpert.Erreur(TypeErreur.ERR_ALERTE, "Au cours des 12 dernières semaines, il a été détecté un nombre d’heures moyen supérieur à 44" +
                                "heures (du " + currentHours.Min(x => x.Date).ToString("dd/MM/yyyy") + " au " + currentHours.Max(x => x.Date).ToString("dd/MM/yyyy") + ")"));
                        }
                    }
                }
            }


            return alertes;
        }

        /// <summary>
        /// Walks every event of the contract. It decides once whether an event ending in the pay
        /// month triggers the leave return letter, and adds a warning for each event whose entered
        /// net IJSS differs from the computed net total.
        /// </summary>
        private List<BRIDATOMetierPaieExpert.Erreur> GetAlertesIJSSetCourrierReprise(KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>> bulletinEtLignes)
        {
            List<BRIDATOMetierPaieExpert.Erreur> alertes = new List<BRIDATOMetierPaieExpert.Erreur>();
            BRIDATOEnrContrat ctt = tableContrat.SelectUnEnregistrement(bulletinEtLignes.Key.idCtt);

            BRIDATOEnrEvenements[] evenements = tableEvenements.RecupererParContrat(ctt.idId);
            BRIDATOEnrMotif_evt_courrier[] motifsEvtCourrier = tableMotifEvtCourrier.enregistrements;

            bool declenche_courrier_reprise = false;
            DateTime currentPeriod = RecupererPeriodePaie();

            foreach(BRIDATOEnrEvenements evt in evenements)
            {
                // The window runs from the period date to the month's last day. Once a matching
                // motif has set the flag to true, later events are no longer examined for it.
                if (!declenche_courrier_reprise && evt.DateFin >= currentPeriod && evt.DateFin <= currentPeriod.DernierJourDuMois())
                {
                    // Accepts motifs for the contract's establishment or for idEtab 0. Sorting by
                    // descending idEtab puts an establishment-specific motif ahead of the idEtab 0
                    // entry when its id is positive.
                    BRIDATOEnrMotif_evt_courrier motifEvtEtab = motifsEvtCourrier.Where(mc => (mc.idEtab == ctt.oEtablissement.idId || mc.idEtab == 0) && mc.sEtCode == evt.sEtCode)
                                                                                             .OrderByDescending(mc => mc.idEtab)
                                                                                             .FirstOrDefault();
                    BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrMotif_evt_courrier motifEvt = CacheCPaieBRIDATO.GetMotifEvtCourrier(cnxDia).Items.Where(mcc => mcc.sEtCode == evt.sEtCode)
                                                                                                                                                           .FirstOrDefault();
                    // The establishment-level setting wins; the shared cached motif list is only
                    // used when no establishment or idEtab 0 motif matches the event code.
                    if(motifEvtEtab != null)
                    {
                        declenche_courrier_reprise = motifEvtEtab.bDeclencheCourrier;
                    }
                    else if(motifEvt != null)
                    {
                        declenche_courrier_reprise = motifEvt.bDeclencheCourrier;
                    }
                }

                BRIDATOEnrIjss_percue[] ijssPercueses = tableIJSSPercue.RecupererParEvenements(evt.idId);
                if (ijssPercueses.Length > 0)
                {
                    double totalNetPercue = 0;
                    foreach (BRIDATOEnrIjss_percue indemnitee in ijssPercueses)
                    {
                        totalNetPercue += indemnitee.rNettePercue;
                    }
                    DonneesIJSSBulletin donnees_brutes_ijss = new DonneesIJSSBulletin(evt, new ListeActivite(ctt), cnx, tableVariable, tableEvenementTraite);

                    // Compares the summed rNettePercue values with the net total computed by
                    // DonneesIJSSBulletin using exact double equality, so any difference raises
                    // the warning.
                    if (totalNetPercue != donnees_brutes_ijss.IndemniteTotaleNette)
                    {
                        // Dates are built as year/month/day without zero padding.
                        string datedeb = evt.DateDebut.Year + "/" + evt.DateDebut.Month + "/" + evt.DateDebut.Day;
                        string datefin = evt.DateFin.Year + "/" + evt.DateFin.Month + "/" + evt.DateFin.Day;
                        alertes.Add(new BRIDATOMetierPaieExpert.Erreur(TypeErreur.ERR_ALERTE, "Pour l'évènement du " + datedeb + " au " + datefin + ", le total des données IJSS nettes perçues saisies sont différentes du total des IJSS nettes précomptées"));
                    }
                }
            }

            // The letter message is added once, after the loop, whatever the number of triggering
            // events.
            if(declenche_courrier_reprise)
            {
                alertes.Add(new BRIDATOMetierPaieExpert.Erreur(TypeErreur.ERR_ALERTE, "Le courrier de reprise a été généré pour informer le salarié sur son droit à report de ses congés payés."));
            }

            return alertes;
        }

        /// <summary>
        /// Warns when a contract whose statut catégoriel is not "99" cannot be linked to an
        /// Agirc-Arrco organisation through affiliation, then adhesion, then organisation. A null
        /// affiliation array or no adhesions also produces the warning.
        /// </summary>
        private List<BRIDATOMetierPaieExpert.Erreur> GetAlerteAffectationRetraite(KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>> bulletinEtLignes)
        {
            List<BRIDATOMetierPaieExpert.Erreur> alertes = new List<BRIDATOMetierPaieExpert.Erreur>();

            if (tableContrat.SelectUnEnregistrement(bulletinEtLignes.Key.idCtt).sStatutCategoriel != "99")
            {
                bool possede_affectation = false;

                BRIDATOEnrAffiliation[] affiliations = tableAffiliation.RecupererParContrat(bulletinEtLignes.Key.idCtt);
                if (affiliations != null)
                {
                    BRIDATOEnrAdhesion[] adhesions = tableAdhesion.RecupererParListeCles(affiliations.Select(al => al.idAdh).ToArray());

                    // L'affectation ne peut se faire que s'il y a eu une adhésion
                    if (adhesions != null && adhesions.Any())
                    {
                        // The organisation ids are first looked up in the dossier's organisation
                        // table, which carries a typed TypeOrg.
                        BRIDATOEnrOrganisme[] organismes = tableOrganisme.RecupererParListeCles(adhesions.Select(a => a.idOrg).Distinct().ToArray());

                        possede_affectation = organismes != null && organismes.Any(org => org.TypeOrg == TypeOrganisme.AgircArrco);

                        if (!possede_affectation)
                        {
                            // When the dossier table has no Agirc-Arrco organisation, the same ids
                            // are looked up in the shared table on cnxCommun, where the type is a
                            // string compared to the enum's EnChaine form.
                            BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableOrganisme tableOrgasPCgestion = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableOrganisme(cnxCommun);
                            BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme[] organismesPEgestion = tableOrgasPCgestion.RecupererParListeCles(adhesions.Select(a => a.idOrg).Distinct().ToArray());

                            possede_affectation = organismesPEgestion != null && organismesPEgestion.Any(org => org.sType == TypeOrganisme.AgircArrco.EnChaine());
                        }
                    }
                }

                if (!possede_affectation)
                {
                    alertes.Add(new BRIDATOMetierPaieExpert.Erreur(TypeErreur.ERR_ALERTE, "Affectation à la retraite manquante. Veuillez vérifier l'onglet organisme du contrat du salarié."));
                }
            }

            return alertes;
        }

        /// <summary>
        /// Adds an informational message in the pay month of the contract's exit date, provided
        /// rubric 1980 is on the payslip.
        /// </summary>
        private List<BRIDATOMetierPaieExpert.Erreur> GetAlerteModalitesIndemniteCP(KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>> bulletinEtLignes)
        {
            List<BRIDATOMetierPaieExpert.Erreur> alertes = new List<BRIDATOMetierPaieExpert.Erreur>();

            BRIDATOEnrLigne_bulletin indemnite = bulletinEtLignes.Value.FirstOrDefault(lb => lb.idRub == 1980);
            DateTime? dateSortie = tableContrat.SelectUnEnregistrement(bulletinEtLignes.Key.idCtt).DateSortie;
            DateTime currentPeriod = RecupererPeriodePaie();

            if (indemnite != null && dateSortie != null && currentPeriod.Month == dateSortie.Value.Month && currentPeriod.Year == dateSortie.Value.Year)
            {
                int choix_indemn_cp = tableContrat.SelectUnEnregistrement(bulletinEtLignes.Key.idCtt).iChoixIndemCompCp;
                // Choice 0 and choice 3 produce nothing. Choices 1, 2 and 4 append their
                // explanation. Any other positive value still adds the message with only its
                // opening text.
                if (choix_indemn_cp > 0 && choix_indemn_cp != 3)
                {
                    string message = "Indemnité compensatrice de congés payés : L’indemnité a été ";
                    switch(choix_indemn_cp)
                    {
                        case 1:
                            message += "calculée selon la règle du dixième";
                            break;
                        case 2:
                            message += "calculée selon la règle du maintien.";
                            break;
                        case 4:
                            message += "saisie manuellement.";
                            break;
                    }

                    alertes.Add(new BRIDATOMetierPaieExpert.Erreur(TypeErreur.ERR_ALERTE, message));
                }
            }

            return alertes;
        }

        /// <summary>
        /// Explains an adjustment of acquired paid-leave days when rubric 302 carries a non-zero
        /// rMt7, reporting the figures from the line alongside the computation.
        /// </summary>
        private List<BRIDATOMetierPaieExpert.Erreur> GetAlerteEquivalence(KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>> bulletinEtLignes)
        {
            List<BRIDATOMetierPaieExpert.Erreur> alertes = new List<BRIDATOMetierPaieExpert.Erreur>();

            BRIDATOEnrLigne_bulletin equivalence = bulletinEtLignes.Value.FirstOrDefault(lb => lb.idRub == 302);

            if (equivalence != null && equivalence.rMt7 != 0)
            {
                BRIDATOEnrContrat ctt_sal = tableContrat.SelectUnEnregistrement(bulletinEtLignes.Key.idCtt);
                // The number of months counted is capped both by the months since the contract's
                // entry date and by 12.
                int equivalenceMax = Math.Min(RecupererPeriodePaie().NombreDeMoisEntreDeuxDates(ctt_sal.DateEntree), 12);

                string message = "Compteur congés payés : Le nombre de jours acquis a été modifié afin de respecter la règle d’équivalence sur la période en cours.\n";

                // rMt10 = 1 selects 2.08 days per period, otherwise 2.5. For example, with rMt8 =
                // 10 and 7 months since entry, mois is 7, giving 2.5 × 7 = 17.5, which is rounded
                // up to 18. With rMt10 = 1 and 12 periods, 2.08 × 12 = 24.96, which is rounded up
                // to 25.
                double jours = equivalence.rMt10 == 1 ? 2.08 : 2.5;
                double mois = Math.Min(equivalence.rMt8, equivalenceMax);
                double somme = jours * mois;

                message += "\tNombre de jours de présence effective sur la période de référence : " + equivalence.rMt7.ToString() + "\n";
                message += "\tNombre de périodes de 4 semaines correspondant (limité à 12 ou au nombre de mois de présence) : " + mois.ToString() + "\n";
                message += "\tJours de CP acquis au titre de l’équivalence : " + jours.ToString() + " x " + mois.ToString() + " = " + somme.ToString() + "\n";
                message += "\tNombre de CP acquis sur la période de référence après arrondi supérieur : " + ((int) Math.Ceiling(somme)).ToString() + "\n";

                alertes.Add(new BRIDATOMetierPaieExpert.Erreur(TypeErreur.ERR_ALERTE, message));
            }

            return alertes;
        }

        /// <summary>
        /// The social security ceiling named in the message is not tested here. The warning fires
        /// whenever rubric 2092 has rMt8 = 1 and rubric 2000 is present.
        /// </summary>
        private List<BRIDATOMetierPaieExpert.Erreur> GetAlertesFormOccasPlafond(KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>> bulletinEtLignes)
        {
            List<BRIDATOMetierPaieExpert.Erreur> alertes = new List<BRIDATOMetierPaieExpert.Erreur>();
            BRIDATOEnrLigne_bulletin testFormationOccasionnelle = bulletinEtLignes.Value.FirstOrDefault(lb => lb.idRub == 2092);
            BRIDATOEnrLigne_bulletin salaireMensuel = bulletinEtLignes.Value.FirstOrDefault(lb => lb.idRub == 2000);

            if (testFormationOccasionnelle != null
                && salaireMensuel != null
                && testFormationOccasionnelle.rMt8 == 1
                    )
            {
                // The base is 70% of rMt3 of the monthly salary line. For example, 5000 gives
                // 3500.
                double assiette = salaireMensuel.rMt3 * 0.7;
                alertes.Add(new BRIDATOMetierPaieExpert.Erreur(TypeErreur.ERR_ALERTE, "Lorsque la rémunération est égale ou supérieure à 1.5 plafond de la Sécurité Sociale, l’assiette forfaitaire doit être au moins égale à 70% de cette rémunération. Le programme applique donc une assiette de " + assiette.ToString() + "€ (" + salaireMensuel.rMt3.ToString() +"€ x 70%)"));
            }

            return alertes;
        }


        /// <summary>
        /// Interlocked.Read returns the 64-bit counter atomically, so a value updated concurrently
        /// by other threads is never read half-written, even in a 32-bit process.
        /// </summary>
        public static long NbBulletinsCalcules =>
            Interlocked.Read(ref nbBulletinsCalcules);

        public static long NbBulletinsEnErreur =>
            Interlocked.Read(ref nbBulletinsEnErreur);
    }
}
