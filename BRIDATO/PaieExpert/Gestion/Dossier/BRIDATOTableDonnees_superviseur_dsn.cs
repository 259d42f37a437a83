/*
 * Gives typed access to DONNEES_SUPERVISEUR_DSN records in the same way as the bulletin table.
 * Base selects load the rows, which come back sorted by DSD_ID, and key lists become IN conditions
 * on DSD_ID or ETAB_ID. Every delete method shown here funnels into DeleteEnregistrements(array).
 * Bulk deletion by establishment finds its rows through a lazily created second instance, so the
 * rows loaded here stay in place. TrouverDerniereDeclarationLiee follows idDsnLiee links among the
 * rows already loaded, without querying. RecupererParPeriode checks an AAAAMM period before
 * filtering on it.
 */
using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.Util;


namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Surcharge de la table DONNEES_SUPERVISEUR_DSN
    /// </summary>
    class BRIDATOTableDonnees_superviseur_dsn : BRIDATOTable<BRIDATOEnrDonnees_superviseur_dsn>
    {
        #region Constantes
        /// <summary>
        /// Column names; DSD_ID and ETAB_ID are combined with getNomTable() into IN conditions, and
        /// DSD_ID also feeds MaxClePrimaire.
        /// </summary>
        private const string DSD_ID = "DSD_ID";
        private const string ETAB_ID = "ETAB_ID";
        private const string DSN_ID = "DSN_ID";
        private const string DSD_PERIODE = "DSD_PERIODE";
        private const string DSD_I_ETAT = "DSD_I_ETAT";
        private const string DSD_MEMO_COMMENTAIRE = "DSD_MEMO_COMMENTAIRE";
        private const string DSD_CHAMP = "DSD_CHAMP";
        private const string DSD_B_VISUALISEE = "DSD_B_VISUALISEE";
        private const string DSD_NATURE = "DSD_NATURE";
        private const string CTT_ID = "CTT_ID";
        private const string DSD_TYPE = "DSD_TYPE";
        private const string DSN_LIEE_ID = "DSN_LIEE_ID";
        private const string EVTS_ID = "EVTS_ID";
        private const string DSD_B_BLOQUER_CALCUL = "DSD_B_BLOQUER_CALCUL";
        private const string DSD_DEPOT = "DSD_DEPOT";
        private const string DSD_EVT_DECLENCHEUR = "DSD_EVT_DECLENCHEUR";
        private const string DSD_DERNIER_SIRET_CONNU = "DSD_DERNIER_SIRET_CONNU";
        #endregion

        #region Champs privés

        /// <summary>
        /// Pour la suppression en masse
        /// </summary>
        private BRIDATOTableDonnees_superviseur_dsn tableInterne;

        #endregion

        #region Constructeurs

        /// <summary>
        /// The public constructor always opens the non-archive table; the internal overload takes
        /// the archive flag.
        /// </summary>
        public BRIDATOTableDonnees_superviseur_dsn(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        { }

        internal BRIDATOTableDonnees_superviseur_dsn(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        #endregion

        #region Méthodes

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrDonnees_superviseur_dsn);
        }

        /// <summary>
        /// A utiliser avec précaution
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrDonnees_superviseur_dsn[] enregistrements
        {
            // Returns a new array sorted by idId on every access; TrouverDerniereDeclarationLiee
            // reads it again at each step of its walk.
            get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
        }

        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrDonnees_superviseur_dsn[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            // Forwards to the base select without the empty-filter guard that RecupererParFiltre
            // adds.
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
        public BRIDATOEnrDonnees_superviseur_dsn[] RecupererTous()
        {
            // Loads every row through the base, then returns them ordered by key.
            base.recupAll();
            return this.enregistrements;
        }

        public BRIDATOEnrDonnees_superviseur_dsn[] RecupererParFiltre(params BRIDATOEnrDonnees_superviseur_dsn[] enrsFiltre)
        {
            return this.RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        /// Renvoie les enregistrements correspondant au filtre
        /// </summary>
        /// <param name="psOrderBy">critères de tri à appliquer aux résultats</param>
        /// <param name="enrsFiltre"></param>
        /// <param name="psLimit">limite le nombre de lignes renvoyées</param>
        public BRIDATOEnrDonnees_superviseur_dsn[] RecupererParFiltre(IEnumerable<BRIDATOEnrDonnees_superviseur_dsn> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array with no query.
            if (enrsFiltre == null || !enrsFiltre.Any())
                return new BRIDATOEnrDonnees_superviseur_dsn[] { };

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // The base's integer result is ignored; the rows are read back from enregistrements.
            return this.enregistrements ?? new BRIDATOEnrDonnees_superviseur_dsn[] { };
        }

        public BRIDATOEnrDonnees_superviseur_dsn[] RecupererParCondition(string condition)
        {
            // Raw condition with no order or limit; the key-list methods below build it from
            // integer keys.
            base.SQLSelectEnregistrements(condition, "", "");
            return this.enregistrements;
        }

        public BRIDATOEnrDonnees_superviseur_dsn[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrDonnees_superviseur_dsn[] { };

            // A list with a leading comma is trimmed by Substring(1). For table name T, keys {12,
            // 15} give "(T.DSD_ID IN (12,15))", and the empty check above keeps Substring from
            // running on an empty string.
            string condition = "";
            foreach (int cle in cles)
                condition += "," + cle;

            return this.RecupererParCondition("(" + getNomTable() + "." + DSD_ID + " IN (" + condition.Substring(1) + "))");
        }

        public BRIDATOEnrDonnees_superviseur_dsn[] RecupererParEtablissements(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrDonnees_superviseur_dsn[] { };

            string condition = "";
            foreach (int cle in cles)
                condition += "," + cle;

            // Same list building, applied to ETAB_ID.
            return this.RecupererParCondition("(" + getNomTable() + "." + ETAB_ID + " IN (" + condition.Substring(1) + "))");
        }

        public BRIDATOEnrDonnees_superviseur_dsn[] RecupererParEtablissement(int cle)
        {
            return this.RecupererParEtablissements(new int[] { cle });
        }

        public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
        {
            // No keys counts as success.
            if (cles == null || !cles.Any())
                return true;

            List<BRIDATOEnrDonnees_superviseur_dsn> lEnrTemp = new List<BRIDATOEnrDonnees_superviseur_dsn>(cles.Count());
            foreach (int cle in cles)
            {
                // idEtab receives int.MinValue before the key, the same two-step assignment used
                // in the bulletin table's bulk deletes.
                BRIDATOEnrDonnees_superviseur_dsn enrTemp = new BRIDATOEnrDonnees_superviseur_dsn { idEtab = int.MinValue };
                enrTemp.idEtab = cle;
                lEnrTemp.Add(enrTemp);
            }

            // The lookup goes through the internal instance; no match returns true without
            // deleting anything.
            BRIDATOEnrDonnees_superviseur_dsn[] lEnrs = this.GetTableInterne().RecupererParFiltre(lEnrTemp.ToArray());
            if (lEnrs.Length == 0)
                return true;

            return this.DeleteEnregistrements(lEnrs);
        }

        public bool DeleteEnregistrementsParEtablissement(int cle)
        {
            return DeleteEnregistrementsParEtablissements(new int[] { cle });
        }

        private BRIDATOTableDonnees_superviseur_dsn GetTableInterne()
        {
            // Built again when its connection differs from this table's cnx, so each lookup uses
            // the current connection.
            if (this.tableInterne == null || this.tableInterne.cnx != this.cnx)
            {
                this.tableInterne = new BRIDATOTableDonnees_superviseur_dsn(this.cnx);
            }
            return this.tableInterne;
        }

        #endregion

        #region Méthodes privées

        public override bool DeleteEnregistrement(BRIDATOEnrDonnees_superviseur_dsn enregistrement)
        {
            if (enregistrement == null)
                return true;

            return this.DeleteEnregistrements(new BRIDATOEnrDonnees_superviseur_dsn[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // A missing key counts as deleted; otherwise the delete goes through the record
            // overload and then the array overload.
            BRIDATOEnrDonnees_superviseur_dsn enrTemp = this.GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enrTemp == null)
                return true;

            return this.DeleteEnregistrement(enrTemp);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrDonnees_superviseur_dsn[] enrs)
        {
            // Null or empty arrays return true without reaching the base.
            if (enrs == null || !enrs.Any())
                return true;

            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Selects the rows on this instance, replacing what it had loaded, then deletes them
            // as records.
            BRIDATOEnrDonnees_superviseur_dsn[] lsEnrs = this.RecupererParCondition(condition);
            if (!lsEnrs.Any())
                return true;

            return this.DeleteEnregistrements(lsEnrs);
        }

        public int Compter(IEnumerable<BRIDATOEnrDonnees_superviseur_dsn> enrsFiltre = null)
        {
            string condition = "";
            if (enrsFiltre != null)
                foreach (BRIDATOEnrDonnees_superviseur_dsn enr in enrsFiltre)
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
            return SQLCompte(condition);
        }

        public int MaxClePrimaire()
        {
            // Truncates the base maximum toward zero and casts it to int.
            return (int)Math.Truncate(SQLMaximum(DSD_ID));
        }

        /// <summary>
        /// Trouve le DSN le plus à jour avec une chaîne de liaison
        /// </summary>
        public BRIDATOEnrDonnees_superviseur_dsn TrouverDerniereDeclarationLiee(BRIDATOEnrDonnees_superviseur_dsn DSD)
        {
            // A null start returns null instead of walking.
            if (DSD == null)
                return null;
            // Searches only the rows already loaded, so a select such as RecupererTous must run
            // first. The successor is the first row, lowest idId first, whose idDsnLiee equals
            // this record's idDsn; the != 0 test stops an idDsn of 0 from matching rows whose
            // idDsnLiee is 0. Example: A has idDsn 10, B has idDsnLiee 10 and idDsn 11, C has
            // idDsnLiee 11, so starting from A returns C.
            BRIDATOEnrDonnees_superviseur_dsn temp = enregistrements.FirstOrDefault(d => d.idDsnLiee == DSD.idDsn && d.idDsnLiee != 0);
            // Recurses from the successor; when none is found, the current record ends the chain
            // and is returned.
            if (temp != null)
                return TrouverDerniereDeclarationLiee(temp);
            return DSD;
        }

        /// <summary>
        /// Récupère les DSD correspondant à une période donnée
        /// </summary>
        public BRIDATOEnrDonnees_superviseur_dsn[] RecupererParPeriode(string AAAAMM)
        {
            // Null, empty, or values that fail BRIDATODate.DateValide with Format.YYMM throw an
            // ArgumentException before any query.
            if (string.IsNullOrEmpty(AAAAMM) || !BRIDATODate.DateValide(AAAAMM, BRIDATODate.Format.YYMM))
                throw new ArgumentException("la période n'est pas au format attendu (AAAAMM)", "AAAAMM");

            // Filters on sPeriode alone, so every row of that period comes back whatever its
            // establishment, sorted by key.
            return this.RecupererParFiltre(new BRIDATOEnrDonnees_superviseur_dsn
            {
                sPeriode = AAAAMM
            });
        }
        #endregion
    }
}
