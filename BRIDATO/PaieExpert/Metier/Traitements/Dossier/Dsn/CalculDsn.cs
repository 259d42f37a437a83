/*
 * Builds phase-3 DSN declarations for the current payroll dossier from payroll data and stored
 * payslips, runs the DSN controller on each one and records the outcome on the supervisor rows.
 * Executer checks the dossier's progress record for the payroll period, syncs banks, then creates
 * one DSN per pending supervisor row of that period, for that row's establishment. For each DSN it
 * loads the establishment, caisse declarations and recipients without affiliation first. Then, for
 * each contract that overlaps the period, it loads the employee and contract declarations,
 * affiliations and payments, computed by an IARegroupementDsn over a temporary database structure
 * file. Instance maps and counters carry ids between these steps, so the call order matters. A
 * failure deletes the partial DSN and marks the row as a calculation error.
 */
using BridatoDsn.Contexte.Commun.Standard;
using BridatoDsn.Contexte.Dossier;
using BridatoDsn.Entites.Autres.Dsn;
using BridatoDsn.Metier;
using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Gestion.Tous;
using BRIDATO.PaieExpert.Metier.Superviseur;
using BRIDATO.Util;
using Bridato.UtilsDivers;
using RalleVo.WindowsService.Traitements.D5;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using BRIDATOEnrAnciennete = BridatoDsn.Contexte.Dossier.BRIDATOEnrAnciennete;
using BRIDATOEnrEtablissement = BridatoDsn.Contexte.Dossier.BRIDATOEnrEtablissement;
using BRIDATOEnrLieu_travail = BridatoDsn.Contexte.Dossier.BRIDATOEnrLieu_travail;
using BRIDATOEnrOrganisme = BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme;
using BRIDATOEnrPenibilite = BridatoDsn.Contexte.Dossier.BRIDATOEnrPenibilite;

namespace BRIDATO.PaieExpert.Metier.Traitements.Dossier.Dsn
{
    /// <summary>
    /// Alimente les DSNs du bon dossier avec les données remontées par les bulletins.
    /// </summary>
    public sealed class CalculDsn : TraitementDsn
    {
        #region Constantes

        /// <summary>
        /// Phase number used to filter the control rows (TableDsnControle) and value-list rows
        /// (TableListeDsn) read by AjouterErreur and GetValeursRubriques; CreerDsn writes the same
        /// value as a literal for the DSN's own phase.
        /// </summary>
        private const int PhaseDsn = 3;

        #endregion Constantes

        #region Variables privées

        /// <summary>
        /// Data access shared with metierDsn; its ContexteCommunStd and ContexteDossier caches are
        /// cleared at the start of AlimenterDsns and then read and written by the loaders below.
        /// </summary>
        private readonly MetierPaieAccesDonnees donneesDsn;
        /// <summary>
        /// Runs the DSN controller on each built DSN (ControlerDsn) and closes the declaration once
        /// every contract is loaded (TerminerDeclaration).
        /// </summary>
        private readonly MetierDsn metierDsn;
        /// <summary>
        /// Cache of allowed values per DSN rubric, filled lazily by GetValeursRubriques and never
        /// cleared, so it lasts for the lifetime of this instance.
        /// </summary>
        private readonly Dictionary<string, List<string>> valeursRubrique = new Dictionary<string, List<string>>();

        /// <summary>
        /// Counter for the sIdTech of contract-caisse declarations; it is pre-incremented on each
        /// use and never reset, so the first use gives "1" and values keep rising across every DSN
        /// built by this instance.
        /// </summary>
        private int idTechCntCaisse;

        /// <summary>
        /// Counter for the sIdTech of prévoyance affiliations, pre-incremented in
        /// ChargerAffiliationPrevoyance and, like idTechCntCaisse, never reset between DSNs.
        /// </summary>
        private int idTechAffilPrev;

        /// <summary>
        /// Maps a payroll bank id (Banque.Rel_ID) to the matching DSN bank id; rebuilt by
        /// ChargerBanques and read by ChargerParametrageOps.
        /// </summary>
        private readonly Dictionary<long, long> dicoIdsBqeEtaPaieToBqe = new Dictionary<long, long>();

        /// <summary>
        /// Maps a payroll adhesion id to the id of the contract-caisse declaration created for it
        /// in the DSN being built; cleared and refilled per DSN by
        /// ChargerDeclarationsContratsCaisses and read while loading affiliations and bases.
        /// </summary>
        private readonly Dictionary<int, long> dicoIdsAdhPaieToDeclCntCaisse = new Dictionary<int, long>();

        /// <summary>
        /// Maps a DSN prévoyance affiliation id to its payroll affiliation id; cleared per contract
        /// in ChargerAffiliations and read in ChargerBasesAssujetties to filter payslip lines, so
        /// for a given contract the former must run before the latter.
        /// </summary>
        private readonly Dictionary<long, int> dicoIdsAffilPrevToAffilPaie = new Dictionary<long, int>();

        #endregion Variables privées

        #region Constructeurs

        /// <summary>
        /// The data access object is built from the common and DSN connections of the base class;
        /// the same controller directory is given for both phase 2 and phase 3 controls.
        /// </summary>
        public CalculDsn(BRIDATOBddDiaClientCnx cDia, GestionSuperviseur gCnxSuperviseur, Func<bool> ns, Traitement.ExceptionAction e, string repControleur) : base(cDia, gCnxSuperviseur, ns, e)
        {
            this.donneesDsn = new MetierPaieAccesDonnees(this.cnxCommun, this.cnxDsn);
            this.metierDsn = new MetierDsn { MetierAccesDonnees = this.donneesDsn, RepControleurPhase2 = repControleur, RepControleurPhase3 = repControleur };
        }

        #endregion Constructeurs

        #region Méthodes protégées

        /// <summary>
        /// Entry point of the processing; all the work happens in AlimenterDsns.
        /// </summary>
        public override void Executer()
        {
            this.AlimenterDsns();
        }

        #endregion Méthodes protégées

        /// <summary>
        /// Appends the errors returned by a CalculerRegroupements call to the DSN comment text,
        /// after the header when one is given. Each key is a rubric code whose label comes from the
        /// phase-3 control row for that code, or is empty when there is none: key K with message M
        /// and label L gives the line "Rubrique K - L : M". A null or empty dictionary adds
        /// nothing, not even the header.
        /// </summary>
        private void AjouterErreur(Dictionary<string, string> erreurs, StringBuilder commentaires, string entete)
        {
            if (erreurs != null && erreurs.Count > 0)
            {
                if (!string.IsNullOrEmpty(entete))
                {
                    commentaires.AppendLine(entete);
                }
                foreach (var item in erreurs)
                {
                    BRIDATOEnrDsn_controle enrCtrl = this.donneesDsn.ContexteCommunStd.TableDsnControle.enregistrements.FirstOrDefault(dc => dc.sSegment == item.Key && dc.iPhase == PhaseDsn);
                    commentaires.AppendLine(string.Format("Rubrique {0} - {1} : {2}", item.Key, enrCtrl?.sLib ?? "", item.Value));
                }
            }
        }

        /// <summary>
        /// Returns the allowed values for a rubric: the phase-3 control row of the rubric gives a
        /// datatype, and each phase-3 value-list row with that datatype supplies one value. First
        /// throws when the rubric has no phase-3 control row. Results are cached, so later calls
        /// for the same rubric return the same list instance.
        /// </summary>
        private List<string> GetValeursRubriques(string rubrique)
        {
            if (this.valeursRubrique.ContainsKey(rubrique))
            {
                return this.valeursRubrique[rubrique];
            }
            BRIDATOEnrDsn_controle ctrlDsn = this.donneesDsn.ContexteCommunStd.TableDsnControle.enregistrements.First(dc => dc.sSegment == rubrique && dc.iPhase == PhaseDsn);
            List<string> result = this.donneesDsn.ContexteCommunStd.TableListeDsn.enregistrements.Where(ld => ld.sDatatype == ctrlDsn.sDatatype && ld.iPhase == PhaseDsn).Select(ld => ld.sValeur).ToList();
            this.valeursRubrique.Add(rubrique, result);
            return result;
        }

        #region Alimentation des DSN selon dossier/période

        /// <summary>
        /// Alimente les DSNs s'il y en a à calculer dans le dossier sélectionne.
        /// </summary>
        private void AlimenterDsns()
        {
            // The payroll dashboard record supplies the period (sAaaammIpaie, as yyyyMM) whose
            // progress record is examined below.
            BRIDATOEnrPp_tbord ppTBord = this.RecupererLiaisonPaie();

            // Both caches are emptied so this run reads fresh data rather than records kept from
            // an earlier dossier or run.
            this.donneesDsn.ContexteCommunStd.RazCache();
            this.donneesDsn.ContexteDossier.RazCache();

            BRIDATOTableAvancement_dossier tableAvancement = new BRIDATOTableAvancement_dossier(this.cnxSuperviseur);
            // Only the progress record whose period equals the payroll period is used; a dossier
            // without one is logged and skipped, and one with no DSN pending is left untouched.
            BRIDATOEnrAvancement_dossier avancement = tableAvancement.RecupererAvancementDunDossier((int)this.cnxDia.adresseEnCours.idId).FirstOrDefault(ad => ad.sPeriode == ppTBord.sAaaammIpaie);
            if (avancement == null)
            {
                Trace.TraceWarning("Avancement superviseur non renseigné pour la période " + $"{ppTBord.sAaaammIpaie} du dossier {this.cnxDia.adresseEnCours.idId}");
                return;
            }
            if (!avancement.bDsnACalculer)
            {
                return;
            }
            BRIDATOTableDonnees_superviseur_dsn tableDossier = new BRIDATOTableDonnees_superviseur_dsn(this.cnx);
            // The finally block runs even when loading throws, so the dossier's pending flag is
            // always re-evaluated; it is skipped when a stop was requested, leaving the flag as it
            // was.
            try
            {
                // Banks are synchronised first because ChargerParametrageOps translates payroll
                // bank ids through the map built here.
                this.ChargerBanques(this.cnxDia.adresseEnCours.idId);
                // The period string is split as year = first four characters and month = the rest,
                // so "202403" gives year 2024 and month 3.
                Periode periodeCalcul = new Periode(int.Parse(avancement.sPeriode.Substring(0, 4)), int.Parse(avancement.sPeriode.Substring(4)));
                this.AlimenterDsnsSelonPeriode(tableDossier, periodeCalcul);
            }
            finally
            {
                if (!this.GetNeedToStop())
                {
                    // The supervisor table is reloaded so states saved during the loop are seen;
                    // the flag becomes false only when no row of the reloaded table is still
                    // A_Calculer.
                    tableDossier.recupAll();
                    avancement.bDsnACalculer = tableDossier.enregistrements.Any(d => d.Etat == BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.A_Calculer);
                    tableAvancement.SauvegardeEnregistrement(avancement);
                }
            }
        }

