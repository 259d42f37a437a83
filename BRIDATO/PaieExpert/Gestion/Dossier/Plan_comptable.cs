/*
 * Maps rows of the PLAN_COMPTABLE table to typed records, and provides a table wrapper that reads,
 * counts and deletes them through the BRIDATOTable base. Each read method first runs a query that
 * fills the base buffer. It then returns that buffer sorted by code through the shadowing
 * enregistrements property, so the query must always come before the property is read. Deletes by
 * key or by condition first load the matching records and then hand them to the array delete. Key
 * lookups run on a cached inner table instance. The record class keeps its strings non-null, cuts
 * them to column width and logs each real change with AjouteHistoriqueModification.
 */
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using BRIDATO.SQL;
    using BRIDATO.PaieExpert.Gestion.Dossier;

    internal class BRIDATOTablePlan_comptable : BRIDATOTable<BRIDATOEnrPlan_comptable>
    {
        private const string PLC_CODE = "PLC_CODE";
        private const string PLC_LIBELLE = "PLC_LIBELLE";
        private const string PLC_I_VENTILATION = "PLC_I_VENTILATION";
        /// <summary>
        /// Cached second table on the same connection, used for primary-key lookups before a
        /// delete; GetTableInterne creates or replaces it.
        /// </summary>
        private BRIDATOTablePlan_comptable tableInterne = null;

        public BRIDATOTablePlan_comptable(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
        internal BRIDATOTablePlan_comptable(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrPlan_comptable);
        }

        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même", false)]
        new public BRIDATOEnrPlan_comptable[] enregistrements
        {
            get
            {
                // The buffer is re-sorted by code with the default string comparer on every read,
                // and a new array is returned. OrderBy is stable, so a query's ORDER BY only
                // decides the order of records with equal codes.
                return base.enregistrements.OrderBy(enr => enr.sCode).ToArray();
            }
        }

        /// <summary>Récupérer les enregistrements de la table (sans filtre).</summary>
        [Obsolete("Utiliser la méthode RecupererParFiltre", false)]
        new public int SQLSelectEnregistrements(BRIDATOEnrPlan_comptable[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        /// <summary>Récupérer tous les enregistrements de la table.</summary>
        [Obsolete("Utiliser la méthode RecupererTous", false)]
        new public void recupAll()
        {
            base.recupAll();
        }

        /// <summary>Récupérer tous les enregistrements de la table.</summary>
        public BRIDATOEnrPlan_comptable[] RecupererTous()
        {
            base.recupAll();
            // Reads what recupAll just left in the base buffer, which is why the call order
            // matters.
            return this.enregistrements;
        }

        /// <summary>Récupérer tous les enregistrements de la table correspondants au filtre.</summary>
        public BRIDATOEnrPlan_comptable[] RecupererParFiltre(params BRIDATOEnrPlan_comptable[] enrsFiltre)
        {
            // With no arguments the params array is empty, so this returns an empty array rather
            // than every row; RecupererTous gives every row.
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>Récupérer tous les enregistrements de la table correspondants au filtre.</summary>
        public BRIDATOEnrPlan_comptable[] RecupererParFiltre(IEnumerable<BRIDATOEnrPlan_comptable> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns at once without querying, and the buffer keeps
            // whatever the last query loaded.
            if ((enrsFiltre == null) || (!enrsFiltre.Any()))
            {
                return new BRIDATOEnrPlan_comptable[0];
            }

            // The returned row count is ignored; the records are read back from the buffer just
            // filled.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return this.enregistrements ?? new BRIDATOEnrPlan_comptable[0];
        }

        public BRIDATOEnrPlan_comptable[] RecupererParCondition(string condition)
        {
            // The condition text reaches the base unchanged, so it must be a valid SQL condition
            // for this table.
            base.SQLSelectEnregistrements(condition);
            return this.enregistrements;
        }

        public BRIDATOEnrPlan_comptable[] RecupererParListeCles(IEnumerable<string> cles)
        {
            // Builds one filter record per key with only sCode set, and the setter cuts keys to 7
            // characters, e.g. "41100000" is matched as "4110000". A null key list yields null,
            // which RecupererParFiltre answers with an empty array.
            return RecupererParFiltre(cles?.Select(c => new BRIDATOEnrPlan_comptable { sCode = c }), "", "");
        }

        private BRIDATOTablePlan_comptable GetTableInterne()
        {
            // Rebuilt when absent or when this table now uses another connection, so lookups
            // always run on the current one.
            if ((this.tableInterne == null) || (this.tableInterne.cnx != this.cnx))
            {
                this.tableInterne = new BRIDATOTablePlan_comptable(this.cnx);
            }
            return this.tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrPlan_comptable enregistrement)
        {
            // A null record is reported as a successful delete.
            if (enregistrement == null)
            {
                return true;
            }
            return DeleteEnregistrements(new[] { enregistrement });
        }

        /// <summary>Supprimer un enregistrement dont l'identifiant est la clé primaire indiquée.</summary>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Looks the record up by key on the inner table. No match returns true; otherwise the
            // record goes through the single-record delete.
            var enrs = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enrs == null)
            {
                return true;
            }
            return DeleteEnregistrement(enrs);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrPlan_comptable[] enrs)
        {
            // Nothing to delete counts as success and the base is never called.
            if ((enrs == null) || (!enrs.Any()))
            {
                return true;
            }
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Matching rows are loaded first and deleted as records, so the array overload above
            // does the deleting; no match returns true.
            var enrs = this.RecupererParCondition(condition);
            if (!enrs.Any())
            {
                return true;
            }
            return this.DeleteEnregistrements(enrs);
        }

        /// <summary>Compte le nombre d'enregistrements de la table correspondant au filtre indiqué</summary>
        public int Compter(IEnumerable<BRIDATOEnrPlan_comptable> enrsFiltre = null)
        {
            string condition = string.Empty;

            if (enrsFiltre != null)
            {
                foreach (var enr in enrsFiltre)
                {
                    // Each filter record's condition is wrapped in parentheses and combined with
                    // OR by ajouteCondition. A null or empty filter leaves the condition empty.
                    condition = outilSQL.ajouteCondition(condition, "(" + this.cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");
                }
            }

            return base.SQLCompte(condition);
        }
    }

    /// <summary>
    /// One PLAN_COMPTABLE row; only changes made through the setters are logged.
    /// </summary>
    [BRIDATOAttributTableBdd("PLAN_COMPTABLE", false, false)]
    public class BRIDATOEnrPlan_comptable : BRIDATOEnr
    {	
		[BRIDATOAttributRubriqueBdd("PLC_I_VENTILATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 203, 0)]
		private int private_iVentilation = 0;
		/// <summary>
		/// The width 7 here matches the truncation in sCode, as 100 for PLC_LIBELLE matches
		/// sLibelle.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PLC_CODE", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 203, 7)]
		private string private_sCode = "";
		[BRIDATOAttributRubriqueBdd("PLC_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 203, 100)]
		private string private_sLibelle = "";
		public BRIDATOEnrPlan_comptable()
		{
		}							
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTablePlan_comptable);
		}

        public override string ToString()
        {
            return this.private_sCode.ToString();
        }

		public string sCode
		{
			get
			{
				return this.private_sCode;
			}
			set
			{
                // Null becomes "", so the getter never returns null, and clearing a code on a new
                // record is not a change.
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
				if (value != this.private_sCode)
				{
                    // Longer codes keep their first 7 characters, e.g. "41100000" is stored as
                    // "4110000".
                    if (!string.IsNullOrEmpty(value) && (value.Length > 7))
                    {
                        value = value.Substring(0, 7);
                    }
					this.private_sCode = value;
					// The change is logged under the backing field name, not the property name.
					AjouteHistoriqueModification("private_sCode");
				}
			}
		}

		public string sLibelle
		{
			get
			{
				return this.private_sLibelle;
			}
			set
			{
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
				if (value != this.private_sLibelle)
				{
                    // Labels over 100 characters keep their first 100.
                    if (!string.IsNullOrEmpty(value) && (value.Length > 100))
                    {
                        value = value.Substring(0, 100);
                    }
					this.private_sLibelle = value;
					AjouteHistoriqueModification("private_sLibelle");
				}
			}
		}

		public int iVentilation
		{
			get
			{
				return this.private_iVentilation;
			}
			set
			{
				// Only a real change is logged; assigning the current value leaves the history
				// untouched.
				if (value != this.private_iVentilation)	
				{
					this.private_iVentilation = value;
					AjouteHistoriqueModification("private_iVentilation");
				}
			}
		}
    }
}
