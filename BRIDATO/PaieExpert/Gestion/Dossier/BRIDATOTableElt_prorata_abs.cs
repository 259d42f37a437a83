/*
 * Reads, counts, saves and deletes ELT_PRORATA_ABS rows as BRIDATOEnrElt_prorata_abs records on
 * top of the generic BRIDATOTable. Each lookup runs a select into the base record set, then
 * returns the hiding enregistrements property, which sorts that set by idId. Deleting by element
 * loads the matching rows through a second instance from GetTableInterne, then deletes them.
 * Saving rejects a changed key on a row already stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;
namespace BRIDATO.PaieExpert.Gestion.Dossier
{ 
	internal class BRIDATOTableElt_prorata_abs: BRIDATOTable<BRIDATOEnrElt_prorata_abs>
	{
		/// <summary>
		/// Column names; EPA_ID is the key column passed to SQLMaximum.
		/// </summary>
		private const string EPA_ID = "EPA_ID";
		private const string ELT_ID = "ELT_ID";
		private const string MA_ID = "MA_ID";

		/// <summary>
		/// Companion instance kept for the lookups that come before deletes, created on demand by
		/// GetTableInterne.
		/// </summary>
		private BRIDATOTableElt_prorata_abs tableInterne;

		public BRIDATOTableElt_prorata_abs(BRIDATOBddCnx bddcnx) : base(bddcnx)
		{
		}

		/// <summary>
		/// Only used when barchive is given, because a one-argument call prefers the public
		/// constructor.
		/// </summary>
		internal BRIDATOTableElt_prorata_abs(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
		{
		}

		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrElt_prorata_abs);
		
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrElt_prorata_abs[] enregistrements => base.enregistrements.OrderBy(enr => enr.idId).ToArray();

		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrElt_prorata_abs[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}

		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}

		public BRIDATOEnrElt_prorata_abs[] RecupererTous()
		{
			// The sorted property is read after recupAll has filled the base record set.
			base.recupAll();
			return enregistrements;
		}

		public BRIDATOEnrElt_prorata_abs[] RecupererParFiltre(params BRIDATOEnrElt_prorata_abs[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}

		public BRIDATOEnrElt_prorata_abs[] RecupererParFiltre(IEnumerable<BRIDATOEnrElt_prorata_abs> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// An empty or null filter returns an empty array without querying, not every row.
			if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrElt_prorata_abs[0];

			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);

			return enregistrements ?? new BRIDATOEnrElt_prorata_abs[0];
		}

		public BRIDATOEnrElt_prorata_abs[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition);
			return enregistrements;
		}

		public BRIDATOEnrElt_prorata_abs[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any()) return new BRIDATOEnrElt_prorata_abs[0];
			// Example: keys {2, 4} give ",2,4", which becomes "(<table name>.EPA_ID IN (2,4))"
			// once Substring(1) drops the first comma. Substring(1) would throw on an empty
			// string, which is why empty lists return earlier.
			string inCondition = "";
			foreach (int cleLoop in cles)
			{
				inCondition += "," + cleLoop.ToString();
			}
			return RecupererParCondition("(" + getNomTable() + ".EPA_ID IN (" + inCondition.Substring(1) + "))");
		}

		

		/// <summary>
		/// Same IN construction on ELT_ID.
		/// </summary>
		public BRIDATOEnrElt_prorata_abs[] RecupererParElt_regle_calculs(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any()) return new BRIDATOEnrElt_prorata_abs[0];
			string inCondition = "";
			foreach (int cleLoop in cles)
			{
				inCondition += "," + cleLoop.ToString();
			}
			return RecupererParCondition("(" + getNomTable() + ".ELT_ID IN (" + inCondition.Substring(1) + "))");
		}

		public BRIDATOEnrElt_prorata_abs[] RecupererParElt_regle_calcul(int cle)
		{
			return RecupererParElt_regle_calculs(new int[] {cle});
		}

		/// <summary>
		/// One filter record per key with idElt set is looked up on the inner table. The rows found
		/// are deleted, and none found returns true.
		/// </summary>
		public bool DeleteEnregistrementsParElt_regle_calculs(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any()) return true;
			var enrsCle = new List<BRIDATOEnrElt_prorata_abs>(cles.Count());
			foreach (int cleLoop in cles)
			{
				var enrCle = new BRIDATOEnrElt_prorata_abs();
				enrCle.idElt = cleLoop;
				enrsCle.Add(enrCle);
			}
			var enrsToDelete = GetTableInterne().RecupererParFiltre(enrsCle.ToArray());
			if (enrsToDelete.Length == 0) return true;
			return DeleteEnregistrements(enrsToDelete);
		}

		public bool DeleteEnregistrementsParElt_regle_calcul(int cle)
		{
			return DeleteEnregistrementsParElt_regle_calculs(new int[] {cle});
		}

		private BRIDATOTableElt_prorata_abs GetTableInterne()
		{
			// Replaced when missing or when cnx has changed since it was built.
			if (tableInterne == null || tableInterne.cnx != cnx)
			{
				tableInterne = new BRIDATOTableElt_prorata_abs(cnx);
			}
			return tableInterne;
		}


		#region Supprimer enregistrements

		public override bool DeleteEnregistrement(BRIDATOEnrElt_prorata_abs enregistrement)
		{
			if (enregistrement == null) return true;
			return DeleteEnregistrements(new BRIDATOEnrElt_prorata_abs[] { enregistrement });
		}

		public override bool DeleteEnregistrement(object clePrimaire)
		{
			// A key with no row returns true and deletes nothing.
			var enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enregistrement == null) return true;
			return DeleteEnregistrement(enregistrement);
		}

		public override bool DeleteEnregistrements(BRIDATOEnrElt_prorata_abs[] enrs)
		{
			// Null or empty arrays succeed without reaching the base delete.
			if (enrs == null || !enrs.Any()) return true;
			return base.DeleteEnregistrements(enrs);
		}

		public override bool DeleteEnregistrements(string condition)
		{
			// The condition is first turned into records, then deleted through the record
			// overload.
			var enrs = RecupererParCondition(condition);
			if (!enrs.Any()) return true;
			return DeleteEnregistrements(enrs);
		}

		#endregion

		public int Compter(IEnumerable<BRIDATOEnrElt_prorata_abs> enrsFiltre = null)
		{
			string filtre = "";
			if (enrsFiltre != null)
			{
				foreach (BRIDATOEnrElt_prorata_abs enrFiltre in enrsFiltre)
				{
					// Each record adds its own parenthesised condition with "OR", e.g. (A) then
					// (B). A null argument keeps the filter empty.
					filtre = outilSQL.ajouteCondition(filtre, "(" + cnx.construitConditionFiltre(shema, enrFiltre) + ")", "OR");
				}
			}

			return base.SQLCompte(filtre);
		}

		public int MaxClePrimaire()
		{
			// Example: a maximum of 8.0 is truncated and converted to 8. Values outside the int
			// range make Convert.ToInt32 throw.
			return Convert.ToInt32(Math.Truncate(base.SQLMaximum(EPA_ID)));
		}

		#region Méthodes pour BRIDATO_ELT_PRORATA_ABS

		public void SauvegarderEltProrataAbs(BRIDATOEnrElt_prorata_abs eltProrataAbs)
		{
			if (eltProrataAbs == null) throw new BRIDATO.Util.BRIDATOException("Élément de prorata absence invalide");
			// Changing idId on a record that came from the database throws before anything is
			// saved.
			if (eltProrataAbs.gestionEnr.bFromBDD && eltProrataAbs.isPropertyModifiee("idId")) throw new BRIDATO.Util.BRIDATOException("Impossible de modifier l'ID d'un élément de prorata absence");
			new BRIDATOTableElt_prorata_abs(cnx).SauvegardeEnregistrement(eltProrataAbs);
		}

		public void SauvegarderEltsProrataAbs(BRIDATOEnrElt_prorata_abs[] eltsProrataAbs)
		{
			// Saves in array order and stops at the first exception, leaving the earlier records
			// saved.
			foreach (BRIDATOEnrElt_prorata_abs eltProrataAbs in eltsProrataAbs)
			{
				SauvegarderEltProrataAbs(eltProrataAbs);
			}
		}

		#endregion
	}
} // Fin namespace BRIDATO.PaieExpert.Gestion.Dossier
