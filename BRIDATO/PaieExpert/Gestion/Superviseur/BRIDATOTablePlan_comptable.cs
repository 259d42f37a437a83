/*
 * Wraps the generic table class for BRIDATOEnrPlan_comptable, whose records are ordered and looked
 * up by sCode. The Recuperer methods select on this instance, then return its records sorted by
 * code. Deletion by primary key first fetches the record through a second instance. The delete
 * overloads all return true when there is nothing to remove, and Compter counts rows matching any
 * of the given filter records.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Superviseur
{
    internal class BRIDATOTablePlan_comptable : BRIDATOTable<BRIDATOEnrPlan_comptable>
    {
		const string PLC_CODE = "PLC_CODE";
		const string PLC_LIBELLE = "PLC_LIBELLE";

        /// <summary>
        /// A secondary instance on the same connection, created lazily by GetTableInterne.
        /// </summary>
        private BRIDATOTablePlan_comptable tableInterne;
		/// <summary>
		/// Re-sorts the base records by sCode with the default string comparer and returns a new
		/// array on each read.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public BRIDATOEnrPlan_comptable[] enregistrements
			=> base.enregistrements.OrderBy(enr => enr.sCode).ToArray();
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrPlan_comptable[] enrsFiltre, string psOrderBy = "", string psLimit = "")
				=> base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		[Obsolete("Utiliser la méthode RecupererTous")]
		public void recupAll()
				=> base.recupAll();

        /// <summary>
        /// Loads every row through recupAll, then returns the copy sorted by code.
        /// </summary>
        public BRIDATOEnrPlan_comptable[] RecupererTous()
        {
            recupAll();
            return enregistrements;
        }

        public BRIDATOEnrPlan_comptable[] RecupererParFiltre(params BRIDATOEnrPlan_comptable[] enrsFiltre)
            => RecupererParFiltre(enrsFiltre, String.Empty, String.Empty);
        /// <summary>
        /// A null or empty filter returns an empty array and runs no query. Otherwise the select
        /// fills this instance's records, which are then returned sorted.
        /// </summary>
        public BRIDATOEnrPlan_comptable[] RecupererParFiltre(IEnumerable<BRIDATOEnrPlan_comptable> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrPlan_comptable[0];
            SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrPlan_comptable[0];
        }
        /// <summary>
        /// The condition string goes to the base select as raw SQL, with no ordering and no limit.
        /// </summary>
        public BRIDATOEnrPlan_comptable[] RecupererParCondition(String condition)
        {
            SQLSelectEnregistrements(condition, "", "");
            return this.enregistrements;
        }
        /// <summary>
        /// Builds one filter record per code, with only sCode set. A null list becomes null, which
        /// RecupererParFiltre answers with an empty array.
        /// </summary>
        public BRIDATOEnrPlan_comptable[] RecupererParListeCles(IEnumerable<string> cles) => 
            RecupererParFiltre((cles?.Select(c => new BRIDATOEnrPlan_comptable { sCode = c })), String.Empty, "");

        private BRIDATOTablePlan_comptable GetTableInterne()
        {
            // The helper is rebuilt if the connection of this table has changed since it was
            // created.
            if( tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTablePlan_comptable(cnx);
            return tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrPlan_comptable enregistrement)
        {
            // A null record is treated as already deleted and returns true.
            if (enregistrement == null) return true; //pas besoin de supprimer s'il n'existe pas
            return DeleteEnregistrements(new BRIDATOEnrPlan_comptable[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The key lookup runs on the helper instance, so the records loaded here are not
            // replaced.
            var enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null) return true; //pas besoin de supprimer s'il n'existe pas
            return DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrPlan_comptable[] enrs)
        {
            // An empty or null batch returns true and skips the base delete.
            if (enrs == null || !enrs.Any()) return true; //pas besoin de supprimer s'il n'existe pas
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Selects the rows first, replacing this instance's loaded records, then deletes them
            // through the record-array overload.
            var enrs = RecupererParCondition(condition);
            if (!enrs.Any()) return true; //pas besoin de supprimer s'il n'existe pas
            return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Joins one parenthesised condition per filter record with OR. For two records the result
        /// looks like "(a) OR (b)", and a null filter sends an empty condition.
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrPlan_comptable> enrsFiltre = null)
		{
			var strWhere = "";

            if (enrsFiltre != null)
            {
                foreach (var enr in enrsFiltre)
                {
                    strWhere = this.outilSQL.ajouteCondition(strWhere, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
                }
            }

			return SQLCompte(strWhere);
		}

		/// <summary>
		/// A call with only a connection resolves to this public constructor, not to the internal
		/// one with a defaulted flag.
		/// </summary>
		public BRIDATOTablePlan_comptable(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
        internal BRIDATOTablePlan_comptable(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrPlan_comptable);
    }
}
