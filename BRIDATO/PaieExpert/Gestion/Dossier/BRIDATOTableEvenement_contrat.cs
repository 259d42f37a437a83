using System;
using System.Collections.Generic;
using BRIDATO.SQL;
using System.Linq;
using Bridato.UtilsDivers;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// Data access for the link table between events and contracts. Every read method returns the
	/// loaded records sorted by primary key, and every delete method first loads the rows it
	/// removes, so a null or empty input is treated as nothing to do.
	/// </summary>
	internal class BRIDATOTableEvenement_contrat : BRIDATOTable<BRIDATOEnrEvenement_contrat>
	{
		#region CHAMPS
		private const string EVTCTT_ID = "EVTCTT_ID";
        private const string CTT_ID = "CTT_ID";
        private const string EVTS_ID = "EVTS_ID";
        #endregion

        /// <summary>
        /// Second instance of the same table, used to look up rows before a delete. It keeps the
        /// lookup from reloading the records held by this instance.
        /// </summary>
        private BRIDATOTableEvenement_contrat tableInterne = null;

        public BRIDATOTableEvenement_contrat(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        {
        }

        internal BRIDATOTableEvenement_contrat(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {
        }

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrEvenement_contrat);
		}

		/// <summary>
		/// retourne un tableau des enregistrements, optimisé, classés par clé
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrEvenement_contrat[] enregistrements
		{
			get
			{
				// Sorting happens on every read of the property, so each access builds a new
				// array. Callers should keep the result instead of reading the property inside a
				// loop.
				return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); //les enregistrements doivent toujours être ordonné par clé pour les multiples boucles des controles d'alarmes sur éléments non saisis (ce sont des boucles inclusives). Si il sont dans le désordre certaines alarmes ne sont pas remontées
			}
		}

		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrEvenement_contrat[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}

		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}

		/// <summary>
		/// Récupère tous les enregistrements
		/// </summary>
		public BRIDATOEnrEvenement_contrat[] RecupererTous()
		{
			base.recupAll();
			return enregistrements;
        }

		/// <summary>
		/// Récupère les enregistrements de la table correspondant au filtre enrsFiltre, fonctionne uniquement sur l'équalité
		/// </summary>
		public BRIDATOEnrEvenement_contrat[] RecupererParFiltre(params BRIDATOEnrEvenement_contrat[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}

		/// <summary>
		/// Récupère les enregistrements de la table correspondant au filtre enrsFiltre et psOrderBy, fonctionne uniquement sur l'équalité
		/// </summary>
		public BRIDATOEnrEvenement_contrat[] RecupererParFiltre(IEnumerable<BRIDATOEnrEvenement_contrat> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // An empty filter returns an empty array without querying. This stops an empty filter
            // from reaching the base select, where it could become a select with no condition.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrEvenement_contrat[0];
            }

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // The null check covers a base selection that leaves no records loaded, so callers
            // always get an array.
            return enregistrements ?? new BRIDATOEnrEvenement_contrat[0];
        }

		/// <summary>
		/// Récupère les enregistrements de la table correspondant au filtre enrsFiltre
		/// </summary>
		public BRIDATOEnrEvenement_contrat[] RecupererParCondition(string condition)
		{
			// The condition is passed to the SQL as is, so the caller must build it from trusted
			// column values only.
			base.SQLSelectEnregistrements(condition, "", "");
			return enregistrements;
        }

        /// <summary>
		/// Récupere les enregistrements en fonction d'une liste de clés primaires dédupliquées
		/// </summary>
		public BRIDATOEnrEvenement_contrat[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrEvenement_contrat[0];
            }

            // Joins the keys with a leading comma, which Substring(1) then drops. For example,
            // keys 3 and 7 give ",3,7" and then "3,7". Duplicate keys are not removed here.
            string strCles = "";
            foreach (int cle in cles)
            {
                strCles = strCles + "," + cle.ToString();
            }

			// The column is qualified with the table name so the condition stays valid if the base
			// query joins other tables.
			string condition = "(" + base.getNomTable() + "." + EVTCTT_ID + " IN (" + strCles.Substring(1) + "))";
			return RecupererParCondition(condition);
        }
        /// <summary>
        /// Recupere les enregistrements pour une liste du champ idCtt
        /// </summary>
        public BRIDATOEnrEvenement_contrat[] RecupererParContrats(IEnumerable<int> cles)
        {
            // An empty list returns early. Otherwise Substring(1) would produce an empty IN ()
            // list, which is invalid SQL.
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrEvenement_contrat[0];
            }

            string strCles = "";
            foreach (int cle in cles)
            {
                strCles = strCles + "," + cle.ToString();
            }

            string condition = "(" + base.getNomTable() + "." + CTT_ID + " IN (" + strCles.Substring(1) + "))";
            return RecupererParCondition(condition);
        }
        /// <summary>
        /// Recupere les enregistrements pour un  idCtt
        /// </summary>
        public BRIDATOEnrEvenement_contrat[] RecupererParContrat(int cle)
        {
            return RecupererParContrats(new int[]{cle});
        }
        /// <summary>
        /// Recupere les enregistrements pour une liste du champ idEvts
        /// </summary>
        public BRIDATOEnrEvenement_contrat[] RecupererParEvenementss(IEnumerable<int> cles)
        {
            // Same shape as the contract lookup, but on EVTS_ID.
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrEvenement_contrat[0];
            }

            string strCles = "";
            foreach (int cle in cles)
            {
                strCles = strCles + "," + cle.ToString();
            }

            string condition = "(" + base.getNomTable() + "." + EVTS_ID + " IN (" + strCles.Substring(1) + "))";
            return RecupererParCondition(condition);
        }
        /// <summary>
        /// Recupere les enregistrements pour un  idEvts
        /// </summary>
        public BRIDATOEnrEvenement_contrat[] RecupererParEvenements(int cle)
        {
            return RecupererParEvenementss(new int[]{cle});
        }
        /// <summary>
        /// Supprime les enregistrements dont les idCtt sont les clés fournies
        /// </summary>
        public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
        {
            // Nothing to delete counts as success, so callers can pass an empty set without
            // checking first.
            if (cles == null || !cles.Any())
            {
                return true;
            }

            // Builds one filter record per contract id, with only idCtt set. Several filter
            // records are combined so that any one of them can match.
            List<BRIDATOEnrEvenement_contrat> enrsFiltre = new List<BRIDATOEnrEvenement_contrat>(cles.Count());
            foreach (int cle in cles)
            {
                BRIDATOEnrEvenement_contrat enr = new BRIDATOEnrEvenement_contrat() { idCtt = int.MinValue };
                enr.idCtt = cle;
                enrsFiltre.Add(enr);
            }

            // Loading through the second instance leaves the records loaded in this instance
            // untouched while the rows to delete are found.
            BRIDATOEnrEvenement_contrat[] enrsARetirer = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());

            if (enrsARetirer.Length == 0)
            {
                return true;
            }

            return DeleteEnregistrements(enrsARetirer);
        }

        /// <summary>
        /// Supprime les enregistrements dont le champs idCtt a la valeur cle
        /// </summary>
        public bool DeleteEnregistrementsParContrat(int cle)
        {
            return DeleteEnregistrementsParContrats(new int[]{cle});
        }

        /// <summary>
        /// Supprime les enregistrements dont les idEvts sont les clés fournies
        /// </summary>
        public bool DeleteEnregistrementsParEvenementss(IEnumerable<int> cles)
        {
            // Same logic as the contract delete, with each filter record carrying only idEvts.
            if (cles == null || !cles.Any())
            {
                return true;
            }

            List<BRIDATOEnrEvenement_contrat> enrsFiltre = new List<BRIDATOEnrEvenement_contrat>(cles.Count());
            foreach (int cle in cles)
            {
                BRIDATOEnrEvenement_contrat enr = new BRIDATOEnrEvenement_contrat() { idEvts = int.MinValue };
                enr.idEvts = cle;
                enrsFiltre.Add(enr);
            }

            BRIDATOEnrEvenement_contrat[] enrsARetirer = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());

            if (enrsARetirer.Length == 0)
            {
                return true;
            }

            return DeleteEnregistrements(enrsARetirer);
        }

        /// <summary>
        /// Supprime les enregistrements dont le champs idEvts a la valeur cle
        /// </summary>
        public bool DeleteEnregistrementsParEvenements(int cle)
        {
            return DeleteEnregistrementsParEvenementss(new int[]{cle});
        }

        private BRIDATOTableEvenement_contrat GetTableInterne()
        {
            // The second instance is rebuilt when the connection changes, so lookups always run on
            // the current connection.
            if (this.tableInterne == null || this.tableInterne.cnx != this.cnx)
            {
                this.tableInterne = new BRIDATOTableEvenement_contrat(this.cnx);
            }
            return this.tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrEvenement_contrat enregistrement)
        {
            if (enregistrement == null)
            {
                return true;
            }

            return DeleteEnregistrements(new BRIDATOEnrEvenement_contrat[] {enregistrement});
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The row is loaded by its key so that the delete goes through the record-based path.
            // A missing key counts as success.
            BRIDATOEnrEvenement_contrat enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);

            if (enr == null)
            {
                return true;
            }

            return DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrEvenement_contrat[] enrs)
        {
            // An empty or null array is success and never reaches the base delete.
            if (enrs == null || !enrs.Any())
            {
                return true;
            }

            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            BRIDATOEnrEvenement_contrat[] enregistrements = RecupererParCondition(condition);

            // Deleting by condition first selects the matching rows, then deletes them as records.
            // With no match, nothing is sent to the base delete.
            if (!enregistrements.Any())
            { 
                return true;
            }

            return DeleteEnregistrements(enregistrements);
        }

        public int Compter(IEnumerable<BRIDATOEnrEvenement_contrat> enrsFiltre = null)
        {
            string condition = "";

            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrEvenement_contrat enrFiltre in enrsFiltre)
                {
                    // Each filter record becomes one parenthesized condition, and the conditions
                    // are joined with OR. With a null filter the condition stays empty, so the
                    // count covers the whole table.
                    condition = this.outilSQL.ajouteCondition(condition, "(" + this.cnx.construitConditionFiltre(base.shema, enrFiltre) + ")", "OR");
                }
            }

            return base.SQLCompte(condition);
        }

        public int MaxClePrimaire()
		{
			// The base maximum is truncated to an int. For example, 183.0 gives 183.
			return (int) Math.Truncate(base.SQLMaximum(BRIDATOTableEvenement_contrat.EVTCTT_ID, ""));
        }
    }
}
