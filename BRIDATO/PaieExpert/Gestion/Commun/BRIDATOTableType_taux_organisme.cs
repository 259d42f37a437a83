/*
 * Declares the internal table for BRIDATOEnrType_taux_organisme records. getTypeEnregistrement
 * hands that type to the generic base, and the one-argument constructor passes false.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun
{
	using System;
	using System.Runtime.ConstrainedExecution;
	using BRIDATO;
	using BRIDATO.SQL;

	internal class BRIDATOTableType_taux_organisme : BRIDATOTable<BRIDATOEnrType_taux_organisme>
	{
		public BRIDATOTableType_taux_organisme(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
		{
		}

		internal BRIDATOTableType_taux_organisme(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
		{
		}
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrType_taux_organisme);
		}
	}
}
