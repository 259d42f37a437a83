/*
 * Binds the LISTE_TYPE_REGLE record type to the generic table; a one-argument call picks the
 * public constructor, which passes false as the archive flag.
 */
using System;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	// Table LISTE_TYPE_REGLE

	public class BRIDATOTableListe_type_regle : BRIDATOTable<BRIDATOEnrListe_type_regle>
		{
		public BRIDATOTableListe_type_regle(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
		internal BRIDATOTableListe_type_regle(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

		protected override Type getTypeEnregistrement()
			{
			return typeof(BRIDATOEnrListe_type_regle);
			}
		}
}
