/*
 * Reads and deletes REGLES_CONV_ACTIVES rows through the generic BRIDATOTable base; each row holds
 * an RCA_ID key, a REG_ID, an ETAB_ID and an active flag. Reads fill the base instance and come
 * back through enregistrements sorted by idId, so each query replaces the rows this instance held.
 * Deletes by ETAB_ID or by primary key first look up the rows on a second instance cached in
 * tableInterne, which leaves this instance's loaded rows in place. Saves go straight to the base
 * class, and no pair check is added here.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using BRIDATO.SQL;
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	internal class BRIDATOTableRegles_conv_actives : BRIDATOTable<BRIDATOEnrRegles_conv_actives>
	{
		private const string RCA_ID = "RCA_ID";
		private const string REG_ID = "REG_ID";
		private const string ETAB_ID = "ETAB_ID";
		private const string RCA_B_ACTIVE = "RCA_B_ACTIVE";
		/// <summary>
		/// Second instance on the same connection, created lazily by GetTableInterne so its queries
		/// do not overwrite this instance's rows.
		/// </summary>
		private BRIDATOTableRegles_conv_actives tableInterne;
		public BRIDATOTableRegles_conv_actives(BRIDATOBddCnx bddcnx) : this(bddcnx, false)
		{
		}
		internal BRIDATOTableRegles_conv_actives(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
		{
		}
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrRegles_conv_actives);
		}
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public BRIDATOEnrRegles_conv_actives[] enregistrements
		{
			get
			{
				// Returns a new array of the loaded rows ordered by idId, not in load order.
				return base.enregistrements.OrderBy((BRIDATOEnrRegles_conv_actives enr) => enr.idId).ToArray<BRIDATOEnrRegles_conv_actives>();
			}
		}
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrRegles_conv_actives[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}
		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}
		public BRIDATOEnrRegles_conv_actives[] RecupererTous()
		{
			base.recupAll();
			return this.enregistrements;
		}
		public BRIDATOEnrRegles_conv_actives[] RecupererParFiltre(params BRIDATOEnrRegles_conv_actives[] enrsFiltre)
		{
			return this.RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}
		/// <summary>
		/// A null or empty filter returns an empty array without querying; otherwise the base
		/// select loads the matches into this instance.
		/// </summary>
		public BRIDATOEnrRegles_conv_actives[] RecupererParFiltre(IEnumerable<BRIDATOEnrRegles_conv_actives> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			if (enrsFiltre == null || !enrsFiltre.Any<BRIDATOEnrRegles_conv_actives>())
			{
				return new BRIDATOEnrRegles_conv_actives[0];
			}
			base.SQLSelectEnregistrements(enrsFiltre.ToArray<BRIDATOEnrRegles_conv_actives>(), psOrderBy, psLimit);
			return this.enregistrements ?? new BRIDATOEnrRegles_conv_actives[0];
		}
		public BRIDATOEnrRegles_conv_actives[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition, "", "");
			return this.enregistrements;
		}
		public BRIDATOEnrRegles_conv_actives[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any<int>())
			{
				return new BRIDATOEnrRegles_conv_actives[0];
			}
			// Builds the IN list by prefixing each key with a comma and stripping the first comma,
			// so {2, 9} gives (T.RCA_ID IN (2,9)). The empty check above keeps Substring(1) off an
			// empty string.
			string condition = "";
			foreach (int idCle in cles)
			{
				condition = condition + "," + idCle.ToString();
			}
			return this.RecupererParCondition("(" + this.getNomTable() + ".RCA_ID IN (" + condition.Substring(1) + "))");
		}
		/// <summary>
		/// Same IN-list pattern on ETAB_ID; RecupererParEtablissement wraps a single key.
		/// </summary>
		public BRIDATOEnrRegles_conv_actives[] RecupererParEtablissements(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any<int>())
			{
				return new BRIDATOEnrRegles_conv_actives[0];
			}
			string condition = "";
			foreach (int idCle in cles)
			{
				condition = condition + "," + idCle.ToString();
			}
			return this.RecupererParCondition("(" + this.getNomTable() + ".ETAB_ID IN (" + condition.Substring(1) + "))");
		}
		public BRIDATOEnrRegles_conv_actives[] RecupererParEtablissement(int cle)
		{
			return this.RecupererParEtablissements(new int[]
			{
				cle
			});
		}
		/// <summary>
		/// Null or empty keys return true. One filter per ETAB_ID is run on tableInterne and the
		/// matches are deleted; finding none also returns true.
		/// </summary>
		public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any<int>())
			{
				return true;
			}
			List<BRIDATOEnrRegles_conv_actives> enrsFiltre = new List<BRIDATOEnrRegles_conv_actives>(cles.Count<int>());
			foreach (int cle in cles)
			{
				BRIDATOEnrRegles_conv_actives filtre = new BRIDATOEnrRegles_conv_actives();
				filtre.idEtab = cle;
				enrsFiltre.Add(filtre);
			}
			BRIDATOEnrRegles_conv_actives[] enrs = this.GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
			if (enrs.Length == 0)
			{
				return true;
			}
			return this.DeleteEnregistrements(enrs);
		}
		public bool DeleteEnregistrementsParEtablissement(int cle)
		{
			return this.DeleteEnregistrementsParEtablissements(new int[]
			{
				cle
			});
		}
		/// <summary>
		/// Keeps the cached instance while its connection matches cnx, and otherwise builds a new
		/// one.
		/// </summary>
		private BRIDATOTableRegles_conv_actives GetTableInterne()
		{
			if (this.tableInterne == null || this.tableInterne.cnx != this.cnx)
			{
				this.tableInterne = new BRIDATOTableRegles_conv_actives(this.cnx);
			}
			return this.tableInterne;
		}
		/// <summary>
		/// A null record counts as nothing to delete; otherwise it goes through the array overload.
		/// </summary>
		public override bool DeleteEnregistrement(BRIDATOEnrRegles_conv_actives enregistrement)
		{
			if (enregistrement == null)
			{
				return true;
			}
			return this.DeleteEnregistrements(new BRIDATOEnrRegles_conv_actives[]
			{
				enregistrement
			});
		}
		/// <summary>
		/// Runs the primary-key lookup on tableInterne; a missing row counts as deleted and returns
		/// true.
		/// </summary>
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			BRIDATOEnrRegles_conv_actives enr = this.GetTableInterne().SelectUnEnregistrement(clePrimaire, null);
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
		public override bool DeleteEnregistrements(BRIDATOEnrRegles_conv_actives[] enrs)
		{
			if (enrs == null || !enrs.Any<BRIDATOEnrRegles_conv_actives>())
			{
				return true;
			}
			return base.DeleteEnregistrements(enrs);
		}
		/// <summary>
		/// Loads the rows matching the raw condition into this instance, replacing its loaded rows,
		/// then deletes them; no match returns true.
		/// </summary>
		public override bool DeleteEnregistrements(string condition)
		{
			BRIDATOEnrRegles_conv_actives[] enrs = this.RecupererParCondition(condition);
			if (!enrs.Any<BRIDATOEnrRegles_conv_actives>())
			{
				return true;
			}
			return this.DeleteEnregistrements(enrs);
		}
		public int Compter(IEnumerable<BRIDATOEnrRegles_conv_actives> enrsFiltre = null)
		{
			// Combines one bracketed condition per filter record with OR through ajouteCondition;
			// a null filter leaves the condition empty for SQLCompte.
			string condition = "";
			if (enrsFiltre != null)
			{
				foreach (BRIDATOEnrRegles_conv_actives enrFiltre in enrsFiltre)
				{
					condition = this.outilSQL.ajouteCondition(condition, "(" + this.cnx.construitConditionFiltre(base.shema, enrFiltre) + ")", "OR");
				}
			}
			return base.SQLCompte(condition);
		}
		public int MaxClePrimaire()
		{
			// Truncates the SQLMaximum result on RCA_ID toward zero and casts it to int.
			return (int)Math.Truncate(base.SQLMaximum("RCA_ID", ""));
		}
	}
	/// <summary>
	/// Maps a REGLES_CONV_ACTIVES row; unlike the REGLE_CONTRAT record, it declares no unique
	/// index.
	/// </summary>
	[BRIDATOAttributTableBdd("REGLES_CONV_ACTIVES", false, false)]
	public class BRIDATOEnrRegles_conv_actives : BRIDATOEnr
	{
		[BRIDATOAttributRubriqueBdd("RCA_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.PasDeValeur, true, false, 147, 0)]
		private int private_idId;
		[BRIDATOAttributRubriqueBdd("REG_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PasDeValeur, true, false, 147, 0)]
		private int private_idReg;
		[BRIDATOAttributRubriqueBdd("ETAB_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PasDeValeur, true, false, 147, 0)]
		private int private_idEtab;
		[BRIDATOAttributRubriqueBdd("RCA_B_ACTIVE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PasDeValeur, true, false, 147, 0)]
		private bool private_bActive;
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableRegles_conv_actives);
		}
		public override string ToString()
		{
			return this.private_idId.ToString();
		}
		/// <summary>
		/// Setters log the field name through AjouteHistoriqueModification only when the value
		/// changes.
		/// </summary>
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
		public int idEtab
		{
			get
			{
				return this.private_idEtab;
			}
			set
			{
				if (value != this.private_idEtab)
				{
					this.private_idEtab = value;
					this.AjouteHistoriqueModification("private_idEtab");
				}
			}
		}
		public bool bActive
		{
			get
			{
				return this.private_bActive;
			}
			set
			{
				if (value != this.private_bActive)
				{
					this.private_bActive = value;
					this.AjouteHistoriqueModification("private_bActive");
				}
			}
		}
	}
}
