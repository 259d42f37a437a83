/*
 * Ties BRIDATOEnrOrganisme to the generic table; the internal constructor's optional archive flag
 * defaults to false, the same value the public one passes.
 */
using System;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	// Table ORGANISME

	public class BRIDATOTableOrganisme : BRIDATOTable<BRIDATOEnrOrganisme>
		{
		public BRIDATOTableOrganisme(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
		internal BRIDATOTableOrganisme(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

		protected override Type getTypeEnregistrement()
			{
			return typeof(BRIDATOEnrOrganisme);
			}
		}
}