        /// <summary>
        /// Alimente les DSN de la période spécifiée.
        /// </summary>
        private void AlimenterDsnsSelonPeriode(BRIDATOTableDonnees_superviseur_dsn tableDSD, Periode periodeCalcul)
        {
            // On trie la liste par établissement pour ne faire le paramétrage d'une caisse liée à un établissement qu'une seule fois (établissement de la DSN)
            List<BRIDATOEnrDonnees_superviseur_dsn> dsnsSupEta = tableDSD.enregistrements.Where(dsd => dsd.sPeriode == periodeCalcul.Debut.EnChaine("yyyyMM") && dsd.Etat == BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.A_Calculer).OrderBy(dsd => dsd.idEtab).ToList();
            // All payroll establishments are read once here and matched by id for each supervisor
            // row below.
            Gestion.Dossier.BRIDATOEnrEtablissement[] etabsPaie = new Gestion.Dossier.BRIDATOTableEtablissement(this.cnx).enregistrements;
            if (dsnsSupEta.Count == 0)
            {
                return;
            }
            // Work places are copied only when at least one DSN is to be built; contract
            // declarations point to them through idLt.
            this.ChargerLieuxTravail();
            foreach (BRIDATOEnrDonnees_superviseur_dsn dsnSuperviseur in dsnsSupEta)
            {
                // A stop request is checked between DSNs, so rows not yet reached stay A_Calculer
                // and the dossier stays flagged.
                if (this.GetNeedToStop())
                {
                    return;
                }
                // Each DSN gets its own comment buffer, written to the supervisor row in the
                // finally block whatever the outcome.
                StringBuilder commentaires = new StringBuilder();
                try
                {
                    BRIDATOEnrDsn dsn = null;
                    try
                    {
                        // A supervisor row whose establishment no longer exists in payroll ends up
                        // as a calculation error through the catch below.
                        Gestion.Dossier.BRIDATOEnrEtablissement etabPaie = etabsPaie.FirstOrDefault(e => e.idId == dsnSuperviseur.idEtab);
                        if (etabPaie == null)
                        {
                            throw new BRIDATOException($"L'établissement de paie #{dsnSuperviseur.idEtab} est introuvable");
                        }

                        // On failure AlimenterDsnPeriodeSelonEtab deletes its own partial DSN and
                        // rethrows, so dsn stays null here and the row's idDsn becomes 0 in the
                        // catch.
                        dsn = this.AlimenterDsnPeriodeSelonEtab(periodeCalcul, etabPaie, commentaires, dsnSuperviseur);
                        dsnSuperviseur.idDsn = (int)dsn.idId;

                        // The controller writes its findings to TableResultatCtrl, which is
                        // reloaded before counting; message type 0 counts as an error and type 1
                        // as a warning. For example 2 type-0 and 3 type-1 results give state
                        // Erreurs with only the error count in the comment, since warnings are
                        // counted only when there are no errors.
                        this.metierDsn.ControlerDsn(dsn.idId, Path.GetTempPath(), true);
                        this.donneesDsn.ContexteDossier.TableResultatCtrl.recupAll();
                        List<BRIDATOEnrResultat_ctrl> resultats = this.donneesDsn.ContexteDossier.TableResultatCtrl.enregistrements.Where(rc => rc.idDsn == dsn.idId).ToList();
                        int nbErreurs = resultats.Count(rc => rc.iTypeMsg == 0);
                        if (nbErreurs > 0)
                        {
                            dsnSuperviseur.Etat = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.Erreurs;
                            // Summaries are prepended so they appear above the detailed rubric
                            // errors gathered while the DSN was built.
                            commentaires.PrependLine($"Le contrôleur DSN a remonté {nbErreurs} erreur(s)");
                        }
                        else
                        {
                            dsnSuperviseur.Etat = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.Terminer;
                            int nbAvertissements = resultats.Count(rc => rc.iTypeMsg == 1);
                            if (nbAvertissements > 0)
                            {
                                commentaires.PrependLine($"Le contrôleur DSN a remonté {nbAvertissements} avertissement(s) non bloquant(s)");
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Catches failures both before the DSN exists and after it was created
                        // (during control or result reading); in the second case the row keeps the
                        // DSN id while the DSN record itself is deleted, in the first idDsn is 0
                        // and nothing is deleted.
                        dsnSuperviseur.idDsn = (int)(dsn?.idId ?? 0);
                        dsnSuperviseur.Etat = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.ErreurCalcul;
                        commentaires.PrependLine("Echec de création de la DSN (erreur de calcul) : " + $"{e.Message}");
                        if (dsnSuperviseur.idDsn != 0)
                        {
                            this.donneesDsn.ContexteDossier.TableDsn.DeleteEnregistrement(dsn);
                        }
                    }
                }
                finally
                {
                    // Because this is a finally block, the row's state and comment are saved even
                    // if deleting the DSN in the catch throws, before that exception leaves the
                    // loop.
                    dsnSuperviseur.sCommentaire = commentaires.ToString();
                    tableDSD.SauvegardeEnregistrement(dsnSuperviseur);
                }
            }
        }

        /// <summary>
        /// Alimente une DSN de la période spécifiée pour l'établissement de paie spécifié.
        /// </summary>
        private BRIDATOEnrDsn AlimenterDsnPeriodeSelonEtab(Periode periodeCalcul, Gestion.Dossier.BRIDATOEnrEtablissement etabPaie, StringBuilder commentaires, BRIDATOEnrDonnees_superviseur_dsn dsnSuperviseur)
        {
            // The DSN establishment and its enterprise, address, year and period rows are
            // refreshed before the DSN record is created, because CreerDsn needs the establishment
            // id.
            BRIDATOEnrEtablissement dsnEtab = this.ChargerEtablissement(etabPaie, periodeCalcul);
            // Nature, type and field are converted from the supervisor row's strings; idDsnLiee
            // links the new DSN to another DSN.
            BRIDATOEnrDsn dsn = this.CreerDsn(dsnEtab, periodeCalcul, dsnSuperviseur.sNature.ToNatureDsn(), dsnSuperviseur.sType.ToTypeDsn(), dsnSuperviseur.sChamp.ToChampDsn(), dsnSuperviseur.idDsnLiee);

            try
            {
                // salariesTraites loads each employee's declaration once per DSN even when they
                // have several contracts; nbVersementParSalarie numbers payments per employee
                // across all their contracts in this DSN.
                HashSet<long> salariesTraites = new HashSet<long>();
                Dictionary<long, int> nbVersementParSalarie = new Dictionary<long, int>();
                // Only contracts whose entry-to-exit span overlaps the calculated period are
                // declared.
                List<BRIDATOEnrContrat> contratsEtab = new BRIDATOTableContrat(this.cnx).RecupererParEtablissement(etabPaie.idId).Where(ct => new Periode(ct.dDateEntree.Parse("yyyyMMdd"), ct.dDateSortie.Parse("yyyyMMdd")).Chevaucher(periodeCalcul)).ToList();

                // Payroll bodies (common and dossier) are loaded once and passed down for lookups
                // by id.
                List<BRIDATOEnrOrganisme> orgsPaie = this.ObtenirListeOrganismesPaie();
                // Caisse declarations must be loaded before any contract, because
                // ChargerAffiliations and ChargerBasesAssujetties find them through
                // dicoIdsAdhPaieToDeclCntCaisse, which this call rebuilds for the DSN.
                this.ChargerDeclarationsContratsCaisses(dsn, periodeCalcul, dsnEtab, contratsEtab, orgsPaie);
                this.ChargerOrgsSansAffil(etabPaie, dsn, periodeCalcul);

                // The payroll database structure is fetched as bytes and written to a temporary
                // file whose path every IARegroupementDsn receives; the inner finally deletes the
                // file whether or not loading succeeds.
                byte[] fichierFormatPaie = new Gestion.Commun.BRIDATOTableVersion_base(this.cnxCommun).RecupererStructureDal(Gestion.Commun.BRIDATOTableVersion_base.TypeBDD.Paie, 0);
                FileInfo tempBDD = BRIDATOFile.getFichierTemporaire();
                try
                {
                    BRIDATOFile.ByteToFile(fichierFormatPaie, tempBDD);
                    foreach (BRIDATOEnrContrat cntPaie in contratsEtab)
                    {
                        // A fresh regrouping engine is created and disposed for each contract, so
                        // no computed state carries from one contract to the next.
                        using (IARegroupementDsn iaRegroupement = new IARegroupementDsn(this.cnxCommun, this.cnxCommun.database, $"{this.cnxCommun.host}:{this.cnxCommun.port}",
                            this.cnxDia.RecupCompteSystem().user, this.cnxDia.RecupCompteSystem().password, tempBDD.FullName))
                        {
                            // The engine is given the contract, its employee and establishment,
                            // and a payslip file for the period, plus the period's year and month;
                            // ChargerBasesAssujetties may swap that file temporarily for a
                            // filtered one.
                            iaRegroupement.FournirParametres(cntPaie, cntPaie.oSalarie, cntPaie.oEtablissement, new Bulletin.FichierBulletin(this.cnx, cntPaie, periodeCalcul, false), periodeCalcul.Debut.Value.Year, periodeCalcul.Debut.Value.Month);

                            if (!salariesTraites.Contains(cntPaie.oSalarie.idId))
                            {
                                this.ChargerDeclarationSalarie(dsn, cntPaie.oEtablissement, cntPaie.oSalarie);
                                salariesTraites.Add(cntPaie.oSalarie.idId);
                            }

                            // The contract declaration and its affiliations must exist before
                            // payments are loaded, because base loading reads those affiliations
                            // and the affiliation map built there.
                            BRIDATOEnrDeclaration_contrat declCnt = this.ChargerDeclarationContrat(dsn, periodeCalcul, dsnEtab, cntPaie, iaRegroupement, orgsPaie);

                            this.ChargerVersements(dsn, declCnt, cntPaie, periodeCalcul, iaRegroupement, nbVersementParSalarie, commentaires);
                        }
                    }

                    // The declaration is closed only after every contract is loaded. If an exception
                    // occurs, this is skipped and the partial DSN is deleted.
                    this.metierDsn.TerminerDeclaration(dsn.idId);
                }
                finally
                {
                    tempBDD.Delete();
                }
            }
            catch
            {
                this.donneesDsn.ContexteDossier.TableDsn.DeleteEnregistrement(dsn);
                throw;
            }
            return dsn;
        }

        /// <summary>
        /// Matches on both IBAN and BIC. A new bank is appended to the given list, so a second
        /// payroll bank with the same IBAN and BIC reuses it instead of creating another; the
        /// record is not saved here, the caller saves it while its id is still 0.
        /// </summary>
        private static BRIDATOEnrBanque RecupererOuCreerBanque(List<BRIDATOEnrBanque> banques, string iban, string bic)
        {
            BRIDATOEnrBanque result = banques.FirstOrDefault(b => b.sIban == iban && b.sBic == bic);
            if (result == null)
            {
                result = new BRIDATOEnrBanque { sIban = iban, sBic = bic, bActive = true };
                banques.Add(result);
            }
            return result;
        }

        /// <summary>
        /// Charge les banques du dossier paie en cours d'alimentation de DSNs.
        /// </summary>
        private void ChargerBanques(long idDossier)
        {
            // Every existing DSN bank is first marked inactive; only those still present in the
            // dossier are reactivated below, so banks the dossier no longer has stay inactive
            // after the bulk save.
            this.dicoIdsBqeEtaPaieToBqe.Clear();
            List<BRIDATOEnrBanque> banques = this.donneesDsn.ContexteDossier.TableBanque.enregistrements.ToList();
            // on désactive toutes les banques
            foreach (BRIDATOEnrBanque banque in banques)
            {
                banque.bActive = false;
            }
            BRIDATOMetierBanque metierBanque = new BRIDATOMetierBanque(this.cnxDia);
            List<Banque> bques = metierBanque.RecupererBanquesDuDossier(idDossier);
            foreach (Banque bq in bques)
            {
                BRIDATOEnrBanque banqueDsn = CalculDsn.RecupererOuCreerBanque(banques, bq.IBAN, bq.BIC);
                banqueDsn.sLib = bq.Libelle;
                banqueDsn.bActive = true;
                // A new bank is saved at once so that its id exists before it is stored in
                // dicoIdsBqeEtaPaieToBqe.
                if (banqueDsn.idId == 0)
                {
                    this.donneesDsn.ContexteDossier.TableBanque.SauvegardeEnregistrement(banqueDsn);
                }
                // Dictionary.Add throws if two dossier banks share the same Rel_ID.
                this.dicoIdsBqeEtaPaieToBqe.Add(bq.Rel_ID, banqueDsn.idId);
            }
            // The bulk save persists the active flag and label of every bank, and the reload
            // refreshes the cached table read by ChargerParametrageOps.
            this.donneesDsn.ContexteDossier.TableBanque.SauvegardeEnregistrements(banques.ToArray());
            this.donneesDsn.ContexteDossier.TableBanque.recupAll();
        }

        /// <summary>
        /// Récupère le paramétrage ops correspondant à la caisse et à l'établissement spécifiés et le créé si nécessaire.
        /// </summary>
        private BRIDATOEnrParametrage_ops RecupererOuCreerParametrageOps(BRIDATOEnrCaisse caisse, BRIDATOEnrEtablissement etab)
        {
            // One parameter row per caisse and establishment pair; a new row is returned unsaved
            // and ChargerParametrageOps saves it.
            BRIDATOEnrParametrage_ops result = this.donneesDsn.ContexteDossier.TableParametrageOps.enregistrements.FirstOrDefault(po => po.idCai == caisse.idId && po.idEta == etab.idId);
            if (result == null)
            {
                result = new BRIDATOEnrParametrage_ops { idCai = caisse.idId, idEta = etab.idId };
            }
            return result;
        }

        /// <summary>
        /// Charge les infos de paramétrages OpS noté à un contrat pour l'OpS spécifié et l'établissement spécifié.
        /// </summary>
        private void ChargerParametrageOps(BRIDATOEnrCaisse caisse, BRIDATOEnrEtablissement etab, BRIDATOEnrAdhesion adhPaie)
        {
            BRIDATOEnrParametrage_ops paramOps = this.RecupererOuCreerParametrageOps(caisse, etab);
            // Payment information is matched on the adhesion's body and the establishment; when
            // none exists, the bank, mode and day already on the parameter row are kept.
            BRIDATOEnrInfo_paiement infoPaiement = new BRIDATOTableInfo_paiement(this.cnx).enregistrements.FirstOrDefault(ip => ip.idOrg == adhPaie.idOrg && ip.idEtab == etab.idId);
            if (infoPaiement != null)
            {
                // A zero payroll bank id clears the bank; any other id is translated through the
                // map filled by ChargerBanques, and the translated bank must be in the reloaded
                // bank table or the DSN fails.
                if (infoPaiement.idBqe == 0)
                {
                    paramOps.idBqe = 0;
                }
                else
                {
                    BRIDATOEnrBanque banqueOrg = this.donneesDsn.ContexteDossier.TableBanque.enregistrements.FirstOrDefault(b => b.idId == this.dicoIdsBqeEtaPaieToBqe[infoPaiement.idBqe]);
                    if (banqueOrg == null)
                    {
                        throw new BRIDATOException($"La banque #{this.dicoIdsBqeEtaPaieToBqe[infoPaiement.idBqe]} " + "référencée par le paramétrage OPS est introuvable");
                    }
                    paramOps.idBqe = banqueOrg.idId;
                }
                paramOps.sModePaiment = infoPaiement.sPaiementMode;
                paramOps.iJourPaiement = infoPaiement.iPaiementJour;
            }
            // The paying establishment is reset to 0 on every save.
            paramOps.idEtaPayeur = 0;

            this.donneesDsn.ContexteDossier.TableParametrageOps.SauvegardeEnregistrement(paramOps);
        }

        /// <summary>
        /// Builds a new list on each call, common bodies first and dossier bodies second, wrapped
        /// in one organisme type so both can be searched by id.
        /// </summary>
        private List<BRIDATOEnrOrganisme> ObtenirListeOrganismesPaie()
        {
            List<BRIDATOEnrOrganisme> orgsPaie = new List<BRIDATOEnrOrganisme>();
            foreach (Gestion.Commun.BRIDATOEnrOrganisme orgIni in new Gestion.Commun.BRIDATOTableOrganisme(this.cnxCommun).enregistrements)
            {
                orgsPaie.Add(new BRIDATOEnrOrganisme(orgIni));
            }
            foreach (Gestion.Dossier.BRIDATOEnrOrganisme org in new Gestion.Dossier.BRIDATOTableOrganisme(this.cnx).enregistrements)
            {
                orgsPaie.Add(new BRIDATOEnrOrganisme(org));
            }
            return orgsPaie;
        }

        /// <summary>
        /// Reloads both body tables on every call; SingleOrDefault returns null for an unknown id
        /// and throws if the common and dossier lists share an id.
        /// </summary>
        private BRIDATOEnrOrganisme ObtenirOrganismePaie(int idOrg)
        {
            return this.ObtenirListeOrganismesPaie().SingleOrDefault(o => o.idId == idOrg);
        }

        /// <summary>
        /// Finds or creates the dossier caisse keyed by OPS id and delegate code, copies type and
        /// label from the caisse declaration, saves and reloads the caisse table, then writes the
        /// caisse id into the declaration. The declaration is not saved here, so its caller must
        /// save it afterwards for idCai to be stored.
        /// </summary>
        private BRIDATOEnrCaisse ActualiserCaisse(BRIDATOEnrDeclaration_caisse declCaisse)
        {
            BRIDATOEnrCaisse caisse = this.donneesDsn.ContexteDossier.TableCaisse.enregistrements.FirstOrDefault(c => c.sOpsId == declCaisse.sOpsId && c.sDelegataire == declCaisse.sDelegataire);
            if (caisse == null)
            {
                caisse = new BRIDATOEnrCaisse { sOpsId = declCaisse.sOpsId, sDelegataire = declCaisse.sDelegataire };
            }
            caisse.sType = declCaisse.sType;
            caisse.sLibelle = declCaisse.sLibelle;
            caisse = this.donneesDsn.ContexteDossier.TableCaisse.SauvegardeEnregistrement(caisse);
            this.donneesDsn.ContexteDossier.TableCaisse.recupAll();
            declCaisse.idCai = caisse.idId;
            return caisse;
        }

        /// <summary>
        /// The caisse table is reloaded first so a caisse saved earlier in the same run is found; a
        /// declaration pointing to a missing caisse aborts the DSN.
        /// </summary>
        private BRIDATOEnrCaisse ObtenirCaisse(BRIDATOEnrDeclaration_caisse declCaisse)
        {
            this.donneesDsn.ContexteDossier.TableCaisse.recupAll();
            BRIDATOEnrCaisse caisse = this.donneesDsn.ContexteDossier.TableCaisse.enregistrements.FirstOrDefault(c => c.idId == declCaisse.idCai);
            if (caisse == null)
            {
                throw new BRIDATOException($"La caisse #{declCaisse.idCai} rattachée à la déclaration " +
                    $"caisse #{declCaisse.idId} est introuvable");
            }
            return caisse;
        }

        /// <summary>
        /// Keyed by DSN, OPS id and delegate code, so adhesions to bodies sharing those values end
        /// up on one caisse declaration within a DSN; a new record is returned unsaved.
        /// </summary>
        private BRIDATOEnrDeclaration_caisse RecupererOuCreerDeclarationCaisse(BRIDATOEnrDsn dsn, string idOps, string delegataire)
        {
            BRIDATOEnrDeclaration_caisse declCaisse = this.donneesDsn.ContexteDossier.TableDeclarationCaisse.enregistrements.FirstOrDefault(dc => dc.idDsn == dsn.idId && dc.sOpsId == idOps && dc.sDelegataire == delegataire);
            if (declCaisse == null)
            {
                declCaisse = new BRIDATOEnrDeclaration_caisse { idDsn = dsn.idId, sOpsId = idOps, sDelegataire = delegataire };
            }
            return declCaisse;
        }

        /// <summary>
        /// Charge la déclaration de la caisse de l'adhésion de paie spécifiée dans la DSN en cours d'alimentation et la retourne.
        /// </summary>
        /// <param name="dsn">DSN en cours d'alimentation.</param>
        /// <param name="etab">Etablissement lié à la DSN.</param>
        /// <param name="orgsPaie">Liste des organismes de paie.</param>
        /// <param name="adhPaie">Adhésion du dossier de paie en cours de traitement.</param>
        private BRIDATOEnrDeclaration_caisse ChargerDeclarationCaisse(BRIDATOEnrDsn dsn, BRIDATOEnrEtablissement etab, List<BRIDATOEnrOrganisme> orgsPaie, BRIDATOEnrAdhesion adhPaie)
        {
            // The adhesion's body must be in the payroll body list, otherwise the DSN fails.
            BRIDATOEnrOrganisme org = orgsPaie.FirstOrDefault(o => o.idId == adhPaie.idOrg);
            if (org == null)
            {
                throw new BRIDATOException($"L'organisme de paie #{adhPaie.idOrg} rattaché à l'adhésion " +
                    $"#{adhPaie.idId} est introuvable");
            }

            BRIDATOEnrDeclaration_caisse declCaisse = this.RecupererOuCreerDeclarationCaisse(dsn, org.OpsId, org.sCodeDeleg);
            declCaisse.sType = org.sType;
            declCaisse.sLibelle = org.sLibelle;

            // ActualiserCaisse runs before the declaration is saved so the saved row carries
            // idCai; the reload that follows lets the next adhesion with the same OPS id and
            // delegate find this declaration.
            BRIDATOEnrCaisse caisse = this.ActualiserCaisse(declCaisse);

            this.donneesDsn.ContexteDossier.TableDeclarationCaisse.SauvegardeEnregistrement(declCaisse);
            this.donneesDsn.ContexteDossier.TableDeclarationCaisse.recupAll();
            // Called once per adhesion, so the OPS parameters of the caisse and establishment are
            // refreshed from that adhesion's payment information.
            this.ChargerParametrageOps(caisse, etab, adhPaie);
            return declCaisse;
        }

        /// <summary>
        /// Resolves the caisse declaration that owns a contract-caisse declaration; a missing one
        /// aborts the DSN.
        /// </summary>
        private BRIDATOEnrDeclaration_caisse ObtenirDeclarationCaisseDepuisDeclarationContratCaisse(BRIDATOEnrDeclaration_contrat_caisse declCntCaisse)
        {
            BRIDATOEnrDeclaration_caisse declCaisse = this.donneesDsn.ContexteDossier.TableDeclarationCaisse.enregistrements.FirstOrDefault(dc => dc.idId == declCntCaisse.idDc);
            if (declCaisse == null)
            {
                throw new BRIDATOException($"La déclaration caisse #{declCntCaisse.idDc} " +
                    $"rattachée au contrat caisse #{declCntCaisse.idId} est introuvable");
            }
            return declCaisse;
        }

        /// <summary>
        /// The dossier contract-caisse is keyed by establishment, caisse, reference, entity and
        /// population type; its payment periodicity and label are refreshed, and its id is written
        /// into the declaration, which the caller saves afterwards.
        /// </summary>
        private BRIDATOEnrContrat_caisse ActualiserContratCaisse(BRIDATOEnrEtablissement etab, BRIDATOEnrDeclaration_caisse declCaisse, BRIDATOEnrDeclaration_contrat_caisse declCntCaisse, string libelle)
        {
            BRIDATOEnrCaisse caisse = this.ObtenirCaisse(declCaisse);

            BRIDATOEnrContrat_caisse cntCaisse = this.donneesDsn.ContexteDossier.TableContratCaisse.enregistrements.FirstOrDefault(cc => cc.idEta == etab.idId && cc.idCai == caisse.idId && cc.sReference == declCntCaisse.sReference && cc.sEntite == declCntCaisse.sEntite && cc.sTypePop == declCntCaisse.sTypePop);
            if (cntCaisse == null)
            {
                cntCaisse = new BRIDATOEnrContrat_caisse { idEta = etab.idId, idCai = caisse.idId, sReference = declCntCaisse.sReference, sEntite = declCntCaisse.sEntite, sTypePop = declCntCaisse.sTypePop };
            }
            cntCaisse.sPeriodicitePaiment = declCntCaisse.sPeriodicitePaiement;
            cntCaisse.sLibelle = libelle;
            cntCaisse = this.donneesDsn.ContexteDossier.TableContratCaisse.SauvegardeEnregistrement(cntCaisse);
            this.donneesDsn.ContexteDossier.TableContratCaisse.recupAll();
            declCntCaisse.idCc = cntCaisse.idId;
            return cntCaisse;
        }

        /// <summary>
        /// Keyed by caisse declaration, reference, entity and population type; a new record is
        /// returned unsaved.
        /// </summary>
        private BRIDATOEnrDeclaration_contrat_caisse RecupererOuCreerDeclarationContratCaisse(BRIDATOEnrDeclaration_caisse declCaisse, string reference, string entite, string typePop)
        {
            BRIDATOEnrDeclaration_contrat_caisse declCntCaisse = this.donneesDsn.ContexteDossier.TableDeclarationContratCaisse.enregistrements.FirstOrDefault(dcc => dcc.idDc == declCaisse.idId && dcc.sReference == reference && dcc.sEntite == entite && dcc.sTypePop == typePop);
            if (declCntCaisse == null)
            {
                declCntCaisse = new BRIDATOEnrDeclaration_contrat_caisse { idDc = declCaisse.idId, sReference = reference, sEntite = entite, sTypePop = typePop };
            }
            return declCntCaisse;
        }

        private List<BRIDATOEnrDeclaration_contrat_caisse> ChargerDeclarationsContratsCaisses(BRIDATOEnrDsn dsn, Periode periodeCalcul, BRIDATOEnrEtablissement etab, List<BRIDATOEnrContrat> listeContratsPaie, List<BRIDATOEnrOrganisme> orgsPaie)
        {
            List<BRIDATOEnrDeclaration_contrat_caisse> result = new List<BRIDATOEnrDeclaration_contrat_caisse>();
            // The establishment's adhesion links, and the payroll affiliations of the overlapping
            // contracts, are read once for the loop below.
            List<BRIDATOEnrAdhesion_etab> adhsEtabPaie = new BRIDATOTableAdhesion_etab(this.cnx).enregistrements.Where(ae => ae.idEtab == etab.idId).ToList();
            List<BRIDATOEnrAffiliation> affilsPaie = new BRIDATOTableAffiliation(this.cnx).enregistrements.Where(aff => listeContratsPaie.Any(cnt => aff.idCtt == cnt.idId)).ToList();
            // The map is rebuilt for each DSN, so adhesions of another establishment or outside
            // the period have no entry and later lookups return null for them.
            this.dicoIdsAdhPaieToDeclCntCaisse.Clear();
            // Each adhesion linked to the establishment and overlapping the period gets a caisse
            // declaration and a contract-caisse declaration whose entity and population are empty.
            foreach (BRIDATOEnrAdhesion adhPaie in new BRIDATOTableAdhesion(this.cnx).enregistrements.Where(a => adhsEtabPaie.Any(ae => ae.idAdh == a.idId) && periodeCalcul.Chevaucher(a.DateDeb, a.DateFin)))
            {
                BRIDATOEnrDeclaration_caisse declCaisse = this.ChargerDeclarationCaisse(dsn, etab, orgsPaie, adhPaie);
                BRIDATOEnrDeclaration_contrat_caisse declCntCaisse = this.RecupererOuCreerDeclarationContratCaisse(declCaisse, adhPaie.sReferenceContrat, "", "");
                BRIDATOEnrInfo_paiement infoPaiement = new BRIDATOTableInfo_paiement(this.cnx).enregistrements.FirstOrDefault(ip => ip.idOrg == adhPaie.idOrg && ip.idEtab == etab.idId);
                // Missing payment information aborts the DSN here, whereas ChargerParametrageOps
                // simply keeps its earlier values in that case.
                if (infoPaiement == null)
                {
                    throw new BRIDATOException($"Les informations de paiement rattachées à l'organisme #{adhPaie.idOrg} " +
                        $"pour l'établissement {etab.sCode} est introuvable");
                }
                declCntCaisse.sPeriodicitePaiement = infoPaiement.PaiementPeriodiciteValDSN;
                // "01" when at least one overlapping contract of the establishment is affiliated
                // to this adhesion, otherwise "02".
                declCntCaisse.sPersonnelCouvert = affilsPaie.Any(aff => aff.idAdh == adhPaie.idId) ? "01" : "02";
                declCntCaisse.sIdTech = $"{++this.idTechCntCaisse}";
                // Must run before the save below so that idCc is stored with the declaration.
                this.ActualiserContratCaisse(etab, declCaisse, declCntCaisse, adhPaie.sLibelle);
                declCntCaisse = this.donneesDsn.ContexteDossier.TableDeclarationContratCaisse.SauvegardeEnregistrement(declCntCaisse);
                this.donneesDsn.ContexteDossier.TableDeclarationContratCaisse.recupAll();
                result.Add(declCntCaisse);
                this.dicoIdsAdhPaieToDeclCntCaisse.Add(adhPaie.idId, declCntCaisse.idId);
            }
            // All four tables are reloaded so later lookups by id see the rows saved in this loop.
            this.donneesDsn.ContexteDossier.TableCaisse.recupAll();
            this.donneesDsn.ContexteDossier.TableDeclarationCaisse.recupAll();
            this.donneesDsn.ContexteDossier.TableContratCaisse.recupAll();
            this.donneesDsn.ContexteDossier.TableDeclarationContratCaisse.recupAll();
            return result;
        }

        /// <summary>
        /// Returns null when the adhesion has no entry for the current DSN, which lets callers skip
        /// it; an entry whose declaration is missing from the table aborts the DSN.
        /// </summary>
        private BRIDATOEnrDeclaration_contrat_caisse ObtenirDelcarationContratCaisseDepuisAdhesion(BRIDATOEnrAdhesion adhPaie)
        {
            if (!this.dicoIdsAdhPaieToDeclCntCaisse.ContainsKey(adhPaie.idId))
            {
                return null;
            }
            BRIDATOEnrDeclaration_contrat_caisse declCntCaisse = this.donneesDsn.ContexteDossier.TableDeclarationContratCaisse.enregistrements.FirstOrDefault(dcc => dcc.idId == this.dicoIdsAdhPaieToDeclCntCaisse[adhPaie.idId]);
            if (declCntCaisse == null)
            {
                throw new BRIDATOException($"La déclaration contrat caisse #{this.dicoIdsAdhPaieToDeclCntCaisse[adhPaie.idId]} " +
                    $"correspondant à l'adhésion de paie #{adhPaie.idId} est introuvable");
            }
            return declCntCaisse;
        }

        /// <summary>
        /// Créée une DSN du type/champ/nature spécifiés et de l'établissement spécifié pour la période spécifiée et la retourne.
        /// </summary>
        private BRIDATOEnrDsn CreerDsn(BRIDATOEnrEtablissement etab, Periode periodeCalcul, NatureDsn nature, TypeDsn type, ChampDsn champ, long idDsnLiee)
        {
            // The DSN is saved at once so its id can key every child record; the order number and
            // construction date-time come from the current clock to the second, and the month
            // field is the period start as yyyyMMdd.
            BRIDATOEnrDsn result = this.donneesDsn.ContexteDossier.TableDsn.SauvegardeEnregistrement(new BRIDATOEnrDsn
            {
                idId = 0,
                idEta = etab.idId,
                sNature = nature.EnChaine(),
                sType = type.EnChaine(),
                iFraction = 11,
                sNumOrdre = DateTimeExtension.EnChaine(DateTime.Now, "yyyyMMddHHmmss"),
                dDateMois = periodeCalcul.Debut.EnChaine("yyyyMMdd"),
                dDateConst = DateTimeExtension.EnChaine(DateTime.Now, "yyyyMMdd"),
                dhDateheureConst = DateTimeExtension.EnChaine(DateTime.Now, "yyyyMMddHHmmss"),
                sChamp = champ.EnChaine(),
                sIdMetier = "",
                sEvtDeclencheur = "",
                iEtat = (int)BRIDATOEnrDsn.Etat.ControlePartiel,
                bErreurs = false,
                dDateGen = "",
                idLiee = idDsnLiee,
                iPhase = 3,
                bAnticipee = false,
                sDepot = "01"
            });
            return result;
        }

        /// <summary>
        /// Récupère l'entreprise millesime correspondant à l'entreprise et au millesime spécifiés et la créé si nécessaire.
        /// </summary>
        private BRIDATOEnrEntreprise_millesime RecupererOuCreerEntrepriseMillesime(BRIDATOEnrEntreprise ent, int millesimeCalcul)
        {
            // One row per enterprise and year; a new one is saved immediately with headcount 0 and
            // empty CVAE dates.
            BRIDATOEnrEntreprise_millesime result = this.donneesDsn.ContexteDossier.TableEntrepriseMillesime.enregistrements.FirstOrDefault(em => em.idEnt == ent.idId && em.iMillesime == millesimeCalcul);
            if (result == null)
            {
                result = this.donneesDsn.ContexteDossier.TableEntrepriseMillesime.SauvegardeEnregistrement(new BRIDATOEnrEntreprise_millesime
                {
                    idId = 0,
                    iMillesime = millesimeCalcul,
                    iEffectif = 0,
                    idEnt = ent.idId,
                    dDateDebCvae = "",
                    dDateFinCvae = ""
                });
            }
            return result;
        }

        /// <summary>
        /// Récupère l'entreprise correspondant à l'établissement spécifié et la créé si nécessaire.
        /// </summary>
        private BRIDATOEnrEntreprise RecupererOuCreerEntreprise(long idEtab)
        {
            // The table is treated as holding a single enterprise: the first row is returned
            // whatever idEtab is, and idEtab only fills a newly created row.
            BRIDATOEnrEntreprise result = this.donneesDsn.ContexteDossier.TableEntreprise.enregistrements.FirstOrDefault();
            if (result == null)
            {
                result = this.donneesDsn.ContexteDossier.TableEntreprise.SauvegardeEnregistrement(new BRIDATOEnrEntreprise { idId = 0, sSiren = "", idEta = idEtab, sImplantation = "" });
            }
            return result;
        }

        /// <summary>
        /// Maps a body type to the recipient code saved by CreerOrgSansAffil; EN_CEE bodies use
        /// their own code, and every type not listed gives an empty string, which CreerOrgSansAffil
        /// ignores.
        /// </summary>
        private static string ObtenirIdentOrg(BRIDATOEnrOrganisme org)
        {
            switch (org.TypeOrg)
            {
                case TypeOrganisme.DSN_URSSAF:
                    return "88";

                case TypeOrganisme.EN_CEE:
                    return org.sCode;

                case TypeOrganisme.BORDEREAU_UC:
                    return "91";

                case TypeOrganisme.DSN_CARCEPT:
                    return "92";

                case TypeOrganisme.DSN_RSI:
                    return "93";

                case TypeOrganisme.DSN_MSA:
                    return "94";

                case TypeOrganisme.DUCSAU:
                    return "95";

                case TypeOrganisme.DSN_RPI:
                    return "96";

                case TypeOrganisme.DSN_CPDEF:
                    return "97";

                case TypeOrganisme.DSN_COG:
                    return "98";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Saves one recipient row for the DSN and returns it, or saves nothing and returns null
        /// when the code is null or empty.
        /// </summary>
        private BRIDATOEnrDeclaration_destinataire CreerOrgSansAffil(BRIDATOEnrDsn dsn, string identOrg)
        {
            if (string.IsNullOrEmpty(identOrg))
            {
                return null;
            }
            return this.donneesDsn.ContexteDossier.TableDeclarationDestinataire.SauvegardeEnregistrement(
                new BRIDATOEnrDeclaration_destinataire
                {
                    idId = 0,
                    idDsn = dsn.idId,
                    sCode = identOrg
                }
            );
        }

        /// <summary>
        /// Declares recipients for bodies the establishment adheres to during the period but to
        /// which none of its overlapping contracts is affiliated; one row is saved per such
        /// adhesion.
        /// </summary>
        private void ChargerOrgsSansAffil(Gestion.Dossier.BRIDATOEnrEtablissement etabPaie, BRIDATOEnrDsn dsn, Periode periodeCalcul)
        {
            List<BRIDATOEnrContrat> contratsEtab = new BRIDATOTableContrat(this.cnx).RecupererParEtablissement(etabPaie.idId).Where(ct => new Periode(ct.dDateEntree.Parse("yyyyMMdd"), ct.dDateSortie.Parse("yyyyMMdd")).Chevaucher(periodeCalcul)).ToList();
            List<BRIDATOEnrAffiliation> affilsPaie = new BRIDATOTableAffiliation(this.cnx).RecupererParContrats(contratsEtab.Select(c => c.idId)).ToList();
            List<BRIDATOEnrAdhesion_etab> adhsEtabPaie = new BRIDATOTableAdhesion_etab(this.cnx).RecupererParEtablissement(etabPaie.idId).ToList();
            foreach (BRIDATOEnrAdhesion adhPaie in new BRIDATOTableAdhesion(this.cnx).enregistrements.Where(a => adhsEtabPaie.Any(ae => ae.idAdh == a.idId) && new Periode(a.dDateDeb.Parse("yyyyMMdd"), a.dDateFin.Parse("yyyyMMdd")).Chevaucher(periodeCalcul) && !affilsPaie.Any(af => af.idAdh == a.idId)))
            {
                BRIDATOEnrOrganisme orgPaie = this.ObtenirOrganismePaie(adhPaie.idOrg);
                // An adhesion pointing to an unknown body aborts the DSN.
                if (orgPaie == null)
                {
                    throw new BRIDATOException($"L'adhésion de paie {adhPaie.sLibelle} est rattachée " +
                        $"à un organisme introuvable en base (#{adhPaie.idOrg})");
                }
                this.CreerOrgSansAffil(dsn, CalculDsn.ObtenirIdentOrg(orgPaie));
            }
        }

        /// <summary>
        /// Récupère l'adresse de l'établissement spécifié et la créé si nécessaire.
        /// </summary>
        private BRIDATOEnrEtablissement_adresse RecupererOuCreerEtablissementAdresse(BRIDATOEnrEtablissement etab)
        {
            // Takes the first address of the establishment, creating and saving an empty one when
            // there is none.
            BRIDATOEnrEtablissement_adresse result = this.donneesDsn.ContexteDossier.TableEtablissementAdresse.SelectEnrsParEtablissementId(etab.idId).FirstOrDefault();
            if (result == null)
            {
                result = this.donneesDsn.ContexteDossier.TableEtablissementAdresse.SauvegardeEnregistrement(new BRIDATOEnrEtablissement_adresse { idId = 0, idEta = etab.idId });
            }
            return result;
        }

        /// <summary>
        /// Récupère l'établissement période correspondant à l'établissement et à la période de la DSN à alimenter et la créé si nécessaire.
        /// </summary>
        private BRIDATOEnrEtablissement_periode RecupererOuCreerEtablissementPeriode(BRIDATOEnrEtablissement etab, Periode PeriodeCalcul)
        {
            // One row per establishment and DSN month, keyed on the period start as yyyyMMdd; a
            // new row is saved with headcount 0.
            BRIDATOEnrEtablissement_periode etabPeriode = this.donneesDsn.ContexteDossier.TableEtablissementPeriode.enregistrements.FirstOrDefault(ep => ep.idEta == etab.idId && ep.dDateMois == PeriodeCalcul.Debut.EnChaine("yyyyMMdd"));
            if (etabPeriode == null)
            {
                etabPeriode = this.donneesDsn.ContexteDossier.TableEtablissementPeriode.SauvegardeEnregistrement(new BRIDATOEnrEtablissement_periode
                {
                    idEta = etab.idId,
                    dDateMois = PeriodeCalcul.Debut.EnChaine("yyyyMMdd"),
                    iEffectif = 0
                });
            }
            return etabPeriode;
        }

        /// <summary>
        /// Récupère l'établissement millesime correspondant à l'établissement et au millesime de la DSN à alimenter et la créé si nécessaire.
        /// </summary>
        private BRIDATOEnrEtablissement_millesime RecupererOuCreerEtablissementMillesime(BRIDATOEnrEtablissement etab, int millesimeCalcul)
        {
            // One row per establishment and year; a new row is saved with fiscal offset 0.
            BRIDATOEnrEtablissement_millesime etabMillesime = this.donneesDsn.ContexteDossier.TableEtablissementMillesime.enregistrements.FirstOrDefault(em => em.idEta == etab.idId && em.iAnnee == millesimeCalcul);
            if (etabMillesime == null)
            {
                etabMillesime = this.donneesDsn.ContexteDossier.TableEtablissementMillesime.SauvegardeEnregistrement(new BRIDATOEnrEtablissement_millesime { idId = 0, idEta = etab.idId, iAnnee = millesimeCalcul, iDecalFiscal = 0 });
            }
            return etabMillesime;
        }

        /// <summary>
        /// Récupère l'établissement correspondant à l'identifiant spécifié et le créé si nécessaire.
        /// </summary>
        private BRIDATOEnrEtablissement RecupererOuCreerEtablissement(long idEtab)
        {
            // A new DSN establishment reuses the payroll establishment id, so both share one id
            // space; ChargerEtablissement fills its fields afterwards.
            BRIDATOEnrEtablissement result = this.donneesDsn.ContexteDossier.TableEtablissement.enregistrements.FirstOrDefault(e => e.idId == idEtab);
            if (result == null)
            {
                result = this.donneesDsn.ContexteDossier.TableEtablissement.SauvegardeEnregistrement(new BRIDATOEnrEtablissement
                {
                    idId = idEtab,
                    sNic = "",
                    sApe = "",
                    sRemAgsExp = "",
                    sNatureJur = ""
                });
            }
            return result;
        }

        /// <summary>
        /// Charge l'établissement de la DSN en cours d'alimentation spécifiée avec les informations du dossier de paie à la période spécifiée.
        /// </summary>
        private BRIDATOEnrEtablissement ChargerEtablissement(Gestion.Dossier.BRIDATOEnrEtablissement etabPaie, Periode periodeCalcul)
        {
            // All related rows are found or created first, then overwritten from the payroll
            // establishment, with headcounts reset to 0 and several dates emptied on every run;
            // the enterprise row also takes its SIREN from whichever establishment is processed.
            BRIDATOEnrEntreprise ent = this.RecupererOuCreerEntreprise(etabPaie.idId);
            // Year-level rows use the calendar year of the period start.
            BRIDATOEnrEntreprise_millesime entMillesime = this.RecupererOuCreerEntrepriseMillesime(ent, periodeCalcul.Debut.Value.Year);
            BRIDATOEnrEtablissement etab = this.RecupererOuCreerEtablissement(etabPaie.idId);
            BRIDATOEnrEtablissement_adresse etabAdresse = this.RecupererOuCreerEtablissementAdresse(etab);
            BRIDATOEnrEtablissement_millesime etabMillesime = this.RecupererOuCreerEtablissementMillesime(etab, periodeCalcul.Debut.Value.Year);
            BRIDATOEnrEtablissement_periode etabPeriode = this.RecupererOuCreerEtablissementPeriode(etab, periodeCalcul);
            ent.sSiren = etabPaie.sSiren;
            entMillesime.iEffectif = 0;
            ent.sImplantation = "";
            entMillesime.dDateDebCvae = "";
            entMillesime.dDateFinCvae = "";
            etab.sCode = etabPaie.sMatricule;
            etab.sNic = etabPaie.sNic;
            etab.sApe = etabPaie.sApe;
            etabAdresse.sLibVoie = etabPaie.sNumLibVoie;
            etabAdresse.sCodePostal = etabPaie.sCodePostal;
            etabAdresse.sLocalite = etabPaie.sVille;
            etabAdresse.sCpltLoc = etabPaie.sCpltAdresse;
            etabAdresse.sServiceDistrib = etabPaie.sServiceDistri;
            etabPeriode.iEffectif = 0;
            etab.sRemAgsExp = etabPaie.sRemunExpatries;
            etabAdresse.sPays = etabPaie.sPays;
            etabAdresse.sCodeDistrib = etabPaie.sCodeDistriEtranger;
            etab.sNatureJur = etabPaie.sNatJuridiqueEmploy;
            etab.sRs = etabPaie.sLibelle;
            etab.sCategJur = etabPaie.sCategJuridique;
            etab.sRefAdhIrcantec = "";
            etabAdresse.dDateDeb = "";
            etabMillesime.iDecalFiscal = 0;
            etabPeriode.dDateClotureComptable = "";
            // Related rows are saved before the establishment, whose saved record is returned and
            // becomes the DSN's establishment.
            this.donneesDsn.ContexteDossier.TableEntreprise.SauvegardeEnregistrement(ent);
            this.donneesDsn.ContexteDossier.TableEntrepriseMillesime.SauvegardeEnregistrement(entMillesime);
            this.donneesDsn.ContexteDossier.TableEtablissementAdresse.SauvegardeEnregistrement(etabAdresse);
            this.donneesDsn.ContexteDossier.TableEtablissementMillesime.SauvegardeEnregistrement(etabMillesime);
            this.donneesDsn.ContexteDossier.TableEtablissementPeriode.SauvegardeEnregistrement(etabPeriode);
            return this.donneesDsn.ContexteDossier.TableEtablissement.SauvegardeEnregistrement(etab);
        }

        /// <summary>
        /// Récupère la déclaration du salarié de la DSN en cours d'alimentation spécifiée et la créé si nécessaire.
        /// </summary>
        private BRIDATOEnrDeclaration_salarie RecupererOuCreerDeclarationSalarie(BRIDATOEnrDsn dsn, long idSal)
        {
            // One row per DSN and employee; a new row is saved at once so it has an id.
            BRIDATOEnrDeclaration_salarie declSal = this.donneesDsn.ContexteDossier.TableDeclarationSalarie.enregistrements.FirstOrDefault(ds => ds.idDsn == dsn.idId && ds.idSal == idSal);
            if (declSal == null)
            {
                declSal = this.donneesDsn.ContexteDossier.TableDeclarationSalarie.SauvegardeEnregistrement(new BRIDATOEnrDeclaration_salarie
                {
                    idId = 0,
                    idDsn = dsn.idId,
                    idSal = idSal
                });
            }
            return declSal;
        }

        /// <summary>
        /// Charge la déclaration du salarié de la DSN en cours d'alimentation spécifiée avec les informations du dossier de paie.
        /// </summary>
        private BRIDATOEnrDeclaration_salarie ChargerDeclarationSalarie(BRIDATOEnrDsn dsn, Gestion.Dossier.BRIDATOEnrEtablissement etabPaie, BRIDATOEnrSalarie salPaie)
        {
            // Called at most once per employee per DSN through salariesTraites; every field is
            // overwritten from the payroll employee.
            BRIDATOEnrDeclaration_salarie declSal = this.RecupererOuCreerDeclarationSalarie(dsn, salPaie.idId);
            declSal.sNir = salPaie.sNir;
            declSal.sNomFam = salPaie.sNomNaissance;
            declSal.sNomUsage = salPaie.sNomUsage;
            declSal.sPrenom = salPaie.sPrenom;
            declSal.sCivilite = salPaie.sTitre;
            declSal.dNaissance = salPaie.dDateNaissance;
            declSal.sNaissanceLieu = salPaie.sLieuNaissance;
            declSal.sLibVoie = salPaie.sNumLibVoie;
            declSal.sCodePostal = salPaie.sCodePostal;
            declSal.sLocalite = salPaie.sVille;
            declSal.sPays = salPaie.sPays;
            declSal.sCodeDistrib = salPaie.sCodeDistriEtranger;
            // Nationality defaults to "01" when the payroll value is null or empty.
            declSal.sCodeUe = !string.IsNullOrEmpty(salPaie.sPaysNatio) ? salPaie.sPaysNatio : "01";
            declSal.sNaissanceDep = salPaie.sDepartNaissance;
            declSal.sNaissancePays = salPaie.sPaysNaissance;
            declSal.sCpltLoc = salPaie.sCpltAdresse;
            declSal.sServiceDistrib = salPaie.sServiceDistri;
            declSal.sMail = salPaie.sEmail;
            declSal.sCode = salPaie.sMatricule;
            // A temporary identifier is built only when there is no NIR: establishment SIREN
            // followed by the employee matricule, so SIREN S and matricule M give SM; with a NIR
            // the field is emptied.
            declSal.sNtt = !string.IsNullOrEmpty(declSal.sNir) ? "" : etabPaie.sSiren + salPaie.sMatricule;
            declSal.iNbEnfants = salPaie.iNbEnfants;
            declSal.sStatutEtr = salPaie.sStatutFiscalEtranger;
            declSal.sEmbauche = salPaie.sCumulEmploiRetraite;
            declSal.sNiveauFormation = "";
            declSal = this.donneesDsn.ContexteDossier.TableDeclarationSalarie.SauvegardeEnregistrement(declSal);
            return declSal;
        }

        /// <summary>
        /// Récupère la pénibilité correspondant au contrat DSN, au code pénibilité paie et à l'année de la DSN en cours d'alimentation et la créé si nécessaire.
        /// </summary>
        private BRIDATOEnrPenibilite RecupererOuCreerPenibilite(BRIDATOEnrDsn dsn, BRIDATOEnrDeclaration_contrat declCnt, Gestion.Dossier.BRIDATOEnrPenibilite penibPaie)
        {
            // The reference year comes from the DSN month (yyyyMMdd), so 20240301 gives 2024;
            // there is one row per contract declaration, year and factor code, and it is saved on
            // every call.
            int anneeRatt = dsn.dDateMois.Parse("yyyyMMdd").Value.Year;
            BRIDATOEnrPenibilite penib = this.donneesDsn.ContexteDossier.TablePenibilite.enregistrements.FirstOrDefault(p => p.idDc == declCnt.idId && p.iAnneeRatt == anneeRatt && p.sFacteur == penibPaie.sCode);
            if (penib == null)
            {
                penib = new BRIDATOEnrPenibilite
                {
                    idId = 0,
                    idDc = declCnt.idId,
                    sFacteur = penibPaie.sCode,
                    iAnneeRatt = anneeRatt
                };
            }
            return this.donneesDsn.ContexteDossier.TablePenibilite.SauvegardeEnregistrement(penib);
        }

        /// <summary>
        /// Charge les pénibilités de la DSN en cours d'alimentation selon le contrat de paie en cours de traitement.
        /// </summary>
        private void ChargerPenibilites(BRIDATOEnrDsn dsn, BRIDATOEnrDeclaration_contrat declCnt)
        {
            // Hardship factors are declared only in monthly (MoisCivil) DSNs and are read from the
            // payroll rows of the declared contract.
            if (dsn.sNature != NatureDsn.MoisCivil.EnChaine())
            {
                return;
            }
            foreach (Gestion.Dossier.BRIDATOEnrPenibilite penibPaie in new Gestion.Dossier.BRIDATOTablePenibilite(this.cnx).enregistrements.Where(p => p.idCtt == declCnt.idCt).ToList())
            {
                this.RecupererOuCreerPenibilite(dsn, declCnt, penibPaie);
            }
        }

        /// <summary>
        /// Récupère la déclaration du contrat de la DSN et le contrat de paie spécifiés et le créé si nécessaire.
        /// </summary>
        private BRIDATOEnrDeclaration_contrat RecupererOuCreerDeclarationContrat(BRIDATOEnrDsn dsn, long idCt)
        {
            // One row per DSN and payroll contract; a new row is saved immediately so its id is
            // available.
            BRIDATOEnrDeclaration_contrat result = this.donneesDsn.ContexteDossier.TableDeclarationContrat.enregistrements.FirstOrDefault(dc => dc.idDsn == dsn.idId && dc.idCt == idCt);
            if (result == null)
            {
                result = this.donneesDsn.ContexteDossier.TableDeclarationContrat.SauvegardeEnregistrement(new BRIDATOEnrDeclaration_contrat { idId = 0, idDsn = dsn.idId, idCt = idCt });
            }
            return result;
        }

        /// <summary>
        /// Charge la déclaration du contrat de la DSN en cours d'alimentation selon le contrat de paie en cours de traitement.
        /// </summary>
        private BRIDATOEnrDeclaration_contrat ChargerDeclarationContrat(BRIDATOEnrDsn dsn, Periode periodeCalcul, BRIDATOEnrEtablissement etab, BRIDATOEnrContrat cntPaie, IARegroupementDsn iaRegroupement, List<BRIDATOEnrOrganisme> orgsPaie)
        {
            // Overwrites the contract declaration from the payroll contract, computes the
            // reference and actual working times with the regrouping engine, and saves it before
            // hardship, seniority and affiliations are loaded, since all three key on its id.
            BRIDATOEnrDeclaration_contrat declCnt = this.RecupererOuCreerDeclarationContrat(dsn, cntPaie.idId);

            declCnt.idSal = cntPaie.oSalarie.idId;
            declCnt.idEta = etab.idId;

            declCnt.dDateDeb = cntPaie.dDateEntree;
            declCnt.sStatutConv = cntPaie.sStatutConv;
            declCnt.sStatutAgirc = cntPaie.sStatutCategoriel;
            declCnt.sPcs = cntPaie.sCodePcs;
            declCnt.sComplPcs = cntPaie.sCompltPcs;
            declCnt.sEmploi = cntPaie.sLibelleEmploi;
            declCnt.sNature = cntPaie.sNatureContrat;
            declCnt.sIntitule = cntPaie.sDispositifPublic;
            declCnt.sNumero = cntPaie.sNumContrat;
            declCnt.dDateFinPrev = cntPaie.dDateFinPrev;
            declCnt.sUniteTpsTvl = cntPaie.sUniteMesure;
            // These two working-time values are computed by the engine for their rubric codes
            // rather than copied from the contract.
            declCnt.rTpsTvlRef = iaRegroupement.CalculerRubrique("S21.G00.40.012");
            declCnt.rTpsTvl = iaRegroupement.CalculerRubrique("S21.G00.40.013");
            declCnt.sModalite = cntPaie.sModaliteExercice;
            declCnt.sAlsMos = cntPaie.sCpltRegimeOblig;
            declCnt.sConvColl = cntPaie.sConvCol;
            declCnt.sRegMaladie = cntPaie.sRisqueRegimeMal;
            declCnt.idLt = cntPaie.idLt;
            declCnt.sRegVieillesse = cntPaie.sRisqueRegimeVieill;
            declCnt.sMotifRecours = cntPaie.sMotifRecours;
            declCnt.sCaisseCp = "";
            declCnt.rDedForfait = cntPaie.rTxDedForfFp;
            declCnt.sStatutEtr = cntPaie.sStatutEtranger;
            declCnt.sMotifExcDsn = cntPaie.sMotifExclusionDsn;
            declCnt.sStatutEmploi = cntPaie.sStatutCategoriel;
            declCnt.sAffAc = "";
            declCnt.sNumIntEmpl = "";
            declCnt.sTypeGestionAc = cntPaie.sAssuChomTypeGest;
            declCnt.dDateAdhAc = "";
            declCnt.dDateDenAc = "";
            declCnt.dDateConvGestion = "";
            declCnt.sNumConvGestion = "";
            declCnt.sRegMaladieDeleg = cntPaie.sRisqueDelegMal;
            declCnt.sEmploiMulti = cntPaie.sEmploisMultiples;
            declCnt.sEmployeurMulti = cntPaie.sEmployeursMultiples;
            declCnt.sCodeMetier = cntPaie.sCodeMetierBtp;

            declCnt.sAtRegime = cntPaie.sRisqueRegimeAt;
            // The work accident row is optional: without it the risk code is empty and the rate is
            // 0.
            BRIDATOEnrAccident_travail accTrav = new BRIDATOTableAccident_travail(this.cnx).enregistrements.FirstOrDefault(at => at.idId == cntPaie.idAt);
            declCnt.sAtRisque = accTrav?.sCodeRisque ?? "";
            declCnt.sPositionCc = cntPaie.sPositionQualif;
            declCnt.sStatutApecita = "";
            declCnt.rAtTaux = accTrav?.rTx ?? 0;
            declCnt.sPartielCotisPlein = cntPaie.sTpsPartielTxPlein;
            declCnt.sPourboire = "";
            declCnt.idLtEtabUtil = cntPaie.idLt;
            declCnt.sNumeroCertifSoc = "";
            declCnt.sNumeroLabel = "";
            declCnt.sNumeroLicenceEntSpec = "";
            declCnt.sNumeroObjetSpec = "";
            declCnt.sStatutOrgSpec = "";
            declCnt.sFpComplPcs = "";
            declCnt.sFpNature = "";
            declCnt.rFpTpsTvlRef = 0;
            declCnt.rTxTvlTpsPart = 0;
            declCnt.sFpCategService = "";
            declCnt.sFpIndiceBrut = "";
            declCnt.iFpIndiceMajore = 0;
            declCnt.rFpNbi = 0;
            declCnt.sFpIndiceBrutOri = "";
            declCnt.sFpIndiceBrutCotisEmploiSup = "";
            declCnt.sFpAncEmployeur = "";
            declCnt.sFpIndiceBrutOriAncEmployeur = "";
            declCnt.sFpIndiceBrutOriSpp = "";
            declCnt.sFpMaintTrtOriContratTit = "";
            declCnt.sFpTypeDetachement = "";
            declCnt.sGenreNavigation = "";
            declCnt.rIegTxServiceActif = 0;
            declCnt.sIegNiveauRemuneration = "";
            declCnt.iIegEchelon = 0;
            declCnt.iIegCoeffHierarchique = 0;
            declCnt.sStatutBoeth = "";
            declCnt.sComplDispoPolitPub = "";
            declCnt.sDispoExtIndividuEtab = "";
            declCnt.iCatClassementFinale = 0;
            declCnt.sIdCttEngagementMaritime = "";
            declCnt.sCollegeCnieg = "";
            declCnt.sAmenagementTpsTvlActPart = "";

            // End-of-contract fields are copied by ChargerFinContrat, which also derives the
            // notice month counts.
            ChargerFinContrat(declCnt, cntPaie);
            declCnt.rNbCp = 0;
            declCnt.bPortPrev = false;
            declCnt.rDifRestant = 0;
            declCnt.rSalNetH = 0;
            declCnt.bInclure = true;
            // The save must come before the three loaders below because they use declCnt.idId.
            declCnt = this.donneesDsn.ContexteDossier.TableDeclarationContrat.SauvegardeEnregistrement(declCnt);
            this.ChargerPenibilites(dsn, declCnt);
            this.ChargerAnciennete(dsn, declCnt);
            this.ChargerAffiliations(dsn, periodeCalcul, declCnt, orgsPaie, cntPaie.oSalarie);
            return declCnt;
        }

        /// <summary>
        /// Reloads the payslip line table on each call and returns the first line of the given
        /// payslip and rubric, or null.
        /// </summary>
        private BRIDATOEnrLigne_bulletin ObtenirRubriqueBulletin(BRIDATOEnrBulletin bulletin, int idRubrique)
        {
            return new BRIDATOTableLigne_bulletin(this.cnx).enregistrements.FirstOrDefault(lb => lb.idBul == bulletin.idId && lb.idRub == idRubrique);
        }

        /// <summary>
        /// Each payslip must carry rubric 5105; its sIdPas becomes the payment's rate identifier,
        /// and a missing line aborts the whole DSN.
        /// </summary>
        private string RecupererIdTxPas(BRIDATOEnrContrat contratPaie, BRIDATOEnrBulletin bulletin)
        {
            BRIDATOEnrLigne_bulletin lb5105 = this.ObtenirRubriqueBulletin(bulletin, 5105);
            if (lb5105 == null)
            {
                throw new BRIDATOException("La rubrique de taux neutre (barême PAS) 5105 est absente" +
                    $"du bulletin du contrat de '{contratPaie.sLibelleEmploi}' du salarié " +
                    $"{contratPaie.oSalarie.sPrenom} {contratPaie.oSalarie.sNomUsage}");
            }
            return lb5105.sIdPas;
        }

        private void ChargerVersements(BRIDATOEnrDsn dsn, BRIDATOEnrDeclaration_contrat declCnt, BRIDATOEnrContrat contratPaie, Periode periodeCalcul, IARegroupementDsn iaRegroupement, Dictionary<long, int> nbVersementParSalarie, StringBuilder commentaires)
        {
            // Payments are loaded only for the MoisCivil, EvtPeriodePaie and EvtHorsPeriodePaie
            // natures; other natures get contract declarations without payments.
            if (!dsn.sNature.In(new string[] { NatureDsn.MoisCivil.EnChaine(), NatureDsn.EvtPeriodePaie.EnChaine(), NatureDsn.EvtHorsPeriodePaie.EnChaine() }))
            {
                return;
            }
            // Each payslip of the contract whose date lies in the period becomes one payment.
            List<BRIDATOEnrBulletin> bulletinsPaie = new BRIDATOTableBulletin(this.cnx).enregistrements.Where(b => b.idCtt == declCnt.idCt && periodeCalcul.Contenir(b.Date)).ToList();
            foreach (BRIDATOEnrBulletin bulletinPaie in bulletinsPaie)
            {
                // Numbers run per employee across contracts: an employee with two contracts, each
                // with one payslip in the period, gets payments 1 and 2.
                nbVersementParSalarie[declCnt.idSal] = nbVersementParSalarie.ContainsKey(declCnt.idSal) ? nbVersementParSalarie[declCnt.idSal] + 1 : 1;
                BRIDATOEnrVersement verserment = new BRIDATOEnrVersement
                {
                    idCt = declCnt.idCt,
                    idDsn = dsn.idId,
                    dDate = bulletinPaie.dDate,
                    rNetFiscalCalc = 0,
                    iNumero = nbVersementParSalarie[declCnt.idSal],
                    rNetVerseCalc = 0,
                    rTauxPas = 0,
                    sTypeTauxPas = "",
                    sIdTauxPas = this.RecupererIdTxPas(contratPaie, bulletinPaie),
                    rMttPas = 0,
                    rMttNonImposableCalc = 0,
                    rMttAbattementFiscalCalc = 0,
                    rMttSoumisPasCalc = 0,
                    rNetFiscalPotentiel = 0,
                    bCopieVers = false
                };
                // The engine fills the payment's computed amounts through the ref argument and
                // returns errors keyed by rubric, which go to the comment buffer without stopping
                // the DSN.
                this.AjouterErreur(iaRegroupement.CalculerRegroupements(ref verserment, this.donneesDsn.ContexteDossier.TableVersement), commentaires, $"Erreurs rencontrées lors du calcul du versement {verserment.iNumero}, " + $"du contrat {contratPaie.sNumContrat} du salarié {contratPaie.oSalarie.sMatricule}");
                // The payment is saved before its children because remunerations, bonuses, other
                // income and bases all use its id.
                this.donneesDsn.ContexteDossier.TableVersement.SauvegardeEnregistrement(verserment);

                this.ChargerRemunerations(iaRegroupement, verserment, contratPaie, bulletinPaie, commentaires);
                this.ChargerPrimes(iaRegroupement, verserment, contratPaie, bulletinPaie, commentaires);
                this.ChargerAutresEltsRevenuBrut(iaRegroupement, verserment, contratPaie, bulletinPaie, commentaires);

                this.ChargerBasesAssujetties(iaRegroupement, dsn, periodeCalcul, verserment, contratPaie, declCnt, commentaires);
            }
        }

        /// <summary>
        /// One candidate remuneration per allowed value of rubric S21.G00.51.011, each computed
        /// under the key #value over the payslip's period.
        /// </summary>
        private void ChargerRemunerations(IARegroupementDsn iaRegroupement, BRIDATOEnrVersement versement, BRIDATOEnrContrat contratPaie, BRIDATOEnrBulletin bulletinPaie, StringBuilder commentaires)
        {
            foreach (string valeur in GetValeursRubriques("S21.G00.51.011"))
            {
                BRIDATOEnrRemuneration rem = new BRIDATOEnrRemuneration
                {
                    idVer = versement.idId,
                    dDateDeb = bulletinPaie.dDateDeb,
                    dDateFin = bulletinPaie.dDateFin,
                    sType = valeur,
                    rHSuppCalc = 0,
                    rMontantCalc = 0,
                    rFpTxRemPosStatutCalc = 0,
                    rTxCondCentNuclCalc = 0,
                    rTxMajResidCalc = 0
                };
                this.AjouterErreur(
                    iaRegroupement.CalculerRegroupements(ref rem, this.donneesDsn.ContexteDossier.TableRemuneration, "S21.G00.51", $"#{valeur}"),
                    commentaires,
                    $"Erreurs rencontrées lors du calcul de la rémunération {valeur}, " +
                    $"du versement #{versement.iNumero}, du contrat {contratPaie.sNumContrat} " +
                    $"du salarié {contratPaie.oSalarie.sMatricule}");
                // A remuneration is kept when its amount or overtime hours are non-zero, and
                // always for types 001, 002, 003 and 010; only kept ones are saved and given
                // activities.
                if (rem.rMontantCalc != 0 || rem.rHSuppCalc != 0 || rem.sType.In(new string[] { "001", "002", "003", "010" }))
                {
                    rem = this.donneesDsn.ContexteDossier.TableRemuneration.SauvegardeEnregistrement(rem);
                    this.ChargerActivites(rem, iaRegroupement, versement, contratPaie, commentaires);
                }
            }
        }

        private void ChargerPrimes(IARegroupementDsn iaRegroupement, BRIDATOEnrVersement versement, BRIDATOEnrContrat contratPaie, BRIDATOEnrBulletin bulletinPaie, StringBuilder commentaires)
        {
            // One candidate bonus per allowed value of S21.G00.52.001, dated by the payslip's
            // period and payment date; only non-zero bonuses are saved.
            foreach (string valeur in GetValeursRubriques("S21.G00.52.001"))
            {
                BRIDATOEnrPrime prime = new BRIDATOEnrPrime
                {
                    idVer = versement.idId,
                    sType = valeur,
                    rMontantCalc = 0,
                    dDateDebRatt = bulletinPaie.dDateDeb,
                    dDateFinRatt = bulletinPaie.dDateFin,
                    dDateVersOrigine = bulletinPaie.dDateRegl
                };
                this.AjouterErreur(
                    iaRegroupement.CalculerRegroupements(ref prime, this.donneesDsn.ContexteDossier.TablePrime, "S21.G00.52", $"#{valeur}"),
                    commentaires,
                    $"Erreurs rencontrées lors du calcul de la prime {valeur}, " +
                    $"du versement {versement.iNumero}, du contrat {contratPaie.sNumContrat} " +
                    $"du salarié {contratPaie.oSalarie.sMatricule}");
                if (prime.rMontantCalc != 0)
                {
                    this.donneesDsn.ContexteDossier.TablePrime.SauvegardeEnregistrement(prime);
                }
            }
        }

        /// <summary>
        /// Keyed by remuneration, activity type and unit; a new record is returned unsaved.
        /// </summary>
        private BRIDATOEnrActivite RecupererOuCreerActivite(BRIDATOEnrRemuneration rem, string type, string unite)
        {
            BRIDATOEnrActivite result = this.donneesDsn.ContexteDossier.TableActivite.enregistrements.FirstOrDefault(a => a.idRem == rem.idId && a.sType == type && a.sUnite == unite);
            if (result == null)
            {
                result = new BRIDATOEnrActivite
                {
                    idId = 0,
                    idRem = rem.idId,
                    sType = type,
                    rMesureCalc = 0,
                    sUnite = unite
                };
            }
            return result;
        }

        private void ChargerActivites(BRIDATOEnrRemuneration remuneration, IARegroupementDsn iaRegroupement, BRIDATOEnrVersement versement, BRIDATOEnrContrat contratPaie, StringBuilder commentaires)
        {
            // Activities are attached only to remunerations of type 002.
            if (!(remuneration.sType == "002"))
            {
                return;
            }
            // Every allowed activity type is combined with every allowed unit.
            foreach (string typeAct in GetValeursRubriques("S21.G00.53.001"))
            {
                foreach (string unite in GetValeursRubriques("S21.G00.53.003"))
                {
                    BRIDATOEnrActivite activite = this.RecupererOuCreerActivite(remuneration, typeAct, unite);

                    // && binds tighter than ||, so a pair is skipped when the unit is 31 and the
                    // PCS code is not 352a, or when the unit is 38 and the PCS code is neither
                    // 389b nor 546d.
                    if (unite == "31" && contratPaie.sCodePcs != "352a" ||
                       unite == "38" && !contratPaie.sCodePcs.In(new[] { "389b", "546d" }))
                    {
                        continue;
                    }

                    // The engine is first asked for the type-and-unit key #type$unit; if that
                    // yields zero with no error, the type-only key #type is tried on the same
                    // record.
                    Dictionary<string, string> erreurs =
                    iaRegroupement.CalculerRegroupements(ref activite, this.donneesDsn.ContexteDossier.TableActivite, "S21.G00.53", $"#{typeAct}${unite}");
                    if (activite.rMesureCalc == 0 && erreurs.Count == 0)
                    {
                        erreurs =
                        iaRegroupement.CalculerRegroupements(ref activite, this.donneesDsn.ContexteDossier.TableActivite, "S21.G00.53", $"#{typeAct}");
                    }

                    this.AjouterErreur(
                        erreurs,
                        commentaires,
                        $"Erreurs rencontrées lors du calcul de l'activité de type {typeAct} et unité {unite} " +
                        $"pour la rémunération #{remuneration.idId}, du versement {versement.iNumero} " +
                        $"du contrat {contratPaie.sNumContrat} du salarié {contratPaie.oSalarie.sMatricule}");
                    if(activite.rMesureCalc != 0 || (typeAct == "01" && activite.sUnite == "40")) //L'heure normale est obligatoire
                    {
                        this.donneesDsn.ContexteDossier.TableActivite.SauvegardeEnregistrement(activite);
                    }
                }
            }
        }

        /// <summary>
        /// One candidate per allowed value of S21.G00.54.001; zero amounts are skipped after their
        /// errors have been recorded.
        /// </summary>
        private void ChargerAutresEltsRevenuBrut(IARegroupementDsn iaRegroupement, BRIDATOEnrVersement versement, BRIDATOEnrContrat contratPaie, BRIDATOEnrBulletin bulletinPaie, StringBuilder commentaires)
        {
            foreach (string valeur in GetValeursRubriques("S21.G00.54.001"))
            {
                BRIDATOEnrRevenu_brut revBrut = new BRIDATOEnrRevenu_brut
                {
                    idVer = versement.idId,
                    sType = valeur,
                    rMontantCalc = 0,
                    dDateDebRatt = bulletinPaie.dDateDeb,
                    dDateFinRatt = bulletinPaie.dDateFin
                };
                this.AjouterErreur(iaRegroupement.CalculerRegroupements(ref revBrut, this.donneesDsn.ContexteDossier.TableRevenuBrut, "S21.G00.54", $"#{valeur}"), commentaires, $"Erreurs rencontrées lors du calcul du revenu brut {valeur}, " + $"du versement {versement.iNumero}, du contrat {contratPaie.sNumContrat} " + $"du salarié {contratPaie.oSalarie.sMatricule}");
                if (revBrut.rMontantCalc == 0)
                {
                    continue;
                }
                this.donneesDsn.ContexteDossier.TableRevenuBrut.SauvegardeEnregistrement(revBrut);
            }
        }

        /// <summary>
        /// Copies end-of-contract data; the notice month count goes to rNbMoisCsp only for end
        /// reason 026 and to rNbMoisPreavis only for 114, and is 0 otherwise, so reason 114 with 2
        /// months gives rNbMoisPreavis 2 and rNbMoisCsp 0. The transaction flag is true only for
        /// the payroll value "01".
        /// </summary>
        private static void ChargerFinContrat(BRIDATOEnrDeclaration_contrat declCnt, BRIDATOEnrContrat cntPaie)
        {
            declCnt.dDateFin = cntPaie.dDateSortie;
            declCnt.sMotifRupture = cntPaie.sMotifFin;
            declCnt.dDateNotifRupture = cntPaie.dDateNotifRupture;
            declCnt.dDateSignRupture = cntPaie.dDateSignatureRupture;
            declCnt.dDateEngLicenc = cntPaie.dDateProcedLicen;
            declCnt.dDateDjtp = cntPaie.dDateDerJrTvlFc;
            declCnt.bTransaction = cntPaie.sTransaction == "01";
            declCnt.rNbMoisCsp = declCnt.sMotifRupture == "026" ? cntPaie.iNbMoisPreavis : 0;
            declCnt.rIndemnPreavis = cntPaie.rIndemnPreavis;
            declCnt.sStatutPart = cntPaie.sStatutParticulier;
            declCnt.sMaintienAffiliation = cntPaie.bMaintientAffi ? "01" : "";
            declCnt.sModaliteFinUsage = cntPaie.sModaliteFin;
            declCnt.rNbMoisPreavis = declCnt.sMotifRupture == "114" ? cntPaie.iNbMoisPreavis : 0;
            declCnt.rSoldeCongesAcqNonPris = cntPaie.rSoldeCongeNonpris;
            declCnt.sMoisDsnDerElemsDeclFctu = cntPaie.dDateSortie;
        }

        /// <summary>
        /// Keyed by contract declaration, contract-caisse declaration, option and population; a new
        /// record is returned unsaved so ChargerAffiliations decides how to save it.
        /// </summary>
        private BRIDATOEnrAffiliation_prev RecupererOuCreerAffiliationPrevoyance(BRIDATOEnrDeclaration_contrat declContrat, BRIDATOEnrDeclaration_contrat_caisse declCntCaisse, string codeOption, string codePopulation)
        {
            BRIDATOEnrAffiliation_prev affil = this.donneesDsn.ContexteDossier.TableAffiliationPrev.enregistrements.FirstOrDefault(ap => ap.idDc == declContrat.idId && ap.idDcc == declCntCaisse.idId && ap.sOption == codeOption && ap.sPopulation == codePopulation);
            if (affil == null)
            {
                affil = new BRIDATOEnrAffiliation_prev
                {
                    idDc = declContrat.idId,
                    idDcc = declCntCaisse.idId,
                    sOption = codeOption,
                    sPopulation = codePopulation
                };
            }
            return affil;
        }

        /// <summary>
        /// Counts the employee's dependants per type, while iNbAd counts all of them whatever their
        /// type; each call takes a new technical id and empties both dates.
        /// </summary>
        private BRIDATOEnrAffiliation_prev ChargerAffiliationPrevoyance(BRIDATOEnrDeclaration_contrat declContrat, BRIDATOEnrDeclaration_contrat_caisse declCntCaisse, BRIDATOEnrSalarie salPaie, BRIDATOEnrAdhesion adhPaie)
        {
            BRIDATOEnrAffiliation_prev affilPrev = this.RecupererOuCreerAffiliationPrevoyance(declContrat, declCntCaisse, adhPaie.sCodeOption, adhPaie.sCodePopulation);

            IEnumerable<BRIDATOEnrAyant_droit> ayantsDrPaie = new BRIDATOTableAyant_droit(this.cnx).enregistrements.Where(ad => ad.idSal == salPaie.idId);
            affilPrev.iNbEnfant = salPaie.iNbEnfants;
            affilPrev.iNbAdAdulte = ayantsDrPaie.Where(ad => ad.Type == BRIDATOEnrAyant_droit.TypeAyantDroit.Conjoint).Count();
            affilPrev.iNbAd = ayantsDrPaie.Count();
            affilPrev.iNbAdAutre = ayantsDrPaie.Where(ad => ad.Type == BRIDATOEnrAyant_droit.TypeAyantDroit.AyantDroit).Count();
            affilPrev.iNbAdEnfant = ayantsDrPaie.Where(ad => ad.Type == BRIDATOEnrAyant_droit.TypeAyantDroit.Enfant).Count();
            affilPrev.sIdTech = $"{++this.idTechAffilPrev}";
            affilPrev.dDateDeb = "";
            affilPrev.dDateFin = "";
            return affilPrev;
        }

        private void ChargerAffiliations(BRIDATOEnrDsn dsn, Periode periodeCalcul, BRIDATOEnrDeclaration_contrat declContrat, List<BRIDATOEnrOrganisme> orgsPaie, BRIDATOEnrSalarie salPaie)
        {
            // Recovery natures (EvtRepriseTotale, EvtRepriseReconstitution) get no affiliations.
            if (dsn.sNature.In(new string[] { NatureDsn.EvtRepriseTotale.EnChaine(), NatureDsn.EvtRepriseReconstitution.EnChaine() }))
            {
                return;
            }
            BRIDATOEnrAffiliation_prev affilPrev;
            List<BRIDATOEnrAffiliation_prev> affilsPrev = new List<BRIDATOEnrAffiliation_prev>();
            BRIDATOEnrAdhesion[] adhsPaie = new BRIDATOTableAdhesion(this.cnx).enregistrements;
            // Cleared for each contract, so after this call the map describes only the current
            // contract, which ChargerBasesAssujetties relies on.
            this.dicoIdsAffilPrevToAffilPaie.Clear();
            foreach (BRIDATOEnrAffiliation affilPaie in new BRIDATOTableAffiliation(this.cnx).enregistrements.Where(aff => aff.idCtt == declContrat.idCt))
            {
                BRIDATOEnrAdhesion adhPaie = adhsPaie.FirstOrDefault(a => a.idId == affilPaie.idAdh);
                if (adhPaie == null)
                {
                    throw new BRIDATOException($"L'adhésion de paie #{affilPaie.idAdh} rattachée à " +
                        $"l'affiliation #{affilPaie.idId} est introuvable");
                }
                // Affiliations whose adhesion does not overlap the period are ignored.
                if (!new Periode(adhPaie.DateDeb, adhPaie.DateFin).Chevaucher(periodeCalcul))
                {
                    continue;
                }
                BRIDATOEnrOrganisme orgPaie = orgsPaie.FirstOrDefault(o => o.idId == adhPaie.idOrg);
                if (orgPaie == null)
                {
                    throw new BRIDATOException($"L'organisme #{adhPaie.idOrg} de l'adhésion #{adhPaie.idId} rattachée à " +
                        $"l'affiliation #{affilPaie.idId} est introuvable");
                }
                // Looked up through the map built for this DSN by
                // ChargerDeclarationsContratsCaisses.
                BRIDATOEnrDeclaration_contrat_caisse declCntCaisse = this.ObtenirDelcarationContratCaisseDepuisAdhesion(adhPaie);

                switch (orgPaie.TypeOrg)
                {
                    // URSSAF affiliations are always new objects with option RUAA; prévoyance ones
                    // are reused when already in the table; other body types produce nothing and
                    // are skipped.
                    case TypeOrganisme.DSN_URSSAF:
                        affilPrev = new BRIDATOEnrAffiliation_prev { idDc = declContrat.idId, idDcc = declCntCaisse.idId, sOption = "RUAA" };
                        break;

                    case TypeOrganisme.CAISSE_DE_PREVOYANCE:
                        affilPrev = this.ChargerAffiliationPrevoyance(declContrat, declCntCaisse, salPaie, adhPaie);
                        break;

                    default:
                        affilPrev = null;
                        break;
                }
                if (affilPrev == null)
                {
                    continue;
                }
                // An existing affiliation is saved in the bulk call after the loop, while a new
                // one is saved at once so its id can key dicoIdsAffilPrevToAffilPaie.
                if (affilPrev.idId != 0)
                {
                    affilsPrev.Add(affilPrev);
                }
                else
                {
                    affilPrev = this.donneesDsn.ContexteDossier.TableAffiliationPrev.SauvegardeEnregistrement(affilPrev);
                }
                // Dictionary.Add throws if two payroll affiliations resolve to the same DSN
                // affiliation.
                this.dicoIdsAffilPrevToAffilPaie.Add(affilPrev.idId, affilPaie.idId);
            }
            if (affilsPrev.Count != 0)
            {
                this.donneesDsn.ContexteDossier.TableAffiliationPrev.SauvegardeEnregistrements(affilsPrev.ToArray());
            }
            // The reload lets ObtenirAffilsDepuisDeclCntCaisseEtCnt see the affiliations saved
            // here when payment bases are loaded.
            this.donneesDsn.ContexteDossier.TableAffiliationPrev.recupAll();
        }

        /// <summary>
        /// Retourne les affiliations de la prévoyance de la déclaration contrat spécifiée et à la période.
        /// </summary>
        private List<BRIDATOEnrAffiliation_prev> ObtenirAffilsDepuisDeclCntCaisseEtCnt(Periode periodeCalcul, BRIDATOEnrDeclaration_contrat_caisse declCntCaisse, BRIDATOEnrDeclaration_contrat declCnt) =>
            this.donneesDsn.ContexteDossier.TableAffiliationPrev.enregistrements.Where(ap => ap.idDcc == declCntCaisse.idId && ap.idDc == declCnt.idId && new Periode(ap.dDateDeb.Parse("yyyyMMdd"), ap.dDateFin.Parse("yyyyMMdd")).Chevaucher(periodeCalcul)).ToList();

        /// <summary>
        /// Crée et retourne la base assujettie de cotisation du versement, du contrat, et de l'affiliation spécifiés.
        /// </summary>
        private static BRIDATOEnrBase_assujettie CreerBaseAssujettie(Periode periodeCalcul, BRIDATOEnrContrat contratPaie, BRIDATOEnrVersement versement, BRIDATOEnrAffiliation_prev affil, string CodeBase)
        {
            // Attachment dates are clipped to the contract: start is the contract entry when it is
            // after the period start, else the period start; end is the period end when there is
            // no exit or the exit is on or after the period end, else the exit date. For March
            // 2024 and a contract entering 20240310 with no exit, this gives 20240310 to the
            // period end.
            BRIDATOEnrBase_assujettie baseAssuj = new BRIDATOEnrBase_assujettie
            {
                idVer = versement.idId,
                idAp = affil == null ? 0 : affil.idId,
                sCode = CodeBase,
                dDateDebRatt = contratPaie.DateEntree > periodeCalcul.Debut ? contratPaie.dDateEntree : BRIDATODate.DateTimeVersDateChaine(periodeCalcul.Debut.Value, BRIDATODate.Format.AAAAMMJJ),
                dDateFinRatt = (contratPaie.DateSortie == null || contratPaie.DateSortie >= periodeCalcul.Fin) ? BRIDATODate.DateTimeVersDateChaine(periodeCalcul.Fin.Value, BRIDATODate.Format.AAAAMMJJ) : contratPaie.dDateSortie,
                rMontantSaisi = null,
                rMontantCalc = 0
            };
            return baseAssuj;
        }

        /// <summary>
        /// Splits the ';'-separated code list and computes one contribution per code, keeping those
        /// whose base or contribution amount is non-zero; an empty list string still yields one
        /// empty code to compute.
        /// </summary>
        private List<BRIDATOEnrCotisation_proportionnelle> CreerListeCotisIndiv(IARegroupementDsn iaRegroupement, BRIDATOEnrContrat contratPaie, BRIDATOEnrDeclaration_contrat_caisse declCntCaisse, BRIDATOEnrBase_assujettie baseAssuj, string codesCI, StringBuilder commentaires)
        {
            List<BRIDATOEnrCotisation_proportionnelle> result = new List<BRIDATOEnrCotisation_proportionnelle>();
            string[] compts = codesCI.Split(';');
            foreach (string codeCi in compts)
            {
                BRIDATOEnrCotisation_proportionnelle enrComp = this.CreerCotisationIndividuelle(iaRegroupement, contratPaie, baseAssuj, declCntCaisse, codeCi, commentaires);
                if (enrComp.rAssMontantCalc != 0 || enrComp.rCotMontantCalc != 0)
                {
                    result.Add(enrComp);
                }
            }
            return result;
        }

        /// <summary>
        /// URSSAF and pension bases are shared by code within one payment through dicoIdsCodesBA:
        /// the first adhesion needing code C computes and saves the base, and later adhesions
        /// attach their complements and contributions to it. A zero base is neither saved nor
        /// cached, so a later adhesion computes it again.
        /// </summary>
        private void ChargerBasesAssujUrssafEtRetraite(IARegroupementDsn iaRegroupement, Periode periodeCalcul, BRIDATOEnrContrat contratPaie, BRIDATOEnrVersement versement, BRIDATOEnrDeclaration_contrat_caisse declCntCaisse, List<Gestion.Commun.BRIDATOEnrGestion_base_assuj> defsBA, Dictionary<string, BRIDATOEnrBase_assujettie> dicoIdsCodesBA, StringBuilder commentaires)
        {
            foreach (Gestion.Commun.BRIDATOEnrGestion_base_assuj gba in defsBA)
            {
                BRIDATOEnrBase_assujettie baseAssuj;
                if (!dicoIdsCodesBA.ContainsKey(gba.sCodeBa))
                {
                    baseAssuj = CreerBaseAssujettie(periodeCalcul, contratPaie, versement, null, gba.sCodeBa);

                    this.AjouterErreur(iaRegroupement.CalculerRegroupements(ref baseAssuj, this.donneesDsn.ContexteDossier.TableBaseAssujettie, "S21.G00.78", $"#{baseAssuj.sCode}"), commentaires, $"Erreurs rencontrées lors du calcul de la base assujettie #{baseAssuj.sCode}, " + $"du contrat {contratPaie.sNumContrat} du salarié {contratPaie.oSalarie.sMatricule}");
                    if (baseAssuj.rMontantCalc == 0)
                    {
                        continue;
                    }
                    baseAssuj = this.donneesDsn.ContexteDossier.TableBaseAssujettie.SauvegardeEnregistrement(baseAssuj);
                    dicoIdsCodesBA.Add(baseAssuj.sCode, baseAssuj);
                }
                else
                {
                    baseAssuj = dicoIdsCodesBA[gba.sCodeBa];
                }
                // Complements and contributions get their idBa when created, because at this point
                // the base is already saved.
                this.donneesDsn.ContexteDossier.TableCpltBaseAssujettie.SauvegardeEnregistrements(this.CreerListeCompBA(iaRegroupement, contratPaie, baseAssuj, gba.sCodeCptBa, commentaires).ToArray());
                this.donneesDsn.ContexteDossier.TableCotisationProportionnelle.SauvegardeEnregistrements(this.CreerListeCotisIndiv(iaRegroupement, contratPaie, declCntCaisse, baseAssuj, gba.sCodeCi, commentaires).ToArray());
            }
        }

        /// <summary>
        /// Prévoyance bases belong to one affiliation each and are not shared; no
        /// CalculerRegroupements call is made for the base itself, which is saved only when at
        /// least one complement or contribution is non-zero, after which their idBa is set to its
        /// new id.
        /// </summary>
        private void ChargerBasesAssujSelonAffilPrevoyance(IARegroupementDsn iaRegroupement, Periode periodeCalcul, BRIDATOEnrContrat contratPaie, BRIDATOEnrAffiliation_prev affil, BRIDATOEnrVersement versement, BRIDATOEnrDeclaration_contrat_caisse declCntCaisse, List<Gestion.Commun.BRIDATOEnrGestion_base_assuj> defsBA, StringBuilder commentaires)
        {
            foreach (Gestion.Commun.BRIDATOEnrGestion_base_assuj gba in defsBA)
            {
                BRIDATOEnrBase_assujettie baseAssuj = CreerBaseAssujettie(periodeCalcul, contratPaie, versement, affil, gba.sCodeBa);
                List<BRIDATOEnrCplt_base_assujettie> classesComptsBA = this.CreerListeCompBA(iaRegroupement, contratPaie, baseAssuj, gba.sCodeCptBa, commentaires);
                List<BRIDATOEnrCotisation_proportionnelle> classesCotisIndiv = this.CreerListeCotisIndiv(iaRegroupement, contratPaie, declCntCaisse, baseAssuj, gba.sCodeCi, commentaires);

                if (classesComptsBA.Count() != 0 || classesCotisIndiv.Count() != 0)
                {
                    baseAssuj = this.donneesDsn.ContexteDossier.TableBaseAssujettie.SauvegardeEnregistrement(baseAssuj);
                    classesComptsBA.ForEach(ba => ba.idBa = baseAssuj.idId);
                    classesCotisIndiv.ForEach(ba => ba.idBa = baseAssuj.idId);
                    this.donneesDsn.ContexteDossier.TableCpltBaseAssujettie.SauvegardeEnregistrements(classesComptsBA.ToArray());
                    this.donneesDsn.ContexteDossier.TableCotisationProportionnelle.SauvegardeEnregistrements(classesCotisIndiv.ToArray());
                }
            }
        }

        /// <summary>
        /// Charge les bases assujetties de cotisation du contrat, du versement et du salarié spécifiés.
        /// </summary>
        private void ChargerBasesAssujetties(IARegroupementDsn iaRegroupement, BRIDATOEnrDsn dsn, Periode periodeCalcul, BRIDATOEnrVersement versement, BRIDATOEnrContrat contratPaie, BRIDATOEnrDeclaration_contrat declCnt, StringBuilder commentaires)
        {
            // Adhesions of the contract's establishment are taken regardless of period; those with
            // no contract-caisse declaration in this DSN are skipped in the loop.
            List<BRIDATOEnrAdhesion_etab> idsAdhsEtabPaie = new BRIDATOTableAdhesion_etab(this.cnx).enregistrements.Where(ae => ae.idEtab == contratPaie.oEtablissement.idId).ToList();
            IEnumerable<BRIDATOEnrAdhesion> adhsPaie = new BRIDATOTableAdhesion(this.cnx).enregistrements.Where(a => idsAdhsEtabPaie.Any(ae => ae.idAdh == a.idId));
            if (adhsPaie.Count() == 0)
            {
                Trace.TraceInformation("Aucune adhésion à aucun organisme pour le contrat " + $"{contratPaie.sNumContrat} du salarié {contratPaie.oSalarie.sMatricule}");
                return;
            }
            // Shared by all adhesions for this payment, so URSSAF and pension bases with the same
            // code are computed only once.
            Dictionary<string, BRIDATOEnrBase_assujettie> dicoIdsCodesBA = new Dictionary<string, BRIDATOEnrBase_assujettie>();
            foreach (BRIDATOEnrAdhesion adhPaie in adhsPaie)
            {
                BRIDATOEnrDeclaration_contrat_caisse declCntCaisse = this.ObtenirDelcarationContratCaisseDepuisAdhesion(adhPaie);
                if (declCntCaisse == null)
                {
                    continue;
                }
                BRIDATOEnrDeclaration_caisse declCaisse = this.ObtenirDeclarationCaisseDepuisDeclarationContratCaisse(declCntCaisse);
                TypeOrganisme typeOrg = declCaisse.sType.ToTypeOrganisme();
                // Base definitions are the common rows whose caisse type equals the caisse
                // declaration's type.
                List<Gestion.Commun.BRIDATOEnrGestion_base_assuj> defsBA = new Gestion.Commun.BRIDATOTableGestion_base_assuj(this.cnxCommun).enregistrements.Where(gba => gba.sTypeCaisse == declCaisse.sType).ToList();
                List<BRIDATOEnrAffiliation_prev> affilsPrev = this.ObtenirAffilsDepuisDeclCntCaisseEtCnt(periodeCalcul, declCntCaisse, declCnt);
                // Bases are loaded for the three payroll natures, but an EvtPeriodePaie DSN loads
                // only URSSAF bases, while MoisCivil and EvtHorsPeriodePaie load URSSAF,
                // prévoyance and pension bases.
                if (dsn.sNature.In(new string[] { NatureDsn.MoisCivil.EnChaine(), NatureDsn.EvtPeriodePaie.EnChaine(), NatureDsn.EvtHorsPeriodePaie.EnChaine() }) &&
                    (typeOrg == TypeOrganisme.DSN_URSSAF ||
                     dsn.sNature != NatureDsn.EvtPeriodePaie.EnChaine()))
                {
                    switch (typeOrg)
                    {
                        case TypeOrganisme.DSN_URSSAF:
                            // URSSAF bases are loaded only when the contract has an URSSAF
                            // affiliation on this contract-caisse declaration overlapping the
                            // period.
                            if (affilsPrev.Count != 0)
                            {
                                this.ChargerBasesAssujUrssafEtRetraite(iaRegroupement, periodeCalcul, contratPaie, versement, declCntCaisse, defsBA, dicoIdsCodesBA, commentaires);
                            }
                            break;

                        case TypeOrganisme.CAISSE_DE_PREVOYANCE:
                            try
                            {
                                foreach (BRIDATOEnrAffiliation_prev affil in affilsPrev)
                                {
                                    // For each prévoyance affiliation the engine reads only
                                    // payslip lines without an affiliation (idAff 0) or with the
                                    // matching payroll affiliation from
                                    // dicoIdsAffilPrevToAffilPaie; the finally restores the
                                    // unfiltered payslip file for later calls on this contract.
                                    iaRegroupement.SpecifierFichierBulletin(new Bulletin.FichierBulletin(this.cnx, contratPaie, periodeCalcul, false, (lb) => lb.idAff.In(new int[] { 0, this.dicoIdsAffilPrevToAffilPaie[affil.idId] })));
                                    this.ChargerBasesAssujSelonAffilPrevoyance(iaRegroupement, periodeCalcul, contratPaie, affil, versement, declCntCaisse, defsBA, commentaires);
                                }
                            }
                            finally
                            {
                                iaRegroupement.SpecifierFichierBulletin(new Bulletin.FichierBulletin(this.cnx, contratPaie, periodeCalcul, false));
                            }
                            break;

                        case TypeOrganisme.CAISSE_DE_RETRAITE:
                            this.ChargerBasesAssujUrssafEtRetraite(iaRegroupement, periodeCalcul, contratPaie, versement, declCntCaisse, defsBA, dicoIdsCodesBA, commentaires);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Computes one complement under key #code in rubric group S21.G00.79; the record is
        /// returned unsaved, with idBa 0 when no base is given.
        /// </summary>
        private BRIDATOEnrCplt_base_assujettie CreerComposantBaseAssujettie(IARegroupementDsn iaRegroupement, BRIDATOEnrContrat contratPaie, BRIDATOEnrBase_assujettie baseAssuj, string codeCptBA, StringBuilder commentaires)
        {
            BRIDATOEnrCplt_base_assujettie enrComp = new BRIDATOEnrCplt_base_assujettie
            {
                idBa = baseAssuj == null ? 0 : baseAssuj.idId,
                sType = codeCptBA,
                rMontantSaisi = null
            };
            this.AjouterErreur(
                iaRegroupement.CalculerRegroupements(ref enrComp, this.donneesDsn.ContexteDossier.TableCpltBaseAssujettie, "S21.G00.79", $"#{codeCptBA}"),
                commentaires,
                $"Erreurs rencontrées lors du calcul du complément de base assujettie #{codeCptBA}, " +
                $"de la base assujettie #{baseAssuj.idId} du contrat {contratPaie.sNumContrat} " +
                $"du salarié {contratPaie.oSalarie.sMatricule}");
            return enrComp;
        }

        /// <summary>
        /// Splits the ';'-separated codes and keeps only complements whose computed amount is
        /// non-zero.
        /// </summary>
        private List<BRIDATOEnrCplt_base_assujettie> CreerListeCompBA(IARegroupementDsn iaRegroupement, BRIDATOEnrContrat contratPaie, BRIDATOEnrBase_assujettie baseAssuj, string codesComposantBA, StringBuilder commentaires)
        {
            List<BRIDATOEnrCplt_base_assujettie> result = new List<BRIDATOEnrCplt_base_assujettie>();
            string[] compts = codesComposantBA.Split(';');
            foreach (string codeCptBA in compts)
            {
                BRIDATOEnrCplt_base_assujettie enrComp = this.CreerComposantBaseAssujettie(iaRegroupement, contratPaie, baseAssuj, codeCptBA, commentaires);
                if (enrComp.rMontantCalc != 0)
                {
                    result.Add(enrComp);
                }
            }
            return result;
        }

        /// <summary>
        /// The code may carry a suffix after '$': only the part before it is stored as sCode, while
        /// the full string is the computation key, so for A$B the key is #A$B and sCode is A.
        /// </summary>
        private BRIDATOEnrCotisation_proportionnelle CreerCotisationIndividuelle(IARegroupementDsn iaRegroupement, BRIDATOEnrContrat contratPaie, BRIDATOEnrBase_assujettie baseAssuj, BRIDATOEnrDeclaration_contrat_caisse declCntCaisse, string codeCIAvecSuffixe, StringBuilder commentaires)
        {
            string[] codeCI_Suffixe = codeCIAvecSuffixe.Split('$');
            BRIDATOEnrCotisation_proportionnelle enrComp = new BRIDATOEnrCotisation_proportionnelle
            {
                idBa = baseAssuj.idId,
                idDcc = declCntCaisse.idId,
                sCode = codeCI_Suffixe[0],
                rAssMontantSaisi = null,
                rCotMontantSaisi = null,
                sInsee = ""
            };
            this.AjouterErreur(
                iaRegroupement.CalculerRegroupements(ref enrComp, this.donneesDsn.ContexteDossier.TableCotisationProportionnelle, "S21.G00.81", $"#{codeCIAvecSuffixe}"),
                commentaires,
                $"Erreurs rencontrées lors du calcul de la cotisation individuelle " +
                $"#{enrComp.sCode} de la base assujettie #{baseAssuj.idId} du contrat {contratPaie.sNumContrat} " +
                $"du salarié {contratPaie.oSalarie.sMatricule}");
            return enrComp;
        }

        /// <summary>
        /// Reuses the payroll work place id; a new record is returned unsaved and
        /// ChargerLieuTravail saves it.
        /// </summary>
        private BRIDATOEnrLieu_travail RecupererOuCreerLieuTravail(long idLieuTrav)
        {
            BRIDATOEnrLieu_travail result = this.donneesDsn.ContexteDossier.TableLieuTravail.enregistrements.FirstOrDefault(lt => lt.idId == idLieuTrav);
            if (result == null)
            {
                result = new BRIDATOEnrLieu_travail
                {
                    idId = idLieuTrav,
                    sCode = "",
                    sApe = "",
                    sLibVoie = "",
                    sCodePostal = "",
                    sLocalite = "",
                    sPays = "",
                    sCodeDistrib = "",
                    sCpltLoc = "",
                    sServiceDistrib = "",
                    sNature = "",
                    sInsee = ""
                };
            }
            return result;
        }

        /// <summary>
        /// Overwrites every field from the payroll work place and saves the record.
        /// </summary>
        private void ChargerLieuTravail(Gestion.Dossier.BRIDATOEnrLieu_travail lieuTravPaie)
        {
            BRIDATOEnrLieu_travail lieuTrav = this.RecupererOuCreerLieuTravail(lieuTravPaie.idId);
            lieuTrav.sCode = lieuTravPaie.sSiret;
            lieuTrav.sApe = lieuTravPaie.sApet;
            lieuTrav.sLibVoie = lieuTravPaie.sNumLib;
            lieuTrav.sCodePostal = lieuTravPaie.sCodePostal;
            lieuTrav.sLocalite = lieuTravPaie.sVille;
            lieuTrav.sPays = lieuTravPaie.sPays;
            lieuTrav.sCodeDistrib = lieuTravPaie.sCodeDistriEtranger;
            lieuTrav.sCpltLoc = lieuTravPaie.sCpltAdresse;
            lieuTrav.sServiceDistrib = lieuTravPaie.sServiceDistri;
            lieuTrav.sNature = lieuTravPaie.sNatureJuridique;
            lieuTrav.sInsee = lieuTravPaie.sCodeInsee;
            this.donneesDsn.ContexteDossier.TableLieuTravail.SauvegardeEnregistrement(lieuTrav);
        }

        /// <summary>
        /// Copies every payroll work place of the dossier, not only those used by the contracts
        /// being declared.
        /// </summary>
        private void ChargerLieuxTravail()
        {
            foreach (Gestion.Dossier.BRIDATOEnrLieu_travail lieuTravPaie in new Gestion.Dossier.BRIDATOTableLieu_travail(this.cnx).enregistrements)
            {
                this.ChargerLieuTravail(lieuTravPaie);
            }
        }

        /// <summary>
        /// Keyed by contract declaration and seniority type; a new record is returned unsaved with
        /// value 0 and an empty unit.
        /// </summary>
        private BRIDATOEnrAnciennete RecupererOuCreerAnciennete(BRIDATOEnrDeclaration_contrat declCnt, string typeAnc)
        {
            BRIDATOEnrAnciennete result = this.donneesDsn.ContexteDossier.TableAnciennete.enregistrements.FirstOrDefault(a => a.idDc == declCnt.idId && a.sType == typeAnc);
            if (result == null)
            {
                result = new BRIDATOEnrAnciennete
                {
                    idId = 0,
                    idDc = declCnt.idId,
                    sType = typeAnc,
                    iValeur = 0,
                    sUnite = ""
                };
            }
            return result;
        }

        /// <summary>
        /// For each of the employee's payroll seniority rows dated before the DSN month, stores the
        /// elapsed time in one unit: years ("03") above 365 days, 30-day months ("02") above 31
        /// days, days ("01") otherwise. Integer division truncates, so 775 days give 2 years, 45
        /// days give 1 month and 20 days stay 20 days.
        /// </summary>
        private void ChargerAnciennete(BRIDATOEnrDsn dsn, BRIDATOEnrDeclaration_contrat declCnt)
        {
            foreach (Gestion.Dossier.BRIDATOEnrAnciennete anc in new Gestion.Dossier.BRIDATOTableAnciennete(this.cnx).enregistrements.Where(a => a.idSal == declCnt.idSal))
            {
                BRIDATOEnrAnciennete ancDsn = this.RecupererOuCreerAnciennete(declCnt, anc.sType);
                DateTime? dDsn = dsn.dDateMois.Parse("yyyyMMdd");
                DateTime? dAnc = anc.dDate.Parse("yyyyMMdd");

                // Rows dated on or after the DSN month are skipped, and the record fetched above
                // is then left unsaved.
                if (dAnc >= dDsn)
                {
                    continue;
                }

                // TotalDays is a double; Convert.ToInt64 rounds it to the nearest whole day before
                // the thresholds are applied.
                long diffJour = Convert.ToInt64((dDsn - dAnc).Value.TotalDays);
                if (diffJour > 365)
                {
                    ancDsn.sUnite = "03";
                    ancDsn.iValeur = Convert.ToInt32(diffJour / 365);
                }
                else if (diffJour > 31)
                {
                    ancDsn.sUnite = "02";
                    ancDsn.iValeur = Convert.ToInt32(diffJour / 30);
                }
                else
                {
                    ancDsn.sUnite = "01";
                    ancDsn.iValeur = Convert.ToInt32(diffJour);
                }
                this.donneesDsn.ContexteDossier.TableAnciennete.SauvegardeEnregistrement(ancDsn);
            }
        }

        #endregion Alimentation des DSN selon dossier/période
    }
}
