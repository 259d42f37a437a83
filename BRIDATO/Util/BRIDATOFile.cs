using System;
using System.IO;

namespace BRIDATO.Util
{
	/// <summary>
	/// Fichiers temporaires et conversions fichier/octets.
	/// </summary>
	public static class BRIDATOFile
	{
		public static void ByteToFile(byte[] contenu, FileInfo fichier)
		{
			if (fichier.Directory != null && !fichier.Directory.Exists)
				fichier.Directory.Create();
			File.WriteAllBytes(fichier.FullName, contenu ?? new byte[0]);
			fichier.Refresh();
		}

		public static byte[] FileToBytes(string chemin)
			=> File.ReadAllBytes(chemin);

		/// <summary>
		/// Nouveau fichier vide, au nom unique, dans le répertoire temporaire.
		/// </summary>
		public static FileInfo getFichierTemporaire()
			=> new FileInfo(Path.GetTempFileName());

		public static DirectoryInfo getRepertoireTemporaire()
			=> new DirectoryInfo(Path.GetTempPath());

		/// <summary>
		/// Répertoire temporaire de la session de la connexion.
		/// </summary>
		public static DirectoryInfo RecupererRepertoireTemporaire(BRIDATO.SQL.BRIDATOBddCnx cnx)
			=> getRepertoireTemporaire();
	}
}
