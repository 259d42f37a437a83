using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Metier;
using BRIDATO.Diagnostics;
using BRIDATO.PaieExpert.Calcul;
using BRIDATO.PaieExpert.Calcul.Dossier;
using BRIDATO.PaieExpert.Calcul.Dossier.Bulletin;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace RalleVo.WindowsService
{
	/// <summary>
	/// Serveur de calcul : lit ses réglages, ouvre la session, puis scrute la file d'attente du
	/// superviseur et signale les dossiers à traiter, jusqu'à l'arrêt (Ctrl+C ou SIGTERM).
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
			ParametresServeur parametres = ParametresServeur.Lire(Path.Combine(AppContext.BaseDirectory, "RalleVo.WindowsService.ini"));
			Bridato.UtilsDivers.GestionFichierMemoire.Repertoire = Directory.CreateDirectory(parametres.RepertoireFichiersMemoire).FullName;
			// Portails de télédéclaration : les adresses des réglages, à défaut celles du code.
			if (!string.IsNullOrEmpty(parametres.NetEntreprises))
				Bridato.UtilsDivers.Teledeclaration.NetEntreprises.WebServiceNE.UtiliserServeur(parametres.NetEntreprises);
			if (!string.IsNullOrEmpty(parametres.JeDeclare))
				Bridato.UtilsDivers.JeDeclare.CommunicationV2Client.Adresse = parametres.JeDeclare;
			if (!string.IsNullOrEmpty(parametres.OutilControleDsn))
				BridatoDsn.Metier.MetierDsn.OutilControle = parametres.OutilControleDsn;

			Trace.Listeners.Add(new ConsoleTraceListener());
			Trace.Listeners.Add(new TextWriterTraceListener(parametres.FichierLog));
			Trace.AutoFlush = true;

			// Not disposed: a signal may still reach its handler while the program ends.
			CancellationTokenSource arret = new CancellationTokenSource();
			Console.CancelKeyPress += (s, e) => { e.Cancel = true; arret.Cancel(); };
			using PosixSignalRegistration sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; arret.Cancel(); });

			BridatoTrace.TraceInformation($"Démarrage du serveur de calcul ({parametres.Hote}:{parametres.Port}, base {parametres.BaseCommune})");
			while (!arret.IsCancellationRequested)
			{
				try
				{
					Scruter(parametres, arret.Token);
				}
				catch (Exception e)
				{
					BridatoTrace.TraceError(e.ToString());
				}
				arret.Token.WaitHandle.WaitOne(TimeSpan.FromSeconds(parametres.IntervalleScrutation));
			}
			BridatoTrace.TraceInformation("Arrêt du serveur de calcul");
			Trace.Flush();
			return 0;
		}

		private static BRIDATOBddDiaClientCnx cnxDia;
		private static BRIDATOMetierPaieSuperviseur superviseur;

		/// <summary>
		/// Un tour de scrutation de la file d'attente. Au premier tour (ou après un tour en erreur),
		/// crée la base commune si elle manque, ouvre la session avec le compte système et
		/// crée ou met à jour la base du superviseur.
		/// </summary>
		private static void Scruter(ParametresServeur parametres, CancellationToken token)
		{
			if (superviseur == null)
			{
				cnxDia?.Dispose();
				BaseCommune.CreerSiAbsente(parametres.Hote, parametres.Port, parametres.Utilisateur, parametres.MotDePasse, parametres.BaseCommune, Path.Combine(AppContext.BaseDirectory, "structures"));
				cnxDia = new BRIDATOBddDiaClientCnx(parametres.Utilisateur, parametres.MotDePasse, parametres.Hote + ":" + parametres.Port, parametres.BaseCommune);
				// Le moteur de paie et les tables communes qu'il reçoit, une fois la session ouverte.
				BRIDATO.PaieExpert.Calcul.Delphi.AppelMoteurPaie.ChargerDll();
				BridatoTrace.TraceInformation($"Moteur de paie chargé ({BRIDATO.PaieExpert.Calcul.Delphi.AppelMoteurPaie.GetCheminDll()})");
				BRIDATO.PaieExpert.Calcul.Cache.CacheCPaieBRIDATO.Precharger(cnxDia);
				BridatoTrace.TraceInformation("Caches des tables communes préchargés");
				superviseur = new BRIDATOMetierPaieSuperviseur(cnxDia);
			}
			BridatoTrace.TraceInformation("Scrutation de la file d'attente");
			try
			{
				foreach (BRIDATOEnrAvancement_dossier avanc in LireFileAttente(cnxDia, superviseur))
				{
					if (token.IsCancellationRequested)
						return;
					BridatoTrace.TraceInformation($"Dossier {cnxDia.adresseEnCours.sCode} (ADR_ID {avanc.idAdr}), période {avanc.sPeriode} :"
						+ $" bulletins à calculer {avanc.bBulletinACalculer}, DSN à calculer {avanc.bDsnACalculer}, DSN à générer {avanc.bDsnAGenerer}");
					TraiterBulletins(cnxDia, avanc, token, parametres.RepertoireTemporaire);
					// Télédéclaration : dépôt des DSN en attente, réception des retours et des fiches de paramétrage OC,
					// puis import des fiches arrivées ; un portail injoignable n'arrête pas les autres dossiers.
					try
					{
						new BRIDATO.PaieExpert.Calcul.Dossier.Teledeclaration.TraitementTeledeclaration(cnxDia, token, (e, info) => BridatoTrace.TraceError(info + " " + e)).Executer(avanc);
						if (avanc.bFicheParamADispo)
							new BRIDATO.PaieExpert.Metier.FicheParamOc.BRIDATOMetierFicheParam(cnxDia).ImporterFicheDepuisGed();
					}
					catch (Exception e)
					{
						BridatoTrace.TraceError($"Télédéclaration du dossier {cnxDia.adresseEnCours.sCode} : {e.GetBaseException().Message}");
					}
				}
			}
			catch
			{
				// La session est rouverte au tour suivant (connexion perdue, serveur redémarré...).
				superviseur = null;
				throw;
			}
		}

		/// <summary>
		/// Pour une ligne de la file : les contrôles de cohérence, puis le calcul des bulletins, le calcul et
		/// la génération (dans le dossier temporaire) des DSN quand la ligne le demande, Executer étant rappelé tant qu'il
		/// rend false (plafond de tours par appel atteint). Une erreur d'un traitement est journalisée avec le code du dossier
		/// et n'arrête pas les suivants.
		/// </summary>
		internal static void TraiterBulletins(BRIDATOBddDiaClientCnx cnxDia, BRIDATOEnrAvancement_dossier avanc, CancellationToken token, string repertoireTemporaire = null)
		{
			string infoTrace = "ADR_CODE = " + cnxDia.adresseEnCours.sCode;
			Traitement.ExceptionAction surErreur = (e, info) => BridatoTrace.TraceError($"{info} : {e}");
			Executer(() => new ControleEtat(cnxDia, token, surErreur), avanc, token, surErreur, infoTrace);
			if (avanc.bBulletinACalculer)
				Executer(() => new BoucleCalcul(cnxDia, token, surErreur), avanc, token, surErreur, infoTrace);
			// Calcul des DSN demandées (AD_DSN_A_CALCULER), à partir des bulletins calculés.
			if (avanc.bDsnACalculer)
				Executer(() => new BRIDATO.PaieExpert.Calcul.Dossier.Dsn.CalculDsn(cnxDia, token, surErreur, 20), avanc, token, surErreur, infoTrace);
			if (avanc.bDsnAGenerer)
				Executer(() => new BRIDATO.PaieExpert.Calcul.Dossier.Dsn.GenerationDsn(cnxDia, token, surErreur, repertoireTemporaire ?? Path.GetTempPath()), avanc, token, surErreur, infoTrace);
		}

		private static void Executer(Func<Traitement> creer, BRIDATOEnrAvancement_dossier avanc, CancellationToken token, Traitement.ExceptionAction surErreur, string infoTrace)
		{
			try
			{
				Traitement traitement = creer();
				BridatoTrace.TraceInformation($"{infoTrace} : début {traitement.LibelleTraitement}");
				while (!traitement.Executer(avanc) && !token.IsCancellationRequested)
				{
				}
				BridatoTrace.TraceInformation($"{infoTrace} : fin {traitement.LibelleTraitement}");
			}
			catch (Exception e)
			{
				surErreur(e, infoTrace);
			}
		}

		/// <summary>
		/// Lignes de la file d'attente (bulletins, puis DSN, une fois chacune) dont le dossier n'est pas
		/// bloqué pour restauration ; le dossier de chaque ligne devient le dossier en cours quand elle
		/// est énumérée. Une ligne dont le dossier est illisible est signalée et passée.
		/// </summary>
		internal static IEnumerable<BRIDATOEnrAvancement_dossier> LireFileAttente(BRIDATOBddDiaClientCnx cnxDia, BRIDATOMetierPaieSuperviseur superviseur)
		{
			IEnumerable<BRIDATOEnrAvancement_dossier> lignes = superviseur.RecupererAvancementDossierBulletinATraiter()
				.Concat(superviseur.RecupererAvancementDossierDSNATraiter())
				.GroupBy(avanc => avanc.idId).Select(groupe => groupe.First());
			foreach (BRIDATOEnrAvancement_dossier avanc in lignes.ToList())
			{
				BRIDATOEnrAdresse adresse;
				bool bloque;
				try
				{
					adresse = cnxDia.SelectionnerAdresse(avanc.idAdr);
					bloque = superviseur.RecupererDossierBloquePourRestauration(adresse.sCode);
				}
				catch (Exception e)
				{
					BridatoTrace.TraceError($"Ligne {avanc.idId} de la file d'attente (ADR_ID {avanc.idAdr}) : {e.Message}");
					continue;
				}
				if (bloque)
				{
					BridatoTrace.TraceInformation($"Dossier {adresse.sCode} bloqué pour restauration : ignoré");
					continue;
				}
				yield return avanc;
			}
		}
	}

	/// <summary>
	/// Réglages du serveur de calcul, lus dans un fichier « cle=valeur » placé à côté du programme.
	/// </summary>
	public class ParametresServeur
	{
		public string Hote = "127.0.0.1";
		public int Port = 3306;
		public string Utilisateur;
		public string MotDePasse;
		public string BaseCommune;
		public string RepertoireFichiersMemoire;
		public string FichierLog = "RalleVo.WindowsService.log";
		public int IntervalleScrutation = 10;
		public string RepertoireTemporaire = Path.GetTempPath();
		public string NetEntreprises;
		public string JeDeclare;
		public string OutilControleDsn;

		public static ParametresServeur Lire(string fichier)
		{
			Dictionary<string, string> valeurs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (string ligne in File.ReadAllLines(fichier))
			{
				int egal = ligne.IndexOf('=');
				if (egal > 0 && !ligne.TrimStart().StartsWith("#"))
				{
					valeurs[ligne.Substring(0, egal).Trim()] = ligne.Substring(egal + 1).Trim();
				}
			}
			string dossier = Path.GetDirectoryName(Path.GetFullPath(fichier));
			ParametresServeur p = new ParametresServeur();
			if (valeurs.TryGetValue("Hote", out string v)) p.Hote = v;
			if (valeurs.TryGetValue("Port", out v)) p.Port = int.Parse(v);
			if (valeurs.TryGetValue("Utilisateur", out v)) p.Utilisateur = v;
			if (valeurs.TryGetValue("MotDePasse", out v)) p.MotDePasse = v;
			if (valeurs.TryGetValue("BaseCommune", out v)) p.BaseCommune = v;
			if (valeurs.TryGetValue("RepertoireFichiersMemoire", out v)) p.RepertoireFichiersMemoire = Path.Combine(dossier, v);
			if (valeurs.TryGetValue("FichierLog", out v)) p.FichierLog = Path.Combine(dossier, v);
			if (valeurs.TryGetValue("IntervalleScrutation", out v)) p.IntervalleScrutation = int.Parse(v);
			if (valeurs.TryGetValue("RepertoireTemporaire", out v)) p.RepertoireTemporaire = Directory.CreateDirectory(Path.Combine(dossier, v)).FullName;
			if (valeurs.TryGetValue("NetEntreprises", out v)) p.NetEntreprises = v;
			if (valeurs.TryGetValue("JeDeclare", out v)) p.JeDeclare = v;
			if (valeurs.TryGetValue("OutilControleDsn", out v)) p.OutilControleDsn = string.Join(" ", v.Split(' ').Select(mot => File.Exists(Path.Combine(dossier, mot)) ? Path.Combine(dossier, mot) : mot));
			return p;
		}
	}
}
