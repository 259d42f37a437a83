using System.Linq;
using System.Collections.Generic;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// Table access for PARAMETRAGE_REGLE_CONV. Records can be read or deleted by establishment id
	/// as well as by primary key.
	/// </summary>
	internal class BRIDATOTableParametrage_regle_conv : BRIDATOTable<BRIDATOEnrParametrage_regle_conv>
	{
		/// <summary>
		/// Separate instance on the same connection for lookups, so that this instance's cache
		/// stays intact.
		/// </summary>
		private BRIDATOTableParametrage_regle_conv tableInterne;
		#region Properties NomsChampsTables
		private const string PRC_ID = "PRC_ID";
		private const string ETAB_ID = "ETAB_ID";
		private const string REG_ID = "REG_ID";
		private const string PRC_B_DANS_CALCUL_HS = "PRC_B_DANS_CALCUL_HS";
		private const string PRC_B_PROV_CP = "PRC_B_PROV_CP";
		private const string PRC_B_MAINTIEN = "PRC_B_MAINTIEN";
		private const string PRC_B_SOUMIS_COT = "PRC_B_SOUMIS_COT";
		#endregion
		public BRIDATOTableParametrage_regle_conv(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
		internal BRIDATOTableParametrage_regle_conv(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
		protected override System.Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrParametrage_regle_conv);
		}

		#region Table-to-Local Linking
		/// <summary>
		/// Get the enregistrements table cache (property enregistrements).
		/// </summary>
		/// <returns>An array copy containing data.</returns>
		[System.Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrParametrage_regle_conv[] enregistrements
		{
			// Sorted by idId for a stable order.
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
		new public int SQLSelectEnregistrements(BRIDATOEnrParametrage_regle_conv[] enrsFiltre, string psOrderBy = "", string psLimit = "")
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
		public BRIDATOEnrParametrage_regle_conv[] RecupererTous()
		{
			// Refreshes the cache from the database before returning.
			base.recupAll();
			return enregistrements;
		}

		/// <summary>
		/// Retrieve for each field specified in the record (if any value), the corresponding records in Database.
		/// </summary>
		/// <param name="enrsFiltre">The records containing the filter.</param>
		/// <returns>Un tableau des enregistrements</returns>
		public BRIDATOEnrParametrage_regle_conv[] RecupererParFiltre(params BRIDATOEnrParametrage_regle_conv[] enrsFiltre)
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
		public BRIDATOEnrParametrage_regle_conv[] RecupererParFiltre(IEnumerable<BRIDATOEnrParametrage_regle_conv> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// An empty or null filter returns nothing and runs no query; it does not select all
			// rows.
			if (enrsFiltre == null || !enrsFiltre.Any())
				return new BRIDATOEnrParametrage_regle_conv[] { };

			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			return enregistrements ?? new BRIDATOEnrParametrage_regle_conv[] { };
		}

		/// <summary>
		/// Retrieve for each field specified in the record (if any value), the corresponding records in Database.
		/// </summary>
		/// <param name="condition">La condition sous la forme =... ou in(...) ou like ...".</param>
		/// <returns>Un tableau des enregistrements</returns>
		public BRIDATOEnrParametrage_regle_conv[] RecupererParCondition(string condition)
		{
			// The condition is put into the SQL as it is.
			base.SQLSelectEnregistrements(condition, "", "");
			return enregistrements;
		}
		#endregion

		/// <summary>
		/// Récupère les enregistrements à partir de leurs clés.
		/// </summary>
		/// <param name="cles">Les clés.</param>
		/// <returns>Un tableau des enregistrements.</returns>
		public BRIDATOEnrParametrage_regle_conv[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
			{
				return new BRIDATOEnrParametrage_regle_conv[] { };
			}

			// Joins the keys into a comma list. With keys 4 and 5, ",4,5" becomes "4,5" once the
			// leading comma is dropped.
			var strSQL = "";
			foreach (var cle in cles)
				strSQL += "," + cle;
			return RecupererParCondition("(" + getNomTable() + ".PRC_ID IN (" + strSQL.Substring(1) + "))");
		}

		/// <summary>
		/// Récupère les enregistrements à partir de leur liste de clés ETAB_ID.
		/// </summary>
		/// <param name="cles">Les clés.</param>
		/// <returns>Un tableau des enregistrements.</returns>
		public BRIDATOEnrParametrage_regle_conv[] RecupererParEtablissements(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
			{
				return new BRIDATOEnrParametrage_regle_conv[] { };
			}

			// Same list building, but applied to ETAB_ID, so one call can match many rows for each
			// key.
			var strSQL = "";
			foreach (var cle in cles)
				strSQL += "," + cle;
			return RecupererParCondition("(" + getNomTable() + ".ETAB_ID IN (" + strSQL.Substring(1) + "))");
		}

		/// <summary>
		/// Récupère les enregistrements à partir de leur clé ETAB_ID.
		/// </summary>
		/// <param name="cle">La clé.</param>
		/// <returns>Un tableau des enregistrements.</returns>
		public BRIDATOEnrParametrage_regle_conv[] RecupererParEtablissement(int cle)
		{
			return RecupererParEtablissements(new[] { cle });
		}

		#region Del  : suppression d'enregistrements
		/// <summary>
		/// Supprime dans la base les enregistrements correspondant aux clés donnés.
		/// </summary>
		/// <param name="cles">Les clés des établissements.</param>
		public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return true;

			// Each establishment key becomes a filter record that has only idEtab set. The filters
			// are combined, so rows of any of the establishments match.
			var tousEnrs = new List<BRIDATOEnrParametrage_regle_conv>(cles.Count());
			foreach (var cle in cles)
			{
				var enr = new BRIDATOEnrParametrage_regle_conv { idEtab = int.MinValue };
				enr.idEtab = cle;
				tousEnrs.Add(enr);
			}

			// Runs through the inner table so this table's cache is left unchanged.
			var enrs = GetTableInterne().RecupererParFiltre(tousEnrs.ToArray());
			// When no establishment has any settings, the call reports success.
			if (enrs.Length == 0)
				return true;

			return this.DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Supprime dans la base les enregistrements correspondant à la clé donnée.
		/// </summary>
		/// <param name="cle">La clé de l'établissement.</param>
		public bool DeleteEnregistrementsParEtablissement(int cle)
		{
			return DeleteEnregistrementsParEtablissements(new[] { cle });
		}

		private BRIDATOTableParametrage_regle_conv GetTableInterne()
		{
			// Recreated whenever the connection changes.
			if (tableInterne == null || tableInterne.cnx != cnx) { tableInterne = new BRIDATOTableParametrage_regle_conv(cnx); }
			return tableInterne;
		}
		/// <summary>
		/// Delete the given enregistrement in Database. Delete in details related files too.
		/// </summary>
		/// <param name="enregistrement">L'enregistrement à supprimer.</param>
		public override bool DeleteEnregistrement(BRIDATOEnrParametrage_regle_conv enregistrement)
		{
			// A null record is treated as already deleted.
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
			// A key with no row is treated as a success, not as an error.
			var enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enr == null)
				return true;

			return this.DeleteEnregistrement(enr);
		}

		/// <summary>
		/// Delete the given enregistrements in Database and delete those details in details related files too.
		/// </summary>
		/// <param name="enrs">Un tableau contenant les enregistrements à supprimer.</param>
		public override bool DeleteEnregistrements(BRIDATOEnrParametrage_regle_conv[] enrs)
		{
			// An empty or null array reports success without touching the database.
			if (enrs == null || !enrs.Any())
				return true;

			// Settings have no detail table, so the base delete is enough.
			return base.DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Delete in database all the records that checks the SQL condition and check for every field if they exists in the tables related. It the record does not exists, it well be deleted.
		/// </summary>
		/// <param name="condition">La première partie of SQL condition. Must referred to colomns names, for instance clause("Field1";"=";"value1";"AND";"Field2";"=";"value2")+" or "+clause("Field1";"in";"list of values 1")</param>
		/// <returns>True of success.</returns>
		public override bool DeleteEnregistrements(string condition)
		{
			// The records are loaded first and then deleted through the array overload.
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
		public int Compter(IEnumerable<BRIDATOEnrParametrage_regle_conv> enrsFiltre = null)
		{
			// Filters are joined with OR, and an empty filter counts the whole table.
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
			// The decimal maximum is truncated to an int.
			var val = SQLMaximum(PRC_ID, "");
			return decimal.ToInt32(System.Math.Truncate(val));
		}
		#endregion

		#endregion
	}
}
