/*
 * Binds the MOTIF_EVT_COURRIER record to the generic table; a call with only a connection resolves
 * to the public constructor, which fixes the archive flag to false.
 */
using System;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	// Table MOTIF_EVT_COURRIER

	public class BRIDATOTableMotif_evt_courrier : BRIDATOTable<BRIDATOEnrMotif_evt_courrier>
		{
		public BRIDATOTableMotif_evt_courrier(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
		internal BRIDATOTableMotif_evt_courrier(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

		protected override Type getTypeEnregistrement()
			{
			return typeof(BRIDATOEnrMotif_evt_courrier);
			}
		}
}
