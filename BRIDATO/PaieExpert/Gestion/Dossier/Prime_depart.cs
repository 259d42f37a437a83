/*
 * Maps PRIME_DEPART rows, each linked to a contract through CTT_ID and holding an amount and a
 * month count, and offers reads, counts and deletes on them via the BRIDATOTable base. Each read
 * runs a query that fills the base buffer, then reads it back through the shadowing
 * enregistrements property, which sorts by id. Lookups by key or by contract build an SQL IN
 * condition from integer lists. Contract deletes build filter records, find the matches on a
 * cached inner table and pass them to the array delete. The record class logs each real field
 * change with AjouteHistoriqueModification.
 */
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using BRIDATO.SQL;
    using BRIDATO.PaieExpert.Gestion.Dossier;

    internal class BRIDATOTablePrime_depart : BRIDATOTable<BRIDATOEnrPrime_depart>
    {
        private const string PRD_ID = "PRD_ID";
        private const string CTT_ID = "CTT_ID";
        private const string PRD_R_MONTANT = "PRD_R_MONTANT";
        private const string PRD_I_NB_MOIS = "PRD_I_NB_MOIS";
        /// <summary>
        /// Cached second table on the same connection, used to find rows before deleting them;
        /// GetTableInterne rebuilds it when the connection changes.
        /// </summary>
        private BRIDATOTablePrime_depart tableInterne = null;

        public BRIDATOTablePrime_depart(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
        internal BRIDATOTablePrime_depart(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrPrime_depart);
        }

        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même", false)]
        new public BRIDATOEnrPrime_depart[] enregistrements
        {
            get
            {
                // Re-sorted by idId on every read into a new array, whatever ORDER BY the query
                // used.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        /// <summary>Récupérer les enregistrements de la table (sans filtre).</summary>
        [Obsolete("Utiliser la méthode RecupererParFiltre", false)]
        new public int SQLSelectEnregistrements(BRIDATOEnrPrime_depart[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        /// <summary>Récupérer tous les enregistrements de la table.</summary>
        [Obsolete("Utiliser la méthode RecupererTous", false)]
        new public void recupAll()
        {
            base.recupAll();
        }

        /// <summary>Récupérer tous les enregistrements de la table.</summary>
        public BRIDATOEnrPrime_depart[] RecupererTous()
        {
            base.recupAll();
            // Reads what recupAll just loaded, so this call must follow it.
            return this.enregistrements;
        }

        /// <summary>Récupérer tous les enregistrements de la table correspondants au filtre.</summary>
        public BRIDATOEnrPrime_depart[] RecupererParFiltre(params BRIDATOEnrPrime_depart[] enrsFiltre)
        {
            // With no arguments this returns an empty array rather than every row.
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>Récupérer tous les enregistrements de la table correspondants au filtre.</summary>
        public BRIDATOEnrPrime_depart[] RecupererParFiltre(IEnumerable<BRIDATOEnrPrime_depart> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns at once without querying.
            if ((enrsFiltre == null) || (!enrsFiltre.Any()))
            {
                return new BRIDATOEnrPrime_depart[0];
            }

            // The returned row count is ignored; the records are read back from the buffer.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return this.enregistrements ?? new BRIDATOEnrPrime_depart[0];
        }

        public BRIDATOEnrPrime_depart[] RecupererParCondition(string condition)
        {
            // The condition is passed unchanged and must be valid SQL for this table.
            base.SQLSelectEnregistrements(condition);
            return this.enregistrements;
        }

        public BRIDATOEnrPrime_depart[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // Returning early keeps Substring(1) below from running on an empty string, which
            // would throw.
            if ((cles == null) || (!cles.Any()))
            {
                return new BRIDATOEnrPrime_depart[0];
            }
            string lstCles = "";
            foreach (var cle in cles)
            {
                // Keys 4 and 9 give ",4,9", and Substring(1) drops the first comma to build
                // "<table>.PRD_ID IN (4,9)".
                lstCles += "," + cle.ToString();
            }
            return this.RecupererParCondition("(" + this.getNomTable() + "." + PRD_ID + " IN (" + lstCles.Substring(1) + "))");
        }

        public BRIDATOEnrPrime_depart[] RecupererParContrats(IEnumerable<int> cles)
        {
            if ((cles == null) || (!cles.Any()))
            {
                return new BRIDATOEnrPrime_depart[0];
            }
            string lstCles = "";
            foreach (var cle in cles)
            {
                lstCles += "," + cle.ToString();
            }
            // Same list building, matched on CTT_ID, so every departure bonus of each listed
            // contract is returned.
            return this.RecupererParCondition("(" + this.getNomTable() + "." + CTT_ID + " IN (" + lstCles.Substring(1) + "))");
        }

        public BRIDATOEnrPrime_depart[] RecupererParContrat(int cle)
        {
            // Single-contract form of RecupererParContrats.
            return RecupererParContrats(new[] { cle });
        }

        public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
        {
            // No contract given counts as success.
            if ((cles == null) || (!cles.Any()))
            {
                return true;
            }
            // Count() enumerates the keys once more to size the list.
            var filtres = new List<BRIDATOEnrPrime_depart>(cles.Count());
            foreach (var cle in cles)
            {
                // Setting Int32.MinValue first makes the next assignment a real change even for
                // contract 0, the field's default, so idCtt is logged for every key.
                var filtre = new BRIDATOEnrPrime_depart { idCtt = Int32.MinValue };
                filtre.idCtt = cle;
                filtres.Add(filtre);
            }
            // Matching rows are read through the inner table; an empty result counts as success.
            var liste = this.GetTableInterne().RecupererParFiltre(filtres.ToArray());
            if (liste.Length == 0)
            {
                return true;
            }
            return this.DeleteEnregistrements(liste);
        }

        public bool DeleteEnregistrementsParContrat(int cle)
        {
            return DeleteEnregistrementsParContrats(new[] { cle });
        }

        private BRIDATOTablePrime_depart GetTableInterne()
        {
            // Rebuilt when absent or when this table now uses another connection.
            if ((this.tableInterne == null) || (this.tableInterne.cnx != this.cnx))
            {
                this.tableInterne = new BRIDATOTablePrime_depart(this.cnx);
            }
            return this.tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrPrime_depart enregistrement)
        {
            if (enregistrement == null)
            {
                // A null record is reported as a successful delete.
                return true;
            }
            return DeleteEnregistrements(new[] { enregistrement });
        }

        /// <summary>Supprimer un enregistrement dont l'identifiant est la clé primaire indiquée.</summary>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Looks the record up by key on the inner table. No match returns true; otherwise it
            // goes through the single-record delete.
            var enrs = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enrs == null)
            {
                return true;
            }
            return DeleteEnregistrement(enrs);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrPrime_depart[] enrs)
        {
            if ((enrs == null) || (!enrs.Any()))
            {
                // Nothing to delete counts as success without calling the base.
                return true;
            }
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Matching rows are loaded first and deleted as records; no match returns true.
            var enrs = this.RecupererParCondition(condition);
            if (!enrs.Any())
            {
                return true;
            }
            return this.DeleteEnregistrements(enrs);
        }

        /// <summary>Compte le nombre d'enregistrements de la table correspondant au filtre indiqué</summary>
        public int Compter(IEnumerable<BRIDATOEnrPrime_depart> enrsFiltre = null)
        {
            string condition = string.Empty;

            if (enrsFiltre != null)
            {
                foreach (var enr in enrsFiltre)
                {
                    // Each filter record's condition is parenthesised and combined with OR by
                    // ajouteCondition. A null or empty filter leaves the condition empty.
                    condition = outilSQL.ajouteCondition(condition, "(" + this.cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");
                }
            }

            return base.SQLCompte(condition);
        }

        public int MaxClePrimaire()
        {
            // Any fractional part is dropped before converting, and a maximum outside the int
            // range makes Convert.ToInt32 throw OverflowException.
            return Convert.ToInt32(System.Math.Truncate(this.SQLMaximum(PRD_ID)));
        }
    }

    /// <summary>
    /// One PRIME_DEPART row; only changes made through the setters are logged.
    /// </summary>
    [BRIDATOAttributTableBdd("PRIME_DEPART", false, false)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Les noms des styles d'éléments doivent commencer par une majuscule", Justification = "<En attente>")]
    public class BRIDATOEnrPrime_depart : BRIDATOEnr
    {	
		[BRIDATOAttributRubriqueBdd("PRD_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 50, 0)]
		private int private_idId = 0;
		[BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 50, 0)]
		private int private_idCtt = 0;
		/// <summary>
		/// The amount is a double, so it is compared exactly in its setter.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PRD_R_MONTANT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 50, 0)]
		private double private_rMontant = 0.0;
		[BRIDATOAttributRubriqueBdd("PRD_I_NB_MOIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 50, 0)]
		private int private_iNbMois = 0;
		public BRIDATOEnrPrime_depart()
		{
		}							
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTablePrime_depart);
		}

        public override string ToString()
        {
            return this.private_idId.ToString();
        }

		public int idId
		{
			get
			{
				return this.private_idId;
			}
			set
			{
				// Only a real change of id is logged.
				if (value != this.private_idId)	
				{
					this.private_idId = value;
					AjouteHistoriqueModification("private_idId");
				}
			}
		}

		public int idCtt
		{
			get
			{
				return this.private_idCtt;
			}
			set
			{
				// Only a real change is logged, which is why DeleteEnregistrementsParContrats
				// first sets Int32.MinValue.
				if (value != this.private_idCtt)	
				{
					this.private_idCtt = value;
					AjouteHistoriqueModification("private_idCtt");
				}
			}
		}

		public double rMontant
		{
			get
			{
				return this.private_rMontant;
			}
			set
			{
				// The comparison is exact, so 0.1 + 0.2 differs from 0.3 and counts as a change.
				// NaN never equals itself, so assigning NaN logs a change every time.
				if (value != this.private_rMontant)	
				{
					this.private_rMontant = value;
					AjouteHistoriqueModification("private_rMontant");
				}
			}
		}

		public int iNbMois
		{
			get
			{
				return this.private_iNbMois;
			}
			set
			{
				// Only a real change in the month count is logged.
				if (value != this.private_iNbMois)	
				{
					this.private_iNbMois = value;
					AjouteHistoriqueModification("private_iNbMois");
				}
			}
		}
    }
}
