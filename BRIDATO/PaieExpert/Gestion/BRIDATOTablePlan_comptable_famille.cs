/*
 * Gives typed access to the plan comptable famille rows on top of the generic BRIDATOTable base.
 * Each Recuperer method runs a select through the base class and then reads the inherited record
 * set back through the enregistrements property, sorted by idId. Deletes by key or by condition
 * first load the matching records, then go through the array overload, which calls the base
 * delete. GetTableInterne keeps a second instance on the same connection for key lookups, and
 * rebuilds it when the connection changes. The obsolete members keep the older call names working
 * but give compiler warnings to callers outside the class.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using BRIDATO.SQL;
using Bridato.UtilsDivers;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Gestion
{
	namespace Commun
	{
		internal class BRIDATOTablePlan_comptable_famille : BRIDATOTable<BRIDATOEnrPlan_comptable_famille>
		{

		const string PLCF_ID = "PLCF_ID";
		const string FAM_CODE = "FAM_CODE";
		const string PLCF_VALEUR = "PLCF_VALEUR";
		const string PLC_CODE_DEBIT_SALAIRE = "PLC_CODE_DEBIT_SALAIRE";
		const string PLC_CODE_CREDIT_SALAIRE = "PLC_CODE_CREDIT_SALAIRE";
		const string PLC_CODE_DEBIT_CHARGE = "PLC_CODE_DEBIT_CHARGE";
		const string PLC_CODE_CREDIT_CHARGE = "PLC_CODE_CREDIT_CHARGE";

		#region Gestion de la redirection IDS->Bdd pour le service de sauvegarde.
		private BRIDATOTablePlan_comptable_famille tableInterne = null; 
		#endregion Gestion de la redirection IDS->Bdd pour le service de sauvegarde.

		#pragma warning disable 612, 618
		/// <summary>
		/// Hides the base property and builds a new array sorted ascending by idId on each read, so
		/// callers get the same order whatever order the select filled the records in.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrPlan_comptable_famille[] enregistrements
		{
			get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
		}
		#pragma warning restore 612, 618



		#pragma warning disable 612, 618
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrPlan_comptable_famille[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}
		#pragma warning restore 612, 618

		#pragma warning disable 612, 618
		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}
		#pragma warning restore 612, 618

		 #region Fonctions "métiers" : RecupererTous, RecupererParCle ...
        public BRIDATOEnrPlan_comptable_famille[] RecupererTous()
        {
            // Loads every row into the inherited record set, then reads it back through the sorted
            // property.
            base.recupAll();
            return enregistrements;
        }

        public BRIDATOEnrPlan_comptable_famille[] RecupererParFiltre(params BRIDATOEnrPlan_comptable_famille[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty);
        }

        /// <summary>
        /// A null or empty filter returns an empty array at once, without any query. Otherwise the
        /// result is what the select left in this instance's record set, read back sorted.
        /// </summary>
        public BRIDATOEnrPlan_comptable_famille[] RecupererParFiltre(IEnumerable<BRIDATOEnrPlan_comptable_famille> enrsFiltre, string psOrderBy, string psLimit = "")
        {
			if (enrsFiltre == null || !enrsFiltre.Any())
		return new BRIDATOEnrPlan_comptable_famille[0];
            
	#pragma warning disable 612, 618
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrPlan_comptable_famille[0];
	#pragma warning restore 612, 618	
        }

        public BRIDATOEnrPlan_comptable_famille[] RecupererParCondition(string condition)
        {
		#pragma warning disable 612, 618
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
		#pragma warning restore 612, 618
		}
		
        public BRIDATOEnrPlan_comptable_famille[] RecupererParListeCles(IEnumerable<Int64> cles)
        {
				if (cles == null || !cles.Any())
				return new BRIDATOEnrPlan_comptable_famille[0];
				
			// Builds a list that starts with a comma, which Substring(1) removes: keys 4 and 7
			// give ",4,7" and the condition "(<table>.PLCF_ID IN (4,7))", where the table name
			// comes from getNomTable. The empty case returns earlier, so Substring always has at
			// least one key to work on.
			string vals = "";
			foreach (var v in cles)
			{
				vals += "," + v.ToString();
			}
			return RecupererParCondition(
					"("+getNomTable()+"."+PLCF_ID+" IN (" + vals.Substring(1) + "))");
		}

        #endregion

		#pragma warning disable 612, 618

		/// <summary>
		/// Retourne la table utilisée pour la redirection IDS->Bdd pour le service de sauvegarde de la table.
		/// </summary>
		/// <returns>Une table identique sans redirection IDS->Bdd.</returns>
		private BRIDATOTablePlan_comptable_famille GetTableInterne()
		{
            // Reuses the cached instance only while it shares this table's connection, and creates
            // a new one on the current connection otherwise.
            if (tableInterne == null || tableInterne.cnx != cnx)
            {
                tableInterne = new BRIDATOTablePlan_comptable_famille(cnx);
            }

            return tableInterne;
		}
		
            /// <summary>
            /// A null record is treated as nothing to delete and counts as success. Any other
            /// record goes through the array overload, so every delete path ends in the same check.
            /// </summary>
            public override bool DeleteEnregistrement(BRIDATOEnrPlan_comptable_famille enregistrement)
            {
                if (enregistrement == null)
                    return true;

                return DeleteEnregistrements(new BRIDATOEnrPlan_comptable_famille[] { enregistrement });
            }

            /// <summary>
            /// Looks the key up through the internal table, not through this instance. When no row
            /// matches, the method returns true as if the delete had succeeded.
            /// </summary>
            public override bool DeleteEnregistrement(object clePrimaire)
            {
                var enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
                if (enregistrement == null)
                    return true;

                return DeleteEnregistrement(enregistrement);
            }

            public override bool DeleteEnregistrements(BRIDATOEnrPlan_comptable_famille[] enrs)
            {
			
                if (enrs == null || !enrs.Any())
                    return true;


                return base.DeleteEnregistrements(enrs);
            }

            /// <summary>
            /// Loads the rows that match condition into this instance, then deletes them through
            /// the array overload. When nothing matches, the method returns true.
            /// </summary>
            public override bool DeleteEnregistrements(string condition)
            {
                var enrs = RecupererParCondition(condition);

                if (!enrs.Any())
                    return true;

                return DeleteEnregistrements(enrs);
            }
			
			
			
        /// <summary>
        /// Each filter record becomes a condition in parentheses from cnx.construitConditionFiltre,
        /// and the conditions are joined with OR, so two filters give "(f1) OR (f2)". With null or
        /// no filters, an empty condition goes to SQLCompte.
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrPlan_comptable_famille> enrsFiltre = null)
        {
            string condition = "";
            if (enrsFiltre != null)
            {
                foreach (var enr in enrsFiltre)
                {
				condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
                }
            }
            return SQLCompte(condition);
        }
		#pragma warning restore 612, 618
		#region Constructeurs
		/// <summary>
		/// A call with only a connection binds to this constructor, because C# prefers the overload
		/// that needs no default argument. The internal constructor is reached only when barchive
		/// is passed.
		/// </summary>
		public BRIDATOTablePlan_comptable_famille(BRIDATOBddCnx bddcnx) : base(bddcnx) {}
		internal BRIDATOTablePlan_comptable_famille(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
		#endregion

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrPlan_comptable_famille);
		}
	}
}
	}
