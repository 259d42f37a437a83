/*
 * Maps the HORAIRE_ETAB link table, whose rows tie an HOR_ID to an ETAB_ID under the key HOE_ID,
 * and wraps queries and deletes on it. Reads go through a base select that fills this instance,
 * then come back through enregistrements ordered by idId. Lists of keys become an IN condition
 * handled by RecupererParCondition. Deleting by establishment or horaire looks the rows up on a
 * private second instance and passes them to DeleteEnregistrements, which returns true when there
 * is nothing to remove.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	internal class BRIDATOTableHoraire_etab : BRIDATOTable<BRIDATOEnrHoraire_etab>
	{
		//Constantes: liste des noms de rubriques pour Horaire_etab
		private const string HOE_ID                         = "HOE_ID";
		private const string HOR_ID                         = "HOR_ID";
		private const string ETAB_ID                        = "ETAB_ID";

		/// <summary>
		/// Separate instance for the look-ups done before deletes, so their selects do not
		/// overwrite the rows this instance holds.
		/// </summary>
		private BRIDATOTableHoraire_etab tableInterne;
		
		/// <summary>
		/// A call with only a connection binds here, not to the internal overload, because C#
		/// prefers the candidate needing no default argument; both pass archive as false.
		/// </summary>
		public BRIDATOTableHoraire_etab(BRIDATOBddCnx bddcnx) : base (bddcnx, false)
		{
		}

		internal BRIDATOTableHoraire_etab(BRIDATOBddCnx bddcnx, bool barchive = false) : base (bddcnx, barchive)
		{
		}

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrHoraire_etab);
		}

		/// <summary>
		/// Returns a fresh array of the loaded rows sorted by idId ascending on each read.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrHoraire_etab[] enregistrements => base.enregistrements.OrderBy(enr => enr.idId).ToArray();

		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrHoraire_etab[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}

		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}

		public BRIDATOEnrHoraire_etab[] RecupererTous()
		{
			base.recupAll();
			return enregistrements;
		}

	    public BRIDATOEnrHoraire_etab[] RecupererParFiltre(params BRIDATOEnrHoraire_etab[] enrsFiltre)
	    {
	        return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
	    }

	    /// <summary>
	    /// An empty or null filter gives an empty array and no query; otherwise every filter record
	    /// goes into one base select with the given order and limit.
	    /// </summary>
	    public BRIDATOEnrHoraire_etab[] RecupererParFiltre(IEnumerable<BRIDATOEnrHoraire_etab> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			if (enrsFiltre == null || !enrsFiltre.Any())
				return new BRIDATOEnrHoraire_etab[0];

			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			return enregistrements ?? new BRIDATOEnrHoraire_etab[0];
		}

		public BRIDATOEnrHoraire_etab[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition, "", "");
			return enregistrements;
		}

		public BRIDATOEnrHoraire_etab[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrHoraire_etab[0];

			// The loop puts a comma before each key and Substring(1) removes the first: keys 3, 7
			// and 8 give "3,7,8" and the condition (table.HOE_ID IN (3,7,8)).
			string lstr_Cle = "";
			foreach (int key in cles)
			{
				lstr_Cle += "," + key;
			}

			return RecupererParCondition("(" + this.getNomTable() + "." + HOE_ID + " IN (" + lstr_Cle.Substring(1) + "))");
		}

		public BRIDATOEnrHoraire_etab[] RecupererParEtablissements(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrHoraire_etab[0];

			string lstr_Cle = "";
			foreach (int key in cles)
			{
				lstr_Cle += "," + key;
			}

			return RecupererParCondition("(" + this.getNomTable() + "." + ETAB_ID + " IN (" + lstr_Cle.Substring(1) + "))");
		}

		public BRIDATOEnrHoraire_etab[] RecupererParEtablissement(int cle)
		{
			return RecupererParEtablissements(new [] { cle });
		}

		public BRIDATOEnrHoraire_etab[] RecupererParHoraires(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrHoraire_etab[0];

			string lstr_Cle = "";
			foreach (int key in cles)
			{
				lstr_Cle += "," + key;
			}

			return RecupererParCondition("(" + this.getNomTable() + "." + HOR_ID + " IN (" + lstr_Cle.Substring(1) + "))");
		}

		public BRIDATOEnrHoraire_etab[] RecupererParHoraire(int cle)
		{
			return RecupererParHoraires(new [] { cle });
		}

		/// <summary>
		/// True means nothing was left to delete: empty key list, no matching row, or the base
		/// delete's own result.
		/// </summary>
		public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return true;

			var liste = new List<BRIDATOEnrHoraire_etab>(cles.Count());
			foreach (int key in cles)
			{
				// Assigning int.MinValue before the key ensures the setter records idEtab even
				// when the key is 0, the field's default.
				BRIDATOEnrHoraire_etab enr = new BRIDATOEnrHoraire_etab { idEtab = int.MinValue };
				enr.idEtab = key;
				liste.Add(enr);
			}

			// The look-up runs on the private instance, leaving this table's loaded rows as they
			// were.
			var enrs = GetTableInterne().RecupererParFiltre(liste.ToArray());
			if (enrs.Length == 0)
				return true;

			return DeleteEnregistrements(enrs);
		}

		public bool DeleteEnregistrementsParEtablissement(int cle)
		{
			return DeleteEnregistrementsParEtablissements(new [] { cle });
		}

		public bool DeleteEnregistrementsParHoraires(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return true;

			var liste = new List<BRIDATOEnrHoraire_etab>(cles.Count());
			foreach (int key in cles)
			{
				BRIDATOEnrHoraire_etab enr = new BRIDATOEnrHoraire_etab { idHor = int.MinValue };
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
		/// Builds the private instance lazily and replaces it when this table's connection object
		/// is no longer the one it holds.
		/// </summary>
		private BRIDATOTableHoraire_etab GetTableInterne()
		{
			if (this.tableInterne == null || this.tableInterne.cnx != this.cnx)
				this.tableInterne = new BRIDATOTableHoraire_etab(this.cnx);
			return this.tableInterne;
		}

		public override bool DeleteEnregistrement(BRIDATOEnrHoraire_etab enregistrement)
		{
			if (enregistrement == null)
				return true;

			return DeleteEnregistrements(new [] { enregistrement });
		}

		/// <summary>
		/// Fetches the row by primary key on the private instance; when none exists the call
		/// returns true.
		/// </summary>
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			var enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enr == null)
				return true;

			return this.DeleteEnregistrement(enr);
		}

		/// <summary>
		/// Skips the base delete for null or empty input and reports success.
		/// </summary>
		public override bool DeleteEnregistrements(params BRIDATOEnrHoraire_etab[] enrs)
		{
			if (enrs == null || !enrs.Any())
				return true;

			return base.DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Turns the condition into records first, then deletes those records; an empty result
		/// returns true.
		/// </summary>
		public override bool DeleteEnregistrements(string condition)
		{
			var enrs = RecupererParCondition(condition);
			if (!enrs.Any())
				return true;

			return DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Each filter record adds its condition, joined with OR; null or empty filters leave an
		/// empty condition for SQLCompte.
		/// </summary>
		public int Compter(IEnumerable<BRIDATOEnrHoraire_etab> enrsFiltre = null)
		{
			string lstoWhere = "";
			if (enrsFiltre != null)
				foreach (var enr in enrsFiltre)
					lstoWhere = outilSQL.ajouteCondition(lstoWhere, "(" + this.cnx.construitConditionFiltre(shema, enr) + ")", "OR");
			return base.SQLCompte(lstoWhere);
		}

		/// <summary>
		/// The maximum HOE_ID is truncated toward zero and cast to int: 25.0 gives 25.
		/// </summary>
		public int MaxClePrimaire()
		{
			return (int)Math.Truncate(this.SQLMaximum(HOE_ID, ""));
		}
	}

	/// <summary>
	/// table de liaison: HORAIRE_ETAB
	/// </summary>
	[BRIDATO.SQL.BRIDATOAttributTableBdd("HORAIRE_ETAB", false, false)]
	public class BRIDATOEnrHoraire_etab : BRIDATOEnr
	{
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("HOE_ID", true, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 195, 0)]
		private int private_idId;

		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("HOR_ID", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 195, 0)]
		private int private_idHor;

		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_ID", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 195, 0)]
		private int private_idEtab;

		#region "Constructeurs"
		public BRIDATOEnrHoraire_etab()
		{
		}
		#endregion

		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableHoraire_etab);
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
			// The modification is logged only when the new value differs from the stored one.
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
					AjouteHistoriqueModification("private_idEtab");
				}
			}
		}
		#endregion
	}
}
