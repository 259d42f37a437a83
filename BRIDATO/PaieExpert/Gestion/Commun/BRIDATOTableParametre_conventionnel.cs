/*
 * Gives typed access to a table of conventional parameter records keyed by sCode, with read
 * methods that select on this instance and return the rows sorted by sCode. Deletes cascade:
 * DeleteEnregistrements(array) first removes the matching rows from four detail tables by
 * parameter code, then deletes the records themselves. Every other delete overload, including
 * deletes by collective agreement code (sCcCode) and by primary key, reaches that array overload,
 * so the cascade runs whichever entry point is used. Lookups before a delete go through a second
 * instance of this class on the same connection.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BRIDATO.SQL;

    internal class BRIDATOTableParametre_conventionnel: BRIDATOTable<BRIDATOEnrParametre_conventionnel>
    {
        /// <summary>
        /// Column names of the table kept as constants; PC_CODE corresponds to the record's sCode
        /// key.
        /// </summary>
        private const string PC_CODE = "PC_CODE";
        private const string CC_CODE = "CC_CODE";
        private const string PC_LIB = "PC_LIB";
        private const string PC_MEMO_COMMENTAIRE = "PC_MEMO_COMMENTAIRE";
        private const string PC_I_HSE_T1 = "PC_I_HSE_T1";
        private const string PC_I_HSE_T2 = "PC_I_HSE_T2";
        private const string PC_I_HSE_T3 = "PC_I_HSE_T3";
        private const string PC_I_HSM_T1 = "PC_I_HSM_T1";
        private const string PC_I_HC_T1 = "PC_I_HC_T1";
        private const string PC_I_HC_T2 = "PC_I_HC_T2";
        private const string PC_NOM_VALIDATION = "PC_NOM_VALIDATION";
        private const string PC_DATE_VALIDATION = "PC_DATE_VALIDATION";
        private const string PC_VAR_CONV_LIB_1 = "PC_VAR_CONV_LIB_1";
        private const string PC_VAR_CONV_LIB_2 = "PC_VAR_CONV_LIB_2";
        private const string PC_VAR_CONV_LIB_3 = "PC_VAR_CONV_LIB_3";
        private const string PC_VAR_CONV_LIB_4 = "PC_VAR_CONV_LIB_4";
        private const string PC_VAR_CONV_LIB_5 = "PC_VAR_CONV_LIB_5";
        private const string PC_B_REGIME_EQUI = "PC_B_REGIME_EQUI";
        private const string PC_DATE_DERNIER_IMPORT = "PC_DATE_DERNIER_IMPORT";
        private const string PC_B_MAINTIEN_NET = "PC_B_MAINTIEN_NET";

        /// <summary>
        /// Second instance used only for the lookups that come before deletes; GetTableInterne
        /// creates it lazily.
        /// </summary>
        private BRIDATOTableParametre_conventionnel tableInterne;

        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrParametre_conventionnel[] enregistrements => base.enregistrements.OrderBy((enr) => enr.sCode).ToArray();

        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(BRIDATOEnrParametre_conventionnel[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            // Returns the inherited select's count as is, with no check for a null or empty
            // filter.
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        public BRIDATOEnrParametre_conventionnel[] RecupererTous()
        {
            // The load has to come first, because the property only sorts whatever rows the base
            // currently holds.
            base.recupAll();
            return enregistrements;
        }

        public BRIDATOEnrParametre_conventionnel[] RecupererParFiltre(params BRIDATOEnrParametre_conventionnel[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        public BRIDATOEnrParametre_conventionnel[] RecupererParFiltre(IEnumerable<BRIDATOEnrParametre_conventionnel> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array without running any select.
            if (enrsFiltre is null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrParametre_conventionnel[0];
            }

            // The count returned by the select is ignored; callers get the rows read back through
            // the sorted property.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return this.enregistrements ?? new BRIDATOEnrParametre_conventionnel[0];
        }

        public BRIDATOEnrParametre_conventionnel[] RecupererParCondition(string condition)
        {
            // The condition is passed on as raw SQL text with no order or limit and no empty
            // check.
            base.SQLSelectEnregistrements(condition, String.Empty, String.Empty);
            return this.enregistrements;
        }

        public BRIDATOEnrParametre_conventionnel[] RecupererParListeCles(IEnumerable<String> cles)
        {
            // A null key list gives a null sequence through ?., which RecupererParFiltre turns
            // into an empty array; otherwise each key becomes a filter record with only sCode set.
            return RecupererParFiltre(cles?.Select(c => new BRIDATOEnrParametre_conventionnel { sCode = c }), string.Empty, string.Empty);
        }

        public BRIDATOEnrParametre_conventionnel[] RecupererParConv_cols(IEnumerable<String> cles)
        {
            if (cles is null || !cles.Any())
            {
                return new BRIDATOEnrParametre_conventionnel[0];
            }

            // Builds one filter record per agreement code with only sCcCode set; duplicate codes
            // are kept as separate records.
            var filtre = new List<BRIDATOEnrParametre_conventionnel>(cles.Count());
            foreach (var cle in cles)
            {
                var item = new BRIDATOEnrParametre_conventionnel { sCcCode = "VALEUR_TMP_FICHIER_TT" };
                item.sCcCode = cle;
                filtre.Add(item);
            }

            return RecupererParFiltre(filtre.ToArray());
        }

        public BRIDATOEnrParametre_conventionnel[] RecupererParConv_col(String cle)
        {
            return RecupererParConv_cols(new[] { cle });
        }
        public Boolean DeleteEnregistrementsParConv_cols(IEnumerable<String> cles)
        {
            // Returns true when the code list is null or empty or when no row matches, so having
            // nothing to delete counts as success.
            if (cles is null || !cles.Any())
            {
                return true;
            }

            var filtre = new List<BRIDATOEnrParametre_conventionnel>(cles.Count());
            foreach (var cle in cles)
            {
                var item = new BRIDATOEnrParametre_conventionnel { sCcCode = "VALEUR_TMP_FICHIER_TT" };
                item.sCcCode = cle;
                filtre.Add(item);
            }

            // The lookup runs on the inner table, and the rows it finds are then deleted through
            // this instance, which also triggers the detail cascade.
            var enrs = GetTableInterne().RecupererParFiltre(filtre.ToArray());
            if (enrs.Length == 0)
            {
                return true;
            }

            return DeleteEnregistrements(enrs);
        }
        public Boolean DeleteEnregistrementsParConv_col(String cle)
        {
            return DeleteEnregistrementsParConv_cols(new[] { cle });
        }
        private void SupprimerDansTablesDetails(BRIDATOEnrParametre_conventionnel[] enrs)
        {
            // A lazy sequence of parameter codes; each of the four calls below enumerates it again
            // over the same array.
            var cles = enrs.Select(e => e.sCode);

            // Each detail table is a new instance on this connection, and its rows are deleted by
            // parameter code before the parent rows go.
            new BRIDATOTableGrille_conventionnelle(this.cnx).DeleteEnregistrementsParParametre_conventionnels(cles);
            new BRIDATOTableQualification(this.cnx).DeleteEnregistrementsParParametre_conventionnels(cles);
            new BRIDATOTableConv_col_regle(this.cnx).DeleteEnregistrementsParParametre_conventionnels(cles);
            new BRIDATOTableReferentiel_conv(this.cnx).DeleteEnregistrementsParParametre_conventionnels(cles);
        }

        private BRIDATOTableParametre_conventionnel GetTableInterne()
        {
            // Rebuilds the cached inner table when it was never created or when cnx now refers to
            // a different connection object (ReferenceEquals), so lookups always use this table's
            // current connection.
            if (this.tableInterne is null || !ReferenceEquals(this.tableInterne.cnx, this.cnx))
            {
                this.tableInterne = new BRIDATOTableParametre_conventionnel(this.cnx);
            }

            return this.tableInterne;
        }

        public override Boolean DeleteEnregistrement(BRIDATOEnrParametre_conventionnel enregistrement)
        {
            if (enregistrement is null)
            {
                return true;
            }

            return DeleteEnregistrements(new[] { enregistrement });
        }

        public override Boolean DeleteEnregistrement(Object clePrimaire)
        {
            // A key with no matching row returns true; otherwise the single-record path leads to
            // the cascading array delete.
            var enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr is null)
            {
                return true;
            }

            return DeleteEnregistrement(enr);
        }

        public override Boolean DeleteEnregistrements(BRIDATOEnrParametre_conventionnel[] enrs)
        {
            // Null or empty arrays return true before any detail or base delete runs.
            if (enrs is null || !enrs.Any())
            {
                return true;
            }

            // Detail rows are removed before the parent records, and the result of this step is
            // not checked; the value returned is only the base delete's result.
            this.SupprimerDansTablesDetails(enrs);
            return base.DeleteEnregistrements(enrs);
        }
        public override Boolean DeleteEnregistrements(string condition)
        {
            // This select runs on this instance, not on the inner table, and its rows then go
            // through the cascading array delete.
            var enrs = RecupererParCondition(condition);
            if (enrs.Any() == false)
            {
                return true;
            }

            return DeleteEnregistrements(enrs);
        }
        public int Compter(IEnumerable<BRIDATOEnrParametre_conventionnel> enrsFiltre = null)
        {
            string filtre = "";

            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrParametre_conventionnel enr in enrsFiltre)
                {
                    // Each filter record becomes one parenthesised condition built by the
                    // connection from the schema, and outilSQL.ajouteCondition appends it with OR;
                    // a null filter leaves the string empty.
                    filtre = outilSQL.ajouteCondition(filtre, $"({this.cnx.construitConditionFiltre(this.shema, enr)})", "OR");
                }
            }

            return this.SQLCompte(filtre);
        }
        internal BRIDATOEnrParametre_conventionnel[] RecupererParCcCodes(IEnumerable<string> ccCodes)
        {
            // Same lookup by agreement code as RecupererParConv_cols, but the list is enumerated
            // with Count() and each filter record is built directly with its code.
            if (ccCodes is null || (ccCodes.Count() == 0))
            {
                return new BRIDATOEnrParametre_conventionnel[0];
            }

            var filtre = new List<BRIDATOEnrParametre_conventionnel>(ccCodes.Count());

            foreach (var ccCode in ccCodes)
            {
                filtre.Add(new BRIDATOEnrParametre_conventionnel { sCcCode = ccCode });
            }

            return RecupererParFiltre(filtre.ToArray());
        }

        // Constructeur
        #region Constructeurs

        public BRIDATOTableParametre_conventionnel(BRIDATOBddCnx bddcnx)
            : base(bddcnx, false)
        { }

        /// <summary>
        /// Lets code in the same assembly choose the archive flag; one-argument calls bind to the
        /// public constructor, which C# prefers because it needs no default argument, so they pass
        /// false.
        /// </summary>
        internal BRIDATOTableParametre_conventionnel(BRIDATOBddCnx bddcnx, bool barchive = false)
            : base(bddcnx, barchive)
        { }

        #endregion

        // Initialisation
        #region Initialisations

        protected override Type getTypeEnregistrement()
        {
            // Gives the base class the record type this table handles, the same type as the
            // generic argument.
            return typeof(BRIDATOEnrParametre_conventionnel);
        }

        #endregion
    }
}
