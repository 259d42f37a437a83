using System.Linq;
using System.Collections.Generic;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// Table access for ORGANISME. Deleting a body through this class always removes its
	/// memberships first, then the body rows.
	/// </summary>
	internal class BRIDATOTableOrganisme : BRIDATOTable<BRIDATOEnrOrganisme>
	{
		/// <summary>
		/// Second instance on the same connection, used for lookups so that they do not overwrite
		/// this instance's record cache.
		/// </summary>
		private BRIDATOTableOrganisme tableInterne;
		#region Properties NomsChampsTables
		private const string ORG_ID = "ORG_ID";
		private const string ORG_CODE = "ORG_CODE";
		private const string ORG_TYPE = "ORG_TYPE";
		private const string ORG_SIRET = "ORG_SIRET";
		private const string ORG_LIBELLE = "ORG_LIBELLE";
		private const string ORG_ADRESSE_1 = "ORG_ADRESSE_1";
		private const string ORG_ADRESSE_2 = "ORG_ADRESSE_2";
		private const string ORG_CODE_POSTAL = "ORG_CODE_POSTAL";
		private const string ORG_VILLE = "ORG_VILLE";
		private const string ORG_CODE_DELEG = "ORG_CODE_DELEG";
		#endregion
		public BRIDATOTableOrganisme(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
		internal BRIDATOTableOrganisme(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
		protected override System.Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrOrganisme);
		}

		#region Table-to-Local Linking
		/// <summary>
		/// Get the enregistrements table cache (property enregistrements).
		/// </summary>
		/// <returns>An array copy containing data.</returns>
		[System.Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrOrganisme[] enregistrements
		{
			// Always sorted by idId, so callers get a stable order whatever order the database
			// returned.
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
		new public int SQLSelectEnregistrements(BRIDATOEnrOrganisme[] enrsFiltre, string psOrderBy = "", string psLimit = "")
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
		public BRIDATOEnrOrganisme[] RecupererTous()
		{
			// The cache is refilled before it is read, so the result reflects the database at the
			// time of the call.
			base.recupAll();
			return enregistrements;
		}

		/// <summary>
		/// Retrieve for each field specified in the record (if any value), the corresponding records in Database.
		/// </summary>
		/// <param name="enrsFiltre">The records containing the filter.</param>
		/// <returns>Un tableau des enregistrements</returns>
		public BRIDATOEnrOrganisme[] RecupererParFiltre(params BRIDATOEnrOrganisme[] enrsFiltre)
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
		public BRIDATOEnrOrganisme[] RecupererParFiltre(IEnumerable<BRIDATOEnrOrganisme> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// A null or empty filter returns an empty array and queries nothing, rather than
			// selecting the whole table.
			if (enrsFiltre == null || !enrsFiltre.Any())
				return new BRIDATOEnrOrganisme[] { };

			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			// Guards against a null cache after the select so callers never receive null.
			return enregistrements ?? new BRIDATOEnrOrganisme[] { };
		}

		/// <summary>
		/// Retrieve for each field specified in the record (if any value), the corresponding records in Database.
		/// </summary>
		/// <param name="condition">La condition sous la forme =... ou in(...) ou like ...".</param>
		/// <returns>Un tableau des enregistrements</returns>
		public BRIDATOEnrOrganisme[] RecupererParCondition(string condition)
		{
			// The condition string is passed straight into the SQL, so it must already be valid
			// SQL in terms of column names.
			base.SQLSelectEnregistrements(condition, "", "");
			return enregistrements;
		}
		#endregion

		/// <summary>
		/// Récupère les enregistrements à partir de leurs clés.
		/// </summary>
		/// <param name="cles">Les clés.</param>
		/// <returns>Un tableau des enregistrements.</returns>
		public BRIDATOEnrOrganisme[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
			{
				return new BRIDATOEnrOrganisme[] { };
			}

			// Builds the comma list for the IN clause. For keys 3, 7 and 9 the string is ",3,7,9",
			// and Substring(1) gives "3,7,9".
			var strSQL = "";
			foreach (var cle in cles)
				strSQL += "," + cle;
			return RecupererParCondition("(" + getNomTable() + ".ORG_ID IN (" + strSQL.Substring(1) + "))");
		}

		#region Del  : suppression d'enregistrements
		private void SupprimerDansTablesDetails(BRIDATOEnrOrganisme[] enrs)
		{
			// Lazy projection; it is enumerated only when the membership table uses it.
			var ids = enrs.Select(e => e.idId);

			// Memberships refer to bodies by ORG_ID, so they are removed before the bodies they
			// point to.
			var tableGenerique = new BRIDATOTableAdhesion(cnx);
			tableGenerique.DeleteEnregistrementsParOrganismes(ids);
		}
		private BRIDATOTableOrganisme GetTableInterne()
		{
			// Rebuilt whenever the connection has changed, so a lookup never runs on a stale
			// connection.
			if (tableInterne == null || tableInterne.cnx != cnx) { tableInterne = new BRIDATOTableOrganisme(cnx); }
			return tableInterne;
		}
		/// <summary>
		/// Delete the given enregistrement in Database. Delete in details related files too.
		/// </summary>
		/// <param name="enregistrement">L'enregistrement à supprimer.</param>
		public override bool DeleteEnregistrement(BRIDATOEnrOrganisme enregistrement)
		{
			// A null record counts as already deleted and reports success.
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
			// Reads through the inner table so that this table's cache is not replaced by the
			// single lookup row.
			var enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enr == null)
				return true;

			return this.DeleteEnregistrement(enr);
		}

		/// <summary>
		/// Delete the given enregistrements in Database and delete those details in details related files too.
		/// </summary>
		/// <param name="enrs">Un tableau contenant les enregistrements à supprimer.</param>
		public override bool DeleteEnregistrements(BRIDATOEnrOrganisme[] enrs)
		{
			// Nothing to delete means success, and no detail deletion is attempted.
			if (enrs == null || !enrs.Any())
				return true;

			// Order matters: the details go first, then the bodies.
			SupprimerDansTablesDetails(enrs);
			return base.DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Delete in database all the records that checks the SQL condition and check for every field if they exists in the tables related. It the record does not exists, it well be deleted.
		/// </summary>
		/// <param name="condition">La première partie of SQL condition. Must referred to colomns names, for instance clause("Field1";"=";"value1";"AND";"Field2";"=";"value2")+" or "+clause("Field1";"in";"list of values 1")</param>
		/// <returns>True of success.</returns>
		public override bool DeleteEnregistrements(string condition)
		{
			// The records are loaded first so that the array overload can also remove their
			// memberships.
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
		public int Compter(IEnumerable<BRIDATOEnrOrganisme> enrsFiltre = null)
		{
			// Each filter record becomes one parenthesised condition, and the conditions are
			// joined with OR. An empty or null filter counts every row.
			var strFiltre = "";
			if (enrsFiltre != null)
				foreach (var enr in enrsFiltre)
					strFiltre = outilSQL.ajouteCondition(strFiltre, $"({cnx.construitConditionFiltre(shema, enr)})", "OR");
			return SQLCompte(strFiltre);
		}
		#endregion

		#region Max  : recherche d'un max dans une colonne
		public int MaxClePrimaire()
		{
			// The maximum comes back as a decimal and is truncated to an int; 1000000.0 gives
			// 1000000.
			var val = SQLMaximum(ORG_ID, "");
			return decimal.ToInt32(System.Math.Truncate(val));
		}
		#endregion

		public override BRIDATOEnrOrganisme SauvegardeEnregistrement(BRIDATOEnrOrganisme organisme)
		{
			if (organisme == null)
				return organisme;

			// A new record saved when the table is still empty gets the first id of the reserved
			// range. This reads the whole table each time a new record is saved.
			if (!organisme.gestionEnr.bFromBDD && RecupererTous().Length == 0)
			{
				organisme.idId = BRIDATOEnrOrganisme.idMinOrgDossier;
			}
			return base.SauvegardeEnregistrement(organisme);
		}

		#endregion
	}
}
