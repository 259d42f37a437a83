using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// Table access for HEURES_CONTINGENTEES; the constants below must match the column names in
	/// the record attributes.
	/// </summary>
	internal class BRIDATOTableHeures_contingentees : BRIDATOTable<BRIDATOEnrHeures_contingentees>
	{
		private const string HCONT_ID = "HCONT_ID";
		private const string ETAB_ID = "ETAB_ID";
		private const string HCONT_R_CONTINGENT = "HCONT_R_CONTINGENT";
		private const string HCONT_B_ACCORD_DEPASS = "HCONT_B_ACCORD_DEPASS";
		private const string HCONT_R_T1HS_NBMAX = "HCONT_R_T1HS_NBMAX";
		private const string HCONT_R_T1HS_TAUX = "HCONT_R_T1HS_TAUX";
		private const string HCONT_R_T2HS_NBMAX = "HCONT_R_T2HS_NBMAX";
		private const string HCONT_R_T2HS_TAUX = "HCONT_R_T2HS_TAUX";
		private const string HCONT_R_T3HS_TAUX = "HCONT_R_T3HS_TAUX";
		private const string HCONT_R_AVENANT = "HCONT_R_AVENANT";
		private const string HCONT_R_T1HC_TAUX = "HCONT_R_T1HC_TAUX";
		private const string HCONT_R_T2HC_TAUX = "HCONT_R_T2HC_TAUX";
		private const string HCONT_B_NON_MAJO_HRSUPP_JFERIE = "HCONT_B_NON_MAJO_HRSUPP_JFERIE";
		private const string HCONT_B_NON_MAJO_HRSUPP_DIM = "HCONT_B_NON_MAJO_HRSUPP_DIM";
		/// <summary>
		/// Separate instance used for lookups during deletes, so that loading records to delete
		/// does not replace this table's current result set.
		/// </summary>
		private BRIDATOTableHeures_contingentees tableInterne = null;
		public BRIDATOTableHeures_contingentees(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
		{
		}
		/// <summary>
		/// barchive defaults to false here too, so a call with only a connection binds to the
		/// public constructor; this one is reached only with an explicit flag.
		/// </summary>
		internal BRIDATOTableHeures_contingentees(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
		{
		}
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrHeures_contingentees);
		}
		
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrHeures_contingentees[] enregistrements
		{
			get
			{
				// Results are always returned sorted by primary key, whatever order the query
				// returned.
				return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
			}
		}
		/// <summary>
		/// Permet de récupérer les enregistrements correspondant aux critères contenus dans l'enregistrement de filtre.
		/// Le résultat est accessible dans la table.
		/// </summary>
		/// <param name="enrsFiltre">Enregistrement servant de filtre</param>
		/// <param name="psOrderBy">Clause order by utilisée dans la requête (sans le mot clé ORDER BY)</param>
		/// <param name="psLimit">Clause d'optimisation utilisée dans la requête (sans le mot clé LIMIT)</param>
		/// <returns>Renvoi le nombre d'enregistrements</returns>
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrHeures_contingentees[] enrsFiltre, String psOrderBy = "", String psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}
		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}
		/// <summary>
		/// Récupère tous les enregistrements de la table
		/// </summary>
		/// <returns>Tableau d'enregistrements</returns>
		public BRIDATOEnrHeures_contingentees[] RecupererTous()
		{
			// Calls the obsolete recupAll from inside the class, which the attribute allows in
			// intent.
			recupAll();
			return enregistrements;
		}
		/// <summary>
		/// Récupère tous les enregistrements correspondants aux critères de l'enregistrement passé en paramètre.
		/// Il s'agit d'une recherche sur l'égalité de toutes les rubriques y compris des enregistrements liés
		/// </summary>
		/// <param name="enrsFiltre">Enregistrement servant de filtre</param>
		/// <returns>Tableau d'enregistrements filtré</returns>
		public BRIDATOEnrHeures_contingentees[] RecupererParFiltre(params BRIDATOEnrHeures_contingentees[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, String.Empty, String.Empty);
		}
		/// <summary>
		/// Récupère tous les enregistrements correspondants aux critères de l'enregistrement passé en paramètre.
		/// Il s'agit d'une recherche sur l'égalité de toutes les rubriques y compris des enregistrements liés
		/// </summary>
		/// <param name="enrsFiltre">Enregistrement servant de filtre</param>
		/// <param name="psOrderBy">Clause order by utilisée dans la requête (sans le mot clé ORDER BY)</param>
		/// <param name="psLimit">Clause d'optimisation utilisée dans la requête (sans le mot clé LIMIT)</param>
		/// <returns>Tableau d'enregistrements filtré</returns>
		public BRIDATOEnrHeures_contingentees[] RecupererParFiltre(IEnumerable<BRIDATOEnrHeures_contingentees> enrsFiltre, String psOrderBy, String psLimit = "")
		{
			// An empty or null filter returns an empty array with no query, instead of selecting
			// every row.
			if (enrsFiltre == null || !enrsFiltre.Any())
				return new BRIDATOEnrHeures_contingentees[0];
			SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			// Falls back to an empty array so callers never get null.
			return this.enregistrements ?? new BRIDATOEnrHeures_contingentees[0];
		}
		/// <summary>
		/// Récupère tous les enregistrements correspondant à la condition passée en paramètre.
		/// Les conditions sont celles attendues pour une clause "WHERE" d'une requête SQL
		/// </summary>
		/// <param name="condition">Condition de sélection</param>
		/// <returns>Tableau d'enregistrements</returns>
		public BRIDATOEnrHeures_contingentees[] RecupererParCondition(String condition)
		{
			SQLSelectEnregistrements(condition, "", "");
			// Unlike the filter version, this one has no empty-array fallback.
			return this.enregistrements;
		}
		/// <summary>
		/// Récupère tous les enregistrements à partir d'une liste de clés primaires
		/// </summary>
		/// <param name="cles">Liste de clés primaires</param>
		/// <returns>Tableau d'enregistrements</returns>
		public BRIDATOEnrHeures_contingentees[] RecupererParListeCles(IEnumerable<int> cles)
		{
			// The empty check is needed: an empty list would give an empty IN clause, and
			// Substring(1) would fail on an empty string.
			if (cles == null || !cles.Any())
				return new BRIDATOEnrHeures_contingentees[0];
			string condition = "";
			// Builds a comma-separated list; for keys 3 and 7 the text is ",3,7", and Substring(1)
			// drops the leading comma to give "3,7".
			foreach (int cle in cles)
				condition += "," + cle.ToString();
			return RecupererParCondition("(" + getNomTable() + "." + HCONT_ID + " IN (" + condition.Substring(1) + "))");
		}
		/// <summary>
		/// Récupère tous les enregistrements dont la rubrique <see cref="BRIDATOEnrHeures_contingentees.idEtab"/> est dans la liste des clés proposées
		/// </summary>
		/// <param name="cles">Liste de clés primaires</param>
		/// <returns>Tableau d'enregistrements</returns>
		public BRIDATOEnrHeures_contingentees[] RecupererParEtablissements(IEnumerable<int> cles)
		{
			// Same guard as for key lists: with no establishment no query is run.
			if (cles == null || !cles.Any())
				return new BRIDATOEnrHeures_contingentees[0];
			string condition = "";
			foreach (int cle in cles)
				condition += "," + cle.ToString();
			return RecupererParCondition("(" + getNomTable() + "." + ETAB_ID + " IN (" + condition.Substring(1) + "))");
		}
		/// <summary>
		/// Récupère tous les enregistrements dont la rubrique <see cref="BRIDATOEnrHeures_contingentees.idEtab"/> est sa valeur
		/// </summary>
		/// <param name="cle">Valeur de clé</param>
		/// <returns>Tableau d'enregistrements</returns>
		public BRIDATOEnrHeures_contingentees[] RecupererParEtablissement(int cle)
		{
			return RecupererParEtablissements(new[] { cle });
		}
		/// <summary>
		/// Supprime les enregistrements fils dont la rubrique <see cref="BRIDATOEnrHeures_contingentees.idEtab"/> est dans la liste des clés proposées
		/// </summary>
		/// <param name="cles">Liste de clés </param>
		/// <returns><c>true</c> si l'opération réussi ou si aucun enregistrement à supprimer trouvé</returns>
		public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
		{
			// Nothing to delete counts as success.
			if (cles == null || !cles.Any())
				return true;
			List<BRIDATOEnrHeures_contingentees> enrs = new List<BRIDATOEnrHeures_contingentees>(cles.Count());
			foreach (int cle in cles)
			{
				// One filter record per establishment; the filters are combined so any matching
				// idEtab is selected.
				BRIDATOEnrHeures_contingentees enregistrement = new BRIDATOEnrHeures_contingentees { idEtab = int.MinValue };
				enregistrement.idEtab = cle;
				enrs.Add(enregistrement);
			}
			// Lookup goes through the internal table so the records currently loaded in this
			// instance are left untouched.
			BRIDATOEnrHeures_contingentees[] asEnrs = GetTableInterne().RecupererParFiltre(enrs.ToArray());
			if (asEnrs.Length == 0)
				return true;
			return DeleteEnregistrements(asEnrs);
		}
		/// <summary>
		/// Supprime les enregistrements fils dont la rubrique <see cref="BRIDATOEnrHeures_contingentees.idEtab"/> est sa valeur
		/// </summary>
		/// <param name="cle">Valeur de clé</param>
		/// <returns><c>true</c> si l'opération réussi ou si aucun enregistrement à supprimer trouvé</returns>
		public bool DeleteEnregistrementsParEtablissement(int cle)
		{
			return DeleteEnregistrementsParEtablissements(new[] { cle });
		}
		private BRIDATOTableHeures_contingentees GetTableInterne()
		{
			// The internal table is rebuilt when the connection changes, so it never queries
			// through a stale connection.
			if (tableInterne == null || tableInterne.cnx != this.cnx)
				tableInterne = new BRIDATOTableHeures_contingentees(cnx);
			return tableInterne;
		}
		/// <summary>
		/// Suppression de l'enregistrement dans la base de donnée
		/// </summary>
		/// <param name="enregistrement">Enregistrement à supprimer</param>
		/// <returns>Réussite de l'opération</returns>
		public override bool DeleteEnregistrement(BRIDATOEnrHeures_contingentees enregistrement)
		{
			// A null record counts as already deleted and returns success.
			if (enregistrement == null)
				return true;
			return DeleteEnregistrements(new[] { enregistrement });
		}
		/// <summary>
		/// Suppression de l'enregistrement de clé primaire fournis dans la base de donnée
		/// </summary>
		/// <param name="clePrimaire">Clé Primaire de l'enregistrement à supprimer</param>
		/// <returns>Réussite de l'opération</returns>
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			// A key with no matching record returns success, not failure.
			BRIDATOEnrHeures_contingentees enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enr == null)
				return true;
			return DeleteEnregistrement(enr);
		}
		/// <summary>
		/// Supprime les enregistrements passés en param<see cref="BRIDATOEnrHeures_contingentees"/>ètre
		/// </summary>
		/// <param name="enrs">Tableau d'enregistrement à supprimer</param>
		/// <returns>Réussite de l'opération</returns>
		public override bool DeleteEnregistrements(BRIDATOEnrHeures_contingentees[] enrs)
		{
			// Guards the base call: null or empty input returns success without touching the
			// database.
			if (enrs == null || !enrs.Any())
				return true;
			return base.DeleteEnregistrements(enrs);
		}
		/// <summary>
		/// Supprime les enregistrements correspondant à la condition passée en param<see cref="BRIDATOEnrHeures_contingentees"/>ètre
		/// </summary>
		/// <param name="condition">Condition au format SQL</param>
		/// <returns>Réussite de l'opération</returns>
		public override bool DeleteEnregistrements(string condition)
		{
			// Loads the matching records first and deletes them one by one through the array
			// overload, instead of a direct conditional delete.
			BRIDATOEnrHeures_contingentees[] enrs = RecupererParCondition(condition);
			if (!enrs.Any())
				return true;
			return DeleteEnregistrements(enrs);
		}
		/// <summary>
		/// Retourne le nombre d'enregistrements correspondants aux critères du filtre
		/// </summary>
		/// <param name="enrsFiltre">Filtre de la requête</param>
		/// <returns>Valeur du nombre</returns>
		public int Compter(IEnumerable<BRIDATOEnrHeures_contingentees> enrsFiltre = null)
		{
			String strReq = "";
			// Each filter record becomes one bracketed condition joined by OR; with no filter the
			// condition stays empty and every row is counted.
			if (enrsFiltre != null)
			{
				foreach (BRIDATOEnrHeures_contingentees enrFiltre in enrsFiltre)
					strReq = outilSQL.ajouteCondition(strReq, "(" + cnx.construitConditionFiltre(shema, enrFiltre) + ")", "OR");
			}
			return this.SQLCompte(strReq);
		}
		/// <summary>
		/// Retourne le maximum du champ correspondant à la clé primaire. Utile pour une clé de type auto-incrément
		/// </summary>
		/// <returns>Valeur du maximum</returns>
		public int MaxClePrimaire()
		{
			// The maximum is truncated toward zero before the cast; on an empty table the result
			// depends on SQLMaximum.
			return (int)Math.Truncate(SQLMaximum(HCONT_ID));
		}
		public BRIDATOEnrHeures_contingentees RecupererEntreprise()
		{
			// The company-wide quota is the record with idEtab 0; when none exists a new blank
			// record is returned, never null.
			return RecupererTous().Where(h => h.idEtab == 0).FirstOrDefault() ?? new BRIDATOEnrHeures_contingentees();
		}
		public BRIDATOEnrHeures_contingentees[] RecupererParEtablissementPlusEntreprise(int cle)
		{
			// Returns both the company record (idEtab 0) and the establishment's own; for key 5
			// that means rows with idEtab 0 or 5, sorted by id.
			return RecupererTous().Where(h => h.idEtab == 0 || h.idEtab == cle).ToArray() ?? new BRIDATOEnrHeures_contingentees[0];
		}
	}
}
