/*
 * Gives PREVOYANCE_CONVENTIONNELLE records the base BRIDATOTable behaviour unchanged and names
 * BRIDATOEnrPrevoyance_conventionnelle as the record type. The public constructor passes false for
 * the archive flag.
 */
using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	internal class BRIDATOTablePrevoyance_conventionnelle : BRIDATOTable<BRIDATOEnrPrevoyance_conventionnelle>
	{
		public BRIDATOTablePrevoyance_conventionnelle(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
		{
		}
		internal BRIDATOTablePrevoyance_conventionnelle(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
		{
		}
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrPrevoyance_conventionnelle);
		}
	}
}
