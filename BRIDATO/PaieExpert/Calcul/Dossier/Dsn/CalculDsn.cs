using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Threading;

using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;

using BRIDATO.Util;
using BRIDATO.SQL;
using BRIDATO.Diagnostics;
using BRIDATO.DiaClient.Metier;

using Bridato.UtilsDivers;
using Bridato.UtilsDivers.Collections.Generic;

using BridatoDsn.Metier;
using BridatoDsn.Contexte.Commun.Standard;
using BridatoDsn.Contexte.Dossier;
using BridatoDsn.Entites;

using BRIDATO.PaieExpert.Metier.Anciennete;
using BridatoDsn.Contexte.Commun;

using BRIDATOEnrEtablissement = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEtablissement;
using BRIDATOTableEtablissement = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableEtablissement;
using BRIDATOEnrPenibilite = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrPenibilite;
using BRIDATOEnrLieu_travail = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrLieu_travail;
namespace BRIDATO.PaieExpert.Calcul.Dossier.Dsn
{
    /// <overview>
    /// <para> 
    /// Calcul de la déclaration sociale nominative (DSN)
    /// </para>
    /// </overview>
    public sealed partial class CalculDsn : TraitementDsn
    {
        // INDICATEURS
        private static long nbDsnCalculees;
        /// <summary>
        /// Donne le nombre de déclarations sociales nominatives (DSN) calculées
        /// </summary>
        public static long NbDsnCalculees { get { return Interlocked.Read(ref CalculDsn.nbDsnCalculees); } }
        /// <summary>
        /// The counters are static and shared by every instance and thread, so they are updated and
        /// read through Interlocked.
        /// </summary>
        private static long nbDsnErreur;
        /// <summary>
        /// Donne le nombre de déclarations sociales nominatives (DSN) ayant des anomalies.
        /// </summary>
        public static long NbDsnErreur { get { return Interlocked.Read(ref CalculDsn.nbDsnErreur); } }

        /// <summary>
        /// Only control rows and list values of this phase are used for labels and allowed values.
        /// </summary>
        private const int PhaseDsn = 3; // Phase Dsn (3) = calcul : les libellés spécifiques pour la paie DSN sont en phase 3

        // GESTION DES ACCESS DATA
        private readonly MetierPaieAccesDonnees donneesDsn;

        // GESTION DU CONTROLE
        private readonly MetierDsn metierDsn; // pour controler la DSN téléchargée

        public override string LibelleTraitement { get { return "calcul de DSN"; } }

        // MEMOIRE CACHE
        // Variables pour stocker les valeurs en attendant d'écrire dans la base
        #region IDs techniques
        private const string ContactPourIJ = "01";
        private const string ContactEtabPourIJ = "09";

        // variables locales qui vont stocker les Id techniques
        private int idTechCntCaisse;
        private int idTechAffilPrev;
        #endregion
        #region Caches recoupements DSN - Import  

        // Recoupements entre l'ADHESION et la DECLARATION_CONTRAT_CAISSES : tableau ayant en clé l'ID technique de l'adhésion
        private readonly Dictionary<int, (long idDc, List<Periode> periodesDebut, bool bSansRuptureCtrt)> dicoIdsAdhPaieToDeclCntCaisse;
        // Recoupements entre l'AFFILIATION et la DECL_REGIME_PREV_COMPLEMENTAIRE : tableau ayant en clé l'ID technique de l'affiliation'
        private readonly Dictionary<long, List<int>> dicoIdsAffilPrevToAffilPaie;

        private readonly Dictionary<long, int> dicoIdsAffilPrevToTableAffil;

        private Dictionary<int, Dictionary<int, AncienneteComplet[]>> dicoAnciennetes;

        // Stockage des ID techniques des banques ainsi que les salariés qui sont rattachés à ces banques

        private readonly Dictionary<long, long> dicoIdsBqeEtaPaieToBqe;

        // CACHE INTERNE

        // Pour alimenter les tableaux statiques ( prêt d'honneur )
        private readonly Lazy<IEnumerable<BRIDATOEnrEvenements>> enregEvenements;
        private readonly Lazy<IEnumerable<BRIDATOEnrEvenement_traite>> enregEvenement_traite;

