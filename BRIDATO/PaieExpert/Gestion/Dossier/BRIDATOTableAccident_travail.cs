/*
 * Gives typed access to the ACCIDENT_TRAVAIL table on top of BRIDATOTable. Each Recuperer method
 * runs a select in the base, then reads the results back through the enregistrements property,
 * sorted by idId. Key lists become an SQL IN condition, and filter records become conditions built
 * by the connection. Deletions by adhesion or by key first look up the rows on a second table
 * instance on the same connection. They then pass those rows to DeleteEnregistrements, where null
 * or empty input counts as success.
 */
using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	internal class BRIDATOTableAccident_travail : BRIDATOTable<BRIDATOEnrAccident_travail>
	{
		// definition des champs de la table ACCIDENT_TRAVAIL

		private const string AT_ID = "AT_ID";
		private const string AT_CODE_RISQUE = "AT_CODE_RISQUE";
		private const string AT_SECTION = "AT_SECTION";
		private const string AT_R_TX = "AT_R_TX";
		private const string ADH_ID = "ADH_ID";
		private const string AT_DATE_DEB = "AT_DATE_DEB";
		/// <summary>
		/// Separate instance used for lookups before deletes, so those selects run on another
		/// object than this one.
		/// </summary>
		private BRIDATOTableAccident_travail tableInterne;

		public BRIDATOTableAccident_travail(BRIDATOBddCnx bddcnx)
			: base(bddcnx, false)
		{
		}

		internal BRIDATOTableAccident_travail(BRIDATOBddCnx bddcnx, bool barchive = false)
			: base(bddcnx, barchive)
		{
		}

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrAccident_travail);
		}

		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public BRIDATOEnrAccident_travail[] enregistrements { get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); } }

		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrAccident_travail[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}


		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}

		public BRIDATOEnrAccident_travail[] RecupererTous()
		{
			base.recupAll();
			return enregistrements;
		}

		public BRIDATOEnrAccident_travail[] RecupererParFiltre(params BRIDATOEnrAccident_travail[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}

		public BRIDATOEnrAccident_travail[] RecupererParFiltre(IEnumerable<BRIDATOEnrAccident_travail> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// A null or empty filter returns an empty array without querying.
			if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrAccident_travail[] { };

			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			return enregistrements ?? new BRIDATOEnrAccident_travail[] { };
		}

		public BRIDATOEnrAccident_travail[] RecupererParCondition(string condition)
		{
			// The condition is raw SQL text handed to the base select.
			base.SQLSelectEnregistrements(condition);
			return enregistrements;
		}

		public BRIDATOEnrAccident_travail[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any()) return new BRIDATOEnrAccident_travail[] { };
			string sInListe = "";
			// The leading comma is dropped by Substring(1): keys 3 and 7 give the condition
			// (table.AT_ID IN (3,7)), where table is the value of getNomTable().
			foreach (int cle in cles) { sInListe = sInListe + "," + cle.ToString(); }
			return RecupererParCondition("(" + this.getNomTable() + "." + AT_ID + " IN (" + sInListe.Substring(1) + "))");
		}

		public BRIDATOEnrAccident_travail[] RecupererParAdhesions(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any()) return new BRIDATOEnrAccident_travail[] { };
			string sInListe = "";
			foreach (int cle in cles) { sInListe = sInListe + "," + cle.ToString(); }
			return RecupererParCondition("(" + this.getNomTable() + "." + ADH_ID + " IN (" + sInListe.Substring(1) + "))");
		}
		public BRIDATOEnrAccident_travail[] RecupererParAdhesion(int cle)
		{
			return RecupererParAdhesions(new int[] { cle });
		}

		public bool DeleteEnregistrementsParAdhesions(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any()) return true;
			var enrs = new List<BRIDATOEnrAccident_travail>(cles.Count());
			// One filter record per adhesion, with only idAdh assigned.
			foreach (var cle in cles) { var enr = new BRIDATOEnrAccident_travail(); enr.idAdh = cle; enrs.Add(enr); }
			var enrsASupprimer = GetTableInterne().RecupererParFiltre(enrs.ToArray());
			if (enrsASupprimer.Length == 0) return true;
			return DeleteEnregistrements(enrsASupprimer);
		}
		public bool DeleteEnregistrementsParAdhesion(int cle)
		{
			return DeleteEnregistrementsParAdhesions(new int[] { cle });
		}

		private BRIDATOTableAccident_travail GetTableInterne()
		{
			// Rebuilt when the connection has changed, so lookups follow the current connection.
			if (tableInterne == null || tableInterne.cnx != cnx)
				tableInterne = new BRIDATOTableAccident_travail(cnx);
			return tableInterne;
		}

		public override bool DeleteEnregistrement(BRIDATOEnrAccident_travail enregistrement)
		{
			if (enregistrement == null) return true;
			return DeleteEnregistrements(new BRIDATOEnrAccident_travail[] { enregistrement });
		}

		public override bool DeleteEnregistrement(object clePrimaire)
		{
			// A key with no row counts as already deleted and returns true.
			var enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enregistrement == null) return true;
			return DeleteEnregistrement(enregistrement);
		}

		public override bool DeleteEnregistrements(BRIDATOEnrAccident_travail[] enrs)
		{
			if (enrs == null || !enrs.Any()) return true;
			return base.DeleteEnregistrements(enrs);
		}

		public override bool DeleteEnregistrements(string condition)
		{
			// Matching rows are read first, then deleted as records through the overload above.
			BRIDATOEnrAccident_travail[] enrs = RecupererParCondition(condition);
			if (!enrs.Any()) return true;
			return DeleteEnregistrements(enrs);
		}

		public int Compter(IEnumerable<BRIDATOEnrAccident_travail> enrsFiltre = null)
		{
			string sWhere = "";
			if (enrsFiltre != null)
				foreach (var enr in enrsFiltre)
					sWhere = outilSQL.ajouteCondition(sWhere, "(" + cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");
			return SQLCompte(sWhere);
		}

		public int MaxClePrimaire()
		{
			// The maximum is truncated toward zero and cast to int: 41.0 gives 41.
			return (int)Math.Truncate(SQLMaximum(AT_ID));
		}
	}
}
