/*
 * Loads, counts and deletes CONTACT rows as BRIDATOEnrContact records on top of the generic
 * BRIDATOTable base. Each Recuperer method runs a select on this instance through the base class
 * and returns the enregistrements property, which copies the loaded records into a new array
 * sorted by idId. Key and establishment lookups build an IN condition from integer lists, while
 * filter lookups pass sample records to the base select. Deletions by establishment or primary key
 * first look records up on a cached second instance bound to the same connection, then hand the
 * found records to the base delete. Empty input and no-match cases return true without calling the
 * base delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Of the column constants below, this class uses only CONT_ID and ETAB_ID, to build IN
    /// conditions and the maximum query.
    /// </summary>
    internal class BRIDATOTableContact : BRIDATOTable<BRIDATOEnrContact> {
        /// <summary>Chaîne pour la colonne BRIDATOTableContact.CONT_ID</summary>
        private const string CONT_ID = "CONT_ID";
        /// <summary>Chaîne pour la colonne BRIDATOTableContact.CONT_NOM_PRENOM</summary>
        private const string CONT_NOM_PRENOM = "CONT_NOM_PRENOM";
        /// <summary>Chaîne pour la colonne BRIDATOTableContact.CONT_TELEPHONE</summary>
        private const string CONT_TELEPHONE = "CONT_TELEPHONE";
        /// <summary>Chaîne pour la colonne BRIDATOTableContact.CONT_MAIL</summary>
        private const string CONT_MAIL = "CONT_MAIL";
        /// <summary>Chaîne pour la colonne BRIDATOTableContact.CONT_TYPE</summary>
        private const string CONT_TYPE = "CONT_TYPE";
        /// <summary>Chaîne pour la colonne BRIDATOTableContact.ETAB_ID</summary>
        private const string ETAB_ID = "ETAB_ID";
        /// <summary>Chaîne pour la colonne BRIDATOTableContact.BQE_ID</summary>
        private const string BQE_ID = "BQE_ID";

        /// <summary>
        /// Helper instance of this same class, created lazily by GetTableInterne; the lookups made
        /// before deleting by establishment or by key run on it rather than on this instance.
        /// </summary>
        private BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableContact tableInterne = null;

        public BRIDATOTableContact(BRIDATOBddCnx bddcnx) : base(bddcnx, false) {
        }

        /// <summary>
        /// barchive is passed to the base constructor; the public constructor always passes false.
        /// </summary>
        internal BRIDATOTableContact(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrContact);
        }

        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContact[] enregistrements
        {
            get
            {
                // Each read sorts the loaded records by idId ascending into a new array, e.g. ids
                // 9, 2, 5 come back as 2, 5, 9. Reordering or replacing entries in the returned
                // array leaves the loaded set as it was.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        /// <summary>
        /// Sélectionne les données selon des filtres passés en paramètres
        /// </summary>
        /// <param name="enrsFiltre">enrs contenant les valeurs de filtre de la requête</param>
        /// <param name="psOrderBy">critères de tri</param>
        /// <param name="psLimit">nombre maximal de résultats</param>
        /// <returns>nombre d'enregistrements sélectionnés SQL_EXEC_ERROR si erreur SQL</returns>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContact[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            // Hides the base method only to attach the Obsolete warning; the call is forwarded
            // unchanged.
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
            return;
        }

        private BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableContact GetTableInterne()
        {
            // The helper is rebuilt whenever this table's connection differs from the one it was
            // made with, so lookups always use the current connection.
            if ((this.tableInterne == null) || (this.tableInterne.cnx != this.cnx))
            {
                this.tableInterne = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableContact(this.cnx);
            }
            return this.tableInterne;
        }

        #region Recupérations

        /// <summary>
        /// Récupérer tous les enregistrements de de BRIDATOTableContact
        /// </summary>
        public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContact[] RecupererTous()
        {
            // Loads every row, then returns them through the sorted enregistrements property.
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Récupérer les enregistrements avec filtre
        /// </summary>
        /// <param name="enrsFiltre">enregistrements contenant les valeurs de filtre de la requête</param>
        public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContact[] RecupererParFiltre(params BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContact[] enrsFiltre)
        {
            // A call with no filter records at all reaches the overload below and gets an empty
            // array, not the whole table.
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        /// Récupérer les enregistrements avec filtre
        /// </summary>
        /// <param name="enrsFiltre">enregistrements contenant les valeurs de filtre de la requête</param>
        /// <param name="psOrderBy">critères de tri</param>
        /// <param name="psLimit">nombre maximal de résultats</param>
        public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContact[] RecupererParFiltre(IEnumerable<BRIDATOEnrContact> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // An empty filter returns nothing and runs no query; RecupererTous is the way to load
            // all rows.
            if ((enrsFiltre == null) || !enrsFiltre.Any())
            {
                return new BRIDATOEnrContact[0];
            }
            
            // The base result (a count, or SQL_EXEC_ERROR per the documentation above) is ignored;
            // callers only see the loaded records.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return this.enregistrements ?? new BRIDATOEnrContact[0];
        }

        /// <summary>
        /// Récupérer les contacts par sélection sql
        /// </summary>
        /// <param name="condition">condition sql de recherche</param>
        public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContact[] RecupererParCondition(string condition)
        {
            // The condition is used exactly as given, with no ordering and no limit.
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        /// <summary>
        /// Récupérer les BRIDATOEnrContact par liste de codes BRIDATOEnrContact
        /// </summary>
        /// <param name="cles">liste des codes BRIDATOEnrContact recherchés</param>
        public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContact[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // Without this check sTemp would stay empty and Substring(1) below would throw.
            if ((cles == null) || !cles.Any())
            {
                return new BRIDATOEnrContact[0];
            }

            string sTemp = "";
            foreach (var i in cles)
            {
                // Each key gets a leading comma, and Substring(1) drops the first one: keys 3 and
                // 7 give ",3,7", then "3,7", then "(<table>.CONT_ID IN (3,7))", with the table
                // name taken from getNomTable.
                sTemp += "," + i;
            }

            return RecupererParCondition("(" + getNomTable() + "." + CONT_ID + " IN (" + sTemp.Substring(1) + "))");
        }

        public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContact[] RecupererParEtablissements(IEnumerable<int> cles)
        {
            if ((cles == null) || !cles.Any())
            {
                return new BRIDATOEnrContact[0];
            }

            string sTemp = "";
            foreach (var i in cles)
            {
                sTemp += "," + i;
            }
            // Same construction as RecupererParListeCles but on ETAB_ID; duplicate keys such as 4
            // and 4 just repeat inside the IN list.
            return RecupererParCondition("(" + getNomTable() + "." + ETAB_ID + " IN (" + sTemp.Substring(1) + "))");
        }
        public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContact[] RecupererParEtablissement(int cle)
        {
            return RecupererParEtablissements(new[] { cle });
        }

        #endregion

        #region Suppressions
        public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
        {
            if ((cles == null) || !cles.Any())
            {
                // Nothing to delete counts as success.
                return true;
            }
            List<BRIDATOEnrContact> liste = new List<BRIDATOEnrContact>(cles.Count());
            foreach (var i in cles)
            {
                // Each establishment id becomes a filter record with only idEtab assigned; the
                // other fields keep their defaults of 0 and "".
                BRIDATOEnrContact enr = new BRIDATOEnrContact();
                enr.idEtab = i;
                liste.Add(enr);
            }

            // The filter list is non-empty here, and RecupererParFiltre substitutes an empty array
            // for null, so the Length test below can run.
            BRIDATOEnrContact[] enrs = GetTableInterne().RecupererParFiltre(liste.ToArray());
            if (enrs.Length == 0)
            {
                return true;
            }

            return DeleteEnregistrements(enrs);
        }

        public bool DeleteEnregistrementsParEtablissement(int cle)
        {
            return DeleteEnregistrementsParEtablissements(new[] { cle });
        }

        public override bool DeleteEnregistrement(BRIDATOEnrContact enregistrement)
        {
            if (enregistrement == null)
            {
                return true;
            }
            // Goes through the array overload, which is where the base delete is called.
            return DeleteEnregistrements(new[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The primary key is resolved to a full record on the helper before deleting.
            BRIDATOEnrContact enr = this.GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null)
            {
                return true; //si enregistrement non trouvé on considère que la suppression est ok
            }

            return DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrContact[] enrs)
        {
            if ((enrs == null) || !enrs.Any())
            {
                return true;
            }

            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Unlike the other deletes, the matching rows are loaded on this instance itself, not
            // on the helper.
            BRIDATOEnrContact[] enrs = RecupererParCondition(condition);
            if (!enrs.Any())
            {
                return true;
            }

            return DeleteEnregistrements(enrs);
        }

        #endregion

        public int Compter(IEnumerable<BRIDATOEnrContact> enrsFiltre = null)
        {
            // With null or empty enrsFiltre the condition stays "" and is passed to SQLCompte
            // unchanged.
            string condition = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrContact enr in enrsFiltre)
                {
                    // The connection turns each filter record into a condition, and each new
                    // condition is joined to the earlier ones with OR, so two records A and B
                    // count rows matching (A) OR (B).
                    condition = outilSQL.ajouteCondition(condition, "(" + this.cnx.construitConditionFiltre(shema, enr) + ")", "OR");
                }
            }

            return this.SQLCompte(condition);
        }

        public int MaxClePrimaire()
        {
            // SQLMaximum's value is truncated toward zero and cast to int, e.g. 41.0 gives 41.
            return (int)Math.Truncate(SQLMaximum(BRIDATOTableContact.CONT_ID));
        }
    }
}
