/*
 * Loads, counts and deletes BANQUE_ETABLISSEMENT records through the generic BRIDATOTable base.
 * Each Recuperer method runs a base select, then returns the loaded set through the
 * enregistrements property, which sorts it by idId into a new array. Every delete funnels into
 * DeleteEnregistrements(array), which returns true for an empty set without calling the base. The
 * deletes by key and by establishment first look records up through a second instance from
 * GetTableInterne, so that lookup does not replace this instance's loaded set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using BRIDATO.SQL;
using BRIDATO.Util;
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	internal class BRIDATOTableBanque_etablissement : BRIDATOTable<BRIDATOEnrBanque_etablissement>
	{
		private const string BQET_ID = "BQET_ID";
		private const string ETAB_ID = "ETAB_ID";
		private const string BQ_CLT_ID = "BQ_CLT_ID";
		/// <summary>
		/// A second table on the same connection, used for lookups made during deletes.
		/// GetTableInterne creates it lazily.
		/// </summary>
		private BRIDATOTableBanque_etablissement tableInterne;
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public BRIDATOEnrBanque_etablissement[] enregistrements
		{
			// Hides the base property. Each read sorts the base records by idId and builds a fresh
			// array, so changing the returned array does not reorder the loaded set.
			get
			{
				return (from enr in base.enregistrements
				orderby enr.idId
				select enr).ToArray<BRIDATOEnrBanque_etablissement>();
			}
		}
		/// <summary>
		/// A call with only a connection binds to this overload rather than the internal one,
		/// because C# prefers the candidate that needs no omitted optional argument. Both overloads
		/// end up passing barchive false by default.
		/// </summary>
		public BRIDATOTableBanque_etablissement(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
		{
		}
		internal BRIDATOTableBanque_etablissement(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
		{
		}
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrBanque_etablissement);
		}
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrBanque_etablissement[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}
		[Obsolete("Utiliser la méthode RecupererTous")]
		public void recupAll()
		{
			base.recupAll();
		}
		public BRIDATOEnrBanque_etablissement[] RecupererTous()
		{
			base.recupAll();
			return this.enregistrements;
		}
		public BRIDATOEnrBanque_etablissement[] RecupererParFiltre(params BRIDATOEnrBanque_etablissement[] enrsFiltre)
		{
			return this.RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}
		public BRIDATOEnrBanque_etablissement[] RecupererParFiltre(IEnumerable<BRIDATOEnrBanque_etablissement> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			BRIDATOEnrBanque_etablissement[] result;
			// Null or empty filters return an empty array without running any query.
			if (enrsFiltre == null || !enrsFiltre.Any<BRIDATOEnrBanque_etablissement>())
			{
				result = new BRIDATOEnrBanque_etablissement[0];
			}
			else
			{
				base.SQLSelectEnregistrements(enrsFiltre.ToArray<BRIDATOEnrBanque_etablissement>(), psOrderBy, psLimit);
				// The ?? guard turns a null loaded set into an empty array.
				result = (this.enregistrements ?? new BRIDATOEnrBanque_etablissement[0]);
			}
			return result;
		}
		public BRIDATOEnrBanque_etablissement[] RecupererParCondition(string condition)
		{
			// The condition text goes to the base select unchanged and replaces this instance's
			// loaded records. Unlike the key-based methods, there is no empty check.
			base.SQLSelectEnregistrements(condition, "", "");
			return this.enregistrements;
		}
		public BRIDATOEnrBanque_etablissement[] RecupererParListeCles(IEnumerable<int> cles)
		{
			BRIDATOEnrBanque_etablissement[] result;
			if (cles == null || !cles.Any<int>())
			{
				result = new BRIDATOEnrBanque_etablissement[0];
			}
			else
			{
				string condition = "";
				foreach (int idCle in cles)
				{
					condition = condition + "," + idCle.ToString();
				}
				// Keys 4 and 7 build ",4,7", and Substring(1) drops the leading comma, giving
				// "(TABLE.BQET_ID IN (4,7))" with the table name from getNomTable.
				result = this.RecupererParCondition("(" + base.getNomTable() + ".BQET_ID IN (" + condition.Substring(1) + "))");
			}
			return result;
		}
		public BRIDATOEnrBanque_etablissement[] RecupererParEtablissements(IEnumerable<int> cles)
		{
			BRIDATOEnrBanque_etablissement[] result;
			if (cles == null || !cles.Any<int>())
			{
				result = new BRIDATOEnrBanque_etablissement[0];
			}
			else
			{
				string condition = "";
				foreach (int idCle in cles)
				{
					condition = condition + "," + idCle.ToString();
				}
				// Same list building as RecupererParListeCles, but on ETAB_ID.
				result = this.RecupererParCondition("(" + base.getNomTable() + ".ETAB_ID IN (" + condition.Substring(1) + "))");
			}
			return result;
		}
		public BRIDATOEnrBanque_etablissement[] RecupererParEtablissement(int cle)
		{
			return this.RecupererParEtablissements(new int[]
			{
				cle
			});
		}
		public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
		{
			bool result;
			if (cles == null || !cles.Any<int>())
			{
				result = true;
			}
			else
			{
				// cles is enumerated by Any, Count and foreach, so a lazy sequence is evaluated up
				// to three times.
				List<BRIDATOEnrBanque_etablissement> enrsFiltre = new List<BRIDATOEnrBanque_etablissement>(cles.Count<int>());
				foreach (int cle in cles)
				{
					// Each filter record has only idEtab set. For key 0 the setter sees no change
					// and adds no history entry.
					BRIDATOEnrBanque_etablissement enrFiltre = new BRIDATOEnrBanque_etablissement();
					enrFiltre.idEtab = cle;
					enrsFiltre.Add(enrFiltre);
				}
				// The lookup goes through the internal table so the records loaded in this
				// instance stay as they were.
				BRIDATOEnrBanque_etablissement[] enrs = this.GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
				// Finding no matching rows counts as success.
				result = ((enrs.Length == 0) ? true : this.DeleteEnregistrements(enrs));
			}
			return result;
		}
		public bool DeleteEnregistrementsParEtablissement(int cle)
		{
			return this.DeleteEnregistrementsParEtablissements(new int[]
			{
				cle
			});
		}
		private BRIDATOTableBanque_etablissement GetTableInterne()
		{
			// Rebuilt when this table's connection differs from the one the cached instance was
			// created with.
			if (this.tableInterne == null || this.tableInterne.cnx != this.cnx)
			{
				this.tableInterne = new BRIDATOTableBanque_etablissement(this.cnx);
			}
			return this.tableInterne;
		}
		public override bool DeleteEnregistrement(BRIDATOEnrBanque_etablissement enregistrement)
		{
			bool result;
			if (enregistrement == null)
			{
				result = true;
			}
			else
			{
				result = this.DeleteEnregistrements(new BRIDATOEnrBanque_etablissement[]
				{
					enregistrement
				});
			}
			return result;
		}
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			// The key is resolved to a full record first, so the delete goes through the same
			// array path as the others; an unknown key returns true.
			BRIDATOEnrBanque_etablissement enr = this.GetTableInterne().SelectUnEnregistrement(clePrimaire, null);
			bool result;
			if (enr == null)
			{
				result = true;
			}
			else
			{
				result = this.DeleteEnregistrement(enr);
			}
			return result;
		}
		public override bool DeleteEnregistrements(BRIDATOEnrBanque_etablissement[] enrs)
		{
			bool result;
			if (enrs == null || !enrs.Any<BRIDATOEnrBanque_etablissement>())
			{
				result = true;
			}
			else
			{
				result = base.DeleteEnregistrements(enrs);
			}
			return result;
		}
		public override bool DeleteEnregistrements(string condition)
		{
			// Unlike the other deletes, this uses RecupererParCondition on this instance, so its
			// loaded records are replaced by the matching rows.
			BRIDATOEnrBanque_etablissement[] enrs = this.RecupererParCondition(condition);
			bool result;
			if (!enrs.Any<BRIDATOEnrBanque_etablissement>())
			{
				result = true;
			}
			else
			{
				result = this.DeleteEnregistrements(enrs);
			}
			return result;
		}
		public int Compter(IEnumerable<BRIDATOEnrBanque_etablissement> enrsFiltre = null)
		{
			string filtre = "";
			if (enrsFiltre != null)
			{
				// Each filter record becomes a parenthesised condition from
				// construitConditionFiltre, and the conditions are joined with OR, so a row
				// matching any record is counted. Null or no records leave the filter empty for
				// SQLCompte.
				foreach (BRIDATOEnrBanque_etablissement enrFiltre in enrsFiltre)
				{
					filtre = this.outilSQL.ajouteCondition(filtre, "(" + this.cnx.construitConditionFiltre(base.shema, enrFiltre) + ")", "OR");
				}
			}
			return base.SQLCompte(filtre);
		}
		public int MaxClePrimaire()
		{
			// The maximum is truncated toward zero and then cast to int, so 41.0 gives 41.
			return (int)Math.Truncate(base.SQLMaximum("BQET_ID", ""));
		}
	}
}
