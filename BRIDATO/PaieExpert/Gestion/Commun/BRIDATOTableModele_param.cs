/*
 * Ties BRIDATOEnrModele_param to the generic table and returns that type from
 * getTypeEnregistrement; callers in the assembly may pass an archive flag.
 */
using System;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	// Table MODELE_PARAM

	internal class BRIDATOTableModele_param : BRIDATOTable<BRIDATOEnrModele_param>
		{
		public BRIDATOTableModele_param(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
		internal BRIDATOTableModele_param(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

		protected override Type getTypeEnregistrement()
			{
			return typeof(BRIDATOEnrModele_param);
			}
		}
}
