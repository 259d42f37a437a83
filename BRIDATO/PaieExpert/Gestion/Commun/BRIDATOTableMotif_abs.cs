/*
 * Binds BRIDATOEnrMotif_abs to the generic table; the public constructor always passes false, and
 * only internal callers may choose true.
 */
using System;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	// Table MOTIF_ABS

	internal class BRIDATOTableMotif_abs : BRIDATOTable<BRIDATOEnrMotif_abs>
		{
		public BRIDATOTableMotif_abs(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
		internal BRIDATOTableMotif_abs(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

		protected override Type getTypeEnregistrement()
			{
			return typeof(BRIDATOEnrMotif_abs);
			}
		}
}
