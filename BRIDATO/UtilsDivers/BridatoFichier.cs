using Microsoft.VisualBasic;
using System;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;

namespace Bridato.UtilsDivers
{
	public static class BridatoFichier
	{
		#region Gestion des exécutables

		/// <summary>
		/// Exécute un programme.
		/// </summary>
		/// <param name="prg">Le nom du programme à exécuter.</param>
		/// <param name="args">Les arguments pour le programme.</param>
		/// <param name="repTravail">Le répertoire de travail.</param>
		/// <returns></returns>
		public static int ExecuterAttendre(string prg, string args = "", string repTravail = "")
		{
			// Only a full path to an existing file is accepted; a bare name is not searched in
			// PATH.
			if (!File.Exists(prg))
			{
				throw new ArgumentException($"Fichier \"{prg}\" introuvable.", nameof(prg));
			}

			if (!string.IsNullOrEmpty(repTravail))
			{
				if (!Directory.Exists(repTravail))
				{
					throw new ArgumentException($"Répertoire \"{repTravail}\" introuvable.", nameof(repTravail));
				}
			}

			using (System.Diagnostics.Process vacPrg = new System.Diagnostics.Process())
			{
				vacPrg.StartInfo.FileName = prg;
				vacPrg.StartInfo.Arguments = args;
				vacPrg.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
				// An empty string leaves the working directory to the default of the starting
				// process.
				vacPrg.StartInfo.WorkingDirectory = repTravail;
				vacPrg.Start();
				// Blocks with no timeout until the child process exits.
				vacPrg.WaitForExit();

				return vacPrg.ExitCode;
			}
		}

		#endregion

		#region Gestion de téléchargement

		/// <summary>
		/// Télécharger un fichier.
		/// Si nomFichier vide, il utilise un fichier temporaire, le nom utilisé en fin de méthode.
		/// </summary>
		/// <param name="lienTelechargement">Le lien à utiliser.</param>
		/// <param name="nomFichier">Le fichier que l'on souhaite télécharger en local, mais peut être vide en utilisant un fichier temp.</param>
		public static void TelechargerFichier(string lienTelechargement, ref string nomFichier)
		{
			// GetTempFileName creates an empty file, which the download then overwrites; the
			// caller gets its name back through the ref.
			if (string.IsNullOrEmpty(nomFichier))
			{
				nomFichier = Path.GetTempFileName();
			}

			TelechargerFichier(lienTelechargement, nomFichier);
		}

		/// <summary>
		/// Télécharger un fichier sur internet sur le poste local.
		/// </summary>
		/// <param name="lienTelechargement">Le lien à utiliser.</param>
		/// <param name="nomFichier">Le fichier que l'on souhaite télécharger en local.</param>
		public static void TelechargerFichier(string lienTelechargement, string nomFichier)
		{
			if (string.IsNullOrEmpty(nomFichier))
			{
				throw new ArgumentNullException(nameof(nomFichier), "un nom de fichier doit être renseigné");
			}

			using (WebClient client = new WebClient())
			{
				client.DownloadFile(lienTelechargement, nomFichier);
			}
		}

		/// <summary>
		/// Télécharger un fichier sans renvoyer d'exception en cours d'échec.
		/// </summary>
		/// <param name="lienTelechargement">Le lien à utiliser.</param>
		/// <param name="nomFichier">Le fichier que l'on souhaite télécharger en local.</param>
		public static void TelechargerFichierSansException(string lienTelechargement, ref string nomFichier)
		{
			// Pas de throw si ça plante. C'est fait pour ça !
			try
			{
				TelechargerFichier(lienTelechargement, ref nomFichier);

			}
			catch
			{
				// On failure the caller sees null instead of an exception; a temp file may already
				// have been created.
				nomFichier = null;
			}
		}

		#endregion

		#region Gestion réseaux

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		[Serializable]
		private class PrivateUnc
		{
			[MarshalAs(UnmanagedType.LPStr)]
			public string UniversalName;

			[MarshalAs(UnmanagedType.LPStr)]
			public string ConnectionName;

			[MarshalAs(UnmanagedType.LPStr)]
			public string RemainingPath;
		}

		[DllImport("mpr.dll")]
		[return: MarshalAs(UnmanagedType.U4)]
		private static extern int WNetGetUniversalName(string lpLocalPath, [MarshalAs(UnmanagedType.U4)] int dwInfoLevel, IntPtr lpBuffer, [MarshalAs(UnmanagedType.U4)] ref int lpBufferSize);

		/// <summary>
		/// Renvoie l'UNC du fichier.
		/// </summary>
		/// <param name="nomFichier"></param>
		/// <returns></returns>
		public static string GetUncFileName(string nomFichier)
		{
			try
			{
				// Starts with a 1000-byte buffer; any failure hands back the path unchanged.
				return GetUncFileName(nomFichier, 1000);
			}
			catch
			{
				return nomFichier;
			}
		}

