/*
 * Reads and deletes rows of HEURE_REPOS_ADDITIONNEL, each tying a number of hours and a period of
 * at most six characters to a contract id. Every Recuperer method runs a base select that fills
 * this instance's record set, then returns that set copied and sorted by idId. Deletes by contract
 * or by key first look the rows up through a second, cached instance of the same table. They then
 * pass the records they found to the array delete, which returns true at once when there is
 * nothing to remove.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	internal class BRIDATOTableHeure_repos_additionnel : BRIDATOTable<BRIDATOEnrHeure_repos_additionnel>
	{
		private const string HRA_ID = "HRA_ID";
		private const string CTT_ID = "CTT_ID";
		private const string HRA_PERIODE = "HRA_PERIODE";
		private const string HRA_R_NB_HEURES = "HRA_R_NB_HEURES";

		/// <summary>
		/// Second instance used only for the lookups that precede deletes, so those selects do not
		/// replace the records loaded in this one; built on demand by GetTableInterne.
		/// </summary>
		private BRIDATOTableHeure_repos_additionnel tableInterne;

		public BRIDATOTableHeure_repos_additionnel(BRIDATOBddCnx bddcnx)
			: base(bddcnx, false) { }
		internal BRIDATOTableHeure_repos_additionnel(BRIDATOBddCnx bddcnx, bool barchive = false)
			: base(bddcnx, barchive) { }

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrHeure_repos_additionnel);
		}

		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrHeure_repos_additionnel[] enregistrements => base.enregistrements.OrderBy(enr => enr.idId).ToArray();

		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrHeure_repos_additionnel[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}

		[Obsolete("Utiliser la méthode RecupererTous")]
		new public void recupAll()
		{
			base.recupAll();
		}

		public BRIDATOEnrHeure_repos_additionnel[] RecupererTous()
		{
			base.recupAll();
			return enregistrements;
		}

		public BRIDATOEnrHeure_repos_additionnel[] RecupererParFiltre(params BRIDATOEnrHeure_repos_additionnel[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}

		public BRIDATOEnrHeure_repos_additionnel[] RecupererParFiltre(IEnumerable<BRIDATOEnrHeure_repos_additionnel> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// A null or empty filter returns an empty array without running any select.
			if (enrsFiltre == null || !enrsFiltre.Any())
				return new BRIDATOEnrHeure_repos_additionnel[0];

			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			return enregistrements ?? new BRIDATOEnrHeure_repos_additionnel[0];
		}

		public BRIDATOEnrHeure_repos_additionnel[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition, "", "");
			return enregistrements;
		}

		public BRIDATOEnrHeure_repos_additionnel[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrHeure_repos_additionnel[0];

			// Builds a comma list from the keys and drops the leading comma: for keys 3 and 7 the
			// text ",3,7" becomes "3,7", and the condition reads "(<table>.HRA_ID IN (3,7))", with
			// the table name taken from getNomTable.
			string condCles = "";
			foreach (int cle in cles)
			{
				condCles += "," + cle.ToString();
			}
			return RecupererParCondition("("+getNomTable() + ".HRA_ID IN ("+condCles.Substring(1) + "))");
		}

		public BRIDATOEnrHeure_repos_additionnel[] RecupererParContrats(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrHeure_repos_additionnel[0];

			// Same list building as RecupererParListeCles, applied to CTT_ID.
			string condCles = "";
			foreach (int cle in cles)
			{
				condCles += "," + cle.ToString();
			}
			return RecupererParCondition("(" + getNomTable() + ".CTT_ID IN (" + condCles.Substring(1) + "))");
		}

		public BRIDATOEnrHeure_repos_additionnel[] RecupererParContrat(int cle)
		{
			return RecupererParContrats(new[] { cle });
		}

		public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return true;

			List<BRIDATOEnrHeure_repos_additionnel> filtres = new List<BRIDATOEnrHeure_repos_additionnel>(cles.Count());
			foreach (int cle in cles)
			{
				// Setting int.MinValue first makes the setter log idCtt as modified even when cle
				// is 0; assigning 0 straight onto the default 0 would be skipped by the setter's
				// equality check.
				BRIDATOEnrHeure_repos_additionnel filtre = new BRIDATOEnrHeure_repos_additionnel { idCtt = int.MinValue };
				filtre.idCtt = cle;
				filtres.Add(filtre);
			}
			// One filter record per contract. The lookup runs on the internal instance, and
			// finding no rows counts as success.
			BRIDATOEnrHeure_repos_additionnel[] enrs = GetTableInterne().RecupererParFiltre(filtres.ToArray());
			if (enrs.Length == 0)
				return true;
			else
				return DeleteEnregistrements(enrs);
		}
		public bool DeleteEnregistrementsParContrat(int cle)
		{
			return DeleteEnregistrementsParContrats(new[] { cle });
		}

		private BRIDATOTableHeure_repos_additionnel GetTableInterne()
		{
			// Recreated whenever this table has switched to another connection, so lookups never
			// go through the previous one.
			if (tableInterne == null || tableInterne.cnx != cnx)
			{
				tableInterne = new BRIDATOTableHeure_repos_additionnel(cnx);
			}
			return tableInterne;
		}

		override public bool DeleteEnregistrement(BRIDATOEnrHeure_repos_additionnel enregistrement)
		{
			if (enregistrement == null)
				return true;
			return DeleteEnregistrements(new[] { enregistrement });
		}

		override public bool DeleteEnregistrement(object clePrimaire)
		{
			// Looks the row up by key first; a missing row is treated as already deleted and
			// returns true.
			BRIDATOEnrHeure_repos_additionnel enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enr == null)
				return true;
			return DeleteEnregistrement(enr);
		}

		override public bool DeleteEnregistrements(BRIDATOEnrHeure_repos_additionnel[] enrs)
		{
			if (enrs == null || !enrs.Any())
				return true;

			return base.DeleteEnregistrements(enrs);
		}

		override public bool DeleteEnregistrements(string condition)
		{
			// Selects the matching rows and deletes them as records, so a condition delete goes
			// through the same array overload as every other delete.
			BRIDATOEnrHeure_repos_additionnel[] enrs = RecupererParCondition(condition);
			if (!enrs.Any())
				return true;
			return DeleteEnregistrements(enrs);
		}

		public int Compter(IEnumerable<BRIDATOEnrHeure_repos_additionnel> enrsFiltre = null)
		{
			string cond = "";
			// Each filter record becomes one bracketed condition, and the conditions are joined by
			// OR. With a null or empty list the condition stays empty, and SQLCompte receives "".
			if (enrsFiltre != null)
				foreach (BRIDATOEnrHeure_repos_additionnel enr in enrsFiltre)
					cond = this.outilSQL.ajouteCondition(cond, "(" + this.cnx.construitConditionFiltre(shema, enr) + ")", "OR");
			return base.SQLCompte(cond);
		}

		public int MaxClePrimaire()
		{
			// Truncate drops any fractional part of the maximum before the cast to int.
			return (int)Math.Truncate(SQLMaximum(HRA_ID));
		}
	}

	[BRIDATOAttributTableBdd("HEURE_REPOS_ADDITIONNEL", false, false)]
	public class BRIDATOEnrHeure_repos_additionnel : BRIDATOEnr
	{
		[BRIDATOAttributRubriqueBdd("HRA_ID", true, estNull: BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, bInitialisable: true, bModifiable: false, iLngMax: 140)] private int private_idId = 0;
		[BRIDATOAttributRubriqueBdd("CTT_ID", false, estNull: BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, bInitialisable: true, bModifiable: false, iLngMax: 140)] private int private_idCtt = 0;
		[BRIDATOAttributRubriqueBdd("HRA_R_NB_HEURES", false, estNull: BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, bInitialisable: true, bModifiable: false, iLngMax: 140)] private double private_rNbHeures = 0;
		[BRIDATOAttributRubriqueBdd("HRA_PERIODE", false, estNull: BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, bInitialisable: true, bModifiable: false, iLngMax: 140, iLngFixe: 6)] private string private_sPeriode = "";

		public BRIDATOEnrHeure_repos_additionnel()
		{
		}

		override public Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableHeure_repos_additionnel);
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

		public string sPeriode
		{
			get
			{
				return this.private_sPeriode;
			}
			set
			{
				// Null becomes "", and a value longer than six characters keeps only its first
				// six, matching iLngFixe: 6; for "ABCDEFGH" the stored value is "ABCDEF".
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != this.private_sPeriode)
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 6)
						value = value.Substring(0, 6);
					private_sPeriode = value;
					this.AjouteHistoriqueModification("private_sPeriode");

				}
			}
		}


		public double rNbHeures
		{
			get
			{
				return this.private_rNbHeures;
			}
			set
			{
				// Only a real change is stored and logged in the modification history.
				if (value != this.private_rNbHeures)
				{
					private_rNbHeures = value;
					this.AjouteHistoriqueModification("private_rNbHeures");
				}
			}
		}
		#endregion
	}
}
