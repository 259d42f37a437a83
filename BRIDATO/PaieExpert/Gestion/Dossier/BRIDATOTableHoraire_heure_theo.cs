/*
 * Maps the HORAIRE_HEURE_THEO table, rows that link an HOR_ID to an HTHEO_ID under the key HH_ID,
 * with typed queries and deletes by key or by horaire. Selects run through the base table and fill
 * this instance, and results are read back through enregistrements sorted by idId. Key lists are
 * turned into an IN condition for RecupererParCondition. Deletes by horaire look rows up on a
 * private second instance and then call DeleteEnregistrements, returning true when there is
 * nothing to remove.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	internal class BRIDATOTableHoraire_heure_theo : BRIDATOTable<BRIDATOEnrHoraire_heure_theo>
	{
		//Constantes: liste des noms de rubriques pour Horaire_heure_theo
		private const string HH_ID                          = "HH_ID";
		private const string HOR_ID                         = "HOR_ID";
		private const string HTHEO_ID                       = "HTHEO_ID";

		/// <summary>
		/// Instance kept apart for pre-delete look-ups, so their selects leave this instance's
		/// loaded rows untouched.
		/// </summary>
		private BRIDATOTableHoraire_heure_theo tableInterne;
		
		public BRIDATOTableHoraire_heure_theo(BRIDATOBddCnx bddcnx) : base (bddcnx, false)
		{
		}

		internal BRIDATOTableHoraire_heure_theo(BRIDATOBddCnx bddcnx, bool barchive = false) : base (bddcnx, barchive)
		{
		}

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrHoraire_heure_theo);
		}

		/// <summary>
		/// Each read builds a new array of the loaded rows in ascending idId order.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrHoraire_heure_theo[] enregistrements => base.enregistrements.OrderBy(enr => enr.idId).ToArray();

		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrHoraire_heure_theo[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}

		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}

		public BRIDATOEnrHoraire_heure_theo[] RecupererTous()
		{
			base.recupAll();
			return enregistrements;
		}

	    public BRIDATOEnrHoraire_heure_theo[] RecupererParFiltre(params BRIDATOEnrHoraire_heure_theo[] enrsFiltre)
	    {
	        return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
	    }

	    /// <summary>
	    /// Returns an empty array without querying when the filter is null or empty; otherwise all
	    /// filter records go into one base select.
	    /// </summary>
	    public BRIDATOEnrHoraire_heure_theo[] RecupererParFiltre(IEnumerable<BRIDATOEnrHoraire_heure_theo> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			if (enrsFiltre == null || !enrsFiltre.Any())
				return new BRIDATOEnrHoraire_heure_theo[0];

			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			return enregistrements ?? new BRIDATOEnrHoraire_heure_theo[0];
		}

		public BRIDATOEnrHoraire_heure_theo[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition, "", "");
			return enregistrements;
		}

		public BRIDATOEnrHoraire_heure_theo[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrHoraire_heure_theo[0];

			// A comma goes before every key and Substring(1) removes the first: keys 2 and 5 give
			// "2,5" and the condition (table.HH_ID IN (2,5)).
			string lstr_Cle = "";
			foreach (int key in cles)
			{
				lstr_Cle += "," + key;
			}

			return RecupererParCondition("(" + this.getNomTable() + "." + HH_ID + " IN (" + lstr_Cle.Substring(1) + "))");
		}

		public BRIDATOEnrHoraire_heure_theo[] RecupererParHoraires(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrHoraire_heure_theo[0];

			string lstr_Cle = "";
			foreach (int key in cles)
			{
				lstr_Cle += "," + key;
			}

			return RecupererParCondition("(" + this.getNomTable() + "." + HOR_ID + " IN (" + lstr_Cle.Substring(1) + "))");
		}

		public BRIDATOEnrHoraire_heure_theo[] RecupererParHoraire(int cle)
		{
			return RecupererParHoraires(new [] { cle });
		}

		/// <summary>
		/// Returns true for an empty key list or when no row matches; otherwise returns the base
		/// delete's result.
		/// </summary>
		public bool DeleteEnregistrementsParHoraires(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return true;

			var liste = new List<BRIDATOEnrHoraire_heure_theo>(cles.Count());
			foreach (int key in cles)
			{
				// Setting int.MinValue first makes the idHor setter log the field for every key,
				// including 0, which equals the default and would otherwise record nothing.
				BRIDATOEnrHoraire_heure_theo enr = new BRIDATOEnrHoraire_heure_theo { idHor = int.MinValue };
				enr.idHor = key;
				liste.Add(enr);
			}

			// Looks the rows up on the private instance so this instance's loaded rows are not
			// replaced.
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
		/// Created on first use and rebuilt whenever this table's connection object changes.
		/// </summary>
		private BRIDATOTableHoraire_heure_theo GetTableInterne()
		{
			if (this.tableInterne == null || this.tableInterne.cnx != this.cnx)
				this.tableInterne = new BRIDATOTableHoraire_heure_theo(this.cnx);
			return this.tableInterne;
		}

		public override bool DeleteEnregistrement(BRIDATOEnrHoraire_heure_theo enregistrement)
		{
			if (enregistrement == null)
				return true;

			return DeleteEnregistrements(new [] { enregistrement });
		}

		/// <summary>
		/// A primary key with no matching row returns true without deleting.
		/// </summary>
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			var enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enr == null)
				return true;

			return this.DeleteEnregistrement(enr);
		}

		/// <summary>
		/// Null or empty input returns true and skips the base delete.
		/// </summary>
		public override bool DeleteEnregistrements(params BRIDATOEnrHoraire_heure_theo[] enrs)
		{
			if (enrs == null || !enrs.Any())
				return true;

			return base.DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Matching rows are selected first and deleted as records; no match returns true.
		/// </summary>
		public override bool DeleteEnregistrements(string condition)
		{
			var enrs = RecupererParCondition(condition);
			if (!enrs.Any())
				return true;

			return DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Filter records are combined with OR through outilSQL.ajouteCondition; without any, an
		/// empty condition goes to SQLCompte.
		/// </summary>
		public int Compter(IEnumerable<BRIDATOEnrHoraire_heure_theo> enrsFiltre = null)
		{
			string lstoWhere = "";
			if (enrsFiltre != null)
				foreach (var enr in enrsFiltre)
					lstoWhere = outilSQL.ajouteCondition(lstoWhere, "(" + this.cnx.construitConditionFiltre(shema, enr) + ")", "OR");
			return base.SQLCompte(lstoWhere);
		}

		public int MaxClePrimaire()
		{
			// The maximum HH_ID is truncated toward zero before the cast: 40.0 gives 40.
			return (int)Math.Truncate(this.SQLMaximum(HH_ID, ""));
		}
	}

	/// <summary>
	/// L'enregistrement regroupe les différents horaires théoriques affectés à un horaire
	/// </summary>
	[BRIDATO.SQL.BRIDATOAttributTableBdd("HORAIRE_HEURE_THEO", false, false)]
	public class BRIDATOEnrHoraire_heure_theo : BRIDATOEnr
	{
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("HH_ID", true, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 195, 0)]
		private int private_idId;

		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("HOR_ID", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 195, 0)]
		private int private_idHor;

		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("HTHEO_ID", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 195, 0)]
		private int private_idHtheo;

		#region "Constructeurs"
		public BRIDATOEnrHoraire_heure_theo()
		{
		}
		#endregion

		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableHoraire_heure_theo);
		}

		public override string ToString()
		{
			return this.private_idId.ToString();
		}

		#region "Accesseurs/Modificateurs"
		public int idId
		{
			get
			{
				return this.private_idId;
			}
			// Stores and logs the change only when the value differs from the current one.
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

		public int idHtheo
		{
			get
			{
				return this.private_idHtheo;
			}
			set
			{
				if (value != this.private_idHtheo)
				{
					this.private_idHtheo = value;
					AjouteHistoriqueModification("private_idHtheo");
				}
			}
		}
		#endregion
	}
}
