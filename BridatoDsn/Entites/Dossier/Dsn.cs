namespace BridatoDsn.Entites.Dossier.Dsn
{
	/// <summary>
	/// Une déclaration de la base DSN du dossier (table DSN), telle que la génération la lit.
	/// </summary>
	public class Dsn
	{
		public long Id { get; set; }
		/// <summary>Établissement de paie déclaré.</summary>
		public long IdEtab { get; set; }
		/// <summary>S20.G00.05.001</summary>
		public string Nature { get; set; }
		/// <summary>S20.G00.05.002</summary>
		public string Type { get; set; }
		/// <summary>S20.G00.05.003</summary>
		public int Fraction { get; set; }
		/// <summary>S20.G00.05.004</summary>
		public string NumOrdre { get; set; }
		/// <summary>S20.G00.05.005, yyyyMMdd</summary>
		public string DateMois { get; set; }
		/// <summary>S20.G00.05.007, yyyyMMdd</summary>
		public string DateConst { get; set; }
		/// <summary>S20.G00.05.008</summary>
		public string Champ { get; set; }
		/// <summary>S20.G00.05.009</summary>
		public string IdMetier { get; set; }
		/// <summary>S10.G00.00.007</summary>
		public string Depot { get; set; }
	}
}
