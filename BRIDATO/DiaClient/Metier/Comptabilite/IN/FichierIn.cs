using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace BRIDATO.DiaClient.Metier.Comptabilite.IN
{
	/// <summary>
	/// Fichier IN d'import d'écritures dans une comptabilité : une ligne de texte par ligne
	/// d'écriture, écritures dans l'ordre d'ajout.
	/// </summary>
	public class FichierIn
	{
		private readonly List<EcritureIn> ecritures = new List<EcritureIn>();

		public void Ajouter(EcritureIn ecriture)
		{
			this.ecritures.Add(ecriture);
		}

		/// <summary>
		/// Écrit le fichier (Windows-1252).
		/// </summary>
		public void Enregistrer(string cheminFichier)
		{
			File.WriteAllLines(cheminFichier, this.ecritures.SelectMany(ecriture => ecriture.Lignes).Select(ligne => ligne.ToString()), Encoding.GetEncoding(1252));
		}
	}
}
