using System;
using System.Collections.Generic;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Text;

namespace Bridato.UtilsDivers
{
	/// <summary>
	/// Encapsulation de la classe MemoryMapedFile, pour gérer des fichiers en mémoire.
	/// </summary>
	public class BRIDATOFichierMemoire : IDisposable
	{
		/// <summary>
		/// Read chunk size for GetBytes.
		/// </summary>
		private const int TailleBuffer = 1024;

		/// <summary>
		/// Nom du fichier en mémoire.
		/// </summary>
		public string Nom { get; private set; }

		private readonly MemoryMappedFile fichierMemoire;

		private int tailleContenu = -1;

		private BRIDATOFichierMemoire(string nom, MemoryMappedFile fichier)
		{
			Nom = nom;
			fichierMemoire = fichier;
		}

		/// <summary>
		/// Créer un fichier en mémoire depuis un tableau de bytes.
		/// </summary>
		/// <param name="contenu">Le tableau à copier en mémoire.</param>
		/// <returns>Un nouveau fichier en mémoire.</returns>
		public static BRIDATOFichierMemoire CreerNouveau(byte[] contenu)
		{
			// The mapping is exactly the length of the content, so an empty array is rejected by
			// the size check.
			var fichierMemoire = CreerNouveau(contenu.Length);
			using (MemoryMappedViewStream stream = fichierMemoire.fichierMemoire.CreateViewStream())
			{
				stream.Write(contenu, 0, contenu.Length);
			}
			fichierMemoire.tailleContenu = contenu.Length;

			return fichierMemoire;
		}

		/// <summary>
		/// Créer un fichier en mémoire depuis une chaine.
		/// </summary>
		/// <param name="contenu">La chaine à copier en mémoire.</param>
		/// <param name="encodage">L'encodage à utiliser.</param>
		/// <returns>Un nouveau fichier en mémoire.</returns>
		public static BRIDATOFichierMemoire CreerNouveau(string contenu, Encoding encodage)
		{
			return CreerNouveau(encodage.GetBytes(contenu));
		}

		/// <summary>
		/// Créer un fichier en mémoire.
		/// </summary>
		/// <param name="tailleMemoire">La taille du fichier à créer.</param>
		/// <returns>Un nouveau fichier en mémoire.</returns>
		private static BRIDATOFichierMemoire CreerNouveau(int tailleMemoire)
		{
			if (tailleMemoire <= 0)
			{
				throw new ArgumentException("La taille doit être strictement supérieure à zéro", nameof(tailleMemoire));
			}

			//Chercher un nom de fichier disponible
			MemoryMappedFile memoryMappedFile = null;
			string nomChemin = null;

			int compteur = 0;
			// Up to 9 tries with random names when a name is already in use; if all fail, the
			// object is built with a null mapping.
			while (memoryMappedFile == null && (++compteur) < 10)
			{
				try
				{
					nomChemin = Path.GetRandomFileName();
					memoryMappedFile = GestionFichierMemoire.CreerFichierNomme(nomChemin, tailleMemoire);
				}
				catch (IOException)
				{
					memoryMappedFile?.Dispose();
				}
			}

			return new BRIDATOFichierMemoire(nomChemin, memoryMappedFile);
		}

		/// <summary>
		/// Ouvrir un fichier existant.
		/// </summary>
		/// <param name="nom">Le nom du fichier à ouvrir.</param>
		/// <returns>Un nouveau fichier en mémoire.</returns>
		public static BRIDATOFichierMemoire OuvrirExistant(string nom)
		{
			// The name must have been created by another instance that is still open, since a
			// non-persisted mapping disappears once every handle is closed.
			return new BRIDATOFichierMemoire(nom, GestionFichierMemoire.OuvrirFichierNomme(nom)) { tailleContenu = (int)new FileInfo(Path.Combine(GestionFichierMemoire.Repertoire, nom)).Length };
		}

		/// <summary>
		/// Fonction Dispose nécessaire pour IDisposable.
		/// </summary>
		public void Dispose()
		{
			fichierMemoire.Dispose();
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Retourne les données du fichier en mémoire sous forme de tableau de bytes.
		/// </summary>
		public byte[] GetBytes()
		{
			using (MemoryMappedViewStream stream = fichierMemoire.CreateViewStream())
			{
				// The view can be longer than the mapping because it is rounded up to the page
				// size, so zeros may trail the content.
				var res = new List<byte>((int)stream.Length);
				var buffer = new byte[TailleBuffer];
				int bytesLus = 0;
				int tailleMemoire = 0;

				while ((bytesLus = stream.Read(buffer, 0, TailleBuffer)) > 0)
				{
					res.AddRange(buffer.Take(bytesLus));
					tailleMemoire += bytesLus;
				}

				return tailleContenu >= 0 ? res.Take(tailleContenu).ToArray() : res.ToArray();
			}
		}

		/// <summary>
		/// Retourne les données du fichier en mémoire sous forme de chaîne de caractères.
		/// </summary>
		/// <param name="enc">L'encodage à utiliser pour la conversion</param>
		public string GetString(Encoding enc)
		{
			var bytes = GetBytes();
			// Trailing '\0' characters are removed, also those the text itself ended with.
			return enc.GetString(bytes).TrimEnd('\0');
		}
	}
}
