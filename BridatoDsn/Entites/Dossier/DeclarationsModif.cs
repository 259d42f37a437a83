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

	/// <summary>
	/// Rubriques d'un changement de contrat (S21.G00.41) que le calcul compare d'une déclaration du contrat à la suivante :
	/// chaque propriété porte le nom de la valeur de la déclaration du contrat (BRIDATOEnrDeclaration_contrat) et sa rubrique.
	/// </summary>
	public class DeclarationModifContrat
	{
		[Autres.Dsn.RubriqueDsn("S21.G00.41.002")] public string sStatutConv { get; set; }
		[Autres.Dsn.RubriqueDsn("S21.G00.41.003")] public string sStatutAgirc { get; set; }
		[Autres.Dsn.RubriqueDsn("S21.G00.41.004")] public string sPcs { get; set; }
		[Autres.Dsn.RubriqueDsn("S21.G00.41.005")] public string sComplPcs { get; set; }
		[Autres.Dsn.RubriqueDsn("S21.G00.41.006")] public string sNature { get; set; }
		[Autres.Dsn.RubriqueDsn("S21.G00.41.007")] public string sIntitule { get; set; }
		[Autres.Dsn.RubriqueDsn("S21.G00.41.008")] public string sUniteTpsTvl { get; set; }
		[Autres.Dsn.RubriqueDsn("S21.G00.41.009")] public double rTpsTvl { get; set; }
		[Autres.Dsn.RubriqueDsn("S21.G00.41.010")] public string sModalite { get; set; }
		[Autres.Dsn.RubriqueDsn("S21.G00.41.012")] public string sAlsMos { get; set; }
		[Autres.Dsn.RubriqueDsn("S21.G00.41.013")] public string sConvColl { get; set; }
		[Autres.Dsn.RubriqueDsn("S21.G00.41.014")] public string sRegMaladie { get; set; }
		[Autres.Dsn.RubriqueDsn("S21.G00.41.016")] public string sRegVieillesse { get; set; }
	}
}
