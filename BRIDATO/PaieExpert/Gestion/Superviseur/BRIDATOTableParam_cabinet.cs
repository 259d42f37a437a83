/*
 * Wraps the generic table class for BRIDATOEnrParam_cabinet, whose primary key is the string
 * PC_CLE. The Recuperer methods select on this instance, then return its records sorted by sCle.
 * Key lookups for deletion go through a second instance, so the loaded records stay in place.
 * Deletes return true when there is nothing to remove, and Compter ORs together one condition per
 * filter record.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Superviseur
{
    internal class BRIDATOTableParam_cabinet : BRIDATOTable<BRIDATOEnrParam_cabinet>
    {
        /// <summary>
        /// String constants grouped for callers; nothing in this class reads them.
        /// </summary>
        public static class Constantes
        {
            public const String ModeleBulletin = "MODELE_BULLETIN";
            public const String DossierBloquePourRestauration = "BLOQUE_ACCES_RESTAU";
        }

		const string PC_CLE = "PC_CLE";
		const string PC_VALEUR = "PC_VALEUR";

        /// <summary>
        /// A secondary instance on the same connection, created lazily by GetTableInterne.
        /// </summary>
        private BRIDATOTableParam_cabinet tableInterne;
		/// <summary>
		/// Re-sorts the base record set by sCle with the default string comparer and returns a new
		/// array on each read.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public BRIDATOEnrParam_cabinet[] enregistrements
			=> base.enregistrements.OrderBy(enr => enr.sCle).ToArray();
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrParam_cabinet[] enrsFiltre, string psOrderBy = "", string psLimit = "")
				=> base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		[Obsolete("Utiliser la méthode RecupererTous")]
		public void recupAll()
				=> base.recupAll();

        /// <summary>
        /// Loads every row through recupAll, then returns the copy sorted by key.
        /// </summary>
        public BRIDATOEnrParam_cabinet[] RecupererTous()
        {
            recupAll();
            return enregistrements;
        }

        public BRIDATOEnrParam_cabinet[] RecupererParFiltre(params BRIDATOEnrParam_cabinet[] enrsFiltre)
            => RecupererParFiltre(enrsFiltre, String.Empty, String.Empty);
        /// <summary>
        /// A null or empty filter returns an empty array without querying. Otherwise the select
        /// fills this instance's records, which are then returned.
        /// </summary>
        public BRIDATOEnrParam_cabinet[] RecupererParFiltre(IEnumerable<BRIDATOEnrParam_cabinet> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrParam_cabinet[0];
            SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrParam_cabinet[0];
        }
        /// <summary>
        /// The condition is passed to the base select as raw SQL, with no ordering and no limit.
        /// </summary>
        public BRIDATOEnrParam_cabinet[] RecupererParCondition(String condition)
        {
            SQLSelectEnregistrements(condition, "", "");
            return this.enregistrements;
        }
        /// <summary>
        /// Each key becomes a filter record with only sCle set, so the sCle setter turns null into
        /// an empty string and caps the key at 100 characters. A null list becomes null, which
        /// RecupererParFiltre answers with an empty array.
        /// </summary>
        public BRIDATOEnrParam_cabinet[] RecupererParListeCles(IEnumerable<string> cles) => 
            RecupererParFiltre((cles?.Select(c => new BRIDATOEnrParam_cabinet { sCle = c })), String.Empty, "");

        private BRIDATOTableParam_cabinet GetTableInterne()
        {
            // The helper is recreated whenever this table's connection has changed.
            if( tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableParam_cabinet(cnx);
            return tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrParam_cabinet enregistrement)
        {
            // A null record counts as already deleted and returns true.
            if (enregistrement == null) return true; //pas besoin de supprimer s'il n'existe pas
            return DeleteEnregistrements(new BRIDATOEnrParam_cabinet[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The record is fetched by key on the helper instance, and a missing key returns true.
            var enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null) return true; //pas besoin de supprimer s'il n'existe pas
            return DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrParam_cabinet[] enrs)
        {
            // An empty or null batch returns true without reaching the base delete.
            if (enrs == null || !enrs.Any()) return true; //pas besoin de supprimer s'il n'existe pas
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Selects the matching rows on this instance, replacing its loaded records, then
            // deletes them one by one through the array overload.
            var enrs = RecupererParCondition(condition);
            if (!enrs.Any()) return true; //pas besoin de supprimer s'il n'existe pas
            return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// One parenthesised condition per filter record, joined by OR. A null filter sends an
        /// empty condition to SQLCompte.
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrParam_cabinet> enrsFiltre = null)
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
		/// A call with just a connection uses this public constructor; the internal one also
		/// forwards the barchive flag.
		/// </summary>
		public BRIDATOTableParam_cabinet(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
        internal BRIDATOTableParam_cabinet(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrParam_cabinet);
    }
}
