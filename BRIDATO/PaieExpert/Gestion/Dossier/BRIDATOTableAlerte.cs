/*
 * Reads, counts and deletes rows of the alert table, following the same pattern as the other
 * tables in this folder. A select runs on this instance, and its loaded records are then returned
 * sorted by idId. Deleting by primary key looks the row up on a second instance from
 * GetTableInterne and routes it through DeleteEnregistrements, which treats null or empty input as
 * success. RecupererAlertesApresPeriode is the only query on a column other than the key: it
 * filters on the text column ALE_HEURE.
 */
using System;
using System.Linq;
using BRIDATO.SQL;
using BRIDATO.Util;
using System.Collections.Generic;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    class BRIDATOTableAlerte : BRIDATOTable<BRIDATOEnrAlerte>
    {
        private const string ALE_ID = @"ALE_ID";
        private const string ALE_I_TYPE = @"ALE_I_TYPE";
        private const string ALE_LIB = @"ALE_LIB";
        private const string ALE_I_CODE_LIE = @"ALE_I_CODE_LIE";
        private const string ALE_HEURE = @"ALE_HEURE";
        private const string ALE_B_LU = @"ALE_B_LU";

        private BRIDATOTableAlerte tableInterne;

        public BRIDATOTableAlerte(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }

        internal BRIDATOTableAlerte(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        override protected Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrAlerte);
        }

        public BRIDATOEnrAlerte[] RecupererAlertesApresPeriode(DateTime periode)
        {
            // The period is turned into a date-and-time string with BRIDATODate and passed as the
            // lower bound, with null as the upper bound, on ALE_HEURE. How the null bound is read
            // is left to construitConditionBetween. ALE_HEURE is declared as a string, so the
            // comparison is made on the formatted text.
            return RecupererParCondition(outilSQL.construitConditionBetween(BRIDATODate.DateTimeVersDateChaine(periode, BRIDATODate.Format.DATEetHEURE), null, ALE_HEURE));
        }

        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrAlerte[] enregistrements
        {
            // Sorting by primary key gives every Recuperer method the same order, whatever order
            // the database returned.
            get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
        }

        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(BRIDATOEnrAlerte[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        public BRIDATOEnrAlerte[] RecupererTous()
        {
            recupAll();
            return this.enregistrements;
        }

        public BRIDATOEnrAlerte[] RecupererParFiltre(params BRIDATOEnrAlerte[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        public BRIDATOEnrAlerte[] RecupererParFiltre(IEnumerable<BRIDATOEnrAlerte> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // An empty or null filter returns an empty array without any select.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrAlerte[0];
            }

            SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrAlerte[0];
        }

        public BRIDATOEnrAlerte[] RecupererParCondition(string condition)
        {
            SQLSelectEnregistrements(condition);
            return enregistrements;
        }

        public BRIDATOEnrAlerte[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // Stops before the key list is built, since "".Substring(1) would throw.
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrAlerte[0];
            }

            string listeCles = "";
            foreach (int cle in cles)
            {
                // Keys {4, 9} give ",4,9", which is trimmed below to "4,9" for the IN clause on
                // ALE_ID.
                listeCles += "," + cle;
            }

            return RecupererParCondition("(" + getNomTable() + ".ALE_ID IN (" + listeCles.Substring(1) + "))");
        }
        private BRIDATOTableAlerte GetTableInterne()
        {
            // A new inner table is created when none exists or the connection has changed. It is
            // built with the public constructor, so its archive flag is false.
            if (tableInterne == null || tableInterne.cnx != cnx)
            {
                tableInterne = new BRIDATOTableAlerte(cnx);
            }

            return tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrAlerte enregistrement)
        {
            if (enregistrement == null)
            {
                return true;
            }

            return this.DeleteEnregistrements(new[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The lookup runs on the inner table so this instance's loaded alerts are not
            // replaced; a missing row returns true.
            var enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enregistrement == null)
            {
                return true;
            }

            return DeleteEnregistrement(enregistrement);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrAlerte[] enrs)
        {
            if (enrs == null || !enrs.Any())
            {
                return true;
            }
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Deletion by condition loads the matching alerts on this instance and then deletes
            // them as records; if nothing matches, it returns true.
            var enrs = RecupererParCondition(condition);
            if (!enrs.Any())
            {
                return true;
            }
            return DeleteEnregistrements(enrs);
        }

        public int Compter(IEnumerable<BRIDATOEnrAlerte> enrsFiltre = null)
        {
            string condition = "";

            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrAlerte enrFiltre in enrsFiltre)
                {
                    // Each filter becomes a condition in parentheses, and the conditions are
                    // joined with OR; a null sequence leaves the condition empty.
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enrFiltre) + ")", "OR");
                }
            }

            return SQLCompte(condition);
        }

        public int MaxClePrimaire()
        {
            // Truncates the maximum ALE_ID to a whole number before the int cast.
            return (int)Math.Truncate(SQLMaximum(ALE_ID, ""));
        }
    }
}
