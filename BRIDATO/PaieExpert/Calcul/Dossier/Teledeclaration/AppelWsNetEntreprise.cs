/*
 * Connects the Net-Entreprises web service to two generic workflows: sending and receiving DSN,
 * and receiving OC parameter sheets. The constructor opens one connection from the account, then
 * passes a set of callbacks to EnvoiReceptionDSN and ReceptionFicheParametrageOC. Those objects
 * drive each process and call back here to deposit a file, read the deposit report, list return
 * groups and download files. The explicit interface methods only forward to those two objects.
 * Every web call here uses the same connection, the same WebServiceNE client and the cancellation
 * token given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Bridato.UtilsDivers;
using Bridato.UtilsDivers.Teledeclaration;
using Bridato.UtilsDivers.Teledeclaration.NetEntreprises;

using BRIDATO.DiaClient.Metier;
using BRIDATO.DiaClient.Metier.RalleVo.GED;
using BRIDATO.DiaClient.Metier.Entite;
using BRIDATO.DiaClient.Gestion;

using PE = BRIDATO.PaieExpert.Calcul.Dossier.Teledeclaration;
using NS = Bridato.UtilsDivers.Teledeclaration.NetEntreprises;
using BRIDATODate = BRIDATO.Util.BRIDATODate;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Teledeclaration
{
    using DsnBilanV02R03 = NS.DsnBilanV02R03;

    /// <summary>
    /// Each of the three interfaces is met either by a constant property or by explicit members
    /// that delegate to a workflow object. A caller must therefore use an interface reference to
    /// start processing.
    /// </summary>
    sealed class AppelWsNetEntreprise
    : PE.Dsn.IEnvoiReceptionDSN,
      IAppelWs,
      PE.FicheParametrageOC.IReceptionFicheParametrageOC
    {
        public AppelWsNetEntreprise(BRIDATOBddDiaClientCnx cnxDia, BRIDATOMetierGedTeledeclarationDsn metierGedDsn,
            CancellationToken ct, BRIDATOEntiteCompteNetEntreprise compte, Action<Exception> gererException)
        {
            // The same token goes to both workflow objects and to every web request made from the
            // callbacks, so one cancellation stops both the workflow loops and the HTTP calls.
            cancellationToken = ct;

            // The last CompteNE argument is true when every bit of IndependantNonAgricole is set
            // in the account's Regime flags. It stays true when Regime also carries other flags.
            jeton = new ConnexionNetEntreprises(new CompteNE(
                compte.Siret,
                compte.Nom,
                compte.Prenom,
                compte.MotDePasse,
                compte.ServeurDeTest,
                (compte.Regime & EnumDeclarationRegime.IndependantNonAgricole) == EnumDeclarationRegime.IndependantNonAgricole));

            // The type arguments are, in order, the deposit report, one return (CRM) and a group
            // of returns. The callbacks are positional: the first three handle a deposit and the
            // rest list, describe and download returns. Reordering them would bind the wrong
            // delegate.
            envoiReceptionDSN =
                new PE.Dsn.EnvoiReceptionDSN<DsnBilanV02R03.rapport, retoursFluxRetour, retoursFlux>(
                    cnxDia,
                    metierGedDsn,
                    ct,
                    gererException,
                    DeposerFichierDSN,
                    ValiderRetourDepotDSN,
                    TraiterErreurDepotDSN,

                    CreerCriteresDepotDSN,
                    RecupererListeGroupeCRM,
                    RecupererListeGroupeCrmParIdFlux,
                    RecupererListeCRM,
                    LireIdFluxGroupeCrm,
                    CreerCriteresCrm,
                    CreerFichierCRM);

            // The type arguments are a single sheet and a declarant group of sheets. The callbacks
            // list groups, open a group into its sheets, build sheet criteria, download the XML
            // and PDF, and match a group to a folder.
            receptionFicheParametrageOC =
                new PE.FicheParametrageOC.ReceptionFicheParametrageOC<fichesDeclarantFiche, fichesDeclarant>(
                    cnxDia,
                    metierGedDsn,
                    ct,
                    gererException,
                    
                    RecupererGroupesFicheParam,
                    RecupererFichesParam,
                    CreerCriteresFicheParam,
                    CreerXmlFicheParam,
                    CreerPdfFicheParam,

                    EstLieAuDossierFicheParam);
        }

        /// <summary>
        /// Built once from the account and passed to every WebServiceNE call, so all requests from
        /// this instance authenticate with the same account.
        /// </summary>
        private readonly ConnexionNetEntreprises jeton;
        private readonly WebServiceNE wsNE = new WebServiceNE();
        public EnumWebServices WebService { get { return EnumWebServices.NetEntrepriseWS; } }

        private readonly CancellationToken cancellationToken;
        private readonly PE.Dsn.EnvoiReceptionDSN<DsnBilanV02R03.rapport, retoursFluxRetour, retoursFlux>
            envoiReceptionDSN;

        private readonly PE.FicheParametrageOC.ReceptionFicheParametrageOC<fichesDeclarantFiche, fichesDeclarant>
            receptionFicheParametrageOC;

        #region Envoi DSN

        /// <summary>
        /// Returns the flux id and the registration date, falling back to DateTime.MinValue when
        /// the report has none, plus the tag marking the deposit as made on Net-Entreprises.
        /// </summary>
        private (string, DateTime, CritereRalleVoGed.ServiceDepot.Valeurs) CreerCriteresDepotDSN(
            DsnBilanV02R03.rapport retour)
            => (retour.IdFlux, retour.DateEnregistrement ?? DateTime.MinValue,
                CritereRalleVoGed.ServiceDepot.Valeurs.NetEntreprise);


        /// <summary>
        /// The task from the web service is returned as is, so any failure of the upload reaches
        /// the workflow through that task.
        /// </summary>
        private Task<DsnBilanV02R03.rapport> DeposerFichierDSN(string nomFichier)
            => wsNE.DeposerDSNAsync(jeton, nomFichier, cancellationToken);

        /// <summary>
        /// Turns a deposit report into an EtatDepotDeclaration with two texts: a detailed trace
        /// message and a short message for the user. A null report gives Erreur.
        /// </summary>
        private EtatDepotDeclaration ValiderRetourDepotDSN(DsnBilanV02R03.rapport retour, out string messageTrace, out string messageUtilisateur)
        {
            if (retour == null)
            {
                messageTrace = "Réponse de dépôt Net-Entreprises nulle";
                messageUtilisateur = "Echec de dépôt sur Net-Entreprises";
                return EtatDepotDeclaration.Erreur;
            }
            else
            {
                switch (retour.Envoi.envoi_bilan.envoi_etat)
                {
                    // ACK is a clean acceptance, with no anomaly detail to read.
                    case DsnBilanV02R03.envoi_etat_type.ACK:
                        messageUtilisateur = "Fichier déposé sur Net-Entreprises";
                        messageTrace = "Fichier déposé sur Net-Entreprises";
                        return EtatDepotDeclaration.Accepte;

                    case DsnBilanV02R03.envoi_etat_type.KO:
                        messageUtilisateur = "Fichier refusé par Net-Entreprises";
                        try
                        {
                            // Writes each anomaly as "code - category - message", using "inconnu"
                            // when no category is specified, and joins them with " | ". Two
                            // anomalies give "c1 - cat - m1 | c2 - inconnu - m2". A missing or
                            // empty anomaly list makes Select or Aggregate throw, which leads to
                            // the fallback message.
                            messageTrace = "Fichier refusé par Net-Entreprises : " +
                                retour.Envoi.envoi_anomalie.Select(
                                    a => a.description.code + " - " +
                                    (a.description.categorieSpecified ? a.description.categorie.ToString() : "inconnu") +
                                    " - " + a.description.message.Replace(" ", " ")
                                ).Aggregate((a, b) => a + " | " + b);
                        }
                        catch
                        {
                            messageTrace = "\"Fichier refusé par Net-Entreprises (Echec de lecture du détail des anomalies)";
                        }
                        return EtatDepotDeclaration.Refuse;

                    // NOK carries non-blocking anomalies. The detail is kept in the trace, but the
                    // deposit still counts as Accepte.
                    case DsnBilanV02R03.envoi_etat_type.NOK:
                        messageUtilisateur = "Fichier déposé sur Net-Entreprises (anomalies non blocantes)";
                        try
                        {
                            messageTrace = "Fichier déposé sur Net-Entreprises : " +
                                retour.Envoi.envoi_anomalie.Select(
                                    a => a.description.code + " - " +
                                    (a.description.categorieSpecified ? a.description.categorie.ToString() : "inconnu") +
                                    " - " + a.description.message.Replace(" ", " ")
                                ).Aggregate((a, b) => a + " | " + b);
                        }
                        catch
                        {
                            messageTrace = "Fichier déposé sur Net-Entreprises (Echec de lecture du détail des anomalies)";
                        }
                        return EtatDepotDeclaration.Accepte;

                    // Any other state is treated as an error, and its enum name is added to the
                    // user message.
                    default:
                        messageUtilisateur = string.Format("Echec de validation du dépot sur Net-Entreprises ({0})",
                            retour.Envoi.envoi_bilan.envoi_etat);
                        messageTrace = "Echec de validation du dépot sur  Net-Entreprises";
                        return EtatDepotDeclaration.Erreur;
                }
            }
        }

        /// <summary>
        /// Only a user message is produced. For an ErreurHttp the wording depends on the status
        /// code, and the numeric code is appended, so a 401 reads "Erreur d'authentification sur
        /// Net-Entreprises (401)". Any other exception gets a generic deposit failure text.
        /// </summary>
        private void TraiterErreurDepotDSN(Exception ex, out string messageUtilisateur)
        {
            // Pour la gestion des erreurs HTTP, Net-Entreprises ne retourne que le code http sans nom d'erreur
            // on fait donc la synthèse ici
            if (ex is ErreurHttp httpEx)
            {
                
                // Only 401 and 403 get specific wording. Every other status falls to the default
                // text that still shows the code.
                switch (httpEx.StatusCode)
                {
                    case HttpStatusCode.Unauthorized: // idfentrep ou mdp ou editeur incorrect
                        messageUtilisateur = string.Format(
                            "Erreur d'authentification sur Net-Entreprises ({0})", (int)httpEx.StatusCode);
                        break;

                    case HttpStatusCode.Forbidden: // bloqué
                        messageUtilisateur = string.Format(
                            "Compte temporairement bloqué par Net-Entreprises à cause de plusieurs tentatives d’authentification infructueuses ({0})",
                            (int)httpEx.StatusCode);
                        break;

                    default: // toute autre
                        messageUtilisateur = string.Format(
                            "Echec de dépôt de la DSN sur Net-Entreprises ({0})", (int)httpEx.StatusCode);
                        break;
                }
            }
            else
                messageUtilisateur = "Echec de dépôt de la DSN sur Net-Entreprises";
        }

        /// <summary>
        /// Lists return groups between two dates. The dates are converted to DateSeule, and a null
        /// end date is passed as null. A faulted request is rethrown from the continuation, so
        /// awaiting it surfaces the request's AggregateException. Otherwise the flux list of the
        /// response is returned.
        /// </summary>
        private async Task<IEnumerable<retoursFlux>> RecupererListeGroupeCRM(DateTime dateD, DateTime? dateF)
        {
            return await this.wsNE.RechercherCrmsDsnAsync(this.jeton, (DateSeule)dateD,
                dateF != null ? (DateSeule?)(DateSeule)dateF.Value : null, this.cancellationToken)
                .ContinueWith(a =>
                {
                    if (a.Exception != null)
                        throw a.Exception;
                    else 
                        return a.Result.flux;
                }, this.cancellationToken);
        }


        /// <summary>
        /// Same retrieval and error handling as the date search, limited to the groups of one flux
        /// id.
        /// </summary>
        private async Task<IEnumerable<retoursFlux>> RecupererListeGroupeCrmParIdFlux(string idFlux)
        {
            return await this.wsNE.RechercherCrmsDsnAsync(this.jeton, idFlux, this.cancellationToken)
                .ContinueWith(a =>
                {
                    if (a.Exception != null)
                        throw a.Exception;
                    else
                        return a.Result.flux;
                }, this.cancellationToken);
        }

        // Lecture de la liste des CRM dans le flux
        private async Task<IEnumerable<retoursFluxRetour>> RecupererListeCRM(retoursFlux flux)
            => flux.retour;

        // Lecture de l'id du Groupe CRM
        private string LireIdFluxGroupeCrm(retoursFlux groupeCrm)
            => groupeCrm.id.ToString();

        /// <summary>
        /// Maps the CRM status text to a Statut value by matching the enum descriptions. Both dates
        /// are parsed as ISO strings, and a blank string gives null. The tuple order is status,
        /// ops, delegataire, nature, publication (V2) date, production (V1) date.
        /// </summary>
        private async Task<(CritereRalleVoGed.Statut.Valeurs, string, string, string, DateTime?, DateTime?)> CreerCriteresCrm(retoursFluxRetour crm)
        {
            var statutValeur = BRIDATOEnum.TrouverValeurDepuisDescription<CritereRalleVoGed.Statut.Valeurs>(
                crm.statut);

            var ops = crm.ops;
            var delegataire = crm.delegataire;
            var nature = crm.nature;

            var datePubV2 = string.IsNullOrWhiteSpace(crm.publication) ? null
                    : (DateTime?)BRIDATODate.DateChaineVersDateTime(crm.publication, BRIDATODate.Format.ISO);

            var datePubV1 = string.IsNullOrWhiteSpace(crm.production) ? null
                    : (DateTime?)BRIDATODate.DateChaineVersDateTime(crm.production, BRIDATODate.Format.ISO);

            return (statutValeur, ops, delegataire, nature, datePubV2, datePubV1);
        }

        /// <summary>
        /// Downloads the CRM file when it has a URL. With no URL, or a null CRM, the task completes
        /// with a null FileInfo.
        /// </summary>
        private Task<FileInfo> CreerFichierCRM(retoursFluxRetour crm)
        {
            if (!string.IsNullOrEmpty(crm?.url))
            {
                return wsNE
                    .TelechargerFichierAsync(jeton, crm.url, this.cancellationToken)
                    .ContinueWith(a =>
                    {
                        if (a.Exception != null)
                        {
                            // A failed download becomes a null file only when the formats allowed
                            // for this return nature are AuCombinatoire. Any other failure is
                            // rethrown and faults the returned task.
                            if (RetoursNetEntreprises.FormatsAutorises(crm.NatureRetour) ==
                                FormatTelechargement.AuCombinatoire)
                                // Les cas "au combinatoire" sont traités côté Net-Entrprises, 
                                //  il est normal qu'ils n'aient pas de fichier ici
                                return null;
                            else
                                throw a.Exception;
                        }
                        else
                            return a.Result;
                    }, this.cancellationToken);
            }
            else
                return Task.Factory.StartNew(() => default(FileInfo));
        }

        /// <summary>
        /// Explicit interface members such as this one just forward to the DSN workflow built in
        /// the constructor.
        /// </summary>
        Task<bool> PE.Dsn.IEnvoiReceptionDSN.TraiterEnvois()
            => envoiReceptionDSN.TraiterEnvois();

        Task<bool> PE.Dsn.IEnvoiReceptionDSN.TraiterReceptionsDates(DateTime dateD, DateTime? dateF, IProgress<(int, int, string)> progress)
            => envoiReceptionDSN.TraiterReceptionsDates(dateD, dateF, progress);

        Task<bool> PE.Dsn.IEnvoiReceptionDSN.TraiterReceptionsDsn(int dsnId, IProgress<(int, int, string)> progress)
            => envoiReceptionDSN.TraiterReceptionsDsn(dsnId, progress);
        #endregion

        #region FicheParamOC 

        /// <summary>
        /// Forwards to the parameter-sheet workflow built in the constructor.
        /// </summary>
        Task<bool> PE.FicheParametrageOC.IReceptionFicheParametrageOC.TraiterReceptions()
            => receptionFicheParametrageOC.TraiterReceptions();

        /// <summary>
        /// Searches parameter sheets from today with no end date and returns the declarant groups.
        /// A faulted request is rethrown in the same way as the CRM searches.
        /// </summary>
        private Task<IEnumerable<fichesDeclarant>> RecupererGroupesFicheParam()
        {
            return this.wsNE.RechercherFicheParamAsync(this.jeton, DateSeule.Now,
                  null, this.cancellationToken)
              .ContinueWith<IEnumerable<fichesDeclarant>>(t =>
              {
                  if (t.Exception != null)
                      throw t.Exception;
                  else
                      return t.Result.declarant;
              }, this.cancellationToken);
        }

        /// <summary>
        /// A group belongs to a folder when the first nine characters of both SIRET match, which is
        /// the SIREN. For example, 12345678900011 and 12345678900029 match. A null or shorter SIRET
        /// throws in Substring and is treated as no match.
        /// </summary>
        private bool EstLieAuDossierFicheParam(fichesDeclarant g, BRIDATOEnrAdresse a)
        {
            try
            {
                return string.Compare(g.siret.Substring(0,9), a.sSiret.Substring(0, 9)) == 0;
            }
            catch { return false; }
        }
        
        /// <summary>
        /// With no XML URL the task completes with a null file and no request is made.
        /// </summary>
        private Task<FileInfo> CreerXmlFicheParam(fichesDeclarantFiche f)
        {
            if (string.IsNullOrEmpty(f.urlxml))
                return Task.FromResult(default(FileInfo));
            else
                return this.wsNE.TelechargerFichierAsync(this.jeton, f.urlxml, this.cancellationToken);
        }

        /// <summary>
        /// Same rule as the XML download, for the PDF URL.
        /// </summary>
        private Task<FileInfo> CreerPdfFicheParam(fichesDeclarantFiche f)
        {
            if (string.IsNullOrEmpty(f.urlpdf))
                return Task.FromResult(default(FileInfo));
            else
                return this.wsNE.TelechargerFichierAsync(this.jeton, f.urlpdf, this.cancellationToken);
        }

        /// <summary>
        /// The tuple order the workflow expects is id, publication, production, producteur.
        /// </summary>
        private (string, string, string, string) CreerCriteresFicheParam (fichesDeclarantFiche f)
            => (f.id, f.publication, f.production, f.producteur);

        /// <summary>
        /// The sheets of a group are handed over unchanged, with no filtering.
        /// </summary>
        private IEnumerable<fichesDeclarantFiche> RecupererFichesParam(fichesDeclarant g)
            => g.fiche;


        #endregion
    }
}
