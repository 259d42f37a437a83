/*
 * Binds BRIDATOEnrDsn_etat records to the generic BRIDATOTable base class and adds no queries of
 * its own.
 */
using System;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Superviseur
{
	#region  classe BRIDATOTableDsn_etat
    internal class BRIDATOTableDsn_etat : BRIDATOTable<BRIDATOEnrDsn_etat>
    {
        protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrDsn_etat);

		public BRIDATOTableDsn_etat(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
        /// <summary>
        /// The internal constructor also passes the barchive flag on to the base class.
        /// </summary>
        internal BRIDATOTableDsn_etat(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
    }
	#endregion classe BRIDATOTableDsn_etat
}
