/*
 * Extends the typed table for transport payment records with loading by a list of keys, plus
 * delete overloads that accept missing input. Lookups done for deletion run on a second table
 * instance on the same connection, so they fill that instance's enregistrements and leave this
 * table's set alone. The base DeleteEnregistrements is reached only with a non-empty array; null,
 * empty or unmatched input returns true without calling it.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun {
    using BRIDATO.SQL;
    using BRIDATO.Util;
    using System;
    using System.Linq;
    using System.Collections.Generic;

    internal class BRIDATOTableVersement_transport : BRIDATOTable<BRIDATOEnrVersement_transport> {
        /// <summary>
        /// Helper table created lazily by GetTableInterne and rebuilt whenever this table's cnx
        /// changes.
        /// </summary>
        private BRIDATOTableVersement_transport tableInterne;

        /// <summary>
        /// Builds stub records holding only idId and passes them to SQLSelectEnregistrements. For
        /// example, keys {3, 7} give two stubs. The array returned is this table's enregistrements,
        /// which replaces whatever the table held before. Null or empty keys return a new empty
        /// array and send no query.
        /// </summary>
        public BRIDATOEnrVersement_transport[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || cles.Count() == 0)
                return new BRIDATOEnrVersement_transport[0];

            var enrs = cles.Select<int, BRIDATOEnrVersement_transport>(c =>
                             {
                                 var enr = new BRIDATOEnrVersement_transport();
                                 enr.idId = c;
                                 return enr;

                             }).ToArray();

            SQLSelectEnregistrements(enrs, "", "");
            return this.enregistrements;
        }
        
        private BRIDATOTableVersement_transport GetTableInterne() 
        {
            // Recreated when null or bound to a connection other than this table's cnx, so lookups
            // follow the current connection.
            if (tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableVersement_transport(cnx);
            return tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrVersement_transport enregistrement) 
        {
            // A null record counts as nothing to delete and reports success.
            if (enregistrement == null)
                return true;

            return DeleteEnregistrements(new BRIDATOEnrVersement_transport[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire) 
        {
            var enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enregistrement == null)
                return true;

            return DeleteEnregistrement(enregistrement);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrVersement_transport[] enrs) 
        {
            if (enrs == null || enrs.Count() == 0)
                return true;

            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Both GetTableInterne calls return the same instance while cnx is unchanged, so the
            // second call reads the records the first one loaded.
            var nbEnrs = GetTableInterne().SQLSelectEnregistrements(condition, "", "");
            if (nbEnrs == 0)
                return true;

            return DeleteEnregistrements(GetTableInterne().enregistrements);
        }

        public List<BRIDATOEnrVersement_transport> RecupererVersementsTransports(int[] tabVersementTransportId)
        {
            // Keeps only records whose rTauxTransport is not 0; the additional-rate variant below
            // filters on rTauxAdditionnel in the same way.
            return RecupererParListeCles(tabVersementTransportId)
                    .Where(v => v.rTauxTransport != 0)
                    .ToList();
        }

        public List<BRIDATOEnrVersement_transport> RecupererVersementsAdditionels(int[] tabVersementTransportId)
        {
            return RecupererParListeCles(tabVersementTransportId)
                    .Where(v => v.rTauxAdditionnel != 0)
                    .ToList();
        }

        public BRIDATOTableVersement_transport(BRIDATOBddCnx bddcnx) : this(bddcnx, false) { }

        internal BRIDATOTableVersement_transport(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        protected override Type getTypeEnregistrement() {
            return typeof(BRIDATOEnrVersement_transport);
        }
    }
}
