/*
 * Gives typed access to the salary-base table: it loads records by filter record, raw SQL
 * condition, key list, contract or period, and counts and deletes them. Every read goes through
 * the base select or recupAll and then returns the hidden enregistrements property, which gives
 * the loaded rows sorted by idId. Deletion always loads the matching records first and then hands
 * them to DeleteEnregistrements. Lookups made for deletion run on a second instance kept in
 * tableInterne, which is bound to the same connection.
 */
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// Déclaration de la classe BRIDATOTableSalaire_de_base
	/// </summary>
	internal class BRIDATOTableSalaire_de_base : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrSalaire_de_base>
	{
		/// <summary>
		/// Column names used to build raw SQL conditions; they match the names given in the
		/// record's attributes.
		/// </summary>
		private const string SDB_ID = "SDB_ID";
		private const string CTT_ID = "CTT_ID";
		private const string SDB_DATE_PERIODE = "SDB_DATE_PERIODE";
		private const string SDB_LIBELLE = "SDB_LIBELLE";
		private const string SDB_R_BASE_SAL = "SDB_R_BASE_SAL";
		private const string SDB_R_TX_SAL = "SDB_R_TX_SAL";
		private const string SDB_R_MT_SAL = "SDB_R_MT_SAL";
		private const string SDB_B_CTRL_SMIC = "SDB_B_CTRL_SMIC";
		private const string SDB_B_CTRL_MIN_CONV = "SDB_B_CTRL_MIN_CONV";
		private const string SDB_B_AFF_JOUR_MOIS = "SDB_B_AFF_JOUR_MOIS";
		private const string SDB_B_AFF_CPT_ANNUEL = "SDB_B_AFF_CPT_ANNUEL";
		private const string GRI_CODE = "GRI_CODE";
		private const string SDB_B_TX_EN_PCT = "SDB_B_TX_EN_PCT";
		private const string SDB_I_PERIODICITE = "SDB_I_PERIODICITE";
		private const string SDB_I_ORDRE_SAISIE = "SDB_I_ORDRE_SAISIE";
		private const string SDB_I_TYPE = "SDB_I_TYPE";
		private const string SDB_I_MT_TYPE = "SDB_I_MT_TYPE";
		private const string SDB_B_INDEM_CP_INCLUS = "SDB_B_INDEM_CP_INCLUS";
		private const string SDB_I_DECIMAL = "SDB_I_DECIMAL";
		private const string SDB_B_COM_FRAIS_PRO_INC = "SDB_B_COM_FRAIS_PRO_INC";
		private const string SDB_R_MONTANT_SAL_FICTIF = "SDB_R_MONTANT_SAL_FICTIF";
		private const string SDB_B_REM_MIN_VRP = "SDB_B_REM_MIN_VRP";
		private const string SDB_B_JOURS_REELS = "SDB_B_JOURS_REELS";
		private const string SDB_DATE_DEB = "SDB_DATE_DEB";
		private const string SDB_DATE_FIN = "SDB_DATE_FIN";
		private const string SDB_R_MTT_SAISI = "SDB_R_MTT_SAISI";
		private const string SDB_B_LONGUE_DUREE = "SDB_B_LONGUE_DUREE";

		/// <summary>
		/// Always opens the live table (archive flag false); the internal overload below is the
		/// only way to pass the archive flag.
		/// </summary>
		public BRIDATOTableSalaire_de_base(BRIDATO.SQL.BRIDATOBddCnx bddcnx)
			: base(bddcnx, false)
		{ }

		internal BRIDATOTableSalaire_de_base(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false)
			: base(bddcnx, barchive)
		{ }

		protected override System.Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrSalaire_de_base);
		}

		[System.Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrSalaire_de_base[] enregistrements
		{
			get
			{
				// Builds a new array on each read, with the rows currently loaded in the base
				// class sorted by ascending idId.
				return System.Linq.Enumerable.ToArray(
					System.Linq.Enumerable.OrderBy(base.enregistrements, enr => enr.idId)
				);
			}
		}

		[System.Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrSalaire_de_base[] enrsFiltre, string psOrderBy = "", string psLimit = "")
			=> base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);

		[System.Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll() => base.recupAll();

		/// <summary>
		/// Loads every row, then returns them through the sorted enregistrements property.
		/// </summary>
		public BRIDATOEnrSalaire_de_base[] RecupererTous()
		{
			base.recupAll();
			return enregistrements;
		}

		public BRIDATOEnrSalaire_de_base[] RecupererParFiltre(params BRIDATOEnrSalaire_de_base[] enrsFiltre)
			=> RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);

		public BRIDATOEnrSalaire_de_base[] RecupererParFiltre(System.Collections.Generic.IEnumerable<BRIDATOEnrSalaire_de_base> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// A null or empty filter returns an empty array without querying, rather than
			// selecting the whole table.
			if (enrsFiltre == null || !System.Linq.Enumerable.Any(enrsFiltre))
				return new BRIDATOEnrSalaire_de_base[0];
			base.SQLSelectEnregistrements(System.Linq.Enumerable.ToArray(enrsFiltre), psOrderBy, psLimit);
			return enregistrements ?? new BRIDATOEnrSalaire_de_base[0];
		}

		/// <summary>
		/// The condition is passed unchanged as the SQL where clause, with no order or limit.
		/// </summary>
		public BRIDATOEnrSalaire_de_base[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition, "", "");
			return enregistrements;
		}

		public BRIDATOEnrSalaire_de_base[] RecupererParListeCles(System.Collections.Generic.IEnumerable<int> cles)
		{
			if (cles == null || !System.Linq.Enumerable.Any(cles))
				return new BRIDATOEnrSalaire_de_base[0];
			// For keys {3, 7, 12}, condition becomes ",3,7,12" and Substring(1) gives "3,7,12", so
			// the query is "(table.SDB_ID IN (3,7,12))". The Any check above guarantees at least
			// one key, so Substring(1) never runs on an empty string.
			string condition = "";
			foreach (int cle in cles)
				condition += "," + cle;
			return RecupererParCondition("(" + getNomTable() + "." + SDB_ID + " IN (" + condition.Substring(1) + "))");
		}

		public BRIDATOEnrSalaire_de_base[] RecupererParContrats(System.Collections.Generic.IEnumerable<int> cles)
		{
			if (cles == null || !System.Linq.Enumerable.Any(cles))
				return new BRIDATOEnrSalaire_de_base[0];
			// Builds the same comma-joined IN list as RecupererParListeCles, but on CTT_ID.
			string condition = "";
			foreach (int cle in cles)
				condition += "," + cle;
			return RecupererParCondition("(" + getNomTable() + "." + CTT_ID + " IN (" + condition.Substring(1) + "))");
		}

		public BRIDATOEnrSalaire_de_base[] RecupererParContrat(int cle) => RecupererParContrats(new int[] { cle });

		public bool DeleteEnregistrementsParContrats(System.Collections.Generic.IEnumerable<int> cles)
		{
			if (cles == null || !System.Linq.Enumerable.Any(cles))
				return true;
			var enrs = new System.Collections.Generic.List<BRIDATOEnrSalaire_de_base>(System.Linq.Enumerable.Count(cles));
			foreach (int cle in cles)
			{
				// The setter records a change only when the value differs from the current one,
				// which is 0 by default. Going through int.MinValue makes sure idCtt is recorded
				// as modified even for contract 0.
				var filtre = new BRIDATOEnrSalaire_de_base { idCtt = int.MinValue };
				filtre.idCtt = cle;
				enrs.Add(filtre);
			}
			// Matching records are loaded through the second instance; if none match, deletion
			// counts as a success.
			var aSuppliquer = GetTableInterne().RecupererParFiltre(enrs.ToArray());
			if (aSuppliquer.Length == 0)
				return true;
			return DeleteEnregistrements(aSuppliquer);
		}

		public bool DeleteEnregistrementsParContrat(int cle) => DeleteEnregistrementsParContrats(new int[] { cle });

		BRIDATOTableSalaire_de_base tableInterne;
		BRIDATOTableSalaire_de_base GetTableInterne()
		{
			// The cached instance is rebuilt when it is missing or when this table's connection
			// has changed.
			if (tableInterne == null || tableInterne.cnx != cnx)
				tableInterne = new BRIDATOTableSalaire_de_base(cnx);
			return tableInterne;
		}

		public override bool DeleteEnregistrement(BRIDATOEnrSalaire_de_base enregistrement)
		{
			// A null record counts as a successful deletion; a single record goes through the
			// batch override.
			if (enregistrement == null)
				return true;
			return DeleteEnregistrements(new BRIDATOEnrSalaire_de_base[] { enregistrement });
		}

		public override bool DeleteEnregistrement(object clePrimaire)
		{
			// Looks the key up first; a key with no matching row returns true without deleting
			// anything.
			var enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enregistrement == null)
				return true;
			return DeleteEnregistrement(enregistrement);
		}

		public override bool DeleteEnregistrements(BRIDATOEnrSalaire_de_base[] enrs)
		{
			if (enrs == null || !System.Linq.Enumerable.Any(enrs))
				return true;
			return base.DeleteEnregistrements(enrs);
		}

		public override bool DeleteEnregistrements(string condition)
		{
			// Loads the rows that match the condition into this instance, then deletes them as
			// records instead of issuing a delete by condition.
			var enrs = RecupererParCondition(condition);
			if (!System.Linq.Enumerable.Any(enrs))
				return true;
			return DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Compte les occurences d'une table Salaire_de_base.
		/// </summary>
		public int Compter(System.Collections.Generic.IEnumerable<BRIDATOEnrSalaire_de_base> enrsFiltre = null)
		{
			// Each filter record becomes a parenthesised condition, and these are joined with OR.
			// A null or empty filter leaves the where clause empty.
			string where = "";
			if (enrsFiltre != null)
				foreach (var enr in enrsFiltre)
					where = outilSQL.ajouteCondition(where, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
			return SQLCompte(where);
		}

		/// <summary>
		/// fonction qui renvoi la clé maximum en base de donnée
		/// </summary>
		public int MaxClePrimaire()
		{
			// The maximum comes back as a floating value; it is truncated toward zero before the
			// cast to int.
			return (int)System.Math.Truncate(SQLMaximum(SDB_ID));
		}

		public BRIDATOEnrSalaire_de_base[] RecupererParContratSurPeriode(int idContrat, System.DateTime periode)
			=> RecupererParContratsSurPeriode(new int[] { idContrat }, periode);

		public BRIDATOEnrSalaire_de_base[] RecupererParContratSurPeriode(int idContrat, string periode)
		{
			// The string is parsed as a full date (Format.Date); RecupererParContratsSurPeriode
			// then rewrites it in the period format stored in dDatePeriode.
			var p = BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(periode, BRIDATO.Util.BRIDATODate.Format.Date);
			return RecupererParContratsSurPeriode(new int[] { idContrat }, p);
		}


		public BRIDATOEnrSalaire_de_base[] RecupererParContratsSurPeriode(System.Collections.Generic.IEnumerable<int> cles, System.DateTime periode)
		{
			if (cles == null || System.Linq.Enumerable.Count(cles) == 0)
				return new BRIDATOEnrSalaire_de_base[] { };
			// Builds one filter per contract, all with the same period, using the same
			// int.MinValue step so that contract 0 is still recorded as a filter field.
			var enrs = new System.Collections.Generic.List<BRIDATOEnrSalaire_de_base>(System.Linq.Enumerable.Count(cles));
			foreach (int cle in cles)
			{
				var filtre = new BRIDATOEnrSalaire_de_base { idCtt = int.MinValue };
				filtre.idCtt = cle;
				filtre.dDatePeriode = BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(periode, BRIDATO.Util.BRIDATODate.Format.Période);
				enrs.Add(filtre);
			}
			return RecupererParFiltre(enrs.ToArray());
		}

		public BRIDATOEnrSalaire_de_base[] RecupererParContratSurPeriodeSuivante(int idContrat, System.DateTime periode)
		{
			var filtre = new BRIDATOEnrSalaire_de_base { idCtt = int.MinValue };
			filtre.idCtt = idContrat;
			// Loads every row of the contract, then keeps in memory only the periods strictly
			// after periode; rows of the same period are excluded.
			var res = RecupererParFiltre(filtre);
			return System.Linq.Enumerable.ToArray(
				System.Linq.Enumerable.Where(
					res,
					c => BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(c.dDatePeriode, BRIDATO.Util.BRIDATODate.Format.Période) > periode
				)
			);
		}

		public BRIDATOEnrSalaire_de_base RecupererParContratDernierSalaireConnu(int idContrat, System.DateTime periodeMax)
		{
			var filtre = new BRIDATOEnrSalaire_de_base { idCtt = int.MinValue };
			filtre.idCtt = idContrat;
			var res = RecupererParFiltre(filtre);
			// Keeps the periods up to and including periodeMax, sorts them in descending order of
			// the raw dDatePeriode string, and returns the first one, or null when none qualifies.
			return System.Linq.Enumerable.FirstOrDefault(
				System.Linq.Enumerable.OrderByDescending(
					System.Linq.Enumerable.Where(
						res,
						c => BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(c.dDatePeriode, BRIDATO.Util.BRIDATODate.Format.Période) <= periodeMax
					),
					c => c.dDatePeriode
				)
			);
		}

	}
}
