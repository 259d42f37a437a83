/*
 * Binds BRIDATOEnrParametre to the generic table; the public constructor passes false as the
 * archive flag, and internal callers may pass true.
 */
using System;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	// Table PARAMETRE

	internal class BRIDATOTableParametre : BRIDATOTable<BRIDATOEnrParametre>
		{
		public BRIDATOTableParametre(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
		internal BRIDATOTableParametre(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

		protected override Type getTypeEnregistrement()
			{
			return typeof(BRIDATOEnrParametre);
			}
		}
}
