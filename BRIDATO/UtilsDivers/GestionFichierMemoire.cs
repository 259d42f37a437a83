using System;
using System.Collections.Generic;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Bridato.UtilsDivers
{
    /// <summary>
    /// Classe de gestion des fichiers mémoires (file mapping en C++).
    /// </summary>
    public static class GestionFichierMemoire
    {
        private const int TailleBuffer = 1024;

        /// <summary>
        /// Dossier des fichiers qui portent les fichiers mémoire nommés (un fichier par nom, partagé avec le moteur
        /// de paie), fixé au démarrage : les fichiers mémoire nommés n'existent que sous Windows.
        /// </summary>
        public static string Repertoire
        {
            get { return repertoire; }
            set
            {
                repertoire = value;
                // Le moteur de paie natif lit ce dossier dans son environnement (BRIDATO_FICHIERS_MEMOIRE) : sous Linux,
                // Environment.SetEnvironmentVariable n'atteint pas l'environnement natif, d'où setenv.
                setenv("BRIDATO_FICHIERS_MEMOIRE", value, 1);
            }
        }
        private static string repertoire = Path.GetTempPath();

        [DllImport("libc")]
        private static extern int setenv(string nom, string valeur, int remplacer);

        /// <summary>
        /// Crée le fichier mémoire nommé ; son fichier disparaît quand il est libéré.
        /// </summary>
        public static MemoryMappedFile CreerFichierNomme(string nom, long taille)
        {
            return MemoryMappedFile.CreateFromFile(new FileStream(Path.Combine(Repertoire, nom), FileMode.CreateNew, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete, TailleBuffer, FileOptions.DeleteOnClose), null, taille, MemoryMappedFileAccess.ReadWrite, HandleInheritability.None, false);
        }

        /// <summary>
        /// Ouvre un fichier mémoire nommé existant.
        /// </summary>
        public static MemoryMappedFile OuvrirFichierNomme(string nom)
        {
            return MemoryMappedFile.CreateFromFile(new FileStream(Path.Combine(Repertoire, nom), FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete), null, 0, MemoryMappedFileAccess.ReadWrite, HandleInheritability.None, false);
        }

        /// <summary>
        /// Créer le nom d'un object d'inter process communication MemoryMappedFile
        /// </summary>
        public static string CreerNom()
        {
            return Path.GetFileNameWithoutExtension(Path.GetRandomFileName());
        }

        /// <summary>
        /// Création d'un fichier de mémoire partagée avec un nom.
        /// </summary>
        public static MemoryMappedFile CreerFichier(string nom, Int32 taille)
        {
            return CreerFichierNomme(nom, taille);
        }

        /// <summary>
        /// Création d'un fichier de mémoire partagée avec un nom en écrivant des octets.
        /// </summary>
        public static MemoryMappedFile CreerFichier(string nom, byte[] contenu)
        {
            // CreateNew throws for a zero length, so an empty array or empty string cannot be
            // stored.
            MemoryMappedFile fic = CreerFichier(nom, contenu.Length);
            using (MemoryMappedViewStream str = fic.CreateViewStream())
            {
                str.Write(contenu, 0, contenu.Length);
            }
            // The caller owns the returned file and must keep it alive for readers in other
            // processes.
            return fic;
        }

        /// <summary>
        /// Création d'un fichier en mémoire.
        /// </summary>
        public static MemoryMappedFile CreerFichier(string nom, string contenu, Encoding encodage)
        {
            return CreerFichier(nom, encodage.GetBytes(contenu));
        }

        /// <summary>
        /// Lecture du contenu d'un fichier de mémoire partagée.
        /// </summary>
        public static byte[] GetBytes(string nom)
        {
            // Opening by name only works while the creating process still holds its
            // MemoryMappedFile; otherwise OpenExisting throws.
            using (MemoryMappedFile fic = OuvrirFichierNomme(nom))
            {
                using (MemoryMappedViewStream str = fic.CreateViewStream())
                {
                    // The view can be longer than the file, rounded up to a page, so the result is
                    // cut to the file's length.
                    List<byte> resultat = new List<byte>((Int32)str.Length);
                    byte[] buffer = new byte[TailleBuffer];
                    int taille_lu = 0;
                    while ((taille_lu = str.Read(buffer, 0, TailleBuffer)) > 0)
                    {
                        resultat.AddRange(buffer.Take(taille_lu));
                    }
                    return resultat.Take((int)new FileInfo(Path.Combine(Repertoire, nom)).Length).ToArray();
                }
            }
        }

        /// <summary>
        /// Lecture du contenu d'un fichier de mémoire partagée.
        /// </summary>
        public static string GetString(string nom, Encoding enc)
        {
            byte[] buffer = GetBytes(nom);
            // Trailing '\0' characters are removed, also those the text itself ended with.
            return enc.GetString(buffer).TrimEnd('\0');
        }
    }
}
