/*
 * Connects the generic DSN send-and-receive workflow in EnvoiReceptionDSN to the JeDéclare web
 * service. The constructor builds the credentials and software identification once, then passes
 * EnvoiReceptionDSN a set of delegates pointing at this class's private methods; the interface
 * methods only forward to that object. A deposit reads a DSN file, base64-encodes it and sends it,
 * after which the response is validated and turned into GED criteria. A reception lists available
 * pieces over a date range and then downloads each piece's acknowledgment, up to five at a time,
 * into temporary files. Every request reuses the same authentification, identification, dossier
 * and cancellation token.
 */
using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Metier;
using BRIDATO.DiaClient.Metier.RalleVo.GED;
using BRIDATO.DiaClient.Metier.Entite;
using BRIDATO.Diagnostics;
using BRIDATO.PaieExpert.Calcul.Dossier.Teledeclaration.Dsn;
using BRIDATO.PaieExpert.Calcul.Dossier.Teledeclaration.JeDeclare;
using Bridato.UtilsDivers.JeDeclare;
using Bridato.UtilsDivers.Teledeclaration;
using Bridato.UtilsDivers.Teledeclaration.JeDeclare;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Teledeclaration
{
    /// <summary>
    /// Fiche paramétrage OC receptions are not supported by this service, so that interface method
    /// reports success without doing anything.
    /// </summary>
    internal class AppelWsJeDeclare : IEnvoiReceptionDSN, BRIDATO.PaieExpert.Calcul.Dossier.Teledeclaration.FicheParametrageOC.IReceptionFicheParametrageOC, IAppelWs
	{
		private readonly CommunicationV2 communicationV2;
		private readonly Authentification authentification;
		private readonly Identification identification;
        private readonly BRIDATOEnrAdresse dossier;
        /// <summary>
        /// Assigned only in the constructor. It is checked and awaited only inside
        /// RecupererListeCRM and is never passed to the web service calls themselves.
        /// </summary>
        private CancellationToken cancellationToken;
        private readonly EnvoiReceptionDSN<DeposeInterchangeResponse1, RetourJDC, ListeDisponibiliteV2Response1> envoiReceptionDSN;

        public AppelWsJeDeclare(BRIDATOBddDiaClientCnx cnxDia, BRIDATOMetierGedTeledeclarationDsn metierGedDsn, CancellationToken ct, BRIDATOEntiteCompteJeDeclare compte, Action<Exception> gererException)
		{
			// Falls back to version 1.0 when there is no entry assembly, so that the
			// identification string can still be built.
			Version version = Assembly.GetEntryAssembly()?.GetName()?.Version ?? new Version(1, 0);

            this.cancellationToken = ct;

			this.communicationV2 = new CommunicationV2Client();

			this.authentification = new Authentification()
			{
				nom = compte.Login,
				motDePasse = compte.MotDePasse
			};

			// Sent unchanged in every request alongside the authentification.
			this.identification = new Identification()
			{
				editeur = "BRIDATO-GROUPE",
				logiciel = "BRIDATO PAIE",
				version = $"{version.Major}.{version.Minor}.{version.Build}.{version.Revision}"
			};

            // Captured once at construction, so all traces from this instance are written against
            // that dossier.
            this.dossier = cnxDia.adresseEnCours;

            // Each delegate must match the signature EnvoiReceptionDSN declares for it. The three
            // type arguments fix the deposit response type, the CRM type and the CRM group type
            // used by all of the methods below.
            this.envoiReceptionDSN = new EnvoiReceptionDSN<DeposeInterchangeResponse1, RetourJDC, ListeDisponibiliteV2Response1>(cnxDia, metierGedDsn, ct, gererException,
                new EnvoiReceptionDSN<DeposeInterchangeResponse1, RetourJDC, ListeDisponibiliteV2Response1>.Deposer(this.DeposerFichierDSN),
                new EnvoiReceptionDSN<DeposeInterchangeResponse1, RetourJDC, ListeDisponibiliteV2Response1>.ValiderDepot(this.ValiderRetourDepotDSN),
                new EnvoiReceptionDSN<DeposeInterchangeResponse1, RetourJDC, ListeDisponibiliteV2Response1>.TraiterErreurDepot(this.TraiterErreurDepotDSN),
                new EnvoiReceptionDSN<DeposeInterchangeResponse1, RetourJDC, ListeDisponibiliteV2Response1>.CreerCriteresDepot(this.CreerCriteresDepotDSN),
                new EnvoiReceptionDSN<DeposeInterchangeResponse1, RetourJDC, ListeDisponibiliteV2Response1>.RecupererListeGroupeCrmParDate(this.RecupererListeGroupeCRM),
                new EnvoiReceptionDSN<DeposeInterchangeResponse1, RetourJDC, ListeDisponibiliteV2Response1>.RecupererListeGroupeCrmParIdFlux(this.RecupererListeGroupeCrmParIdFlux),
                new EnvoiReceptionDSN<DeposeInterchangeResponse1, RetourJDC, ListeDisponibiliteV2Response1>.RecupererListeCrm(this.RecupererListeCRM),
                new EnvoiReceptionDSN<DeposeInterchangeResponse1, RetourJDC, ListeDisponibiliteV2Response1>.LireIdFluxGroupeCrm(this.LireIdFluxGroupeCrm),
                new EnvoiReceptionDSN<DeposeInterchangeResponse1, RetourJDC, ListeDisponibiliteV2Response1>.CreerCriteresCrm(this.CreerCriteresCrm),
                new EnvoiReceptionDSN<DeposeInterchangeResponse1, RetourJDC, ListeDisponibiliteV2Response1>.CreerFichierCRM(this.CreerFichierCRM));
        }

        public EnumWebServices WebService => EnumWebServices.JeDéclare;

        private string EncoderFichier(string cheminFichier)
        {
            // The whole file is loaded into memory. InsertLineBreaks adds a line break every 76
            // characters of base64 output.
            return Convert.ToBase64String(File.ReadAllBytes(cheminFichier), Base64FormattingOptions.InsertLineBreaks);
        }

        Task<bool> IEnvoiReceptionDSN.TraiterEnvois()
        {
            return this.envoiReceptionDSN.TraiterEnvois();
        }

        Task<bool> IEnvoiReceptionDSN.TraiterReceptionsDates(DateTime dateD, DateTime? dateF, IProgress<(int, int, string)> progress)
        {
            return this.envoiReceptionDSN.TraiterReceptionsDates(dateD, dateF, progress);
        }

        Task<bool> IEnvoiReceptionDSN.TraiterReceptionsDsn(int dsnId, IProgress<(int, int, string)> progress)
        {
            return this.envoiReceptionDSN.TraiterReceptionsDsn(dsnId, progress);
        }

        Task<bool> BRIDATO.PaieExpert.Calcul.Dossier.Teledeclaration.FicheParametrageOC.IReceptionFicheParametrageOC.TraiterReceptions()
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Marked async but never awaits, so it completes synchronously. The file was already
        /// written to disk by RecupererListeCRM.
        /// </summary>
        private async Task<FileInfo> CreerFichierCRM(RetourJDC crm)
        {
            return crm.Fichier;
        }

        /// <summary>
        /// Only repackages fields already present on the RetourJDC, with no service call.
        /// </summary>
        private async Task<(CritereRalleVoGed.Statut.Valeurs, string, string, string, DateTime?, DateTime?)> CreerCriteresCrm(RetourJDC crm)
        {
            return (crm.Statut, crm.Ops, crm.Delegataire, crm.Nature, crm.DatePublication, crm.DateProduction);
        }

        /// <summary>
        /// The ADS number acts as the flux identifier of a CRM group.
        /// </summary>
        private string LireIdFluxGroupeCrm(ListeDisponibiliteV2Response1 crm)
        {
            return crm.NumeroADS;
        }

        /// <summary>
        /// A null group or null list gives an empty result, and a group without an ADS number
        /// throws. Each entry is fetched with DemandeAccuseAsync. Results go into a ConcurrentBag,
        /// so their order does not follow the order of the list.
        /// </summary>
        private async Task<IEnumerable<RetourJDC>> RecupererListeCRM(ListeDisponibiliteV2Response1 groupeCRM)
        {
            if (groupeCRM?.ListeDisponibiliteV2Response == null)
            {
                return new RetourJDC[] { };
            }
            if (string.IsNullOrEmpty(groupeCRM.NumeroADS))
            {
                throw new Exception("Numéro d'ADS non renseigné");
            }
            var retourJDCs = new ConcurrentBag<RetourJDC>();

            // Réduction du parallélisme à 5 appels simultanés comme suggéré dans la doc JeDéclare
            using (var semaphore = new SemaphoreSlim(5))
            {
                // Select starts every lambda at once, and the semaphore lets at most five pass at
                // a time. If the token is cancelled during WaitAsync, an
                // OperationCanceledException is thrown and surfaces through WhenAll. In that case
                // Release is not reached, because the try block has not been entered.
                await Task.WhenAll(groupeCRM.ListeDisponibiliteV2Response.liste.Select(async crm => {
                    // Attendre que le sémaphore soit disponible avant de procéder
                    await semaphore.WaitAsync(cancellationToken).ConfigureAwait(false);

                    try
					{
						// Vérifier l'annulation après avoir obtenu le sémaphore
						if (cancellationToken.IsCancellationRequested)
						{
							return;
						}

						// Entries without a number are skipped silently and produce no result.
						if (string.IsNullOrEmpty(crm?.numero))
						{
							return;
						}

						var reponse = await communicationV2.DemandeAccuseAsync(new DemandeAccuseRequest1()
						{
							DemandeAccuseRequest = new DemandeAccuseRequest()
							{
								Authentification = this.authentification,
								Identification = this.identification,
								RequeteDemandePiece = new RequeteDemandePiece()
								{
									numero = crm.numero,
									typePiece = crm.typeDePiece,
									mimeTypeReponse = "text/plain"
								}
							}
						});

						// Vérifier l'annulation après chaque appel important
						if (cancellationToken.IsCancellationRequested || reponse == null)
						{
							return;
						}

						// Only "00" counts as success. Any other code is traced, and only this
						// entry is dropped while the other downloads continue.
						if (reponse.DemandeAccuseResponse?.codeRetour != "00")
						{
							BridatoTraceDossier.TraceError(JDCDemandeAccuseException.GetMessage(reponse.DemandeAccuseResponse?.codeRetour), this.dossier);
							return;
						}

						// Each attachment gets a temp name made of a random name followed by its
						// own file name. For example, "k3j2l1a4.q2x" and "rapport.txt" give
						// "k3j2l1a4.q2xrapport.txt". The first non-null payload in the order below
						// decides how the attachment is saved.
						foreach (var piecesJointe in reponse.DemandeAccuseResponse.ExtrairePiecesJointes())
						{
							var cheminTempFichier = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + piecesJointe.NomFichier);
							if (piecesJointe.Rapport != null)
							{
								// Continuing the example, the name becomes
								// "k3j2l1a4.q2xrapport.xml", while the other kinds keep the
								// attachment's own extension.
								cheminTempFichier = Path.ChangeExtension(cheminTempFichier, "xml");
								piecesJointe.SaveAs(cheminTempFichier);

								retourJDCs.Add(new RetourJDC(groupeCRM.NumeroADS, new FileInfo(cheminTempFichier), piecesJointe.Rapport));
							}
							else if (piecesJointe.EnveloppeAA != null)
							{
								piecesJointe.SaveAs(cheminTempFichier);

								retourJDCs.Add(new RetourJDC(groupeCRM.NumeroADS, new FileInfo(cheminTempFichier), piecesJointe.EnveloppeAA));
							}
							else if (piecesJointe.AvisReceptionSigne != null)
							{
								piecesJointe.SaveAs(cheminTempFichier);

								retourJDCs.Add(new RetourJDC(groupeCRM.NumeroADS, new FileInfo(cheminTempFichier), piecesJointe.AvisReceptionSigne));
							}
							else if (piecesJointe.AvisConformiteSigne != null)
							{
								piecesJointe.SaveAs(cheminTempFichier);

								retourJDCs.Add(new RetourJDC(groupeCRM.NumeroADS, new FileInfo(cheminTempFichier), piecesJointe.AvisConformiteSigne));
							}
							else if (piecesJointe.CrmOc != null)
							{
								piecesJointe.SaveAs(cheminTempFichier);

								retourJDCs.Add(new RetourJDC(groupeCRM.NumeroADS, new FileInfo(cheminTempFichier), piecesJointe.CrmOc));
							}
							else if (piecesJointe.Neores != null)
							{
								piecesJointe.SaveAs(cheminTempFichier);

								retourJDCs.Add(new RetourJDC(groupeCRM.NumeroADS, new FileInfo(cheminTempFichier), piecesJointe.Neores));
							}
							else
							{
								// Unrecognised attachments are only logged, and nothing is written
								// to disk for them.
								BridatoTraceDossier.TraceInformation($"Fichier \"{piecesJointe.NomFichier}\" non reconnu", dossier);
							}
						}
					}
					finally
					{
						// Toujours libérer le sémaphore
						semaphore.Release();
					}
                }));
            }

            // The temp files are not deleted here. They stay referenced through the FileInfo in
            // each RetourJDC.
            return retourJDCs;
        }

        private async Task<IEnumerable<ListeDisponibiliteV2Response1>> RecupererListeGroupeCrmParIdFlux(string idFlux)
        {
            // Because the method is async, the exception is stored in the returned task and is
            // raised when that task is awaited, not when the method is called.
            throw new NotImplementedException("La récupération de CRMS d'une déclaration unique n'est pas possible pour JeDéclare. Utiliser la récupération par date.");
        }

        private async Task<IEnumerable<ListeDisponibiliteV2Response1>> RecupererListeGroupeCRM(DateTime dateD, DateTime? dateF)
        {
            // When dateF is null, the range is the single day dateD. Both bounds are formatted as
            // dd/MM/yyyy.
            var requete = new ListeDisponibiliteV2Request1(new ListeDisponibiliteV2Request()
            {
                Authentification = this.authentification,
                Identification = this.identification,
                RequeteListe = new RequeteListe()
                {
                    typeProcedure = "DSN",
                    dateDebut = $"{dateD:dd/MM/yyyy}",
                    dateFin = $"{dateF ?? dateD:dd/MM/yyyy}",
                    statutPiece = "01",
                    typeDeListe = "97"
                }
            });

            var retour = await communicationV2.ListeDisponibiliteV2Async(requete);

            // Each returned element is a ListeDisponibiliteV2Response1, the same type that
            // RecupererListeCRM and LireIdFluxGroupeCrm take.
            return retour.TrierParADS();
        }

        /// <summary>
        /// Builds the GED criteria from an accepted deposit: the ADS number, the deposit date and
        /// the JeDéclare deposit service.
        /// </summary>
        private (string urssafDotReference, DateTime dateDotationUrssaf, CritereRalleVoGed.ServiceDepot.Valeurs serviceDepot) CreerCriteresDepotDSN(DeposeInterchangeResponse1 retour)
        {
            if (retour?.DeposeInterchangeResponse == null)
            {
                throw new ArgumentNullException(nameof(retour));
            }
            DateTime dateDotationUrssaf;
            try
            {
                // Splits JJ/MM/AAAA into day, month and year. A null date, fewer than three parts,
                // non-numeric text or an impossible day such as 31/02 all end up as the
                // FormatException below, which quotes the raw text.
                var dateDotation = retour.DeposeInterchangeResponse.date.Split('/');
                dateDotationUrssaf = new DateTime(int.Parse(dateDotation[2]), int.Parse(dateDotation[1]), int.Parse(dateDotation[0]));
            }
            catch
            {
                throw new FormatException($"La date de dépôt ({retour.DeposeInterchangeResponse.date}) n'est pas au format attendu (JJ/MM/AAAA)");
            }

            return (retour.DeposeInterchangeResponse.numeroADS, dateDotationUrssaf, CritereRalleVoGed.ServiceDepot.Valeurs.JeDéclare);
        }

        /// <summary>
        /// A null response and any code other than "00" give Erreur. The trace message carries the
        /// raw code, and both messages carry its translation from JDCDepotException.
        /// </summary>
        private EtatDepotDeclaration ValiderRetourDepotDSN(DeposeInterchangeResponse1 retour, out string messageTrace, out string messageUtilisateur)
        {
            if (retour?.DeposeInterchangeResponse == null)
            {
                messageTrace = "Réponse de dépôt JeDéclare nulle";
                messageUtilisateur = "Echec de dépôt sur JeDéclare";
                return EtatDepotDeclaration.Erreur;
            }

            if (retour.DeposeInterchangeResponse.codeRetour == "00")
            {
                messageTrace = $"Fichier déposé sur JeDéclare ({retour.DeposeInterchangeResponse.date})";
                messageUtilisateur = $"Fichier déposé sur JeDéclare";

                return EtatDepotDeclaration.Accepte;
            }
            else
            {
                messageTrace = $"Code erreur du dépôt JeDéclare : {retour.DeposeInterchangeResponse.codeRetour} - {JDCDepotException.GetMessage(retour.DeposeInterchangeResponse.codeRetour)}";
                messageUtilisateur = "Erreur lors du dépôt sur JeDéclare : " + JDCDepotException.GetMessage(retour.DeposeInterchangeResponse.codeRetour);
                return EtatDepotDeclaration.Erreur;
            }
        }

        /// <summary>
        /// The exception is not inspected, so every failure shows the user the same fixed message.
        /// </summary>
        private void TraiterErreurDepotDSN(Exception ex, out string messageUtilisateur)
        {
            messageUtilisateur = "Echec de dépot sur JeDéclare";
        }

        private async Task<DeposeInterchangeResponse1> DeposerFichierDSN(string nomFichierDSN)
        {
            // Reads the file given by nomFichierDSN, so that file must exist when the deposit
            // runs.
            string pieceJointe = EncoderFichier(nomFichierDSN);

            var requete = new DeposeInterchangeRequest()
            {
                Authentification = this.authentification,
                Identification = this.identification,
                Depot = new Depot()
                {
                    sujet = Path.GetFileNameWithoutExtension(nomFichierDSN),
                    typeProcedure = "DSN",
                    pieceJointe = pieceJointe
                }
            };

            return await communicationV2.DeposeInterchangeAsync(new DeposeInterchangeRequest1(requete));
        }
    }
}
