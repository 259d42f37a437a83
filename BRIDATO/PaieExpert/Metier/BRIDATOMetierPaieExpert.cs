/*
 * Sets up the pay business layer for the DIA connection's current file. The constructor rejects a
 * missing current file, gets the pay connection and checks the database structure. If no pay
 * connection existed before that check, it seeds the file through CreerDossier. When estMajEnCours
 * returns false, it then builds the parameter table and runs the data-version control, which reads
 * that table. CreerDossier runs a fixed chain of steps, and the period accessors read the current
 * progress record through a supervisor that is built on first use.
 */
using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Metier;
using BRIDATO.Diagnostics;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier.VersionDonneesBase;
using BRIDATO.SQL;
using BRIDATO.Util;
using System;
using System.Collections.Concurrent;
using System.Linq;
using BRIDATOTableParametre = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableParametre;

namespace BRIDATO.PaieExpert.Metier
{
    public partial class BRIDATOMetierPaieExpert : BRIDATOMetierBddPaie
    {
        //--------------------------------------------------------
        // Définition des variables.
        //--------------------------------------------------------
        protected readonly BRIDATOBddCnx cnx;
        protected BRIDATOMetierCommun metierCommon;

        /// <summary>
        /// Wrapped in Lazy so the supervisor is only built the first time MetierSuperviseurPaie is
        /// read, for instance by CreerDossier or the period accessors.
        /// </summary>
        private readonly Lazy<BRIDATOMetierPaieSuperviseur> metierSuperviseurPaie;
        /// <summary>
        /// Stays null when the branch at the end of the constructor is skipped, so version reads
        /// and saves through it need that branch to have run.
        /// </summary>
        private readonly BRIDATOTableParametre tableParametre;

        /// <summary>
        /// Section and entry keys that together locate the single data-version row in the parameter
        /// table.
        /// </summary>
        private const string SECTION_VERSION = "VERSION";
        private const string ENTREE_VERSION_DONNEES = "VERSION_DONNEES";

        //--------------------------------------------------------
        // Propriétés.
        //--------------------------------------------------------
        private protected BRIDATOMetierPaieSuperviseur MetierSuperviseurPaie =>
            metierSuperviseurPaie.Value;

        //--------------------------------------------------------
        // Constructeurs.
        //--------------------------------------------------------

        /// <summary>
        /// Initialise une classe de type <see cref="BRIDATOMetierPaieExpert"/>.
        /// </summary>
        /// <param name="cDia">Connexion à la base DIA portant le métier en cours de traitement.</param>
        public BRIDATOMetierPaieExpert(BRIDATOBddDiaClientCnx cDia) :
            this(cDia, "")
        {
            //--- Initialise la SUPERVISEUR.
            metierSuperviseurPaie = new Lazy<BRIDATOMetierPaieSuperviseur>(() =>
                new BRIDATOMetierPaieSuperviseur(cnxDia));
        }

        /// <summary>
        /// Initialise une classe de type <see cref="BRIDATOMetierPaieExpert"/>.
        /// </summary>
        /// <param name="cDia">Connexion à la base DIA portant le métier en cours de traitement.</param>
        public BRIDATOMetierPaieExpert(BRIDATOBddDiaClientCnx cDia, string periodeSurCreation)
            : base(cDia)
        {
            // Vérification de l'existence d'un dossier
            if (cDia.adresseEnCours == null)
            {
                // Every later step reads cnxDia.adresseEnCours, so construction stops here when
                // there is no current file.
                throw new BRIDATOException("Aucun dossier courant");
            }
            //--- Initialise la SUPERVISEUR.
            metierSuperviseurPaie = new Lazy<BRIDATOMetierPaieSuperviseur>(() =>
                new BRIDATOMetierPaieSuperviseur(cnxDia));
            cnx = cnxDia.GetConnexionPaieAdresseEnCours();
            // Captured before ControlerStructureBdd overwrites cnx through its out parameter;
            // testing cnx afterwards would no longer show whether the pay connection was missing.
            bool base_cree = cnx == null;
            metierCommon = new BRIDATOMetierCommun(cnxCommun);
            // Replaces cnx with the connection returned by the structure check, and the rest of
            // the constructor works on that connection.
            ControlerStructureBdd(out cnx, BRIDATOTableVersion_base.TypeBDD.Paie);
            //--- Si la base n'existait pas, on crée le paramétrage commun de la paie.
            //--- Cela comprend la création du paramétrage pour le messenger.
            if (base_cree)
            {
                // Créer le dossier
                CreerDossier(periodeSurCreation);
            }
            // The parameter table and version control run only when estMajEnCours returns false
            // for this database; otherwise tableParametre stays null.
            if (!estMajEnCours(cnx, cnx.database, 0))

            {
                tableParametre = new BRIDATOTableParametre(cnx);
                // Needs tableParametre, which the previous line sets, because the version row is
                // read from it.
                ControlerVersionDonneesBddPaie(cnx);
            }
        }

        public bool IsPublie()
        {
            // A null cnx returns false before the cast; a non-null cnx must be a
            // BRIDATOBddMySQLCnx for the cast to succeed.
            return cnx != null && ((BRIDATOBddMySQLCnx)cnx).isConnecte();
        }



