/*
 * Reads, checks and writes REGLE_CONTRAT rows through the generic BRIDATOTable base, each row
 * pairing a REG_ID with a CTT_ID under its own RC_ID key. Every read loads rows into the base
 * instance and returns them through the enregistrements property, sorted by idId, so each query
 * replaces the rows this instance held before. Some lookups run on a second instance cached in
 * tableInterne, which leaves this instance's loaded rows in place; these include those done before
 * deletes by key or by contract, and before single saves. Saves reject any REG_ID/CTT_ID pair that
 * appears twice in a batch or already belongs to another RC_ID, which matches the unique index
 * declared on the record class.
 */
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using System;
using System.Linq;
using System.Collections.Generic;
using BRIDATO.SQL;
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	internal class BRIDATOTableRegle_contrat : BRIDATOTable<BRIDATOEnrRegle_contrat>
	{
		private const string RC_ID = "RC_ID";
		private const string REG_ID = "REG_ID";
		private const string CTT_ID = "CTT_ID";
		/// <summary>
		/// Second instance on the same connection, built lazily by GetTableInterne, so its queries
		/// do not overwrite the rows loaded in this one.
		/// </summary>
		private BRIDATOTableRegle_contrat tableInterne;
		public BRIDATOTableRegle_contrat(BRIDATOBddCnx bddcnx) : this(bddcnx, false)
		{
		}
		internal BRIDATOTableRegle_contrat(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
		{
		}
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrRegle_contrat);
		}
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public BRIDATOEnrRegle_contrat[] enregistrements
		{
			get
			{
				// Sorts the base class's loaded rows by idId on each read and returns a new array,
				// so callers get rows ordered by primary key rather than in load order.
				return base.enregistrements.OrderBy((BRIDATOEnrRegle_contrat enr) => enr.idId).ToArray<BRIDATOEnrRegle_contrat>();
			}
		}
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrRegle_contrat[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}
		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}
		/// <summary>
		/// Loads every row through the base, then returns them ordered by idId.
		/// </summary>
		public BRIDATOEnrRegle_contrat[] RecupererTous()
		{
			base.recupAll();
			return this.enregistrements;
		}
		public BRIDATOEnrRegle_contrat[] RecupererParFiltre(params BRIDATOEnrRegle_contrat[] enrsFiltre)
		{
			return this.RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}
		/// <summary>
		/// A null or empty filter returns an empty array without querying. Otherwise the filter
		/// records go to the base select, which fills this instance's rows, and the sorted result
		/// is returned.
		/// </summary>
		public BRIDATOEnrRegle_contrat[] RecupererParFiltre(IEnumerable<BRIDATOEnrRegle_contrat> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			if (enrsFiltre == null || !enrsFiltre.Any<BRIDATOEnrRegle_contrat>())
			{
				return new BRIDATOEnrRegle_contrat[0];
			}
			base.SQLSelectEnregistrements(enrsFiltre.ToArray<BRIDATOEnrRegle_contrat>(), psOrderBy, psLimit);
			return this.enregistrements ?? new BRIDATOEnrRegle_contrat[0];
		}
		/// <summary>
		/// Passes the raw SQL condition to the base select with no ordering or limit; the condition
		/// text goes into the query as given.
		/// </summary>
		public BRIDATOEnrRegle_contrat[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition, "", "");
			return this.enregistrements;
		}
		public BRIDATOEnrRegle_contrat[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any<int>())
			{
				return new BRIDATOEnrRegle_contrat[0];
			}
			// Builds a comma list with a leading comma, then drops that comma: keys {3, 7} give
			// ",3,7", then "3,7", and finally the condition (T.RC_ID IN (3,7)), where T is the
			// table name. The empty check above returns first, so Substring(1) never runs on an
			// empty string.
			string condition = "";
			foreach (int idCle in cles)
			{
				condition = condition + "," + idCle.ToString();
			}
			return this.RecupererParCondition("(" + this.getNomTable() + ".RC_ID IN (" + condition.Substring(1) + "))");
		}
		/// <summary>
		/// Same IN-list pattern on CTT_ID; RecupererParContrat wraps a single key.
		/// </summary>
		public BRIDATOEnrRegle_contrat[] RecupererParContrats(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any<int>())
			{
				return new BRIDATOEnrRegle_contrat[0];
			}
			string condition = "";
			foreach (int idCle in cles)
			{
				condition = condition + "," + idCle.ToString();
			}
			return this.RecupererParCondition("(" + this.getNomTable() + ".CTT_ID IN (" + condition.Substring(1) + "))");
		}
		public BRIDATOEnrRegle_contrat[] RecupererParContrat(int cle)
		{
			return this.RecupererParContrats(new int[]
			{
				cle
			});
		}
		/// <summary>
		/// Same IN-list pattern on REG_ID; RecupererParRegle wraps a single key.
		/// </summary>
		public BRIDATOEnrRegle_contrat[] RecupererParRegles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any<int>())
			{
				return new BRIDATOEnrRegle_contrat[0];
			}
			string condition = "";
			foreach (int idCle in cles)
			{
				condition = condition + "," + idCle.ToString();
			}
			return this.RecupererParCondition("(" + this.getNomTable() + ".REG_ID IN (" + condition.Substring(1) + "))");
		}
		public BRIDATOEnrRegle_contrat[] RecupererParRegle(int cle)
		{
			return this.RecupererParRegles(new int[]
			{
				cle
			});
		}
		public BRIDATOEnrRegle_contrat RecupererParCleUnique(int _idReg, int _idCtt)
		{
			// Each setter logs a change only when the value differs, and a new record's fields
			// start at 0. Passing through int.MinValue therefore logs both idReg and idCtt as
			// modified, even when the requested id is 0. Returns the first match, or null.
			BRIDATOEnrRegle_contrat filtre = new BRIDATOEnrRegle_contrat();
			filtre.idReg = int.MinValue;
			filtre.idCtt = int.MinValue;
			filtre.idReg = _idReg;
			filtre.idCtt = _idCtt;
			return this.RecupererParFiltre(new BRIDATOEnrRegle_contrat[]
			{
				filtre
			}).FirstOrDefault<BRIDATOEnrRegle_contrat>();
		}
		/// <summary>
		/// Builds one filter per (REG_ID, CTT_ID) tuple, using the same int.MinValue step, and runs
		/// them all in one RecupererParFiltre call; an empty list yields an empty array.
		/// </summary>
		public BRIDATOEnrRegle_contrat[] RecupererParListeCleUnique(IEnumerable<ValueTuple<int, int>> liste)
		{
			List<BRIDATOEnrRegle_contrat> enrsFiltre = new List<BRIDATOEnrRegle_contrat>(liste.Count<ValueTuple<int, int>>());
			foreach (ValueTuple<int, int> cle in liste)
			{
				BRIDATOEnrRegle_contrat filtre = new BRIDATOEnrRegle_contrat();
				filtre.idReg = int.MinValue;
				filtre.idCtt = int.MinValue;
				filtre.idReg = cle.Item1;
				filtre.idCtt = cle.Item2;
				enrsFiltre.Add(filtre);
			}
			return this.RecupererParFiltre(enrsFiltre.ToArray());
		}
		/// <summary>
		/// Null or empty keys count as success. Matching rows are found through tableInterne,
		/// leaving this instance's loaded rows untouched, and are then deleted through
		/// DeleteEnregistrements; finding no match also returns true.
		/// </summary>
		public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any<int>())
			{
				return true;
			}
			List<BRIDATOEnrRegle_contrat> enrsFiltre = new List<BRIDATOEnrRegle_contrat>(cles.Count<int>());
			foreach (int cle in cles)
			{
				BRIDATOEnrRegle_contrat filtre = new BRIDATOEnrRegle_contrat();
				filtre.idCtt = cle;
				enrsFiltre.Add(filtre);
			}
			BRIDATOEnrRegle_contrat[] enrs = this.GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
			if (enrs.Length == 0)
			{
				return true;
			}
			return this.DeleteEnregistrements(enrs);
		}
		public bool DeleteEnregistrementsParContrat(int cle)
		{
			return this.DeleteEnregistrementsParContrats(new int[]
			{
				cle
			});
		}
		/// <summary>
		/// Same flow as DeleteEnregistrementsParContrats, filtering on idReg instead of idCtt.
		/// </summary>
		public bool DeleteEnregistrementsParRegles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any<int>())
			{
				return true;
			}
			List<BRIDATOEnrRegle_contrat> enrsFiltre = new List<BRIDATOEnrRegle_contrat>(cles.Count<int>());
			foreach (int cle in cles)
			{
				BRIDATOEnrRegle_contrat filtre = new BRIDATOEnrRegle_contrat();
				filtre.idReg = cle;
				enrsFiltre.Add(filtre);
			}
			BRIDATOEnrRegle_contrat[] enrs = this.GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
			if (enrs.Length == 0)
			{
				return true;
			}
			return this.DeleteEnregistrements(enrs);
		}
		public bool DeleteEnregistrementsParRegle(int cle)
		{
			return this.DeleteEnregistrementsParRegles(new int[]
			{
				cle
			});
		}
		/// <summary>
		/// Reuses the cached instance while it shares this table's connection, and builds a new one
		/// when there is none or cnx has changed.
		/// </summary>
		private BRIDATOTableRegle_contrat GetTableInterne()
		{
			if (this.tableInterne == null || this.tableInterne.cnx != this.cnx)
			{
				this.tableInterne = new BRIDATOTableRegle_contrat(this.cnx);
			}
			return this.tableInterne;
		}
		/// <summary>
		/// A null record is treated as nothing to delete; otherwise it goes through the array
		/// overload.
		/// </summary>
		public override bool DeleteEnregistrement(BRIDATOEnrRegle_contrat enregistrement)
		{
			if (enregistrement == null)
			{
				return true;
			}
			return this.DeleteEnregistrements(new BRIDATOEnrRegle_contrat[]
			{
				enregistrement
			});
		}
		/// <summary>
		/// Looks up the row by primary key on tableInterne; an absent key returns true without
		/// deleting anything.
		/// </summary>
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			BRIDATOEnrRegle_contrat enr = this.GetTableInterne().SelectUnEnregistrement(clePrimaire, null);
			if (enr == null)
			{
				return true;
			}
			return this.DeleteEnregistrement(enr);
		}
		/// <summary>
		/// Null or empty arrays return true before reaching the base delete, so callers can pass
		/// empty result sets.
		/// </summary>
		public override bool DeleteEnregistrements(BRIDATOEnrRegle_contrat[] enrs)
		{
			if (enrs == null || !enrs.Any<BRIDATOEnrRegle_contrat>())
			{
				return true;
			}
			return base.DeleteEnregistrements(enrs);
		}
		public override bool DeleteEnregistrements(string condition)
		{
			// Loads the matching rows into this instance first, replacing what it held, then
			// deletes them through the array overload; no match returns true.
			BRIDATOEnrRegle_contrat[] enrs = this.RecupererParCondition(condition);
			if (!enrs.Any<BRIDATOEnrRegle_contrat>())
			{
				return true;
			}
			return this.DeleteEnregistrements(enrs);
		}
		public int Compter(IEnumerable<BRIDATOEnrRegle_contrat> enrsFiltre = null)
		{
			// Combines one bracketed condition per filter record with OR through ajouteCondition;
			// with no filters the condition passed to SQLCompte stays empty.
			string condition = "";
			if (enrsFiltre != null)
			{
				foreach (BRIDATOEnrRegle_contrat enrFiltre in enrsFiltre)
				{
					condition = this.outilSQL.ajouteCondition(condition, "(" + this.cnx.construitConditionFiltre(base.shema, enrFiltre) + ")", "OR");
				}
			}
			return base.SQLCompte(condition);
		}
		public int MaxClePrimaire()
		{
			// Truncates the maximum RC_ID returned by SQLMaximum toward zero before casting it to
			// int.
			return (int)Math.Truncate(base.SQLMaximum("RC_ID", ""));
		}
		public override BRIDATOEnrRegle_contrat[] SauvegardeEnregistrements(BRIDATOEnrRegle_contrat[] enregistrements)
		{
			// Nulls are dropped first; if no record remains, nothing is saved and an empty array
			// is returned.
			enregistrements = (from o in enregistrements
			where o != null
			select o).ToArray<BRIDATOEnrRegle_contrat>();
			if (!enregistrements.Any<BRIDATOEnrRegle_contrat>())
			{
				return new BRIDATOEnrRegle_contrat[0];
			}
			// Groups the batch by a "REG_ID;CTT_ID" key, so (5, 12) becomes "5;12". The first
			// group holding more than one record raises ViolationCleUniqueException naming that
			// pair, before any database query.
			IEnumerable<BRIDATOEnrRegle_contrat> doublon = (from o in enregistrements
			group o by o.idReg.ToString() + ";" + o.idCtt.ToString() into g
			where g.Count<BRIDATOEnrRegle_contrat>() > 1
			select g).FirstOrDefault<System.Linq.IGrouping<string, BRIDATOEnrRegle_contrat>>();
			if (doublon != null)
			{
				throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Regle Contrat\" identiques ({0} / {1})", new object[]
				{
					doublon.First<BRIDATOEnrRegle_contrat>().idReg,
					doublon.First<BRIDATOEnrRegle_contrat>().idCtt
				});
			}
			string condition = "";
			BRIDATOEnrRegle_contrat[] enrsExistants = null;
			// Builds one OR term per record, matching stored rows with the same REG_ID and CTT_ID
			// but another RC_ID. A record being updated excludes its own row, while a new record
			// with idId 0 matches any stored row with its pair, as in ((T.REG_ID = 5) AND
			// (T.CTT_ID = 12) AND (T.RC_ID<>0)).
			foreach (BRIDATOEnrRegle_contrat enr in enregistrements)
			{
				condition = this.outilSQL.ajouteCondition(condition, string.Format("(({0}.{1} = {2}) AND ({3}.{4} = {5}) AND ({6}.{7}<>{8}))", new object[]
				{
					base.getNomTable(),
					"REG_ID",
					enr.idReg,
					base.getNomTable(),
					"CTT_ID",
					enr.idCtt,
					base.getNomTable(),
					"RC_ID",
					enr.idId
				}), "OR");
			}
			// This query runs on this instance, so its loaded rows are replaced by the conflicts
			// found. Any conflict aborts the whole batch, and the exception lists every
			// conflicting pair.
			enrsExistants = this.RecupererParCondition(condition);
			if (enrsExistants.Any<BRIDATOEnrRegle_contrat>())
			{
				string doublons = "";
				for (int i = 0; i < enrsExistants.Length; i++)
				{
					BRIDATOEnrRegle_contrat existant = enrsExistants[i];
					doublons += string.Format("({0} / {1}) ", existant.idReg, existant.idCtt);
				}
				throw new ViolationCleUniqueException("\"Regle Contrat\" déjà existants : " + doublons);
			}
			// Only reached when the batch has no duplicate pairs, either within itself or against
			// stored rows.
			return base.SauvegardeEnregistrements(enregistrements);
		}
		public override BRIDATOEnrRegle_contrat SauvegardeEnregistrement(BRIDATOEnrRegle_contrat enregistrement)
		{
			// Checks the single record's pair on tableInterne. A stored row with that pair and a
			// different idId raises ViolationCleUniqueException, while the record's own stored
			// row, with the same idId, passes.
			BRIDATOEnrRegle_contrat existant = this.GetTableInterne().RecupererParCleUnique(enregistrement.idReg, enregistrement.idCtt);
			if (existant != null && existant.idId != enregistrement.idId)
			{
				throw new ViolationCleUniqueException("\"Regle Contrat\" déjà existant ({0} / {1})", new object[]
				{
					enregistrement.idReg,
					enregistrement.idCtt
				});
			}
			return base.SauvegardeEnregistrement(enregistrement);
		}
		public void SauvegarderRegleContrat(int regleID, int contratID)
		{
			this.SauvegarderRegleContrats(regleID, new int[]
			{
				contratID
			});
		}
		public void SauvegarderRegleContrats(int regleID, int[] cttsID)
		{
			List<BRIDATOEnrRegle_contrat> enrs = new List<BRIDATOEnrRegle_contrat>();
			// For each CTT_ID, reuses the stored row for (regleID, CTT_ID) if there is one, so its
			// idId passes the duplicate check; otherwise it creates a new record with idId 0. The
			// list is then saved in one batch on a new instance over the same connection.
			// Repeating a CTT_ID, as in {4, 4}, puts the same pair twice in the batch and makes
			// SauvegardeEnregistrements throw.
			foreach (int cttID in cttsID)
			{
				BRIDATOEnrRegle_contrat filtre = new BRIDATOEnrRegle_contrat
				{
					idReg = regleID,
					idCtt = cttID
				};
				BRIDATOEnrRegle_contrat existant = this.RecupererParFiltre(new BRIDATOEnrRegle_contrat[]
				{
					filtre
				}).FirstOrDefault<BRIDATOEnrRegle_contrat>();
				if (existant == null)
				{
					existant = new BRIDATOEnrRegle_contrat();
					existant.idId = 0;
					existant.idReg = regleID;
					existant.idCtt = cttID;
				}
				enrs.Add(existant);
			}
			new BRIDATOTableRegle_contrat(this.cnx).SauvegardeEnregistrements(enrs.ToArray());
		}
		public void SauvegarderReglesContrat(int[] reglesIds, int cttId)
		{
			List<BRIDATOEnrRegle_contrat> enrs = new List<BRIDATOEnrRegle_contrat>();
			// Same as SauvegarderRegleContrats with the roles swapped: several REG_ID values for
			// one CTT_ID.
			foreach (int regleID in reglesIds)
			{
				BRIDATOEnrRegle_contrat filtre = new BRIDATOEnrRegle_contrat
				{
					idReg = regleID,
					idCtt = cttId
				};
				BRIDATOEnrRegle_contrat existant = this.RecupererParFiltre(new BRIDATOEnrRegle_contrat[]
				{
					filtre
				}).FirstOrDefault<BRIDATOEnrRegle_contrat>();
				if (existant == null)
				{
					existant = new BRIDATOEnrRegle_contrat();
					existant.idId = 0;
					existant.idReg = regleID;
					existant.idCtt = cttId;
				}
				enrs.Add(existant);
			}
			new BRIDATOTableRegle_contrat(this.cnx).SauvegardeEnregistrements(enrs.ToArray());
		}
		public void SupprimerRegleContrat(int regleID, int contratID)
		{
			this.SupprimerRegleContrats(regleID, new int[]
			{
				contratID
			});
		}
		public void SupprimerRegleContrats(int idReg, int[] cttsId)
		{
			List<BRIDATOEnrRegle_contrat> enrs = new List<BRIDATOEnrRegle_contrat>();
			// Collects only the stored rows for each (idReg, CTT_ID) pair and deletes them on a
			// new instance. Pairs with no row are skipped, and an empty list ends in
			// DeleteEnregistrements returning true.
			foreach (int cttId in cttsId)
			{
				BRIDATOEnrRegle_contrat filtre = new BRIDATOEnrRegle_contrat
				{
					idReg = idReg,
					idCtt = cttId
				};
				BRIDATOEnrRegle_contrat existant = this.RecupererParFiltre(new BRIDATOEnrRegle_contrat[]
				{
					filtre
				}).FirstOrDefault<BRIDATOEnrRegle_contrat>();
				if (existant != null)
				{
					enrs.Add(existant);
				}
			}
			new BRIDATOTableRegle_contrat(this.cnx).DeleteEnregistrements(enrs.ToArray());
		}
		/// <summary>
		/// Deletes every row with this REG_ID, whatever its CTT_ID, and skips the delete when none
		/// is found.
		/// </summary>
		public void SupprimerRegleContrats(int idReg)
		{
			BRIDATOEnrRegle_contrat filtre = new BRIDATOEnrRegle_contrat
			{
				idReg = idReg
			};
			BRIDATOEnrRegle_contrat[] enrs = this.RecupererParFiltre(new BRIDATOEnrRegle_contrat[]
			{
				filtre
			});
			if (enrs.Length != 0)
			{
				new BRIDATOTableRegle_contrat(this.cnx).DeleteEnregistrements(enrs);
			}
		}
		public bool SupprimerReglesContrat(IEnumerable<int> idRegs, int idCtt)
		{
			// Returns true without querying when the list is null or empty, or when idCtt is 0.
			if (idRegs == null || !idRegs.Any<int>() || idCtt == 0)
			{
				return true;
			}
			List<BRIDATOEnrRegle_contrat> enrsFiltre = new List<BRIDATOEnrRegle_contrat>(idRegs.Count<int>());
			foreach (int idReg in idRegs)
			{
				BRIDATOEnrRegle_contrat filtre = new BRIDATOEnrRegle_contrat();
				filtre.idReg = idReg;
				filtre.idCtt = idCtt;
				enrsFiltre.Add(filtre);
			}
			// One filter per REG_ID, each with the given CTT_ID, runs on this instance, and the
			// matches are deleted.
			BRIDATOEnrRegle_contrat[] enrs = this.RecupererParFiltre(enrsFiltre.ToArray());
			if (!enrs.Any<BRIDATOEnrRegle_contrat>())
			{
				return true;
			}
			return this.DeleteEnregistrements(enrs);
		}
	}
	/// <summary>
	/// Maps a REGLE_CONTRAT row. The index attribute declares REG_ID with CTT_ID as a unique key,
	/// which the save methods of BRIDATOTableRegle_contrat also check.
	/// </summary>
	[KbmIndexDefCompletAttribute("CLEUNIQUE", IndexOption.Unique, "REG_ID", new string[]
	{
		"CTT_ID"
	}), BRIDATOAttributTableBdd("REGLE_CONTRAT", false, false)]
	public class BRIDATOEnrRegle_contrat : BRIDATOEnr
	{
		[BRIDATOAttributRubriqueBdd("RC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.PasDeValeur, true, false, 1, 0)]
		private int private_idId;
		[BRIDATOAttributRubriqueBdd("REG_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PasDeValeur, true, false, 1, 0)]
		private int private_idReg;
		[BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PasDeValeur, true, false, 1, 0)]
		private int private_idCtt;
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableRegle_contrat);
		}
		public override string ToString()
		{
			return this.private_idId.ToString();
		}
		// Each setter records the field name through AjouteHistoriqueModification only when the
		// value actually changes; assigning the current value logs nothing.
		public int idId
		{
			get
			{
				return this.private_idId;
			}
			set
			{
				if (value != this.private_idId)
				{
					this.private_idId = value;
					this.AjouteHistoriqueModification("private_idId");
				}
			}
		}
		public int idReg
		{
			get
			{
				return this.private_idReg;
			}
			set
			{
				if (value != this.private_idReg)
				{
					this.private_idReg = value;
					this.AjouteHistoriqueModification("private_idReg");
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
				if (value != this.private_idCtt)
				{
					this.private_idCtt = value;
					this.AjouteHistoriqueModification("private_idCtt");
				}
			}
		}
	}
}
