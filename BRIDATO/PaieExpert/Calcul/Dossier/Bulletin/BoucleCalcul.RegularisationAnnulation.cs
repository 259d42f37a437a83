/*
 * Reverses, on the pay slips of past months, the amounts that a cancelled absence event had
 * produced. From the cancelling event it finds the cancelled event and its duration record, then
 * derives an absence type from the event code. For each month the cancelling event spans, it
 * rebuilds that month's actual pay slip and saves a regularisation header linked to the contract.
 * It then saves reversal elements prorated to the cancelled hours or days. The header, the month
 * string and the rebuilt pay slip are held in shared fields, which AjouterElementRegularisation
 * and AjouterElementRegularisationCP read while the current month is being processed.
 */
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BRIDATO.SQL;
using BRIDATO.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
    public partial class BoucleCalcul:TraitementBulletin
    {

        /// <summary>
        /// Ajouter la Régularisation bulletin
        /// </summary>
        /// <param name="evt">cet évènement doit être l'évènement annulé</param>
        internal void AjouterRegularisationAnnulationEvenement(BRIDATOEnrEvenements evt, Periode periodeCalcul, BRIDATOEnrContrat Contrat)
        {
            // recherche de l'évènement d'origine
            BRIDATOEnrEvenements evtoAnnule = tableEvenements.RecupererParFiltre(new BRIDATOEnrEvenements { idId= evt.iIdLie}).FirstOrDefault();
            // The cancelling event is linked to the cancelled one through iIdLie, so both lookups
            // use that id; either one may come back null.
            var evtDureeAnnule = tableEvenementDuree.RecupererParFiltre(new BRIDATOEnrEvenement_duree { idEvts = evt.iIdLie }).FirstOrDefault();
            // If the cancelled event is not found, nothing is saved and the tables below are not
            // reloaded.
            if (evtoAnnule != null)
            {
               // int.Parse throws if the event code is not a plain integer.
               int codeEvtoAnnule = int.Parse(evtoAnnule.sEtCode);
               
                int typeAbsence = 0;
                // The code is cast to each enumeration and looked up in both correspondence maps;
                // a code with no entry leaves the type at 0.
                corresspondanceEvenementAbsence.TryGetValue((BRIDATOEnrEvenements.TypeCongeAbsenceAnnulation)codeEvtoAnnule, out typeAbsence);
                int typeATAbsence = 0;
                corresspondanceEvenementATAbsence.TryGetValue((BRIDATOEnrEvenements.TypeIJSSSansTPT)codeEvtoAnnule, out typeATAbsence);
                bool bEstUnCP = codeEvtoAnnule == 1;
                bool bIJSousConvention = codeEvtoAnnule == 7;
                // The mapped absence type wins over the mapped work-stoppage type, and the raw
                // event code is the fallback, so code 5 with no mapping gives type 5.
                int codeTypeAbsence = (typeAbsence > 0 ? typeAbsence : (typeATAbsence > 0 ? typeATAbsence : codeEvtoAnnule));

                // s'il existe des durées à annuler sur cet évènement
                double nbHNorm = evtDureeAnnule != null ? Math.Round(evtDureeAnnule.rDuree1, 2) + Math.Round(evtDureeAnnule.rDuree2, 2) + Math.Round(evtDureeAnnule.rDuree3, 2) : 0.0;
                // Each duration is rounded to 2 decimals before summing; a missing duration record
                // gives 0 for every figure here.
                double nbHabs = evtDureeAnnule != null ? Math.Round(evtDureeAnnule.rDuree, 2) : 0.0;
                // This is the total of the cancelled hours; the work-stoppage branch uses it to
                // prorate the net maintenance and net IJ amounts.
                double nbHJourneeMaintenue = nbHabs + nbHNorm;
                // The maintained hours are not rounded, unlike the durations above.
                double nbHMaintenue1 = evtDureeAnnule != null ? evtDureeAnnule.rDureeMaintenue1 : 0.0;
                double nbHMaintenue2 = evtDureeAnnule != null ? evtDureeAnnule.rDureeMaintenue2 : 0.0;
                // Nothing is reversed without a positive absence type and a duration record,
                // because every proration below reads the duration record.
                if (codeTypeAbsence > 0 && evtDureeAnnule != null)
                {
                    // Recherches des rubriques associées au type d'absence
                    int[] RubTCIJSSTravail = { 284, 285, 286 };
                    int[] RubTCIJSSRecherche = { 304, 305, 306 };
                    int[] RubTCIJSSHorsTravail = { 365, 366, 367 };
                    // This is the IJSS base rubric set; the switch further down picks one of its
                    // three groups by work-stoppage type.
                    int[] RubTPJHorsTravail = RubTCIJSSTravail.Concat(RubTCIJSSRecherche).Concat(RubTCIJSSHorsTravail).ToArray();
                    int[] listeRubMaintienNet = new int[] { 288 };
                    int[] listeRubAbsHSup = new int[] { 911, 912, 913, 914, 916, 917, 918, 919, 923, 924, 929, 936 };
                    int[] listeRubAbs = new int[] { 902, 903, 904, 905, 906, 907, 908, 909 };
                    int[] listeRubAbsFFJ = new int[] { 446, 447, 448, 646 };
                    int[] listeRubAutresResultats = new int[] { 1617, 1618, 1619, 1620, 1621, 1622 };
                    int rubMaintienBrut1 = 6482;
                    int rubMaintienBrut2 = 6483;
                    int rubMaintienBrutTJ = 6484;
                    int[] listeRubMaintienBrutTous = { rubMaintienBrut1, rubMaintienBrutTJ, rubMaintienBrut2 };
                    int rubMaintienBrutTJHeureSansAT1 = 1947;
                    int rubMaintienBrutTJHeureSansAT2 = 1953;
                    int rubMaintienBrutTJ1HeureSansAT = 1957;
                    int rubMaintienBrutTJ2HeureSansAT = 1972;
                    int rubMaintienBrutTJ3HeureSansAT = 1987;
                    int rubMaintienBrutRTT = 1989;
                    int[] listeRubMaintienBrutTJHeureSansAT = { rubMaintienBrutTJHeureSansAT1, rubMaintienBrutTJHeureSansAT2, rubMaintienBrutTJ1HeureSansAT,
                rubMaintienBrutTJ2HeureSansAT,rubMaintienBrutTJ3HeureSansAT,rubMaintienBrutRTT };
                    int[] listeRubMaintienBrutConventionnel = { 9006, 9007, 9008, 9012, 9013, 9014 };
                    // The combined list holds every rubric this method reads back from the rebuilt
                    // pay slip, and it is passed to CreerFichierBulletinReel for each month.
                    int[] listeRubAbsTotal = RubTPJHorsTravail
                                        .Concat(listeRubAbsHSup).Concat(listeRubAbsFFJ)
                                        .Concat(listeRubMaintienNet).Concat(listeRubAbs)
                                        .Concat(listeRubAutresResultats).Concat(listeRubMaintienBrutTous).Concat(listeRubMaintienBrutConventionnel).Concat(listeRubMaintienBrutTJHeureSansAT).ToArray();
                    // The set of every mapped work-stoppage type is used to total hours across all
                    // work-stoppage absence lines, not just those of the cancelled type.
                    HashSet<int> valeursEvenementATAbsence = new HashSet<int>(corresspondanceEvenementATAbsence.Values);

                    listePeriodeRegule = new List<DateTime>();
                    // The list gets the first day of each month from the cancelling event's start
                    // month to its end month, both included; for example, 15 March to 2 May gives
                    // 1 March, 1 April and 1 May.
                    for (DateTime periodeFormate = new DateTime(evt.DateDebut.Year, evt.DateDebut.Month, 1); periodeFormate <= new DateTime(evt.DateFin.Year, evt.DateFin.Month, 1); periodeFormate = periodeFormate.AddMonths(1))
                    {
                        listePeriodeRegule.Add(periodeFormate);
                    }

                    // Each header is stamped with the start of the period being calculated, while
                    // sPeriodeRegule holds the month being corrected.
                    string valTypePeriodeLigneStaRegul = BRIDATODate.DateTimeVersDateChaine(periodeCalcul.Debut.Value, BRIDATODate.Format.yyyyMMdd);

                    // Regularisation happens only when the event starts before the period being
                    // calculated; otherwise no header or element is created.
                    if (periodeCalcul.Debut > evt.DateDebut)
                    {
                        foreach (DateTime periode in listePeriodeRegule)
                        {
                            // The field sPeriodeRegule must be set before any element is added,
                            // because AjouterElementRegularisation builds its labels from it.
                            sPeriodeRegule = BRIDATODate.DateTimeVersDateChaine(periode, BRIDATODate.Format.yyyyMMdd);
                            // The rebuilt pay slip is kept in a field so that
                            // AjouterElementRegularisationCP can read the lines of the month being
                            // corrected.
                            bulRegularisation = FichierBulletin.CreerFichierBulletinReel(cnx, Contrat, new Periode(periode), false, listeRubAbsTotal);

                            // préparer les rubriques maintien de salaire
                            enregRRPaie= new BRIDATOEnrRegul_rappel_paie
                            {
                                iType = bEstUnCP || bIJSousConvention ? 11: 3,
                                sLibelle = "Annulation " + (typeATAbsence > 0 ? "arrêt de travail" : (bEstUnCP ? "CP" : (bIJSousConvention ? "CP Conv" : "évènement"))),
                                sCommentHeuresBul = "Régul. " + sPeriodeRegule + " absence",
                                sPeriode = valTypePeriodeLigneStaRegul,
                                sPeriodeRegul = sPeriodeRegule,
                                rNbHabs = 0,
                                rNbHabsHs = 0,
                                bAnnulationAt = true
                            };
                            // The header is saved first so that its idId can be read when the
                            // contract link and the elements are built; the elements attach to the
                            // header through the enregRRPaie field.
                            tableRegul.SauvegardeEnregistrement(enregRRPaie);
                            // One contract link is saved per month, pointing at the header just
                            // saved.
                            BRIDATOEnrRegul_rappel_contrat regulrappelContrat = new BRIDATOEnrRegul_rappel_contrat()
                            {
                                idRrp = enregRRPaie.idId,
                                idCtt = Contrat.idId
                            };
                            tableRegulContrat.SauvegardeEnregistrement(regulrappelContrat);
                            // Paid leave (code 1) and conventional IJ (code 7) reuse the same
                            // helper with two calls, which differ only in the third argument and
                            // the target rubric.
                            if (bEstUnCP)
                            {
                                // Each lookup returns null if the rebuilt pay slip has no line for
                                // that rubric.
                                FichierBulletinLigne ligneMaintienBrut1 = bulRegularisation.Table.Enregistrements.Where(_ => _.idRub == 9006).FirstOrDefault();
                                FichierBulletinLigne ligneMaintienBrut2 = bulRegularisation.Table.Enregistrements.Where(_ => _.idRub == 9007).FirstOrDefault();
                                FichierBulletinLigne ligneMaintienBrutTJ = bulRegularisation.Table.Enregistrements.Where(_ => _.idRub == 9008).FirstOrDefault();

                                // maintien sur les jours ouvrés
                                AjouterElementRegularisationCP(nbHabs, evtDureeAnnule, false, false
                                    , rubMaintienBrutTJHeureSansAT1, ligneMaintienBrut1, ligneMaintienBrut2, ligneMaintienBrutTJ);

                                // maintien sur jours ouvrés
                                AjouterElementRegularisationCP(nbHabs , evtDureeAnnule, true, false
                                    , rubMaintienBrutTJHeureSansAT2, ligneMaintienBrut1, ligneMaintienBrut2, ligneMaintienBrutTJ);
                            }
                            else if (bIJSousConvention)
                            {
                                FichierBulletinLigne ligneMaintienConventionnelBrut = bulRegularisation.Table.Enregistrements.Where(_ => _.idRub == 9012).FirstOrDefault();

                                FichierBulletinLigne ligneMaintienConventionnelHNSup1 = bulRegularisation.Table.Enregistrements.Where(_ => _.idRub == 9013).FirstOrDefault();
                                FichierBulletinLigne ligneMaintienConventionnelHNSup2 = bulRegularisation.Table.Enregistrements.Where(_ => _.idRub == 9014).FirstOrDefault();


                                // maintien sur les jours ouvrés
                                AjouterElementRegularisationCP(nbHabs, evtDureeAnnule, false, true
                                    , rubMaintienBrutTJ1HeureSansAT, ligneMaintienConventionnelBrut, ligneMaintienConventionnelHNSup1, ligneMaintienConventionnelHNSup2);

                                // maintien sur jours ouvrés
                                AjouterElementRegularisationCP(nbHabs, evtDureeAnnule, true, true
                                    , rubMaintienBrutTJ2HeureSansAT, ligneMaintienConventionnelBrut, ligneMaintienConventionnelHNSup1, ligneMaintienConventionnelHNSup2);
                            }
                            else
                            {
                                //calcul selon nombre d'heure
                                var lignesAbs = bulRegularisation.Table.Enregistrements.Where(_ => listeRubAbs.Contains(_.idRub) && _.rMt10 == codeTypeAbsence);
                                bool estForfaitJour = false;
                                // If no hourly absence line matches the type, the code falls back
                                // to flat-rate day lines, which store the type in rMt9 instead of
                                // rMt10.
                                if (!lignesAbs.Any())
                                {
                                    lignesAbs = bulRegularisation.Table.Enregistrements.Where(_ => listeRubAbsFFJ.Contains(_.idRub) && _.rMt9 == codeTypeAbsence);
                                    estForfaitJour= lignesAbs.Any();
                                }
                                // Absence lines carry negative amounts and hours, so both are
                                // negated to give positive totals to reverse.
                                double montantHNormales = lignesAbs.Sum(_ => -_.rMt3);
                                double nbHNormales = lignesAbs.Sum(_ => -_.rMt1);
                                if (nbHNormales > 0)
                                {
                                    // The amount is prorated to the cancelled hours; for example,
                                    // 14 hours worth 280 with 7 hours cancelled gives 140. If no
                                    // hours are found, the full amount is kept.
                                    montantHNormales = evtDureeAnnule.rDuree * montantHNormales / nbHNormales;
                                }

                                var lignesAbsHSupp = bulRegularisation.Table.Enregistrements.Where(_ => listeRubAbsHSup.Contains(_.idRub) && _.rMt10 == codeTypeAbsence);
                                double montantHSup = lignesAbsHSupp.Sum(_ => -_.rMt3);
                                double nbHsup = lignesAbsHSupp.Sum(_ => -_.rMt1);
                                if (nbHsup > 0)
                                {
                                    // Overtime absences are prorated the same way, using the three
                                    // extra durations of the cancelled event.
                                    montantHSup = (evtDureeAnnule.rDuree1 + evtDureeAnnule.rDuree2 + evtDureeAnnule.rDuree3) * montantHSup / nbHsup;
                                }

                                // The total uses the pay slip's hours before proration, so it
                                // works as the divisor for the net IJ share below.
                                double nbHTotal = nbHNormales + nbHsup;



                                // Mode 3 makes AjouterElementRegularisation store the per-hour
                                // rate, and any zero amount is skipped there.
                                AjouterElementRegularisation("absence", montantHNormales, evtDureeAnnule != null ? evtDureeAnnule.rDuree : 0.0, 1, 3);
                                AjouterElementRegularisation("absence heure sup.", montantHSup, evtDureeAnnule != null ? (evtDureeAnnule.rDuree1 + evtDureeAnnule.rDuree2 + evtDureeAnnule.rDuree3) : 0.0, 1, 3);

                                if (typeATAbsence > 0)
                                {
                                    int rubIJSSnet=0;
                                    int[] rubIJSS;
                                    // The work-stoppage type picks both the net IJ rubric and the
                                    // gross IJSS rubric group; any type not listed falls to the
                                    // first group.
                                    switch (typeATAbsence)
                                    {
                                        case 2:
                                        case 3:
                                        case 8:
                                            rubIJSSnet = rubMaintienBrut2;
                                            rubIJSS = RubTCIJSSRecherche;
                                            break;
                                        case 4:
                                        case 13:
                                        case 14:
                                        case 15:
                                        case 45:
                                            rubIJSSnet = rubMaintienBrutTJ;
                                            rubIJSS = RubTCIJSSHorsTravail;
                                            break;
                                        default:
                                            rubIJSSnet = rubMaintienBrut1;
                                            rubIJSS = RubTCIJSSTravail;
                                            break;
                                    }
                                    // The count covers hours from absence lines of every
                                    // work-stoppage type, using flat-rate lines when the fallback
                                    // above was taken. The (int) cast truncates rMt10.
                                    double mgHorsIJSSAvecAbs =
                                        bulRegularisation.Table.Enregistrements.Where
                                            (_ => (estForfaitJour ? listeRubAbsFFJ : listeRubAbs).Contains(_.idRub) && valeursEvenementATAbsence.Contains((int)_.rMt10))
                                            .Sum(_ => -_.rMt1) +
                                        bulRegularisation.Table.Enregistrements.Where
                                            (_ => listeRubAbsHSup.Contains(_.idRub) && valeursEvenementATAbsence.Contains((int)_.rMt10))
                                            .Sum(_ => -_.rMt1);

                                    var lignesMaintienNet = bulRegularisation.Table.Enregistrements.Where(_ => listeRubMaintienNet.Contains(_.idRub));
                                    double montantMaintienNet = lignesMaintienNet.Sum(_ => -_.rMt3);
                                    if (mgHorsIJSSAvecAbs > 0)
                                    {
                                        // The net maintenance is prorated as cancelled hours over
                                        // all work-stoppage hours; for example, 300 over 20 hours
                                        // with 5 cancelled gives 75.
                                        montantMaintienNet = nbHJourneeMaintenue * montantMaintienNet / mgHorsIJSSAvecAbs;
                                    }
                                    AjouterElementRegularisation("maintien au net ", montantMaintienNet, 0, 1, 1);

                                    // The montantMaintienNet variable is reused for the net IJ
                                    // amount, which has no relation to the maintenance amount
                                    // above.
                                    var lignesIJ = bulRegularisation.Table.Enregistrements.Where(_ => _.idRub == rubIJSSnet); ;
                                    montantMaintienNet = lignesIJ.Sum(_ => -_.rMt3);
                                    if (nbHTotal > 0)
                                    {
                                        // The net IJ share uses the pay slip's hours of the
                                        // cancelled type, not the work-stoppage total.
                                        montantMaintienNet = nbHJourneeMaintenue * montantMaintienNet / nbHTotal;
                                    }
                                    // récup de la rubrique IJ net 
                                    AjouterElementRegularisation("versement IJ Net ", montantMaintienNet, 0, 2, 1);
                                    

                                    // IJ brut spécifiques ----------------
                                    var lignesIJBrute = bulRegularisation.Table.Enregistrements.Where(_ => rubIJSS.Contains(_.idRub));
                                    // rMt1 of the IJSS lines is summed as the divisor for the rate
                                    // applied to the indemnified days below; a zero total skips
                                    // the IJSS reversal.
                                    double montantIJ = lignesIJBrute.Sum(_ => -_.rMt1);
                                    // traitement par jour car versé au prorata des absences
                                    if (montantIJ != 0)
                                    {
                                        // The indemnified days are summed over the treated-event
                                        // records of the cancelled event and contract, filtered on
                                        // the month number only.
                                        int nbjrIndem = tableEvenementTraite.RecupererParFiltre(new BRIDATOEnrEvenement_traite
                                        {
                                            idEvts = evtoAnnule.idId,
                                            idCtt = Contrat.idId,
                                            iPeriode = periode.Month
                                        }).Sum(et => et.iNbJrIndem);
                                        // The daily rate is the total amount over the total base;
                                        // for example, 300 over 10 gives 30 a day, so 4
                                        // indemnified days give 120.
                                        montantIJ = nbjrIndem * lignesIJBrute.Sum(_ => -_.rMt3) / montantIJ;
                                        AjouterElementRegularisation("IJSS ", montantIJ, nbjrIndem, 1, 3);
                                    }
                                    // Maintien brut sur journee
                                    var lignesAbsTotal = bulRegularisation.Table.Enregistrements
                                        .Where(_ => listeRubAbs.Concat(listeRubAbsHSup).Contains(_.idRub));
                                    // The rate is the total amount over the total hours across
                                    // every absence line, normal and overtime; if those lines hold
                                    // no hours, the rate is zero and no maintenance is reversed.
                                    double nbHAbsTotal = lignesAbsTotal.Sum(_ => _.rMt1);
                                    double tauxMaintienBrut = nbHAbsTotal != 0 ? lignesAbsTotal.Sum(_ => _.rMt3) / nbHAbsTotal : 0.0;
                                    //maintien 1m
                                    if (nbHMaintenue1 != 0)
                                    {
                                        // The amount is the hourly rate times the maintenance
                                        // percentage times the maintained hours; for example, 20 ×
                                        // 90% × 7 gives 126. It is saved as -126 on -7 hours, so
                                        // the stored rate is 18.
                                        double mgFiche = tauxMaintienBrut * (evtDureeAnnule.rMaintienTaux1 / 100d) * nbHMaintenue1;
                                        AjouterElementRegularisation("maintien de salaire " + evtDureeAnnule.rMaintienTaux1.ToString() + "%", -mgFiche, -nbHMaintenue1, 1, 3);
                                    }
                                    //maintien 2m
                                    if (nbHMaintenue2 != 0)
                                    {
                                        // The second maintenance band follows the same formula
                                        // with its own percentage and hours.
                                        double mgFiche = tauxMaintienBrut * (evtDureeAnnule.rMaintienTaux2 / 100d) * nbHMaintenue2;
                                        AjouterElementRegularisation("maintien de salaire " + evtDureeAnnule.rMaintienTaux2.ToString() + "%", -mgFiche, -nbHMaintenue2, 1, 3);
                                    }


                                }
                            }
                        }
                    }
                }

                // The three regularisation tables are reloaded whenever the cancelled event was
                // found, even when no month was regularised.
                tableRegul.RecupererTous();
                tableRegulContrat.RecupererTous();
                tableElementRegul.RecupererTous();
            }
        }

        /// <summary>
        /// The element is added to the header in enregRRPaie and labelled with sPeriodeRegule, so a
        /// header for the current month must be saved before this is called.
        /// </summary>
        internal void AjouterElementRegularisation(string libelle, double montant, double nbHAbs = 0,
            int type = 1, int ModeCalcul = 1)
        {
            // A zero amount creates no element, so prorations that end at 0 add nothing.
            if (montant != 0.0)
            {
                // The rate is set only in mode 3 with a nonzero base, as the amount over the base
                // rounded to 4 decimals; for example, 140 over 7 hours gives 20. In every other
                // case it is 0.
                BRIDATOEnrElement_regul_rappel element = new BRIDATOEnrElement_regul_rappel()
                {
                    idRrp = enregRRPaie.idId,
                    iType = type,
                    iModeCalcul = ModeCalcul,
                    sLibelle = "Régul. " + sPeriodeRegule + " " + libelle,
                    rMontant = montant,
                    rBase = nbHAbs,
                    rTaux = nbHAbs!=0 && ModeCalcul ==3 ? Math.Round(montant / nbHAbs, 4) : 0,
                    sTypePrime = "001",
                    sTypeRevenuBrut = "01"
                };
                // Each element is saved as soon as it is built.
                tableElementRegul.SauvegardeEnregistrement(element);
            }
        }


    }
}
