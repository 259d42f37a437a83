/*
 * Binds BRIDATOEnrPlan_classement records to the generic BRIDATOTable base class. It adds no
 * queries or checks beyond what the base class already supplies.
 */
using System;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Superviseur
{
	#region  classe BRIDATOTablePlan_classement
    internal class BRIDATOTablePlan_classement : BRIDATOTable<BRIDATOEnrPlan_classement>
    {
        protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrPlan_classement);

		public BRIDATOTablePlan_classement(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
        /// <summary>
        /// The internal constructor also forwards the barchive flag to the base class.
        /// </summary>
        internal BRIDATOTablePlan_classement(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
    }
	#endregion classe BRIDATOTablePlan_classement
}