        // Pour alimenter le cache interne sur le contrat
        private readonly LazyDictionary<int, IReadOnlyCollection<BRIDATOEnrContrat>> enregContratParEtab;

        #endregion
        #region Tables

        // Base Commune
        private BRIDATOEnrConvention_collective[] enregConvention_collective { get; set; }

        // Base Paie (par établissement)
        private BRIDATOEnrTaxe[] enregTaxe { get; set; }
        private BRIDATOEnrBulletins_annules_ou_oublies[] enregBulletins_annules_ou_oublies { get; set; }
        private BRIDATOEnrVariable[] enregVariable { get; set; }

        private BRIDATOEnrHeures_theorique[] enregHeures_theorique { get; set; }
        private BRIDATOEnrPenibilite[] enregPenibilite { get; set; }

        private BRIDATOEnrBulletin[] enregBulletin { get; set; }

        private BRIDATOEnrContrat_adhesion_ligne[] enregContrat_adhesion_ligne { get; set; }

        private BRIDATOEnrAdhesion[] enregAdhesion { get; set; }
        private BRIDATOEnrAdhesion_ligne[] enregAdhesion_ligne { get; set; }

        private BRIDATOEnrAffiliation[] enregAffiliation { get; set; }
        private BRIDATOEnrAccident_travail[] enregAccident_travail { get; set; }

        private BRIDATOEnrAdhesion_etab[] enregAdhesion_etab { get; set; }
        private BRIDATOEnrInfo_paiement[] enregInfo_paiement { get; set; }

        private readonly BRIDATOEnrEtablissement[] etabsPaie;
        private BRIDATOEnrEtablissement[] enregEtablissement { get; set; }
        private BRIDATOEnrLieu_travail[] enregLieu_travail { get; set; }
        private BRIDATOEnrParam_dossier[] enregParam_dossier { get; set; }
        private BRIDATOEnrOrganisme[] enregOrganismePaie { get; set; }

        private BRIDATOEnrAyant_droit[] enregAyant_droit { get; set; }
        private BRIDATOEnrHoraire[] enregHoraire { get; set; }

        private BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrGestion_base_assuj[] enregGestion_base_assuj { get; set; }
        private BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme[] enregOrganismeCommun { get; set; }
        #endregion

        private readonly Dictionary<string, List<string>> valeursRubrique = new Dictionary<string, List<string>>();


        public CalculDsn(BRIDATOBddDiaClientCnx cDia, CancellationToken ct, ExceptionAction e, int maxTourBoucle) : base(cDia, ct, e, maxTourBoucle)
        {
            #region INITIALISATION DES ACCESS DATA DSN
            // The control engine uses the same data access as the calculation, so it reads the DSN
            // that has just been written.
            donneesDsn = new MetierPaieAccesDonnees((BRIDATOBddCnx)this.cnxCommun, cnxDsn)
            {
            };

            metierDsn = new MetierDsn()
            {
                MetierAccesDonnees = donneesDsn
            };
            #endregion

            #region INITIALISATION DES VARIABLES STOCKANT LES ID TECHNIQUES & CONTENEURS DE CORRESPONDANCE

            // Désignation des ID techniques
            this.idTechCntCaisse = 0;
            this.idTechAffilPrev = 0;

            // Déclarations
            this.dicoIdsAdhPaieToDeclCntCaisse = new Dictionary<int, (long idDc, List<Periode> periodesDebut, bool bSansRuptureCtrt)>();
            this.dicoIdsAffilPrevToAffilPaie = new Dictionary<long, List<int>>();
            this.dicoIdsAffilPrevToTableAffil = new Dictionary<long, int>();
            this.dicoAnciennetes = new Dictionary<int, Dictionary<int, AncienneteComplet[]>>();
            #endregion

            // contexte établissements
            this.etabsPaie = new BRIDATOMetierEtablissement(cDia).RecupererEtablissements();

            // cache interne évènements
            this.enregEvenements = new Lazy<IEnumerable<BRIDATOEnrEvenements>>(
                () => new BRIDATOTableEvenements(this.cnx).RecupererTous());

            // cache interne évènements traités
            this.enregEvenement_traite = new Lazy<IEnumerable<BRIDATOEnrEvenement_traite>>(
                () => new BRIDATOTableEvenement_traite(this.cnx).RecupererTous());

            // cache interne contrats par établissement
            this.enregContratParEtab = new LazyDictionary<int, IReadOnlyCollection<BRIDATOEnrContrat>>(
                etaId => new BRIDATOTableContrat(this.cnx).RecupererParEtablissement(etaId));

            //initialiser le dictionnaire des id bnaque étab
            this.dicoIdsBqeEtaPaieToBqe = new Dictionary<long, long>();
        }

