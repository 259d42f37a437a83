/*
 * Gives typed access to the conventional parameter table on top of the generic BRIDATOTable base.
 * Retrieval goes through a select on this instance, and the rows are then read back sorted by
 * idId. Lookups by PC_CODE work by building one filter record per code, with only sPcCode set, and
 * passing the set to RecupererParFiltre. The delete-by-code path looks rows up on a separate
 * internal instance and then deletes them through this one. Null or empty input returns an empty
 * array or true without querying.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	/// <summary>classe gérant les fonctions standard au niveau d'un paramètre conventionnel
	/// </summary>
	internal class BRIDATOTableReferentiel_conv : BRIDATOTable<BRIDATOEnrReferentiel_conv>
	{
		/// <summary>
		/// Column names of the table; RC_ID is the primary key, used by MaxClePrimaire and in the
		/// IN condition of RecupererParListeCles.
		/// </summary>
		private const string RC_ID = "RC_ID";
		private const string RV_ID = "RV_ID";
		private const string PC_CODE = "PC_CODE";
		private const string RA_ID = "RA_ID";

		/// <summary>
		/// Hides the base collection with a copy sorted by idId in ascending order, rebuilt as a
		/// new array on every read.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrReferentiel_conv[] enregistrements
		{
			get
			{
				return (from enr in base.enregistrements
						orderby enr.idId
						select enr).ToArray();
			}
		}

		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrReferentiel_conv[] enrsFiltre, string psOrderBy = "", string psLimit = "")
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
		public BRIDATOEnrReferentiel_conv[] RecupererTous()
		{
			base.recupAll();
			return this.enregistrements;

		}

		public BRIDATOEnrReferentiel_conv[] RecupererParFiltre(params BRIDATOEnrReferentiel_conv[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}
		
		/// <summary>
		/// Null or empty filters return an empty array before any select is run.
		/// </summary>
		public BRIDATOEnrReferentiel_conv[] RecupererParFiltre(IEnumerable<BRIDATOEnrReferentiel_conv> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			if (enrsFiltre == null || !enrsFiltre.Any())
			{
				return new BRIDATOEnrReferentiel_conv[] { };
			}

			SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			
			return this.enregistrements ?? new BRIDATOEnrReferentiel_conv[] { };
		}

		public BRIDATOEnrReferentiel_conv[] RecupererParCondition(string condition)
		{
			SQLSelectEnregistrements(condition);
			return this.enregistrements;
		}
		
		/// <summary>
		/// For keys 5 and 9 the loop gives ",5,9", Substring(1) turns it into "5,9", and the
		/// condition becomes "(&lt;table&gt;.RC_ID IN (5,9))". The early return keeps Substring(1)
		/// from running on an empty string.
		/// </summary>
		public BRIDATOEnrReferentiel_conv[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
			{
				return new BRIDATOEnrReferentiel_conv[] { };
			}

			string strClePrimaire = "";
			foreach (int id in cles)
			{
				strClePrimaire += "," + id.ToString();
			}

			return RecupererParCondition(@"(" + this.getNomTable() + ".RC_ID IN (" + strClePrimaire.Substring(1) + @"))");
		}
		/// <summary>
		/// Builds one filter record per code, with only sPcCode set; for codes "A" and "B" two
		/// filter records go to RecupererParFiltre.
		/// </summary>
		public BRIDATOEnrReferentiel_conv[] RecupererParParametre_conventionnels(IEnumerable<string> cles)
		{
			if (cles == null || !cles.Any())
			{
				return new BRIDATOEnrReferentiel_conv[] { };
			}

			List<BRIDATOEnrReferentiel_conv> lstEnrFiltres = new List<BRIDATOEnrReferentiel_conv>(cles.Count());
			foreach (string sPcCode in cles)
			{
				BRIDATOEnrReferentiel_conv enrFiltre = new BRIDATOEnrReferentiel_conv();
				enrFiltre.sPcCode = sPcCode;
				lstEnrFiltres.Add(enrFiltre);
			}
			
			return RecupererParFiltre(lstEnrFiltres.ToArray());
		}
		
		/// <summary>
		/// Wraps a single code in a one-element array, so a null code becomes a one-element array
		/// holding null, not an empty one.
		/// </summary>
		public BRIDATOEnrReferentiel_conv[] RecupererParParametre_conventionnel(string cle)
		{
			return RecupererParParametre_conventionnels(new string[] { cle });
		}
		/// <summary>
		/// Builds the same per-code filter records as RecupererParParametre_conventionnels, but
		/// runs the lookup on the internal instance rather than on this one.
		/// </summary>
		public bool DeleteEnregistrementsParParametre_conventionnels(IEnumerable<string> cles)
		{
			if (cles == null || !cles.Any())
			{
				return true;
			}
			
			List<BRIDATOEnrReferentiel_conv> lstEnrFiltres = new List<BRIDATOEnrReferentiel_conv>(cles.Count());
			foreach (string sPcCode in cles)
			{
				BRIDATOEnrReferentiel_conv enrFiltre = new BRIDATOEnrReferentiel_conv();
				enrFiltre.sPcCode = sPcCode;
				lstEnrFiltres.Add(enrFiltre);
			}

			BRIDATOEnrReferentiel_conv[] tblenrs = GetTableInterne().RecupererParFiltre(lstEnrFiltres.ToArray());

			// If no row matches, nothing is deleted and the method still reports success.
			if (tblenrs.Length == 0)
			{
				return true;
			}
			return DeleteEnregistrements(tblenrs);
		}
		
		public bool DeleteEnregistrementsParParametre_conventionnel(string cle)
		{
			return DeleteEnregistrementsParParametre_conventionnels(new string[] { cle });
		}
		
		// Une instance de cette classe pour toutes les opérations internes (suppressions, etc...), différent de this si des données ont été récupérées
		private BRIDATOTableReferentiel_conv tableInterne;
		/// <summary>
		/// Creates the internal instance again if it does not exist yet or if this instance's cnx
		/// has changed since it was made.
		/// </summary>
		private BRIDATOTableReferentiel_conv GetTableInterne()
		{
			if (tableInterne == null || tableInterne.cnx != cnx)
			{
				tableInterne = new BRIDATOTableReferentiel_conv(cnx);
			}
			return tableInterne;
		}

		public override bool DeleteEnregistrement(BRIDATOEnrReferentiel_conv enregistrement)
		{
			if (enregistrement == null)
			{
				return true;
			}
			return DeleteEnregistrements(new BRIDATOEnrReferentiel_conv[] { enregistrement });
		}

		/// <summary>
		/// Looks the record up by key on the internal instance; a key with no matching row returns
		/// true.
		/// </summary>
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			BRIDATOEnrReferentiel_conv enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enr == null)
			{
				return true;
			}
			return DeleteEnregistrement(enr);
		}

		public override bool DeleteEnregistrements(BRIDATOEnrReferentiel_conv[] enrs)
		{
			if (enrs == null || !enrs.Any())
			{
				return true;
			}
			return base.DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Selects the matching rows on this instance and deletes them as records; a condition that
		/// matches nothing returns true.
		/// </summary>
		public override bool DeleteEnregistrements(string condition)
		{
			BRIDATOEnrReferentiel_conv[] tblEnrs = RecupererParCondition(condition);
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
		public int Compter(IEnumerable<BRIDATOEnrReferentiel_conv> enrsFiltre = null)
		{
			string strCondition = "";
			if (enrsFiltre != null)
			{
				foreach (BRIDATOEnrReferentiel_conv enrFiltre in enrsFiltre)
				{
					strCondition = outilSQL.ajouteCondition(strCondition, "(" + cnx.construitConditionFiltre(shema, enrFiltre) + ")", "OR");
				}
			}
			return SQLCompte(strCondition);
		}

		/// <summary>
		/// Truncates the RC_ID maximum toward zero before the int cast.
		/// </summary>
		public int MaxClePrimaire()
		{
			return (int)(Math.Truncate(SQLMaximum(RC_ID)));
		}
		public BRIDATOEnrReferentiel_conv[] RecupererParPcCodes(IEnumerable<string> cles)
		{
			if (cles == null || cles.Count() == 0)
			{
				return new BRIDATOEnrReferentiel_conv[] { };
			}

			List<BRIDATOEnrReferentiel_conv> lstFiltre = new List<BRIDATOEnrReferentiel_conv>(cles.Count());

			foreach (string cle in cles)
			{
				// The initializer value is overwritten on the next line, so each filter record
				// ends up holding only the given code in sPcCode.
				BRIDATOEnrReferentiel_conv enrFiltre = new BRIDATOEnrReferentiel_conv { sPcCode = "VALEUR_TMP_FICHIER_TT" };
				enrFiltre.sPcCode = cle;
				lstFiltre.Add(enrFiltre);
			}
			
			return RecupererParFiltre(lstFiltre.ToArray());
		}

		public BRIDATOEnrReferentiel_conv[] RecupererParPcCode(string cle)
		{
			return RecupererParPcCodes(new string[] { cle });
		}

		public BRIDATOTableReferentiel_conv(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
		
		/// <summary>
		/// A call with only a connection binds to the public constructor, because C# prefers the
		/// overload that has no optional parameter; this one passes the archive flag to the base.
		/// </summary>
		internal BRIDATOTableReferentiel_conv(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
		
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrReferentiel_conv);
		}

	//FIN CLASSE BRIDATOTableReferentiel_conv
	}
}
