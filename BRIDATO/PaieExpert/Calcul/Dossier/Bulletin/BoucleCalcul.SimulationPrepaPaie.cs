/*
 * Simulates a full payroll preparation for one contract and one month, and returns the computed
 * variables without storing them. It first rejects the contract if the employee or contract checks
 * report blocking errors. It then loads dossier-wide rules, conditions, organisations and
 * adhesions into an IAPreparation instance through FournirInfosDossierIAPrepaPaie. Next it
 * collects the contract's data for the month (events, hours, base salaries, regularisations,
 * holidays, planning, leave acquisition) and passes it all to Executer on that same instance. The
 * results are fed to AlimenterInfosIJSS and AlimenterInfosChequesVacances before the instance is
 * disposed, and the returned variables are then given negative ids.
 */
using Bridato.UtilsDivers;
using BRIDATO.Diagnostics;
using BRIDATO.PaieExpert.Calcul.Cache;
using BRIDATO.PaieExpert.Calcul.Delphi;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Metier.Activite;
using BRIDATO.PaieExpert.Metier.Anciennete;
using static BRIDATO.PaieExpert.Metier.BRIDATOMetierPaieExpert;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.PaieExpert.Metier.Planning;
using BRIDATO.SQL;
using BRIDATO.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BRIDATOEnrEvt_acquisition_cp = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvt_acquisition_cp;
using BRIDATOEnrEvt_acquisition_cp_commun = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrEvt_acquisition_cp;
using BRIDATOEnrVariable = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVariable;
using BRIDATOTableVariable = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableVariable;
using BRIDATOEnrRegle = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrRegle;
using BRIDATOTableRegle = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableRegle;
using BRIDATOTableCondition_regle = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableCondition_regle;
using BRIDATOTableCondition_critere = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableCondition_critere;
using BRIDATOTableCritere_valeurs = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableCritere_valeurs;
using BRIDATOTableElt_regle_calcul = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableElt_regle_calcul;
using BRIDATOTableElt_composant = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableElt_composant;
using BRIDATOTableReference = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableReference;
using BRIDATOTableOrganisme = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableOrganisme;
using BRIDATOTableTaux_organisme = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableTaux_organisme;
using BRIDATOTableElt_regle_param = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableElt_regle_param;
using BRIDATOEnrJour_ferie = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrJour_ferie;
using BRIDATOTableJour_ferie = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableJour_ferie;
using BRIDATOTableEvt_type = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableEvt_type;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
	public partial class BoucleCalcul: TraitementBulletin
	{

        /// <summary>
        /// Simulation d'une préparation de paie pleine
        /// </summary>
        internal BRIDATOEnrVariable[] SimulerPrepaPaie(BRIDATOEnrContrat contrat, DateTime moisCalcul, BRIDATOEnrSalaire_de_base salBasePaieEnvers = null, bool paieEnvers = false, bool trouverNet = false)
        {
            // Writes the start trace. The matching end trace is in the finally block, so it is
            // written whether the method returns or throws.
            BridatoTraceDossier.TraceInformationContrat(this.GetType().Name + " - SimulerPrepaPaie démarre", this.cnxDia.adresseEnCours, contrat);

            try
            {

                // Récupération du mois de PrepaPaie
                string moisCalculChaine = BRIDATODate.DateTimeVersDateChaine(moisCalcul, BRIDATODate.Format.AAAAMM);
                // Debut and Fin of this period bound the date filters below. Debut.Value.Month and
                // Year are also what the calculation module is built with.
                Periode periodeCalcul = new Periode(moisCalcul);
                BridatoTraceDossier.TraceInformationContrat("Contrôle du contrat et du salarié", this.cnxDia.adresseEnCours, contrat);

                // Contrôle du salarié
                BRIDATOSalarie oSalarie = new BRIDATOSalarie(contrat.oSalarie);
                BRIDATOContrat oContrat = new BRIDATOContrat(contrat);

                //Vérification erreur bloquante du salarié
                List<Erreur> erreursSalarie = metierSalarie.VerifierSalarie(oSalarie, false).Where(e => e.TypeErreur == TypeErreur.Erreur).ToList();
                List<Erreur> erreursContrat = metierContrat.VerifierContrat(oContrat, oSalarie, false).Where(e => e.TypeErreur == TypeErreur.Erreur).ToList();
                // Both error lists go into one message: the employee block first, then a blank
                // line, then the contract block. With one employee error and two contract errors,
                // the message has a header and one dash line, a blank line, then a header and two
                // dash lines.
                StringBuilder erreurs = new StringBuilder();
                if (erreursSalarie.Count > 0)
                {
                    erreurs.AppendLine("Le salarié présente des erreurs : ");
                    erreursSalarie.ForEach(e => { erreurs.AppendLine(" - " + e.Message); });
                    erreurs.AppendLine();
                }
                if (erreursContrat.Count > 0)
                {
                    erreurs.AppendLine("Le contrat présente des erreurs : ");
                    erreursContrat.ForEach(e => { erreurs.AppendLine(" - " + e.Message); });
                }

                if (erreurs.Length > 0)
                {
                    // A single exception carries every blocking error, so nothing below runs for
                    // an invalid employee or contract.
                    throw new Exception(erreurs.ToString());
                }

                BridatoTraceDossier.TraceInformationContrat("Création du module de calcul", this.cnxDia.adresseEnCours, contrat);

                // The contract's activities are reused later for the bulletin history files, the
                // contract memories, the activity-wide variables and
                // RecupererContratPourPrepaPaie.
                ListeActivite activites = new BRIDATOMetierActivite(this.cnxDia).ObtenirActivitesPourContrat(contrat);
                BRIDATOEnrVariable[] enrsVariablesResultat;
                BRIDATOEnrEvenement_traite[] enrsParamEvtPeriodesResultat;

                // Recherche des règles
                // Règles actuelles
                BRIDATOEnrRegle_contrat[] resultsContratRegles = new BRIDATOTableRegle_contrat(this.cnx).RecupererParContrat(contrat.idId);
                
                // Keeps establishment rules whose validity overlaps the month. A missing DateDebut
                // or DateFin counts as open on that side, so an undated rule is always kept. A
                // rule that starts after the month's end, or ends before its start, is dropped.
                List<BRIDATOEnrRegle> resultsEtablissementRegles = new BRIDATOTableRegle(this.cnx).enregistrements.Where(r => (!r.DateDebut.HasValue || r.DateDebut <= periodeCalcul.Fin) && (!r.DateFin.HasValue || r.DateFin >= periodeCalcul.Debut)).ToList();

                // Règles pour prepa paie
                BRIDATOTableAdhesion_ligne tableAdhesionLigne = new BRIDATOTableAdhesion_ligne(this.cnx);

                // The module is created for the month number and year of Debut and for the
                // contract's sPcCode. Everything that talks to it, including the post-processing
                // calls that read its results, must stay inside this using block, because the
                // block disposes it.
                using (IAPreparation metierDelphi = new IAPreparation(periodeCalcul.Debut.Value.Month, periodeCalcul.Debut.Value.Year, this.cnxDia, new string[] { contrat.sPcCode }))
                {
                    List<LigneGrilleLienTheme> matriceLienThemes = LigneGrilleLienTheme.RecupererLigneGrilleLienTheme(this.cnx, this.cnxCommun, periodeCalcul.Debut.Value);
                    // Adhesion lines are split on bRegul. Non-regularisation lines go to the
                    // module as ordinary adhesion lines, and regularisation lines go as the recall
                    // set further along the same call.
                    IEnumerable<BRIDATOEnrAdhesion_ligne> adhesionLigne = tableAdhesionLigne.enregistrements.Where(a => !a.bRegul);
                    IEnumerable<BRIDATOEnrAdhesion_ligne> adhesionRappel = tableAdhesionLigne.enregistrements.Where(a => a.bRegul);
                    // Envoi des informations au delphi de l'IA
                    BridatoTraceDossier.TraceInformationContrat("Envoi des données du dossier au module de calcul", this.cnxDia.adresseEnCours, contrat);
                    // Loads the dossier-wide configuration into the module. This must happen
                    // before Executer. Only the contract rules and the affiliations read here are
                    // specific to the contract.
                    metierDelphi.FournirInfosDossierIAPrepaPaie(resultsEtablissementRegles, new BRIDATOTableRegle_etablissement(this.cnx).enregistrements, resultsContratRegles.ToArray(), new BRIDATOTableCondition_regle(this.cnx).enregistrements, new BRIDATOTableCondition_critere(this.cnx).enregistrements, new BRIDATOTableCritere_valeurs(this.cnx).enregistrements, new BRIDATOTableElt_regle_calcul(this.cnx).enregistrements, new BRIDATOTableElt_composant(this.cnx).enregistrements, new BRIDATOTableReference(this.cnx).enregistrements, new BRIDATOTableOrganisme(this.cnx).enregistrements, new BRIDATOTableAdhesion(this.cnx).enregistrements, adhesionLigne, new BRIDATOTableAffiliation(this.cnx).RecupererParContrat(contrat.idId), new BRIDATOTableTaux_organisme(this.cnx).enregistrements, new BRIDATOTableRegle_organisme(this.cnx).enregistrements, new BRIDATOTableElt_regle_param(this.cnx).enregistrements, new BRIDATOTableAdhesion_etab(this.cnx).enregistrements, matriceLienThemes, adhesionRappel, new BRIDATOTableContrat_adhesion_ligne(this.cnx).enregistrements);

                    // Récupération des données du contrat : anciennetés, variables, évènements...
                    BridatoTraceDossier.TraceInformationContrat("Lecture des données du contrat", this.cnxDia.adresseEnCours, contrat);

                    // Seniority data for the employee of this contract, passed unchanged to
                    // Executer.
                    AncienneteComplet[] anciennetes = new BRIDATOMetierAnciennete(this.cnxDia).RecupererAnciennetesDuContratSalarie(contrat.oSalarie.idId, oContrat);

                    //récupération des variables saisies     
                    BRIDATOEnrValeur_reference[] objVariablesSaisies
                        = new BRIDATOMetierReference(this.cnxDia).RecupererValeursVariablesSaisiesSelonContrat(contrat, moisCalculChaine);

                    // Récupération des évènements
                    IEnumerable<int> idsEvtsContrat = this.tableEvenementsContrat.RecupererParContrat(contrat.idId).Select(ec => ec.idEvts);
                    IEnumerable<BRIDATOEnrEvenements> derniersEvtsSaisis;
                    // In reverse-pay mode no entered events are sent: the empty array replaces
                    // them for Executer and for AlimenterInfosIJSS. Otherwise only the contract's
                    // events with iEtat equal to 3 are used.
                    if (!paieEnvers)
                    {
                        derniersEvtsSaisis = new BRIDATOTableEvenements(this.cnx).RecupererParListeCles(idsEvtsContrat).Where(e => e.iEtat == 3);
                    }
                    else
                    {
                        derniersEvtsSaisis = new BRIDATOEnrEvenements[0];
                    }
                    //récupération des valeurs saisies pour les paramèrtes évènements
                    BRIDATOEnrEvenement_duree[] objParamEvtPeriodesSaisis = this.tableEvenementDuree.RecupererParContrat(contrat.idId);
                    // Drops treated-event entries whose iPeriode equals the month number of the
                    // calculation month. Only entries for other months reach the module.
                    IEnumerable<BRIDATOEnrEvenement_traite> objParamEvtPeriodesSaisiToDelphi = new BRIDATOMetierEvenement_traite(this.cnxDia).RecupererSelonCCN(contrat.idId, contrat.sConvCol, periodeCalcul.Debut.Value, periodeCalcul.Fin.Value, idsEvtsContrat.ToList())
                        .Where(evt => evt.iPeriode != periodeCalcul.Debut.Value.Month);
                    // heures effectives
                    List<BRIDATOEnrHeures_effectives> resultHeureEffectif = new BRIDATOMetierHeuresEffectives(this.cnxDia).GenererHeuresEffectives(moisCalculChaine, contrat, true).Where(heff => periodeCalcul.Contenir(heff.Date)).ToList();
                    for (int i = 0; i < resultHeureEffectif.Count; i++)
                    {
                        // Gives each generated row its own negative id in list order: the first
                        // row gets -1 and the third gets -3.
                        resultHeureEffectif[i].idId = -i - 1;
                    }
                    // Horaires de travail et heures théoriques
                    BRIDATOEnrHoraire_contrat idHoraireCtt = this.tableHoraireContrat.enregistrements.Where(hc => hc.idCtt == contrat.idId).FirstOrDefault();
                    // Ids of the schedules attached to the contract's establishment.
                    IEnumerable<int> idHoraireEtab = this.tableHoraireEtablissement.enregistrements.Where(he => he.idEtab == contrat.oEtablissement.idId).Select(he => he.idHor);
                    // Keeps the establishment schedules flagged bDefaut, plus the schedule linked
                    // to the contract, if any. A non-default establishment schedule is kept only
                    // when it is the contract's own.
                    IEnumerable<BRIDATOEnrHoraire> fichesHoraire = this.tableHoraires.enregistrements.Where(ho => (idHoraireEtab != null && idHoraireEtab.Contains(ho.idId) && ho.bDefaut) || (idHoraireCtt != null && ho.idId == idHoraireCtt.idHor));
                    // Theoretical-hour rows that belong to any of the schedules selected above.
                    IEnumerable<BRIDATOEnrHoraire_heure_theo> fichesHoraireHeureTheoriques = this.tableHoraireHeureTheoriques.enregistrements.Where(hht => fichesHoraire.Select(fh => fh.idId).Contains(hht.idHor));
                    // A theoretical-hours row applies when it has no dates, when it has a start
                    // date on or before the end of the month and no end date, or when its date
                    // range overlaps the month. A row with an end date but no start date never
                    // applies.
                    IEnumerable<BRIDATOEnrHeures_theorique> fichesHeuresTheoriques = this.tableHeuresTheoriques.enregistrements.Where(ht => (string.IsNullOrEmpty(ht.sDateDeb) && string.IsNullOrEmpty(ht.sDateFin))
                                                                                                                        || (!string.IsNullOrEmpty(ht.sDateDeb) && string.IsNullOrEmpty(ht.sDateFin) && BRIDATODate.DateChaineVersDateTime(ht.sDateDeb, BRIDATODate.Format.AAAAMMJJ) <= periodeCalcul.Fin.Value)
                                                                                                                        || (!string.IsNullOrEmpty(ht.sDateDeb) && !string.IsNullOrEmpty(ht.sDateFin)
                                                                                                                            && periodeCalcul.Chevaucher(new Periode(new DateTime?(BRIDATODate.DateChaineVersDateTime(ht.sDateDeb, BRIDATODate.Format.AAAAMMJJ)), new DateTime?(BRIDATODate.DateChaineVersDateTime(ht.sDateFin, BRIDATODate.Format.AAAAMMJJ))))));


                    // Runs from January 1 of the calculation year to Debut moved back one month.
                    // For a calculation month of April, it covers January up to March.
                    Periode periodeAnneeCivile = new Periode(new DateTime?(new DateTime(periodeCalcul.Debut.Value.Year, 1, 1)), new DateTime?(periodeCalcul.Debut.Value.AddMonths(-1)));
                    // Bulletin lines of all the contract's activities over that year-to-date
                    // period. They are passed to Executer as the provision-trigger history.
                    FichierBulletin lignesBulletinsDeclencheurProvision = FichierBulletin.CreerFichierBulletinComplet(this.cnx, activites.activites, periodeAnneeCivile);
                    // Variables of any of the contract's activities whose DateDeb..DateFin range
                    // overlaps the year-to-date period.
                    IEnumerable<BRIDATOEnrVariable> annotationAnnees = new BRIDATOTableVariable(this.cnx).enregistrements.Where(v => activites.activites.Select(c => c.idId).Contains(v.idCtt) && v.DateDeb <= periodeAnneeCivile.Fin && v.DateFin >= periodeAnneeCivile.Debut);
                    // The sick-pay compensation window covers the twelve months before the
                    // calculation month. For June of year Y, it runs from June 1 of Y-1 to May 31
                    // of Y, and the end day comes from DateTime.DaysInMonth.
                    DateTime periodeDebutCompensationMalade = new DateTime(periodeCalcul.Debut.Value.Year - 1, periodeCalcul.Debut.Value.Month, 1);
                    DateTime periodeDateFinCompensationMalade = periodeCalcul.Debut.Value.AddMonths(-1);
                    Periode periodeCompensationMalade = new Periode(periodeDebutCompensationMalade, new DateTime(periodeDateFinCompensationMalade.Year, periodeDateFinCompensationMalade.Month, DateTime.DaysInMonth(periodeDateFinCompensationMalade.Year, periodeDateFinCompensationMalade.Month)));
                    // Bulletin lines of the contract's activities over that twelve-month window.
                    FichierBulletin lignesBulletinsCompensationMalade = FichierBulletin.CreerFichierBulletinComplet(this.cnx, activites.activites, periodeCompensationMalade);

                    // Regularisation rappel de paie
                    BRIDATOTableVersement_mobilite tableVersementMobilite = new BRIDATOTableVersement_mobilite(this.cnx);
                    BRIDATOTableRegul_rappel_paie tableRegulRappelPaie = new BRIDATOTableRegul_rappel_paie(this.cnx);
                    BRIDATOTableElement_regul_rappel tableElementRegulRappel = new BRIDATOTableElement_regul_rappel(this.cnx);
                    BRIDATOTableRegul_rappel_contrat tableRegulRappelContrat = new BRIDATOTableRegul_rappel_contrat(this.cnx);
                    // Regularisation ids that are linked to this contract (duplicates removed) and
                    // whose regularisation record has sPeriode equal to the month in AAAAMM form.
                    // A link to a regularisation of another month is ignored.
                    IEnumerable<int> ListeRrpId = tableRegulRappelContrat.RecupererParContrat(contrat.idId).Select(regul => regul.idRrp).Distinct().Intersect(tableRegulRappelPaie.enregistrements.Where(r => r.sPeriode == moisCalculChaine).Select(r => r.idId));
                    // Adhesion lines of the selected regularisations only.
                    IEnumerable<BRIDATOEnrRegul_rappel_paie_adhesion> adhesionsRegulRappelPaie = new BRIDATOTableRegul_rappel_paie_adhesion(this.cnx).enregistrements.Where(ra => ListeRrpId.Contains(ra.idRrp));
                    // Contribution regularisation elements of this contract, for any period.
                    IEnumerable<BRIDATOEnrElement_regul_cotisation> elementsRegulCotisations = new BRIDATOTableElement_regul_cotisation(this.cnx).enregistrements.Where(erc => erc.idCtt == contrat.idId);

                    BRIDATOTableAdhesion_etab tableAdhesionEtab = new BRIDATOTableAdhesion_etab(this.cnx);
                    // The return value is not kept. The mobility-payment and short-time-work
                    // filters below read tableAdhesionEtab.enregistrements after this call.
                    tableAdhesionEtab.RecupererParEtablissement(contrat.oEtablissement.idId);

                    // Jour férié
                    BRIDATOEnrJour_ferie[] enrsJourFerie = new BRIDATOTableJour_ferie(this.cnx).RecupererParFiltre(new BRIDATOEnrJour_ferie[] { new BRIDATOEnrJour_ferie() { bActif = true } });
                    // Holidays defined for the contract's establishment take precedence.
                    IEnumerable<BRIDATOEnrJour_ferie> enrsFerieEtablissement = enrsJourFerie.Where(jf => jf.bActif && jf.idEtab == contrat.oEtablissement.idId);
                    // When the establishment has none, the holidays with idEtab 0 are used
                    // instead. If neither exists, an empty set is passed.
                    if (enrsFerieEtablissement.Count() == 0)
                    {
                        enrsFerieEtablissement = enrsJourFerie.Where(jf => jf.bActif && jf.idEtab == 0);
                    }

                    //Salaire de base
                    IEnumerable<BRIDATOEnrSalaire_de_base> salairesDeBase;
                    // A caller-supplied salary replaces the stored ones only when paieEnvers is
                    // true and salBasePaieEnvers is not null. Otherwise the stored salaries of the
                    // contract are filtered.
                    if (!paieEnvers || salBasePaieEnvers == null)
                    {
                        // Keeps undated rows whose dDatePeriode is the first day of the month
                        // (month string plus "01"), and rows with both dates whose range overlaps
                        // the month. A row with only one of the two dates is not kept.
                        salairesDeBase = new BRIDATOTableSalaire_de_base(this.cnx).RecupererParContrat(contrat.idId)
                                    .Where(s => (string.IsNullOrEmpty(s.sDateDeb) && string.IsNullOrEmpty(s.sDateFin) && s.dDatePeriode == moisCalculChaine + "01")
                                        || (!string.IsNullOrEmpty(s.sDateDeb) && !string.IsNullOrEmpty(s.sDateFin)
                                            && periodeCalcul.Chevaucher(new Periode(new DateTime?(BRIDATODate.DateChaineVersDateTime(s.sDateDeb, BRIDATODate.Format.AAAAMMJJ)), new DateTime?(BRIDATODate.DateChaineVersDateTime(s.sDateFin, BRIDATODate.Format.AAAAMMJJ)))))
                                   );
                    }
                    else
                    {
                        salairesDeBase = new BRIDATOEnrSalaire_de_base[] { salBasePaieEnvers };
                    }

                    //RTT
                    IEnumerable<BRIDATOEnrRtt_suivi> rttSuivi = new BRIDATOTableRtt_suivi(this.cnx).enregistrements.Where(rtt => rtt.idCtt == contrat.idId);

                    // Memoires bulletin
                    IEnumerable<MemoireBulletin> memoireEtContrat = this.memoiresDossier.Value.Concat(ChargementMemoire.ChargerMemoireContrat(this.cnxDia, activites, periodeCalcul));

                    //Heures contingentées sur contrat
                    BRIDATOEnrHeure_contrat[] heuresContratCc = new BRIDATOTableHeure_contrat(this.cnx)
                        .enregistrements;

                    // Looks up the overtime parameters of the contract's establishment. The bool
                    // result of TryGetValue is discarded, and heuresParams is used as the join
                    // source below.
                    _ = RecupererHeuresParamsPourEtabs(new BRIDATOEnrContrat[] { contrat })
                        .TryGetValue(contrat.oEtablissement.idId, out var heuresParams);

                    // For each idHe, keeps the latest default (bParDefaut) entry of the contract
                    // whose period starts on or before the month. If an idHe has default rows for
                    // months 1 and 3 and the calculation month is 5, the month-3 row is used. The
                    // query is lazy and runs when heuresSup is built.
                    var heuresDefaut = heuresContratCc
                        .Where(hc => hc.bParDefaut && hc.idCtt == contrat.idId && DateTimeExtension.Parse((hc.sPeriode + "01"), "yyyyMMdd").Value <= periodeCalcul.Debut.Value)
                        .GroupBy(hd => hd.idHe)
                        .Select(group => group.OrderByDescending(hd => hd.sPeriode).FirstOrDefault())
                        .Select(hd => (hd.idHe, hd.rNbHeures));

                    // Overtime entries of the contract for exactly this month, matched to
                    // establishment parameters where hc.idHe equals th.Id. An entry with no
                    // matching parameter is dropped.
                    var heuresSup = heuresContratCc
                        .Where(hc => hc.idCtt == contrat.idId &&
                                     DateTimeExtension.Parse(hc.sPeriode + "01", "yyyyMMdd").Value.Equals(periodeCalcul.Debut.Value)
                         )
                        .Join(
                       heuresParams,
                       hc => hc.idHe,
                       th => th.Id,
                       (hc, th) =>
                       {
                           // The id passed on is the parameter's IdHt, not the entry's idHe.
                           int idHe = th.IdHt;
                           double majo = th.Majoration ?? 0;
                           string libelleBulletin = th.LibelleBul ?? "";
                           // When the entry has no hours or zero hours, the default hours of the
                           // same idHe are used. If there is no default row, FirstOrDefault
                           // returns the default tuple, whose null rNbHeures becomes 0.
                           double nbHeures = ((hc.rNbHeures ?? 0) == 0)
                                 ? heuresDefaut.Where(hd => hd.idHe == hc.idHe).FirstOrDefault().rNbHeures ?? 0
                                 : hc.rNbHeures.Value;
                           return new HeuresSupParam(
                            idHe,
                            majo,
                            libelleBulletin,
                             nbHeures,
                             th.Contingent > 0,
                             th.BaseCalcul,
                             hc.rNbHeuresRepos,
                             th.ChoixRepos,
                             th.Ventil,
                             th.HeuresVentil,
                             th.InclusDansCalcul,
                             th.AlimProvision,
                             th.AlimAbsMaintien
                             );
                       }).ToList();




                    // Cheques et repos
                    IEnumerable<int> chequesVacancesContrat = this.tableChequesVacancesContrat.enregistrements.Where(cvc => cvc.idCtt == contrat.idId).Select(cvc => cvc.idCv);
                    // Holiday-voucher records linked to the contract through the contract link
                    // table.
                    IEnumerable<BRIDATOEnrCheques_vacances> chequeVacances = this.tableChequesVacances.enregistrements.Where(cv => chequesVacancesContrat.Contains(cv.idId));

                    // Heure de repos additionnel
                    IEnumerable<BRIDATOEnrHeure_repos_additionnel> heureReposAdditionnelsCtt = new BRIDATOTableHeure_repos_additionnel(this.cnx).enregistrements.Where(ra => ra.idCtt == contrat.idId && DateTimeExtension.Parse((ra.sPeriode + "01"), "yyyyMMdd").Value.Equals(periodeCalcul.Debut.Value));

                    //INFO contrat périodique
                    IEnumerable<BRIDATOEnrInfo_contrat_periode> infoCttPeriodes = new BRIDATOTableInfo_contrat_periode(this.cnx).enregistrements.Where(icp => icp.idCtt == contrat.idId && DateTimeExtension.Parse(icp.sPeriode, "yyyyMM").Value == periodeCalcul.Debut.Value);

                    //Règles conventionnelles actives
                    BRIDATOEnrRegles_conv_actives[] reglesConvActives = new BRIDATOTableRegles_conv_actives(this.cnx).RecupererParEtablissement(contrat.oEtablissement.idId);

                    //Temps de travail au départ
                    BRIDATOEnrTemps_travail_depart[] passeTravail = new BRIDATOTableTemps_travail_depart(this.cnx).RecupererParContrat(contrat.idId);

                    //Effectifs
                    BRIDATOEnrEffectif_mensuel[] effectifsMensuels = new BRIDATOTableEffectif_mensuel(this.cnx).RecupererParEtablissement(contrat.oEtablissement.idId);

                    #region Planning
                    //Evenements périodes issus du planning
                    BRIDATOMetierPlanning metPlanning = new BRIDATOMetierPlanning(this.cnxDia);
                    // Event periods coming from the planning for this contract and month,
                    // converted into event-period records on the next line.
                    BRIDATOEvtPeriode[] evtPeriodes = metPlanning.RecupererEvtPeriodesSelonContrats(new int[] { contrat.idId }, BRIDATODate.DateTimeVersDateChaine(periodeCalcul.Debut.Value, BRIDATODate.Format.AAAAMM));
                    List<BRIDATOEnrEvt_periode> objParamEvtPeriodesSaisisDepuisPlanning = metPlanning.ConvertirEvtPeriodesEnEnr(evtPeriodes);
                    // Planning records that have no id (idId 0) get distinct negative ids. The
                    // counter moves only for those records, so ids 0, 12, 0 become -1, 12, -2.
                    int idExcepPlan = -1;
                    foreach (BRIDATOEnrEvt_periode desc in objParamEvtPeriodesSaisisDepuisPlanning)
                    {
                        if (desc.idId == 0)
                        {
                            desc.idId = idExcepPlan--;
                        }
                    }
                    // Frais professionnels
                    BRIDATOEnrValeur_frais_pro_perso[] valeursFrais = new BRIDATOTableValeur_frais_pro_perso(this.cnx).enregistrements; // On prend tout, c'est à l'IA de choisir

                    // Valeurs antérieurs
                    IEnumerable<BRIDATOEnrValeur_anterieure_saisie> valeursAnterieuresSaisies = new BRIDATOTableValeur_anterieure_saisie(this.cnx).RecupererParContrat(contrat.idId).Where(ec => DateTimeExtension.Parse(ec.dDatePeriode, "yyyyMMdd").Value == periodeCalcul.Debut.Value);

                    // Modulation chomage partiel
                    IEnumerable<BRIDATOEnrModulation_chomage> modulation_Chomage = new BRIDATOTableModulation_chomage(this.cnx).enregistrements.Where(mc => DateTimeExtension.Parse(mc.dDateDebut, "yyyyMMdd").Value <= periodeCalcul.Debut.Value &&
                        DateTimeExtension.Parse(mc.dDateFin, "yyyyMMdd").Value >= periodeCalcul.Debut.Value
                         && tableAdhesionEtab.enregistrements.Any(ae => ae.idEtab == contrat.oEtablissement.idId && ae.idAdh == mc.idAdh));

                    //Gestion données mensuelles manuelles
                    IEnumerable<BRIDATOEnrDonnees_mensuelles_manuelles> donneesMensuellesManuelles = new BRIDATOTableDonnees_mensuelles_manuelles(this.cnx).RecupererParContrat(contrat.idId).Where(dmm => DateTimeExtension.Parse(dmm.sPeriodeApplication, "yyyyMM").Value == periodeCalcul.Debut.Value);

                    //Gestion données mensuelles adhésions exclusion
                    IEnumerable<BRIDATOEnrDonnees_mensuelles_adhesions_exclues> donneesMensuellesExclues = this.tableDonneesMensuellesExclues.enregistrements.Where(dme => DateTimeExtension.Parse(dme.sPeriode, "yyyyMM").Value == periodeCalcul.Debut.Value && dme.idCtt == contrat.idId);

                    #endregion
                    // Rétablie les salaires de base si aucun enregistrement n'a été trouvé pour la période
                    if (salairesDeBase.Count() == 0)
                    {
                        // When no base salary matched the month, the last known salary of the
                        // contract up to the month start is used. When the lookup returns null,
                        // the empty set is kept.
                        BRIDATOEnrSalaire_de_base[] enrDernierSalaire = new BRIDATOEnrSalaire_de_base[] { this.tableSalaireDeBase.RecupererParContratDernierSalaireConnu(contrat.idId, periodeCalcul.Debut.Value) };

                        if (enrDernierSalaire.FirstOrDefault() != null)
                        {
                            salairesDeBase = enrDernierSalaire;
                        }
                    }
                    // Only the row flagged bEntreprise from this table is passed to Executer.
                    BRIDATOTableEtablissement pd = new BRIDATOTableEtablissement(this.cnx);

                    // Leave-acquisition events are chosen by scope. Rows of the contract's
                    // establishment are used if any exist, otherwise rows with idEtab 0, otherwise
                    // all rows unchanged. The chosen set is sorted by sDate, newest first.
                    BRIDATOEnrEvt_acquisition_cp[] evtAcqCP = this.tableEvtAcquisitionCP.enregistrements;

                    if (evtAcqCP.Count(eac => eac.idEtab == contrat.oEtablissement.idId) > 0)
                    {
                        evtAcqCP = evtAcqCP.Where(eac => eac.idEtab == contrat.oEtablissement.idId).OrderByDescending(eac => eac.sDate).Distinct().ToArray();
                    }
                    else if (evtAcqCP.Count(eac => eac.idEtab == 0) > 0)
                    {
                        evtAcqCP = evtAcqCP.Where(eac => eac.idEtab == 0).OrderByDescending(eac => eac.sDate).Distinct().ToArray();
                    }

                    // Common convention-level acquisition entries whose sEtCode is not already
                    // present in the chosen set.
                    IEnumerable<BRIDATOEnrEvt_acquisition_cp_commun> evtAcqCCNCP = CacheCPaieBRIDATO.GetEvtAcquisitionCp(this.cnxDia).Items
                        .Where(eacc => !evtAcqCP.Select(eac => eac.sEtCode).Contains(eacc.sEtCode));

                    // New records get ids following the highest existing id, or following 0 when
                    // the set is empty. If the highest id is 40 and two common entries remain,
                    // they get 41 and 42, with idEtab 0 and the calculation month as sDate.
                    int idprovision = evtAcqCP.Count() > 0 ? evtAcqCP.Max(eac => eac.idId) : 0;
                    List<BRIDATOEnrEvt_acquisition_cp> evtAcq = evtAcqCP.ToList();
                    foreach (BRIDATOEnrEvt_acquisition_cp_commun eacc in evtAcqCCNCP)
                    {
                        idprovision++;
                        evtAcq.Add(new BRIDATOEnrEvt_acquisition_cp { idId = idprovision, idEtab = 0, rTaux = eacc.rTaux, sEtCode = eacc.sEtCode, sDate = BRIDATODate.DateTimeVersDateChaine(periodeCalcul.Debut.Value, BRIDATODate.Format.AAAAMM) });
                    }

                    // Convention rule settings of the contract's establishment.
                    IEnumerable<BRIDATOEnrParametrage_regle_conv> tableScriptReference = this.tableParametrageRegleConv.enregistrements.Where(sc => sc.idEtab == contrat.oEtablissement.idId);

                    // True when the contract has no variable whose DateDeb falls before the first
                    // day of the month, meaning no earlier variable exists for it.
                    bool bCalculAvantage = !this.tableVariable.RecupererParFiltre(new BRIDATOEnrVariable[] { new BRIDATOEnrVariable() { idCtt = contrat.idId } }).Where(v => v.DateDeb <= periodeCalcul.Debut.Value.AddDays(-1)).Any();


                    // The linked contract is iIdCttLien when positive, otherwise iActPrec. When
                    // the chosen id is not positive, an empty array is passed.
                    int idCttLien = contrat.iIdCttLien > 0 ? contrat.iIdCttLien : contrat.iActPrec;
                    BRIDATOEnrContrat[] contratInitial = idCttLien > 0 ? this.tableContrat.RecupererParFiltre(new BRIDATOEnrContrat[] { new BRIDATOEnrContrat() { idId = idCttLien } }) : new BRIDATOEnrContrat[0];

                    // Exécute le module de calcul de l'IA
                    BridatoTraceDossier.TraceInformationContrat("Début d'exécution du module de calcul", this.cnxDia.adresseEnCours, contrat);

                    // Executer receives the arguments as follows. Salary advances are kept only
                    // when they are not fully repaid and have started; those of type "C" are kept
                    // only in months 3, 6, 9 and 12. Annual headcounts cover the five previous
                    // years of the establishment's sCodeAot. Taxes are the latest row per idRub.
                    // Mobility payments are ordered newest first. Capped hours are ordered by
                    // idEtab.
                    BRIDATOContrat prepaPaieContrat = this.metierContrat.RecupererContratPourPrepaPaie(contrat, activites);

                    (enrsVariablesResultat, enrsParamEvtPeriodesResultat, _, _) = metierDelphi.Executer(prepaPaieContrat, contrat.oSalarie, contrat.oEtablissement, anciennetes, objVariablesSaisies, new BRIDATOTableTaux_pas(this.cnx).RecupererParSalarie(contrat.oSalarie.idId), salairesDeBase, this.metierParamEvenement.ConvertirEnrParamEvtEnBRIDATOParamEvt(this.metierParamEvenement.RecupererParamEvenementsSelonIdContrat(contrat.idId)), derniersEvtsSaisis, new BRIDATOTableEvt_type(this.cnxCommun).enregistrements, fichesHeuresTheoriques, resultHeureEffectif, new BRIDATOTableAccident_travail(this.cnx).SelectUnEnregistrement(contrat.idAt), new BRIDATOTableEffectif_annuel(this.cnx).enregistrements.Where(Eff => Eff.sCodeAot == contrat.oEtablissement.sCodeAot && int.Parse(Eff.sDateAnnee) <= periodeCalcul.Debut.Value.Year - 1 && int.Parse(Eff.sDateAnnee) >= periodeCalcul.Debut.Value.Year - 5), objParamEvtPeriodesSaisiToDelphi, tableRegulRappelPaie.RecupererParListeCles(ListeRrpId), tableElementRegulRappel.RecupererParRegul_rappel_paies(ListeRrpId), new BRIDATOTableAvance_saisie_salaire(this.cnx).RecupererParContrat(contrat.idId)
                         .Where(ass => ass.idCtt == contrat.idId
                         && ass.rMontant > ass.rMttRembourse && periodeCalcul.Debut.Value >= ass.PeriodeDebut && (ass.sType != "C" || periodeCalcul.Debut.Value.Month % 3 == 0)), enrsFerieEtablissement, new BRIDATOTableParam_dossier(this.cnx).enregistrements, lignesBulletinsDeclencheurProvision,
                         tableVersementMobilite.enregistrements.Where(v => DateTimeExtension.Parse(v.sPeriodeApplication, "yyyyMM").Value <= periodeCalcul.Debut.Value && tableAdhesionEtab.enregistrements.Any(ae => ae.idAdh == v.idAdh)).OrderByDescending(v => v.sPeriodeApplication), new BRIDATOTableHeures_contingentees(this.cnx).RecupererParEtablissementPlusEntreprise(contrat.oEtablissement.idId).OrderBy(hc => hc.idEtab), donneesMensuellesManuelles, new BRIDATOTableTaxe(this.cnx).enregistrements.Where(t => t.idEtab == contrat.oEtablissement.idId).GroupBy(t => t.idRub).Select(group => group.OrderByDescending(g => g.sPeriode).First()),
                         memoireEtContrat, objParamEvtPeriodesSaisisDepuisPlanning, rttSuivi, new BRIDATOTableElt_regle_donnees(this.cnx).enregistrements, heuresSup, new BRIDATOTableReferentiel_valeur_contrat(this.cnx).enregistrements.Where(r => r.idCtt == contrat.idId),
                         chequeVacances, heureReposAdditionnelsCtt, infoCttPeriodes, reglesConvActives, elementsRegulCotisations,
                         adhesionsRegulRappelPaie, annotationAnnees, valeursFrais, valeursAnterieuresSaisies, passeTravail, effectifsMensuels, modulation_Chomage, donneesMensuellesExclues, pd.enregistrements.FirstOrDefault(etab => etab.bEntreprise), lignesBulletinsCompensationMalade, evtAcq, idHoraireCtt, fichesHoraire, fichesHoraireHeureTheoriques, tableScriptReference, contratInitial, objParamEvtPeriodesSaisis, bCalculAvantage
                         , trouverNet);


                    // Copies the sPpCode computed on the prepared contract back onto the caller's
                    // contract object.
                    contrat.sPpCode = prepaPaieContrat.sPpCode;

                    // Post-processing reads the results and the entered events while the module is
                    // still alive. It must run before the using block ends.
                    this.AlimenterInfosIJSS(periodeCalcul, activites, enrsVariablesResultat, enrsParamEvtPeriodesResultat, derniersEvtsSaisis);
                    this.AlimenterInfosChequesVacances(periodeCalcul, activites, enrsVariablesResultat);
                    BridatoTraceDossier.TraceInformationContrat("Fin d'exécution du module de calcul", this.cnxDia.adresseEnCours, contrat);
                } // using metierDelphi : dispose les ressources

                // After disposal, the result variables are renumbered -1, -2, and so on in array
                // order. A three-element result gets ids -1, -2 and -3.
                for (int iVar = 0; iVar < enrsVariablesResultat.Length; iVar++)
                {
                    enrsVariablesResultat[iVar].idId = -iVar - 1;
                }

                return enrsVariablesResultat;
            }
            finally
            {
                BridatoTraceDossier.TraceInformationContrat(this.GetType().Name + " - SimulerPrepaPaie terminé", this.cnxDia.adresseEnCours, contrat);
            }
        }
    }
}
