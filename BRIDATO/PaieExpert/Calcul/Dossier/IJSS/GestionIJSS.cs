/*
 * Lists the IJSS of a contract and computes their prior-pay data. ObtenirTypeIJSSPourEvt maps
 * absence event codes to an IJSS type. RecupererIJSS keeps a contract's recognised events ending
 * within the 12 months before the pay period and builds one LigneIJSS per event with
 * DonneesIJSSAnterieures and DonneesIJSSBulletin. Waiting days, paid days and net amounts come
 * from treated-event records when the event has any, and from default rules otherwise.
 * RecupererDonneesIJSSAnterieures computes the prior-pay data for a single event, and both methods
 * share the table objects built once in the constructor.
 */
using BRIDATO.PaieExpert.Calcul.Cache;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Activite;
using BRIDATO.PaieExpert.Metier.Bulletin;
using System;
using System.Collections.Generic;
using System.Linq;
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.Util;
using BRIDATO.DiaClient.Metier;
using BRIDATOTableVariable = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableVariable;

namespace BRIDATO.PaieExpert.Calcul.Dossier.IJSS
{
    /// <summary>
    /// cnx and cnxDia used throughout come from the base class, which receives the client
    /// connection passed to the constructor.
    /// </summary>
    public class GestionIJSS : Metier.BRIDATOMetierPaieExpert
    {
        #region Types

        /// <summary>
        /// NonReconnu is 0 and so also the enum's default value; it drops events in RecupererIJSS
        /// and makes DonneesIJSSAnterieures throw.
        /// </summary>
        public enum TypeIJSS {
            NonReconnu = 0,
            Maladie = 1,
            ATEtMaladiePro = 2,
            MatPat = 3
        }

        #endregion

        #region Propriétés privées

        private readonly Metier.BRIDATOMetierContrat metierContrat;
        private readonly BRIDATOTableEvenements tableEvenements;
        private readonly BRIDATOTableEvenement_traite tableEvenementTraite;
        private readonly BRIDATOTableVariable tableVariable;
        private readonly BRIDATOTableContrat tableContrat;
        private readonly BRIDATOTableIjss_percue tableIJSSPercue;

        #endregion

        /// <summary>
        /// Exact string match on the event code; any code not listed, null included, maps to
        /// NonReconnu.
        /// </summary>
        internal static TypeIJSS ObtenirTypeIJSSPourEvt(string etCode)
        {
            switch (etCode)
            {
                case "17": //Maladie – Non professionnelle
                case "4": //Autre Absence 1 – (Accord 35 heures cadres horaires-maladie)
                    return TypeIJSS.Maladie;

                case "11": //Accident du travail – Maladie professionnelle
                case "12": //Maladie professionnelle – Prolongation (donnée statistique DADS-DI Uniquement)
                case "13": //Maladie professionnelle – Rechute
                case "18": //Maladie professionnelle – Prolongation (suite justificatif CPAM)
                case "19": //Maladie professionnelle – Rechute (suite justificatif CPAM)
                case "20": //Suspension du contrat de travail suite Maladie professionnelle (maj. GRH Depuis 2012)
                case "8": //Accident du Trajet
                    return TypeIJSS.ATEtMaladiePro;

                case "10": //Maternité – Adoption
                case "14": //Maternité (du père)
                case "16": //Paternité
                case "127": //Congé paternité
                case "119": //Congé maternité
                case "9": //Maternité
                    return TypeIJSS.MatPat;

                default:
                    return TypeIJSS.NonReconnu;
            }
        }

        #region Constructeur

        /// <summary>
        /// Table objects use the payroll connection cnx and the contract helper uses cnxDia; all
        /// exist before any method is called.
        /// </summary>
        public GestionIJSS(BRIDATOBddDiaClientCnx cDia) : base(cDia)
        {
            metierContrat = new Metier.BRIDATOMetierContrat(cnxDia);

            tableEvenements = new BRIDATOTableEvenements(cnx);
            tableEvenementTraite = new BRIDATOTableEvenement_traite(cnx);
            tableVariable = new BRIDATOTableVariable(cnx);
            tableContrat = new BRIDATOTableContrat(cnx);
            tableIJSSPercue = new BRIDATOTableIjss_percue(cnx);
        }
        #endregion


        #region Méthodes