        // pour quand on retire un travailleur dont le calcul de la DSN s'est mal passé
        // par exemple, lorsqu'on a pas trouvé tous les éléments pour valider le calcul d'un versement
        // alors tout est annulé pour partir sur ce travailleur en mode dégradé
        private void AjouterErreur(Dictionary<string, string> erreurs, StringBuilder commentaires, string entete)
        {
            // A null or empty dictionary adds nothing, and in that case the header is not written
            // either.
            if (erreurs != null && erreurs.Count > 0)
            {
                if (!string.IsNullOrEmpty(entete))
                {
                    commentaires.AppendLine(entete);
                }
                foreach (var erreur in erreurs)
                {
                    // on essaye de récupérer l'intitulé de la rubrique concernée
                    var ctrlDsn = donneesDsn.ContexteCommunStd.TableDsnControle.enregistrements.FirstOrDefault(dc => dc.sSegment == erreur.Key && dc.iPhase == PhaseDsn);

                    // When no control row exists for the segment, the label part is left empty,
                    // but the line is still written.
                    commentaires.AppendLine(String.Format("Rubrique {0} - {1} : {2}", erreur.Key, (ctrlDsn == null ? "" : ctrlDsn.sLib), erreur.Value));
                }
            }
        }

        // RECUPERATION D'UN TABLEAU CONTENANT LES VALEURS POSSIBLES POUR UNE RUBRIQUE
        private List<string> GetValeursRubriques(string rubrique)
        {
            // Allowed values are cached per rubric for the lifetime of this instance, so later
            // changes to the list tables are not seen.
            if (valeursRubrique.ContainsKey(rubrique))
            {
                return valeursRubrique[rubrique];
            }

            // First throws when the rubric has no control row in phase 3. GetLibelleValeurRubrique
            // behaves the same way.
            var ctrlDsn = donneesDsn.ContexteCommunStd.TableDsnControle.enregistrements.First(dc => dc.sSegment == rubrique && dc.iPhase == PhaseDsn);
            var valeursRubriqueDsn = donneesDsn.ContexteCommunStd.TableListeDsn.enregistrements.Where(ld => ld.sDatatype == ctrlDsn.sDatatype && ld.iPhase == PhaseDsn).Select(ld => ld.sValeur).ToList();

            valeursRubrique.Add(rubrique, valeursRubriqueDsn);

            return valeursRubriqueDsn;
        }

        // RECUPERATION DU LIBELLE CORRESPONDANT A UNE COLONNE sVALEUR LISTE_DSN POUR UNE RUBRIQUE
        private string GetLibelleValeurRubrique(string rubrique, string valeur)
        {
            var ctrlDsn = donneesDsn.ContexteCommunStd.TableDsnControle.enregistrements.First(dc => dc.sSegment == rubrique && dc.iPhase == PhaseDsn);
            var valeursRubriqueDsn = donneesDsn.ContexteCommunStd.TableListeDsn.enregistrements.Where(ld => ld.sDatatype == ctrlDsn.sDatatype && ld.iPhase == PhaseDsn && ld.sValeur == valeur).Select(ld => ld.sLib);

            // This returns null when the value has no label in the list.
            return valeursRubriqueDsn.FirstOrDefault();
        }

