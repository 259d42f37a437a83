/*
 * Gives typed access to the API parameter table on top of the generic BRIDATOTable base. Each
 * Recuperer* method runs a select on this instance and then reads the loaded rows back through the
 * enregistrements property, which sorts them by idId. Null or empty input to the retrieval and
 * delete methods returns an empty array or true without querying. Key lookups made during deletes
 * go through a separate internal instance that shares the current connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	/// <summary>classe gérant les fonctions standard au niveau d'un paramètre d'API
	/// </summary>
	internal class BRIDATOTableReferentiel_api : BRIDATOTable<BRIDATOEnrReferentiel_api>
	{
		/// <summary>
		/// Column names of the table; RA_ID is the primary key, used by MaxClePrimaire and in the
		/// IN condition of RecupererParListeCles.
		/// </summary>
		private const string RA_ID = "RA_ID";
		private const string RA_CODE = "RA_CODE";
		private const string RA_VALEUR = "RA_VALEUR";
		private const string RA_LIBELLE = "RA_LIBELLE";

		/// <summary>
		/// Hides the base collection with a copy sorted by idId in ascending order, rebuilt as a
		/// new array on every read.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrReferentiel_api[] enregistrements
		{
			get
			{
				return (from enr in base.enregistrements
						orderby enr.idId
						select enr).ToArray();
			}
		}

		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrReferentiel_api[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}

		[Obsolete("Utiliser la méthode RecupererTous")]
		public void recupAll()
		{
			base.recupAll();
		}
		
		/// <summary>
		/// Loads every row into this instance, then returns them sorted by idId.
		/// </summary>
		public BRIDATOEnrReferentiel_api[] RecupererTous()
		{
			base.recupAll();
			return this.enregistrements;

		}

		public BRIDATOEnrReferentiel_api[] RecupererParFiltre(params BRIDATOEnrReferentiel_api[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}
		
		/// <summary>
		/// Null or empty filters return an empty array before any select is run.
		/// </summary>
		public BRIDATOEnrReferentiel_api[] RecupererParFiltre(IEnumerable<BRIDATOEnrReferentiel_api> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			if (enrsFiltre == null || !enrsFiltre.Any())
			{
				return new BRIDATOEnrReferentiel_api[] { };
			}

			SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			
			return this.enregistrements ?? new BRIDATOEnrReferentiel_api[] { };
		}

		public BRIDATOEnrReferentiel_api[] RecupererParCondition(string condition)
		{
			SQLSelectEnregistrements(condition);
			return this.enregistrements;
		}
		
		/// <summary>
		/// Builds the IN list from the keys: for keys 3 and 7 the loop gives ",3,7", Substring(1)
		/// drops the leading comma, and the condition becomes "(&lt;table&gt;.RA_ID IN (3,7))". The
		/// early return keeps Substring(1) from running on an empty string.
		/// </summary>
		public BRIDATOEnrReferentiel_api[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
			{
				return new BRIDATOEnrReferentiel_api[] { };
			}

			string strClePrimaire = "";
			foreach (int id in cles)
			{
				strClePrimaire += "," + id.ToString();
			}

			return RecupererParCondition(@"(" + this.getNomTable() + ".RA_ID IN (" + strClePrimaire.Substring(1) + @"))");
		}

		// Une instance de cette classe pour toutes les opérations internes (suppressions, etc...), différent de this si des données ont été récupérées
		private BRIDATOTableReferentiel_api tableInterne;
		/// <summary>
		/// Creates the internal instance again if it does not exist yet or if this instance's cnx
		/// has changed since it was made.
		/// </summary>
		private BRIDATOTableReferentiel_api GetTableInterne()
		{
			if (tableInterne == null || tableInterne.cnx != cnx)
			{
				tableInterne = new BRIDATOTableReferentiel_api(cnx);
			}
			return tableInterne;
		}

		public override bool DeleteEnregistrement(BRIDATOEnrReferentiel_api enregistrement)
		{
			if (enregistrement == null)
			{
				return true;
			}
			return DeleteEnregistrements(new BRIDATOEnrReferentiel_api[] { enregistrement });
		}

		/// <summary>
		/// Looks the record up by key on the internal instance; a key with no matching row is
		/// treated as already deleted and returns true.
		/// </summary>
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			BRIDATOEnrReferentiel_api enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enr == null)
			{
				return true;
			}
			return DeleteEnregistrement(enr);
		}

		public override bool DeleteEnregistrements(BRIDATOEnrReferentiel_api[] enrs)
		{
			if (enrs == null || !enrs.Any())
			{
				return true;
			}
			return base.DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Selects the matching rows and deletes them as records; a condition that matches nothing
		/// returns true and deletes nothing.
		/// </summary>
		public override bool DeleteEnregistrements(string condition)
		{
			BRIDATOEnrReferentiel_api[] tblEnrs = RecupererParCondition(condition);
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
		public int Compter(IEnumerable<BRIDATOEnrReferentiel_api> enrsFiltre = null)
		{
			string strCondition = "";
			if (enrsFiltre != null)
			{
				foreach (BRIDATOEnrReferentiel_api enrFiltre in enrsFiltre)
				{
					strCondition = outilSQL.ajouteCondition(strCondition, "(" + cnx.construitConditionFiltre(shema, enrFiltre) + ")", "OR");
				}
			}
			return SQLCompte(strCondition);
		}

		/// <summary>
		/// Truncates the RA_ID maximum toward zero before the int cast, so 42.0 gives 42.
		/// </summary>
		public int MaxClePrimaire()
		{
			return (int)(Math.Truncate(SQLMaximum(RA_ID)));
		}
		public BRIDATOTableReferentiel_api(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
		
		internal BRIDATOTableReferentiel_api(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
		
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrReferentiel_api);
		}

	//FIN CLASSE BRIDATOTableReferentiel_api
	}
}
