/*
 * Builds a contract's DSN payment records (versements) from its payslip lines, then the child
 * records under each: remunerations, activities, bonuses, other gross income, net income, PAS
 * regularisations and liable bases. ChargerVersements splits the payslip file into groups, makes
 * one versement per group, lets IARegroupementDsn.CalculerRegroupements fill it by reference,
 * saves it, and then calls the child loaders in a fixed order. Each child loader creates empty
 * candidates for the type codes from GetValeursRubriques, has the grouping engine fill them, logs
 * errors to commentaires and saves only records that pass its keep rule. The grouping engine's
 * current payslip file is shared state: ChargerVersements sets it, ChargerPrimes narrows it per
 * attachment period and then restores it. Four reference tables are loaded into fields on first
 * use and reused by later calls.
 */
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Bulletin;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BridatoDsn.Contexte.Dossier;
using BridatoDsn.Entites.Dossier.Dsn;
using BridatoDsn.Metier;
using BRIDATO.PaieExpert.Calcul.Delphi;
using BRIDATO.Util;
using static BRIDATO.Util.BRIDATODate;
using BridatoDsn.Entites.Autres.Dsn;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Dsn
{
    public sealed partial class CalculDsn : TraitementDsn
    {
        /// <summary>
        /// Calcul des versements du contrat
        /// </summary>
        /// <param name="dsn">Dsn</param>
        /// <param name="declCnt">Objet déclaration de contrat</param>
        /// <param name="contratPaie">Objet contrat</param>
        /// <param name="periodeCalcul">Période de calcul</param>
        /// <param name="iaRegroupement">Pour les regroupements</param>
        /// <param name="nbVersementParSalarie">Pour le calcul du ie du versement</param>
        /// <param name="commentaires">Pour les regroupements</param>
        private void ChargerVersements(BRIDATOEnrDsn dsn, BRIDATOEnrDeclaration_contrat declCnt, BRIDATOEnrContrat contratPaie, Periode periodeCalcul, IARegroupementDsn iaRegroupement, Dictionary<long, int> nbVersementParSalarie, StringBuilder commentaires, string dateFinAnnulationEntree = "", bool oublie = false)
        {
            // The try only serves the finally below, so the cancellation check also runs after an
            // early return or an exception.
            try
            {
                // Other DSN natures get no versement at all, and none of the child loaders below
                // is reached for them.
                if (!dsn.sNature.In(NatureDsn.DSNMensuelle.EnChaine(), NatureDsn.DSNFin.EnChaine(), NatureDsn.Regularisation.EnChaine()))
                {
                    return;
                }
                // Payslip lines of the period are grouped by regularisation period and contract
                // id, and each group becomes one versement: a normal month and one recalled month
                // give two versements.
                var fichiersBulletin = FichierBulletin.CreerFichierBulletinComplet(cnx, contratPaie, periodeCalcul).GroupBy(lb => lb.sPeriodeRegul + ";" + lb.idCtt.ToString()).Select(g => g.Value);
                foreach (FichierBulletin fichierBulletinPaie in fichiersBulletin)
                {
                    // The counter is keyed by employee and kept by the caller across contracts, so
                    // numbering carries on: if the employee already has 2 versements, this one
                    // gets number 3.
                    nbVersementParSalarie[declCnt.idSal] = nbVersementParSalarie.ContainsKey( declCnt.idSal) ? nbVersementParSalarie[declCnt.idSal] + 1 : 1;
                    var premiereLigneBulletin = fichierBulletinPaie.Table.Enregistrements.FirstOrDefault();
                    // The date is the period end when oublie is set, otherwise the payment date of
                    // the group's first line; sIdTauxPas uses First, so each group must hold a
                    // rubric 5105 line or First throws. Amounts start at zero and are filled by
                    // the grouping engine below.
                    var versement = new BRIDATOEnrVersement
                    {
                        idCt = declCnt.idCt,
                        idDsn = dsn.idId,
                        dDate = oublie ? periodeCalcul.Fin.Value.DateTimeVersDateChaine() : premiereLigneBulletin.dDateRegl,
                        rNetFiscalCalc = 0,
                        iNumero = nbVersementParSalarie[declCnt.idSal],
                        rNetVerseCalc = 0,
                        rTauxPas = 0,
                        sTypeTauxPas = "99",
                        sIdTauxPas = fichierBulletinPaie.Table.Enregistrements.First(lb => lb.idRub == 5105).sIdPas,
                        rMttPas = 0,
                        rMttNonImposableCalc = 0,
                        rMttAbattementFiscalCalc = 0,
                        rMttSoumisPasCalc = 0,
                        rNetFiscalPotentiel = 0,
                        bCopieVers = false,
                        sMoisRattacheFctu = dsn.sNature == NatureDsn.DSNFin.EnChaine() ? ContactPourIJ : null
                    };

                    // These four tables are loaded once into fields and then reused by every later
                    // group and call.
                    if (enregAdhesion == null)
                    {
                        enregAdhesion = new BRIDATOTableAdhesion(cnx).enregistrements;
                    }
                    if (enregInfo_paiement == null)
                    {
                        enregInfo_paiement = new BRIDATOTableInfo_paiement(cnx).enregistrements;
                    }
                    if (enregContrat_adhesion_ligne == null)
                    {
                        enregContrat_adhesion_ligne = new BRIDATOTableContrat_adhesion_ligne(cnx).enregistrements;
                    }
                    if (enregAdhesion_ligne == null)
                    {
                        enregAdhesion_ligne = new BRIDATOTableAdhesion_ligne(cnx).enregistrements;
                    }
                    // Organisms whose payment info is flagged bExclureDsn; the adhesions tied to
                    // them are grouped by iTypeOps below.
                    var orgIdExclus = enregInfo_paiement.Where(ip => ip.bExclureDsn == true).Select(ip => ip.idOrg).Distinct();
                    
                    var BRIDATOEnrAdhesionParTypeOps = enregAdhesion.Where(ea => orgIdExclus.Contains(ea.idOrg)).GroupBy(adh => adh.iTypeOps);
                    if (BRIDATOEnrAdhesionParTypeOps.Count() > 0) {
                        // The adjustment applies only when there are adhesions to excluded
                        // organisms and the group has a rubric 7422 line to correct.
                        var premiereLigneBulletinDSNAbatPrev = fichierBulletinPaie.Table.Enregistrements.Where(fb => fb.idRub == 7422).FirstOrDefault();
                        if (premiereLigneBulletinDSNAbatPrev != null) {
                            foreach(var g in BRIDATOEnrAdhesionParTypeOps)
                            {
                                
                                // Follows adhesion ids to adhesion lines, then to contract
                                // adhesion lines, and sums rMt6 of the payslip lines assigned
                                // (idAff) to those.
                                var adhExclusType = g.Select(a => a.idId); 
                                var adhLigneExclus = enregAdhesion_ligne.Where(al => adhExclusType.Contains(al.idAdh)).Select(adhl => adhl.idId);
                                var cttAdhLigneExclus =  enregContrat_adhesion_ligne.Where(cttal => adhLigneExclus.Contains(cttal.idAl)).Select(cttadhl => cttadhl.idId);
                                var mttCttAdhLigneExclus = fichierBulletinPaie.Table.Enregistrements.Where(fb => cttAdhLigneExclus.Contains(fb.idAff)).Sum(fb => fb.rMt6);

                                // Type 4 is taken off rMt7, types 1 to 3 off rMt8, and other types
                                // are left alone; e.g. rMt8 of 100 with 30 excluded becomes 70.
                                // This runs before the grouping so that the engine reads the
                                // reduced amounts.
                                switch (g.Key)
                                {
                                    case 4 :
                                        premiereLigneBulletinDSNAbatPrev.rMt7 = premiereLigneBulletinDSNAbatPrev.rMt7 - mttCttAdhLigneExclus;
                                        break;
                                    case 1 :
                                    case 2 :
                                    case 3 :
                                        premiereLigneBulletinDSNAbatPrev.rMt8 = premiereLigneBulletinDSNAbatPrev.rMt8 - mttCttAdhLigneExclus;
                                        break;
                                }
                            }
                        }
                    }
                    // Points the grouping engine at this group's lines; ChargerPrimes narrows this
                    // file and then resets it to the same group.
                    iaRegroupement.SpecifierFichierBulletin(fichierBulletinPaie);
                    var erreursCalculVersement = iaRegroupement.CalculerRegroupements(ref versement, donneesDsn.ContexteDossier.TableVersement, periodeCalcul.Debut.Value);
                    AjouterErreur(erreursCalculVersement, commentaires, "Erreurs rencontrées lors du calcul du versement {0}, ".FormatAvec(versement.iNumero) +
                        "du contrat {0} du salarié {1}".FormatAvec(contratPaie.idId, contratPaie.oSalarie.sMatricule));
                    // dans le cas de l'annulation d'une déclaration d'entrée, il ne faut pas envoyer d'elements d'upp
                    if (dateFinAnnulationEntree != "")
                    {
                        // The reset comes after CalculerRegroupements, since running it earlier
                        // would let the grouping fill these amounts again.
                        versement.rMttPas = 0;
                        versement.rMttSoumisPasCalc = 0;
                        versement.rNetFiscalCalc = 0;
                        versement.rTauxPas = 0;
                        versement.rMttAbattementFiscalCalc = 0;
                        versement.rMttNonImposableCalc = 0;
                    }
                    // The versement is saved before its child records, each of which is linked to
                    // it through versement.idId.
                    donneesDsn.ContexteDossier.TableVersement.SauvegardeEnregistrement(versement);
                    // Remunerations come before the other children because ChargerPrimes leaves
                    // the engine on this whole group again when it ends.
                    ChargerRemunerations(iaRegroupement, versement, contratPaie, fichierBulletinPaie, commentaires, dsn.sNature);
                    ChargerPrimes(iaRegroupement, versement, contratPaie, fichierBulletinPaie, commentaires);
                    ChargerAutresEltsRevenuBrut(iaRegroupement, versement, contratPaie, fichierBulletinPaie, commentaires);
                    ChargerEltRevenuNet(iaRegroupement, versement, contratPaie, fichierBulletinPaie, commentaires);
                    ChargerRegularisationPAS(dsn, fichierBulletinPaie, versement, contratPaie, dateFinAnnulationEntree != "");
                    // The liable bases use the period that ObtenirDateRegulDSN derives from the
                    // first line's start date, regularisation period and the contract's entry and
                    // exit dates.
                    ChargerBasesAssujetties(iaRegroupement, dsn, ObtenirDateRegulDSN(premiereLigneBulletin.dDateDeb,
                        premiereLigneBulletin.sPeriodeRegul,
                        contratPaie.DateEntree,
                        contratPaie.DateSortie), versement, contratPaie, declCnt, commentaires, fichierBulletinPaie);
                }
            }
            finally
            {
                // Runs even when an exception is in flight; if cancellation was requested, the
                // OperationCanceledException replaces that exception.
                if (cancellationToken.IsCancellationRequested)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                }
            }
        }
        /// <summary>
        /// Calcul des rémunérations pour le versement en cours
        /// </summary>
        /// <param name="iaRegroupement">Pour les regroupements</param>
        /// <param name="fichierBulletinPaie">Bulletin correspondant au versement en cours</param>
        /// <param name="commentaires">Pour le regroupement</param>
        /// <param name="natureDSN">Nature de DSN</param>
        private void ChargerRemunerations(IARegroupementDsn iaRegroupement, BRIDATOEnrVersement versement, BRIDATOEnrContrat contratPaie, FichierBulletin fichierBulletinPaie, StringBuilder commentaires, string natureDSN)
        {
            // The remuneration period comes from the first line only, so every remuneration of one
            // versement gets the same start and end dates.
            var premiereLigneBulletin = fichierBulletinPaie.Table.Enregistrements.FirstOrDefault();
            Periode periodeCalcul = ObtenirDateRegulDSN(premiereLigneBulletin.dDateDeb, premiereLigneBulletin.sPeriodeRegul, contratPaie.DateEntree, contratPaie.DateSortie);
            // One candidate remuneration per configured type code; the grouping engine is asked
            // for the S21.G00.51 tag with the value "#" plus the type.
            var remunerationsCalculees = GetValeursRubriques("S21.G00.51.011");
            foreach (string typeRem in remunerationsCalculees)
            {
                var remuneration = new BRIDATOEnrRemuneration
                {
                    idVer = versement.idId,
                    dDateDeb = periodeCalcul.Debut.Value.DateTimeVersDateChaine(),
                    dDateFin = periodeCalcul.Fin.Value.DateTimeVersDateChaine(),
                    sType = typeRem,
                    rHSuppCalc = 0,
                    rMontantCalc = 0,
                    rFpTxRemPosStatutCalc = 0,
                    rTxCondCentNuclCalc = 0,
                    rTxMajResidCalc = 0
                };

                var erreursCalculRemuneration = iaRegroupement.CalculerRegroupements(ref remuneration, donneesDsn.ContexteDossier.TableRemuneration, periodeCalcul.Debut.Value, nomBalise: "S21.G00.51", valeurRubrique: "#" + typeRem);
                AjouterErreur(erreursCalculRemuneration, commentaires,
                  "Erreurs rencontrées lors du calcul de la rémunération " + typeRem + ", " +
                   "du versement #{0}, du contrat {1} ".FormatAvec(versement.iNumero, contratPaie.sNumContrat) +
                   "du salarié " + contratPaie.oSalarie.sMatricule);

                // A remuneration is kept when it has an amount or overtime, and types 001, 002,
                // 003 and 010 are kept even at zero.
                if (remuneration.rMontantCalc != 0 ||
                    remuneration.rHSuppCalc != 0 ||
                    remuneration.sType.In("001", "002", "003", "010"))
                {
                    // For an end-of-contract DSN only 001, 002 and 010 are saved: a type 003 with
                    // an amount of 50 is dropped there but kept in a monthly DSN.
                    if (natureDSN != NatureDsn.DSNFin.EnChaine() || remuneration.sType.In("001", "002", "010"))
                    {
                        // The saved record is assigned back so that the activities below link to
                        // it through its idId.
                        remuneration = donneesDsn.ContexteDossier.TableRemuneration.SauvegardeEnregistrement(remuneration);
                        ChargerActivites(remuneration, iaRegroupement, versement, contratPaie, commentaires);
                    }
                }
            }
        }
        /// <summary>
        /// Creates bonus records split by attachment period, with the grouping engine working on
        /// one period's lines at a time.
        /// </summary>
        private void ChargerPrimes(IARegroupementDsn iaRegroupement, BRIDATOEnrVersement versement, BRIDATOEnrContrat contratPaie, FichierBulletin fichierBulletinPaie, StringBuilder commentaires)
        {
            try
            {
                // Lines are grouped by attachment start, attachment end and original payment date;
                // each distinct triple gives its own set of bonuses carrying those three dates.
                var ficPrimesParPeriodeRatt =
                    fichierBulletinPaie.GroupBy(lb => (lb.dDateRatDeb, lb.dDateRatFin, lb.dDateVersOrigine));
                foreach (var periodeRatt in ficPrimesParPeriodeRatt)
                {
                    // Narrows the grouping engine to this period's lines, so that bonus amounts
                    // from different periods are not added together.
                    iaRegroupement.SpecifierFichierBulletin(periodeRatt.Value);

                    var premiereLigneBulletin = periodeRatt.Value.Table.Enregistrements.FirstOrDefault();
                    // The calculation period comes from the first line of this attachment group,
                    // not from the whole versement.
                    Periode periodeCalcul = ObtenirDateRegulDSN(premiereLigneBulletin.dDateDeb, premiereLigneBulletin.sPeriodeRegul, contratPaie.DateEntree, contratPaie.DateSortie);

                    var primesCalculees = GetValeursRubriques("S21.G00.52.001");
                    foreach (var typeExclusion in primesCalculees)
                    {
                        var prime = new BRIDATOEnrPrime
                        {
                            idVer = versement.idId,
                            sType = typeExclusion,
                            rMontantCalc = 0,
                            dDateDebRatt = periodeRatt.Key.Item1,
                            dDateFinRatt = periodeRatt.Key.Item2,
                            dDateVersOrigine = periodeRatt.Key.Item3
                        };

                        var erreursCalculPrime = iaRegroupement.CalculerRegroupements(ref prime, donneesDsn.ContexteDossier.TablePrime, periodeCalcul.Debut.Value, nomBalise: "S21.G00.52", valeurRubrique: "#" + typeExclusion);
                        AjouterErreur(erreursCalculPrime, commentaires,
                          "Erreurs rencontrées lors du calcul de la prime " + typeExclusion + ", " +
                            "du versement {0}, du contrat {1} ".FormatAvec(versement.iNumero, contratPaie.sNumContrat) +
                            "du salarié " + contratPaie.oSalarie.sMatricule);
                        // Only bonuses with a non-zero amount are saved; zero candidates are
                        // discarded.
                        if (prime.rMontantCalc != 0)
                        {
                            donneesDsn.ContexteDossier.TablePrime.SauvegardeEnregistrement(prime);
                        }
                    }
                }
            }
            finally
            {
                // Puts the grouping engine back on the whole versement file, even after an
                // exception, because the loaders that follow read from it.
                iaRegroupement.SpecifierFichierBulletin(fichierBulletinPaie);
            }
        }
        /// <summary>
        /// Récupérer ou créer l'objet activité correspondant au type et unité spécifiés
        /// </summary>
        /// <param name="type">Type de l'activité</param>
        /// <param name="unite">Unité de l'activité</param>
        /// <returns>L'objet activité</returns>
        private BRIDATOEnrActivite RecupererOuCreerActivite(BRIDATOEnrRemuneration rem, string type, string unite, BRIDATOEnrContrat contratPaie)
        {
            // Reuses an activity that the table already holds for the same remuneration, type and
            // unit, so a repeated call updates it instead of adding a second one.
            var activite = donneesDsn.ContexteDossier.TableActivite.enregistrements.FirstOrDefault(a => a.idRem == rem.idId && a.sType == type && a.sUnite == unite);
            if (activite == null)
            {
                activite = new BRIDATOEnrActivite
                {
                    idId = 0,
                    idRem = rem.idId,
                    sType = type,
                    rMesureCalc = 0,
                    sUnite = unite
                };
            }
            return activite;
        }
        /// <summary>
        /// Builds, computes and saves a single activity of the given type and unit for a
        /// remuneration.
        /// </summary>
        private void ChargerActivite(BRIDATOEnrRemuneration remuneration, IARegroupementDsn iaRegroupement, BRIDATOEnrVersement versement, BRIDATOEnrContrat contratPaie, StringBuilder commentaires, string type, string unite)
        {
            // Dans le cas des heures capté, on n'envoi que les contacts 01 => Heures travaillées
            if (unite == "40" && type != "01") return;
            var activite = RecupererOuCreerActivite(remuneration, type, unite, contratPaie);
            // Units 12 and 40 ask the engine for "#type$unit", other units for "#type" only; e.g.
            // type 02 with unit 12 gives "#02$12".
            var typeUniteActiv = unite.In("12", "40") ? "#" + type + "$" + unite : "#" + type;
            // The grouping date is the remuneration start, parsed from its yyyyMMdd string.
            var erreursCalculActivite = iaRegroupement.CalculerRegroupements(ref activite, donneesDsn.ContexteDossier.TableActivite,
                    DateTimeExtension.Parse(remuneration.dDateDeb, "yyyyMMdd").Value, nomBalise: "S21.G00.53", valeurRubrique: typeUniteActiv);

            AjouterErreur(erreursCalculActivite, commentaires,
              "Erreurs rencontrées lors du calcul de l'activité de type " + type + " et unité " + unite + " " +
                "pour la rémunération #{0}, du versement {1} ".FormatAvec(remuneration.idId, versement.iNumero) +
                "du contrat " + contratPaie.sNumContrat + " du salarié " + contratPaie.oSalarie.sMatricule);

            // Zero activities are dropped, except in unit 40, which is saved even with a zero
            // measure.
            if (activite.rMesureCalc == 0 && activite.sUnite != "40") return;


            donneesDsn.ContexteDossier.TableActivite.SauvegardeEnregistrement(activite);
        }

        /// <summary>
        /// Chooses which activities a saved remuneration gets; only types 001 and 002 get any.
        /// </summary>
        private void ChargerActivites(BRIDATOEnrRemuneration remuneration, IARegroupementDsn iaRegroupement, BRIDATOEnrVersement versement, BRIDATOEnrContrat contratPaie, StringBuilder commentaires)
        {
            // Every other remuneration type leaves here with no activity.
            if (remuneration.sType != "002" && remuneration.sType != "001") return;
            // heures travaillées
            if (remuneration.sType == "001")
            {
                ChargerActivite(remuneration, iaRegroupement, versement, contratPaie, commentaires, ContactPourIJ, "40");
            }
            // At this point the type can only be 002: it gets a unit 12 activity, then one
            // overtime activity per configured type in the contract's own unit.
            if (remuneration.sType != "001")
            {
                ChargerActivite(remuneration, iaRegroupement, versement, contratPaie, commentaires, ContactPourIJ, "12");
                // heures supplémentaires seulement si le temps du contrat est un temps mesuré
                if (contratPaie.sUniteMesure == "99") return;
                // Overtime types come from the S21.G00.53.001 setting, and each is measured in the
                // contract's sUniteMesure.
                var heuresSuppCalculees = GetValeursRubriques("S21.G00.53.001");
                foreach (string typeHeureSupp in heuresSuppCalculees)
                {
                    ChargerActivite(remuneration, iaRegroupement, versement, contratPaie, commentaires, typeHeureSupp, contratPaie.sUniteMesure);
                }
            }
        }
        /// <summary>
        /// Creates the other gross income records of the versement, one candidate per configured
        /// type code.
        /// </summary>
        private void ChargerAutresEltsRevenuBrut(IARegroupementDsn iaRegroupement, BRIDATOEnrVersement versement, BRIDATOEnrContrat contratPaie, FichierBulletin fichierBulletinPaie, StringBuilder commentaires)
        {
            var premiereLigneBulletin = fichierBulletinPaie.Table.Enregistrements.FirstOrDefault();
            Periode periodeCalcul = ObtenirDateRegulDSN(premiereLigneBulletin.dDateDeb, premiereLigneBulletin.sPeriodeRegul, contratPaie.DateEntree, contratPaie.DateSortie);

            // The attachment dates of every record are the period derived from the versement's
            // first line.
            var revenusBrutCalcules = GetValeursRubriques("S21.G00.54.001");
            foreach (var typeRevenuBrut in revenusBrutCalcules)
            {
                var autreRevenuBrut = new BRIDATOEnrRevenu_brut
                {
                    idVer = versement.idId,
                    sType = typeRevenuBrut,
                    rMontantCalc = 0,
                    dDateDebRatt = periodeCalcul.Debut.Value.DateTimeVersDateChaine(),
                    dDateFinRatt = periodeCalcul.Fin.Value.DateTimeVersDateChaine()
                };

                var erreursCalculAutreRevenuBrut = iaRegroupement.CalculerRegroupements(ref autreRevenuBrut, donneesDsn.ContexteDossier.TableRevenuBrut, periodeCalcul.Debut.Value, nomBalise: "S21.G00.54", valeurRubrique: "#" + typeRevenuBrut);
                AjouterErreur(erreursCalculAutreRevenuBrut, commentaires,
                  "Erreurs rencontrées lors du calcul du revenu brut " + typeRevenuBrut + ", " +
                    "du versement {0}, du contrat {1} ".FormatAvec(versement.iNumero, contratPaie.sNumContrat) +
                    "du salarié " + contratPaie.oSalarie.sMatricule);

                // As with bonuses, only non-zero amounts are saved.
                if (autreRevenuBrut.rMontantCalc != 0)
                {
                    donneesDsn.ContexteDossier.TableRevenuBrut.SauvegardeEnregistrement(autreRevenuBrut);
                }
            }
        }
        /// <summary>
        /// Creates PAS regularisation records from the rubric 5108 lines and, in some cases, from
        /// negative rubric 5105 lines; this applies only to monthly DSNs.
        /// </summary>
        private void ChargerRegularisationPAS(BRIDATOEnrDsn dsn, FichierBulletin fichierBulletinPaie, BRIDATOEnrVersement versement, BRIDATOEnrContrat contratPaie, bool annulationEntree = false)
        {
            if (dsn.sNature != NatureDsn.DSNMensuelle.EnChaine()) return;
            // & and | bind tighter than &&, so the filter reads: rubric 5108, or (recalled
            // contract or cancelled entry) and rubric 5105 and rMt1 below zero.
            foreach (var ligneReg in fichierBulletinPaie.Where(lb => lb.idRub == 5108 ||
                                                                     contratPaie.bRappele | annulationEntree &&
                                                                     lb.idRub == 5105 && lb.rMt1 < 0).Table.Enregistrements)
            {
                BRIDATOEnrRegularisation_pas regPas = null;
                if (ligneReg.idRub == 5108)
                {
                    // The motif is rMt7 padded to two characters, so a value printed as 4 gives
                    // "04".
                    var motif = ligneReg.rMt7.ToString().PadLeft(2, '0');
                    // The base subject to PAS is rMt1 for motif ContactPourIJ or 03, rMt8 for
                    // motif 04, and zero otherwise.
                    var mttBaseErr = motif.In(ContactPourIJ, "03") ? ligneReg.rMt1 : motif == "04" ? ligneReg.rMt8 : 0;
                    // rNetFiscalEcart is always rMt8. Motif 02 fills rTauxEcart and
                    // rMttSoumisPasErr, motifs ContactPourIJ and 03 fill rTauxErreur, and all
                    // three store the negated rMt3, e.g. 12.5 becomes -12.5.
                    regPas = new BRIDATOEnrRegularisation_pas
                    {
                        idVer = versement.idId,
                        sDateMois = ligneReg.sPeriodeRegul,
                        sType = motif,
                        rNetFiscalEcart = ligneReg.rMt8,
                        rTauxEcart = motif == "02" ? ligneReg.rMt2 : 0,
                        rTauxErreur = motif.In(ContactPourIJ, "03") ? ligneReg.rMt2 : 0,
                        rMtt = motif.In(ContactPourIJ, "02", "03") ? -ligneReg.rMt3 : 0,
                        rMttSoumisPas = mttBaseErr,
                        rMttSoumisPasErr = motif == "02" ? ligneReg.rMt1 : 0
                    };
                }
                else if (ligneReg.idRub == 5105)
                {
                    // A negative rubric 5105 line is stored as a motif 03 regularisation: rMt1
                    // fills both the net fiscal gap and the subject amount, and rMt3 is negated.
                    regPas = new BRIDATOEnrRegularisation_pas
                    {
                        idVer = versement.idId,
                        sDateMois = ligneReg.sPeriodeRegul,
                        sType = "03",
                        rNetFiscalEcart = ligneReg.rMt1,
                        rTauxErreur = ligneReg.rMt2,
                        rMtt = -ligneReg.rMt3,
                        rMttSoumisPas = ligneReg.rMt1
                    };
                }
                if (regPas != null)
                {
                    donneesDsn.ContexteDossier.TableRegularisationPas.SauvegardeEnregistrement(regPas);
                }
            }
        }
    }
}