        private void ReinitialiserListesEtVariablesDSN()
        {
            // These ids and correspondence tables describe a single declaration. They must be
            // emptied before each establishment so that links from the previous establishment are
            // not reused.
            this.idTechCntCaisse = 0;
            this.idTechAffilPrev = 0;

            this.dicoIdsAdhPaieToDeclCntCaisse.Clear();
            this.dicoIdsAffilPrevToAffilPaie.Clear();
            this.dicoIdsAffilPrevToTableAffil.Clear();
            this.dicoAnciennetes.Clear();
        }

        /// <overview>
        /// <para>Calcul de versements de DSN</para>
        /// </overview>
        protected override bool ExecuterInterne(BRIDATOEnrAvancement_dossier avancement)
        {
            // When the check fails, true is returned so the file is treated as having nothing to
            // do rather than as being in error. The lambda clears bDsnACalculer in that case.
            if (!this.VerifierAvancementDossier(avancement, "d'un calcul de DSN", a => { a.bDsnACalculer = false; }))
            {
                return true; // pas de calcul de DSN ou calcul de DSN déjà fait
            }

            // Both caches are emptied at the start of each run, so values changed since the
            // previous run are read again.
            this.donneesDsn.ContexteCommunStd.RazCache();
            this.donneesDsn.ContexteDossier.RazCache();

            BridatoTraceDossier.TraceInformation(base.GetType().Name + ".Executer démarre", cnxDia.adresseEnCours);

            var tableDSD = new BRIDATOTableDonnees_superviseur_dsn(cnx);

            try
            {
                this.ChargerBanques(cnxDia.adresseEnCours.idId);

                // la période pour laquelle on doit calculer la DSN
                var periodeCalcul = new Periode(int.Parse(avancement.sPeriode.Substring(0, 4)), int.Parse(avancement.sPeriode.Substring(4)));

                return this.AlimenterDsnsSelonPeriode(tableDSD, periodeCalcul);

            }
            finally
            {
                // On cancellation the progress record is not written, so the flag set before the
                // run is kept and the work is retried.
                if (!this.cancellationToken.IsCancellationRequested)
                {
                    // This is evaluated after DebloquerDsnSiege has run, so a head office released
                    // during this run keeps bDsnACalculer true. Blocked records are ignored here,
                    // so a head office still waiting does not keep the file flagged on its own.
                    avancement.bDsnACalculer = tableDSD.RecupererTous().Any(d => d.Etat == BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.EnCours && !d.bBloquerCalcul);
                    this.MetierSuperviseurPaie.SauvegarderAvancementDossier(avancement);
                }
                BridatoTraceDossier.TraceInformation(base.GetType().Name + ".Executer terminé", cnxDia.adresseEnCours);
            }

        }

        #region MÉTHODES RELATIVES AUX ÉVÈNEMENTS


        protected override void MettreAJourAvancementErreur(BRIDATOEnrAvancement_dossier avanc)
        {
            // The flag is cleared so that a file that failed is not picked up again automatically.
            // The message points to the server logs for details.
            avanc.bDsnACalculer = false;
            avanc.sCommentaire = string.Format("Erreur lors du traitement de {0} :", this.LibelleTraitement) + "\r\n"
                + string.Format("Les calculs du dossier ont été interrompus le {0:dd/MM/yyyy à HH:mm:ss}.", DateTime.Now) + "\r\n"
                + "Les détails de l'erreur sont dans les logs du serveur de calcul.";
            this.MetierSuperviseurPaie.SauvegarderAvancementDossier(avanc);
        }

        #endregion

