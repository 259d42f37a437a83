/*
 * Sends payroll accounts, journals and entries to an accounting web API and reads back dossier
 * settings, through one HttpClient shared by a v1 and a v2 generated client. Nothing is called in
 * the constructor: the first awaited method runs a lazy two-step UUID handshake that rewrites the
 * HttpClient's default "UUID" header, then fetches the dossier, and every method awaits that same
 * lazy result before its own request so the header is in place. Error bodies carried by
 * ApiException are read like normal responses, "already exists" errors on accounts and journals
 * are ignored, and any other error becomes an AggregateException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using BRIDATO.API;
using BRIDATO.PaieExpert.Metier.LienCompta.Donnees;
using NuGet.Common;

namespace BRIDATO.PaieExpert.Metier.LienCompta.ComptaBRIDATO
{
    /// <summary>
    /// Classe de communication avec la comptabilité BRIDATO.
    /// </summary>
    internal class AlimentationComptaViaApi : IAlimentationCompta
    {
        /// <summary>
        /// Built on the same HttpClient as the handshake, so every call it makes carries whatever
        /// UUID header the lazy factory last set.
        /// </summary>
        private readonly Client clientV1;
        private readonly HttpClient httpClient;

        /// <summary>
        /// Caches the dossier connection and the dossier itself; each public method awaits it
        /// first, which makes the handshake happen before any other request.
        /// </summary>
        private readonly AsyncLazy<(ConnexionUUID, BRIDATOEntiteDossier)> connexionDossier;


        /// <summary>
        /// Constructeur de la couche d'alimentation de la compta.
        /// </summary>
        /// <param name="baseUrl">url de base</param>
        /// <param name="uuid">identifiant unique</param>
        /// <param name="adrCode">Le code client comptabilité</param>
        /// <param name="cancellationToken">Jeton Annulation</param>
        public AlimentationComptaViaApi(string baseUrl, string uuid, string adrCode, CancellationToken cancellationToken)
        {
            // new Uri requires an absolute URL here; the generated clients resolve their relative
            // paths against it.
            this.httpClient = new HttpClient()
            {
                BaseAddress = new Uri(baseUrl)
            };

            this.clientV1 = new Client(httpClient);

            // The factory runs on the first await, not here; it uses the constructor's
            // cancellation token for the second and third steps, not the token passed to later
            // method calls.
            this.connexionDossier = new AsyncLazy<(ConnexionUUID, BRIDATOEntiteDossier)>(async () =>
            {
                // First step: trades the caller's uuid for a session UUID, sent without any UUID
                // header yet.
                var connexionUUIDFirstEtape = await clientV1.UuidAsync(null, new ParametresConnexionUUID
                {
                    UUID = uuid
                });

                // Clear is needed because Add appends another value instead of replacing, which
                // would send two UUID values.
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Add("UUID", connexionUUIDFirstEtape.UUID);

                // Second step: with the session UUID in the header, the v2 client opens the
                // dossier for adrCode and returns a dossier-scoped UUID.
                ConnexionUUID connexionDossierSecondEtape = await new ClientV2(httpClient).DossierAsync(adrCode, cancellationToken);

                httpClient.DefaultRequestHeaders.Clear();
                // From here on, every clientV1 request is sent with the dossier UUID.
                httpClient.DefaultRequestHeaders.Add("UUID", connexionDossierSecondEtape.UUID);
                var reponseDossier = await clientV1.DossierGETAsync(cancellationToken);

                return (connexionDossierSecondEtape, reponseDossier);
            });
        }

        /// <summary>
        /// Méthode pour envoyer un compte comptable à la comptabilité
        /// </summary>
        /// <param name="compte">Le compte comptable</param>
        /// <param name="cancellationToken">Jeton Annulation</param>
        /// <returns>Un retour API</returns>
        public async Task CreerCompteGeneralAsync(RalleVoCompte compte, CancellationToken cancellationToken)
        {
            // Only the side effect of the handshake is needed here; the cached tuple is ignored.
            await connexionDossier;

            RetourCompte retourCompte;
            try
            {
                retourCompte = await clientV1.GenerauxAsync(new BRIDATOEntiteCompteGeneral
                {
                    Code = compte.Code,
                    Lib = compte.Libelle
                }, cancellationToken);
            }
            catch (ApiException<RetourCompte> e)
            {
                // Business errors arrive as an ApiException whose Result is a RetourCompte; taking
                // it as the response lets the error list below decide, while any other exception
                // propagates.
                retourCompte = e.Result;
            }

            // An existing account counts as success, so sending the same account twice is
            // harmless, even if other errors are listed alongside it.
            if (retourCompte.ListeErreurs.Any(e => e.Erreur == BRIDATOEnumErreursCompte.CompteExisteDeja))
            {
                return;
            }

            if (retourCompte.ListeErreurs.Any())
            {
                // Each API error description becomes one inner exception of the
                // AggregateException.
                throw new AggregateException("Echec de création du compte " + compte.Code, retourCompte.ListeErreurs.Select(e => new Exception(e.Description)));
            }
        }

        /// <summary>
        /// Méthode pour envoyer une écriture comptable à la comptabilité
        /// </summary>
        /// <param name="ecriture">L'écriture comptable</param>
        /// <param name="cancellationToken">Jeton Annulation</param>
        /// <returns>Un retour API</returns>
        public async Task CreerEcritureAsync(RalleVoEcriture ecriture, CancellationToken cancellationToken = default)
        {
            await connexionDossier;

            // Each line is mapped by account code only, with an empty piece number on every line.
            var bridatoEntiteEcriture = new BRIDATOEntiteEcriture
            {
                Annee = ecriture.Annee,
                Journal = ecriture.Journal,
                Mois = ecriture.Mois,
                LignesEcriture = new List<BRIDATOEntiteLigneEcriture>(
                    ecriture.Lignes.Select(l => new BRIDATOEntiteLigneEcriture
                    {
                        Compte = l.Compte.Code,
                        Credit = l.Credit,
                        Debit = l.Debit,
                        Jour = l.Jour,
                        Libelle = l.Libelle,
                        NumeroPiece = string.Empty
                    }))
            };

            RetourEcriture retourEcriture;
            try
            {
                retourEcriture = await clientV1.EcritureAsync(String.Empty, bridatoEntiteEcriture, cancellationToken);
            }
            catch (ApiException<RetourEcriture> e)
            {
                // Same handling as for accounts: the error payload is examined below instead of
                // rethrowing.
                retourEcriture = e.Result;
            }

            // A null error list is treated as success.
            if (retourEcriture.ListeErreurs?.Any() == true)
            {
                // Month and year are zero-padded in the message, e.g. month 3 shows as 03.
                throw new AggregateException($"Echec de création de l'écriture {ecriture.Libelle} du journal {ecriture.Journal} - {ecriture.Mois:d2}/{ecriture.Annee:d4}", retourEcriture.ListeErreurs.Select(e => new Exception(e.Description)));
            }
        }

        /// <summary>
        /// Méthode pour envoyer un journal comptable à la comptabilité
        /// </summary>
        /// <param name="journal">Le journal comptable</param>
        /// <param name="cancellationToken">Jeton Annulation</param>
        /// <returns>Un retour API</returns>
        public async Task CreerJournalAsync(RalleVoJournal journal, CancellationToken cancellationToken = default)
        {
            // The type is mapped before awaiting the connection, so an unsupported type fails
            // without any network call.
            BRIDATOEnumJournalNature typeJournalCompta;
            switch (journal.TypeJournal)
            {
                case TypeJournal.OperationsDiverses:
                    typeJournalCompta = BRIDATOEnumJournalNature.OperationDiverse;
                    break;
                case TypeJournal.Tresorerie:
                    typeJournalCompta = BRIDATOEnumJournalNature.Tresorerie;
                    break;
                // Only OperationsDiverses and Tresorerie are accepted; any other TypeJournal
                // throws.
                default:
                    throw new Exception($"Type de journal {journal.TypeJournal} non géré");
            }

            await connexionDossier;

            RetourJournal retourJournal;
            try
            {
                retourJournal = await clientV1.JournalAsync(new BRIDATOEntiteJournal
                {
                    Code = journal.Code,
                    Libelle = journal.Libelle,
                    Nature = typeJournalCompta,
                    TypeDeSaisie = "B" //B = Batch
                }, cancellationToken);
            }
            catch (ApiException<RetourJournal> e)
            {
                retourJournal = e.Result;
            }

            // An existing journal code is accepted silently, like an existing account.
            if (retourJournal.ListeErreurs?.Any(e => e.Erreur == BRIDATOEnumErreursJournal.CodeExisteDeja) == true)
            {
                return;
            }

            if (retourJournal.ListeErreurs?.Any() == true)
            {
                throw new AggregateException("Echec de création du journal " + journal.Code, retourJournal.ListeErreurs.Select(e => new Exception(e.Description)));
            }
        }

        /// <summary>
        /// Méthode pour récupérer le nombre de caractères des compte de la comptabilité
        /// </summary>
        /// <param name="cancellationToken">Jeton Annulation</param>
        /// <returns>la longueur du compte de la comptabilité</returns>
        public async Task<int> GetLongueurDeCompteAsync(CancellationToken cancellationToken)
        {
            // The dossier comes from the cached handshake, so repeated calls make no further
            // request.
            var (_, dossier) = await connexionDossier;
            return dossier.LongueurComptes;
        }

        /// <summary>
        /// Récupère tous les journaux comptables de cette comptabilité
        /// </summary>
        /// <param name="cancellationToken">Jeton d'abondant optionnel</param>
        /// <returns>un énuméré</returns>
        public async Task<IEnumerable<IACDComptaJournal>> GetJournauxAsync(CancellationToken cancellationToken)
        {
            await connexionDossier;
            // Returns the API's journal list as received, after the connection is established.
            return await clientV1.JournalAllAsync(cancellationToken);
        }
    }
}
