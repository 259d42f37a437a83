using System;

using BRIDATO.SQL;

// Enregistrement de la table LIGNE_PLAN_PAIE
namespace BRIDATO.PaieExpert.Gestion.Commun
{
	// Représente la table SQL
    class BRIDATOTableLigne_plan_paie : BRIDATOTable<BRIDATOEnrLigne_plan_paie>
	{
		// Constructeur
		public BRIDATOTableLigne_plan_paie(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
	  	// Constructeur particulier pour les vues / Archivage
		internal BRIDATOTableLigne_plan_paie (BRIDATOBddCnx bddcnx, bool barchive = false) : base (bddcnx, barchive) { }
	
		/// <summary>
		/// Links this table class to its record type, so rows are read as
		/// BRIDATOEnrLigne_plan_paie.
		/// </summary>
		protected override System.Type getTypeEnregistrement() { return typeof(BRIDATOEnrLigne_plan_paie); }
	}
	

		
}
