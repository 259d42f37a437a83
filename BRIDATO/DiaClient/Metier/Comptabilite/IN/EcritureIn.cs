using System.Collections.Generic;

namespace BRIDATO.DiaClient.Metier.Comptabilite.IN
{
	/// <summary>
	/// Écriture d'un fichier IN : ses lignes dans l'ordre d'ajout.
	/// </summary>
	public class EcritureIn
	{
		private readonly List<EcritureInLigne> lignes = new List<EcritureInLigne>();

		public IReadOnlyList<EcritureInLigne> Lignes => this.lignes.AsReadOnly();

		public void Ajouter(EcritureInLigne ligne)
		{
			this.lignes.Add(ligne);
		}
	}
}
