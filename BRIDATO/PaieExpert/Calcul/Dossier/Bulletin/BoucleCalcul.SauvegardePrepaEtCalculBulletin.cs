using System;
using System.Collections.Generic;
using System.Linq;
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Calcul.Delphi;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier.Activite;
using BRIDATO.PaieExpert.Metier.Anciennete;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BRIDATO.Util;
using BRIDATOEnrVariable = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVariable;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
    /// <summary>
    /// Permet de gérer les boucles de calcul pour un salarié et une période donnée
    /// </summary>
    public partial class BoucleCalcul : TraitementBulletin
    {
        /// <summary>
        /// Méthode qui permet dde sauvegarder la prépaPaie dans la base
        /// </summary>
        /// <param name="contrat">Le contrat</param>
        /// <param name="avanc">L'avancement du dossier</param>
        /// <param name="variablesACreer">Les variables créées dans la prépaPaie</param>
        /// <param name="evtTraite">Les événements traités</param>
        /// <param name="rttSuivi">La table des RTT</param>
        /// <param name="evtDuree">La table des événements durée</param>
        internal void SauvegarderPrepaPaie(BRIDATOEnrContrat contrat, BRIDATOEnrAvancement_dossier avanc, BRIDATOEnrVariable[] variablesACreer, BRIDATOEnrEvenement_traite[] evtTraite, BRIDATOEnrRtt_suivi[] rttSuivi, BRIDATOEnrEvenement_duree[] evtDuree)
        {
            Periode periodeCalcul = new Periode(avanc.Periode.Year, avanc.Periode.Month);

            // Variables à supprimer --> Variables du mois et de la période ou variables avec une date supérieure ou égale au mois
            BRIDATOEnrVariable[] variablesXSup = this.tableVariable.RecupererVariablesDunContrat(contrat.idId, avanc.sPeriode)
                .Where(v => (String.IsNullOrEmpty(v.sDateDeb) && v.sPeriode == avanc.sPeriode)
                            || (!String.IsNullOrEmpty(v.sDateDeb) && BRIDATODate.DateChaineVersDateTime(v.sDateDeb) >= periodeCalcul.Debut.Value))
                .ToArray();

            if (variablesXSup.Any())
            {
                this.tableVariable.DeleteEnregistrements(variablesXSup);
            }

            // Only processed events lying entirely inside the calculation month are recorded. An
            // event straddling a month boundary is skipped here.
            evtTraite
                .Where(et => BRIDATODate.DateChaineVersDateTime(et.dDateDeb) >= periodeCalcul.Debut 
                    && BRIDATODate.DateChaineVersDateTime(et.dDateFin) <= periodeCalcul.Fin)
                .ToList()
                .ForEach(enreg => this.EnregistrerEvtTrtEtMAJVar(enreg, this.tableEvenementTraite, variablesACreer));

            // Stored RTT rows for this contract and month are deleted together with the incoming
            // rows that already have an id, before all incoming rows are saved again. This makes
            // the save replace the month rather than duplicate it.
            IEnumerable<BRIDATOEnrRtt_suivi> rttXSup = this.tableRttSuivi.enregistrements.Where(rtt => rtt.idCtt == contrat.idId && rtt.sPeriode.Parse("yyyyMM").Value == periodeCalcul.Debut.Value);
            this.tableRttSuivi.DeleteEnregistrements(rttSuivi.Where(rs => rs.idId != 0).ToArray().Concat(rttXSup.ToArray()).ToArray());           
            this.tableRttSuivi.SauvegardeEnregistrements(rttSuivi);

            IEnumerable<BRIDATOEnrEvenement_duree> evdXSup = this.tableEvenementDuree.RecupererParContrat(contrat.idId)
                .Where(evd => evd.sPeriodeCalcul.Parse(@"yyyyMM").Value == periodeCalcul.Debut.Value);
            this.tableEvenementDuree.DeleteEnregistrements(evtDuree.Where(evds => evds.idId != 0).ToArray().Concat(evdXSup.ToArray()).ToArray());
            // Negative ids are reset to 0 after the deletion, so those records are saved as new
            // rows. The deletion itself only considered ids other than 0, so negative ids were
            // included in it.
            evtDuree.ToList().ForEach(enreg => enreg.idId = enreg.idId < 0 ? 0 : enreg.idId);
            this.tableEvenementDuree.SauvegardeEnregistrements(evtDuree);

            // Récupération des données superviseur bulletin pour mettre à jour le statut
            BRIDATOEnrDonnees_superviseur_bulletin donneesSuperviserBulletin = this.GetDonneesSuperviserBulletin(
                contrat.idId, avanc.sPeriode, "");
            // The slip goes back to "to process" with an empty comment only when there are
            // variables to save. With no variables, the status and comment are left as they were.
            if (variablesACreer.Any())
            {
                this.tableVariable.SauvegardeEnregistrements(variablesACreer);
                donneesSuperviserBulletin.EtatBull = BRIDATOEnrDonnees_superviseur_bulletin.EtatBulletin.ATraiter;
                donneesSuperviserBulletin.sCommentaire = string.Empty;
            }

            if (contrat.bRappele)
            {
                // For a recalled contract, the correction period comes from the first variable.
                // With no variables it falls back to the exit date, which must then have a value.
                string periodeRegul = variablesACreer.Any() ? variablesACreer.First().sPeriodeRegul : BRIDATODate.DateTimeVersDateChaine(contrat.DateSortie.Value);
                donneesSuperviserBulletin.sPeriodeRegul = periodeRegul;
            }

            // The supervisor record is saved even when nothing changed, so that the correction
            // period set just above is persisted.
            this.tableDonneesSuperviseurBulletin.SauvegardeEnregistrement(donneesSuperviserBulletin);
        }

        /// <summary>
        /// Méthode qui permet de calculer un bulletin pour un contrat, un salarié sur une période donnée
        /// </summary>
        /// <param name="iABulletin">L'interface action sur bulletin</param>
        /// <param name="contrat">Le contrat</param>
        /// <param name="avanc">L'avancement du dossier</param>
        /// <param name="evts">La liste des événements créés pour ce contrat</param>
        /// <param name="annulationEntree">Indique si on calcule un bulletin d'annulation d'entrée ou non</param>
        /// <returns>La liste des enregistrements des bulletins pour ce contrat / salarié</returns>
        internal List<KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>>> CalculerUnBulletin(IABulletin iABulletin, 
            BRIDATOEnrContrat contrat, BRIDATOEnrAvancement_dossier avanc, IEnumerable<BRIDATOEnrEvenements> evts,
            bool annulationEntree = false)
        {
            ListeActivite activites = this.metierActivites.ObtenirActivitesPourContrat(contrat);

            // calcul de la période
            List<Periode> listePeriodes = new List<Periode>();

            BRIDATOEnrVariable[] variables = this.tableVariable.RecupererVariablesDunContrat(contrat.idId, avanc.sPeriode);

            // Récupération des périodes à partir des périodes régularisées des variables
            listePeriodes.AddRange(variables.Where(v => !String.IsNullOrEmpty(v.sPeriodeRegul))
                .OrderBy(v => v.sPeriodeRegul)
                .Select(v => new Periode(BRIDATODate.DateChaineVersDateTime(v.sPeriodeRegul + "01")))
                .Distinct()
                .ToList());

            // Ajout de la période standard pour les bulletins non rappelés et hors annulation d'entrée
            if (!contrat.bRappele && !annulationEntree)
            {
                // variableDebut is the first variable with no sPeriodeRegul. It is dereferenced
                // without a check, so at least one such variable must exist for a non-recalled
                // contract outside an entry cancellation.
                BRIDATOEnrVariable variableDebut = variables.Where(v => String.IsNullOrEmpty(v.sPeriodeRegul)).FirstOrDefault();
                listePeriodes.Add(new Periode(variableDebut.DateDeb, variableDebut.DateFin));
            }

            List<KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>>> retour = new List<KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>>>();

            BRIDATO.PaieExpert.Metier.Anciennete.AncienneteComplet[] anciennetes = this.metierAnciennete.RecupererAnciennetesDuContratSalarie(contrat.oSalarie.idId, new BRIDATO.PaieExpert.Metier.Entites.BRIDATOContrat(contrat));

            List<FichierBulletinLigne> dejaGenere = new List<FichierBulletinLigne>();
            double montantARealimenter = 0;
            // Correction periods come first, in ascending sPeriodeRegul order, and the standard
            // period comes last. The carry-over through dejaGenere and montantARealimenter depends
            // on this order. For example, corrections for 202301 and 202302 are computed before
            // the current month's slip.
            foreach (Periode periodeRegul in listePeriodes)
            {
                FichierBulletin fbRegul = null;
                int moisCalcul = avanc.Periode.Month;
                int anneeCalcul = avanc.Periode.Year;
                string sPeriodeRegul = "";

                Periode periodeDuree = periodeRegul;
                // période précédant la période de régul
                Periode periodeDureePrecedente = new Periode(periodeRegul.Debut.GetValueOrDefault().AddMonths(-1));
                // For a correction period, the slip is computed for that month's year and month
                // and compared against its own stored file. Duration events are still read over
                // the current period.
                if (periodeRegul.Debut.Value.Month != avanc.Periode.Month || periodeRegul.Debut.Value.Year != avanc.Periode.Year)
                {
                    moisCalcul = periodeRegul.Debut.Value.Month;
                    anneeCalcul = periodeRegul.Debut.Value.Year;
                    sPeriodeRegul = BRIDATODate.DateTimeVersDateChaine(periodeRegul.Debut.Value);
                    fbRegul = FichierBulletin.CreerFichierBulletinStrict(this.cnx, activites.activites, periodeRegul);
                    // la période pour traiter les évts durée doit être mise à jour
                    periodeDuree = new Periode(avanc.Periode);
                }

                // Correction variables are read for every activity of the contract over
                // periodeDuree. The preceding month's variables are read as well, for use by the
                // special cases.
                BRIDATOEnrVariable[] variablesRegul = this.tableVariable.RecupererVariablesRegulPourActivites(activites.activites.Select(a => a.idId).ToArray(), periodeDuree, sPeriodeRegul);
                BRIDATOEnrVariable[] variablesRegulPrecedente = this.tableVariable.RecupererVariablesRegulPourActivites(activites.activites.Select(c => c.idId).ToArray(), periodeDureePrecedente);
                // Contract memories are loaded for the current month, filtered by the correction
                // period, and added after the folder-level memories.
                IEnumerable<MemoireBulletin> memoires = this.memoiresDossier.Value.Concat(ChargementMemoire.ChargerMemoireContrat(this.cnxDia, activites, new Periode(avanc.Periode.Year, avanc.Periode.Month), sPeriodeRegul));
                FichierBulletin fb = FichierBulletin.CreerCumulAnterieur(this.cnx, activites.activites, periodeRegul.Debut.Value);
                // ACCPROT-304. Sinon on perd les montants de la carte antérieure.
                fb.Table.Enregistrements.AddRange(dejaGenere);

                // hook pour les VRP tout le temps et les commerciaux automobiles
                if (contrat.sNatureContrat.In("02", "03", "10", "27", "28"))
                {
                    // on ajoute les contrats de périodes PRECEDENTES, donc on ne considère pas le contrat sur lequel on calcule simplement la fiche de synthèse
                    // afin de ne pas additionner les cumuls sur les contrats différents
                    // on ne doit prendre en compte que les contrats sur la période sur laquelle on calcule
                    IOrderedEnumerable<BRIDATOEnrContrat> listeContrats = this.tableContrat.RecupererParSalarie(contrat.oSalarie.idId)
                        .Where(c => !activites.activites.Contains(c)
                                && c.DateSortie < contrat.DateEntree
                                && c.DateSortie > new Periode(avanc.Periode.Year, 1).Debut)
                        .OrderByDescending(c => c.dDateSortie);
                    List<BRIDATOEnrContrat> listeApres = new List<BRIDATOEnrContrat>();
                    // tant que les contrats successifs sont composés de contrats VRP ou commerciaux on les ajoute
                    foreach (BRIDATOEnrContrat cc in listeContrats)
                    {
                        if (cc.sNatureContrat.In("02", "03", "10", "27", "28"))
                        {
                            listeApres.Add(cc);   
                        }
                        else
                        {
                            break;
                        }
                    }

                    if (listeApres.Count >= 1)
                    {
                        // Only rubric 9950 is taken from the earlier contracts' cumulative files,
                        // so their other cumulative amounts are not added to this contract's.
                        foreach (FichierBulletinLigne profCat in FichierBulletin.CreerCumulAnterieur(
                                                this.cnx,
                                                listeApres,
                                                periodeRegul.Debut.Value).Where(cat => cat.idRub == 9950).Table.Enregistrements)
                        {
                            fb.Table.Enregistrements.Add(profCat);
                        }
                    }

                    // on supprime les éventuels doublons de Professionnalisation on le déclenche deux fois donc on supprime le plus faible
                    foreach (IGrouping<string, FichierBulletinLigne> grp in fb.Table.Enregistrements.Where(cat => cat.idRub == 9950).GroupBy(cat => cat.dDateDeb))
                    {
                        if (grp.Count() > 1)
                        {
                            fb.Table.Enregistrements.Remove(grp.OrderBy(v => v.rMt1).FirstOrDefault());                            
                        }
                    }
                }

                string sModele = this.TrouverModeleBulletin(contrat, contrat.oEtablissement);

                // cas spécial - déclenchement VRP maintien
                variablesRegul = this.TraiterMaintienNet(variablesRegul, contrat, memoires, iABulletin, avanc, anciennetes, periodeDuree, fbRegul, moisCalcul, anneeCalcul, variablesRegulPrecedente, fb, sModele, this.tablePC);

                // cas spécial - Temps partiel  thérapeutique
                variablesRegul = this.TraiterTempsPartielTherapeutique(variablesRegul, contrat, memoires, iABulletin, avanc, anciennetes, periodeDuree, fbRegul, moisCalcul, anneeCalcul, variablesRegulPrecedente, fb, sModele, evts);

                bool regulMoisEnCours = periodeRegul.Debut.Value.Month == avanc.Periode.Month && periodeRegul.Debut.Value.Year == avanc.Periode.Year;
                // Réalimentation du montant issu des bulletins de régularisation
                if(montantARealimenter != 0 && regulMoisEnCours)
                {
                    BRIDATOEnrVariable variableRealim = variablesRegul.Where(v => v.iCode == 9010).FirstOrDefault();
                    if(variableRealim is null)
                    {
                        BRIDATOEnrVariable realimentation = new BRIDATOEnrVariable()
                        {
                            iCode = 9010,
                            idCtt = contrat.idId,
                            DateDeb = periodeDuree.Debut,
                            DateFin = periodeDuree.Fin,
                            sLib = "Montant à intégrer issu du bulletin de régularisation",
                            sNat = "T",
                            rMtSal = montantARealimenter,
                        };
                        variablesRegul = variablesRegul.Append(realimentation).ToArray();
                    }
                    else
                    {
                        variableRealim.rMtSal = montantARealimenter;
                    }

                }
                // The execution month and year are always the current month's. The correction
                // month is passed separately through moisCalcul, anneeCalcul and fbRegul, which
                // stays null for the current month.
                KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>> result = iABulletin.Executer(
                                                                avanc.Periode.Month,
                                                                avanc.Periode.Year,
                                                                                   contrat,
                                                                contrat.oSalarie,
                                                                                   contrat.oEtablissement,
                                                                anciennetes,
                                                                variablesRegul,
                                                                fb,
                                                                memoires,
                                                                sModele,
                                                                fbRegul,
                                                                moisCalcul,
                                                                anneeCalcul,
                                                                variablesRegulPrecedente);
                retour.Add(result);

                if(!regulMoisEnCours)
                {
                    // Only correction periods outside the current month add their lines to
                    // dejaGenere, so the next period's cumulative file sees amounts that are not
                    // yet in the database. When the current month is reached the list is cleared.
                    // Rubric 9956 of a correction slip sets montantARealimenter; if several
                    // correction periods produce it, the last one processed wins.
                    foreach (BRIDATOEnrLigne_bulletin rub in result.Value)
                    {
                        FichierBulletinLigne row = new FichierBulletinLigne(contrat, result.Key, rub);
                        dejaGenere.Add(row);
                        if(row.idRub == 9956)
                        {
                            montantARealimenter = row.rMt1;
                        }
                    }
                }
                else
                    dejaGenere.Clear();
            }

            return retour;
        }
    }
}
