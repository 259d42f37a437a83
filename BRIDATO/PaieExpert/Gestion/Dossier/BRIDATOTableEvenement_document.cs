using System;
using System.Collections.Generic;
using BRIDATO.SQL;
using System.Linq;
using Bridato.UtilsDivers;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// Data access for the link table between events and their stored documents. It has the same
	/// read, count and delete rules as the event-contract table, keyed on ED_ID, and it has no
	/// contract column.
	/// </summary>
	internal class BRIDATOTableEvenement_document : BRIDATOTable<BRIDATOEnrEvenement_document>
	{
		#region CHAMPS
		private const string ED_ID = "ED_ID";
        private const string EVTS_ID = "EVTS_ID";
        private const string DAA_ID = "DAA_ID";
        #endregion

        /// <summary>
        /// Second instance used to find rows before a delete, so the records loaded in this
        /// instance are left untouched.
        /// </summary>
        private BRIDATOTableEvenement_document tableInterne = null;

        public BRIDATOTableEvenement_document(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        {
        }

        internal BRIDATOTableEvenement_document(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {
        }

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrEvenement_document);
		}

		/// <summary>
		/// retourne un tableau des enregistrements, optimisé, classés par clé
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrEvenement_document[] enregistrements
		{
			get
			{
				// Sorting happens on every read, so each access builds a new array. Keep the
				// result instead of reading the property repeatedly.
				return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); //les enregistrements doivent toujours être ordonné par clé pour les multiples boucles des controles d'alarmes sur éléments non saisis (ce sont des boucles inclusives). Si il sont dans le désordre certaines alarmes ne sont pas remontées
			}
		}

		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrEvenement_document[] enrsFiltre, string psOrderBy = "", string psLimit = "")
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
		public BRIDATOEnrEvenement_document[] RecupererTous()
		{
			base.recupAll();
			return enregistrements;
        }

		/// <summary>
		/// Récupère les enregistrements de la table correspondant au filtre enrsFiltre, fonctionne uniquement sur l'équalité
		/// </summary>
		public BRIDATOEnrEvenement_document[] RecupererParFiltre(params BRIDATOEnrEvenement_document[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}

		/// <summary>
		/// Récupère les enregistrements de la table correspondant au filtre enrsFiltre et psOrderBy, fonctionne uniquement sur l'équalité
		/// </summary>
		public BRIDATOEnrEvenement_document[] RecupererParFiltre(IEnumerable<BRIDATOEnrEvenement_document> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // An empty filter returns an empty array without querying. This stops an empty filter
            // from reaching the base select as a select with no condition.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrEvenement_document[0];
            }

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrEvenement_document[0];
        }

		/// <summary>
		/// Récupère les enregistrements de la table correspondant au filtre enrsFiltre
		/// </summary>
		public BRIDATOEnrEvenement_document[] RecupererParCondition(string condition)
		{
			// The condition goes into the SQL as is, so the caller must build it from trusted
			// values.
			base.SQLSelectEnregistrements(condition, "", "");
			return enregistrements;
        }

        /// <summary>
		/// Récupere les enregistrements en fonction d'une liste de clés primaires dédupliquées
		/// </summary>
		public BRIDATOEnrEvenement_document[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrEvenement_document[0];
            }

            // Keys 4 and 9 become ",4,9" and then "4,9" after Substring(1). The earlier empty
            // check keeps the IN list from being empty.
            string strCles = "";
            foreach (int cle in cles)
            {
                strCles = strCles + "," + cle.ToString();
            }

			string condition = "(" + base.getNomTable() + "." + ED_ID + " IN (" + strCles.Substring(1) + "))";
			return RecupererParCondition(condition);
        }
        /// <summary>
        /// Recupere les enregistrements pour une liste du champ idEvts
        /// </summary>
        public BRIDATOEnrEvenement_document[] RecupererParEvenementss(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrEvenement_document[0];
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
        public BRIDATOEnrEvenement_document[] RecupererParEvenements(int cle)
        {
            return RecupererParEvenementss(new int[]{cle});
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

            // One filter record per event id, with only idEvts set. Any of these filter records
            // can match.
            List<BRIDATOEnrEvenement_document> enrsFiltre = new List<BRIDATOEnrEvenement_document>(cles.Count());
            foreach (int cle in cles)
            {
                BRIDATOEnrEvenement_document enr = new BRIDATOEnrEvenement_document() { idEvts = int.MinValue };
                enr.idEvts = cle;
                enrsFiltre.Add(enr);
            }

            BRIDATOEnrEvenement_document[] enrsARetirer = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());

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

        private BRIDATOTableEvenement_document GetTableInterne()
        {
            // A new second instance is created when the connection changes.
            if (this.tableInterne == null || this.tableInterne.cnx != this.cnx)
            {
                this.tableInterne = new BRIDATOTableEvenement_document(this.cnx);
            }
            return this.tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrEvenement_document enregistrement)
        {
            if (enregistrement == null)
            {
                return true;
            }

            return DeleteEnregistrements(new BRIDATOEnrEvenement_document[] {enregistrement});
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // A key with no matching row counts as success.
            BRIDATOEnrEvenement_document enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);

            if (enr == null)
            {
                return true;
            }

            return DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrEvenement_document[] enrs)
        {
            if (enrs == null || !enrs.Any())
            {
                return true;
            }

            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            BRIDATOEnrEvenement_document[] enregistrements = RecupererParCondition(condition);

            // With no matching row, nothing is sent to the base delete.
            if (!enregistrements.Any())
            { 
                return true;
            }

            return DeleteEnregistrements(enregistrements);
        }

        public int Compter(IEnumerable<BRIDATOEnrEvenement_document> enrsFiltre = null)
        {
            string condition = "";

            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrEvenement_document enrFiltre in enrsFiltre)
                {
                    // The filter records are combined with OR. A null filter counts every row.
                    condition = this.outilSQL.ajouteCondition(condition, "(" + this.cnx.construitConditionFiltre(base.shema, enrFiltre) + ")", "OR");
                }
            }

            return base.SQLCompte(condition);
        }

        public int MaxClePrimaire()
		{
			// The base maximum is truncated to an int.
			return (int) Math.Truncate(base.SQLMaximum(BRIDATOTableEvenement_document.ED_ID, ""));
        }
    }
}
