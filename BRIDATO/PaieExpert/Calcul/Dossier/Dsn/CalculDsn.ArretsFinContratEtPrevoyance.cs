/*
 * Builds the DSN records that come from payroll data for one declaration: net income elements per
 * payment, work stoppages with an optional therapeutic part-time block, suspensions, contract-end
 * details, notice periods and provident-fund affiliations. Most loaders read payroll entities such
 * as contracts, events, bulletins and employees, then save a row into a table held by
 * donneesDsn.ContexteDossier. ChargerFinContrat only fills the record it is given, and the
 * affiliation methods return a record to the caller without saving it. ChargerArretTravail must
 * save the stoppage before it calls ChargerTempsPartielTherapeutique, which links its row to that
 * stoppage. The affiliation code also updates two instance fields, the cached beneficiary list and
 * the technical-id counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Calcul.Delphi;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BridatoDsn.Contexte.Dossier;
using BridatoDsn.Entites.Autres.Dsn;
using BridatoDsn.Metier;
using DateUtils = BRIDATO.Util.BRIDATODate;

using BRIDATOEnrEtablissement = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEtablissement;
using BRIDATOTableEtablissement = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableEtablissement;
using BRIDATOTablePreavis = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTablePreavis;
namespace BRIDATO.PaieExpert.Calcul.Dossier.Dsn
{
    /// <summary>
    /// Calcul des rubriques d'une DSN
    /// </summary>
    public sealed partial class CalculDsn : TraitementDsn
    {
        /// <summary>
        /// Creates one net-income element for each type value configured for S21.G00.58.003 and
        /// fills its amount through the grouping engine. It keeps the element only when the amount
        /// is non-zero or the type is "03".
        /// </summary>
        private void ChargerEltRevenuNet(IARegroupementDsn iaRegroupement, BRIDATOEnrVersement versement, BRIDATOEnrContrat contratPaie, FichierBulletin fichierBulletinPaie, StringBuilder commentaires)
        {
            // The regularisation period comes from the first bulletin line and the contract entry
            // and exit dates. The bulletin must hold at least one line, and the period's Debut and
            // Fin must both have values, because the loop below reads .Value.
            Periode periode = ObtenirDateRegulDSN(fichierBulletinPaie.Table.Enregistrements.FirstOrDefault().dDateDeb, fichierBulletinPaie.Table.Enregistrements.FirstOrDefault().sPeriodeRegul, contratPaie.DateEntree, contratPaie.DateSortie);
            foreach (var sType in GetValeursRubriques("S21.G00.58.003"))
            {
                // The dates are rebuilt on every pass because the "03" case can blank them for one
                // type only.
                String dateDebut = DateUtils.DateTimeVersDateChaine(periode.Debut.Value);
                String dateFin = DateUtils.DateTimeVersDateChaine(periode.Fin.Value);
                // For type "03", when the payment date equals the period end date as a string,
                // both dates are sent empty. Other types, and type "03" paid on another date, keep
                // the period dates.
                if (sType == "03" && versement.dDate == dateFin)
                {
                    dateDebut = "";
                    dateFin = "";
                }

                BRIDATOEnrElt_revenu_net net = new BRIDATOEnrElt_revenu_net
                {
                    idVer = versement.idId,
                    sType = sType,
                    rMttCalc = 0,
                    dDateDeb = dateDebut,
                    dDateFin = dateFin
                };

                // CalculerRegroupements receives net by ref and sets rMttCalc from the S21.G00.58
                // groupings for the "#"+type key, based on the period start. Any errors are added
                // to commentaires, together with the payment number, contract number and employee
                // number.
                AjouterErreur(iaRegroupement.CalculerRegroupements(ref net, donneesDsn.ContexteDossier.TableEltRevenuNet, periode.Debut.Value, "S21.G00.58", "#" + sType),
                    commentaires,
                    "Erreurs rencontrées lors du calcul du revenu net " + sType + ", " +
                    $"du versement {versement.iNumero}, du contrat {contratPaie.sNumContrat} " +
                    "du salarié " + contratPaie.oSalarie.sMatricule);

                // A zero amount is skipped, except for type "03", which is always saved. For
                // example, type "01" at 0 is dropped, while type "03" at 0 is still stored.
                if (net.rMttCalc != 0 || sType == "03")
                {
                    donneesDsn.ContexteDossier.TableEltRevenuNet.SauvegardeEnregistrement(net);
                }
            }
        }

        /// <summary>
        /// Builds and saves one work-stoppage declaration from a payroll event. It returns straight
        /// away for null declarations and DDTF signalling.
        /// </summary>
        private void ChargerArretTravail(BRIDATOEnrDsn dsn, BRIDATOEnrEvenements evtPaie, BRIDATOEnrContrat ctt, BRIDATOEnrParam_evenement paramEvt, BRIDATOTableEtablissement tableEtablissement, Periode periodeCalcul)
        {
            if (dsn.sNature.In(NatureDsnExtension.EnChaine(NatureDsn.Neant), NatureDsnExtension.EnChaine(NatureDsn.SignalementDDTF)))
            {
                return;
            }

            String motifArretTravail = String.Empty;

            // Event codes 17 to 20 are therapeutic part-time work. For these the expected end date
            // comes from dDateFinPrev instead of dDateFin, and a part-time block is added after
            // the save.
            bool contratATempsTherapeutique = evtPaie.sEtCode.In("17", "18", "19", "20");

            // Maps the payroll event code to the DSN stoppage reason. Any code not listed leaves
            // the reason as an empty string and is still saved.
            switch (evtPaie.sEtCode)
            {
                case "4":
                    motifArretTravail = "01"; //Maladie clause de complément de salaire 
                    break;
                case "9":
                    motifArretTravail = "02"; //Maternité 
                    break;
                case "10":
                    motifArretTravail = "03"; //Paternité Accueil de l'enfant 
                    break;
                case "11":
                    motifArretTravail = "04"; //Adoption 
                    break;
                case "12":
                    motifArretTravail = "05"; //Maladie hors cns 
                    break;
                case "13":
                    motifArretTravail = "06"; //Accident du travail 
                    break;
                case "14":
                    motifArretTravail = "07"; //Maladie professionelle 
                    break;
                case "16":
                    motifArretTravail = "09"; //Maternité clause de complément de salaire 
                    break;
                case "17":
                    motifArretTravail = "15";
                    break;
                case "18":
                    motifArretTravail = "16";
                    break;
                case "19":
                    motifArretTravail = "17";
                    break;
                case "20":
                    motifArretTravail = "18";
                    break;
                case "119":
                    motifArretTravail = "19";
                    break;
                case "127":
                    motifArretTravail = "20";
                    break;
                case "125":
                    motifArretTravail = "99"; // Autre absence
                    break;
                default:
                    break;
            }

            // The accident date is filled only for reason "06", which comes from event code 13.
            // For every other reason it is empty.
            BRIDATOEnrDeclaration_arret_travail dat = new BRIDATOEnrDeclaration_arret_travail
            {
                idId = 0,
                idSal = ctt.oSalarie.idId,
                dDateDjtp = evtPaie.dDateDernierJourTravail,
                dDateFinPrev = contratATempsTherapeutique ? evtPaie.dDateFinPrev : evtPaie.dDateFin,
                sMotifDeb = motifArretTravail,
                idDsn = dsn.idId,
                dDateAccident = (motifArretTravail == "06") ? evtPaie.dDateDeb : ""
            };

            // Subrogation dates and the paying bank are set only when the event is subrogated.
            if (evtPaie.bSubrogation)
            {
                dat.bSubrogation = true;
                dat.dDateDebSub = evtPaie.dDateDebSubro;
                dat.dDateFinSub = evtPaie.dDateFinSubro;

                //Nouvelle façon de récupérer l'ordre au traitement, en passant maintenant par le SIC.
                if (paramEvt.idBqe != 0 && paramEvt.iEtabPaiements != 0)
                {
                    // A bank id missing from dicoIdsBqeEtaPaieToBqe leaves dat.idBqe unset, with
                    // no error.
                    if (dicoIdsBqeEtaPaieToBqe.ContainsKey(paramEvt.idBqe))
                    {
                        dat.idBqe = this.dicoIdsBqeEtaPaieToBqe[paramEvt.idBqe];
                    }

                    BRIDATOEnrEtablissement etablissement = tableEtablissement.SelectUnEnregistrement(paramEvt.iEtabPaiements);
                    // The SIRET is the SIREN followed by the NIC, joined as strings.
                    dat.sSiretCent = etablissement.sSiren + etablissement.sNic;
                }
                else
                {
                    //Pour l'ordre : on prend le numéro compta de la banque du contact n°01
                    BRIDATOEnrContact contactPourIJ = new BRIDATOTableContact(cnx).RecupererParEtablissement(ctt.oEtablissement.idId).FirstOrDefault(c => c.sType == ContactPourIJ);
                    // If the establishment has no contact of type ContactPourIJ, no bank is set.
                    if (contactPourIJ != null)
                    {
                        if (dicoIdsBqeEtaPaieToBqe.ContainsKey(contactPourIJ.idBqe))
                        {
                            dat.idBqe = this.dicoIdsBqeEtaPaieToBqe[contactPourIJ.idBqe];
                        }
                    }
                }
            }

            // Only the resumption signalling (nature 04, which CorrectiveAnnule names) and a corrective
            // declaration (CorrectiveCorrige) carry the return-to-work date and reason.
            if (dsn.sNature == NatureDsnExtension.EnChaine(NatureDsn.CorrectiveAnnule) || dsn.sNature == NatureDsnExtension.EnChaine(NatureDsn.CorrectiveCorrige))
            {
                dat.dDateFin = evtPaie.dDateReprise;
                dat.sMotifFin = evtPaie.sMotifReprise;
            }

            // The save must happen before ChargerTempsPartielTherapeutique, because the part-time
            // row is linked through dat.idId.
            donneesDsn.ContexteDossier.TableDeclarationArretTravail.SauvegardeEnregistrement(dat);

            if (contratATempsTherapeutique)
            {
                ChargerTempsPartielTherapeutique(dat, evtPaie, ctt, periodeCalcul);
            }
        }

        /// <summary>
        /// Copies contract-end fields from the payroll contract onto the declared contract. The
        /// caller is responsible for saving it.
        /// </summary>
        private static void ChargerFinContrat(BRIDATOEnrDeclaration_contrat declCnt, BRIDATOEnrContrat cntPaie)
        {
            declCnt.dDateFin = cntPaie.dDateSortie;
            declCnt.sMotifRupture = cntPaie.sMotifFin;
            declCnt.dDateNotifRupture = cntPaie.dDateNotifRupture;
            declCnt.dDateSignRupture = cntPaie.dDateSignatureRupture;
            declCnt.dDateEngLicenc = cntPaie.dDateProcedLicen;
            declCnt.dDateDjtp = cntPaie.dDateDerJrTvlFc;
            // Each flag-like field below is set to ContactPourIJ when the condition is true and to
            // an empty string otherwise. bTransaction is true only when sTransaction equals
            // ContactPourIJ.
            declCnt.bTransaction = cntPaie.sTransaction == ContactPourIJ;
            // The notice month count is sent in one of two fields depending on the break reason.
            // Reason "026" fills rNbMoisCsp and reason "114" fills rNbMoisPreavis. Any other
            // reason sets both to 0.
            declCnt.rNbMoisCsp = declCnt.sMotifRupture == "026" ? cntPaie.iNbMoisPreavis : 0;
            declCnt.rIndemnPreavis = cntPaie.rIndemnPreavis;
            declCnt.sStatutPart = cntPaie.sStatutParticulier;
            declCnt.sMaintienAffiliation = cntPaie.bMaintientAffi ? ContactPourIJ : "";
            declCnt.sModaliteFinUsage = cntPaie.sModaliteFin;
            declCnt.rNbMoisPreavis = declCnt.sMotifRupture == "114" ? cntPaie.iNbMoisPreavis : 0;
            // The leave balance is copied only when it is non-zero or the old-age risk scheme is
            // "136". Otherwise the field keeps whatever value it already had.
            if (cntPaie.rSoldeCongeNonpris != 0 || cntPaie.sRisqueRegimeVieill == "136")
            {
                declCnt.rSoldeCongesAcqNonPris = cntPaie.rSoldeCongeNonpris;
            }
            // Keeps the first six characters of the exit date, which is the year and month for a
            // yyyyMMdd string, and adds ContactPourIJ. An empty exit date gives an empty value,
            // and a non-empty date shorter than six characters would make Substring throw.
            declCnt.sMoisDsnDerElemsDeclFctu = String.IsNullOrEmpty(cntPaie.dDateSortie) ? "" : cntPaie.dDateSortie.Substring(0, 6) + ContactPourIJ;

            declCnt.sRefusPropositionCdi = cntPaie.bRefusCdi ? ContactPourIJ : "";
        }

        /// <summary>
        /// Copies the contract's notice periods into the DSN context, linking each one to this
        /// declaration and to its contract.
        /// </summary>
        private void ChargerPreavis(BRIDATOEnrDsn dsn, BRIDATOEnrContrat cttPaie)
        {
            // Null declarations carry no notice periods, so this block is not built for them.
            if (dsn.sNature == NatureDsnExtension.EnChaine(NatureDsn.Neant))
            {
                return;
            }

            BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrPreavis[] enrPreavis = new BRIDATOTablePreavis(cnx).RecupererParContrat(cttPaie.idId);
            if (enrPreavis.Length == 0)
            {
                return;
            }

            List<BridatoDsn.Contexte.Dossier.BRIDATOEnrPreavis> listPreavis = new List<BridatoDsn.Contexte.Dossier.BRIDATOEnrPreavis>();
            // Two records are treated as the same notice when either their start date or their end
            // date matches a record already kept. Only the first of them is kept.
            foreach (BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrPreavis preavisPaie in enrPreavis)
            {
                // Le preavis du contrat primitif et du contrat de reference sont idemntique.
                if (!listPreavis.Any(p => p.dDateDeb == preavisPaie.dDateDeb || p.dDateFin == preavisPaie.dDateFin))
                {
                    listPreavis.Add(new BridatoDsn.Contexte.Dossier.BRIDATOEnrPreavis
                    {
                        sType = preavisPaie.sType,
                        dDateDeb = preavisPaie.dDateDeb,
                        dDateFin = preavisPaie.dDateFin,
                        idDsn = dsn.idId,
                        idCt = preavisPaie.idCtt
                    });
                }
                if (listPreavis.Count > 0)
                {
                    donneesDsn.ContexteDossier.TablePreavis.SauvegardeEnregistrements(listPreavis.ToArray());
                }
            }
        }

        /// <summary>
        /// Builds and saves one suspension declaration from a payroll event. It skips null
        /// declarations and DDTF signalling.
        /// </summary>
        private void ChargerSuspension(BRIDATOEnrDsn dsn, BRIDATOEnrEvenements evtPaie, int idContrat)
        {
            if (dsn.sNature.In(NatureDsnExtension.EnChaine(NatureDsn.Neant), NatureDsnExtension.EnChaine(NatureDsn.SignalementDDTF)))
            {
                return;
            }

            // Maps payroll event codes to DSN suspension reasons, and several codes can share one
            // reason, such as 22, 23 and 24 all giving "501". The dictionary is rebuilt on every
            // call.
            Dictionary<String, String> dictionaryMotifSusp = new Dictionary<string, string>
            {
                {"22", "501"}, // Grève
                {"23", "501"}, // Grève
                {"24", "501"}, // Grève
                {"26", "601"}, // CSS maladie sans clause
                {"27", "602"}, // CSS AT
                {"29", "603"}, // CSS paternité
                {"30", "608"},
                {"32", "637"},
                {"33", "645"},
                {"35", "652" }, // Obsèques d'un enfant
                {"36", "654"}, // Obsèques d'un frère ou d'une soeur
                {"70", "112"}, // FCT : Formation continue
                {"71", "114"}, // FCT : Formation Profesionnelle certifiante
                {"72", "116"},
                {"77", "653" }, // Evenement familial autre
                {"45", "611"},
                {"46", "612"},
                {"47", "615"}, // adoption
                {"49", "618" },
                {"48", "617" },
                {"51", "621"}, // maladie maternité payé 100%
                {"53", "626"}, // Préretraite d'entreprise
                {"54", "627"}, // arrêt de longue durée
                {"55", "628"}, // COngé sabbatique
                {"56", "630"},
                {"57", "631"}, // Décès conjoint
                {"58", "632"}, // maladie enfant
                {"59", "633"}, // Décae d'un parent au premier degré
                {"60", "634"}, // maladie conjoint
                {"61", "635" }, // Naissance d'un enfant
                {"62", "636" }, // maternité clause complémentaire 100%
                {"68", "651"}, //mariage d'un enfant
                {"63", "638"}, //Mariage ou PACS du salarié
                {"43", "607"}, //GabSTheraTempsPartiel
                {"64", "639"}, //TempsPreRetraite progressive
                {"69", "680"}, // Aut modalités partages de cong
                {"67", "650"}, // GabsTheraTemp plein
                {"42", "604"},
                {"31", "610"}, // medecine du travail
            };

            String motifSusp = "";
            // An unmapped event code leaves the reason empty, but the suspension is still saved.
            if (dictionaryMotifSusp.TryGetValue(evtPaie.sEtCode, out var motif))
            {
                motifSusp = motif;
            }

            double nbJourOuvre = 0;
            // The working-day count is computed only for reasons "607" and "650". It uses the
            // contract and the event's start and end dates and hours, through cnxDia. For every
            // other reason it stays 0.
            if (motifSusp == "607" || motifSusp == "650")
            {
                nbJourOuvre = new BRIDATO.PaieExpert.Metier.BRIDATOMetierHeuresTheoriques(cnxDia).CalculerNombreJourOuvre(idContrat,
                    DateUtils.DateChaineVersDateTime(evtPaie.dDateDeb),
                    DateUtils.DateChaineVersDateTime(evtPaie.dDateFin),
                    evtPaie.hHeureDeb, evtPaie.hHeureFin, true);
            }

            BRIDATOEnrDeclaration_suspension_travail dst = new BRIDATOEnrDeclaration_suspension_travail
            {
                idId = 0,
                idCt = idContrat,
                dDateDeb = evtPaie.dDateDeb,
                dDateFin = evtPaie.dDateFin,
                sMotif = motifSusp,
                rNbJoususFrac = nbJourOuvre,
                idDsn = dsn.idId
            };

            donneesDsn.ContexteDossier.TableDeclarationSuspensionTravail.SauvegardeEnregistrement(dst);
        }

        /// <summary>
        /// Builds the therapeutic part-time row linked to a saved stoppage. Its dates are clipped
        /// to the calculation period, and its amount is summed from bulletin lines.
        /// </summary>
        private void ChargerTempsPartielTherapeutique(BRIDATOEnrDeclaration_arret_travail dat, BRIDATOEnrEvenements evtPaie, BRIDATOEnrContrat ctt, Periode periodeCalcul)
        {
            BRIDATOEnrTemps_partiel_thera temps_partiel_thera = new BRIDATOEnrTemps_partiel_thera
            {
                idId = 0,
                idDat = dat.idId,
                dDateDeb = evtPaie.DateDebut < periodeCalcul.Debut ? periodeCalcul.Debut.Value.ToString("yyyyMMdd") : evtPaie.dDateDeb,
                dDateFin = evtPaie.DateFin > periodeCalcul.Fin ? periodeCalcul.Fin.Value.ToString("yyyyMMdd") : evtPaie.dDateFin,
                rMontantCalc = 0,
                rMontantSaisi = null
            };

            // Builds the contract's bulletins for the period, keeping only rubrics 9070 to 9073 on
            // lines whose start date equals the event start. The results are grouped by the
            // MOIS_ANNEE tag.
            var liBulletins = FichierBulletin.CreerFichierBulletinComplet(cnx, ctt, periodeCalcul, false,
                    new List<int> { 9070, 9071, 9072, 9073 }, (l) => l.dDateDeb == evtPaie.dDateDeb)
                .GroupBy(f => f.oBalises["MOIS_ANNEE"])
                .Select(g => g.Value);

            double rMontantCalc = 0;
            // The amount is the sum of ValeurBase over every line of every bulletin kept. If no
            // bulletins are found, it stays 0.
            foreach (FichierBulletin fb in liBulletins)
            {
                rMontantCalc += fb.Table.Enregistrements.Sum(le => le.ValeurBase);
            }
            temps_partiel_thera.rMontantCalc = rMontantCalc;
            donneesDsn.ContexteDossier.TableTempsPartielThera.SauvegardeEnregistrement(temps_partiel_thera);
        }

        /// <summary>
        /// Looks for an affiliation with the same declared contract, contract-fund declaration,
        /// option and population. If none is found, it returns a new record with these four keys.
        /// The table is reloaded first with recupAll, so records saved earlier in the run are seen.
        /// </summary>
        private BRIDATOEnrAffiliation_prev RecupererOuCreerAffiliationPrevoyance(BRIDATOEnrDeclaration_contrat declContrat, BRIDATOEnrDeclaration_contrat_caisse declCntCaisse, string codeOption, string codePopulation)
        {
            donneesDsn.ContexteDossier.TableAffiliationPrev.recupAll();
            BRIDATOEnrAffiliation_prev affilPrev = donneesDsn.ContexteDossier.TableAffiliationPrev.enregistrements.
                FirstOrDefault(ap => ap.idDc == declContrat.idId && ap.idDcc == declCntCaisse.idId &&
                                     ap.sOption == codeOption && ap.sPopulation == codePopulation);
            if (affilPrev == null)
            {
                affilPrev = new BRIDATOEnrAffiliation_prev
                {
                    idDc = declContrat.idId,
                    idDcc = declCntCaisse.idId,
                    sOption = codeOption,
                    sPopulation = codePopulation
                };
            }
            return affilPrev;
        }

        /// <summary>
        /// Fills the beneficiary counts, the technical id and the dates of a provident affiliation,
        /// then returns it unsaved.
        /// </summary>
        private BRIDATOEnrAffiliation_prev ChargerAffiliationPrevoyance(BRIDATOEnrDeclaration_contrat declContrat, BRIDATOEnrDeclaration_contrat_caisse declCntCaisse,
            BRIDATOEnrSalarie salPaie, BRIDATOEnrAdhesion adhPaie, string natureDSN, string evtDecl, string dateDebAffil)
        {
            BRIDATOEnrAffiliation_prev affilPrev = RecupererOuCreerAffiliationPrevoyance(declContrat, declCntCaisse, adhPaie.sCodeOption, adhPaie.sCodePopulation);

            //On recupere la liste des ayant droit de toutes les personnes
            if (enregAyant_droit == null)
            {
                //On ne charge pas la liste une seul fois au début, car dans le cas ou il y a deux contrats sur la même DSN
                //On a deux fois les même salarié, donc pour les différencier il faut faire ça. 
                enregAyant_droit = new BRIDATOTableAyant_droit(this.cnx).enregistrements;
            }

            //On filtre sur les ayant_droit du salarié d'aujourdhui
            IEnumerable<BRIDATOEnrAyant_droit> ayantDroitsSalarie = enregAyant_droit.Where(ad => ad.idSal == salPaie.idId);

            // The child count comes from the employee record. The beneficiary counts come from the
            // beneficiary table, so the two can differ.
            affilPrev.iNbEnfant = salPaie.iNbEnfants;
            // Only spouses are counted as adult beneficiaries. iNbAd counts every beneficiary of
            // the employee, whatever the type.
            affilPrev.iNbAdAdulte = ayantDroitsSalarie.Where(ad => ad.Type == BRIDATOEnrAyant_droit.TypeAyantDroit.Conjoint).Count();
            affilPrev.iNbAd = ayantDroitsSalarie.Count();
            affilPrev.iNbAdAutre = ayantDroitsSalarie.Where(ad => ad.Type == BRIDATOEnrAyant_droit.TypeAyantDroit.AutreAyantDroit).Count();
            affilPrev.iNbAdEnfant = ayantDroitsSalarie.Where(ad => ad.Type == BRIDATOEnrAyant_droit.TypeAyantDroit.EnfantAyantDroit).Count();
            // idTechAffilPrev is an instance counter that grows by one on each call, across all
            // contracts. For example, if it is 4 before the call, this record gets "5".
            affilPrev.sIdTech = $"{++idTechAffilPrev}";

            // The start date is set only for a DDTF signalling with a new-contract-entry or
            // IJ-subrogation event. In every other case an existing record keeps its start date,
            // and a new one has none.
            if (natureDSN == NatureDsnExtension.EnChaine(NatureDsn.SignalementDDTF) &&
                (evtDecl == EvtDeclExtension.EnChaine(EvtDecl.NouvelleEntreeCt) || evtDecl == EvtDeclExtension.EnChaine(EvtDecl.IndemIjSubrogation)))
            {
                affilPrev.dDateDeb = dateDebAffil;
            }

            //On remet la date de fin a vide, dans le cas ou c'est un affiliation réalisé en DSN collectif.
            affilPrev.dDateFin = "";

            return affilPrev;
        }
    }
}
