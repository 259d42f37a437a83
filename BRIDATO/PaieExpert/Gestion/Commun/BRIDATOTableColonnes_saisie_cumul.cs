/*
 * Gives typed access to the Colonnes_saisie_cumul table through two partial declarations of one
 * class. One part holds the constructors, the record type and the column-name constants. The other
 * part hides several base members behind Obsolete wrappers and adds Recuperer* methods that run a
 * base select and then read records back sorted by idId. Deletes are routed through one array
 * overload that first removes matching rows in Colonnes_saisie_cumul_elements, so every delete
 * path cascades to that table. A private cached instance loads single records by key for key-based
 * deletion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    //Contrôles sur les tables
    partial class BRIDATOTableColonnes_saisie_cumul : BRIDATOTable<BRIDATOEnrColonnes_saisie_cumul>
    {
        /// <summary>
        /// Récupère un tableau trié des enregistrements que si l'accès aux champs est fait par enregistrement[i]
        /// </summary>
        /// <returns>Tableau d'enregistrement trié par CSC_ID</returns>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrColonnes_saisie_cumul[] enregistrements
        {
            get
            {
                // Sorts on every read and builds a new array each time, so callers should keep the
                // result rather than read the property in a loop.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrColonnes_saisie_cumul[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            // Forwards unchanged to base; the override exists only to carry the Obsolete mark.
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        /// <summary>
        /// Récupère un tableau de tous les enregistrements
        /// </summary>
        /// <returns>un tableau contenant les enregistrements</returns>
        public BRIDATOEnrColonnes_saisie_cumul[] RecupererTous()
        {
            // Fills the base collection first; the sorted property then reads from it.
            base.recupAll();

            return enregistrements;
        }

        public BRIDATOEnrColonnes_saisie_cumul[] RecupererParFiltre(params BRIDATOEnrColonnes_saisie_cumul[] enrsFiltre)
        {
            // Calling with no arguments gives a zero-length array, which returns empty without
            // querying.
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        public BRIDATOEnrColonnes_saisie_cumul[] RecupererParFiltre(IEnumerable<BRIDATOEnrColonnes_saisie_cumul> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // An empty filter returns an empty array instead of selecting the whole table.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrColonnes_saisie_cumul[0];
            }

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);

            return enregistrements ?? new BRIDATOEnrColonnes_saisie_cumul[0];
        }

        public BRIDATOEnrColonnes_saisie_cumul[] RecupererParCondition(string condition)
        {
            // The condition is sent as raw SQL text with no ordering or limit and replaces
            // whatever records this instance had loaded.
            base.SQLSelectEnregistrements(condition, "", "");

            return enregistrements;
        }

        public BRIDATOEnrColonnes_saisie_cumul[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrColonnes_saisie_cumul[0];
            }

            // Builds a leading-comma list: keys 3 and 7 give ",3,7", and Substring(1) turns it
            // into "3,7" for the IN clause. Duplicate keys stay in the list.
            string idsList = "";
            foreach (int id in cles)
            {
                idsList += "," + id.ToString();
            }

            return RecupererParCondition($"({getNomTable()}.{CSC_ID} IN ({idsList.Substring(1)}))");
        }

        private void SupprimerDansTablesDetails(BRIDATOEnrColonnes_saisie_cumul[] enrs)
        {
            // The projection is lazy and is enumerated only when the delete call consumes it.
            IEnumerable<int> idsColonnes_saisie_cumul = enrs.Select(e => e.idId);

            // Suppression dans la table (BRIDATOTableColonnes_saisie_cumul_elements
            // dont la clé étrangère est la clé primare table actuelle : BRIDATOTableColonnes_saisie_cumul
            new BRIDATOTableColonnes_saisie_cumul_elements(cnx).DeleteEnregistrementsParColonnes_saisie_cumuls(idsColonnes_saisie_cumul);
        }

        private BRIDATOTableColonnes_saisie_cumul tableInterne;
        private BRIDATOTableColonnes_saisie_cumul GetTableInterne()
        {
            // The cache is rebuilt whenever this table's connection object changes, so the lookup
            // always uses the current cnx.
            if (tableInterne == null || tableInterne.cnx != cnx)
            {
                tableInterne = new BRIDATOTableColonnes_saisie_cumul(cnx);
            }

            return tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrColonnes_saisie_cumul enregistrement)
        {
            if (enregistrement == null)
            {
                // A null record counts as deleted.
                return true;
            }

            return DeleteEnregistrements(new BRIDATOEnrColonnes_saisie_cumul[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Loads through the internal instance, so this table's own loaded records are left as
            // they were; a missing key counts as success.
            BRIDATOEnrColonnes_saisie_cumul enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);

            if (enr == null)
            {
                return true;
            }

            return DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrColonnes_saisie_cumul[] enrs)
        {
            if (enrs == null || !enrs.Any())
            {
                return true;
            }

            // Detail rows go first so none are left pointing at the keys removed next; if this
            // step throws, the base delete is not reached.
            SupprimerDansTablesDetails(enrs);

            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Selecting first lets the delete go through the array overload and thus cascade; note
            // this replaces this instance's loaded records.
            BRIDATOEnrColonnes_saisie_cumul[] enrs = RecupererParCondition(condition);

            if (!enrs.Any())
            {
                return true;
            }

            return DeleteEnregistrements(enrs);
        }

        public int Compter(IEnumerable<BRIDATOEnrColonnes_saisie_cumul> enrsFiltre = null)
        {
            string condition = "";

            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrColonnes_saisie_cumul enr in enrsFiltre)
                {
                    // Each filter record becomes its own bracketed condition, and the conditions
                    // are joined with OR, so a row matching any filter is counted; a null or empty
                    // filter passes an empty condition.
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
                }

            }

            return base.SQLCompte(condition);
        }

        public int MaxClePrimaire()
        {
            // Drops the fractional part of the maximum before casting, so 41.0 becomes 41.
            return (int)Math.Truncate(SQLMaximum(CSC_ID, ""));
        }
    }

    //Table
    partial class BRIDATOTableColonnes_saisie_cumul : BRIDATOTable<BRIDATOEnrColonnes_saisie_cumul>
    {
        //Constructeur
        public BRIDATOTableColonnes_saisie_cumul(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        {
        }

        /// <summary>
        /// Only internal code can ask for the archive mode; the public constructor always passes
        /// false.
        /// </summary>
        internal BRIDATOTableColonnes_saisie_cumul(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {
        }

        protected override Type getTypeEnregistrement()
        { 
            return typeof(BRIDATOEnrColonnes_saisie_cumul);
        }

        /// <summary>
        /// Column names used to build SQL conditions such as the IN clause in
        /// RecupererParListeCles.
        /// </summary>
        const string CSC_ID = "CSC_ID";//CSC_ID
        const string CSC_I_FAMILLE = "CSC_I_FAMILLE";//CSC_I_FAMILLE
        const string CSC_LIBELLE = "CSC_LIBELLE";//CSC_LIBELLE
    }
}