        //--------------------------------------------------------
        // Création dossier
        //--------------------------------------------------------
        public void CreerDossier(string periodeSurCreation)
        {
            // Ajouter référence dans Pp_tBord pour un nouveau dossier
            try
            {
                var metierPptBord = new BRIDATOMetierPptBord(cnxDia);
                var ppTBord = new BRIDATOEnrPp_tbord()
                {
                    idAdr = cnxDia.adresseEnCours.idId,
                    iOrigine = 3,
                };
                // The template's address id and origin act as the lookup filter.
                var listeExistant = metierPptBord.recupPp_tbord(new[] { ppTBord });
                // Reusing the first match updates an existing link for this address instead of
                // adding a second one; with no match, the template itself is saved.
                var liaisonTrouvee = listeExistant.Any() ? listeExistant[0] : ppTBord;
                // Periods and state are reset whether the row is new or reused, so a recreated
                // file never keeps stale periods.
                liaisonTrouvee.sAaaammIpaie = string.Empty;
                liaisonTrouvee.sAaaammPaie = string.Empty;
                liaisonTrouvee.iEtat = 0;

                if (cnxDia.collabEnCours != null)
                {
                    liaisonTrouvee.sCol = cnxDia.collabEnCours.sCode;
                }

                // Also reached when the current collaborator's code is empty. ADMIN is used only
                // if that collaborator can be fetched, otherwise the code is stored as an empty
                // string.
                if (string.IsNullOrEmpty(liaisonTrouvee.sCol))
                {
                    if (new BRIDATOMetierCollab(cnxDia).RecupererCollaborateur("ADMIN", true) != null)
                    {
                        liaisonTrouvee.sCol = "ADMIN";
                    }
                    else
                    {
                        liaisonTrouvee.sCol = string.Empty;
                    }
                }
                metierPptBord.sauvegardePp_tbord(liaisonTrouvee);
            }
            catch (Exception e)
            {
                BridatoTrace.TraceError(e.Message);
                // The original message is traced first, because the rethrown exception keeps only
                // a step-specific text. The same trace-and-rethrow pattern follows every step
                // below, so a failure stops all later steps.
                throw new BRIDATOException("Erreur lors de la création de la liaison pptbord.");
            }
            // Ajouter avancement dossier
            try
            {
                // The third argument asks for creation when no progress record exists for this
                // period. Created before the establishment, whose constructor runs the data
                // upgrade that reads the pay period.
                var avancement = MetierSuperviseurPaie.RecupererOuCreerAvancement(cnxDia.adresseEnCours.idId, periodeSurCreation, true);
                // Persists the record returned just above, whether it was found or created.
                MetierSuperviseurPaie.SauvegarderAvancementDossier(avancement);
            }
            catch (Exception e)
            {
                BridatoTrace.TraceError(e.Message);
                throw new BRIDATOException("Erreur lors de la création de l'avancement dossier.");
            }
            // Ajouter le dossier
            try
            {

                // Créer Établissement
                var metierEtab = new BRIDATOMetierEtablissement(cnxDia);
                // Uses the current file on cnxDia, like each following creation step.
                metierEtab.CreerEtablissementDefault();
            }
            catch (Exception e)
            {
                BridatoTrace.TraceError(e.Message);
                throw new BRIDATOException("Erreur lors de la création de l'établissement par défaut.");
            }

            try
            {
                // Créer Paramétrage évènements
                var metierParamEvt = new BRIDATOMetierParamEvenement(cnxDia);
                metierParamEvt.CreerParamEvtParDefaut();

            }
            catch (Exception e)
            {
                BridatoTrace.TraceError(e.Message);
                throw new BRIDATOException("Erreur lors de la création des paramétrages évènements.");
            }

            try
            {
                // Paramétrage acquisittion absences
                var metierEvtAcqCp = new BRIDATOMetierEvtAcquisitionCp(cnxDia);
                metierEvtAcqCp.CreerParametresParDefaut();
            }
            catch (Exception e)
            {
                BridatoTrace.TraceError(e.Message);
                throw new BRIDATOException("Erreur lors de la création des paramétrages acquisition absences.");
            }

            try
            {
                // Paramétrage heure
                var metierParamHeure = new BRIDATOMetierHeureParametrage(cnxDia);
                metierParamHeure.CreerParametrageHeureParDefaut();
            }
            catch (Exception e)
            {
                BridatoTrace.TraceError(e.Message);
                throw new BRIDATOException("Erreur lors de la création du paramétrage des heures.");
            }
            // Liste des jours fériés
            try
            {
               var metierJourFerie = new BRIDATOMetierJourFerie(cnxDia);
                // Last seeding step; it runs only if every earlier step succeeded.
                metierJourFerie.CreerJoursFeriesSurDossier();
            }
            catch (Exception e)
            {
                BridatoTrace.TraceError(e.Message);
                throw new BRIDATOException("Erreur lors de la création des jours fériés.");
            }
        }

        public string RecupererPeriodePaieChaine()
        {

            // The address id is cast to int for the supervisor call, and each call fetches the
            // progress record again instead of caching it.
            var avancement = MetierSuperviseurPaie.RecupererAvancementDossierPeriodeEnCours((int)cnxDia.adresseEnCours.idId);
            return avancement.sPeriode;
        }

        public DateTime RecupererPeriodePaie()
        {
            var avancement = MetierSuperviseurPaie.RecupererAvancementDossierPeriodeEnCours((int)cnxDia.adresseEnCours.idId);
            // Returns the date form of the same current-period record whose string form
            // RecupererPeriodePaieChaine returns.
            return avancement.Periode;
        }

    }
}
