/*
 * Gives typed access to the payslip rubric table on top of the generic BRIDATOTable base. Each
 * Recuperer* method runs a select on this instance and then reads the loaded rows back through the
 * enregistrements property, sorted by idId. The delete overloads resolve keys and conditions to
 * records and end in the base array delete, with no detail cleanup of their own. Null or empty
 * input returns an empty array or true without querying, and key lookups for deletes use a
 * separate internal instance on the same connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	/// <summary>classe gérant les fonctions standard au niveau d'une Rubrique de bulletin
	/// </summary>
	internal class BRIDATOTableRubrique : BRIDATOTable<BRIDATOEnrRubrique>
	{
		/// <summary>
		/// Column names of the rubric table; RUB_ID is the primary key, used by MaxClePrimaire and
		/// in the IN condition of RecupererParListeCles.
		/// </summary>
		private const string RUB_ID = "RUB_ID";
		private const string RUB_LIB = "RUB_LIB";
		private const string RUB_B_IMPRIMER = "RUB_B_IMPRIMER";
		private const string RUB_MEMO_NOTE = "RUB_MEMO_NOTE";
		private const string RUB_SAI_TYPE = "RUB_SAI_TYPE";
		private const string RUB_B_SAI_BASE_SAL = "RUB_B_SAI_BASE_SAL";
		private const string RUB_B_SAI_TAUX_SAL = "RUB_B_SAI_TAUX_SAL";
		private const string RUB_B_SAI_MT_SAL = "RUB_B_SAI_MT_SAL";
		private const string RUB_B_SAI_BASE_PAT = "RUB_B_SAI_BASE_PAT";
		private const string RUB_B_SAI_TAUX_PAT = "RUB_B_SAI_TAUX_PAT";
		private const string RUB_B_SAI_MT_PAT = "RUB_B_SAI_MT_PAT";
		private const string RUB_METIER = "RUB_METIER";
		private const string RUB_B_ACT = "RUB_B_ACT";
		private const string RUB_I_CONTEXTE = "RUB_I_CONTEXTE";
		private const string RUB_TYPE_CHARGE = "RUB_TYPE_CHARGE";
		private const string RUB_MEMO_MOTS_CLES = "RUB_MEMO_MOTS_CLES";
		private const string RUB_B_TROUVER_BRUT = "RUB_B_TROUVER_BRUT";
		private const string RUB_B_IMPRIMER_GRAS = "RUB_B_IMPRIMER_GRAS";
		private const string RUB_B_NON_PERSO = "RUB_B_NON_PERSO";
		private const string RUB_LIB_BASE_SAL = "RUB_LIB_BASE_SAL";
		private const string RUB_LIB_TAUX_SAL = "RUB_LIB_TAUX_SAL";
		private const string RUB_LIB_MT_SAL = "RUB_LIB_MT_SAL";
		private const string RUB_LIB_BASE_PAT = "RUB_LIB_BASE_PAT";
		private const string RUB_LIB_TAUX_PAT = "RUB_LIB_TAUX_PAT";
		private const string RUB_LIB_MT_PAT = "RUB_LIB_MT_PAT";
		private const string RUB_MEMO_FORMULE = "RUB_MEMO_FORMULE";
		private const string RUB_B_NON_SELECT = "RUB_B_NON_SELECT";
		private const string RUB_MEMO_LISTE_BASE_SAL = "RUB_MEMO_LISTE_BASE_SAL";
		private const string RUB_MEMO_LISTE_TAUX_SAL = "RUB_MEMO_LISTE_TAUX_SAL";
		private const string RUB_MEMO_LISTE_MT_SAL = "RUB_MEMO_LISTE_MT_SAL";
		private const string RUB_MEMO_LISTE_BASE_PAT = "RUB_MEMO_LISTE_BASE_PAT";
		private const string RUB_MEMO_LISTE_TAUX_PAT = "RUB_MEMO_LISTE_TAUX_PAT";
		private const string RUB_MEMO_LISTE_MT_PAT = "RUB_MEMO_LISTE_MT_PAT";
		private const string RUB_B_BASE_SAL_RUB_SELECT = "RUB_B_BASE_SAL_RUB_SELECT";
		private const string RUB_B_TAUX_SAL_RUB_SELECT = "RUB_B_TAUX_SAL_RUB_SELECT";
		private const string RUB_LIB_LONG = "RUB_LIB_LONG";

		/// <summary>
		/// Hides the base collection with a copy sorted by idId in ascending order, rebuilt as a
		/// new array on every read.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrRubrique[] enregistrements
		{
			get
			{
				return (from enr in base.enregistrements
						orderby enr.idId
						select enr).ToArray();
			}
		}

		/// <summary>
		/// Passes the filter records, ORDER BY and LIMIT text straight to the base select;
		/// RecupererParFiltre adds the guard against empty input.
		/// </summary>
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrRubrique[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}

		[Obsolete("Utiliser la méthode RecupererTous")]
		public void recupAll()
		{
			base.recupAll();
		}
		
		/// <summary>
		/// Loads every rubric into this instance, then returns them sorted by idId.
		/// </summary>
		public BRIDATOEnrRubrique[] RecupererTous()
		{
			base.recupAll();
			return this.enregistrements;

		}

		public BRIDATOEnrRubrique[] RecupererParFiltre(params BRIDATOEnrRubrique[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}
		
		/// <summary>
		/// Null or empty filters return an empty array before any select is run.
		/// </summary>
		public BRIDATOEnrRubrique[] RecupererParFiltre(IEnumerable<BRIDATOEnrRubrique> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			if (enrsFiltre == null || !enrsFiltre.Any())
			{
				return new BRIDATOEnrRubrique[] { };
			}

			SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			
			return this.enregistrements ?? new BRIDATOEnrRubrique[] { };
		}

		public BRIDATOEnrRubrique[] RecupererParCondition(string condition)
		{
			SQLSelectEnregistrements(condition);
			return this.enregistrements;
		}
		
		/// <summary>
		/// For keys 10 and 11 the loop gives ",10,11", Substring(1) drops the leading comma, and
		/// the condition becomes "(&lt;table&gt;.RUB_ID IN (10,11))". The early return keeps
		/// Substring(1) from running on an empty string.
		/// </summary>
		public BRIDATOEnrRubrique[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
			{
				return new BRIDATOEnrRubrique[] { };
			}

			string strClePrimaire = "";
			foreach (int id in cles)
			{
				strClePrimaire += "," + id.ToString();
			}

			return RecupererParCondition(@"(" + this.getNomTable() + ".RUB_ID IN (" + strClePrimaire.Substring(1) + @"))");
		}

		// Une instance de cette classe pour toutes les opérations internes (suppressions, etc...), différent de this si des données ont été récupérées
		private BRIDATOTableRubrique tableInterne;
		/// <summary>
		/// Creates the internal instance again if it does not exist yet or if this instance's cnx
		/// has changed since it was made.
		/// </summary>
		private BRIDATOTableRubrique GetTableInterne()
		{
			if (tableInterne == null || tableInterne.cnx != cnx)
			{
				tableInterne = new BRIDATOTableRubrique(cnx);
			}
			return tableInterne;
		}

		/// <summary>
		/// A null record returns true; any other record goes through the array overload.
		/// </summary>
		public override bool DeleteEnregistrement(BRIDATOEnrRubrique enregistrement)
		{
			if (enregistrement == null)
			{
				return true;
			}
			return DeleteEnregistrements(new BRIDATOEnrRubrique[] { enregistrement });
		}

		/// <summary>
		/// Looks the rubric up by key on the internal instance; a key with no matching row returns
		/// true.
		/// </summary>
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			BRIDATOEnrRubrique enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enr == null)
			{
				return true;
			}
			return DeleteEnregistrement(enr);
		}

		/// <summary>
		/// Null or empty arrays return true without calling the base delete.
		/// </summary>
		public override bool DeleteEnregistrements(BRIDATOEnrRubrique[] enrs)
		{
			if (enrs == null || !enrs.Any())
			{
				return true;
			}
			return base.DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Selects the matching rubrics on this instance and deletes them as records; a condition
		/// that matches nothing returns true.
		/// </summary>
		public override bool DeleteEnregistrements(string condition)
		{
			BRIDATOEnrRubrique[] tblEnrs = RecupererParCondition(condition);
			if (!tblEnrs.Any())
			{
				return true;
			}
			return DeleteEnregistrements(tblEnrs);
		}

		/// <summary>
		/// Wraps each filter record's condition in parentheses and joins it to the others with OR;
		/// with null or no filters the condition stays empty when passed to SQLCompte.
		/// </summary>
		public int Compter(IEnumerable<BRIDATOEnrRubrique> enrsFiltre = null)
		{
			string strCondition = "";
			if (enrsFiltre != null)
			{
				foreach (BRIDATOEnrRubrique enrFiltre in enrsFiltre)
				{
					strCondition = outilSQL.ajouteCondition(strCondition, "(" + cnx.construitConditionFiltre(shema, enrFiltre) + ")", "OR");
				}
			}
			return SQLCompte(strCondition);
		}

		/// <summary>
		/// Truncates the RUB_ID maximum toward zero before the int cast, so 42.0 gives 42.
		/// </summary>
		public int MaxClePrimaire()
		{
			return (int)(Math.Truncate(SQLMaximum(RUB_ID)));
		}
		public BRIDATOTableRubrique(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
		
		/// <summary>
		/// A call with only a connection binds to the public constructor, because C# prefers the
		/// overload that has no optional parameter; this one passes the archive flag to the base.
		/// </summary>
		internal BRIDATOTableRubrique(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
		
		/// <summary>
		/// Tells the base which record type to build for each row of this table.
		/// </summary>
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrRubrique);
		}

	//FIN CLASSE BRIDATOTableRubrique
	}
}
