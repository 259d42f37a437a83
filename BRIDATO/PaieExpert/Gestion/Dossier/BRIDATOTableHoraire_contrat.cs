/*
 * Maps the HORAIRE_CONTRAT table, whose rows pair an HOR_ID with a CTT_ID under the key HOC_ID,
 * and offers typed queries and deletes on it. Each Recuperer method runs a select through the base
 * table, which loads rows into this instance, then reads them back sorted by idId through the
 * enregistrements property. Key-list queries build an IN condition and pass it to
 * RecupererParCondition. Deletes by contract or horaire first look rows up on a second, private
 * instance, then hand them to DeleteEnregistrements, where an empty set counts as success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	internal class BRIDATOTableHoraire_contrat : BRIDATOTable<BRIDATOEnrHoraire_contrat>
	{
		//Constantes: liste des noms de rubriques pour Horaire_contrat
		private const string HOC_ID                         = "HOC_ID";
		private const string HOR_ID                         = "HOR_ID";
		private const string CTT_ID                         = "CTT_ID";

		/// <summary>
		/// Second instance used only for look-ups before deletes, so those selects load into it and
		/// leave the rows held by this instance in place; created on demand by GetTableInterne.
		/// </summary>
		private BRIDATOTableHoraire_contrat tableInterne;
		
		public BRIDATOTableHoraire_contrat(BRIDATOBddCnx bddcnx) : base (bddcnx, false)
		{
		}

		internal BRIDATOTableHoraire_contrat(BRIDATOBddCnx bddcnx, bool barchive = false) : base (bddcnx, barchive)
		{
		}

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrHoraire_contrat);
		}

		/// <summary>
		/// Hides the base list with a new array sorted by idId ascending, rebuilt on every read, so
		/// callers get rows in key order whatever order the select returned.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrHoraire_contrat[] enregistrements => base.enregistrements.OrderBy(enr => enr.idId).ToArray();

		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrHoraire_contrat[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}

		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}

		public BRIDATOEnrHoraire_contrat[] RecupererTous()
		{
			base.recupAll();
			return enregistrements;
		}

	    public BRIDATOEnrHoraire_contrat[] RecupererParFiltre(params BRIDATOEnrHoraire_contrat[] enrsFiltre)
	    {
	        return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
	    }

	    /// <summary>
	    /// All filter records go into a single select through the base class; psOrderBy and psLimit
	    /// are passed on unchanged.
	    /// </summary>
	    public BRIDATOEnrHoraire_contrat[] RecupererParFiltre(IEnumerable<BRIDATOEnrHoraire_contrat> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// A null or empty filter returns an empty array without running any query.
			if (enrsFiltre == null || !enrsFiltre.Any())
				return new BRIDATOEnrHoraire_contrat[0];

			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			return enregistrements ?? new BRIDATOEnrHoraire_contrat[0];
		}

		public BRIDATOEnrHoraire_contrat[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition, "", "");
			return enregistrements;
		}

		public BRIDATOEnrHoraire_contrat[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrHoraire_contrat[0];

			// Builds the IN list with a leading comma that Substring(1) drops: keys 4 and 9 give
			// ",4,9", then "4,9", so the condition reads (table.HOC_ID IN (4,9)) with the name
			// taken from getNomTable.
			string lstr_Cle = "";
			foreach (int key in cles)
			{
				lstr_Cle += "," + key;
			}

			return RecupererParCondition("(" + this.getNomTable() + "." + HOC_ID + " IN (" + lstr_Cle.Substring(1) + "))");
		}

		public BRIDATOEnrHoraire_contrat[] RecupererParContrats(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrHoraire_contrat[0];

			string lstr_Cle = "";
			foreach (int key in cles)
			{
				lstr_Cle += "," + key;
			}

			return RecupererParCondition("(" + this.getNomTable() + "." + CTT_ID + " IN (" + lstr_Cle.Substring(1) + "))");
		}

		public BRIDATOEnrHoraire_contrat[] RecupererParContrat(int cle)
		{
			return RecupererParContrats(new [] { cle });
		}

		public BRIDATOEnrHoraire_contrat[] RecupererParHoraires(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrHoraire_contrat[0];

			string lstr_Cle = "";
			foreach (int key in cles)
			{
				lstr_Cle += "," + key;
			}

			return RecupererParCondition("(" + this.getNomTable() + "." + HOR_ID + " IN (" + lstr_Cle.Substring(1) + "))");
		}

		public BRIDATOEnrHoraire_contrat[] RecupererParHoraire(int cle)
		{
			return RecupererParHoraires(new [] { cle });
		}

		/// <summary>
		/// Returns true when there is nothing to delete, whether the key list is empty or no row
		/// matches; otherwise returns the result of DeleteEnregistrements.
		/// </summary>
		public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return true;

			var liste = new List<BRIDATOEnrHoraire_contrat>(cles.Count());
			foreach (int key in cles)
			{
				// Setting int.MinValue first makes the setter log the field at least once for
				// every key, including 0, the field's default, which on its own would match the
				// stored value and record nothing.
				BRIDATOEnrHoraire_contrat enr = new BRIDATOEnrHoraire_contrat { idCtt = int.MinValue };
				enr.idCtt = key;
				liste.Add(enr);
			}

			// One filter record per key, looked up on the private instance so the rows loaded in
			// this table are not replaced.
			var enrs = GetTableInterne().RecupererParFiltre(liste.ToArray());
			if (enrs.Length == 0)
				return true;

			return DeleteEnregistrements(enrs);
		}

		public bool DeleteEnregistrementsParContrat(int cle)
		{
			return DeleteEnregistrementsParContrats(new [] { cle });
		}

		public bool DeleteEnregistrementsParHoraires(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return true;

			var liste = new List<BRIDATOEnrHoraire_contrat>(cles.Count());
			foreach (int key in cles)
			{
				BRIDATOEnrHoraire_contrat enr = new BRIDATOEnrHoraire_contrat { idHor = int.MinValue };
				enr.idHor = key;
				liste.Add(enr);
			}

			var enrs = GetTableInterne().RecupererParFiltre(liste.ToArray());
			if (enrs.Length == 0)
				return true;

			return DeleteEnregistrements(enrs);
		}

		public bool DeleteEnregistrementsParHoraire(int cle)
		{
			return DeleteEnregistrementsParHoraires(new [] { cle });
		}

		/// <summary>
		/// Creates the private instance on first use and again whenever this table's connection
		/// object changes, so look-ups run on the current connection.
		/// </summary>
		private BRIDATOTableHoraire_contrat GetTableInterne()
		{
			if (this.tableInterne == null || this.tableInterne.cnx != this.cnx)
				this.tableInterne = new BRIDATOTableHoraire_contrat(this.cnx);
			return this.tableInterne;
		}

		public override bool DeleteEnregistrement(BRIDATOEnrHoraire_contrat enregistrement)
		{
			if (enregistrement == null)
				return true;

			return DeleteEnregistrements(new [] { enregistrement });
		}

		/// <summary>
		/// Loads the row by primary key on the private instance; a missing row counts as deleted
		/// and returns true.
		/// </summary>
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			var enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enr == null)
				return true;

			return this.DeleteEnregistrement(enr);
		}

		/// <summary>
		/// Null or empty input returns true without reaching the base delete.
		/// </summary>
		public override bool DeleteEnregistrements(params BRIDATOEnrHoraire_contrat[] enrs)
		{
			if (enrs == null || !enrs.Any())
				return true;

			return base.DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Selects the matching rows first and deletes them as records, so this path also goes
		/// through DeleteEnregistrements; no match returns true.
		/// </summary>
		public override bool DeleteEnregistrements(string condition)
		{
			var enrs = RecupererParCondition(condition);
			if (!enrs.Any())
				return true;

			return DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Joins one condition per filter record with OR through outilSQL.ajouteCondition; with a
		/// null or empty filter the condition stays empty and that empty string goes to SQLCompte.
		/// </summary>
		public int Compter(IEnumerable<BRIDATOEnrHoraire_contrat> enrsFiltre = null)
		{
			string lstoWhere = "";
			if (enrsFiltre != null)
				foreach (var enr in enrsFiltre)
					lstoWhere = outilSQL.ajouteCondition(lstoWhere, "(" + this.cnx.construitConditionFiltre(shema, enr) + ")", "OR");
			return base.SQLCompte(lstoWhere);
		}

		/// <summary>
		/// Truncates the maximum HOC_ID toward zero before the int cast, so 12.0 gives 12.
		/// </summary>
		public int MaxClePrimaire()
		{
			return (int)Math.Truncate(this.SQLMaximum(HOC_ID, ""));
		}
	}

	/// <summary>
	/// table des horaires par contrat
	/// L'enregistrement regroupe les différents horaires affectés à un contrat
	/// </summary>
	[BRIDATO.SQL.BRIDATOAttributTableBdd("HORAIRE_CONTRAT", false, false)]
	public class BRIDATOEnrHoraire_contrat : BRIDATOEnr
	{
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("HOC_ID", true, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 195, 0)]
		private int private_idId;

		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("HOR_ID", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 195, 0)]
		private int private_idHor;

		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CTT_ID", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 195, 0)]
		private int private_idCtt;

		#region "Constructeurs"
		public BRIDATOEnrHoraire_contrat()
		{
		}
		#endregion

		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableHoraire_contrat);
		}

		public override string ToString()
		{
			return this.private_idId.ToString();
		}

		#region "Accesseurs/Modificateurs"
		/// <summary>
		/// Each setter stores the value and logs it through AjouteHistoriqueModification only when
		/// it differs; assigning the current value records nothing.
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
					AjouteHistoriqueModification("private_idId");
				}
			}
		}

		public int idHor
		{
			get
			{
				return this.private_idHor;
			}
			set
			{
				if (value != this.private_idHor)
				{
					this.private_idHor = value;
					AjouteHistoriqueModification("private_idHor");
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
					AjouteHistoriqueModification("private_idCtt");
				}
			}
		}
		#endregion
	}
}
