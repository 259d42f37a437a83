namespace BridatoDsn.Entites.Dossier
{
	/// <summary>
	/// Changement d'identité d'un individu d'une DSN à la suivante (S21.G00.31) : les anciennes valeurs qui ont changé.
	/// </summary>
	public class DeclarationModifSalarie
	{
		public long SalarieId { get; set; }
		public long DsnId { get; set; }
		/// <summary>Date de la modification, yyyyMMdd.</summary>
		public string DateModif { get; set; }
		public string Nir { get; set; }
		public string NomFam { get; set; }
		public string Prenom { get; set; }
		public string NaissanceDate { get; set; }
	}

	/// <summary>
	/// Changement d'une rubrique d'un contrat d'une DSN à la suivante (S21.G00.41).
	/// </summary>
	public class ListeDeclarationModifContrat
	{
		/// <summary>Rubrique de l'ancienne valeur.</summary>
		public string Rubrique { get; set; }
		public long DeclarationContratId { get; set; }
		/// <summary>« date de modification=ancienne valeur ».</summary>
		public string DateValeurs { get; set; }
		/// <summary>Date jusqu'où le changement est recalculé, yyyyMMdd.</summary>
		public string DateProfondeurRecalcul { get; set; }
	}
}
