/*
 * Loads, counts and deletes RU_PRORATA_ABS rows through the BRIDATOTable base, and adds lookups
 * and deletes by REG_ID. Each request becomes probe records carrying only idId or idReg, which go
 * to SQLSelectEnregistrements; the results are then read from enregistrements. Deletes first load
 * the matching rows on the helper from GetTableInterne. They then pass those rows through the
 * array overload of DeleteEnregistrements, which treats null or empty input as success.
 */
using BRIDATO.SQL;
using System;
using System.Linq;
using System.Collections.Generic;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	internal class BRIDATOTableRu_prorata_abs : BRIDATOTable<BRIDATOEnrRu_prorata_abs>
	{
		public BRIDATOEnrRu_prorata_abs[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || cles.Count() == 0) return new BRIDATOEnrRu_prorata_abs[0];
			BRIDATOEnrRu_prorata_abs[] ooa = cles.Select(c => new BRIDATOEnrRu_prorata_abs { idId = c}).ToArray();
			SQLSelectEnregistrements(ooa);
			return enregistrements;
		}
		public BRIDATOEnrRu_prorata_abs[] RecupererParRegles(IEnumerable<int> cles)
		{
			if (cles == null || cles.Count() == 0) return new BRIDATOEnrRu_prorata_abs[0];
			// Builds one probe record per REG_ID value. For example, {3, 7} gives two probes with
			// idReg 3 and 7, and duplicate ids give duplicate probes.
			List<BRIDATOEnrRu_prorata_abs> ooa = new List<BRIDATOEnrRu_prorata_abs>(cles.Count());
			foreach(int c in cles) {
				BRIDATOEnrRu_prorata_abs enr = new BRIDATOEnrRu_prorata_abs();
				enr.idReg = c;
				ooa.Add(enr);
			}
			SQLSelectEnregistrements(ooa.ToArray());
			return enregistrements;
		}
		public BRIDATOEnrRu_prorata_abs[] RecupererParRegle(int cle)
		{
			return RecupererParRegles(new int[]{cle});
		}

		public bool DeleteEnregistrementsParRegles(IEnumerable<int> cles)
		{
			// No ids means there is nothing to delete, which is reported as success.
			if (cles == null || cles.Count() == 0) return true;

			List<BRIDATOEnrRu_prorata_abs> ooa = new List<BRIDATOEnrRu_prorata_abs>(cles.Count());
			foreach (int c in cles)
			{
				BRIDATOEnrRu_prorata_abs enr = new BRIDATOEnrRu_prorata_abs();
				enr.idReg = c;
				ooa.Add(enr);
			}
			// Loading on the helper keeps the rows to delete out of this instance's
			// enregistrements. No match returns true.
			if (GetTableInterne().SQLSelectEnregistrements(ooa.ToArray()) == 0) return true;
			return DeleteEnregistrements(GetTableInterne().enregistrements);
		}
		public bool DeleteEnregistrementsParRegle(int cle)
		{
			return DeleteEnregistrementsParRegles(new int[] {cle});
		}
		
		
		BRIDATOTableRu_prorata_abs tableInterne = null;
		/// <summary>
		/// Rebuilt when cnx changes, so the helper queries on the same connection as this table.
		/// </summary>
		BRIDATOTableRu_prorata_abs GetTableInterne()
		{
			if (tableInterne == null || tableInterne.cnx != cnx) tableInterne = new BRIDATOTableRu_prorata_abs(cnx);
			return tableInterne;
		}


		
		public override bool DeleteEnregistrement(BRIDATOEnrRu_prorata_abs enregistrement)
		{
			if (enregistrement == null) return true;
			else return DeleteEnregistrements(new BRIDATOEnrRu_prorata_abs[] {enregistrement});
		}
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			BRIDATOEnrRu_prorata_abs enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enr == null) return true;
			else return DeleteEnregistrement(enr);
		}
		public override bool DeleteEnregistrements(BRIDATOEnrRu_prorata_abs[] enrs)
		{
			if (enrs == null || enrs.Count() == 0) return true;
			return base.DeleteEnregistrements(enrs);
		}
		public override bool DeleteEnregistrements(string condition)
		{
			if (GetTableInterne().SQLSelectEnregistrements(condition) == 0) return true;
			else return DeleteEnregistrements(GetTableInterne().enregistrements);
		}
		public int Compter()
		{
			return SQLCompte();
		}
		public int MaxClePrimaire()
		{
			return (Int32)(Math.Truncate(SQLMaximum("RPA_ID")));
		}
		public BRIDATOTableRu_prorata_abs(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
		{
		}
		/// <summary>
		/// A single-argument call binds to the public constructor, because C# prefers the overload
		/// with no omitted optional parameter. This one forwards the archive flag to the base.
		/// </summary>
		internal BRIDATOTableRu_prorata_abs(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
		{
		}
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrRu_prorata_abs);
		}
	}
}
