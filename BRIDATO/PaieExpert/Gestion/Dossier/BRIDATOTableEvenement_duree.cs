/*
 * Reads, counts and deletes BRIDATOEnrEvenement_duree records through the base table class. Each
 * fetch first runs a select on the base, then returns the enregistrements property, which sorts
 * the loaded records by idId. The list lookups build an SQL IN condition from integer keys on
 * EVD_ID, CTT_ID or EVTS_ID. The by-contract and by-event deletes build filter records and look up
 * the matching rows through a second instance on the same connection. They then pass those rows to
 * DeleteEnregistrements, where empty input counts as success.
 */
using System;
using System.Collections.Generic;
using BRIDATO.SQL;
using System.Linq;
using Bridato.UtilsDivers;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	internal class BRIDATOTableEvenement_duree : BRIDATOTable<BRIDATOEnrEvenement_duree>
	{
		#region CHAMPS
		private const string EVD_ID = "EVD_ID";
        private const string EVTS_ID = "EVTS_ID";
        private const string CTT_ID = "CTT_ID";
        private const string EVD_PERIODE_CALCUL = "EVD_PERIODE_CALCUL";
        private const string EVD_R_DUREE = "EVD_R_DUREE";
        private const string EVD_R_DUREE1 = "EVD_R_DUREE1";
        private const string EVD_R_DUREE2 = "EVD_R_DUREE2";
        private const string EVD_R_DUREE3 = "EVD_R_DUREE3";
        private const string EVD_R_DUREE_MAINTENUE1 = "EVD_R_DUREE_MAINTENUE1";
        private const string EVD_R_MAINTIEN_TAUX1 = "EVD_R_MAINTIEN_TAUX1";
        private const string EVD_R_DUREE_MAINTENUE2 = "EVD_R_DUREE_MAINTENUE2";
        private const string EVD_R_MAINTIEN_TAUX2 = "EVD_R_MAINTIEN_TAUX2";
        #endregion

        /// <summary>
        /// Second instance used for lookups before deletes, so selects made there do not replace
        /// the records loaded in this one.
        /// </summary>
        private BRIDATOTableEvenement_duree tableInterne = null;

        public BRIDATOTableEvenement_duree(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        {
        }

        internal BRIDATOTableEvenement_duree(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {
        }

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrEvenement_duree);
		}

		/// <summary>
		/// retourne un tableau des enregistrements, optimisé, classés par clé
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrEvenement_duree[] enregistrements
		{
			// Each read sorts and copies again, so reading it twice costs two sorts and gives two
			// different arrays.
			get
			{
				return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); //les enregistrements doivent toujours être ordonné par clé pour les multiples boucles des controles d'alarmes sur éléments non saisis (ce sont des boucles inclusives). Si il sont dans le désordre certaines alarmes ne sont pas remontées
			}
		}

		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrEvenement_duree[] enrsFiltre, string psOrderBy = "", string psLimit = "")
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
		public BRIDATOEnrEvenement_duree[] RecupererTous()
		{
			// recupAll loads every row into the base records, and the sorted view of them is
			// returned.
			base.recupAll();
			return enregistrements;
        }

		/// <summary>
		/// Récupère les enregistrements de la table correspondant au filtre enrsFiltre, fonctionne uniquement sur l'équalité
		/// </summary>
		public BRIDATOEnrEvenement_duree[] RecupererParFiltre(params BRIDATOEnrEvenement_duree[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}

		/// <summary>
		/// Récupère les enregistrements de la table correspondant au filtre enrsFiltre et psOrderBy, fonctionne uniquement sur l'équalité
		/// </summary>
		public BRIDATOEnrEvenement_duree[] RecupererParFiltre(IEnumerable<BRIDATOEnrEvenement_duree> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array without running any select.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrEvenement_duree[0];
            }

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // The ?? gives callers an empty array instead of null.
            return enregistrements ?? new BRIDATOEnrEvenement_duree[0];
        }

		/// <summary>
		/// Récupère les enregistrements de la table correspondant au filtre enrsFiltre
		/// </summary>
		public BRIDATOEnrEvenement_duree[] RecupererParCondition(string condition)
		{
			// The condition text goes to the select as given, with no order or limit.
			base.SQLSelectEnregistrements(condition, "", "");
			return enregistrements;
        }

        /// <summary>
		/// Récupere les enregistrements en fonction d'une liste de clés primaires dédupliquées
		/// </summary>
		public BRIDATOEnrEvenement_duree[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // This check also keeps strCles non-empty, so Substring(1) below cannot fail.
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrEvenement_duree[0];
            }

            string strCles = "";
            foreach (int cle in cles)
            {
                strCles = strCles + "," + cle.ToString();
            }

			// For keys {4, 9, 4}, strCles is ",4,9,4" and the condition is "(<table>.EVD_ID IN
			// (4,9,4))". Duplicates stay in the list, and SQL IN still matches each row once.
			string condition = "(" + base.getNomTable() + "." + EVD_ID + " IN (" + strCles.Substring(1) + "))";
			return RecupererParCondition(condition);
        }
        /// <summary>
        /// Recupere les enregistrements pour une liste du champ idCtt
        /// </summary>
        public BRIDATOEnrEvenement_duree[] RecupererParContrats(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrEvenement_duree[0];
            }

            string strCles = "";
            foreach (int cle in cles)
            {
                strCles = strCles + "," + cle.ToString();
            }

            // Same build as the key list, but on the contract column. For {7} the condition is
            // "(<table>.CTT_ID IN (7))".
            string condition = "(" + base.getNomTable() + "." + CTT_ID + " IN (" + strCles.Substring(1) + "))";
            return RecupererParCondition(condition);
        }
        /// <summary>
        /// Recupere les enregistrements pour un  idCtt
        /// </summary>
        public BRIDATOEnrEvenement_duree[] RecupererParContrat(int cle)
        {
            // A single contract is wrapped in a one-element array, so it follows the list path.
            return RecupererParContrats(new int[]{cle});
        }
        /// <summary>
        /// Recupere les enregistrements pour une liste du champ idEvts
        /// </summary>
        public BRIDATOEnrEvenement_duree[] RecupererParEvenementss(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrEvenement_duree[0];
            }

            string strCles = "";
            foreach (int cle in cles)
            {
                strCles = strCles + "," + cle.ToString();
            }

            // Same build on the event column.
            string condition = "(" + base.getNomTable() + "." + EVTS_ID + " IN (" + strCles.Substring(1) + "))";
            return RecupererParCondition(condition);
        }
        /// <summary>
        /// Recupere les enregistrements pour un  idEvts
        /// </summary>
        public BRIDATOEnrEvenement_duree[] RecupererParEvenements(int cle)
        {
            return RecupererParEvenementss(new int[]{cle});
        }
        /// <summary>
        /// Supprime les enregistrements dont les idCtt sont les clés fournies
        /// </summary>
        public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return true;
            }

            // One filter record per contract key. The list is sized from the key count.
            List<BRIDATOEnrEvenement_duree> enrsFiltre = new List<BRIDATOEnrEvenement_duree>(cles.Count());
            foreach (int cle in cles)
            {
                // Starting from int.MinValue makes the next assignment a change even when cle is
                // 0, the int default. This matters if the setter records only differing values, as
                // the record setters in this namespace do.
                BRIDATOEnrEvenement_duree enr = new BRIDATOEnrEvenement_duree() { idCtt = int.MinValue };
                enr.idCtt = cle;
                enrsFiltre.Add(enr);
            }

            // The lookup goes through the second instance, so this instance's loaded records are
            // left as they were.
            BRIDATOEnrEvenement_duree[] enrsARetirer = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());

            // No matching rows counts as success.
            if (enrsARetirer.Length == 0)
            {
                return true;
            }

            // Deletes exactly the rows the lookup returned.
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
            if (cles == null || !cles.Any())
            {
                return true;
            }

            List<BRIDATOEnrEvenement_duree> enrsFiltre = new List<BRIDATOEnrEvenement_duree>(cles.Count());
            foreach (int cle in cles)
            {
                // Same int.MinValue start as for contracts, here on idEvts.
                BRIDATOEnrEvenement_duree enr = new BRIDATOEnrEvenement_duree() { idEvts = int.MinValue };
                enr.idEvts = cle;
                enrsFiltre.Add(enr);
            }

            BRIDATOEnrEvenement_duree[] enrsARetirer = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());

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

        private BRIDATOTableEvenement_duree GetTableInterne()
        {
            // Rebuilt when missing or when this table's connection has changed, so the lookup
            // always uses the current connection.
            if (this.tableInterne == null || this.tableInterne.cnx != this.cnx)
            {
                this.tableInterne = new BRIDATOTableEvenement_duree(this.cnx);
            }
            return this.tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrEvenement_duree enregistrement)
        {
            // A null record counts as success and deletes nothing.
            if (enregistrement == null)
            {
                return true;
            }

            return DeleteEnregistrements(new BRIDATOEnrEvenement_duree[] {enregistrement});
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Loads the record by key through the second instance. A key with no row returns true.
            BRIDATOEnrEvenement_duree enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);

            if (enr == null)
            {
                return true;
            }

            return DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrEvenement_duree[] enrs)
        {
            // An empty or null array returns true without calling the base delete.
            if (enrs == null || !enrs.Any())
            {
                return true;
            }

            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // This local hides the enregistrements property. It holds the rows matching the raw
            // condition.
            BRIDATOEnrEvenement_duree[] enregistrements = RecupererParCondition(condition);

            if (!enregistrements.Any())
            { 
                return true;
            }

            return DeleteEnregistrements(enregistrements);
        }

        public int Compter(IEnumerable<BRIDATOEnrEvenement_duree> enrsFiltre = null)
        {
            string condition = "";

            if (enrsFiltre != null)
            {
                // A non-null but empty filter returns 0 without a query. A null filter instead
                // leaves the condition empty for SQLCompte.
                if (!enrsFiltre.Any())
                {
                    return 0;
                }

                foreach (BRIDATOEnrEvenement_duree enrFiltre in enrsFiltre)
                {
                    // Each filter record becomes a parenthesised condition joined with OR, so two
                    // filters give "(c1)" OR "(c2)".
                    condition = this.outilSQL.ajouteCondition(condition, "(" + this.cnx.construitConditionFiltre(base.shema, enrFiltre) + ")", "OR");
                }
            }

            return base.SQLCompte(condition);
        }

        public int MaxClePrimaire()
		{
			// The maximum of EVD_ID over the whole table is truncated toward zero and cast to int,
			// for example 41.0 gives 41.
			return (int) Math.Truncate(base.SQLMaximum(BRIDATOTableEvenement_duree.EVD_ID, ""));
        }
    }
}
