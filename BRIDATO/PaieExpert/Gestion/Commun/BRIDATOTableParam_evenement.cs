/*
 * Gives typed access to a table of event parameter records on a BRIDATOBddCnx connection, adding
 * Recuperer* read methods and code- or key-based delete methods on top of the inherited select,
 * count and delete calls. Each read runs a select on this instance and then returns the
 * enregistrements property, which sorts the loaded rows by idId into a new array. Deletes by
 * family code, type code or primary key first look the rows up through a second instance of the
 * same class on the same connection. Every delete path ends in DeleteEnregistrements(array), which
 * returns true without calling the base when it has nothing to delete.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BRIDATO.SQL;

    internal class BRIDATOTableParam_evenement: BRIDATOTable<BRIDATOEnrParam_evenement>
    {
        /// <summary>
        /// Column names of the table kept as constants; PE_ID is the key column that MaxClePrimaire
        /// reads.
        /// </summary>
        private const string PE_ID = "PE_ID";
        private const string PE_LIBELLE = "PE_LIBELLE";
        private const string PE_I_COULEUR_FOND = "PE_I_COULEUR_FOND";
        private const string PE_I_COULEUR_STYLO = "PE_I_COULEUR_STYLO";
        private const string PE_B_INVISIBLE = "PE_B_INVISIBLE";
        private const string PE_R_JRS_ACQUIS_MOIS = "PE_R_JRS_ACQUIS_MOIS";
        private const string PE_I_MOIS_BASCULE = "PE_I_MOIS_BASCULE";
        private const string PE_R_TAUX_PROVISION = "PE_R_TAUX_PROVISION";
        private const string PE_I_DECOMPTE_JRS = "PE_I_DECOMPTE_JRS";
        private const string PE_I_MOIS_CLOTURE = "PE_I_MOIS_CLOTURE";
        private const string PE_B_RAZ_RELIQUAT = "PE_B_RAZ_RELIQUAT";
        private const string ET_ID = "ET_ID";
        private const string PE_UNITE = "PE_UNITE";
        private const string PE_B_JRS_FERIE = "PE_B_JRS_FERIE";
        private const string PE_B_SUBROGATION = "PE_B_SUBROGATION";
        private const string PE_B_MAINTIEN = "PE_B_MAINTIEN";
        private const string PE_DECOMPTE_ANC = "PE_DECOMPTE_ANC";
        private const string PE_MODE_CALCUL_DECOMPTE_ABS = "PE_MODE_CALCUL_DECOMPTE_ABS";
        private const string ET_CODE = "ET_CODE";
        private const string EF_CODE = "EF_CODE";
        private const string PE_B_RENONCE_FRACT = "PE_B_RENONCE_FRACT";
        private const string PE_R_TAUX1 = "PE_R_TAUX1";
        private const string PE_R_PRORATA_ABSENCE = "PE_R_PRORATA_ABSENCE";

        /// <summary>
        /// Second instance used only for the lookups that come before deletes; GetTableInterne
        /// creates it lazily.
        /// </summary>
        private BRIDATOTableParam_evenement tableInterne;

        /// <summary>
        /// Hides the inherited array with a copy sorted by idId; each read sorts again and
        /// allocates a new array.
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrParam_evenement[] enregistrements => base.enregistrements.OrderBy((enr) => enr.idId).ToArray();

        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(BRIDATOEnrParam_evenement[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            // Returns the inherited select's count as is; unlike RecupererParFiltre it has no
            // check for a null or empty filter.
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        public BRIDATOEnrParam_evenement[] RecupererTous()
        {
            // The load has to come first, because the property only sorts whatever rows the base
            // currently holds.
            base.recupAll();
            return enregistrements;
        }

        public BRIDATOEnrParam_evenement[] RecupererParFiltre(params BRIDATOEnrParam_evenement[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        public BRIDATOEnrParam_evenement[] RecupererParFiltre(IEnumerable<BRIDATOEnrParam_evenement> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array without running any select.
            if (enrsFiltre is null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrParam_evenement[0];
            }

            // The count returned by the select is ignored; callers get the rows read back through
            // the sorted property.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return this.enregistrements ?? new BRIDATOEnrParam_evenement[0];
        }

        public BRIDATOEnrParam_evenement[] RecupererParCondition(string condition)
        {
            // The condition is passed on as raw SQL text with no order or limit, and unlike the
            // filter overloads there is no empty check here.
            base.SQLSelectEnregistrements(condition, String.Empty, String.Empty);
            return this.enregistrements;
        }

        public BRIDATOEnrParam_evenement[] RecupererParListeCles(IEnumerable<Int32> cles)
        {
            if (cles is null || !cles.Any())
            {
                return new BRIDATOEnrParam_evenement[0];
            }

            string chaine = "";
            foreach (int cle in cles)
            {
                chaine += ','+cle.ToString();
            }

            // For keys 3 and 7 the loop builds ",3,7", Substring(1) drops the leading comma, and
            // the condition becomes (<table>.PE_ID IN (3,7)) with the table name from
            // getNomTable(); the empty check above means there is always a comma to drop.
            return RecupererParCondition($"({getNomTable()}.PE_ID IN ({chaine.Substring(1)}))");
        }

        public BRIDATOEnrParam_evenement[] RecupererParEvt_familles(IEnumerable<String> cles)
        {
            if (cles is null || !cles.Any())
            {
                return new BRIDATOEnrParam_evenement[0];
            }

            // Builds one filter record per family code with only sEfCode set; duplicate codes are
            // kept as separate records.
            var filtre = new List<BRIDATOEnrParam_evenement>(cles.Count());
            foreach (var cle in cles)
            {
                var item = new BRIDATOEnrParam_evenement { sEfCode = "VALEUR_TMP_FICHIER_TT" };
                item.sEfCode = cle;
                filtre.Add(item);
            }

            return RecupererParFiltre(filtre.ToArray());
        }

        public BRIDATOEnrParam_evenement[] RecupererParEvt_famille(String cle)
        {
            return RecupererParEvt_familles(new[] { cle });
        }
        public BRIDATOEnrParam_evenement[] RecupererParEvt_types(IEnumerable<String> cles)
        {
            if (cles is null || !cles.Any())
            {
                return new BRIDATOEnrParam_evenement[0];
            }

            // Same pattern as the family lookup, but each filter record carries its code in
            // sEtCode.
            var filtre = new List<BRIDATOEnrParam_evenement>(cles.Count());
            foreach (var cle in cles)
            {
                var item = new BRIDATOEnrParam_evenement { sEtCode = "VALEUR_TMP_FICHIER_TT" };
                item.sEtCode = cle;
                filtre.Add(item);
            }

            return RecupererParFiltre(filtre.ToArray());
        }

        public BRIDATOEnrParam_evenement[] RecupererParEvt_type(String cle)
        {
            return RecupererParEvt_types(new[] { cle });
        }
        /// <summary>
        /// Returns true when the code list is null or empty or when no row matches, so having
        /// nothing to delete counts as success.
        /// </summary>
        public Boolean DeleteEnregistrementsParEvt_familles(IEnumerable<String> cles)
        {
            if (cles is null || !cles.Any())
            {
                return true;
            }

            var filtre = new List<BRIDATOEnrParam_evenement>(cles.Count());
            foreach (var cle in cles)
            {
                var item = new BRIDATOEnrParam_evenement { sEfCode = "VALEUR_TMP_FICHIER_TT" };
                item.sEfCode = cle;
                filtre.Add(item);
            }

            // The lookup runs on the inner table rather than on this instance, and the rows it
            // finds are then deleted through this instance.
            var enrs = GetTableInterne().RecupererParFiltre(filtre.ToArray());
            if (enrs.Length == 0)
            {
                return true;
            }

            return DeleteEnregistrements(enrs);
        }
        public Boolean DeleteEnregistrementsParEvt_famille(String cle)
        {
            return DeleteEnregistrementsParEvt_familles(new[] { cle });
        }
        public Boolean DeleteEnregistrementsParEvt_types(IEnumerable<String> cles)
        {
            if (cles is null || !cles.Any())
            {
                return true;
            }

            var filtre = new List<BRIDATOEnrParam_evenement>(cles.Count());
            foreach (var cle in cles)
            {
                var item = new BRIDATOEnrParam_evenement { sEtCode = "VALEUR_TMP_FICHIER_TT" };
                item.sEtCode = cle;
                filtre.Add(item);
            }

            // Same lookup-then-delete sequence as the family variant, filtered on type codes.
            var enrs = GetTableInterne().RecupererParFiltre(filtre.ToArray());
            if (enrs.Length == 0)
            {
                return true;
            }

            return DeleteEnregistrements(enrs);
        }
        public Boolean DeleteEnregistrementsParEvt_type(String cle)
        {
            return DeleteEnregistrementsParEvt_types(new[] { cle });
        }

        /// <summary>
        /// Rebuilds the cached inner table when it was never created or when cnx now refers to a
        /// different connection object (ReferenceEquals, not value equality), so lookups always use
        /// this table's current connection.
        /// </summary>
        private BRIDATOTableParam_evenement GetTableInterne()
        {
            if (this.tableInterne is null || !ReferenceEquals(this.tableInterne.cnx, this.cnx))
            {
                this.tableInterne = new BRIDATOTableParam_evenement(this.cnx);
            }

            return this.tableInterne;
        }

        public override Boolean DeleteEnregistrement(BRIDATOEnrParam_evenement enregistrement)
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

        public override Boolean DeleteEnregistrements(BRIDATOEnrParam_evenement[] enrs)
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
            // This select runs on this instance, not on the inner table, and the rows it returns
            // are then deleted through the array overload.
            var enrs = RecupererParCondition(condition);
            if (enrs.Any() == false)
            {
                return true;
            }

            return DeleteEnregistrements(enrs);
        }
        public int Compter(IEnumerable<BRIDATOEnrParam_evenement> enrsFiltre = null)
        {
            string filtre = "";

            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrParam_evenement enr in enrsFiltre)
                {
                    // Each filter record becomes one parenthesised condition built by the
                    // connection from the schema, and outilSQL.ajouteCondition appends it with OR;
                    // a null filter leaves the string empty.
                    filtre = outilSQL.ajouteCondition(filtre, $"({this.cnx.construitConditionFiltre(this.shema, enr)})", "OR");
                }
            }

            return this.SQLCompte(filtre);
        }
        public int MaxClePrimaire()
        {
            // The maximum is truncated toward zero before the int cast, so a maximum of 42 gives
            // 42.
            return (int)Math.Truncate(SQLMaximum(PE_ID));
        }

        // Constructeur
        #region Constructeurs

        public BRIDATOTableParam_evenement(BRIDATOBddCnx bddcnx)
            : base(bddcnx, false)
        { }

        /// <summary>
        /// Lets code in the same assembly choose the archive flag. A one-argument call such as the
        /// one in GetTableInterne binds to the public constructor, because C# prefers the overload
        /// that needs no default argument, so it passes false.
        /// </summary>
        internal BRIDATOTableParam_evenement(BRIDATOBddCnx bddcnx, bool barchive = false)
            : base(bddcnx, barchive)
        { }

        #endregion

        // Initialisation
        #region Initialisations

        protected override Type getTypeEnregistrement()
        {
            // Gives the base class the record type this table handles, the same type as the
            // generic argument.
            return typeof(BRIDATOEnrParam_evenement);
        }

        #endregion
    }
}
