/*
 * Reads and deletes HISTORISATION_DONNEE rows. Each row holds, for a contract id and an LCH_ID, a
 * value of up to 45 characters and three eight-character strings for start, end and modification
 * dates. The table class fills its own record set through base selects and returns it copied and
 * ordered by idId. Every delete path ends in the array overload, which returns true for a null or
 * empty array before calling the base delete. Lookups made only to find rows to delete run on a
 * cached second instance, so they leave the records already loaded in this instance as they were.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	internal class BRIDATOTableHistorisation_donnee : BRIDATOTable<BRIDATOEnrHistorisation_donnee>
	{
		private const string HD_ID = "HD_ID";
		private const string CTT_ID = "CTT_ID";
		private const string LCH_ID = "LCH_ID";
		private const string HD_VALEUR = "HD_VALEUR";
		private const string HD_DATE_DEB = "HD_DATE_DEB";
		private const string HD_DATE_FIN = "HD_DATE_FIN";
		private const string HD_DATE_MODIFICATION = "HD_DATE_MODIFICATION";

		/// <summary>
		/// Lookup-only copy of this table, rebuilt by GetTableInterne when missing or when the
		/// connection has changed.
		/// </summary>
		private BRIDATOTableHistorisation_donnee tableInterne;

		public BRIDATOTableHistorisation_donnee(BRIDATOBddCnx bddcnx)
			: base(bddcnx, false) { }
		internal BRIDATOTableHistorisation_donnee(BRIDATOBddCnx bddcnx, bool barchive = false)
			: base(bddcnx, barchive) { }

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrHistorisation_donnee);
		}

		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrHistorisation_donnee[] enregistrements => base.enregistrements.OrderBy(enr => enr.idId).ToArray();

		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrHistorisation_donnee[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}

		[Obsolete("Utiliser la méthode RecupererTous")]
		new public void recupAll()
		{
			base.recupAll();
		}

		public BRIDATOEnrHistorisation_donnee[] RecupererTous()
		{
			base.recupAll();
			return enregistrements;
		}

		/// <summary>
		/// The params form passes an empty order and limit, leaving the row order to the sorted
		/// enregistrements property.
		/// </summary>
		public BRIDATOEnrHistorisation_donnee[] RecupererParFiltre(params BRIDATOEnrHistorisation_donnee[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}

		public BRIDATOEnrHistorisation_donnee[] RecupererParFiltre(IEnumerable<BRIDATOEnrHistorisation_donnee> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// Nothing is queried for a null or empty filter list; the caller gets an empty array
			// instead.
			if (enrsFiltre == null || !enrsFiltre.Any())
				return new BRIDATOEnrHistorisation_donnee[0];

			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			return enregistrements ?? new BRIDATOEnrHistorisation_donnee[0];
		}

		public BRIDATOEnrHistorisation_donnee[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition, "", "");
			// Returns whatever the select loaded into this instance, sorted by idId.
			return enregistrements;
		}

		public BRIDATOEnrHistorisation_donnee[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrHistorisation_donnee[0];

			// The keys are joined with commas and the first character, a leading comma, is cut
			// off; for the single key 12 the condition is "(<table>.HD_ID IN (12))".
			string condCles = "";
			foreach (int cle in cles)
			{
				condCles += "," + cle.ToString();
			}
			return RecupererParCondition("("+getNomTable() + ".HD_ID IN ("+condCles.Substring(1) + "))");
		}

		public BRIDATOEnrHistorisation_donnee[] RecupererParContrats(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrHistorisation_donnee[0];

			// Same as RecupererParListeCles but on the CTT_ID column, so it returns every history
			// row of the given contracts.
			string condCles = "";
			foreach (int cle in cles)
			{
				condCles += "," + cle.ToString();
			}
			return RecupererParCondition("(" + getNomTable() + ".CTT_ID IN (" + condCles.Substring(1) + "))");
		}

		public BRIDATOEnrHistorisation_donnee[] RecupererParContrat(int cle)
		{
			return RecupererParContrats(new[] { cle });
		}

		public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return true;

			List<BRIDATOEnrHistorisation_donnee> filtres = new List<BRIDATOEnrHistorisation_donnee>(cles.Count());
			foreach (int cle in cles)
			{
				// int.MinValue is assigned first so that setting the real contract id always
				// counts as a change and is logged, even for contract 0.
				BRIDATOEnrHistorisation_donnee filtre = new BRIDATOEnrHistorisation_donnee { idCtt = int.MinValue };
				filtre.idCtt = cle;
				filtres.Add(filtre);
			}
			// The rows are found through the internal instance, then deleted as records; no
			// matching rows means success without a delete call.
			BRIDATOEnrHistorisation_donnee[] enrs = GetTableInterne().RecupererParFiltre(filtres.ToArray());
			if (enrs.Length == 0)
				return true;
			else
				return DeleteEnregistrements(enrs);
		}
		public bool DeleteEnregistrementsParContrat(int cle)
		{
			return DeleteEnregistrementsParContrats(new[] { cle });
		}

		private BRIDATOTableHistorisation_donnee GetTableInterne()
		{
			// Compares connection objects, so a table moved to another connection gets a fresh
			// internal instance on the next delete.
			if (tableInterne == null || tableInterne.cnx != cnx)
			{
				tableInterne = new BRIDATOTableHistorisation_donnee(cnx);
			}
			return tableInterne;
		}

		override public bool DeleteEnregistrement(BRIDATOEnrHistorisation_donnee enregistrement)
		{
			// A null record is treated as nothing to delete and returns true.
			if (enregistrement == null)
				return true;
			return DeleteEnregistrements(new[] { enregistrement });
		}

		override public bool DeleteEnregistrement(object clePrimaire)
		{
			// The record is fetched by primary key before deletion; an unknown key returns true
			// without deleting anything.
			BRIDATOEnrHistorisation_donnee enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enr == null)
				return true;
			return DeleteEnregistrement(enr);
		}

		override public bool DeleteEnregistrements(BRIDATOEnrHistorisation_donnee[] enrs)
		{
			// Guard shared by all delete paths: a null or empty array returns true and never
			// reaches the base delete.
			if (enrs == null || !enrs.Any())
				return true;

			return base.DeleteEnregistrements(enrs);
		}

		override public bool DeleteEnregistrements(string condition)
		{
			// The condition is turned into records first, so the delete always goes through the
			// array overload.
			BRIDATOEnrHistorisation_donnee[] enrs = RecupererParCondition(condition);
			if (!enrs.Any())
				return true;
			return DeleteEnregistrements(enrs);
		}

		public int Compter(IEnumerable<BRIDATOEnrHistorisation_donnee> enrsFiltre = null)
		{
			string cond = "";
			// Filter records are ORed: two filters give "(f1) OR (f2)", each part built by
			// construitConditionFiltre from the schema and that record.
			if (enrsFiltre != null)
				foreach (BRIDATOEnrHistorisation_donnee enr in enrsFiltre)
					cond = this.outilSQL.ajouteCondition(cond, "(" + this.cnx.construitConditionFiltre(shema, enr) + ")", "OR");
			return base.SQLCompte(cond);
		}

		public int MaxClePrimaire()
		{
			// Returns the highest HD_ID with any fraction removed, cast to int.
			return (int)Math.Truncate(SQLMaximum(HD_ID));
		}
	}

	[BRIDATOAttributTableBdd("HISTORISATION_DONNEE", false, false)]
	public class BRIDATOEnrHistorisation_donnee : BRIDATOEnr
	{
		[BRIDATOAttributRubriqueBdd("HD_ID", true, estNull: BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, bInitialisable: true, bModifiable: false, iLngMax: 142)] private int private_idId = 0;
		[BRIDATOAttributRubriqueBdd("CTT_ID", false, estNull: BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, bInitialisable: true, bModifiable: false, iLngMax: 142)] private int private_idCtt = 0;
		[BRIDATOAttributRubriqueBdd("LCH_ID", false, estNull: BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, bInitialisable: true, bModifiable: false, iLngMax: 142)] private int private_idLch = 0;
		[BRIDATOAttributRubriqueBdd("HD_VALEUR", false, estNull: BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, bInitialisable: true, bModifiable: false, iLngMax: 142, iLngFixe: 45)] private string private_sValeur = "";
		[BRIDATOAttributRubriqueBdd("HD_DATE_DEB", false, estNull: BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, bInitialisable: true, bModifiable: false, iLngMax: 142, iLngFixe: 8)] private string private_sDateDeb = "";
		[BRIDATOAttributRubriqueBdd("HD_DATE_FIN", false, estNull: BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, bInitialisable: true, bModifiable: false, iLngMax: 142, iLngFixe: 8)] private string private_sDateFin = "";
		[BRIDATOAttributRubriqueBdd("HD_DATE_MODIFICATION", false, estNull: BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, bInitialisable: true, bModifiable: false, iLngMax: 142, iLngFixe: 8)] private string private_sDateModification = "";

		public BRIDATOEnrHistorisation_donnee()
		{
		}

		override public Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableHistorisation_donnee);
		}

		override public string ToString()
		{
			return private_idId.ToString();
		}

		#region accesseurs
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
					private_idId = value;
					this.AjouteHistoriqueModification("private_idId");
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
					private_idCtt = value;
					this.AjouteHistoriqueModification("private_idCtt");
				}
			}
		}

		public int idLch
		{
			get
			{
				return this.private_idLch;
			}
			set
			{
				if (value != this.private_idLch)
				{
					private_idLch = value;
					this.AjouteHistoriqueModification("private_idLch");
				}
			}
		}

		public string sValeur
		{
			get
			{
				return this.private_sValeur;
			}
			set
			{
				// Null becomes "", and values over 45 characters are cut to their first 45 before
				// being stored and logged.
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != this.private_sValeur)
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 45)
						value = value.Substring(0, 45);
					private_sValeur = value;
					this.AjouteHistoriqueModification("private_sValeur");

				}
			}
		}

		public string sDateDeb
		{
			get
			{
				return this.private_sDateDeb;
			}
			set
			{
				// Null becomes "", and a value longer than eight characters keeps its first eight,
				// matching iLngFixe: 8.
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != this.private_sDateDeb)
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 8)
						value = value.Substring(0, 8);
					private_sDateDeb = value;
					this.AjouteHistoriqueModification("private_sDateDeb");

				}
			}
		}

		public string sDateFin
		{
			get
			{
				return this.private_sDateFin;
			}
			set
			{
				// Same null and eight-character rules as sDateDeb.
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != this.private_sDateFin)
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 8)
						value = value.Substring(0, 8);
					private_sDateFin = value;
					this.AjouteHistoriqueModification("private_sDateFin");

				}
			}
		}

		public string sDateModification
		{
			get
			{
				return this.private_sDateModification;
			}
			set
			{
				// Same null and eight-character rules as sDateDeb; only a changed value is logged.
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != this.private_sDateModification)
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 8)
						value = value.Substring(0, 8);
					private_sDateModification = value;
					this.AjouteHistoriqueModification("private_sDateModification");

				}
			}
		}
		#endregion
	}
}