		/// <summary>
		/// Level 2 requests universal-name information. On ERROR_MORE_DATA the API writes the size
		/// it needs into tailleBuffer, and the method retries once with that size.
		/// </summary>
		private static string GetUncFileName(string nomFichier, int tailleBuffer, bool tailleBufferModifiable = true)
		{
			IntPtr bufferPtr = Marshal.AllocHGlobal(tailleBuffer);
			try
			{
				int result = WNetGetUniversalName(nomFichier, 2, bufferPtr, ref tailleBuffer);
				if (result != 0)
				{
					if (result == 234)//ERROR_MORE_DATA
					{
						if (tailleBufferModifiable)
						{
							return GetUncFileName(nomFichier, tailleBuffer, false);
						}
					}
				}
				else
				{
					PrivateUnc unc = new PrivateUnc();
					Marshal.PtrToStructure(bufferPtr, unc);
					return unc.UniversalName;
				}

				throw new Exception("Impossible de convertir \"" + nomFichier + "\" en chemin UNC.");
			}
			finally
			{
				// The unmanaged buffer is freed on every path, including the recursive retry and
				// the throw.
				Marshal.FreeHGlobal(bufferPtr);
			}
		}
		#endregion

		#region Gestion fichiers
		/// <summary>
		/// Déplace un fichier en plusieurs essais
		/// Ecrase la cible si elle existe et si le paramètre le permet
		/// </summary>
		/// <param name="source">Le nom du fichier source</param>
		/// <param name="destination">Le nom du fichier destination</param>
		/// <param name="autoriserEcraser">is true to allow an existing file to be overwritten; otherwise, false.</param>
		/// <param name="nombreTentatives">Le nombre d'essais</param>
		/// <param name="intervalMs">La durée entre chaque essai</param>
		public static void Deplacer(string source, string destination, bool autoriserEcraser, uint nombreTentatives = 4, uint intervalMs = 500)
		{
			if (!File.Exists(source))
			{
				throw new ArgumentException($"le fichier \"{source}\" n'existe pas.");
			}

			// Checked only once, before the retries; File.Copy then always overwrites.
			if (!autoriserEcraser && File.Exists(destination))
			{
				throw new IOException($"le fichier \"{destination}\" existe déjà.");
			}

			if (nombreTentatives < 1)
			{
				nombreTentatives = 1;
			}

			// A move is a copy followed by a delete, so source and destination may sit on
			// different volumes.
			uint essais = 0;

			while (essais < nombreTentatives)
			{
				try
				{
					File.Copy(source, destination, true);
				}
				catch (Exception)
				{
					essais++;
					// Each failed attempt waits intervalMs before the next; the last failure waits
					// too before the exception.
					System.Threading.Thread.Sleep((int)intervalMs);
					continue;
				}

				break;
			}

			if (essais >= nombreTentatives)
			{
				throw new Exception($"Echec de déplacement du fichier \"{source}\".");
			}

			// The source is deleted only after a successful copy; a failure here leaves both
			// files.
			File.Delete(source);
		}

		/// <summary>
		/// Supprime un fichier en plusieurs essais
		/// </summary>
		/// <param name="source">Le nom du fichier source</param>
		/// <param name="nombreTentatives">Le nombre d'essais</param>
		/// <param name="intervalMs">La durée entre chaque essai</param>
		public static void Supprimer(string source, uint nombreTentatives = 4, uint intervalMs = 500)
		{
			if (!File.Exists(source))
			{
				throw new ArgumentException($"le fichier \"{source}\" n'existe pas.");
			}

			// Zero attempts is raised to one, so the operation is always tried at least once.
			if (nombreTentatives < 1)
			{
				nombreTentatives = 1;
			}

			uint essais = 0;
			while (essais < nombreTentatives)
			{
				try
				{
					File.Delete(source);
				}
				catch (Exception)
				{
					essais++;
					System.Threading.Thread.Sleep((int)intervalMs);
					continue;
				}

				break;
			}

			if (essais >= nombreTentatives)
			{
				throw new Exception($"Echec de suppression du fichier \"{source}\".");
			}
		}

		/// <summary>
		/// Importer un fichier XML.
		/// </summary>
		/// <typeparam name="T">Le type de la classe à utiliser.</typeparam>
		/// <param name="nomFichier">Le nom du fichier à utiliser.</param>
		/// <returns>C'est de type T.</returns>
		public static T LireXML<T>(string nomFichier)
		{
			using (FileStream fsLecture = new FileStream(nomFichier, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				// A null XmlResolver stops external entities and DTDs from being fetched while
				// reading.
				using (XmlReader reader = new XmlTextReader(fsLecture) { XmlResolver = null })
				{
					XmlSerializer serialiseur = new XmlSerializer(typeof(T));
					return (T)serialiseur.Deserialize(reader);
				}
			}
		}
		#endregion

		#region Gestion nom fichiers

		/// <summary>
		/// Permet de trouver un nom de fichier unique dans le répertoire indiqué.
		/// </summary>
		/// <param name="repertoire">le répertoire à tester.</param>
		/// <param name="fichier">le fichier souhaité</param>
		/// <returns>le chemin et nom du fichier avec type, mais pas d'extension ajoutée.</returns>
		public static string TrouverNomFichierUnique(string repertoire, string fichier)
		{
			int optionNfichier = 1;

			// Only an exactly empty string gets the default name; null is not replaced.
			if (fichier == "")
			{
				fichier = "defaut";
			}

			string typeFichier = Path.GetExtension(fichier);
			fichier = Path.GetFileNameWithoutExtension(fichier);


			// The suffix starts at 1 even when the plain name is free. Example: "rapport.xml"
			// gives "rapport_1.xml", or "rapport_2.xml" if that exists.
			while (File.Exists(Path.Combine(repertoire, string.Format("{0}_{1}{2}", fichier, optionNfichier, typeFichier))))
			{
				optionNfichier++;
			}

			return Path.Combine(repertoire, string.Format("{0}_{1}{2}", fichier, optionNfichier, typeFichier));
		}
		#endregion
	}
}