        /// <summary>
        /// Récupérer les IJSS pour un contrat
        /// </summary>
        public List<LigneIJSS> RecupererIJSS(int cttId)
        {
            #region Déclaration des variables

            List<LigneIJSS> retour = new List<LigneIJSS>();

            #endregion

            #region Initialisation des variables

            BRIDATOEnrContrat contrat = tableContrat.SelectUnEnregistrement(cttId);
            ListeActivite activites = new Metier.Activite.BRIDATOMetierActivite(cnxDia).ObtenirActivitesPourContrat(contrat);

            // The cut-off is the pay period moved back 12 months; events ending on or before it
            // are dropped, as are events with an unrecognised code.
            DateTime periodeNMoins12 = RecupererPeriodePaie().AddMonths(-12);

            BRIDATOEnrEvenements[] eventsContrat = tableEvenements.RecupererParContrat(cttId);
            eventsContrat = eventsContrat
                .Where(evt => ObtenirTypeIJSSPourEvt(evt.sEtCode) != TypeIJSS.NonReconnu && evt.DateFin > periodeNMoins12)
                .ToArray();

            // Treated records for all kept events come from one query and are then matched to each
            // event in memory.
            List<BRIDATOEnrEvenement_traite> eventTraite 
                = tableEvenementTraite.RecupererParEvenementss(eventsContrat.Select(evt => evt.idId)).ToList();

            #endregion

            foreach (BRIDATOEnrEvenements evt in eventsContrat)
            {
                LigneIJSS ijss = new LigneIJSS();
                
                TypeIJSS typeIJSS = ObtenirTypeIJSSPourEvt(evt.sEtCode);

                ijss.IdEvenements = evt.idId;
                ijss.TypeAbsenceEvt = evt.sEtCode;
                ijss.DateDebutEvt = evt.dDateDeb;
                ijss.DateFinEvt = evt.dDateFin;
                // Inclusive day count: an event from the 1st to the 10th gives 10.
                ijss.NbJoursAbs = (evt.DateFin - evt.DateDebut).Days + 1;
                // Same check on the same contract for every event; it does not depend on evt.
                ijss.Bulletins12derniersMoisPresents = metierContrat.VerifierAnterioriteContrat(contrat);
            
                // Deferred query over the in-memory list, evaluated again at each Count and
                // foreach.
                var evtTraite = eventTraite.Where(e => e.idEvts == evt.idId);
                // Any treated record makes the gross IJSS read-only and switches the figures below
                // to the stored values.
                ijss.IJSSBrutesLectureSeule = evtTraite.Count() > 0;
                ijss.donneesIJSSAnterieures = new DonneesIJSSAnterieures(typeIJSS, activites, evt, cnx, cnxDia);
                ijss.donneesIJSSBulletin = new DonneesIJSSBulletin(evt, activites, cnx, tableVariable, tableEvenementTraite);

                ijss.NbJoursCarence = 0;
                if (evtTraite.Count() > 0)
                {
                    // Waiting days add up over all treated records of the event; paid days come
                    // from the payslip data, truncated to int.
                    foreach (BRIDATOEnrEvenement_traite evtTrt in evtTraite)
                        ijss.NbJoursCarence += evtTrt.iNbJourCarenceIjss;

                    ijss.NbJoursIndemises = (int)ijss.donneesIJSSBulletin.NombreJoursIndemnises;
                    ijss.tabBRIDATOEnrIjss_Percue = tableIJSSPercue.RecupererParEvenements(ijss.IdEvenements);

                    // The net received amount is the sum over the stored received IJSS rows of the
                    // event.
                    foreach (BRIDATOEnrIjss_percue percues in ijss.tabBRIDATOEnrIjss_Percue)
                        ijss.IJSSNettePercuCPAM += percues.rNettePercue;
                }
                else
                {
                    // Without treated records, Maladie gets 3 waiting days and the other types
                    // none. Paid days never go below 0, so a 2-day Maladie absence gives 0.
                    ijss.NbJoursCarence = (typeIJSS == TypeIJSS.Maladie) ? 3 : 0;
                    ijss.NbJoursIndemises = Math.Max(0, ijss.NbJoursAbs - ijss.NbJoursCarence);
                }

                retour.Add(ijss);
            }
            return retour;
        }

        /// <summary>
        /// Récupérer les données antérieures d'un IJSS pour, notamment, calculer le salaire de référence.
        /// </summary>
        /// <param name="evtId"></param>
        /// <returns></returns>
        public DonneesIJSSAnterieures RecupererDonneesIJSSAnterieures(int evtId)
        {
            // An unknown id yields a zero-filled DonneesIJSSAnterieures instead of an error.
            BRIDATOEnrEvenements evenement = tableEvenements.SelectUnEnregistrement(evtId);

            if (evenement != null)
            {
                // There is no type filter here, so an event with an unrecognised code makes the
                // constructor throw.
                TypeIJSS typeIJSS = ObtenirTypeIJSSPourEvt(evenement.sEtCode);
                BRIDATOEnrContrat contrat = evenement.oContrat;
                ListeActivite activites = new Metier.Activite.BRIDATOMetierActivite(cnxDia).ObtenirActivitesPourContrat(contrat);

                return new DonneesIJSSAnterieures(typeIJSS, activites, evenement, cnx, cnxDia);
            }

            return new DonneesIJSSAnterieures();
        }

        #endregion
    }
}
