/*
 * Declares the table class for BRIDATOEnrLibelle_ducs records. Both constructors hand the
 * connection and the barchive flag, false unless given, to BRIDATOTable, and getTypeEnregistrement
 * names the record type.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    internal class BRIDATOTableLibelle_ducs : BRIDATOTable<BRIDATOEnrLibelle_ducs>
    {
        public BRIDATOTableLibelle_ducs(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        {

        }

        internal BRIDATOTableLibelle_ducs(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {

        }

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrLibelle_ducs);
        }
    }
}
