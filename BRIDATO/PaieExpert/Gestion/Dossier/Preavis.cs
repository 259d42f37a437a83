/*
 * Maps PREAVIS rows, each tied to a contract through CTT_ID, and offers reads, counts and deletes
 * on them through the BRIDATOTable base. Each read runs a query that fills the base buffer, and
 * the shadowing enregistrements property then returns that buffer sorted by id. Lookups by key or
 * by contract build an SQL IN condition from integer lists. Contract deletes instead build filter
 * records, load the matches through a cached inner table and pass them to the array delete. The
 * record class checks both dates against the year-month-day format and logs each real field change
 * with AjouteHistoriqueModification.
 */
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using BRIDATO.SQL;
    using BRIDATO.PaieExpert.Gestion.Dossier;
    using BRIDATO.Util;

    internal class BRIDATOTablePreavis : BRIDATOTable<BRIDATOEnrPreavis>
    {
        /// <summary>
        /// Column names; PRE_ID and CTT_ID are the columns used to build the IN conditions below.
        /// </summary>
        private const string PRE_ID = "PRE_ID";
        private const string PRE_TYPE = "PRE_TYPE";
        private const string PRE_DATE_DEB = "PRE_DATE_DEB";
        private const string PRE_DATE_FIN = "PRE_DATE_FIN";
        private const string CTT_ID = "CTT_ID";
        /// <summary>
        /// Cached second table on the same connection, used to find rows before they are deleted;
        /// GetTableInterne creates or replaces it.
        /// </summary>
        private BRIDATOTablePreavis tableInterne = null;

        public BRIDATOTablePreavis(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
        internal BRIDATOTablePreavis(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrPreavis);
        }

        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même", false)]
        new public BRIDATOEnrPreavis[] enregistrements
        {
            get
            {
                // Re-sorted by idId on every read into a new array, so callers get id order
                // whatever the query's ORDER BY was.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        /// <summary>Récupérer les enregistrements de la table (sans filtre).</summary>
        [Obsolete("Utiliser la méthode RecupererParFiltre", false)]
        new public int SQLSelectEnregistrements(BRIDATOEnrPreavis[] enrsFiltre, string psOrderBy = "", string psLimit = "")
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
        public BRIDATOEnrPreavis[] RecupererTous()
        {
            base.recupAll();
            // Reads what recupAll just left in the base buffer, so the two calls must stay in this
            // order.
            return this.enregistrements;
        }

        /// <summary>Récupérer tous les enregistrements de la table correspondants au filtre.</summary>
        public BRIDATOEnrPreavis[] RecupererParFiltre(params BRIDATOEnrPreavis[] enrsFiltre)
        {
            // Called with no arguments, this returns an empty array, not every row.
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>Récupérer tous les enregistrements de la table correspondants au filtre.</summary>
        public BRIDATOEnrPreavis[] RecupererParFiltre(IEnumerable<BRIDATOEnrPreavis> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns at once without querying, and the buffer is left as
            // it was.
            if ((enrsFiltre == null) || (!enrsFiltre.Any()))
            {
                return new BRIDATOEnrPreavis[0];
            }

            // The returned row count is ignored; the records are read back from the buffer just
            // filled.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return this.enregistrements ?? new BRIDATOEnrPreavis[0];
        }

        public BRIDATOEnrPreavis[] RecupererParCondition(string condition)
        {
            // The condition is passed unchanged and must be valid SQL for this table.
            base.SQLSelectEnregistrements(condition);
            return this.enregistrements;
        }

        public BRIDATOEnrPreavis[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // Returning early also keeps Substring(1) below from running on an empty string, which
            // would throw.
            if ((cles == null) || (!cles.Any()))
            {
                return new BRIDATOEnrPreavis[0];
            }
            string lstCles = "";
            foreach (var cle in cles)
            {
                // Each key gets a leading comma, e.g. keys 3, 5 and 8 give ",3,5,8". Substring(1)
                // drops the first comma to build "<table>.PRE_ID IN (3,5,8)". Keys are ints, so
                // only digits and minus signs reach the SQL.
                lstCles += "," + cle.ToString();
            }
            return this.RecupererParCondition("(" + this.getNomTable() + "." + PRE_ID + " IN (" + lstCles.Substring(1) + "))");
        }

        public BRIDATOEnrPreavis[] RecupererParContrats(IEnumerable<int> cles)
        {
            if ((cles == null) || (!cles.Any()))
            {
                return new BRIDATOEnrPreavis[0];
            }
            string lstCles = "";
            foreach (var cle in cles)
            {
                lstCles += "," + cle.ToString();
            }
            // Same list building, but matched on CTT_ID, so every notice of each listed contract
            // is returned.
            return this.RecupererParCondition("(" + this.getNomTable() + "." + CTT_ID + " IN (" + lstCles.Substring(1) + "))");
        }

        public BRIDATOEnrPreavis[] RecupererParContrat(int cle)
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
            // Count() enumerates the keys once more just to size the list.
            var filtres = new List<BRIDATOEnrPreavis>(cles.Count());
            foreach (var cle in cles)
            {
                // Setting Int32.MinValue first makes the next assignment a real change even when
                // cle is 0, the field's default. The setter therefore logs idCtt for every key.
                var filtre = new BRIDATOEnrPreavis { idCtt = Int32.MinValue };
                filtre.idCtt = cle;
                filtres.Add(filtre);
            }
            // Matching rows are read through the inner table rather than through this instance's
            // buffer.
            var liste = this.GetTableInterne().RecupererParFiltre(filtres.ToArray());
            // Contracts with no notice count as success.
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

        private BRIDATOTablePreavis GetTableInterne()
        {
            if ((this.tableInterne == null) || (this.tableInterne.cnx != this.cnx))
            {
                this.tableInterne = new BRIDATOTablePreavis(this.cnx);
            }
            return this.tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrPreavis enregistrement)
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
            // Looks the record up by key on the inner table. No match returns true; otherwise the
            // record goes through the single-record delete.
            var enrs = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enrs == null)
            {
                return true;
            }
            return DeleteEnregistrement(enrs);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrPreavis[] enrs)
        {
            if ((enrs == null) || (!enrs.Any()))
            {
                // Nothing to delete counts as success and the base is never called.
                return true;
            }
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Matching rows are loaded first and deleted as records through the array overload; no
            // match returns true.
            var enrs = this.RecupererParCondition(condition);
            if (!enrs.Any())
            {
                return true;
            }
            return this.DeleteEnregistrements(enrs);
        }

        /// <summary>Compte le nombre d'enregistrements de la table correspondant au filtre indiqué</summary>
        public int Compter(IEnumerable<BRIDATOEnrPreavis> enrsFiltre = null)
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
            // Any fractional part of the maximum is dropped before converting, and a value outside
            // the int range makes Convert.ToInt32 throw OverflowException.
            return Convert.ToInt32(System.Math.Truncate(this.SQLMaximum(PRE_ID)));
        }
    }

    /// <summary>
    /// One PREAVIS row; only changes made through the setters are logged.
    /// </summary>
    [BRIDATOAttributTableBdd("PREAVIS", false, false)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Les noms des styles d'éléments doivent commencer par une majuscule", Justification = "<En attente>")]
    public class BRIDATOEnrPreavis : BRIDATOEnr
    {	
		[BRIDATOAttributRubriqueBdd("PRE_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 29, 0)]
		private int private_idId = 0;
		[BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 29, 0)]
		private int private_idCtt = 0;
		[BRIDATOAttributRubriqueBdd("PRE_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 29, 2)]
		private string private_sType = "";
		/// <summary>
		/// Dates are held as strings, and the setters check them against ANNEEMOISJOUR.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PRE_DATE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 29, 8)]	
		private string private_dDateDeb = "";
		[BRIDATOAttributRubriqueBdd("PRE_DATE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 29, 8)]	
		private string private_dDateFin = "";
		public BRIDATOEnrPreavis()
		{
		}							
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTablePreavis);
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

		public string sType
		{
			get
			{
				return this.private_sType;
			}
			set
			{
                // Null becomes "", so the getter never returns null.
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
				if (value != this.private_sType)
				{
                    // Types longer than 2 characters keep their first 2, e.g. "ABC" is stored as
                    // "AB".
                    if (!string.IsNullOrEmpty(value) && (value.Length > 2))
                    {
                        value = value.Substring(0, 2);
                    }
					this.private_sType = value;
					AjouteHistoriqueModification("private_sType");
				}
			}
		}

		public string dDateDeb
		{
			get
			{
				return this.private_dDateDeb;
			}
			set
			{
                // Null or empty clears the date and skips validation.
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
				if (value != this.private_dDateDeb)
				{
                    // A non-empty value that fails the ANNEEMOISJOUR check throws before it is
                    // assigned, so the old date and the history stay unchanged.
                    if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.ANNEEMOISJOUR))
                    {
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  " );
                    }
					this.private_dDateDeb = value;
					AjouteHistoriqueModification("private_dDateDeb");
				}
			}
		}

		public string dDateFin
		{
			get
			{
				return this.private_dDateFin;
			}
			set
			{
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
				if (value != this.private_dDateFin)
				{
                    // Checked the same way as dDateDeb, and each date is validated on its own.
                    if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.ANNEEMOISJOUR))
                    {
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  " );
                    }
					this.private_dDateFin = value;
					AjouteHistoriqueModification("private_dDateFin");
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
    }
}
