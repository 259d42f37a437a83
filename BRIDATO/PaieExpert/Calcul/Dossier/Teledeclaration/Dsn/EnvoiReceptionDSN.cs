/*
 * Deposits the DSN files waiting in the GED on a portal and stores the portal's returns (CRM) in
 * the GED; every portal-specific step is a delegate given to the constructor. TraiterEnvois copies
 * each pending document to a temporary file, deposits it and validates the reply. It then writes
 * the deposit state and the flow criteria on the document and updates the DSN supervision.
 * TraiterReceptionsDates and TraiterReceptionsDsn differ only in how they list groups of returns;
 * both hand them to TraiterGroupes, which stores each new return. The ID_FLUX criterion written at
 * deposit is what lets a return find its DSN later, so a DSN must be deposited before its returns
 * can be linked to it.
 */
using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Metier;
using BRIDATO.DiaClient.Metier.RalleVo.GED;
using BRIDATO.Diagnostics;
using BRIDATO.PaieExpert.Metier;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Teledeclaration.Dsn
{
	/// <summary>
	/// Envoi des DSN et réception de leurs retours, quel que soit le portail : les fichiers DSN en attente dans la GED sont
	/// déposés un à un et leur état de dépôt est noté (sur le document et dans la supervision des DSN) ; les retours (CRM)
	/// listés par le portail sont téléchargés et rangés dans la GED. Tout ce qui dépend du portail est donné par les délégués.
	/// </summary>
	/// <typeparam name="TDepot">Réponse du portail à un dépôt</typeparam>
	/// <typeparam name="TCrm">Un retour</typeparam>
	/// <typeparam name="TGroupeCrm">Les retours d'un dépôt</typeparam>
	internal class EnvoiReceptionDSN<TDepot, TCrm, TGroupeCrm> : IEnvoiReceptionDSN
	{
		/// <summary>
		/// Receives the full path of the temporary copy, which is deleted once the call ends,
		/// whether it succeeds or throws.
		/// </summary>
		public delegate Task<TDepot> Deposer(string nomFichier);
		/// <summary>
		/// Any state other than Erreur leads TraiterEnvois to write the flow criteria; the trace
		/// message goes to the dossier trace and the user message to the DSN supervision.
		/// </summary>
		public delegate EtatDepotDeclaration ValiderDepot(TDepot retour, out string messageTrace, out string messageUtilisateur);
		/// <summary>
		/// Called only when the deposit, the validation or the writing of the flow criteria throws;
		/// it must set the user message, which also opens the trace message.
		/// </summary>
		public delegate void TraiterErreurDepot(Exception ex, out string messageUtilisateur);
		/// <summary>
		/// Returns the flow id (null is stored as an empty string), the deposit date and the
		/// deposit service.
		/// </summary>
		public delegate (string, DateTime, CritereRalleVoGed.ServiceDepot.Valeurs) CreerCriteresDepot(TDepot retour);
		public delegate Task<IEnumerable<TGroupeCrm>> RecupererListeGroupeCrmParDate(DateTime dateD, DateTime? dateF);
		public delegate Task<IEnumerable<TGroupeCrm>> RecupererListeGroupeCrmParIdFlux(string idFlux);
		public delegate Task<IEnumerable<TCrm>> RecupererListeCrm(TGroupeCrm groupeCrm);
		public delegate string LireIdFluxGroupeCrm(TGroupeCrm groupeCrm);
		/// <summary>
		/// The tuple is status, OPS, delegataire, nature, publication date, production date, in the
		/// order TraiterGroupes deconstructs it.
		/// </summary>
		public delegate Task<(CritereRalleVoGed.Statut.Valeurs, string, string, string, DateTime?, DateTime?)> CreerCriteresCrm(TCrm crm);
		/// <summary>
		/// May return null, in which case the return is skipped and nothing is stored.
		/// </summary>
		public delegate Task<FileInfo> CreerFichierCRM(TCrm crm);

		/// <summary>
		/// Critères des documents : ceux du dépôt sur la DSN déposée, ceux du retour sur le CRM.
		/// </summary>
		internal const string CritereDsn = "DSN_ID", CritereEtatDepot = "ETAT_DEPOT", CritereIdFlux = "ID_FLUX", CritereDateDepot = "DATE_DEPOT",
			CritereOps = "OPS", CritereDelegataire = "DELEGATAIRE", CritereNature = "NATURE", CritereDatePublication = "DATE_PUBL", CritereDateProduction = "DATE_PROD";

		private readonly BRIDATOBddDiaClientCnx cnxDia;
		private readonly BRIDATOMetierGedTeledeclarationDsn metierGedDsn;
		private readonly BRIDATOMetierGed metierGed;
		private readonly CancellationToken cancellationToken;
		private readonly Action<Exception> gererException;
		private readonly Deposer deposer;
		private readonly ValiderDepot validerDepot;
		private readonly TraiterErreurDepot traiterErreurDepot;
		private readonly CreerCriteresDepot creerCriteresDepot;
		private readonly RecupererListeGroupeCrmParDate recupererListeGroupeCrmParDate;
		private readonly RecupererListeGroupeCrmParIdFlux recupererListeGroupeCrmParIdFlux;
		private readonly RecupererListeCrm recupererListeCrm;
		private readonly LireIdFluxGroupeCrm lireIdFluxGroupeCrm;
		private readonly CreerCriteresCrm creerCriteresCrm;
		private readonly CreerFichierCRM creerFichierCrm;

		public EnvoiReceptionDSN(BRIDATOBddDiaClientCnx cnxDia, BRIDATOMetierGedTeledeclarationDsn metierGedDsn, CancellationToken ct, Action<Exception> gererException,
			Deposer deposer, ValiderDepot validerDepot, TraiterErreurDepot traiterErreurDepot, CreerCriteresDepot creerCriteresDepot,
			RecupererListeGroupeCrmParDate recupererListeGroupeCrmParDate, RecupererListeGroupeCrmParIdFlux recupererListeGroupeCrmParIdFlux,
			RecupererListeCrm recupererListeCrm, LireIdFluxGroupeCrm lireIdFluxGroupeCrm, CreerCriteresCrm creerCriteresCrm, CreerFichierCRM creerFichierCrm)
		{
			this.cnxDia = cnxDia;
			this.metierGedDsn = metierGedDsn;
			this.metierGed = new BRIDATOMetierGed(cnxDia);
			this.cancellationToken = ct;
			// Sans gestionnaire, une erreur arrête le traitement.
			this.gererException = gererException ?? (e => throw e);
			this.deposer = deposer;
			this.validerDepot = validerDepot;
			this.traiterErreurDepot = traiterErreurDepot;
			this.creerCriteresDepot = creerCriteresDepot;
			this.recupererListeGroupeCrmParDate = recupererListeGroupeCrmParDate;
			this.recupererListeGroupeCrmParIdFlux = recupererListeGroupeCrmParIdFlux;
			this.recupererListeCrm = recupererListeCrm;
			this.lireIdFluxGroupeCrm = lireIdFluxGroupeCrm;
			this.creerCriteresCrm = creerCriteresCrm;
			this.creerFichierCrm = creerFichierCrm;
		}

		/// <summary>
		/// Grouping by code and keeping the last value means a document with the same criterion
		/// twice gives one entry instead of a duplicate-key exception; for example ETAT_DEPOT "3"
		/// then "1" gives "1".
		/// </summary>
		private static Dictionary<string, string> Criteres(BRIDATOEnrDoc_arbo_adr doc)
			=> doc.criteres.GroupBy(c => c.sCodeCritere).ToDictionary(g => g.Key, g => g.Last().sValeur);

		/// <summary>
		/// Dépose les DSN en attente (jamais déposées, ou dont le dépôt a échoué). Faux si un dépôt a échoué.
		/// </summary>
		public async Task<bool> TraiterEnvois()
		{
			var resultat = true;
			// Keeps documents with no ETAT_DEPOT criterion, or whose value is Erreur written as an
			// integer; documents in any other recorded state are not sent again.
			var aDeposer = metierGedDsn.GetDsnADeposer(cnxDia.iAdrIdEnCours, new BRIDATOGedFiltre { Criteres = true })
				.Where(doc => !Criteres(doc).TryGetValue(CritereEtatDepot, out var etat) || etat == ((int)EtatDepotDeclaration.Erreur).ToString())
				.ToList();
			foreach (var doc in aDeposer)
			{
				// Cancelling returns false even when every earlier deposit succeeded; the
				// remaining documents keep their criteria and stay pending.
				if (cancellationToken.IsCancellationRequested)
					return false;

				Criteres(doc).TryGetValue(CritereDsn, out var sIdDsn);
				// A missing or non-numeric DSN_ID leaves idDsn at 0, which skips the supervision
				// update but not the GED state.
				int.TryParse(sIdDsn, out var idDsn);
				EtatDepotDeclaration etat;
				string messageTrace, messageUtilisateur;
				// Declared outside the try so the finally block can delete the temporary copy even
				// when the deposit throws.
				FileInfo fichier = null;
				try
				{
					fichier = metierGed.recupereDocument(doc.idId, true, false, true);
					var retour = await deposer(fichier.FullName);
					etat = validerDepot(retour, out messageTrace, out messageUtilisateur);
					// The flow criteria are written only for a non-Erreur state, so a failed
					// deposit adds no ID_FLUX and gives no return to receive.
					if (etat != EtatDepotDeclaration.Erreur)
					{
						var (idFlux, dateDepot, service) = creerCriteresDepot(retour);
						metierGed.affecteCritere(new[] { doc.idId }, CritereIdFlux, idFlux ?? "");
						metierGed.affecteCritere(new[] { doc.idId }, CritereDateDepot, dateDepot.ToString("yyyyMMddHHmmss"));
						metierGed.affecteCritere(new[] { doc.idId }, CritereRalleVoGed.ServiceDepot.Code, ((int)service).ToString());
					}
				}
				catch (Exception e)
				{
					// An AggregateException is unwrapped so the delegate sees the underlying
					// cause; the trace message still uses the outer exception's Message.
					traiterErreurDepot(e is AggregateException a ? a.GetBaseException() : e, out messageUtilisateur);
					messageTrace = messageUtilisateur + " : " + e.Message;
					etat = EtatDepotDeclaration.Erreur;
				}
				finally
				{
					fichier?.Delete();
				}

				// The state is written on every path, exceptions included, so a failed document
				// matches the Erreur filter on the next TraiterEnvois call and is retried.
				metierGed.affecteCritere(new[] { doc.idId }, CritereEtatDepot, ((int)etat).ToString());
				BridatoTraceDossier.TraceInformation($"Dépôt de la DSN {idDsn} ({doc.oDocument?.sNom}) : {messageTrace}", cnxDia.adresseEnCours);
				if (idDsn != 0)
				{
					var metierPaieDsn = new BRIDATOMetierPaieDsn(cnxDia);
					// Every state other than Accepte and Refuse, Erreur included, is recorded as a
					// sending error.
					switch (etat)
					{
						case EtatDepotDeclaration.Accepte:
							metierPaieDsn.MajEtatDsnEnvoyee(idDsn, messageUtilisateur);
							break;
						case EtatDepotDeclaration.Refuse:
							metierPaieDsn.MajEtatDsnRefusee(idDsn, messageUtilisateur);
							break;
						default:
							metierPaieDsn.MajEtatDsnErreurEnvoi(idDsn, messageUtilisateur);
							break;
					}
				}
				// One failure makes the result false, but the loop goes on with the other
				// documents.
				resultat &= etat != EtatDepotDeclaration.Erreur;
			}
			return resultat;
		}

		/// <summary>
		/// Reçoit les retours produits entre deux dates.
		/// </summary>
		public async Task<bool> TraiterReceptionsDates(DateTime dateD, DateTime? dateF, IProgress<(int position, int max, string libelle)> progress)
		{
			IEnumerable<TGroupeCrm> groupes;
			try
			{
				// On failure a wrapped exception goes to gererException and the method returns
				// false; if no handler was given, the exception is rethrown instead.
				groupes = await recupererListeGroupeCrmParDate(dateD, dateF);
			}
			catch (Exception e)
			{
				gererException(new Exception("Echec de la récupération de la liste des retours DSN : " + e.GetBaseException().Message, e));
				return false;
			}
			return await TraiterGroupes(groupes, progress);
		}

		/// <summary>
		/// Reçoit les retours d'une DSN déposée. Faux quand elle n'a pas été déposée.
		/// </summary>
		public async Task<bool> TraiterReceptionsDsn(int dsnId, IProgress<(int position, int max, string libelle)> progress)
		{
			// The flow ids come from the GED documents carrying this DSN_ID; a DSN deposited
			// several times can carry several distinct ids, and each one is queried.
			var idsFlux = metierGedDsn.GetDsnADeposer(cnxDia.iAdrIdEnCours, metierGedDsn.ObtenirFiltreParCritere(CritereDsn, dsnId.ToString()))
				.Select(doc => Criteres(doc).TryGetValue(CritereIdFlux, out var idFlux) ? idFlux : null)
				.Where(idFlux => !string.IsNullOrEmpty(idFlux))
				.Distinct()
				.ToList();
			if (!idsFlux.Any())
			{
				BridatoTraceDossier.TraceInformation($"DSN {dsnId} non déposée : aucun retour à récupérer", cnxDia.adresseEnCours);
				return false;
			}
			var groupes = new List<TGroupeCrm>();
			try
			{
				foreach (var idFlux in idsFlux)
					groupes.AddRange(await recupererListeGroupeCrmParIdFlux(idFlux) ?? Enumerable.Empty<TGroupeCrm>());
			}
			catch (Exception e)
			{
				// A failure on any flow id also drops the groups already fetched for the other
				// ids.
				gererException(new Exception("Echec de la récupération de la liste des retours de la DSN : " + e.GetBaseException().Message, e));
				return false;
			}
			return await TraiterGroupes(groupes, progress);
		}

		/// <summary>
		/// Range en GED chaque retour des groupes qui n'y est pas déjà, rattaché à la DSN déposée dont il est le retour.
		/// </summary>
		private async Task<bool> TraiterGroupes(IEnumerable<TGroupeCrm> groupes, IProgress<(int position, int max, string libelle)> progress)
		{
			var resultat = true;
			// A null sequence counts as empty; the list is built once so that its Count can feed
			// the progress reports.
			var liste = (groupes ?? Enumerable.Empty<TGroupeCrm>()).ToList();
			// The criteria of all DSN documents are loaded once, before the loop, and searched by
			// flow id for each group.
			var dsnDeposees = metierGedDsn.GetDsnADeposer(cnxDia.iAdrIdEnCours, new BRIDATOGedFiltre { Criteres = true }).Select(Criteres).ToList();
			for (int i = 0; i < liste.Count; i++)
			{
				if (cancellationToken.IsCancellationRequested)
					return false;
				try
				{
					var idFlux = lireIdFluxGroupeCrm(liste[i]);
					// The position reported is the zero-based index of the group about to be
					// processed; the final report at the end gives count out of count.
					progress?.Report((i, liste.Count, idFlux));
					// The first document with the same ID_FLUX and a DSN_ID gives the DSN; when
					// there is none, the return is stored without DSN_ID.
					var idDsn = dsnDeposees.FirstOrDefault(c => c.TryGetValue(CritereIdFlux, out var f) && f == idFlux && c.ContainsKey(CritereDsn))?[CritereDsn];
					// Returns already stored for this flow are read once per group; the list grows
					// as returns are stored, so duplicates within the same group are skipped too.
					var dejaRecus = metierGedDsn.RecupererRapportsCrm(CritereIdFlux, new[] { idFlux }, cnxDia.iAdrIdEnCours).Select(Criteres).ToList();

					foreach (var crm in await recupererListeCrm(liste[i]) ?? Enumerable.Empty<TCrm>())
					{
						if (cancellationToken.IsCancellationRequested)
							return false;
						var (statut, ops, delegataire, nature, datePublication, dateProduction) = await creerCriteresCrm(crm);
						var criteres = new Dictionary<string, string>
						{
							{ CritereIdFlux, idFlux },
							{ CritereRalleVoGed.Statut.Code, ((int)statut).ToString() },
							{ CritereOps, ops ?? "" },
							{ CritereDelegataire, delegataire ?? "" },
							{ CritereNature, nature ?? "" },
							{ CritereDatePublication, datePublication?.ToString("yyyyMMddHHmmss") ?? "" },
							{ CritereDateProduction, dateProduction?.ToString("yyyyMMddHHmmss") ?? "" }
						};
						if (idDsn != null)
							criteres[CritereDsn] = idDsn;
						// Un retour déjà rangé (même nature, organisme et dates) n'est pas repris.
						if (dejaRecus.Any(c => new[] { CritereNature, CritereOps, CritereDatePublication, CritereDateProduction }.All(k => c.TryGetValue(k, out var v) && v == criteres[k])))
							continue;

						var fichier = await creerFichierCrm(crm);
						if (fichier == null)
							continue;
						try
						{
							// The temporary file is deleted even when storing throws; the
							// exception then reaches the group's catch block, which abandons the
							// rest of that group.
							metierGedDsn.AjouterRapportCrm(fichier, criteres, cnxDia.iAdrIdEnCours);
							dejaRecus.Add(criteres);
							BridatoTraceDossier.TraceInformation($"Retour DSN (flux {idFlux}, nature {nature}) rangé en GED", cnxDia.adresseEnCours);
						}
						finally
						{
							fichier.Delete();
						}
					}
				}
				catch (Exception e)
				{
					// A failing group makes the result false and goes to the handler; the next
					// group is then processed unless the handler throws.
					resultat = false;
					gererException(new Exception("Echec lors de la réception d'un retour DSN : " + e.GetBaseException().Message, e));
				}
			}
			progress?.Report((liste.Count, liste.Count, ""));
			return resultat;
		}
	}
}
