/*
 * Gives typed access to DONNEES_SUPERVISEUR_BULLETIN records on top of the generic BRIDATOTable.
 * Each read runs a base select and then returns the loaded enregistrements sorted by DSB_ID. Key
 * lists become SQL IN conditions on DSB_ID, BUL_ID or CTT_ID, while filter records are passed to
 * the base select. Every delete method shown here ends in DeleteEnregistrements(array), which
 * skips empty input before calling the base. The bulk deletes by bulletin or contract first find
 * their rows through a second, lazily created instance of this table, so the rows loaded in this
 * one are not replaced. Compter and MaxClePrimaire run aggregate queries.
 */
using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Surcharge de la table DONNEES_SUPERVISEUR_BULLETIN
    /// </summary>
    class BRIDATOTableDonnees_superviseur_bulletin : BRIDATOTable<BRIDATOEnrDonnees_superviseur_bulletin>
    {
        #region Constantes
        /// <summary>
        /// Column names used to build conditions qualified by getNomTable(); for a table name T,
        /// keys 3 and 7 on DSB_ID give "(T.DSB_ID IN (3,7))".
        /// </summary>
        private const string DSB_ID = "DSB_ID";
        private const string CTT_ID = "CTT_ID";
        private const string BUL_ID = "BUL_ID";
        private const string DSB_PERIODE = "DSB_PERIODE";
        private const string DSB_I_BUL_ETAT = "DSB_I_BUL_ETAT";
        private const string DSB_DATE_BUL_VALIDATION = "DSB_DATE_BUL_VALIDATION";
        private const string DSB_DATE_BUL_VIREMENT = "DSB_DATE_BUL_VIREMENT";
        private const string DSB_DATE_BUL_DIFFUSION = "DSB_DATE_BUL_DIFFUSION";
        private const string DSB_MEMO_COMMENTAIRE = "DSB_MEMO_COMMENTAIRE";
        private const string DSB_B_BUL_VU = "DSB_B_BUL_VU";
        private const string DSB_PERIODE_REGUL = "DSB_PERIODE_REGUL";
        #endregion

        #region Champs privés

        /// <summary>
        /// Pour la suppression en masse
        /// </summary>
        private BRIDATOTableDonnees_superviseur_bulletin tableInterne;

        #endregion

        #region Constructeurs

        /// <summary>
        /// The public constructor always opens the non-archive table; the internal overload below
        /// lets the caller choose the archive flag.
        /// </summary>
        public BRIDATOTableDonnees_superviseur_bulletin(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        { }

        internal BRIDATOTableDonnees_superviseur_bulletin(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        #endregion

        #region Méthodes

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrDonnees_superviseur_bulletin);
        }

        /// <summary>
        /// A utiliser avec précaution
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrDonnees_superviseur_bulletin[] enregistrements
        {
            // Each read builds a new array ordered by idId, so callers get rows in ascending key
            // order. Reordering or replacing entries in the returned array leaves the loaded set
            // as it is.
            get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
        }

        /// <summary>
        /// Forwards unchanged to the base select; unlike RecupererParFiltre, it has no empty-filter
        /// guard and returns the base's integer result instead of records.
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrDonnees_superviseur_bulletin[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        /// <summary>
        /// Renvoie tous les enregistrements triés par clé primaire
        /// </summary>
        public BRIDATOEnrDonnees_superviseur_bulletin[] RecupererTous()
        {
            // Calls the base directly rather than the hidden recupAll, which does the same but is
            // marked obsolete.
            base.recupAll();
            return this.enregistrements;
        }

        public BRIDATOEnrDonnees_superviseur_bulletin[] RecupererParFiltre(params BRIDATOEnrDonnees_superviseur_bulletin[] enrsFiltre)
        {
            // The params overload turns RecupererParFiltre(a, b) into a single call with no
            // ordering and no limit.
            return this.RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        /// Renvoie les enregistrements correspondant au filtre
        /// </summary>
        /// <param name="psOrderBy">critères de tri à appliquer aux résultats</param>
        /// <param name="enrsFiltre"></param>
        /// <param name="psLimit">limite le nombre de lignes renvoyées</param>
        public BRIDATOEnrDonnees_superviseur_bulletin[] RecupererParFiltre(IEnumerable<BRIDATOEnrDonnees_superviseur_bulletin> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array without running any query.
            if (enrsFiltre == null || !enrsFiltre.Any())
                return new BRIDATOEnrDonnees_superviseur_bulletin[] { };

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // The base select's return value is ignored; the result is read back from the loaded
            // enregistrements.
            return this.enregistrements ?? new BRIDATOEnrDonnees_superviseur_bulletin[] { };
        }

        public BRIDATOEnrDonnees_superviseur_bulletin[] RecupererParCondition(string condition)
        {
            // Runs the base select with a raw SQL condition and no order or limit, then returns
            // the loaded rows sorted by key.
            base.SQLSelectEnregistrements(condition, "", "");
            return this.enregistrements;
        }

        public BRIDATOEnrDonnees_superviseur_bulletin[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // The empty check also stops Substring(1) below from running on an empty string.
            if (cles == null || !cles.Any())
                return new BRIDATOEnrDonnees_superviseur_bulletin[] { };

            // Builds a list with a leading comma and then drops the first comma: keys {3, 7} give
            // ",3,7", then "3,7".
            string condition = "";
            foreach (int cle in cles)
                condition += "," + cle;

            return this.RecupererParCondition("(" + getNomTable() + "." + DSB_ID + " IN (" + condition.Substring(1) + "))");
        }

        public BRIDATOEnrDonnees_superviseur_bulletin[] RecupererParBulletins(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrDonnees_superviseur_bulletin[] { };

            string condition = "";
            foreach (int cle in cles)
                condition += "," + cle;

            // Same list building as RecupererParListeCles, applied to BUL_ID.
            return this.RecupererParCondition("(" + getNomTable() + "." + BUL_ID + " IN (" + condition.Substring(1) + "))");
        }

        public BRIDATOEnrDonnees_superviseur_bulletin[] RecupererParBulletin(int cle)
        {
            // Single-key shortcut; it can return several records for the same bulletin.
            return this.RecupererParBulletins(new int[] { cle });
        }

        public BRIDATOEnrDonnees_superviseur_bulletin[] RecupererParContrats(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrDonnees_superviseur_bulletin[] { };

            string condition = "";
            foreach (int cle in cles)
                condition += "," + cle;

            // Same list building, applied to CTT_ID.
            return this.RecupererParCondition("(" + getNomTable() + "." + CTT_ID + " IN (" + condition.Substring(1) + "))");
        }

        public BRIDATOEnrDonnees_superviseur_bulletin[] RecupererParContrat(int cle)
        {
            return this.RecupererParContrats(new int[] { cle });
        }

        public bool DeleteEnregistrementsParBulletins(IEnumerable<int> cles)
        {
            // No keys counts as a successful delete.
            if (cles == null || !cles.Any())
                return true;

            List<BRIDATOEnrDonnees_superviseur_bulletin> lEnrTemp = new List<BRIDATOEnrDonnees_superviseur_bulletin>(cles.Count());
            foreach (int cle in cles)
            {
                // The key is set in two steps, int.MinValue first and then cle. The setter records
                // a change only when the value differs, and the default is 0, so this marks idBul
                // as modified even when cle is 0. When cle is int.MinValue, the first assignment
                // has already marked it.
                BRIDATOEnrDonnees_superviseur_bulletin enrTemp = new BRIDATOEnrDonnees_superviseur_bulletin { idBul = int.MinValue };
                enrTemp.idBul = cle;
                lEnrTemp.Add(enrTemp);
            }

            // The lookup runs on the internal instance, so the rows loaded in this one stay as
            // they were; finding no matching row counts as success.
            BRIDATOEnrDonnees_superviseur_bulletin[] lEnrs = this.GetTableInterne().RecupererParFiltre(lEnrTemp.ToArray());
            if (lEnrs.Length == 0)
                return true;

            return this.DeleteEnregistrements(lEnrs);
        }

        public bool DeleteEnregistrementsParBulletin(int cle)
        {
            return DeleteEnregistrementsParBulletins(new int[] { cle });
        }

        public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return true;

            List<BRIDATOEnrDonnees_superviseur_bulletin> lEnrTemp = new List<BRIDATOEnrDonnees_superviseur_bulletin>(cles.Count());
            foreach (int cle in cles)
            {
                // Same two-step assignment as above, applied to idCtt.
                BRIDATOEnrDonnees_superviseur_bulletin enrTemp = new BRIDATOEnrDonnees_superviseur_bulletin { idCtt = int.MinValue };
                enrTemp.idCtt = cle;
                lEnrTemp.Add(enrTemp);
            }

            BRIDATOEnrDonnees_superviseur_bulletin[] lEnrs = this.GetTableInterne().RecupererParFiltre(lEnrTemp.ToArray());
            if (lEnrs.Length == 0)
                return true;

            return this.DeleteEnregistrements(lEnrs);
        }

        public bool DeleteEnregistrementsParContrat(int cle)
        {
            return DeleteEnregistrementsParContrats(new int[] { cle });
        }

        private BRIDATOTableDonnees_superviseur_bulletin GetTableInterne()
        {
            // Created on first use, and created again whenever its cnx no longer matches this
            // table's cnx, so lookups follow the current connection.
            if (this.tableInterne == null || this.tableInterne.cnx != this.cnx)
            {
                this.tableInterne = new BRIDATOTableDonnees_superviseur_bulletin(this.cnx);
            }
            return this.tableInterne;
        }

        #endregion

        #region Méthodes privées

        public override bool DeleteEnregistrement(BRIDATOEnrDonnees_superviseur_bulletin enregistrement)
        {
            if (enregistrement == null)
                return true;

            return this.DeleteEnregistrements(new BRIDATOEnrDonnees_superviseur_bulletin[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Loads the row by key through the internal instance. A missing row returns true;
            // otherwise the delete goes on through the record overload and then the array
            // overload.
            BRIDATOEnrDonnees_superviseur_bulletin enrTemp = this.GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enrTemp == null)
                return true;

            return this.DeleteEnregistrement(enrTemp);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrDonnees_superviseur_bulletin[] enrs)
        {
            // Shared guard for every delete here: null or empty input returns true without calling
            // the base.
            if (enrs == null || !enrs.Any())
                return true;

            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Loads the matching rows on this instance, replacing what it had loaded, and deletes
            // them as records instead of passing the condition to the base.
            BRIDATOEnrDonnees_superviseur_bulletin[] lsEnrs = this.RecupererParCondition(condition);
            if (!lsEnrs.Any())
                return true;

            return this.DeleteEnregistrements(lsEnrs);
        }

        public int Compter(IEnumerable<BRIDATOEnrDonnees_superviseur_bulletin> enrsFiltre = null)
        {
            string condition = "";
            if (enrsFiltre != null)
                foreach (BRIDATOEnrDonnees_superviseur_bulletin enr in enrsFiltre)
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
            return SQLCompte(condition);
        }

        public int MaxClePrimaire()
        {
            // The result of SQLMaximum is truncated toward zero and cast to int; for example, 42.0
            // gives 42.
            return (int)Math.Truncate(SQLMaximum(DSB_ID));
        }

        #endregion

        /// <summary>
        /// Filters on period and contract together. Because enregistrements is sorted by idId,
        /// FirstOrDefault returns the match with the lowest DSB_ID, or null when nothing matches.
        /// </summary>
        public BRIDATOEnrDonnees_superviseur_bulletin SelectUnEnregistrement(string aaaaMm, int idContrat)
        {
            var enrTemp = new BRIDATOEnrDonnees_superviseur_bulletin()
            {
                sPeriode = aaaaMm,
                idCtt = idContrat
            };

            return this.RecupererParFiltre(enrTemp).FirstOrDefault();
        }
    }
}
