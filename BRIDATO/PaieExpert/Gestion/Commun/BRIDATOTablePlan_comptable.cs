/*
 * Gives typed access to a table of chart-of-accounts records keyed by sCode on a BRIDATOBddCnx
 * connection. Each read runs a select on this instance and returns the loaded rows sorted by sCode
 * into a new array. Deletes by primary key look the row up through a second instance on the same
 * connection, and every delete overload reaches DeleteEnregistrements(array), which returns true
 * without calling the base when there is nothing to delete.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BRIDATO.SQL;

    internal class BRIDATOTablePlan_comptable: BRIDATOTable<BRIDATOEnrPlan_comptable>
    {
        private const string PLC_CODE = "PLC_CODE";
        private const string PLC_LIBELLE = "PLC_LIBELLE";
        private const String PLC_I_AUTORISE_VENTILATION = "PLC_I_AUTORISE_VENTILATION";
        private const String PLC_I_OPTION = "PLC_I_OPTION";

        /// <summary>
        /// Second instance used only for the primary-key lookup before a delete; GetTableInterne
        /// creates it lazily.
        /// </summary>
        private BRIDATOTablePlan_comptable tableInterne;

        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrPlan_comptable[] enregistrements => base.enregistrements.OrderBy((enr) => enr.sCode).ToArray();

        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(BRIDATOEnrPlan_comptable[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        public BRIDATOEnrPlan_comptable[] RecupererTous()
        {
            // The load has to come first, because the property only sorts whatever rows the base
            // currently holds.
            base.recupAll();
            return enregistrements;
        }

        public BRIDATOEnrPlan_comptable[] RecupererParFiltre(params BRIDATOEnrPlan_comptable[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        public BRIDATOEnrPlan_comptable[] RecupererParFiltre(IEnumerable<BRIDATOEnrPlan_comptable> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array without running any select.
            if (enrsFiltre is null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrPlan_comptable[0];
            }

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return this.enregistrements ?? new BRIDATOEnrPlan_comptable[0];
        }

        public BRIDATOEnrPlan_comptable[] RecupererParCondition(string condition)
        {
            // The condition is passed on as raw SQL text with no order or limit and no empty
            // check.
            base.SQLSelectEnregistrements(condition, String.Empty, String.Empty);
            return this.enregistrements;
        }

        public BRIDATOEnrPlan_comptable[] RecupererParListeCles(IEnumerable<String> cles)
        {
            // A null key list gives a null sequence through ?., which RecupererParFiltre turns
            // into an empty array; otherwise each key becomes a filter record with only sCode set.
            return RecupererParFiltre(cles?.Select(c => new BRIDATOEnrPlan_comptable { sCode = c }), string.Empty, string.Empty);
        }

        private BRIDATOTablePlan_comptable GetTableInterne()
        {
            // Rebuilds the cached inner table when it was never created or when cnx now refers to
            // a different connection object (ReferenceEquals).
            if (this.tableInterne is null || !ReferenceEquals(this.tableInterne.cnx, this.cnx))
            {
                this.tableInterne = new BRIDATOTablePlan_comptable(this.cnx);
            }

            return this.tableInterne;
        }

        public override Boolean DeleteEnregistrement(BRIDATOEnrPlan_comptable enregistrement)
        {
            if (enregistrement is null)
            {
                return true;
            }

            return DeleteEnregistrements(new[] { enregistrement });
        }

        public override Boolean DeleteEnregistrement(Object clePrimaire)
        {
            // A key with no matching row returns true instead of failing.
            var enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr is null)
            {
                return true;
            }

            return DeleteEnregistrement(enr);
        }

        public override Boolean DeleteEnregistrements(BRIDATOEnrPlan_comptable[] enrs)
        {
            // Null or empty arrays return true and never reach the base delete.
            if (enrs is null || !enrs.Any())
            {
                return true;
            }

            return base.DeleteEnregistrements(enrs);
        }
        public override Boolean DeleteEnregistrements(string condition)
        {
            // This select runs on this instance, not on the inner table, and its rows are then
            // deleted through the array overload.
            var enrs = RecupererParCondition(condition);
            if (enrs.Any() == false)
            {
                return true;
            }

            return DeleteEnregistrements(enrs);
        }
        public int Compter(IEnumerable<BRIDATOEnrPlan_comptable> enrsFiltre = null)
        {
            string filtre = "";

            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrPlan_comptable enr in enrsFiltre)
                {
                    // Each filter record becomes one parenthesised condition built by the
                    // connection from the schema, appended with OR; a null filter leaves the
                    // string empty.
                    filtre = outilSQL.ajouteCondition(filtre, $"({this.cnx.construitConditionFiltre(this.shema, enr)})", "OR");
                }
            }

            return this.SQLCompte(filtre);
        }

        // Constructeur
        #region Constructeurs

        public BRIDATOTablePlan_comptable(BRIDATOBddCnx bddcnx)
            : base(bddcnx, false)
        { }

        /// <summary>
        /// One-argument calls bind to the public constructor, which C# prefers because it needs no
        /// default argument, so only callers that pass the flag explicitly choose the archive mode.
        /// </summary>
        internal BRIDATOTablePlan_comptable(BRIDATOBddCnx bddcnx, bool barchive = false)
            : base(bddcnx, barchive)
        { }

        #endregion

        // Initialisation
        #region Initialisations

        protected override Type getTypeEnregistrement()
        {
            // Gives the base class the record type this table handles, the same type as the
            // generic argument.
            return typeof(BRIDATOEnrPlan_comptable);
        }

        #endregion
    }
}
