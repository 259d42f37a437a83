/*
 * Declares the internal table for BRIDATOEnrTaux_organisme records. getTypeEnregistrement gives
 * the base that type, and the one-argument constructor passes false.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun
{
	using System;
	using System.Runtime.ConstrainedExecution;
	using BRIDATO;
	using BRIDATO.SQL;

	internal class BRIDATOTableTaux_organisme : BRIDATOTable<BRIDATOEnrTaux_organisme>
	{
		public BRIDATOTableTaux_organisme(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
		{
		}

		internal BRIDATOTableTaux_organisme(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
		{
		}
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrTaux_organisme);
		}
	}
}
