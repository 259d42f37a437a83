namespace BridatoDsn.Entites.Perso
{
	/// <summary>
	/// Émetteur de la DSN (S10.G00.01) : le cabinet qui fait la paie du dossier.
	/// </summary>
	public class Cabinet
	{
		public string Siren { get; set; }
		public string Nic { get; set; }
		/// <summary>Raison sociale.</summary>
		public string Rs { get; set; }
		public string LibVoie { get; set; }
		public string CodePostal { get; set; }
		public string Localite { get; set; }
		/// <summary>Code pays (ISO 3166 alpha-2), vide pour la France.</summary>
		public string Pays { get; set; }
		public string CodeDistrib { get; set; }
		public string CpltLoc { get; set; }
		public string ServiceDistrib { get; set; }
	}

	/// <summary>
	/// Contact chez l'émetteur (S10.G00.02) : le collaborateur paie du dossier.
	/// </summary>
	public class Collaborateur
	{
		/// <summary>01 Monsieur, 02 Madame.</summary>
		public string Civilite { get; set; }
		public string NomPrenom { get; set; }
		public string Mail { get; set; }
		public string Tel { get; set; }
		public string Fax { get; set; }
	}
}
