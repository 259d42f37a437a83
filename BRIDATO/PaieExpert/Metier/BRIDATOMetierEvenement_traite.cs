/*
 * Reads, filters, saves and deletes processed-event records for employment contracts, using three
 * tables opened on one shared connection. The retrieval methods load records for a contract, parse
 * each record's start date from a string, and filter the records in memory. The filters check
 * against a period, the contract's linked events or the event codes listed in an enum.
 * ReinitialiserEvtTraite reuses RecupererSelonContratEtPeriode to gather each contract's records
 * for a period, then deletes them all in one call. An event id of 0 marks records not tied to any
 * event: some filters keep such records explicitly, and the by-event lookups return an empty array
 * for 0 without querying.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.Util;
using Bridato.UtilsDivers;
using System;
using System.Collections.Generic;
using System.Linq;
using Entities = BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierEvenement_traite : BRIDATOMetierPaieExpert
    {
        private readonly BRIDATOTableEvenement_traite tableEvenementTraite;
        private readonly BRIDATOTableEvenements tableEvenement;
        private readonly BRIDATOTableEvenement_contrat tableEvenementContrat;
        /// <summary>
        /// Convention codes listed here make RecupererSelonCCN start its lower date bound at the
        /// first day of the period's year instead of one year before the period start.
        /// </summary>
        private static readonly string[] listeCCNAnneeCivil = new string[] { "0843" };

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="_cnx">La connexion à la base.</param>
        public BRIDATOMetierEvenement_traite(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            // cnx is the inherited connection, already set by the base constructor, which runs
            // before this body, so all three tables share it.
            this.tableEvenementTraite = new BRIDATOTableEvenement_traite(cnx);
            this.tableEvenement = new BRIDATOTableEvenements(cnx);
            this.tableEvenementContrat = new BRIDATOTableEvenement_contrat(cnx);
        }

        /// <summary>
        /// Renvoies les évènements nécessaire au calcul d'un contrat
        /// </summary>
        /// <param name="contratId">L'identifiant du contrat</param>
        /// <returns>Les évènements du contrat</returns>
        public BRIDATOEnrEvenement_traite[] RecupererSelonCCN(int contratId, string convCol, DateTime debutPeriode, DateTime finPeriode, List<int> evenementsContrat)
        {
            // Lower bound for records of the contract's own events and of event id 0. For a period
            // starting in March, a listed convention gives January 1 of that year, and any other
            // gives March of the previous year.
            DateTime borneEvtTraite = listeCCNAnneeCivil.Contains(convCol) ? debutPeriode.PremierJourDeLAnnee() : debutPeriode.AddYears(-1);

            Entities.BRIDATOEnrEvenement_traite evtFiltre = new Entities.BRIDATOEnrEvenement_traite() { idCtt = 1 };
            evtFiltre.idCtt = 0;

            // Records are fetched for the contract, and the contract's events separately, so the
            // filters below can tell the contract's own events from others.
            Entities.BRIDATOEnrEvenement_traite[] tableEvenementTraites = tableEvenementTraite.RecupererParFiltre(evtFiltre, new Entities.BRIDATOEnrEvenement_traite() { idCtt = contratId });
            Entities.BRIDATOEnrEvenements[] tableEvenementDuCtt = tableEvenement.RecupererParContrat(contratId);

            // Keeps records of events in evenementsContrat that are not among the contract's own
            // events and started before the period. Unlike the main selection, no lower bound from
            // borneEvtTraite applies to them.
            IEnumerable<Entities.BRIDATOEnrEvenement_traite> evtTraiteCtt = tableEvenementTraites.Where(et =>
                                     evenementsContrat.Contains(et.idEvts) &&
                                     !tableEvenementDuCtt.Select(e => e.idId).Contains(et.idEvts) &&
                                     et.dDateDeb.Parse("yyyyMMdd") < debutPeriode);

            // Since && binds tighter than ||, a record is kept when it started before the period
            // for one of the contract's own events, or started by the period end with event id 0
            // for this contract. In both cases it must also start on or after the lower bound.
            // Concat appends the other set without removing duplicates.
            return tableEvenementTraites.Where(et =>
                (et.dDateDeb.Parse("yyyyMMdd") < debutPeriode &&
                tableEvenementDuCtt.Select(e => e.idId).Contains(et.idEvts) ||
                et.dDateDeb.Parse("yyyyMMdd") <= finPeriode && et.idEvts == 0 && et.idCtt == contratId) &&
                et.dDateDeb.Parse("yyyyMMdd") >= borneEvtTraite).Concat(evtTraiteCtt).ToArray();
        }

        /// <summary>
        /// Keeps the contract's records whose event is linked to the contract in the event-contract
        /// table and whose start date, read with the DATE_US format, falls within the Periode built
        /// from periode.
        /// </summary>
        public Entities.BRIDATOEnrEvenement_traite[] RecupererSelonContratEtPeriode(int contratId, DateTime periode)
        {
            IEnumerable<int> idsEvts = tableEvenementContrat.RecupererParContrat(contratId).Select(e => e.idEvts);

            Entities.BRIDATOEnrEvenement_traite evtFiltre = new Entities.BRIDATOEnrEvenement_traite() { idCtt = 1 };
            evtFiltre.idCtt = 0;

            Entities.BRIDATOEnrEvenement_traite[] tableEvenementTraites = tableEvenementTraite.RecupererParFiltre(evtFiltre, new Entities.BRIDATOEnrEvenement_traite() { idCtt = contratId });

            return tableEvenementTraites.Where(et => idsEvts.Contains(et.idEvts) && new Periode(periode).Contenir(BRIDATODate.DateChaineVersDateTime(et.dDateDeb, BRIDATODate.Format.DATE_US))).ToArray();
        }

        /// <summary>
        /// Renvoie l'ensembles des évts traités pour un évts donnés
        /// </summary>
        /// <param name="idEvt">l'idEvts</param>
        /// <returns>Array de BRIDATOEvenementTraite</returns>
        public BRIDATOEvenementTraite[] RecupererEvtTraites(int idEvt)
        {
            // Event id 0 marks records with no event, so it short-circuits to an empty array
            // without querying.
            if (idEvt != 0)
                return tableEvenementTraite.RecupererParEvenements(idEvt).Select(e => new BRIDATOEvenementTraite(e)).ToArray();
            else
                return new BRIDATOEvenementTraite[0];
        }

        /// <summary>
        /// Réinitialiser tous les évenements liés au contrat avant de les enregistrés depuis paie expert
        /// </summary>
        /// <param name="contrats">les contrats de l'adhérent</param>
        /// <param name="periode">La période concernée</param>
        public void ReinitialiserEvtTraite(BRIDATOEnrContrat[] contrats, DateTime periode)
        {
            List<Entities.BRIDATOEnrEvenement_traite> evtsTraites = new List<Entities.BRIDATOEnrEvenement_traite>();

            // Records from all contracts are gathered first so that one delete call covers them.
            // With no contracts or no matches, the delete receives an empty array.
            foreach (BRIDATOEnrContrat contrat in contrats)
                evtsTraites.AddRange(RecupererSelonContratEtPeriode(contrat.idId, periode));

            tableEvenementTraite.DeleteEnregistrements(evtsTraites.ToArray());
        }

        /// <summary>
        /// Sauvegarder un évenement.
        /// </summary>
        /// <param name="evtTraite">L'évenement à créer.</param>
        public void SauvegarderCumulMaintiens(BRIDATOEvenementTraite evtTraite)
        {
            tableEvenementTraite.Sauvegarder(evtTraite);
        }

        /// <summary>
        /// Recuperer l'evt (cumul/maintien) d'un contrat
        /// </summary>
        /// <param name="idCtt">l'id du contrat</param>
        /// <param name="periode">La période</param>
        /// <returns>L'évenement du contrat</returns>
        public BRIDATOEvenementTraite[] RecupererCumulMaintiensContratEtPeriode(int idCtt, DateTime periode)
        {
            // Only the contract's non-ignored records with at least one indemnified day and a
            // start no earlier than one year before periode are candidates.
            IEnumerable<Entities.BRIDATOEnrEvenement_traite> tableEvenementTraites = tableEvenementTraite.RecupererParFiltre(new Entities.BRIDATOEnrEvenement_traite() { idCtt = idCtt })
                                                  .Where(et => et.iNbJrIndem > 0 && et.dDateDeb.Parse("yyyyMMdd") >= periode.AddYears(-1) && !et.bIgnore);

            // Each enum member becomes its integer value as a string, so a member with value 5
            // matches an event whose sEtCode is "5".
            IEnumerable<string> motifsMaintien = Enum.GetValues(typeof(Entities.BRIDATOEnrParam_evenement.TypesEvtsMaintienAuto)).Cast<int>().Select(t => t.ToString());

            // Looks up the events referenced by the candidates and keeps the ids of those whose
            // code is one of the automatic maintenance types.
            List<int> itemsMaintien = tableEvenement.RecupererParListeCles(tableEvenementTraites.Select(et => et.idEvts))
                                                    .Where(e => motifsMaintien.Contains(e.sEtCode))
                                                    .Select(e => e.idId)
                                                    .ToList();

            // Keeps candidates tied to those events plus those with event id 0, each wrapped as a
            // BRIDATOEvenementTraite.
            return tableEvenementTraites.Where(et => itemsMaintien.Contains(et.idEvts) || et.idEvts == 0).Select(et => new BRIDATOEvenementTraite(et)).ToArray();
        }

        /// <summary>
        /// Supprimer un évenement directement de la Base de donnée.
        /// </summary>
        /// <param name="idEvtTraite">L'id de l'évenement à supprimer.</param>
        public void SupprimerCumulMaintiens(int idEvtTraite)
        {
            tableEvenementTraite.DeleteEnregistrement(idEvtTraite);
        }

        /// <summary>
        /// Recuperer les infos des évenements (cumul/maintien) pour contrat donnée
        /// </summary>
        /// <param name="idEvtTraite">l'id de l'évenement</param>
        /// <returns>L'infos des évenements (cumul/maintien)</returns>
        public BRIDATOEvenementTraite RecuperInfosCumulMaintiensParId(int idEvtTraite)
        {
            return new BRIDATOEvenementTraite(tableEvenementTraite.SelectUnEnregistrement(idEvtTraite));
        }

        /// <summary>
        /// Recuperer les infos des évenements (cumul/maintien) selon l'id dans PEwin.Evenements
        /// </summary>
        /// <param name="idEvt">l'id de l'évenement</param>
        /// <returns>L'infos des évenements (cumul/maintien)</returns>
        public BRIDATOEvenementTraite[] RecupererInfosCumulAutoParIdEvt(int idEvt)
        {
            // Same zero-id guard as RecupererEvtTraites; after it, only records with both
            // iNbJoursTraite and iPeriode at 0 are kept.
            if (idEvt != 0)
                return tableEvenementTraite.RecupererParEvenements(idEvt).Where(e => e.iNbJoursTraite == 0 && e.iPeriode == 0)
                                                                         .Select(e => new BRIDATOEvenementTraite(e)).ToArray();
            else
                return new BRIDATOEvenementTraite[0];
        }
    }
}
