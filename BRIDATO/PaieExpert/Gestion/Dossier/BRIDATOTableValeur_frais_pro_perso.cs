/*
 * Table access for VALEUR_FRAIS_PRO_PERSO records, built on the BRIDATOTable base. The Recuperer
 * methods run a base select, by filter records or by a condition string, and then return the
 * loaded records through enregistrements, which sorts them by idId. Key lists become SQL IN
 * conditions made from the column-name constants. Deletes first look the records up, mostly
 * through a second table instance kept on the same connection, then delete them as an array; null
 * or empty input returns true without touching the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRIDATO.SQL;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	internal class BRIDATOTableValeur_frais_pro_perso : BRIDATOTable<BRIDATOEnrValeur_frais_pro_perso>
	{
		/// <summary>
		/// These names must stay equal to the column names in the record's attributes, because they
		/// are written directly into SQL conditions.
		/// </summary>
		private const String VFP_ID = "VFP_ID";
		private const String VFP_CODE = "VFP_CODE";
		private const String VFP_CODE_COLONNE = "VFP_CODE_COLONNE";
		private const String VFP_TYPE_CODE = "VFP_TYPE_CODE";
		private const String VFP_R_VALEUR = "VFP_R_VALEUR";
		private const String REG_ID = "REG_ID";

		/// <summary>
		/// Lookups done before a delete run on this second instance, so their selects run on it
		/// rather than on the table being used by the caller.
		/// </summary>
		private BRIDATOTableValeur_frais_pro_perso tableInterne;

		/// <summary>
		/// A call with only a connection binds to this constructor, since C# prefers the overload
		/// that needs no default value filled in; the internal one is used when barchive is given.
		/// </summary>
		public BRIDATOTableValeur_frais_pro_perso(BRIDATOBddCnx bddcnx)
			: base(bddcnx, false)
		{
		}

		internal BRIDATOTableValeur_frais_pro_perso(BRIDATOBddCnx bddcnx, bool barchive = false)
			: base(bddcnx, barchive)
		{
		}

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrValeur_frais_pro_perso);
		}

		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrValeur_frais_pro_perso[] enregistrements
		{
			get
			{
				// The base records are sorted by idId on every read, so results come back in key
				// order whatever psOrderBy was passed to the select.
				BRIDATOEnrValeur_frais_pro_perso[] enrsLus = base.enregistrements.OrderBy(enr => enr.idId).ToArray();
				return enrsLus;
			}
		}

		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrValeur_frais_pro_perso[] enrsFiltre, String psOrderBy = "", String psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}

		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}

		public BRIDATOEnrValeur_frais_pro_perso[] RecupererTous()
		{
			base.recupAll();
			return enregistrements;
		}

		public BRIDATOEnrValeur_frais_pro_perso[] RecupererParFiltre(params BRIDATOEnrValeur_frais_pro_perso[] enrsFiltre)
		{
			// The cast selects the IEnumerable overload below instead of calling this params
			// overload again.
			return RecupererParFiltre((System.Collections.Generic.IEnumerable<BRIDATOEnrValeur_frais_pro_perso>)enrsFiltre, String.Empty, String.Empty);
		}

		public BRIDATOEnrValeur_frais_pro_perso[] RecupererParFiltre(IEnumerable<BRIDATOEnrValeur_frais_pro_perso> enrsFiltre, String psOrderBy, String psLimit = "")
		{
			// A null or empty filter returns an empty array without running a select.
			if (enrsFiltre == null || !enrsFiltre.Any())
			{
				return Array.Empty<BRIDATOEnrValeur_frais_pro_perso>();
			}
			int iRet = base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			// If no records were loaded, an empty array is returned instead of null.
			return enregistrements ?? Array.Empty<BRIDATOEnrValeur_frais_pro_perso>();
		}

		public BRIDATOEnrValeur_frais_pro_perso[] RecupererParCondition(String condition)
		{
			// The condition goes into the select as it is; unlike the other methods, an empty
			// condition is not handled here.
			int iRet = base.SQLSelectEnregistrements(condition, "", "");
			return enregistrements;
		}

		public BRIDATOEnrValeur_frais_pro_perso[] RecupererParListeCles(IEnumerable<Int32> cles)
		{
			if (cles == null || !cles.Any())
			{
				return Array.Empty<BRIDATOEnrValeur_frais_pro_perso>();
			}
			// Each key is prefixed by a comma and the first comma is dropped later: keys {3, 7}
			// give ",3,7", then "3,7", then "(TABLE.VFP_ID IN (3,7))" with the real table name;
			// the empty check above ensures the string has a comma to drop.
			String listeCles = "";
			foreach (Int32 cle in cles)
			{
				listeCles += "," + cle.ToString();
			}
			return RecupererParCondition("(" + getNomTable() + "." + VFP_ID + " IN (" + listeCles.Substring(1) + "))");
		}

		public BRIDATOEnrValeur_frais_pro_perso[] RecupererParRegles(IEnumerable<Int32> cles)
		{
			if (cles == null || !cles.Any())
			{
				return Array.Empty<BRIDATOEnrValeur_frais_pro_perso>();
			}
			String listeCles = "";
			foreach (Int32 cle in cles)
			{
				listeCles += "," + cle.ToString();
			}
			// Same list building as RecupererParListeCles, on REG_ID instead of the key.
			return RecupererParCondition("(" + getNomTable() + "." + REG_ID + " IN (" + listeCles.Substring(1) + "))");
		}

		public BRIDATOEnrValeur_frais_pro_perso[] RecupererParRegle(Int32 cle)
		{
			return RecupererParRegles(new int[] { cle });
		}

		public bool DeleteEnregistrementsParRegles(IEnumerable<Int32> cles)
		{
			if (cles == null || !cles.Any())
			{
				return true;
			}
			var enrsFiltre = new System.Collections.Generic.List<BRIDATOEnrValeur_frais_pro_perso>(cles.Count());
			foreach (var cle in cles)
			{
				// Setting Int32.MinValue first means the next assignment differs from the stored
				// value for any key except Int32.MinValue, so even key 0, equal to the field's
				// default, goes through the setter's change branch and is recorded.
				var enr = new BRIDATOEnrValeur_frais_pro_perso { idReg = Int32.MinValue };
				enr.idReg = cle;
				enrsFiltre.Add(enr);
			}
			// The lookup runs on the internal table, and only the records it finds are deleted;
			// finding none returns true.
			var enrsLoc = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
			if (enrsLoc.Length == 0)
			{
				return true;
			}
			return DeleteEnregistrements(enrsLoc);
		}

		public bool DeleteEnregistrementsParRegle(Int32 cle)
		{
			return DeleteEnregistrementsParRegles(new int[] { cle });
		}

		private BRIDATOTableValeur_frais_pro_perso GetTableInterne()
		{
			// The internal table is rebuilt when missing or when this table's connection has
			// changed, so lookups always use the current cnx.
			if (tableInterne == null || tableInterne.cnx != cnx)
			{
				tableInterne = new BRIDATOTableValeur_frais_pro_perso(cnx);
			}
			return tableInterne;
		}

		public override bool DeleteEnregistrement(BRIDATOEnrValeur_frais_pro_perso enregistrement)
		{
			if (enregistrement == null)
			{
				return true;
			}
			return DeleteEnregistrements(new BRIDATOEnrValeur_frais_pro_perso[] { enregistrement });
		}

		public override bool DeleteEnregistrement(object clePrimaire)
		{
			// A key with no matching row is treated as already deleted and returns true.
			var enrLoc = GetTableInterne().SelectUnEnregistrement(clePrimaire, null);
			if (enrLoc == null)
			{
				return true;
			}
			return DeleteEnregistrement(enrLoc);
		}
		
		public override bool DeleteEnregistrements(BRIDATOEnrValeur_frais_pro_perso[] enrs)
		{
			if (enrs == null || !enrs.Any())
			{
				return true;
			}
			return base.DeleteEnregistrements(enrs);
		}
		
		public override bool DeleteEnregistrements(String condition)
		{
			// Unlike the other deletes, this lookup runs on this instance, so it replaces the
			// records loaded here.
			BRIDATOEnrValeur_frais_pro_perso[] enrsLoc = RecupererParCondition(condition);
			if (!enrsLoc.Any())
			{
				return true;
			}
			return DeleteEnregistrements(enrsLoc);
		}

		/// <summary>
		/// Each filter record becomes a bracketed condition built by the connection, and
		/// ajouteCondition joins them with OR; with null or no filter records, the condition stays
		/// "" and is passed to SQLCompte as it is.
		/// </summary>
		public int Compter(IEnumerable<BRIDATOEnrValeur_frais_pro_perso> enrsFiltre = null)
		{
			String condition = "";
			if (enrsFiltre != null)
			{
				foreach (BRIDATOEnrValeur_frais_pro_perso enr in enrsFiltre)
				{
					condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
				}
			}
			return SQLCompte(condition);
		}

		public int MaxClePrimaire()
		{
			// Math.Truncate drops the fraction before conversion, because Convert.ToInt32 alone
			// would round: 12.7 gives 12 here, not 13.
			return Convert.ToInt32(Math.Truncate(SQLMaximum(VFP_ID, "")));
		}
	}
}
