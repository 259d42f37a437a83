/*
 * Prepares payroll for a dossier's contracts. It reads the pay month from the payroll link,
 * selects contracts awaiting preparation for that month and, in a second pass, for the following
 * month, and runs each one through a rule engine that produces pay variables. Executer makes the
 * selection and calls CalculerPrepaPaie once per pass. That method loads the rule data into the
 * engine once, then checks and feeds each contract, replaces its stored variables, and records the
 * outcome both in the contract state and in a supervisor bulletin record. Both passes share the
 * contract records loaded into tableContrat, and a pass that is not stopped ends by updating the
 * dossier's progress record for its month.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier.Superviseur;
using BRIDATO.Util;
using Bridato.UtilsDivers;
using BRIDATOMetierPaieExpert;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BRIDATO.PaieExpert.Metier.Traitements.Dossier.Bulletin
{
    /// <summary>
    /// Background job built on Traitement. The connections cnx, cnxCommun, cnxSuperviseur and
    /// cnxDia, and the GetNeedToStop check, are used here without being declared in this class.
    /// </summary>
    public sealed class Preparation : Traitement
    {
        /// <summary>
        /// Shared by both passes: Executer loads it once, and the selection, every contract state
        /// save and the final progress counts all use its loaded records.
        /// </summary>
        private readonly BRIDATOTableContrat tableContrat;
        /// <summary>
        /// Per contract and period bulletin records. They are queried through
        /// GetDonneesSuperviserBulletin and saved after each contract, whether it succeeded or
        /// failed.
        /// </summary>
        private readonly BRIDATOTableDonnees_superviseur_bulletin tableDonneesSuperviseurBulletin;

        // Métiers

        private readonly BRIDATOMetierSalarie metierSalarie;
        /// <summary>
        /// Together with metierSalarie, this only checks the employee and contract before the
        /// engine runs. Only findings of type erreur block a contract.
        /// </summary>
        private readonly BRIDATOMetierContrat metierContrat;

        /// <summary>
        /// Tables are opened on the inherited cnx connection, while the business objects receive
        /// cDia directly. ns and e are passed through to the base class.
        /// </summary>
        public Preparation(BRIDATOBddDiaClientCnx cDia, GestionSuperviseur gCnxSuperviseur, Func<bool> ns, ExceptionAction e)
        : base(cDia, gCnxSuperviseur, ns, e)
        {
            tableContrat = new BRIDATOTableContrat(cnx);
            tableDonneesSuperviseurBulletin = new BRIDATOTableDonnees_superviseur_bulletin(cnx);

            metierSalarie = new BRIDATOMetierSalarie(cDia);
            metierContrat = new BRIDATOMetierContrat(cDia);
        }

        public override void Executer()
        {
            try
            {
                // Without a payroll link there is no pay month, so no contract is touched and no
                // progress record is written.
                var tb = RecupererLiaisonPaie();
                if (tb == null)
                {
                    return;
                }

                // Upper bound on entry date for the first pass. If sAaaammIpaie converts to the
                // first day of month 3, only contracts entered before the first day of month 4
                // qualify.
                var dateLimiteDebutContrat = BRIDATODate.DateChaineVersDateTime(tb.sAaaammIpaie).AddMonths(1);
                tableContrat.recupAll();
                // The in-progress state is included, so a contract left in that state by an
                // interrupted run is picked up again on the next run.
                var contratsAPreparer = tableContrat.enregistrements.Where(c => dateLimiteDebutContrat > c.DateEntree && (c.Etat == BRIDATOEnrContrat.EtatContrat.EnAttenteDePrepa || c.Etat == BRIDATOEnrContrat.EtatContrat.PrepaPaieEnCours)).ToList();
                if (contratsAPreparer.Count() > 0)
                {
                    CalculerPrepaPaie(contratsAPreparer, BRIDATODate.DateChaineVersDateTime(tb.sAaaammIpaie), false);
                }

                // Moves the bound one more month ahead, to the first day of month 5 in the example
                // above. The second pass then targets the month after the pay month.
                dateLimiteDebutContrat = dateLimiteDebutContrat.AddMonths(1);
                var contratsAPreparerMP1 = tableContrat.enregistrements.Where(c => dateLimiteDebutContrat > c.DateEntree && (c.Etat == BRIDATOEnrContrat.EtatContrat.ATraiterMP1 || c.Etat == BRIDATOEnrContrat.EtatContrat.TraiterMP1AEnCours)).ToList();
                if (contratsAPreparerMP1.Count() > 0)
                {
                    // The true flag makes CalculerPrepaPaie use the MP1 family of contract states
                    // and the month after the pay month as its period.
                    CalculerPrepaPaie(contratsAPreparerMP1, BRIDATODate.DateChaineVersDateTime(tb.sAaaammIpaie).AddMonths(1), true);
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returns the stored bulletin record for this contract and period, or a new unsaved record
        /// carrying those two keys. Saving that new record later creates it.
        /// </summary>
        private BRIDATOEnrDonnees_superviseur_bulletin GetDonneesSuperviserBulletin(int contratId, string moisCalcul)
        {
            BRIDATOEnrDonnees_superviseur_bulletin oDonneesSuperviseur = new BRIDATOEnrDonnees_superviseur_bulletin
            {
                sPeriode = moisCalcul,
                idCtt = contratId
            };

            // The template record is used as the selection criteria, so only its period and
            // contract id narrow the query.
            tableDonneesSuperviseurBulletin.SQLSelectEnregistrements(new BRIDATOEnrDonnees_superviseur_bulletin[] { oDonneesSuperviseur }, string.Empty, string.Empty);
            BRIDATOEnrDonnees_superviseur_bulletin oDonneesSuperbul = tableDonneesSuperviseurBulletin.enregistrements.FirstOrDefault();
            if (oDonneesSuperbul != null)
            {
                return oDonneesSuperbul;
            }
            // Nothing matched, so the caller receives the template. Its EtatBull and comment
            // remain whatever the caller sets.
            return oDonneesSuperviseur;
        }

        private void CalculerPrepaPaie(IEnumerable<BRIDATOEnrContrat> contrats, DateTime moisCalcul, bool mP1)
        {
            // The period string built here is used to filter reference values, stored variables,
            // bulletin records and the progress record.
            var moisCalculChaine = BRIDATODate.DateTimeVersDateChaine(moisCalcul);
            var periodeCalcul = new Periode(moisCalcul.Year, moisCalcul.Month);

            // Chooses between the current-month and next-month state families once, so the loop
            // below can be written for both passes.
            var etatEnCours = mP1 ? BRIDATOEnrContrat.EtatContrat.TraiterMP1AEnCours : BRIDATOEnrContrat.EtatContrat.PrepaPaieEnCours;
            var prepaReussite = mP1 ? BRIDATOEnrContrat.EtatContrat.PrepaPaieTermineeMP1 : BRIDATOEnrContrat.EtatContrat.PrepaPaieTerminee;
            var erreurSuiteTraitement = mP1 ? BRIDATOEnrContrat.EtatContrat.PrepaPaieEnErreurMP1 : BRIDATOEnrContrat.EtatContrat.PrepaPaieEnErreur;

            BRIDATOTableVersion_base vb = new BRIDATOTableVersion_base(cnxCommun);
            // The business database structure is written to a temporary file because the engine is
            // given a file path rather than bytes.
            byte[] byteStructure = vb.RecupererStructureDal(BRIDATOTableVersion_base.TypeBDD.Metier, 0);
            var fichierStructure = BRIDATOFile.getFichierTemporaire();

            try
            {
                BRIDATOFile.ByteToFile(byteStructure, fichierStructure);

                var tab = new BRIDATOTableParam_evenement(cnx);
                var tev = new BRIDATOTableEvenements(cnx);
                var the = new BRIDATOTableHeures_effectives(cnx);
                var torh = new BRIDATOTableHeures_theorique(cnx);
                var tsalb = new BRIDATOTableSalaire_de_base(cnx);
                var ttat = new BRIDATOTableAccident_travail(cnx);

                // The engine receives the month and year of the period start, the common database
                // name, host:port, the system account credentials and the structure file path. The
                // using block disposes it before the finally block deletes the file.
                using (var ia = new BRIDATO.PaieExpert.Metier.Traitements.D5.IAPreparation(periodeCalcul.Debut.Value.Month, periodeCalcul.Debut.Value.Year, cnxCommun.database, cnxCommun.host + ":" + cnxCommun.port, cnxDia.RecupCompteSystem().user, cnxDia.RecupCompteSystem().password, fichierStructure.FullName))
                {
                    // Chargement des regles
                    BRIDATOTableRegle treg = new BRIDATOTableRegle(cnx);
                    // The rules, conditions, computed elements, references, organisations and
                    // rates are loaded once per pass and shared by every contract in the loop.
                    ia.SpecifierRegles(treg.enregistrements);

                    BRIDATOTableRegle_contrat trgc = new BRIDATOTableRegle_contrat(cnx);
                    ia.SpecifierReglesContrat(trgc.enregistrements);

                    BRIDATOTableRegle_etablissement trge = new BRIDATOTableRegle_etablissement(cnx);
                    ia.SpecifierReglesEtablissement(trge.enregistrements);

                    BRIDATOTableCondition_regle tconr = new BRIDATOTableCondition_regle(cnx);
                    BRIDATOTableCondition_critere tconc = new BRIDATOTableCondition_critere(cnx);
                    BRIDATOTableCritere_valeurs tconv = new BRIDATOTableCritere_valeurs(cnx);
                    ia.SpecifierConditionsRegles(tconr.enregistrements, tconc.enregistrements, tconv.enregistrements);

                    BRIDATOTableElt_regle_calcul tcereg = new BRIDATOTableElt_regle_calcul(cnx);
                    BRIDATOTableElt_composant tcomp = new BRIDATOTableElt_composant(cnx);
                    ia.SpecifierEltCalcul(tcereg.enregistrements, tcomp.enregistrements);

                    BRIDATOTableReference tref = new BRIDATOTableReference(cnx);
                    ia.SpecifierReferences(tref.enregistrements);

                    // Chargement des organisme, adhésion et affiliation
                    BRIDATOTableOrganisme ot = new BRIDATOTableOrganisme(cnx);
                    BRIDATOTableAdhesion at = new BRIDATOTableAdhesion(cnx);
                    BRIDATOTableAdhesion_ligne alt = new BRIDATOTableAdhesion_ligne(cnx);
                    BRIDATOTableAffiliation aft = new BRIDATOTableAffiliation(cnx);
                    ia.SpecifierOrganismes(ot.enregistrements, at.enregistrements, alt.enregistrements, aft.enregistrements);

                    // Chargement des taux de retraite et de la PAS
                    BRIDATOTableTaux_retraite ttr = new BRIDATOTableTaux_retraite(cnx);
                    ia.SpecifierTauxRetraite(ttr.enregistrements);

                    BRIDATOTableTaux_pas ttp = new BRIDATOTableTaux_pas(cnx);
                    ia.SpecifierTauxPAS(ttp.enregistrements);

                    // The stop request is checked before each contract. Contracts not yet reached
                    // keep their previous state, so a later run selects them again.
                    for (int i = 0; i < contrats.Count() && !GetNeedToStop(); ++i)
                    {
                        var contrat = contrats.ElementAt(i);

                        Periode contratPeriode = new Periode(contrat.DateEntree, contrat.DateSortie);
                        // A contract whose entry to exit span does not overlap the period is
                        // marked not computed and skipped. Its variables and bulletin record are
                        // left unchanged.
                        if (!contratPeriode.Chevaucher(periodeCalcul))
                        {
                            contrat.Etat = mP1 ? BRIDATOEnrContrat.EtatContrat.NonCalculeMP1 : BRIDATOEnrContrat.EtatContrat.NonCalcule;
                            tableContrat.SauvegardeEnregistrement(contrat);
                            continue;
                        }

                        // The in-progress state is saved before any work starts, so a run that
                        // ends in the middle leaves the contract selectable again.
                        contrat.Etat = etatEnCours;
                        tableContrat.SauvegardeEnregistrement(contrat);

                        try
                        {
                            // Warnings and other non-erreur findings are dropped. Only erreur
                            // findings go into the message.
                            var erreursS = metierSalarie.VerifierSalarie(contrat.oSalarie).Where(e => e.TypeErreur == TypeErreur.erreur).ToList();
                            var erreursC = metierContrat.VerifierContrat(contrat).Where(e => e.TypeErreur == TypeErreur.erreur).ToList();

                            StringBuilder erreurs = new StringBuilder();
                            if (erreursS.Count > 0)
                            {
                                erreurs.AppendLine("Le salarié présente des erreurs : ");
                                erreursS.ForEach(e => { erreurs.AppendLine(" - " + e.Message); });
                                erreurs.AppendLine();
                            }
                            if (erreursC.Count > 0)
                            {
                                erreurs.AppendLine("Le contrat présente des erreurs : ");
                                erreursC.ForEach(e => { erreurs.AppendLine(" - " + e.Message); });
                            }

                            if (erreurs.Length > 0)
                            {
                                // The catch below turns this message into the error state and the
                                // bulletin comment. The engine is never called for this contract.
                                throw new Exception(erreurs.ToString());
                            }

                            ia.SpecifierEtablissement(contrat.oEtablissement);

                            BRIDATOTableAnciennete tanci = new BRIDATOTableAnciennete(cnx);
                            // Only the seniority rows of this contract's employee are passed to
                            // the engine.
                            ia.SpecifierSalarie(contrat.oSalarie, tanci.enregistrements.Where(s => s.idSal == contrat.oSalarie.idId));

                            ia.SpecifierContrat(contrat);

                            BRIDATOTableValeur_reference tvref = new BRIDATOTableValeur_reference(cnx);
                            // A reference value applies if it is tied to the establishment, the
                            // employee or the contract, and only if its period string equals the
                            // computed month.
                            ia.SpecifierValeursReferences(tvref.enregistrements.Where(v => (v.idEtab == contrat.oEtablissement.idId || v.idSal == contrat.oSalarie.idId || v.idCtt == contrat.idId) && v.sPeriode == moisCalculChaine));

                            var param_evenement = tab.enregistrements;
                            // An event is kept only if it belongs to the contract and both its
                            // start and its end fall inside the period. Effective hours are kept
                            // when their date falls inside the period.
                            var evenements = tev.enregistrements.Where(e => e.oContrat.idId == contrat.idId && (periodeCalcul.Debut <= DateTimeExtension.Parse(e.dDateDeb, "yyyyMMdd") && periodeCalcul.Fin >= DateTimeExtension.Parse(e.dDateFin, "yyyyMMdd")));
                            var heures_effectives = the.enregistrements.Where(hf => hf.oContrat.idId == contrat.idId && periodeCalcul.Contenir(DateTimeExtension.Parse(hf.dDate, "yyyyMMdd")));
                            var heures_theorique = torh.enregistrements.Where(ht => ht.idCtt == contrat.idId);
                            // Theoretical hours fall back in order: rows for this contract, then
                            // establishment rows with contract id 0, then rows with both ids set
                            // to 0.
                            if (heures_theorique.Count() == 0)
                            {
                                heures_theorique = torh.enregistrements.Where(ht => ht.idCtt == 0 && ht.idEtab == contrat.oEtablissement.idId);
                            }
                            if (heures_theorique.Count() == 0)
                            {
                                heures_theorique = torh.enregistrements.Where(ht => ht.idCtt == 0 && ht.idEtab == 0);
                            }

                            ia.SpecifierEvenements(param_evenement, evenements, heures_theorique, heures_effectives);

                            // Salaire de base.

                            ia.SpecifierSalaireDeBase(tsalb.RecupererParContrat(contrat.idId).Where(s => periodeCalcul.Contenir(DateTimeExtension.Parse(s.dDatePeriode, "yyyyMMdd"))));

                            // Accident du travail
                            ia.Executer(ttat.SelectUnEnregistrement(contrat.idAt));

                            // Récupération des variables
                            BRIDATOEnrVariable[] variables = ia.RecupererVariables();

                            // Recuperation des variables déjà existantes puis suppresion
                            BRIDATOTableVariable tv = new BRIDATOTableVariable(cnx);
                            // The stored variables for this contract and month are deleted even if
                            // the engine produced none, so a rerun replaces them rather than
                            // adding to them.
                            BRIDATOEnrVariable[] variablesExistantes = tv.RecupererVariablesDunContrat(contrat.idId, moisCalculChaine);
                            if (variablesExistantes.Any()) tv.DeleteEnregistrements(variablesExistantes);

                            var donneesSuperviseur = GetDonneesSuperviserBulletin(contrat.idId, moisCalculChaine);

                            // On regarde si des variables ont été récupérées
                            if (variables.Any())
                            {
                                tv.SauvegardeEnregistrements(variables);

                                donneesSuperviseur.EtatBull = BRIDATOEnrDonnees_superviseur_bulletin.EtatBulletin.VariableCalcule;
                                donneesSuperviseur.sCommentaire = string.Empty;

                                contrat.Etat = prepaReussite;
                            }
                            else
                            {
                                // With no variables the contract goes to the error state and only
                                // the comment is set. EtatBull keeps its previous value.
                                donneesSuperviseur.sCommentaire = "La préparation du bulletin de paie, n'a pas été en mesure de définir les variables nécessaires au calcul du bulletin";

                                contrat.Etat = erreurSuiteTraitement;
                            }

                            // The contract state and the bulletin record are saved separately,
                            // each through its own table.
                            tableContrat.SauvegardeEnregistrement(contrat);
                            tableDonneesSuperviseurBulletin.SauvegardeEnregistrement(donneesSuperviseur);
                        }
                        catch (Exception e)
                        {
                            // Any exception, including the verification message, marks the
                            // contract as failed. The bulletin comment keeps the exception text.
                            contrat.Etat = erreurSuiteTraitement;
                            tableContrat.SauvegardeEnregistrement(contrat);

                            var donneesSuperviseur = GetDonneesSuperviserBulletin(contrat.idId, moisCalculChaine);
                            donneesSuperviseur.sCommentaire = "Echec de la préparation au calcul de bulletin :\r\n" + e.Message;
                            tableDonneesSuperviseurBulletin.SauvegardeEnregistrement(donneesSuperviseur);
                        }
                    }
                }
            }
            finally
            {
                // Runs even if loading or the engine throws, so the temporary structure file is
                // always removed.
                fichierStructure.Delete();
            }

            // A stopped pass leaves the progress record unchanged.
            if (!GetNeedToStop())
            {
                var tma = new BRIDATOTableAvancement_dossier(cnxSuperviseur);
                var eda = tma.RecupererAvancementDunDossier(cnxDia.adresseEnCours.idId).FirstOrDefault(ad => ad.sPeriode == moisCalculChaine);
                // Only the current-month pass creates a missing progress record. A next-month pass
                // with no record writes nothing.
                if (eda == null && !mP1)
                {
                    eda = new BRIDATOEnrAvancement_dossier
                    {
                        idAdr = cnxDia.adresseEnCours.idId,
                        sPeriode = moisCalculChaine,
                        bBulletinACalculer = false,
                        bDsnACalculer = false,
                        bDsnAGenerer = false,
                        bPrepaPaieAVerifier = false,
                        iEtatPeriode = 0,
                        iNbBulAVirer = 0,
                        iNbBulCalculer = 0,
                        iNbBulDiffuser = 0,
                        iNbBulTotal = 0,
                        iNbBulValider = 0,
                        iNbBulVirer = 0,
                        iNbDsnAccepter = 0,
                        iNbDsnTotal = 0,
                        iNbEvtATraiter = 0,
                        PrepaPaie = BRIDATOEnrAvancement_dossier.EtatPrepaPaie.EnCoursEtPasRafraichi,
                        sCommentaire = string.Empty
                    };
                }

                if (eda != null)
                {
                    // Counts every loaded contract whose entry and exit dates overlap the period,
                    // not only the contracts handled in this pass.
                    eda.iNbBulTotal = tableContrat.enregistrements.Count(a => periodeCalcul.Chevaucher(DateTimeExtension.Parse(a.dDateEntree, "yyyyMMdd"), DateTimeExtension.Parse(a.dDateSortie, "yyyyMMdd")));
                    // Set when any loaded contract is in the current-month completed state or has
                    // state value 130.
                    eda.bBulletinACalculer = tableContrat.enregistrements.Any(c => c.Etat == BRIDATOEnrContrat.EtatContrat.PrepaPaieTerminee || (int)c.Etat == 130);

                    // The preparation counts as finished only if every loaded contract's state
                    // value is above 120 in a next-month pass, or above 20 in a current-month
                    // pass.
                    if (mP1 && tableContrat.enregistrements.All(c => (int)c.Etat > 120) || !mP1 && tableContrat.enregistrements.All(c => (int)c.Etat > 20))
                    {
                        eda.PrepaPaie = BRIDATOEnrAvancement_dossier.EtatPrepaPaie.TermineeEtPasRafraichi;
                    }
                    else
                    {
                        eda.PrepaPaie = BRIDATOEnrAvancement_dossier.EtatPrepaPaie.EnCoursEtPasRafraichi;
                    }

                    tma.SauvegardeEnregistrement(eda);
                }
            }
        }
    }
}
