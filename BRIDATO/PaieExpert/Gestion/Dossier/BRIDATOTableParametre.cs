using System.Linq;
using System.Collections.Generic;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// Table access for PARAMETRE. It has no detail tables, so deletions touch this table only.
	/// </summary>
	internal class BRIDATOTableParametre : BRIDATOTable<BRIDATOEnrParametre>
	{
		/// <summary>
		/// Inner instance used for lookups by key, so this table's cache is preserved.
		/// </summary>
		private BRIDATOTableParametre tableInterne;
		#region Properties NomsChampsTables
		private const string PAR_ID = "PAR_ID";
		private const string PAR_SECTION = "PAR_SECTION";
		private const string PAR_ENTREE = "PAR_ENTREE";
		private const string PAR_VAL = "PAR_VAL";
		private const string PAR_MEMO = "PAR_MEMO";
		private const string SOC_CODE = "SOC_CODE";
		private const string COL_CODE = "COL_CODE";
		#endregion
		public BRIDATOTableParametre(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
		internal BRIDATOTableParametre(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
		protected override System.Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrParametre);
		}

		#region Table-to-Local Linking
		/// <summary>
		/// Get the enregistrements table cache (property enregistrements).
		/// </summary>
		/// <returns>An array copy containing data.</returns>
		[System.Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrParametre[] enregistrements
		{
			// Returned ordered by idId, which is a long here.
			get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
		}
		#endregion

		#region Gestion enregistrements

		#region Enr  : sélection d'enregistrements
		/// <summary>
		/// Retrieve for each field specified in the record (if any value), the corresponding records in Database.
		/// </summary>
		/// <param name="enrsFiltre">The record containing the filter.</param>
		[System.Obsolete("Utiliser la méthode RecupererParFiltre")]
		new public int SQLSelectEnregistrements(BRIDATOEnrParametre[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}

		/// <summary>
		/// Get all the enregistrements in Database in enregistrements caches (property enregistrements)
		/// </summary>
		[System.Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}

		/// <summary>
		/// Récupère dans la BDD tous les enregistrements.
		/// </summary>
		public BRIDATOEnrParametre[] RecupererTous()
		{
			// Reloads every row before returning the cache.
			base.recupAll();
			return enregistrements;
		}

		/// <summary>
		/// Retrieve for each field specified in the record (if any value), the corresponding records in Database.
		/// </summary>
		/// <param name="enrsFiltre">The records containing the filter.</param>
		/// <returns>Un tableau des enregistrements</returns>
		public BRIDATOEnrParametre[] RecupererParFiltre(params BRIDATOEnrParametre[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}
		/// <summary>
		/// Retrieve for each field specified in the record (if any value), the corresponding records in Database.
		/// </summary>
		/// <param name="enrsFiltre">The records containing the filter.</param>
		/// <param name="psOrderBy">Le tri des enregistrements dans Cahe qui sont récupérés.</param>
		/// <param name="psLimit">la limitation du nombre d'enregistrements à récupérer (valeur à mettre aprés le from dans la S=SQL).</param>
		/// <returns>Un tableau des enregistrements</returns>
		public BRIDATOEnrParametre[] RecupererParFiltre(IEnumerable<BRIDATOEnrParametre> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// A null or empty filter gives an empty result without a query.
			if (enrsFiltre == null || !enrsFiltre.Any())
				return new BRIDATOEnrParametre[] { };

			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			// Never returns null to the caller.
			return enregistrements ?? new BRIDATOEnrParametre[] { };
		}

		/// <summary>
		/// Retrieve for each field specified in the record (if any value), the corresponding records in Database.
		/// </summary>
		/// <param name="condition">La condition sous la forme =... ou in(...) ou like ...".</param>
		/// <returns>Un tableau des enregistrements</returns>
		public BRIDATOEnrParametre[] RecupererParCondition(string condition)
		{
			// The condition is inserted into the SQL as it is given.
			base.SQLSelectEnregistrements(condition, "", "");
			return enregistrements;
		}
		#endregion

		/// <summary>
		/// Récupère les enregistrements à partir de leurs clés.
		/// </summary>
		/// <param name="cles">Les clés.</param>
		/// <returns>Un tableau des enregistrements.</returns>
		public BRIDATOEnrParametre[] RecupererParListeCles(IEnumerable<long> cles)
		{
			if (cles == null || !cles.Any())
			{
				return new BRIDATOEnrParametre[] { };
			}

			// Keys are long here, matching the bigint PAR_ID; 10 and 20 become "10,20".
			var strSQL = "";
			foreach (var cle in cles)
				strSQL += "," + cle;
			return RecupererParCondition("(" + getNomTable() + ".PAR_ID IN (" + strSQL.Substring(1) + "))");
		}

		#region Del  : suppression d'enregistrements
		private BRIDATOTableParametre GetTableInterne()
		{
			// A new inner table is created when the connection has changed.
			if (tableInterne == null || tableInterne.cnx != cnx) { tableInterne = new BRIDATOTableParametre(cnx); }
			return tableInterne;
		}
		/// <summary>
		/// Delete the given enregistrement in Database. Delete in details related files too.
		/// </summary>
		/// <param name="enregistrement">L'enregistrement à supprimer.</param>
		public override bool DeleteEnregistrement(BRIDATOEnrParametre enregistrement)
		{
			// A null record reports success.
			if (enregistrement == null)
				return true;

			return this.DeleteEnregistrements(new[] { enregistrement });
		}

		/// <summary>
		/// Supprime l'enregistrement correspondant dans la base.
		/// </summary>
		/// <param name="clePrimaire">L'id de l'enregistrement.</param>
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			// A missing key is treated as already deleted.
			var enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enr == null)
				return true;

			return this.DeleteEnregistrement(enr);
		}

		/// <summary>
		/// Delete the given enregistrements in Database and delete those details in details related files too.
		/// </summary>
		/// <param name="enrs">Un tableau contenant les enregistrements à supprimer.</param>
		public override bool DeleteEnregistrements(BRIDATOEnrParametre[] enrs)
		{
			// Empty input reports success.
			if (enrs == null || !enrs.Any())
				return true;

			return base.DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Delete in database all the records that checks the SQL condition and check for every field if they exists in the tables related. It the record does not exists, it well be deleted.
		/// </summary>
		/// <param name="condition">La première partie of SQL condition. Must referred to colomns names, for instance clause("Field1";"=";"value1";"AND";"Field2";"=";"value2")+" or "+clause("Field1";"in";"list of values 1")</param>
		/// <returns>True of success.</returns>
		public override bool DeleteEnregistrements(string condition)
		{
			// The rows are loaded, then deleted through the array overload.
			var enrs = this.RecupererParCondition(condition);
			if (!enrs.Any())
				return true;

			return this.DeleteEnregistrements(enrs);
		}
		#endregion

		#region Cnt  : compte le nb d'enregistrements avec filtres
		/// <summary>
		/// Count the records in table that matches the given filters (full, interval).
		/// </summary>
		/// <param name="enrsFiltre">The filters.</param>
		public int Compter(IEnumerable<BRIDATOEnrParametre> enrsFiltre = null)
		{
			// Each filter becomes one condition in an OR chain. A null filter counts everything.
			var strFiltre = "";
			if (enrsFiltre != null)
				foreach (var enr in enrsFiltre)
					strFiltre = outilSQL.ajouteCondition(strFiltre, $"({cnx.construitConditionFiltre(shema, enr)})", "OR");
			return SQLCompte(strFiltre);
		}
		#endregion

		#endregion
	}
}
