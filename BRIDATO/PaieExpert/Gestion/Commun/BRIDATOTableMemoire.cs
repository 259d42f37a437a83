/*
 * Binds BRIDATOEnrMemoire to the generic table; both constructors pass false as the archive flag
 * unless the internal one receives true.
 */
using System;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	// Table MEMOIRE

	internal class BRIDATOTableMemoire : BRIDATOTable<BRIDATOEnrMemoire>
		{
		public BRIDATOTableMemoire(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
		internal BRIDATOTableMemoire(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

		protected override Type getTypeEnregistrement()
			{
			return typeof(BRIDATOEnrMemoire);
			}
		}
}
