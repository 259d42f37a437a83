using Bridato.UtilsDivers;
using BRIDATO.DiaClient.Gestion.GED.Enum;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Commun.Evenement;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier.Activite;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;
using BRIDATO.Util;
using BridatoDsn.Entites.Autres.Dsn;
using BridatoDsn.Metier;
using Newtonsoft.Json.Schema;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier.Planning
{
    /// <summary>
    /// La classe métier principale de planning.
    /// Elle contient les méthodes nécessaire à la création et lecture du planning.
    /// </summary>
    public class BRIDATOMetierPlanning : BRIDATOMetierPaieExpert
    {
        #region Membres et constantes

        private readonly Gestion.Dossier.BRIDATOTableEvenements tableEvenement; //table des evenements
        private readonly Gestion.Dossier.BRIDATOTableEvt_suivi tableEvtSuivi; // table des evt-suivi
        private readonly Gestion.Dossier.BRIDATOTableEvt_periode tableEvtPeriode; //table des evt-periode
        private readonly BRIDATOMetierContrat metierContrat;
        private readonly BRIDATOMetierHeuresEffectives metierheuresEff;
        private readonly BRIDATOMetierHeuresTheoriques metierheuresTheo;
        private readonly BRIDATOMetierActivite metierActivite;
        private readonly BRIDATOMetierEvenement_traite metierEvtTraite;
        private readonly Gestion.Dossier.BRIDATOTableHeures_effectives tableHEff;
        private readonly Gestion.Dossier.BRIDATOTableDonnees_superviseur_dsn tableDonneesDsn;
        private readonly Gestion.Dossier.BRIDATOTableInfo_contrat_periode tableInfoContratPeriode;
        private readonly Gestion.Dossier.BRIDATOTableEvenement_document tableEvenementDocument;
        private readonly Gestion.Dossier.BRIDATOTableEvenement_contrat tableEvenementContrat;
        private readonly Gestion.Dossier.BRIDATOTableEvenement_traite tableEvtTraite;
        private readonly Gestion.Dossier.BRIDATOTableEvt_type tableEvtType;
        /// <summary>
        /// The DSN rubric whose values list the allowed return reasons.
        /// </summary>
        private const string RubriqueDsnMotifReprise = "S21.G00.60.011";
        /// <summary>
        /// Event codes are compared as strings against sEtCode.
        /// </summary>
        private const string CodeEvtTypeCP = "1";
        private const string TypeAnnulationEvt = "125";
        private const string TypePreavisNonEffectuePaye = "126";

        #endregion

        public BRIDATOMetierPlanning(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableEvenement = new Gestion.Dossier.BRIDATOTableEvenements(cnx);
            tableEvtSuivi = new Gestion.Dossier.BRIDATOTableEvt_suivi(cnx);
            tableEvtPeriode = new Gestion.Dossier.BRIDATOTableEvt_periode(cnx);
            metierContrat = new BRIDATOMetierContrat(this.cnxDia);
            metierheuresEff = new BRIDATOMetierHeuresEffectives(this.cnxDia);
            metierheuresTheo = new BRIDATOMetierHeuresTheoriques(this.cnxDia);
            metierActivite = new BRIDATOMetierActivite(this.cnxDia);
            metierEvtTraite = new BRIDATOMetierEvenement_traite(this.cnxDia);
            tableHEff = new Gestion.Dossier.BRIDATOTableHeures_effectives(cnx);
            tableDonneesDsn = new Gestion.Dossier.BRIDATOTableDonnees_superviseur_dsn(cnx);
            tableEvenementDocument = new Gestion.Dossier.BRIDATOTableEvenement_document(cnx);
            tableInfoContratPeriode = new Gestion.Dossier.BRIDATOTableInfo_contrat_periode(cnx);
            tableEvenementContrat = new Gestion.Dossier.BRIDATOTableEvenement_contrat(cnx);
            tableEvtTraite = new Gestion.Dossier.BRIDATOTableEvenement_traite(cnx);
            tableEvtType = new Gestion.Dossier.BRIDATOTableEvt_type(cnx);
        }


        /// <summary>
        /// Recupère les information a afficher dans le panning (Dont les contrats et le total du temps effectif) suivant un établissement spécifique et une période donnée
        /// </summary>
        /// <param name="idsEtab">Les id de établissement recherché</param>
        /// <param name="dateDebut">La date de début de période recherchée</param>
        /// <param name="dateFin">La date de fin de période recherchée</param>
        /// <param name="triSurMatricule">A true, le tri se fera via les matricules, à false, le tri se fera avec Nom + Prenom</param>
        /// <param name="contratId">Le contratId</param>
        /// <returns>Un tableau d'info de planning</returns>
        private InfosPlanning[] RecupererInfosPlanningEtabAvecDates(int[] idsEtab, DateTime dateDebut, DateTime dateFin, bool triSurMatricule, int contratId)
        {
            //Recupère les contrats excepté ceux ayant démissionné/licencié/plan de sauvegarde
            var contrats = contratId != 0 ? metierContrat.RecupererContrats(new int[] { contratId }).ToList() : idsEtab.Length > 0 ? metierContrat.RecupererContratsEnCoursEtablissements(idsEtab, dateDebut).ToList() : metierContrat.RecupererContratsEnCours(dateDebut).ToList();
            //Ensuite on trie les contrats par employés
            if (triSurMatricule)
                contrats = contrats.OrderBy(c => c.oSalarie.sMatricule).ToList();
            else
                contrats = contrats.OrderBy(c => c.oSalarie.NomAffichage).ThenBy(c => c.oSalarie.sPrenom).ToList();
            var retour = new List<InfosPlanning>();
            var hrsEff = metierheuresEff.RecupererHeuresEffectivesContrats(contrats, dateDebut, dateFin);
            var retourHeures = RecupererHeuresAffichageAvecEvts(contrats, dateDebut, dateFin, hrsEff.ToList());
            foreach (var contrat in contrats)
            {
                var estForfaitJour = contrat.sUniteMesure == Gestion.Dossier.BRIDATOEnrContrat.UniteMesure.JOUR.EnumEnChaine();
                // Every contract has an entry here, because the helper builds exactly one per
                // contract from the same list.
                var heures = retourHeures.FirstOrDefault(jourAffichage => jourAffichage.Item1 == contrat.idId).Item2;
                // Day-rate contracts store a number of days parsed as a double. Other contracts
                // store "hh:mm" strings, summed as hours. A blank value counts as zero.
                var tempsTot = heures.Select(h => { if (string.IsNullOrWhiteSpace(h.Valeur)) return 0d; if (estForfaitJour) return Convert.ToDouble(h.Valeur); var parties = h.Valeur.Split(':'); return int.Parse(parties[0]) + int.Parse(parties[1]) / 60d; }).Sum();
                var tempsPublicFragileTot = heures.Select(h => { if (string.IsNullOrWhiteSpace(h.ValeurHrsPublicFragile)) return 0d; var parties = h.ValeurHrsPublicFragile.Split(':'); return int.Parse(parties[0]) + int.Parse(parties[1]) / 60d; }).Sum();

                retour.Add(new InfosPlanning
                {
                    Evenements = heures.SelectMany(heure => heure.Evenements).ToArray(),
                    ContratId = contrat.idId,
                    IdEtab = contrat.oEtablissement.idId,
                    HeuresAffichage = heures,
                    TotalTempsTravail = estForfaitJour ? tempsTot.ToString() : FormaterValeurPanning(tempsTot),
                    TotalHeuresPublicFragile = FormaterValeurPanning(tempsPublicFragileTot)
                });
            }
            return retour.ToArray();
        }

        /// <summary>
        /// Recupère les info "Planning d'affichage" pour un établissement et une période données
        /// </summary>
        /// <param name="idsEtab">L'id de l'établissement recherché</param>
        /// <param name="periode">La période recherchée</param>
        /// <param name="triSurMatricule">A true, le tri des retour serra fait par matricule, sinon par nom avec</param>
        /// <param name="contratId">Le contratId</param>
        /// <returns>Un tableau d'info planningd'affichage</returns>
        public InfosPlanning[] RecupererInfosPlanningEtabSurPeriode(int[] idsEtab, DateTime periode, bool triSurMatricule, int contratId)
        {
            // Any day of a month gives that month's first and last day. Example: the 17th of a
            // 30-day month gives the 1st to the 30th.
            var dateDebPeriode = new DateTime(periode.Year, periode.Month, 1);
            var dateFinPeriode = dateDebPeriode.AddMonths(1).AddDays(-1);
            var infosPlanning = RecupererInfosPlanningEtabAvecDates(idsEtab, dateDebPeriode, dateFinPeriode, triSurMatricule, contratId);
            return infosPlanning;
        }

        /// <summary>
        /// Recupère les heures pour l'affichage
        /// </summary>
        /// <param name="ctts">Les contrats recherchés</param>
        /// <param name="dateDebut">La date de début de période recherchée</param>
        /// <param name="dateFin">La date de fin de période recherchée</param>
        /// <returns>Un tableau de tuple (Id du contrat / Heures associés)</returns>
        private (int, ValeurJourAffichage[])[] RecupererHeuresAffichageAvecEvts(IEnumerable<Gestion.Dossier.BRIDATOEnrContrat> ctts, DateTime dateDebut, DateTime dateFin, List<Gestion.Dossier.BRIDATOEnrHeures_effectives> hrsEff)
        {
            var retour = new List<(int, ValeurJourAffichage[])>();

            var contratIds = ctts.Select(ctt => ctt.idId).ToArray();
            var evenements = RecupererEvenementsSelonContratsSurPeriode(contratIds, dateDebut, dateFin);
            var evtsAvecCttsAffectes = RecupererEvtsAvecContratsAffectes(evenements);
            var heureEffectives = metierheuresEff.CalculerTempsDeTravailSelonContrats(ctts.ToArray(), dateDebut, dateFin);

            foreach (var ctt in ctts)
            {
                var estForfaitJour = ctt.sUniteMesure == Gestion.Dossier.BRIDATOEnrContrat.UniteMesure.JOUR.EnumEnChaine();
                var heuresDuMois = new List<ValeurJourAffichage>();
                var evtPTPsurPeriode = evtsAvecCttsAffectes.Where(e => e.sEtCode == "31" && e.IdsContratsAffectes.Contains(ctt.idId));
                // Only the first event with code "31" for the contract supplies the per-period
                // values.
                var pTPsurPeriodes = evtPTPsurPeriode.Any() ? RecupererEvtPeriodesSelonEvenement(new int[] { evtPTPsurPeriode.FirstOrDefault().idId }) : new Gestion.Dossier.BRIDATOEnrEvt_periode[] { };
                int numSemaine = 1;
                for (var date = dateDebut; date <= dateFin; date = date.AddDays(1))
                {
                    List<BRIDATOEvenements> evtsParJour;
                    // On the first day of the month every event covering that day is attached, so
                    // an event that began in an earlier month still appears once. On later days
                    // only events starting that day are attached, so each event is listed on a
                    // single day.
                    if (date.Day == 1)
                        evtsParJour = evtsAvecCttsAffectes.Where(e => e.DateDeb <= date && e.DateFin >= date && e.IdsContratsAffectes.Contains(ctt.idId)).ToList();
                    else
                        evtsParJour = evtsAvecCttsAffectes.Where(e => e.DateDeb == date && e.IdsContratsAffectes.Contains(ctt.idId)).ToList();

                    foreach (var evt in evtsParJour)
                    {
                        if (evt != null)
                        {
                            // The event objects are shared by every contract and every day of the
                            // loop, so these display fields are overwritten on each pass. They
                            // depend only on the period bounds, so every pass writes the same
                            // values.
                            evt.DateDebAffichage = evt.DateDeb < dateDebut ? dateDebut : evt.DateDeb;
                            evt.DateFinAffichage = evt.DateFin > dateFin ? dateFin : evt.DateFin;
                            // With a return date the displayed span ends the day before it.
                            // Example: start on the 10th, end on the 14th, no return gives 5 days;
                            // a return on the 13th gives 12 - 10 + 1 = 3 days.
                            var dateFinOuReprise = evt.DateReprise is null ? evt.DateFinAffichage.Value : evt.DateReprise.Value.AddDays(-1);
                            evt.NbJours = (dateFinOuReprise.Date - evt.DateDebAffichage.Value.Date).Days + 1;

                            if (evt.sEtCode == "31" && pTPsurPeriodes != null)
                            {
                                // The event-period value is looked up for the month of the day
                                // being drawn. That is the displayed month, because only events
                                // attached to a day inside the period reach this point.
                                var periodeEnCours = date.DateTimeVersDateChaine(BRIDATODate.Format.YYYYMM);
                                var ptpEnCours = pTPsurPeriodes.FirstOrDefault(e => e.sPeriode == periodeEnCours);
                                evt.ValPTP = ptpEnCours?.rValeur;
                            }
                        }
                    }

                    var heureEffective = heureEffectives.FirstOrDefault(h => h.ContratId == ctt.idId && h.DateDuJour == date);
                    var s = "";
                    if (heureEffective != null)
                    {
                        if (estForfaitJour)
                            s = heureEffective.TotalTempsSurJour.ToString();
                        else
                        {
                            s = FormaterValeurPanning(heureEffective.TotalTempsSurJour);
                        }
                    }
                    heuresDuMois.Add(new ValeurJourAffichage
                    {
                        Valeur = (heureEffective != null && heureEffective.TotalTempsSurJour != 0d) ? s : "",
                        Date = date.Date,
                        IdHEff = hrsEff.FirstOrDefault(h => h.oContrat?.idId == ctt.idId && h.dDate == date.DateTimeVersDateChaine(BRIDATODate.Format.YYYYMMDD))?.idId ?? 0,
                        BActif = ctt == null ? false : ((ctt.DateEntree <= date) && (ctt.DateSortie is null || ctt.DateSortie >= date)),
                        Evenements = evtsParJour.ToArray(),
                        ValeurHrsPublicFragile = (heureEffective != null && heureEffective.TotalHeuresPublicFragileSurJour != 0d) ? FormaterValeurPanning(heureEffective.TotalHeuresPublicFragileSurJour) : "",
                        NumeroSemaine = numSemaine
                    });
                    // The week number goes up after each Sunday. A month that starts on a
                    // Wednesday has days 1 to 5 in week 1 and the following Monday in week 2.
                    if (date.AddDays(1).DayOfWeek == DayOfWeek.Monday)
                    {
                        numSemaine++;
                    }
                }
                retour.Add((ctt.idId, heuresDuMois.ToArray()));

            }

            return retour.ToArray();
        }

        /// <summary>
        /// Formatte une valeur pour le planning (nombre d'heures en xx:yy)
        /// </summary>
        /// <param name="valeur">La valeur en décimal</param>
        /// <returns>La valeur en xx:yy</returns>
        private static string FormaterValeurPanning(double valeur)
        {
            var ts = TimeSpan.FromHours(valeur);
            // TotalHours is used rather than Hours, so values of 24 hours or more are not wrapped.
            // Example: 7.5 gives "07:30" and 25.25 gives "25:15".
            return $"{((int)ts.TotalHours).ToString("D2")}:{ts.Minutes.ToString("D2")}";
        }

        /// <summary>
        /// Recupère les horaires pour un contrat
        /// </summary>
        /// <param name="idCtt">L'id du contrat</param>
        /// <returns>Un tableau d'horaire</returns>
        public Gestion.Dossier.BRIDATOEnrHeures_theorique[] RecupererHorairesContrat(int idCtt)
        {
            return metierheuresTheo.RecupererHeuresTheoriques(idCtt);
        }

        /// <summary>
        /// Fonction pour sauvegarder les heures effectives
        /// </summary>
        /// <param name="hrEff">L'heure effective à sauvegarder</param>
        public void SauvegarderHeureEffective(Gestion.Dossier.BRIDATOEnrHeures_effectives hrEff)
        {
            var jrHrEff = BRIDATODate.DateversJour(hrEff.dDate.DateChaineVersDateTime());
            var hrTheo = metierheuresTheo.RecupererHeuresTheoriques(hrEff.oContrat.idId).FirstOrDefault(h => h.iJour == jrHrEff);
            // Entering exactly the theoretical hours for that weekday on an existing record
            // deletes the override, so the day falls back to its theoretical hours. This test uses
            // the raw value, before the 0 to 24 clamp below.
            if (hrTheo != null && hrTheo.rHeures == hrEff.rHeures && hrEff.idId != 0)
            {
                tableHEff.DeleteEnregistrement(hrEff.idId);
                return;
            }


            // Hours are clamped to the range 0 to 24. Example: -2 is stored as 0 and 30 is stored
            // as 24.
            var hrs = Math.Max(hrEff.rHeures, 0);
            hrs = Math.Min(hrs, 24);

            var enrHeures = tableHEff.RecupererHeuresEffectivesContrat(hrEff.oContrat.idId, hrEff.dDate, hrEff.dDate);
            // A day must end up with at most one stored record. A single existing record is
            // updated in place.
            if (enrHeures.Length == 1)
            {
                enrHeures[0].rHeures = hrs;
                enrHeures[0].bModifier = true;
                tableHEff.SauvegardeEnregistrement(enrHeures[0]);
            }
            else
            {
                // When there are several records for the same day they are all deleted, then the
                // incoming record is written once.
                if (enrHeures.Length > 1)
                    tableHEff.DeleteEnregistrements(enrHeures);
                // The id is reset so the save is not tied to an id whose record may just have been
                // deleted.
                hrEff.idId = 0;
                hrEff.bModifier = true;
                tableHEff.SauvegardeEnregistrement(hrEff);
            }
        }

        /// <summary>
        /// Supprime les heures effectifs selon son id donné en paramètre
        /// </summary>
        /// <param name="heureEffId">L'id de l'heure effective a supprimer</param>
        /// <returns>La valeur formatée du jour a tempsTheo si il existe, sinon 00:00</returns>
        public string SupprimerHeureEffective(int heureEffId)
        {
            // The record is read before deletion because its contract and date are needed
            // afterwards.
            var heureEff = metierheuresEff.RecupererHeuresEffective(heureEffId);
            metierheuresEff.SupprimerHeuresEffectives(heureEffId);
            var hrTheos = metierheuresTheo.RecupererHeuresTheoriques(heureEff.oContrat.idId);
            DateTime? d = !string.IsNullOrEmpty(heureEff.dDate) ? heureEff.dDate.DateChaineVersDateTime() : null;
            if (d != null)
                foreach (var hrTheo in hrTheos)
                {
                    // DayOfWeek counts Sunday as 0. Here Sunday is mapped to 7 so days run from
                    // Monday = 1 to Sunday = 7, the same scale as iJour.
                    var idHTheo = d.Value.DayOfWeek == 0 ? 7 : (int)d.Value.DayOfWeek;
                    if (hrTheo.iJour == idHTheo)
                    {
                        return FormaterValeurPanning(hrTheo.rHeures);
                    }
                }
            // Returned when the record has no date or no theoretical row exists for that weekday.
            return "00:00";
        }

        #region Evenement

        /// <summary>
        /// Recupère un évènement selon un id donné en paramètre
        /// </summary>
        /// <param name="evtId">L'id de l'évènement a recupérer</param>
        /// <returns>L'évènement a l'id renseigné</returns>
        public Gestion.Dossier.BRIDATOEnrEvenements RecupererEvenement(int evtId)
        {
            return tableEvenement.SelectUnEnregistrement(evtId);
        }

        /// <summary>
        /// Récupère tous les évènements des ids renseignés
        /// </summary>
        /// <param name="evtId">La liste des ID à récupérer</param>
        /// <returns>Les évèneùments récupérés</returns>
        public Gestion.Dossier.BRIDATOEnrEvenements[] RecupererEvenements(int[] evtId)
        {
            return tableEvenement.RecupererParListeCles(evtId);
        }

        /// <summary>
        /// Recupère tous les éléments de la table :sg_dossier.evenement
        /// </summary>
        /// <returns>Un tableau d'évènements</returns>
        public Gestion.Dossier.BRIDATOEnrEvenements[] RecupererEvenements()
        {
            return tableEvenement.RecupererTous();
        }

        /// <summary>
        /// Récupère tous les évènements ayant l'état EnAtt
        /// </summary>
        /// <returns>Un tableau d'évènements</returns>
        private Gestion.Dossier.BRIDATOEnrEvenements[] RecupererEvenementsEnAttente()
        {
            var filtreEvts = new Gestion.Dossier.BRIDATOEnrEvenements { iEtat = (int)BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvenements.EtatEvt.EnAtt };
            return tableEvenement.RecupererParFiltre(new[] { filtreEvts });
        }

        /// <summary>
        /// Récupère tous les évènements ayant l'état EnAtt suivant un contrat, une période donnée
        /// </summary>
        /// <param name="idCtts">Le contrat pour lequel il faut récupérer les événements</param>
        /// <param name="periode">La période</param>
        private Gestion.Dossier.BRIDATOEnrEvenements[] RecupererEvenementsEnAttenteSurPeriode(int[] idCtts, string periode)
        {
            var evts = new List<Gestion.Dossier.BRIDATOEnrEvenements>();
            // A blank period returns an empty array without querying.
            if (!string.IsNullOrWhiteSpace(periode))
            {
                DateTime dateDebPeriode = periode.DateChaineVersDateTime(BRIDATODate.Format.YYYYMM);
                DateTime dateFinPeriode = dateDebPeriode.AddMonths(1).AddDays(-1);
                foreach (var evt in RecupererEvenementsSelonContrats(idCtts))
                {
                    // Any pending event that starts on or before the end of the period is kept,
                    // whatever its end date, so older pending events still count.
                    if (!string.IsNullOrWhiteSpace(evt.dDateDeb) && evt.dDateDeb.DateChaineVersDateTime() <= dateFinPeriode && evt.iEtat == (int)BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvenements.EtatEvt.EnAtt)
                        evts.Add(evt);
                }
            }
            return evts.ToArray();
        }

        /// <summary>
        /// Récupère tous les évènements en attente
        /// </summary>
        /// <returns>Un tableau d'évènements</returns>
        public BRIDATOEvenements[] RecupererEvenementsEnAttenteEtCttsAffectes()
        {
            var enrEvts = RecupererEvenementsEnAttente();
            return RecupererEvtsAvecContratsAffectes(enrEvts).ToArray();
        }

        /// <summary>
        /// Récupère les contrats avec un évènement accepté ou en attente
        /// </summary>
        /// <param name="periode">La période pour laquelle filtrer les informations</param>
        /// <returns>Un tableau de tuple d'ids des contrats et l'état des événements dans lesquels les contrats sont utilisés</returns>
        public List<(int, int)> RecupererContratsAvecEvenementsAccepteOuAttente(string periode)
        {
            var evtContractInfos = new List<(int, int)>();
            if (string.IsNullOrEmpty(periode))
                return evtContractInfos;
            var periodeJour = periode.DateChaineVersDateTime(BRIDATODate.Format.YYYYMM); //on recupère le premier du mois
            DateTime debut = new DateTime(periodeJour.Year, periodeJour.Month, 1);
            DateTime fin = periodeJour.AddMonths(1).AddDays(-1); //On recupère le dernier du mois
            // An event overlaps the month when it starts on or before the last day and ends on or
            // after the first day. Events missing either date are excluded, and only iEtat 2 or 3
            // is kept.
            var evenements = RecupererEvenements().Where(evt => !string.IsNullOrWhiteSpace(evt.dDateDeb) && evt.dDateDeb.DateChaineVersDateTime() <= fin && !string.IsNullOrWhiteSpace(evt.dDateFin) && evt.dDateFin.DateChaineVersDateTime() >= debut && (evt.iEtat == 3 || evt.iEtat == 2)).ToArray();
            var evenementContrats = tableEvenementContrat.RecupererParEvenementss(evenements.Select(evt => evt.idId));
            var contracts = metierContrat.RecupererContrats(evenementContrats.Select(evtCtt => evtCtt.idCtt).Distinct().ToArray());
            foreach (var evt in evenements)
            {
                // A contract linked to several matching events produces one pair per event, so the
                // result can hold repeated contract ids.
                var idsCttsPourEvt = evenementContrats.Where(evtCtt => evtCtt.idEvts == evt.idId).Select(evtCtt => evtCtt.idCtt).ToList();
                foreach (var ctt in contracts.Where(ctt => idsCttsPourEvt.Contains(ctt.idId)))
                {
                    evtContractInfos.Add((ctt.idId, evt.iEtat));
                }
            }
            return evtContractInfos;
        }

        /// <summary>
        /// Récupère les contrats avec un évènement en attente
        /// </summary>
        /// <param name="idCtts">Les ids des contrats</param>
        /// <param name="periode">La période</param>
        /// <returns>Un tableau des ids des contrats ayant un évènement en attente</returns>
        public int[] RecupererContratsAvecEvenementsEnAttente(int[] idCtts, string periode)
        {
            return RecupererEvenementsEnAttenteSurPeriode(idCtts, periode).Select(e => e.oContrat.idId).Distinct().ToArray();
        }

        /// <summary>
        /// Récupère un tableau d'événements selon son contrat
        /// </summary>
        /// <param name="contratId">L'id du contrat avec lequel récupérer des événements</param>
        /// <returns>Un tableau d'évènements</returns>
        public Gestion.Dossier.BRIDATOEnrEvenements[] RecupererEvenementsSelonContrat(int contratId)
        {
            var evts = tableEvenementContrat.RecupererParContrat(contratId).Select(ec => ec.idEvts);
            return tableEvenement.RecupererParListeCles(evts);
        }

        /// <summary>
        /// Récupère un tableau d'événements selon son contrat et entre deux dates
        /// </summary>
        /// <param name="contratId">L'id du contrat avec lequel récupérer des événements</param>
        /// <param name="debut">La date minimum des évènements à récupérer</param>
        /// <param name="fin">La date maximum des événements à récupérer(incluse)</param>
        /// <returns>Un tableau d'évènements</returns>
        public Gestion.Dossier.BRIDATOEnrEvenements[] RecupererEvenementsSelonContratSurPeriode(int contratId, DateTime debut, DateTime fin)
        {
            // The overlap test is inclusive at both ends. Events with a blank start or end date
            // are never returned.
            return RecupererEvenementsSelonContrat(contratId).Where((evt => !string.IsNullOrWhiteSpace(evt.dDateDeb) && evt.dDateDeb.DateChaineVersDateTime() <= fin && !string.IsNullOrWhiteSpace(evt.dDateFin) && evt.dDateFin.DateChaineVersDateTime() >= debut)).ToArray();
        }

        /// <summary>
        /// Récupère un tableau d'événements selon plusieurs contrats
        /// </summary>
        /// <param name="contratsId">L'id des contrats avec léquels récupèrer des événements</param>
        /// <returns>Un tableau d'évènements</returns>
        public Gestion.Dossier.BRIDATOEnrEvenements[] RecupererEvenementsSelonContrats(int[] contratsId)
        {
            var evts = tableEvenementContrat.RecupererParContrats(contratsId).Select(ec => ec.idEvts).ToArray();
            return tableEvenement.RecupererParListeCles(evts);
        }

        /// <summary>
        /// Récupère un tableau d'événements selon plusieurs contrats et entre deux dates
        /// </summary>
        /// <param name="contratsId">L'id des contrats avec léquels récupèrer des événements</param>
        /// <param name="debut">La date minimum des évènements à récupérer</param>
        /// <param name="fin">La date maximum des événements à récupérer(incluse)</param>
        /// <returns>Un tableau d'évènements</returns>
        public Gestion.Dossier.BRIDATOEnrEvenements[] RecupererEvenementsSelonContratsSurPeriode(int[] contratsId, DateTime debut, DateTime fin)
        {
            return RecupererEvenementsSelonContrats(contratsId).Where(evt => (!string.IsNullOrWhiteSpace(evt.dDateDeb) && evt.dDateDeb.DateChaineVersDateTime() <= fin && !string.IsNullOrWhiteSpace(evt.dDateFin) && evt.dDateFin.DateChaineVersDateTime() >= debut)).ToArray();
        }

        /// <summary>
        /// Recupère les motifs de reprise possible
        /// </summary>
        /// <returns>Les valeurs du dictionnaire des valeurs du segment RubriqueDsnMotifReprise</returns>
        public Dictionary<string, string> RecupererListeMotifReprise()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnMotifReprise);
        }

        /// <summary>
        /// Récupère les BRIDATOEvenements liés à une liste de BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvenements et y assigne les contrats
        /// </summary>
        /// <param name="enrsEvts">La liste d'enregistrements BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvenements à convertir</param>
        /// <returns>Une liste de BRIDATOEvenements liés aux contrats</returns>
        private List<BRIDATOEvenements> RecupererEvtsAvecContratsAffectes(Gestion.Dossier.BRIDATOEnrEvenements[] enrsEvts)
        {
            var idsEvts = enrsEvts.Select(enr => enr.idId).ToArray();
            var enrsEvtsCtts = tableEvenementContrat.RecupererParEvenementss(idsEvts);
            // The links for all events are fetched in one query and then split per event. Distinct
            // drops repeated contract links.
            var evenements = enrsEvts.Select(e => new BRIDATOEvenements(e) { IdsContratsAffectes = enrsEvtsCtts.Where(enr => enr.idEvts == e.idId).Select(enr => enr.idCtt).Distinct().ToArray() }).ToList();
            return evenements;
        }

        /// <summary>
        /// Sauvegarde l'évènemnt et lie le tableau de contrat renseigné
        /// </summary>
        /// <param name="evenement">L'évènement a sauvegarder</param>
        /// <param name="idsCtts">Le tableau de contrats a lier à l'évènement a sauvegarder</param>
        /// <returns>L'évènemnt sauvegardé</returns>
        public BRIDATOEvenements SauvegarderEvenement(BRIDATOEvenements evenement, int[] idsCtts)
        {
            return SauvegarderEvenements(new BRIDATOEvenements[] { evenement }, idsCtts).FirstOrDefault();
        }

        /// <summary>
        /// Sauvegarde un tableau d'évènemnt et lie les tableaux de contrats a chaque événement spécifiés
        /// </summary>
        /// <param name="evenements">Le tableau d'évènemnts à sauvegarder</param>
        /// <param name="idsCtts">Les contrats qui chacun possèdent plusieurs événements</param>
        /// <returns> les évènemnts sauvegardé</returns>
        public BRIDATOEvenements[] SauvegarderEvenements(BRIDATOEvenements[] evenements, int[] idsCtts)
        {
            var periodeEnCours = RecupererPeriodePaieChaine();
            var enrEvtsSauvegardes = new List<Gestion.Dossier.BRIDATOEnrEvenements>();
            foreach (var evenement in evenements)
            {
                // The state before the change is captured so the linked notice record can still be
                // found by its old dates after saving.
                BRIDATOEvenements evtAvant = null;
                var enrEvt = new Gestion.Dossier.BRIDATOEnrEvenements();
                if (evenement.idId != 0)
                {
                    enrEvt = RecupererEvenement(evenement.idId);
                    evtAvant = new BRIDATOEvenements(enrEvt); // Enregistrer l'evenement avant la modification s'il existe pour l'avoir a disposition apres avoir sauvegardé l'evt
                }

                // The contract is reloaded only when it is missing or was changed.
                if (enrEvt.oContrat == null || enrEvt.oContrat.idId != evenement.idIdContrat)
                {
                    enrEvt.oContrat = metierContrat.RecupererContrat(evenement.idIdContrat);
                }
                evenement.CopierValeursVersEnr(ref enrEvt);
                var enrEvtSauve = SauvegarderEvenement(enrEvt); //Sauvegarde du nouvel evenement
                enrEvtsSauvegardes.Add(enrEvtSauve);
                if (evtAvant != null)
                {
                    TraiterModificationEvenementPreavis(evtAvant, enrEvtSauve);
                }
                // The value for code "31" is stored only against the current payroll period. That
                // period's row is updated if it exists, otherwise a row is created.
                if (evenement.sEtCode == "31")
                {
                    if (evenement.ValPTP.HasValue)
                    {
                        var enr = RecupererEvtPeriodesSelonEvenement(new[] { enrEvtSauve.idId }).FirstOrDefault(e => e.sPeriode == periodeEnCours);
                        if (enr != null)
                        {
                            enr.rValeur = evenement.ValPTP;
                        }
                        else
                        {
                            enr = new Gestion.Dossier.BRIDATOEnrEvt_periode { idEvts = enrEvtSauve.idId, rValeur = evenement.ValPTP, sPeriode = periodeEnCours };
                        }
                        SauvegarderEvtPeriode(enr);
                    }
                }
            }
            // Every saved event in the batch receives the same contract list.
            SauvegarderEvenementContrat(enrEvtsSauvegardes, idsCtts);

            return RecupererEvtsAvecContratsAffectes(enrEvtsSauvegardes.ToArray()).ToArray();
        }

        /// <summary>
        /// Traite la modification d'un événement de type "Préavis non effectué payé" en remplacant les dates dans la gestion du préavis si ce dernier existe
        /// </summary>
        /// <param name="ancienEvenement">L'état de l'événement avant modification</param>
        /// <param name="nouveauEvt">L'état du nouvel événement après modification</param>
        private void TraiterModificationEvenementPreavis(BRIDATOEvenements ancienEvenement, Gestion.Dossier.BRIDATOEnrEvenements nouveauEvt)
        {
            // The notice record is only moved when the event was of this type both before and
            // after the change.
            if (ancienEvenement == null || ancienEvenement.sEtCode != TypePreavisNonEffectuePaye)
                return;

            if (nouveauEvt == null || nouveauEvt.sEtCode != TypePreavisNonEffectuePaye)
                return;

            var tablePreavis = new Gestion.Dossier.BRIDATOTablePreavis(cnx);
            // The notice record is matched on the contract, type "02", and the old start and end
            // dates exactly.
            var enrPreavis = tablePreavis.RecupererParContrat(ancienEvenement.idIdContrat).FirstOrDefault(p => p.sType == 2.ToString("00") && p.dDateDeb == ancienEvenement.dDateDeb && p.dDateFin == ancienEvenement.dDateFin);

            if (enrPreavis != null)
            {
                enrPreavis.dDateDeb = nouveauEvt.dDateDeb;
                enrPreavis.dDateFin = nouveauEvt.dDateFin;

                Gestion.Dossier.BRIDATOTablePreavisExtension.Sauvegarder(tablePreavis, new[] { new BRIDATOPreavis(enrPreavis) });
            }
        }

        /// <summary>
        /// Sauvegarde la table contenant les ids des contrats liés aux évenements puis les liens ids contrats a l'id des évènements
        /// </summary>
        /// <param name="enrEvts"> Les id des évènements à lier avec les tableaux de contrats</param>
        /// <param name="idsCtts">Les ids des contrats à lier aux évènements</param>
        public void SauvegarderEvenementContrat(List<Gestion.Dossier.BRIDATOEnrEvenements> enrEvts, int[] idsCtts)
        {
            var evts = enrEvts.Select(e => new BRIDATO.PaieExpert.Metier.Entites.BRIDATOEvenements(e)).ToArray();
            // The existing links are deleted first, so the contract list replaces the previous set
            // instead of adding to it. An empty list leaves the events with no contract.
            tableEvenementContrat.DeleteEnregistrementsParEvenementss(evts.Select(e => e.idId));
            var lsContrats = new List<BRIDATOEvenement_contrat>();
            foreach (var evtExist in evts)
                foreach (var resultCtt in idsCtts)
                {
                    lsContrats.Add(new BRIDATOEvenement_contrat { idCtt = resultCtt, idEvts = evtExist.idId });
                }
            Gestion.Dossier.BRIDATOTableEvenement_contratExtension.Sauvegarder(tableEvenementContrat, lsContrats);
        }

        /// <summary>
        /// Sauvegarde un évènement
        /// </summary>
        /// <param name="evenement">L'évènement à sauvegarder</param>
        /// <param name="controle">Par défaut sur vrai, à vrai fait un contrôle des informations avant sauvegarde et à faux, non</param>
        /// <returns>L'evenement sauvegardé</returns>
        public Gestion.Dossier.BRIDATOEnrEvenements SauvegarderEvenement(Gestion.Dossier.BRIDATOEnrEvenements evenement, bool controle = true)
        {
            return SauvegarderEvenements(new[] { evenement }, controle).FirstOrDefault();
        }

        /// <summary>
        /// Sauvegarde un tableau d'évènements
        /// </summary>
        /// <param name="evenements">Le tableau d'évènements à sauvegarder</param>
        /// <param name="controle">Par défaut sur vrai, à vrai fait un contrôle des informations avant sauvegarde et à faux, non</param>
        /// <returns>les élements sauvegardés</returns>
        /// <exception cref="BRIDATOException"> Les dates de l'évènement doivent se situer dans la période d'activité du contrat.</exception>
        /// <exception cref="BRIDATOException"> Impossible de sauvegarder un évènement avec des dates qui chevauchent celles d'une activité du contrat.</exception>
        /// <exception cref="BRIDATOException"> Impossible de sauvegarder ce type d'évènement avec des dates qui chevauchent un évènement thérapeutique sur un contrat.</exception>
        public Gestion.Dossier.BRIDATOEnrEvenements[] SauvegarderEvenements(Gestion.Dossier.BRIDATOEnrEvenements[] evenements, bool controle = true)
        {
            // The event-type table is only read by the control block below, so it is loaded only
            // when controls run.
            if (controle)
                tableEvtType.recupAll();

            var metierHrTheo = new BRIDATOMetierHeuresTheoriques(cnxDia);
            foreach (var evenement in evenements)
            {
                //Si l'evenement est créé par un salarié alors on met en état à confirmer
                if (evenement.idId == 0 && cnxDia.estUnSalarie)
                    evenement.iEtat = (int)Gestion.Dossier.BRIDATOEnrEvenements.EtatEvt.EnAtt;

                // When an hour is given, the date and the hour are combined into one timestamp;
                // otherwise the bare date is used.
                var debuEvt = !string.IsNullOrWhiteSpace(evenement.hHeureDeb) ? (evenement.dDateDeb + evenement.hHeureDeb).DateChaineVersDateTime(BRIDATODate.Format.YYYYMMDDHHmm) : evenement.dDateDeb.DateChaineVersDateTime();
                var finEvt = !string.IsNullOrWhiteSpace(evenement.hHeureFin) ? (evenement.dDateFin + evenement.hHeureFin).DateChaineVersDateTime(BRIDATODate.Format.YYYYMMDDHHmm) : evenement.dDateFin.DateChaineVersDateTime();

                if (debuEvt > finEvt)
                    throw new BRIDATOException($"La date de fin ne peut pas être antérieure à la date de début.");
                if (string.IsNullOrWhiteSpace(evenement.sEtCode) || evenement.sEtCode == "0")
                    throw new BRIDATOException($"Vous ne pouvez pas créer d'évènement sans motif.");

                if (evenement.oContrat == null || evenement.oContrat.idId <= 0)
                    throw new BRIDATOException($"Vous ne pouvez pas créer d'évènement sans le lier à un contrat.");

                // A recalled contract skips the check that the event lies inside the contract's
                // entry and exit dates.
                if (evenement.oContrat.bRappele is false && (evenement.oContrat.DateEntree > debuEvt || (evenement.oContrat.DateSortie is not null && evenement.oContrat.DateSortie < finEvt.Date)))
                    throw new BRIDATOException("Les dates de l'événement doivent se situer dans la période d'activité du contrat.");

                if (controle)
                {
                    if (evenement.bSubrogation)
                    {
                        if (string.IsNullOrWhiteSpace(evenement.dDateDebSubro) || string.IsNullOrWhiteSpace(evenement.dDateFinSubro))
                            throw new BRIDATOException("Vous devez renseigner les dates de début et fin de subrogation lorsque la coche subrogation est activée.");
                    }

                    // A code that is not numeric gives 0 here, which matches none of the enum
                    // checks below.
                    int.TryParse(evenement.sEtCode, out var codeEvt);
                    if (Enum.IsDefined(typeof(Gestion.Dossier.BRIDATOEnrEvenements.TypeIJSSAccTravail), codeEvt))
                    {
                        if (string.IsNullOrWhiteSpace(evenement.dDateAccTravail) || string.IsNullOrWhiteSpace(evenement.dDateDernierJourTravail))
                            throw new BRIDATOException("Vous devez renseigner les dates d'accident du travail et de dernier jour de travail pour le motif choisi");
                    }

                    if (!string.IsNullOrWhiteSpace(evenement.dDateReprise) && string.IsNullOrWhiteSpace(evenement.sMotifReprise))
                        throw new BRIDATOException("Si la date de reprise est renseignée, alors le motif de reprise ne peut être vide");

                    if (!string.IsNullOrWhiteSpace(evenement.sMotifReprise) && string.IsNullOrWhiteSpace(evenement.dDateReprise))
                        throw new BRIDATOException("Si le motif de reprise est renseigné, alors la date de reprise ne peut être vide");

                    if (!string.IsNullOrWhiteSpace(evenement.dDateDebSubro) && !string.IsNullOrWhiteSpace(evenement.dDateFinSubro) && evenement.dDateDebSubro.DateChaineVersDateTime() > evenement.dDateFinSubro.DateChaineVersDateTime())
                        throw new BRIDATOException("La date de fin de subrogation doit être postérieure à la date de début de subrogation");

                    if (!string.IsNullOrWhiteSpace(evenement.dDateAccTravail) && !string.IsNullOrWhiteSpace(evenement.dDateDeb) && evenement.dDateAccTravail.DateChaineVersDateTime() > evenement.dDateDeb.DateChaineVersDateTime())
                        throw new BRIDATOException("La date d'accident doit être antérieure ou la même que celle du début de l'ârret de travail");

                    var codeMotif = string.IsNullOrEmpty(evenement.sEtCode) ? 0 : int.Parse(evenement.sEtCode);
                    // The comparison between the accident date and the last working day is only
                    // enforced for motif codes 11, 13, 18 and 19.
                    var estMotifAccident = codeMotif == 11 || codeMotif == 13 || codeMotif == 19 || codeMotif == 18;
                    if (!string.IsNullOrWhiteSpace(evenement.dDateAccTravail) && !string.IsNullOrWhiteSpace(evenement.dDateDernierJourTravail) && evenement.dDateAccTravail.DateChaineVersDateTime() > evenement.dDateDernierJourTravail.DateChaineVersDateTime() && estMotifAccident)
                        throw new BRIDATOException("La date de dernier jour de travail doit être supérieur ou la même que celle de la date d'accident");

                    if (!string.IsNullOrWhiteSpace(evenement.dDateDeb) && !string.IsNullOrWhiteSpace(evenement.dDateDernierJourTravail) && evenement.dDateDeb.DateChaineVersDateTime() < evenement.dDateDernierJourTravail.DateChaineVersDateTime())
                        throw new BRIDATOException("La date de début d'arrêt de travail doit être supérieure ou la même que du dernier jour de travail");

                    if (Enum.IsDefined(typeof(Gestion.Dossier.BRIDATOEnrEvenements.TypeTpsPartTherap), codeEvt))
                    {
                        if (evenement.rPctTpt == 0d)
                            throw new BRIDATOException("Vous devez renseigner le pourcentage d'activité.");
                        if (string.IsNullOrWhiteSpace(evenement.dDateFinPrev))
                            throw new BRIDATOException("Vous devez renseigner la date de fin prévisionnelle.");
                    }

                    var contrat = evenement.oContrat;
                    var listeActivites = metierActivite.ObtenirActivitesPourContrat(contrat, null);
                    var motifsTPT = new[] { "17", "20", "19", "18" };
                    var motifsSansControleTPT = new[] { "2", "3", "5", "2", "123", "121", "120" };
                    // The therapeutic overlap check sits inside this loop, so it runs only when
                    // the contract lists at least one activity.
                    foreach (var activite in listeActivites.activites)
                    {
                        var periodeActivite = new Bridato.UtilsDivers.Periode(activite.DateEntree, activite.DateSortie);
                        var periodeEvt = new Bridato.UtilsDivers.Periode(evenement.DateDebut, evenement.DateFin);
                        // Any other activity of the same contract whose dates overlap the event
                        // rejects the save. The message shows an open-ended range when the
                        // activity has no end date.
                        if (activite.idId != evenement.oContrat.idId && periodeActivite.Chevaucher(periodeEvt))
                        {
                            var dateDebActivite = activite.DateEntree.DateTimeVersDateChaine(BRIDATODate.Format.DD_MM_YYYY);
                            var dateFinActivite = activite.DateSortie.HasValue ? activite.DateSortie.Value.DateTimeVersDateChaine(BRIDATODate.Format.DD_MM_YYYY) : "";
                            if (dateFinActivite != "")
                                throw new BRIDATOException($"Impossible de sauvegarder un évènements avec des dates qui chevauchent celles d'une activité du contrat (Du {dateDebActivite} au {dateFinActivite})");
                            throw new BRIDATOException($"Impossible de sauvegarder un évènements avec des dates qui chevauchent celles d'une activité du contrat (A partir du {dateDebActivite})");
                        }

                        // Codes in the exempt list, and codes of the stoppage family, may overlap
                        // a therapeutic event. Other codes are rejected when another event on the
                        // contract in the same range has one of the therapeutic codes.
                        if (!evenement.sEtCode.In(motifsSansControleTPT))
                        {
                            if (!tableEvtType.enregistrements.Any(et => et.sCode == evenement.sEtCode && et.sEfCode == FamilleEvt.Arret.EnChaine()))
                            {
                                // Excluding the event's own id lets an existing therapeutic event
                                // be re-saved without clashing with itself.
                                if (RecupererEvenementsSelonContratSurPeriode(contrat.idId, debuEvt, finEvt).Any(e => e.idId != evenement.idId && e.sEtCode.In(motifsTPT)))
                                    throw new BRIDATOException("Impossible de sauvegarder ce type d'évènement avec des dates qui chevauchent un évènement thérapeutique sur un contrat.");
                            }
                        }
                    }
                }

                // Hours are filled in after validation, so the checks above ran on the hours as
                // entered.
                var hrsThe = metierHrTheo.RecupererHeuresTheoriques(evenement.oContrat.idId);
                var jourNumEvt = BRIDATODate.DateversJour(evenement.dDateDeb.DateChaineVersDateTime());
                var hrTheJour = BRIDATOFonctionsHeures_theorique.trouveHeureTheorique(hrsThe, jourNumEvt, evenement.oContrat);
                switch ((Gestion.Dossier.BRIDATOEnumEvenementsPlage)evenement.iPlage)
                {
                    // A half-day event is forced onto a single day and takes that half-day's
                    // theoretical hours for the weekday of its start date.
                    case Gestion.Dossier.BRIDATOEnumEvenementsPlage.MATIN:
                    case Gestion.Dossier.BRIDATOEnumEvenementsPlage.APRESMIDI:
                        evenement.dDateFin = evenement.dDateDeb;
                        if (evenement.iPlage == (int)Gestion.Dossier.BRIDATOEnumEvenementsPlage.MATIN)
                        {
                            evenement.hHeureDeb = hrTheJour.hHeureAmDeb;
                            evenement.hHeureFin = hrTheJour.hHeureAmFin;
                        }
                        else if (evenement.iPlage == (int)Gestion.Dossier.BRIDATOEnumEvenementsPlage.APRESMIDI)
                        {
                            evenement.hHeureDeb = hrTheJour.hHeurePmDeb;
                            evenement.hHeureFin = hrTheJour.hHeurePmFin;
                        }
                        break;
                    // A full-day event starts with the morning if the start day has one, otherwise
                    // with the afternoon. It ends with the afternoon of its last day if that day
                    // has one, otherwise with the morning.
                    case Gestion.Dossier.BRIDATOEnumEvenementsPlage.FULL:
                        if (hrTheJour.bMatinPresent)
                            evenement.hHeureDeb = hrTheJour.hHeureAmDeb;
                        else
                            evenement.hHeureDeb = hrTheJour.hHeurePmDeb;
                        if (evenement.dDateDeb != evenement.dDateFin)
                        {
                            var jourNumEvtFin = BRIDATODate.DateversJour(evenement.dDateFin.DateChaineVersDateTime());
                            var hrTheJourFin = BRIDATOFonctionsHeures_theorique.trouveHeureTheorique(hrsThe, jourNumEvtFin, evenement.oContrat);
                            if (hrTheJourFin.bApresMidiPresent)
                                evenement.hHeureFin = hrTheJourFin.hHeurePmFin;
                            else
                                evenement.hHeureFin = hrTheJourFin.hHeureAmFin;
                        }
                        else
                        {
                            if (hrTheJour.bApresMidiPresent)
                                evenement.hHeureFin = hrTheJour.hHeurePmFin;
                            else
                                evenement.hHeureFin = hrTheJour.hHeureAmFin;
                        }
                        break;
                }
            }
            return tableEvenement.SauvegardeEnregistrements(evenements);
        }

        /// <summary>
        /// Supprime un évènement
        /// </summary>
        /// <param name="idEvt">L'id de l'évènement à supprimer</param>
        /// <exception cref="BRIDATOException"> Impossible de supprimer cet évènement. Il est lié à une DSN déjà générée ou validée</exception>
        public void SupprimerEvenement(int idEvt)
        {
            // Rows come newest first, so this is the latest declaration data for the event.
            // Deletion is refused once that row has reached the generated state or beyond.
            var donneesDsn = RecupererEtatDsnArretDeTravail(new[] { idEvt }).FirstOrDefault();
            if (donneesDsn != null && donneesDsn.Etat >= BridatoDsn.Entites.Autres.Dsn.TypeEtatDsn.Genere)
            {
                throw new BRIDATOException("Impossible de supprimer cet évènement. Il est lié à une DSN déjà générée ou validée");
            }

            var evenement = RecupererEvenement(idEvt);
            bool estAnnulation = evenement.sEtCode == TypeAnnulationEvt;
            bool estPreavis = evenement.sEtCode == TypePreavisNonEffectuePaye;
            // A cancellation event is not exempt from the branch below. It also goes through the
            // else branch, which removes its treated record.
            if (estAnnulation)
                SupprimerEvtAnnulation(evenement);
            if (estPreavis)
                SupprimerEvtPreavis(evenement);
            else
            {
                var evtTraite = metierEvtTraite.RecupererEvtTraites(evenement.idId).FirstOrDefault();

                if (evtTraite != null)
                {
                    tableEvtTraite.DeleteEnregistrement(evtTraite.idId);
                }
            }

            // The event itself is removed before the declaration data, so the DSN connection is
            // opened only when a linked row exists.
            tableEvenement.DeleteEnregistrement(evenement);

            if (donneesDsn != null)
            {
                ControlerStructureBdd(out var cnxDsn, Gestion.Commun.BRIDATOTableVersion_base.TypeBDD.DSN);
                var metierDsn = new MetierPaieAccesDonnees(cnxCommun, cnxDsn);
                tableDonneesDsn.DeleteEnregistrement(donneesDsn.idId);
                metierDsn.SupprimerDsn(donneesDsn.idDsn);
            }
        }

        /// <summary>
        /// Supprime un evenement d'annulation
        /// </summary>
        /// <param name="evtAnnulation">L'évènement d'annulation à supprimer</param>
        /// <exception cref="BRIDATOException">Impossible de supprimer l'évenement d'annulation s'il est lié à une DSN A/R</exception>
        public void SupprimerEvtAnnulation(Gestion.Dossier.BRIDATOEnrEvenements evtAnnulation)
        {
            var enrEvts = RecupererEvenements();
            var evtLieAnnulation = enrEvts.FirstOrDefault(c => c.idId == evtAnnulation.iIdLie);
            // The event that this cancellation points to gets its treated record with zero days
            // and zero period un-ignored again.
            var evtTraite = metierEvtTraite.RecupererEvtTraites(evtLieAnnulation.idId).FirstOrDefault(c => c.iNbJoursTraite == 0 && c.iPeriode == 0);
            if (evtTraite != null)
            {
                evtTraite.bIgnore = false;
                Gestion.Dossier.BRIDATOTableEvenement_traiteExtension.Sauvegarder(tableEvtTraite, new[] { evtTraite });
            }
            {
                // Any event that points back to this cancellation is deleted too, unless
                // declaration data are attached to it.
                var evtLieAnnualtion = enrEvts.FirstOrDefault(c => evtAnnulation.idId == c.iIdLie);
                if (evtLieAnnualtion is null)
                    return;

                if (tableDonneesDsn.enregistrements.FirstOrDefault(c => c.idEvts == evtLieAnnualtion.idId) != null)
                {
                    throw new BRIDATOException("Impossible de supprimer cet évènement. Il est lié à une DSN A/R");
                }
                tableEvenement.DeleteEnregistrement(evtLieAnnualtion);
            }
        }

        /// <summary>
        /// Supprime un événement de type "Préavis non effectué payé" ou le modifie si plusieurs événements existants lié au même préavis
        /// </summary>
        /// <param name="enrEvtPreavisNonEffectuePaye">L'événement de préavis à supprimer</param>
        public void SupprimerEvtPreavis(Gestion.Dossier.BRIDATOEnrEvenements enrEvtPreavisNonEffectuePaye)
        {
            if (enrEvtPreavisNonEffectuePaye == null) return;

            var tablePreavis = new Gestion.Dossier.BRIDATOTablePreavis(cnx);
            var tousLesPreavis = tablePreavis.RecupererParContrat(enrEvtPreavisNonEffectuePaye.oContrat.idId);

            var enrPreavis = tousLesPreavis.FirstOrDefault(p => p.sType == 2.ToString("00") && p.dDateDeb == enrEvtPreavisNonEffectuePaye.dDateDeb && p.dDateFin == enrEvtPreavisNonEffectuePaye.dDateFin);
            if (enrPreavis != null)
            {
                // When the contract has other notice records, the matching one is deleted. When it
                // is the only one, it is kept with blank dates and type "90" instead.
                if (tousLesPreavis.Length > 1)
                {
                    tablePreavis.DeleteEnregistrement(enrPreavis);
                }
                else
                {
                    enrPreavis.dDateDeb = "";
                    enrPreavis.dDateFin = "";
                    enrPreavis.sType = 90.ToString("00");
                    tablePreavis.SauvegardeEnregistrement(enrPreavis);
                }
            }
        }

        /// <summary>
        /// Supprime les événements avec un motif obsolètes (Obsolete = ligne supprimer de fichier CTMC)
        /// </summary>
        public void SupprimerEvtsAvecTypesObsoletes()
        {
            // Each code becomes its own filter record, so events matching any listed code are
            // selected.
            var motifsObsoletes = new[] { "5" }; //Peut contenir plusieurs types obsoletes ulterieurement

            var filtres = new List<Gestion.Dossier.BRIDATOEnrEvenements>();
            foreach (var motifObsolete in motifsObsoletes)
            {
                filtres.Add(new Gestion.Dossier.BRIDATOEnrEvenements { sEtCode = motifObsolete });
            }

            var evts = tableEvenement.RecupererParFiltre(filtres.ToArray());

            if (evts.Length == 0)
                return;

            tableEvenement.DeleteEnregistrements(evts);
        }

        #endregion

        #region Evenement Suivi

        /// <summary>
        /// Recupère un enregistrement evenement suivi selon son id
        /// </summary>
        /// <param name="evtSuiviId">L'id revenement suivi a récupérer</param>
        /// <returns>Un enregistrement evenement suivi</returns>
        public Gestion.Dossier.BRIDATOEnrEvt_suivi RecupererEvtSuivi(int evtSuiviId)
        {
            return tableEvtSuivi.SelectUnEnregistrement(evtSuiviId);
        }

        /// <summary>
        /// Recupère un tableau d'évènements suivis pour un évènement donné
        /// </summary>
        /// <param name="evtId">L'id de l'évènement sour lequel récupérer des événements suvivis</param>
        /// <returns>Un tableau d'évènements</returns>
        public Gestion.Dossier.BRIDATOEnrEvt_suivi[] RecupererEvtSuivisSelonEvenement(int evtId)
        {
            return tableEvtSuivi.RecupererParEvenements(evtId);
        }

        /// <summary>
        /// Traite les évènements suivis de l'évènement informé. Supprime les anciens si demandé
        /// </summary>
        /// <param name="evtId">L'id de l'évènement sur lequel se tourne les évènements suivis</param>
        /// <param name="evtSuivis">Le tableau d'évènemnts suivis à traiter</param>
        /// <param name="supprimerExistant">Si à true, supprime tous les évènements suivis de l'évènement avant de ré-enregister les nouveaux, sinon, crée seulement les nouveau</param>
        public void TraiterEvtSuivis(int evtId, BRIDATO.PaieExpert.Metier.Entites.BRIDATOEvt_suivi[] evtSuivis, bool supprimerExistant)
        {
            if (supprimerExistant)
            {
                // Replacing the follow-ups also clears the extension flag on the parent event.
                tableEvtSuivi.DeleteEnregistrementsParEvenements(evtId);
                var evt = tableEvenement.SelectUnEnregistrement(evtId);
                evt.bProlongation = false;
                tableEvenement.SauvegardeEnregistrement(evt);
            }

            BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableEvt_suiviExtension.Sauvegarder(tableEvtSuivi, evtSuivis);
        }

        #endregion

        #region Evenement periode

        /// <summary>
        /// Récupère un tableau d'évènement-période selon un tableau d'ids d'évènements
        /// </summary>
        /// <param name="evtsId">Le tableau des ids d'événements</param>
        /// <returns>un tableau d'évènement-période</returns>
        public Gestion.Dossier.BRIDATOEnrEvt_periode[] RecupererEvtPeriodesSelonEvenement(int[] evtsId)
        {
            return tableEvtPeriode.RecupererParEvenementss(evtsId);
        }

        /// <summary>
        /// Récupère un tableau d'évènement-période selon un tableau d'ids de contrats
        /// </summary>
        /// <param name="cttsId">Le tableau d'ids de contrats</param>
        /// <param name="periode">La période</param>
        /// <returns>Un tableau d'évènement-période</returns>
        public BRIDATOEvtPeriode[] RecupererEvtPeriodesSelonContrats(int[] cttsId, string periode)
        {
            var retour = new List<BRIDATOEvtPeriode>();
            foreach (var idCtt in cttsId)
            {
                DateTime debut = periode.DateChaineVersDateTime(BRIDATODate.Format.YYYYMM);
                DateTime fin = debut.AddMonths(1).AddDays(-1);
                // Events with code "1" are left out of the per-period rows.
                var evenements = RecupererEvenementsSelonContratSurPeriode(idCtt, debut, fin).Where(e => e.sEtCode != CodeEvtTypeCP);

                var evtsPeriode = RecupererEvtPeriodesSelonEvenement(evenements.Select(e => e.idId).ToArray());
                foreach (var evt in evenements)
                {
                    var retourEvtPeriode = evtsPeriode.Where(e => e.idEvts == evt.idId && e.sPeriode == periode);
                    var heuresPTP = new BRIDATOEvtPeriode();


                    DateTime dateDebut = evt.DateDebut < debut ? debut : evt.DateDebut;
                    DateTime dateFin = evt.DateFin > fin ? fin : evt.DateFin;

                    var (dureeHeureTotale, dureeHeurePf, _) = metierheuresEff.CalculerDureeHeuresEvt(evt);

                    // A stored row keeps its entered values. A new row starts with the computed
                    // public-fragile hours.
                    if (retourEvtPeriode.Any())
                    {
                        heuresPTP = new BRIDATOEvtPeriode(retourEvtPeriode.FirstOrDefault());
                    }
                    else
                    {
                        heuresPTP.HeuresPublicFragile = dureeHeurePf;
                        heuresPTP.IdEvts = evt.idId;
                        heuresPTP.Periode = periode;
                    }
                    // The theoretical hours and the total duration are recomputed on every call,
                    // even for stored rows.
                    heuresPTP.HrsPublicFragileTheo = dureeHeurePf; // On met à jour la valeur a chaque fois
                    heuresPTP.DureeTotale = dureeHeureTotale;
                    // Both dates are clamped inside the same month, so comparing only the day
                    // number is enough. Example: the 5th to the 5th shows one date, the 5th to the
                    // 9th shows a range.
                    heuresPTP.Dates = dateDebut.Day == dateFin.Day ? dateDebut.ToShortDateString() : dateDebut.ToShortDateString() + " au " + dateFin.ToShortDateString();
                    retour.Add(heuresPTP);
                }
            }
            return retour.ToArray();
        }

        /// <summary>
        /// Genere les événements de période pour un tableau de contrats spécifiés
        /// </summary>
        /// <param name="periode">La période</param>
        /// <param name="contrats">Les contrats</param>
        public void GenererEvtPeriodes(string periode, Gestion.Dossier.BRIDATOEnrContrat[] contrats)
        {
            var evtsPeriode = RecupererEvtPeriodesSelonContrats(contrats.Select(c => c.idId).ToArray(), periode);
            SauvegardeEvtPeriodes(evtsPeriode);
        }

        /// <summary>
        /// Sauvegarde un enregistrement évènemnt période
        /// </summary>
        /// <param name="enr">L'enregistrement evenement periode à sauvgarder</param>
        /// <returns>L'enregistrement evenement periode sauvegardé</returns>
        public Gestion.Dossier.BRIDATOEnrEvt_periode SauvegarderEvtPeriode(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvt_periode enr)
        {
            // Null input returns null here, while the private helper throws on null.
            if (enr != null)
                return tableEvtPeriode.SauvegardeEnregistrement(SauverEvtPeriode(enr));
            return null;
        }

        /// <summary>
        /// Récupère l'enregistrement evenement periode, converti par l'enregistrement evenement interne a BRIDATO.PaieExpert.Gestion.Dossier, puis le sauvegarde si il existe
        /// </summary>
        /// <param name="enr">L'enregistremetn evenement periode interne a BRIDATO.PaieExpert.Gestion.Dossier</param>
        /// <returns>L'enregistrement evenement periode sauvegardé</returns>
        /// <exception cref="BRIDATOException"> Période d'évènements invalide</exception>
        private BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvt_periode SauverEvtPeriode(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvt_periode enr)
        {
            if (enr == null)
                throw new BRIDATO.Util.BRIDATOException("Période d'évènements invalide");
            var enrAModifier = tableEvtPeriode.SelectUnEnregistrement(enr.idId);
            // An id that is not in the table means the record is new and is returned unchanged.
            // Otherwise the values are copied onto the loaded record so the save updates it.
            if (enrAModifier is null)
                return enr;
            else
            {
                enrAModifier.idEvts = enr.idEvts;
                enrAModifier.sPeriode = enr.sPeriode;
                enrAModifier.rHeuresPublicFragile = enr.rHeuresPublicFragile;
                enrAModifier.bModifier = enr.bModifier;
                enrAModifier.rValeur = enr.rValeur;
                return enrAModifier;
            }
        }

        /// <summary>
        /// Convertir un tableau d'évènement périod en enregistrement evenement periode enr
        /// </summary>
        /// <param name="evtPeriodes">L'évènement period a convertir</param>
        /// <returns>La liste des évenes'ment periode convertis</returns>
        public List<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvt_periode> ConvertirEvtPeriodesEnEnr(BRIDATOEvtPeriode[] evtPeriodes)
        {
            // Null entries are skipped.
            return evtPeriodes.Where(evtPeriode => evtPeriode != null).Select(evtPeriode =>
            {
                var enr = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvt_periode();
                evtPeriode.SetEnr(enr); //Sauvegarde des valeurs de l'event periode en enr
                return SauverEvtPeriode(enr);
            }).ToList();
        }

        /// <summary>
        /// Sauvegarde le tableau d'evenementperiode
        /// </summary>
        /// <param name="evtPeriodes">Le tableau d'event periode a sauvegarder</param>
        private void SauvegardeEvtPeriodes(BRIDATOEvtPeriode[] evtPeriodes)
        {
            tableEvtPeriode.SauvegardeEnregistrements(ConvertirEvtPeriodesEnEnr(evtPeriodes).ToArray());
        }

        /// <summary>
        /// Supprime les événements périods non modifiés
        /// </summary>
        /// <param name="periode">La période</param>
        /// <param name="contrats">Les contrats</param>
        internal void SupprimerEvtPeriodesNonModifier(string periode, Gestion.Dossier.BRIDATOEnrContrat[] contrats)
        {
            var periodeJour = periode.DateChaineVersDateTime(BRIDATODate.Format.YYYYMM); //on recupère le premier du mois
            var debut = periodeJour;
            var fin = debut.AddMonths(1).AddDays(-1); //On recupère le dernier du mois
            var enrEvts = RecupererEvenementsSelonContratsSurPeriode(contrats.Select(c => c.idId).ToArray(), debut, fin);
            // Only rows for this period that were never modified and hold no value are removed, so
            // rows with user data survive.
            var evtsPeriode = RecupererEvtPeriodesSelonEvenement(enrEvts.Select(e => e.idId).ToArray()).Where(e => e.sPeriode == periode && !e.bModifier && e.rValeur.HasValue is false).ToArray();
            if (evtsPeriode.Length == 0)
                return;
            tableEvtPeriode.DeleteEnregistrements(evtsPeriode);
        }

        #endregion

        #region Gestion des DSN AT

        /// <summary>
        /// Récupère les DSN des événements donnés.
        /// </summary>
        /// <param name="idsEvts">La liste des événements pour lesquels il faut récupérer les DSN liées.</param>
        /// <returns>Les DSN. Un élément vide est retourné par défaut si aucune DSN n'est liée.</returns>
        public Gestion.Dossier.BRIDATOEnrDonnees_superviseur_dsn[] RecupererEtatDsnArretDeTravail(int[] idsEvts)
        {
            // All rows are loaded and then filtered in memory. Highest id first, so index 0 is the
            // latest. An event with no declaration data gives an empty array.
            return tableDonneesDsn.RecupererTous().Where(evt => idsEvts.Contains(evt.idEvts)).OrderByDescending(dsd => dsd.idId).ToArray();
        }

        /// <summary>
        /// Crée des demandes de DSN pour des événements d'arrêt / acc. trav. maladie.
        /// </summary>
        /// <param name="idsEvts">La liste des événements.</param>
        public void CreerDemandesDsnAT(int[] idsEvts)
        {
            foreach (var idEvts in idsEvts)
                CreerDemandeDsnAT(idEvts);
        }

        /// <summary>
        /// Crée des demandes de DSN pour des événements d'arrêt / acc. trav. maladie.
        /// </summary>
        /// <param name="idsEvts">La liste des événements.</param>
        public void CreerDemandesDsnRepriseTravail(int[] idsEvts)
        {
            foreach (var idEvts in idsEvts)
                CreerDemandeDsnAT(idEvts, true);
        }

        /// <summary>
        /// Crée une demande de DSN pour un événement d'arrêt / acc. du travail.
        /// </summary>
        /// <param name="idEvts">L'identifiant de l'événement.</param>
        private void CreerDemandeDsnAT(int idEvts, bool reprise = false)
        {
            // The dossier for the current payroll period is flagged for a DSN recalculation before
            // the request row is written.
            var periode = RecupererPeriodePaie().DateTimeVersDateChaine(BRIDATODate.Format.YYYYMM);
            var avancement = MetierSuperviseurPaie.RecupererAvancementDossier(this.cnxDia.adresseEnCours.idId, periode);
            avancement.bDsnACalculer = true;
            MetierSuperviseurPaie.SauvegarderAvancementDossier(avancement);
            var evenement = tableEvenement.SelectUnEnregistrement(idEvts);
            var enregDonnees = new Gestion.Dossier.BRIDATOEnrDonnees_superviseur_dsn
            {
                idEtab = evenement.oContrat.oEtablissement.idId,
                sPeriode = periode,
                sNature = reprise ? BridatoDsn.Entites.Autres.Dsn.NatureDsn.EvtAtMp_Rep.EnChaine() : BridatoDsn.Entites.Autres.Dsn.NatureDsn.EvtAtMp_Prev.EnChaine(),
                sType = BridatoDsn.Entites.Autres.Dsn.TypeDsn.EVTANNUEL.EnChaine(),
                iEtat = (int)BridatoDsn.Entites.Autres.Dsn.TypeEtatDsn.ACreerDonneesDsn,
                idCtt = evenement.oContrat.idId,
                idEvts = idEvts,
                sDepot = evenement.oContrat.sRisqueRegimeMal == "300" ? "02" : "01",
                sChamp = BridatoDsn.Entites.Autres.Dsn.ChampDsn.EvtAT.EnChaine()
            };
            tableDonneesDsn.SauvegardeEnregistrement(enregDonnees);
        }

        /// <summary>
        /// Crée une demande de DSN pour un événement d'arrêt / acc. du travail.
        /// </summary>
        /// <param name="idEvt">L'identifiant de l'événement.</param>
        public void CreerAnnuleEtRemplaceAT(int idEvt, int idNouvelEvt, BRIDATOContrat contrat)
        {
            var periode = RecupererPeriodePaie().DateTimeVersDateChaine(BRIDATODate.Format.YYYYMM);
            var encienneDonnees = tableDonneesDsn.enregistrements.FirstOrDefault(c => c.idEvts == idEvt);
            // The new request replaces the latest declaration in the chain linked to the old
            // event's data.
            var derniereDeclarationLiee = tableDonneesDsn.TrouverDerniereDeclarationLiee(encienneDonnees);

            // Nothing is filed while that declaration has no DSN id yet.
            if (derniereDeclarationLiee.idDsn is 0)
                return;

            var enregDonnees = new Gestion.Dossier.BRIDATOEnrDonnees_superviseur_dsn
            {
                idEtab = derniereDeclarationLiee.idEtab,
                sPeriode = periode,
                sNature = derniereDeclarationLiee.sNature,
                sType = BridatoDsn.Entites.Autres.Dsn.TypeDsn.ANNULE_REMPLACE.EnChaine(),
                iEtat = (int)BridatoDsn.Entites.Autres.Dsn.TypeEtatDsn.ACreerDonneesDsn,
                idCtt = derniereDeclarationLiee.idCtt,
                idEvts = idNouvelEvt,
                sChamp = BridatoDsn.Entites.Autres.Dsn.ChampDsn.EvtAT.EnChaine(),
                idDsnLiee = derniereDeclarationLiee.idDsn
            };
            tableDonneesDsn.SauvegardeEnregistrement(enregDonnees);
            //Regenere la base superviseur pour prendre en compte les nouveaux evts
            var avancement = MetierSuperviseurPaie.RecupererAvancementDossier(this.cnxDia.adresseEnCours.idId, periode);
            avancement.bDsnACalculer = true;
            // Payslip recalculation is also requested, but only for contracts in progress or
            // stopped.
            if (contrat.Etat == BRIDATOEnrContrat.EtatContrat.EnCours || contrat.Etat == BRIDATOEnrContrat.EtatContrat.Arrete)
            {
                avancement.bBulletinACalculer = true;
            }
            MetierSuperviseurPaie.SauvegarderAvancementDossier(avancement);
        }

        /// <summary>
        /// Met à jour l'état de la DSN estampille AT du superviseur pour qu'elle soit recalculée en sortie de calcul de bulletin.
        /// </summary>
        /// <param name="idEvt">L'identifiant de l'événement pour lequel le recalcul est demandé.</param>
        /// <returns>Un booléen indiquant si la DSN peut être recalculée.</returns>
        public bool RelancerCalculDsnAT(int idEvt)
        {
            var dsn = tableDonneesDsn.enregistrements.FirstOrDefault(c => c.idEvts == idEvt);
            // Returns false, changing nothing, when the event has no declaration data.
            if (dsn == null)
                return false;
            var periode = RecupererPeriodePaie().DateTimeVersDateChaine(BRIDATODate.Format.YYYYMM);
            var avancement = MetierSuperviseurPaie.RecupererAvancementDossier(this.cnxDia.adresseEnCours.idId, periode);
            avancement.bDsnACalculer = true;
            MetierSuperviseurPaie.SauvegarderAvancementDossier(avancement);
            // Setting the state back to "to create" is what makes the row be processed again.
            dsn.iEtat = (int)BridatoDsn.Entites.Autres.Dsn.TypeEtatDsn.ACreerDonneesDsn;
            tableDonneesDsn.SauvegardeEnregistrement(dsn);
            return true;
        }



        #endregion

        #region EvenementSuiviDocument

        /// <summary>
        /// Récupère un tableau de documents d'un événement suivi depuis un id d'événement suivi donné
        /// </summary>
        /// <param name="evtId">L'id de l'évènement à suivre</param>
        /// <returns>Un tableau de documents d'évènement</returns>
        public BRIDATODocumentEvt[] RecupererDocumentEvt(int evtId)
        {
            var tableGed = new BRIDATOMetierGed(cnxDia);
            var retour = new List<BRIDATODocumentEvt>();

            var enrEvtSuiviDoc = tableEvenementDocument.RecupererParEvenements(evtId);

            // This is a deferred query, so each enumeration builds new objects. The names set in
            // the loop below are kept only because those same instances are added to the result.
            var documents = enrEvtSuiviDoc.Select(d => new BRIDATODocumentEvt(d));

            if (documents.Any())
            {
                var ids = documents.Select(p => p.IdDaa).ToArray();

                var filtreDoc = new BRIDATO.DiaClient.Gestion.BRIDATOGedFiltre() { Criteres = false };
                // All names are fetched in one call. A document with no match is still returned,
                // without a name.
                var enrDocs = tableGed.RecupererDocuments(ids, filtreDoc);

                foreach (var document in documents)
                {
                    foreach (var enr in enrDocs)
                    {
                        if (document.IdDaa == enr.idId)
                        {
                            document.Nom = enr.oDocument.sNom;
                            break;
                        }
                    }
                    retour.Add(document);
                }
            }

            return retour.ToArray();
        }

        /// <summary>
        /// Recupère la table contenant d'événements de type document et les sauvegarde. Si l'id de l'événement spécifié est a 0, en crée un nouveau
        /// </summary>
        /// <param name="documentEvt">Le document d'évènement a sauvegarder sous la forme d'un object com lié a la GED</param>
        public void SauvegarderDocumentEvt(BRIDATODocumentEvt documentEvt)
        {
            var tableGed = new BRIDATOMetierGed(cnxDia);
            // Id 0 means the document is not yet in the GED, so it is added; otherwise the stored
            // file content is replaced.
            if (documentEvt.IdDaa is 0)
            {
                BRIDATO.DiaClient.Gestion.BRIDATOEnrDoc_arbo_adr enrDocArborad = new BRIDATO.DiaClient.Gestion.BRIDATOEnrDoc_arbo_adr
                {
                    idAdr = cnxDia.iAdrIdEnCours,
                    idArboged = Convert.ToInt64(177), //Répertoire documents
                    oDocument = new BRIDATO.DiaClient.Gestion.BRIDATOEnrDocument
                    {
                        sNom = Path.GetFileNameWithoutExtension(documentEvt.CheminAvecNom)
                    }
                };
                var myEve = tableEvenement.SelectUnEnregistrement(documentEvt.idEvts);

                //Ajout criteres
                var enrCriteres = new List<BRIDATO.DiaClient.Gestion.BRIDATOEnrDoc_crit>();

                // The values are built lazily through delegates, and null values are skipped.
                var donneesCriteres = new Dictionary<string, Func<string>>()
                    {
                        {"EMPLOYE", () => myEve.oContrat.oSalarie.NomAffichage + " " + myEve.oContrat.oSalarie.sPrenom + " " + myEve.oContrat.oSalarie.sMatricule },
                        {"CTTRALLEVO", () => myEve.oContrat.idId.ToString() }
                    };
                donneesCriteres.Add("DIFFUEMP", () => "OUI");



                foreach (var e in donneesCriteres)
                {
                    var valeur = e.Value.Invoke();
                    if (valeur != null)
                    {
                        var crit = new BRIDATO.DiaClient.Gestion.BRIDATOEnrDoc_crit();
                        var critere = tableGed.RecupererCritere(e.Key);
                        // A criterion code that does not exist yet is created, then read again so
                        // the document is linked to the stored criterion.
                        if (critere is null)
                        {
                            var nouveauxCrit = new[] { new BRIDATO.DiaClient.Gestion.BRIDATOEnrCritged
                                {
                                    sCode = e.Key,
                                    sLibelle = e.Key, //Pas de traduction car champ GED non utilisé, une donnée directement dans le document.
                                    bCachelistedoc = true,
                                    bCachevuecritere = true,
                                    iMode = 0
                                } };
                            tableGed.CreeModifCriteres(nouveauxCrit);
                            critere = tableGed.RecupererCritere(e.Key);
                        }
                        crit.oCritged = critere;
                        crit.sValeur = valeur;
                        enrCriteres.Add(crit);
                    }

                }
                enrDocArborad.criteres = enrCriteres.ToArray();

                //récupère l'id de l'enregistrement doc_arbog_adr nouvellement crée
                var enrDoc = tableGed.ajouteDocument(enrDocArborad, documentEvt.CheminAvecNom, BRIDATOEnumModeAjout.DOCUMENT);

                var enr = new Gestion.Dossier.BRIDATOEnrEvenement_document();
                documentEvt.SetEnr(enr);
                // The link row points at the GED record that was just created.
                enr.idDaa = (int)enrDoc.idId;

                tableEvenementDocument.SauvegardeEnregistrement(enr);
            }
            else
            {
                tableGed.SauvegarderDocument(documentEvt.IdDaa, new FileInfo(documentEvt.CheminAvecNom), true);
            }
        }

        /// <summary>
        /// Supprime un document
        /// </summary>
        /// <param name="pedId">L'id du document d'évènement à supprimer</param>
        public void SupprimerDocumentEvt(int pedId)
        {
            // The link row is read first to obtain the GED id. The GED file is removed before the
            // link row.
            var enrEvt = tableEvenementDocument.SelectUnEnregistrement(pedId);
            var tableGed = new BRIDATOMetierGed(cnxDia);
            tableGed.supprimeDocument(enrEvt.idDaa);
            tableEvenementDocument.DeleteEnregistrement(pedId);
        }

        #endregion

        #region InfoContratPeriode

        /// <summary>
        /// Recupère les informations des contrats pour une période et un ID d'établissement donnés
        /// </summary>
        /// <param name="idEtab">L'id de l'établissement recherchée</param>
        /// <param name="periode">La période recheechée</param>
        /// <returns>Un tableau d'informations de contrat de période</returns>
        public BRIDATOInfoContratPeriode[] RecupererInfoContratPeriodeEtab(int idEtab, string periode)
        {
            var ctts = metierContrat.RecupererContratsDunEtablissement(idEtab);
            var tabIdCtt = ObtenirCttAvecEvtActPart(ctts.Select(e => e.idId).ToArray(), periode);
            return RecupererInfoContratPeriode(tabIdCtt, periode);
        }

        /// <summary>
        /// Recupère les informations des contrats pour une période et un ID d'établissement donné
        /// </summary>
        /// <param name="idCtt">L'id du contrat dont on veut récupérer des informations</param>
        /// <param name="periode">La période recheechée</param>
        /// <returns>Un tableau d'informations de contrat de période</returns>
        public BRIDATOInfoContratPeriode[] RecupererInfoContratPeriodeCtt(int idCtt, string periode)
        {
            var tabIdCtt = ObtenirCttAvecEvtActPart(new int[] { idCtt }, periode);
            return RecupererInfoContratPeriode(tabIdCtt, periode);
        }

        /// <summary>
        /// Recupère les information des contrats pour une tableu d'ids de contrats et une période donnée
        /// </summary>
        /// <param name="tabIdCtt">Le tableau d'id de contrats recherchés</param>
        /// <param name="periode">La période recherchée</param>
        /// <returns>Un tableau d'informations de contrat de période</returns>
        private BRIDATOInfoContratPeriode[] RecupererInfoContratPeriode(int[] tabIdCtt, string periode)
        {
            var enrCttPeriode = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrInfo_contrat_periode { sPeriode = periode };
            // All rows for the period are loaded, then filtered down to the requested contracts.
            tableInfoContratPeriode.SQLSelectEnregistrements(new[] { enrCttPeriode });
            var retour = tableInfoContratPeriode.enregistrements.Where(icp => tabIdCtt.Contains(icp.idCtt)).Select(icp => new BRIDATOInfoContratPeriode(icp)).ToList();
            // A contract with no stored row gets two unsaved placeholder entries, of type 1 and
            // type 2, with id 0.
            foreach (var idCtt in tabIdCtt.Where(idCtt => !retour.Select(r => r.idCtt).Contains(idCtt)))
            {
                var infoConIni = new BRIDATOInfoContratPeriode { sPeriode = periode, idCtt = idCtt, iType = 1 };
                var infoConFin = new BRIDATOInfoContratPeriode { sPeriode = periode, idCtt = idCtt, iType = 2 };
                retour.Add(infoConIni);
                retour.Add(infoConFin);
            }
            return retour.ToArray();
        }

        /// <summary>
        /// Sauvegarde les informations des contrats périodes selon un tabelau donné
        /// </summary>
        /// <param name="tabInfoContratPeriode">Le tableau d'informations qui doivent être sauvegardés</param>
        public void SauvegarderInfoContratPeriode(BRIDATOInfoContratPeriode[] tabInfoContratPeriode)
        {
            var lstInfoContratPeriode = tabInfoContratPeriode.ToList();
            var lstEnr = new List<Gestion.Dossier.BRIDATOEnrInfo_contrat_periode>();
            foreach (var infoContratPeriode in lstInfoContratPeriode)
            {
                var enrFin = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrInfo_contrat_periode();
                // A known id is loaded and overwritten; id 0 starts from a blank record.
                if (infoContratPeriode.idId != 0)
                {
                    enrFin = tableInfoContratPeriode.SelectUnEnregistrement(infoContratPeriode.idId);
                }
                infoContratPeriode.SetEnr(enrFin);
                lstEnr.Add(enrFin);
            }
            tableInfoContratPeriode.SauvegardeEnregistrements(lstEnr.ToArray());
        }

        /// <summary>
        /// Retorune un tableau d'ids de contrats ayant au moins un évènement d'activité partielle parmi un tableau d'ids de contrats
        /// </summary>
        /// <param name="tabIdCtt">Le tableau d'id de contrats a analyser</param>
        /// <param name="periode">La période dans laquelle rechercher les évènements</param>
        /// <returns>Un tableau d'id de contrats</returns>
        public int[] ObtenirCttAvecEvtActPart(int[] tabIdCtt, string periode)
        {
            var datePeriode = periode.DateChaineVersDateTime(BRIDATODate.Format.YYYYMM);
            var finPeriode = datePeriode.AddMonths(1).AddDays(-1);

            // All events are loaded and filtered in memory on the partial-activity code and
            // overlap with the month.
            int[] idsEvtsActPartiellesSurPeriode = RecupererEvenements()
                .Where(evt => evt.sEtCode == BRIDATOEnrEvenements.TypeParamEvt.ACPART.EnumEnChaine() &&
                            !string.IsNullOrWhiteSpace(evt.dDateDeb) && evt.dDateDeb.DateChaineVersDateTime() <= finPeriode &&
                            !string.IsNullOrWhiteSpace(evt.dDateFin) && evt.dDateFin.DateChaineVersDateTime() >= datePeriode)
                .Select(e => e.idId).ToArray();

            // The result contains only ids from the input list. A contract with several such
            // events appears once per event.
            return tableEvenementContrat.RecupererParContrats(tabIdCtt).ToList()
                .Where(ctt => (idsEvtsActPartiellesSurPeriode.Contains(ctt.idEvts)))
                .Select(c => c.idCtt).ToArray();
        }

        public BRIDATOContrat[] RecupererContratsAffectesSelonEvt(int idEvt)
        {
            // Distinct keeps each contract once, even when it is linked several times.
            return new BRIDATOMetierContrat(cnxDia).RecupererContratsEnEntite(tableEvenementContrat.RecupererParEvenements(idEvt).Select(evtCtt => evtCtt.idCtt).Distinct().ToArray());
        }
        #endregion
    }
}