        #region MÉTHODES PUBLIQUES
        private bool AlimenterDsnsSelonPeriode(BRIDATOTableDonnees_superviseur_dsn tableDSD, Periode periodeCalcul)
        {
            // les DSD en cours de cette période, dans l'ordre des établissements
            var periodeDsds = tableDSD
                .enregistrements
                .Where(dsd => dsd.sPeriode == periodeCalcul.Debut.EnChaine("yyyyMM") && dsd.Etat == BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.EnCours && !dsd.bBloquerCalcul)
                .OrderBy(dsd => dsd.idEtab)
                .ToList();

            // Contacts are loaded once for the whole period and then split by establishment inside
            // the loop.
            BRIDATOEnrContact[] contacts = new BRIDATOTableContact(this.cnx).enregistrements;

            // An empty period counts as success, so the file is not flagged in error.
            if (periodeDsds.Count == 0)
            {
                return true;
            }

            // Work places are loaded once, before the loop, because every establishment uses them
            // to find its address at the close of the period.
            this.ChargerLieuxTravail(); // pour l'utiliser pour obtenir ici et la l'adresse de l'établissement au moment de la clotûre de la période

            // Cancellation is checked between establishments only. An establishment already
            // started runs on until its own calculation observes the token.
            for (int i = 0, iLength = periodeDsds.Count; i < iLength && !this.cancellationToken.IsCancellationRequested; i++)
            {
                // The loop stops at the first index above maxTourDeBoucle. With a limit of 10,
                // indices 0 to 10 are processed, which is 11 DSNs, and then false is returned. The
                // remaining records stay EnCours for a later run.
                if (i > this.maxTourDeBoucle)
                {
                    return false;
                }

                var dsnSuperviseur = periodeDsds[i];

                // The list was already filtered on bBloquerCalcul. This check only guards against
                // a record that became blocked after the list was built.
                if (dsnSuperviseur.bBloquerCalcul)
                {
                    continue;
                }

                // REINITIALISATION DES TABLEAUX ET VARIABLES STOCKANT LES ID TECHNIQUES
                ReinitialiserListesEtVariablesDSN();

                var commentaire = new StringBuilder();

                try
                {
                    BRIDATOEnrDsn dsn = null;
                    try
                    {
                        // on charge l'établissement de paie correspondant
                        var etabPaie = this.etabsPaie.FirstOrDefault(e => e.idId == dsnSuperviseur.idEtab);
                        if (etabPaie == null)
                        {
                            throw new BRIDATOException(String.Format("L'établissement de paie #{0} est introuvable", dsnSuperviseur.idEtab));
                        }

                        var contactsEtab = contacts.Where(c => c.idEtab == etabPaie.idId).ToArray();

                        BridatoTraceDossier.TraceInformationEtablissement(@"Calcul de la DSN - Période " + dsnSuperviseur.sPeriode, this.cnxDia.adresseEnCours, etabPaie);

                        // Alimentation des données de la DSN selon ladite période & l'établissement ciblé
                        dsn = this.AlimenterDsnPeriodeSelonEtab(periodeCalcul, etabPaie, commentaire, dsnSuperviseur, contactsEtab);
                        // The counter is incremented before the control step, so a DSN rejected by
                        // the controller still counts as calculated.
                        Interlocked.Increment(ref CalculDsn.nbDsnCalculees);
                        dsnSuperviseur.Etat = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.Calculee;
                        // The DSN id is narrowed to int to fit the supervisor record.
                        dsnSuperviseur.idDsn = (int)dsn.idId;

                        try
                        {
                            BridatoTraceDossier.TraceInformationEtablissement(@"Contrôle de la DSN", this.cnxDia.adresseEnCours, etabPaie);

                            // on effectue le contrôle à partir du serveur, c'est un peu contre-indiqué mais c'est bien plus simple que les alternatives
                            this.metierDsn.ControlerDsn(dsn.idId, BRIDATOFile.getRepertoireTemporaire().FullName, true);

                            // on vérifie s'il y a des erreurs majeures
                            this.donneesDsn.ContexteDossier.TableResultatCtrl.recupAll();
                            var resultatsCtrlDsn = donneesDsn.ContexteDossier.TableResultatCtrl.enregistrements.Where(rc => rc.idDsn == dsn.idId).ToList();
                            var nbWarnings = resultatsCtrlDsn.Where(rc => rc.iTypeMsg == 1).Count();
                            if (nbWarnings > 0)
                            {
                                commentaire.PrependLine(String.Format("Le contrôleur DSN a remonté {0} avertissement(s) non bloquant(s)", nbWarnings));
                            }
                            var nbErreurs = resultatsCtrlDsn.Where(rc => rc.iTypeMsg == 0).Count();
                            // iTypeMsg 0 marks blocking errors and 1 marks warnings. Only errors
                            // downgrade the state to ErreurControle.
                            if (nbErreurs > 0)
                            {
                                dsnSuperviseur.Etat = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.ErreurControle;
                                // Each message is prepended, so the error count ends up above the
                                // warning count, which ends up above the detailed comments.
                                commentaire.PrependLine(String.Format("Le contrôleur DSN a remonté {0} erreur(s)", nbErreurs));
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure of the controller does not undo the calculation. The state
                            // stays Calculee and only the comment records the failure.
                            GererException(ex);
                            commentaire.PrependLine("Echec du contrôle de la DSN");
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        // suppression de la DSN partiellement calculée
                        if (dsn != null && dsn.idId != 0)
                        {
                            this.donneesDsn.ContexteDossier.TableDsn.DeleteEnregistrement(dsn);
                        }
                    }
                    catch (Exception e) // erreur de calcul
                    {
                        Interlocked.Increment(ref CalculDsn.nbDsnErreur);
                        dsnSuperviseur.Etat = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.ErreurCalcul;
                        commentaire.PrependLine("Echec de création de la DSN (erreur de calcul) : " + e.Message);
                        // suppression de la DSN partiellement calculée
                        if (dsn != null && dsn.idId != 0)
                        {
                            this.donneesDsn.ContexteDossier.TableDsn.DeleteEnregistrement(dsn);
                        }
                    }
                }
                finally
                {
                    // The record is saved whatever the outcome, including cancellation, so the
                    // comment and state always match the last attempt.
                    dsnSuperviseur.sCommentaire = commentaire.ToString();
                    tableDSD.SauvegardeEnregistrement(dsnSuperviseur);

                    // This runs after every establishment, even a failed or cancelled one, so the
                    // head office is released as soon as the last other establishment has been
                    // handled. The head office record was excluded from this run's list while it
                    // was blocked, so it is only calculated on a later pass. The finally block of
                    // ExecuterInterne sets bDsnACalculer again, which triggers that pass.
                    DebloquerDsnSiege(tableDSD, periodeCalcul);
                }
            }
            return true;
        }

        /// <summary>
        /// Si c'était la DSN de siège seule qui était bloquée car waiting for DSN, ben on reboot la DSN de siège pour mettre à jour sa tranche Rect
        /// </summary>
        /// <param name="tableDSD"></param>
        /// <param name="periodeCalcul"></param>
        private void DebloquerDsnSiege(BRIDATOTableDonnees_superviseur_dsn tableDSD, Periode periodeCalcul)
        {
            // Nothing is done unless some record of the period is still blocked. This keeps the
            // establishment table from being read after every establishment once the head office
            // is already free.
            if (tableDSD.enregistrements
                .Where(dsd => dsd.sPeriode == periodeCalcul.Debut.EnChaine("yyyyMM") && dsd.bBloquerCalcul)
                .Count() > 0
            )
            {
                var tableEtab = new BRIDATOTableEtablissement(cnx);
                // This expects an establishment flagged bEntreprise in the file, which is taken as
                // the head office.
                var idEtabSiege = tableEtab.enregistrements.Where(e => e.bEntreprise).FirstOrDefault().idId;
                var nbEtabs = tableEtab.enregistrements.Where(e => e.idId != idEtabSiege).Count();

                // Si tous les satellites sont calculés
                if (nbEtabs == 0
                    || tableDSD.enregistrements
                    .Where(dsd => dsd.sPeriode == periodeCalcul.Debut.EnChaine("yyyyMM") && dsd.idEtab != idEtabSiege && dsd.Etat >= BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.Calculee)
                    .Count() == nbEtabs
                )
                {
                    var dsdSiege = tableDSD.enregistrements.Where(dsd => dsd.sPeriode == periodeCalcul.Debut.EnChaine("yyyyMM") && dsd.idEtab == idEtabSiege).FirstOrDefault();
                    dsdSiege.bBloquerCalcul = false;
                    tableDSD.SauvegardeEnregistrement(dsdSiege);
                }
            }
        }
        #endregion
    }
}
