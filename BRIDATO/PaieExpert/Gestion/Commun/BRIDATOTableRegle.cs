/*
 * Gives typed access to the variation rule table on top of the generic BRIDATOTable base, with
 * retrieval methods that return rows sorted by idId. Every delete path passes through
 * DeleteEnregistrements(array), which first clears the four linked detail tables for the rules'
 * ids and only then deletes the rule rows. The single-record, by-key and by-condition deletes
 * resolve their targets to records and forward them there, so detail cleanup applies to all of
 * them. Null or empty input returns an empty array or true without querying.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	/// <summary>classe gérant les fonctions standard au niveau d'un Règle de variation
	/// </summary>
	internal class BRIDATOTableRegle : BRIDATOTable<BRIDATOEnrRegle>
	{

		/// <summary>
		/// Column names of the rule table; REG_ID is the primary key, used by MaxClePrimaire and in
		/// the IN condition of RecupererParListeCles.
		/// </summary>
		private const string REG_ID = "REG_ID";
		private const string REG_LIBELLE = "REG_LIBELLE";
		private const string REG_I_FAMILLE = "REG_I_FAMILLE";
		private const string REG_I_TYPE = "REG_I_TYPE";
		private const string REG_DATE_DEB = "REG_DATE_DEB";
		private const string REG_DATE_FIN = "REG_DATE_FIN";
		private const string REG_B_SOUMIS_COT = "REG_B_SOUMIS_COT";
		private const string REG_I_MODE_CALCUL = "REG_I_MODE_CALCUL";
		private const string REG_B_PRORATA_ES = "REG_B_PRORATA_ES";
		private const string REG_B_PRORATA_ABS = "REG_B_PRORATA_ABS";
		private const string REG_B_PRORATA_TPS_PART = "REG_B_PRORATA_TPS_PART";
		private const string REG_LIB_BUL = "REG_LIB_BUL";
		private const string REG_B_DEPART_SAL = "REG_B_DEPART_SAL";
		private const string REG_B_BASCULE_CP = "REG_B_BASCULE_CP";
		private const string REG_B_JANVIER = "REG_B_JANVIER";
		private const string REG_B_FEVRIER = "REG_B_FEVRIER";
		private const string REG_B_MARS = "REG_B_MARS";
		private const string REG_B_AVRIL = "REG_B_AVRIL";
		private const string REG_B_MAI = "REG_B_MAI";
		private const string REG_B_JUIN = "REG_B_JUIN";
		private const string REG_B_JUILLET = "REG_B_JUILLET";
		private const string REG_B_AOUT = "REG_B_AOUT";
		private const string REG_B_SEPTEMBRE = "REG_B_SEPTEMBRE";
		private const string REG_B_OCTOBRE = "REG_B_OCTOBRE";
		private const string REG_B_NOVEMBRE = "REG_B_NOVEMBRE";
		private const string REG_B_DECEMBRE = "REG_B_DECEMBRE";
		private const string REG_ID_LIEN = "REG_ID_LIEN";
		private const string REG_I_ARRONDI = "REG_I_ARRONDI";
		private const string REG_MEMO_COMMENTAIRE = "REG_MEMO_COMMENTAIRE";
		private const string REG_I_ANC_ID = "REG_I_ANC_ID";
		private const string REG_I_CODE = "REG_I_CODE";
		private const string ORG_ID = "ORG_ID";
		private const string REG_B_DANS_CALCUL_HS = "REG_B_DANS_CALCUL_HS";
		private const string REG_I_CHOIX_1 = "REG_I_CHOIX_1";
		private const string REG_I_CHOIX_2 = "REG_I_CHOIX_2";
		private const string REG_B_PROV_CP = "REG_B_PROV_CP";
		private const string REG_I_APPRECIATION = "REG_I_APPRECIATION";
		private const string REG_I_MODE_CALCUL_PRORATA = "REG_I_MODE_CALCUL_PRORATA";
		private const string REG_ID_LEGAL = "REG_ID_LEGAL";
		private const string REG_I_ACTIVE_DEFAUT = "REG_I_ACTIVE_DEFAUT";
		private const string REG_MEMO_DESCRIPTION_IPAIE = "REG_MEMO_DESCRIPTION_IPAIE";
		private const string REG_B_MAINTIEN = "REG_B_MAINTIEN";
		private const string REG_I_DANS_CALCUL_HS = "REG_I_DANS_CALCUL_HS";
		private const string REG_I_PROV_CP = "REG_I_PROV_CP";
		private const string REG_I_MAINTIEN = "REG_I_MAINTIEN";
		private const string REG_I_SOUMIS_COT = "REG_I_SOUMIS_COT";

		/// <summary>
		/// Hides the base collection with a copy sorted by idId in ascending order, rebuilt as a
		/// new array on every read.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrRegle[] enregistrements
		{
			get
			{
				return (from enr in base.enregistrements
						orderby enr.idId
						select enr).ToArray();
			}
		}

		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrRegle[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}

		[Obsolete("Utiliser la méthode RecupererTous")]
		public void recupAll()
		{
			base.recupAll();
		}
		
		/// <summary>
		/// Loads every rule into this instance, then returns them sorted by idId.
		/// </summary>
		public BRIDATOEnrRegle[] RecupererTous()
		{
			base.recupAll();
			return this.enregistrements;

		}

		public BRIDATOEnrRegle[] RecupererParFiltre(params BRIDATOEnrRegle[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}
		
		/// <summary>
		/// Null or empty filters return an empty array before any select is run.
		/// </summary>
		public BRIDATOEnrRegle[] RecupererParFiltre(IEnumerable<BRIDATOEnrRegle> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			if (enrsFiltre == null || !enrsFiltre.Any())
			{
				return new BRIDATOEnrRegle[] { };
			}

			SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			
			return this.enregistrements ?? new BRIDATOEnrRegle[] { };
		}

		public BRIDATOEnrRegle[] RecupererParCondition(string condition)
		{
			SQLSelectEnregistrements(condition);
			return this.enregistrements;
		}
		
		/// <summary>
		/// For keys 2, 4 and 8 the loop gives ",2,4,8", Substring(1) drops the leading comma, and
		/// the condition becomes "(&lt;table&gt;.REG_ID IN (2,4,8))". The early return keeps
		/// Substring(1) from running on an empty string.
		/// </summary>
		public BRIDATOEnrRegle[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
			{
				return new BRIDATOEnrRegle[] { };
			}
			
			string strClePrimaire = "";
			foreach (int id in cles)
			{
				strClePrimaire += "," + id.ToString();
			}
			
			return RecupererParCondition(@"(" + this.getNomTable() + ".REG_ID IN (" + strClePrimaire.Substring(1) + @"))");
		}

		/// <summary>
		/// Removes the detail rows tied to the given rules: conditions, convention column links,
		/// calculation elements and API links, each keyed by rule id.
		/// </summary>
		private void SupprimerDansTablesDetails(BRIDATOEnrRegle[] enrs)
		{
			// Select is deferred, so each of the four delete calls enumerates the enrs array again
			// to get the ids.
			IEnumerable<int> tblRegIds = enrs.Select(e => e.idId);
			// Each detail table is opened on this instance's connection, so its deletes run on the
			// same cnx as the rule delete.
			BRIDATOTableCondition_regle tblCondVar_R = new BRIDATOTableCondition_regle(cnx);
			BRIDATOTableConv_col_regle tblConvColReg = new BRIDATOTableConv_col_regle(cnx);
			BRIDATOTableElt_regle_calcul tblEltVarCal = new BRIDATOTableElt_regle_calcul(cnx);
			BRIDATOTableRegle_api_el tblRegAPI = new BRIDATOTableRegle_api_el(cnx);

			tblCondVar_R.DeleteEnregistrementsParRegles(tblRegIds);
			tblConvColReg.DeleteEnregistrementsParRegles(tblRegIds);
			tblEltVarCal.DeleteEnregistrementsParRegles(tblRegIds);
			tblRegAPI.DeleteEnregistrementsParRegles(tblRegIds);
		}

		// Une instance de cette classe pour toutes les opérations internes (suppressions, etc...), différent de this si des données ont été récupérées
		private BRIDATOTableRegle tableInterne;
		/// <summary>
		/// Creates the internal instance again if it does not exist yet or if this instance's cnx
		/// has changed since it was made.
		/// </summary>
		private BRIDATOTableRegle GetTableInterne()
		{
			if (tableInterne == null || tableInterne.cnx != cnx)
			{
				tableInterne = new BRIDATOTableRegle(cnx);
			}
			return tableInterne;
		}

		/// <summary>
		/// Forwards to the array overload so the detail tables are cleared as well; a null record
		/// returns true.
		/// </summary>
		public override bool DeleteEnregistrement(BRIDATOEnrRegle enregistrement)
		{
			if (enregistrement == null)
			{
				return true;
			}
			return DeleteEnregistrements(new BRIDATOEnrRegle[] { enregistrement });
		}

		/// <summary>
		/// Looks the rule up by key on the internal instance; a key with no matching row returns
		/// true and nothing is deleted.
		/// </summary>
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			BRIDATOEnrRegle enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enr == null)
			{
				return true;
			}
			return DeleteEnregistrement(enr);
		}

		public override bool DeleteEnregistrements(BRIDATOEnrRegle[] enrs)
		{
			if (enrs == null || !enrs.Any())
			{
				return true;
			}
			// Detail rows are removed before the rule rows; if this call were moved after the base
			// delete, detail rows would be left pointing at rules that no longer exist.
			SupprimerDansTablesDetails(enrs);
			return base.DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Resolves the condition to rule records first, so the detail cleanup in the array
		/// overload also runs for deletes by condition.
		/// </summary>
		public override bool DeleteEnregistrements(string condition)
		{
			BRIDATOEnrRegle[] tblEnrs = RecupererParCondition(condition);
			if (!tblEnrs.Any())
			{
				return true;
			}
			return DeleteEnregistrements(tblEnrs);
		}

		/// <summary>
		/// Joins each filter record's parenthesised condition with OR; with null or no filters an
		/// empty condition goes to SQLCompte.
		/// </summary>
		public int Compter(IEnumerable<BRIDATOEnrRegle> enrsFiltre = null)
		{
			string strCondition = "";
			if (enrsFiltre != null)
			{
				foreach (BRIDATOEnrRegle enrFiltre in enrsFiltre)
				{
					strCondition = outilSQL.ajouteCondition(strCondition, "(" + cnx.construitConditionFiltre(shema, enrFiltre) + ")", "OR");
				}
			}
			return SQLCompte(strCondition);
		}

		/// <summary>
		/// Truncates the REG_ID maximum toward zero before the int cast, so 17.0 gives 17.
		/// </summary>
		public int MaxClePrimaire()
		{
			return (int)(Math.Truncate(SQLMaximum(REG_ID)));
		}
		public BRIDATOTableRegle(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
		
		/// <summary>
		/// A call with only a connection binds to the public constructor, because C# prefers the
		/// overload that has no optional parameter; this one passes the archive flag to the base.
		/// </summary>
		internal BRIDATOTableRegle(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
		
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrRegle);
		}

	//FIN CLASSE BRIDATOTableRegle
	}
}
