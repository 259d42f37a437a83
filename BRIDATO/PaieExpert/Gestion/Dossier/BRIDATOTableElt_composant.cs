/*
 * Reads, counts, saves and deletes ELT_COMPOSANT rows as BRIDATOEnrElt_composant records on top of
 * the generic BRIDATOTable. Each Recuperer method first runs a select that fills the base record
 * set, then reads the hiding enregistrements property, which returns that set sorted by idId.
 * Key-list lookups build an SQL IN condition from the integers. Deletions by element or by
 * reference first load the matching rows through a second instance from GetTableInterne, then
 * delete them. Filter lookups, key-list lookups and key-list deletes return an empty array or true
 * for null or empty input without querying.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;
namespace BRIDATO.PaieExpert.Gestion.Dossier
{ 
	internal class BRIDATOTableElt_composant: BRIDATOTable<BRIDATOEnrElt_composant>
	{
		/// <summary>
		/// Column names of ELT_COMPOSANT; MaxClePrimaire passes EC_ID to SQLMaximum.
		/// </summary>
		private const string EC_ID = "EC_ID";
		private const string ELT_ID = "ELT_ID";
		private const string REF_ID = "REF_ID";
		private const string EC_R_VALEUR_SAISIE = "EC_R_VALEUR_SAISIE";
		private const string EC_I_INCLURE_EXCLURE = "EC_I_INCLURE_EXCLURE";
		private const string GRI_CODE = "GRI_CODE";
		private const string EC_REF_LIBELLE = "EC_REF_LIBELLE";

		/// <summary>
		/// Companion instance on the same connection, built lazily by GetTableInterne and used for
		/// the lookups that come before a delete.
		/// </summary>
		private BRIDATOTableElt_composant tableInterne;

		public BRIDATOTableElt_composant(BRIDATOBddCnx bddcnx) : base(bddcnx)
		{
		}

		/// <summary>
		/// A call with only a connection binds to the public constructor, because C# prefers the
		/// overload that needs no default argument. This one is reached only when barchive is
		/// passed explicitly.
		/// </summary>
		internal BRIDATOTableElt_composant(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
		{
		}

		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrElt_composant);
		
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrElt_composant[] enregistrements => base.enregistrements.OrderBy(enr => enr.idId).ToArray();

		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrElt_composant[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}

		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}

		public BRIDATOEnrElt_composant[] RecupererTous()
		{
			// recupAll fills the base record set; the sorted property must be read only
			// afterwards.
			base.recupAll();
			return enregistrements;
		}

		public BRIDATOEnrElt_composant[] RecupererParFiltre(params BRIDATOEnrElt_composant[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}

		public BRIDATOEnrElt_composant[] RecupererParFiltre(IEnumerable<BRIDATOEnrElt_composant> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// An empty filter returns no rows rather than every row, and skips the select.
			if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrElt_composant[0];

			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);

			return enregistrements ?? new BRIDATOEnrElt_composant[0];
		}

		/// <summary>
		/// The condition goes into the select as given, so it must be valid SQL over this table's
		/// columns.
		/// </summary>
		public BRIDATOEnrElt_composant[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition);
			return enregistrements;
		}

		public BRIDATOEnrElt_composant[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any()) return new BRIDATOEnrElt_composant[0];
			// Example: keys {3, 7} build ",3,7", and Substring(1) drops the leading comma, giving
			// "(<table name>.EC_ID IN (3,7))". The empty check above is needed because
			// Substring(1) on an empty string throws.
			string inCondition = "";
			foreach (int cleLoop in cles)
			{
				inCondition += "," + cleLoop.ToString();
			}
			return RecupererParCondition("(" + getNomTable() + ".EC_ID IN (" + inCondition.Substring(1) + "))");
		}

		

		/// <summary>
		/// Same IN construction on ELT_ID, returning the components of every given element.
		/// </summary>
		public BRIDATOEnrElt_composant[] RecupererParElt_regle_calculs(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any()) return new BRIDATOEnrElt_composant[0];
			string inCondition = "";
			foreach (int cleLoop in cles)
			{
				inCondition += "," + cleLoop.ToString();
			}
			return RecupererParCondition("(" + getNomTable() + ".ELT_ID IN (" + inCondition.Substring(1) + "))");
		}

		public BRIDATOEnrElt_composant[] RecupererParElt_regle_calcul(int cle)
		{
			return RecupererParElt_regle_calculs(new int[] {cle});
		}

		/// <summary>
		/// Same IN construction on REF_ID.
		/// </summary>
		public BRIDATOEnrElt_composant[] RecupererParReferences(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any()) return new BRIDATOEnrElt_composant[0];
			string inCondition = "";
			foreach (int cleLoop in cles)
			{
				inCondition += "," + cleLoop.ToString();
			}
			return RecupererParCondition("(" + getNomTable() + ".REF_ID IN (" + inCondition.Substring(1) + "))");
		}

		public BRIDATOEnrElt_composant[] RecupererParReference(int cle)
		{
			return RecupererParReferences(new int[] {cle});
		}

		/// <summary>
		/// Builds one filter record per key with only idElt set, loads the matches on the inner
		/// table, then deletes them. Finding nothing counts as success.
		/// </summary>
		public bool DeleteEnregistrementsParElt_regle_calculs(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any()) return true;
			var enrsCle = new List<BRIDATOEnrElt_composant>(cles.Count());
			foreach (int cleLoop in cles)
			{
				// Setting Int32.MinValue first makes the next assignment differ from the current
				// value even for a key of 0, so the setter records idElt as modified. Starting
				// from the default 0, idElt = 0 would record nothing.
				var enrCle = new BRIDATOEnrElt_composant { idElt = Int32.MinValue };
				enrCle.idElt = cleLoop;
				enrsCle.Add(enrCle);
			}
			var enrsToDelete = GetTableInterne().RecupererParFiltre(enrsCle.ToArray());
			if (enrsToDelete.Length == 0) return true;
			return DeleteEnregistrements(enrsToDelete);
		}

		public bool DeleteEnregistrementsParElt_regle_calcul(int cle)
		{
			return DeleteEnregistrementsParElt_regle_calculs(new int[] {cle});
		}

		/// <summary>
		/// Same steps as the element delete, keyed on idRef.
		/// </summary>
		public bool DeleteEnregistrementsParReferences(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any()) return true;
			var enrsCle = new List<BRIDATOEnrElt_composant>(cles.Count());
			foreach (int cleLoop in cles)
			{
				var enrCle = new BRIDATOEnrElt_composant();
				enrCle.idRef = cleLoop;
				enrsCle.Add(enrCle);
			}
			var enrsToDelete = GetTableInterne().RecupererParFiltre(enrsCle.ToArray());
			if (enrsToDelete.Length == 0) return true;
			return DeleteEnregistrements(enrsToDelete);
		}

		public bool DeleteEnregistrementsParReference(int cle)
		{
			return DeleteEnregistrementsParReferences(new int[] {cle});
		}

		private BRIDATOTableElt_composant GetTableInterne()
		{
			// The cached instance is replaced when it is missing or was built on a connection
			// other than the current cnx.
			if (tableInterne == null || tableInterne.cnx != cnx)
			{
				tableInterne = new BRIDATOTableElt_composant(cnx);
			}
			return tableInterne;
		}


		#region Supprimer enregistrements

		/// <summary>
		/// A null record counts as deleted. Otherwise it goes through the array overload, so every
		/// record path shares that overload's empty check.
		/// </summary>
		public override bool DeleteEnregistrement(BRIDATOEnrElt_composant enregistrement)
		{
			if (enregistrement == null) return true;
			return DeleteEnregistrements(new BRIDATOEnrElt_composant[] { enregistrement });
		}

		public override bool DeleteEnregistrement(object clePrimaire)
		{
			// The key is looked up on the inner table; a key with no row returns true without
			// deleting anything.
			var enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enregistrement == null) return true;
			return DeleteEnregistrement(enregistrement);
		}

		public override bool DeleteEnregistrements(BRIDATOEnrElt_composant[] enrs)
		{
			if (enrs == null || !enrs.Any()) return true;
			return base.DeleteEnregistrements(enrs);
		}

		public override bool DeleteEnregistrements(string condition)
		{
			// Matching rows are loaded into this instance's record set and deleted as records,
			// rather than by handing the condition to the base delete.
			var enrs = RecupererParCondition(condition);
			if (!enrs.Any()) return true;
			return DeleteEnregistrements(enrs);
		}

		#endregion

		public int Compter(IEnumerable<BRIDATOEnrElt_composant> enrsFiltre = null)
		{
			string filtre = "";
			if (enrsFiltre != null)
			{
				foreach (BRIDATOEnrElt_composant enrFiltre in enrsFiltre)
				{
					// Each filter record becomes a parenthesised condition from
					// construitConditionFiltre, added with the "OR" connector, so records A and B
					// give (A) then (B). With null input the filter stays empty.
					filtre = outilSQL.ajouteCondition(filtre, "(" + cnx.construitConditionFiltre(shema, enrFiltre) + ")", "OR");
				}
			}

			return base.SQLCompte(filtre);
		}

		public int MaxClePrimaire()
		{
			// The maximum is truncated and then converted, e.g. 41.0 gives 41. Convert.ToInt32
			// throws when the value lies outside the int range.
			return Convert.ToInt32(Math.Truncate(base.SQLMaximum(EC_ID)));
		}

		#region Méthodes pour BRIDATO_ELT_COMPOSANT

		public void SauvegarderEltComposant(BRIDATOEnrElt_composant eltComposant)
		{
			if (eltComposant == null) throw new BRIDATO.Util.BRIDATOException("Élément composant invalide");
			// A key of 0 marks the record as new before saving, and any other key as already
			// stored. The save itself runs on a new table instance over the same connection.
			eltComposant.gestionEnr.bFromBDD = eltComposant.idId != 0; //Uniquement si la clé est initialisée
			new BRIDATOTableElt_composant(cnx).SauvegardeEnregistrement(eltComposant);
		}

		public void SauvegarderEltsComposant(BRIDATOEnrElt_composant[] eltsComposant)
		{
			// Saves in array order; an exception on one record stops the loop after the earlier
			// records are already saved, and a null array throws at the foreach.
			foreach (BRIDATOEnrElt_composant eltComposant in eltsComposant)
			{
				SauvegarderEltComposant(eltComposant);
			}
		}

		#endregion
	}
} // Fin namespace BRIDATO.PaieExpert.Gestion.Dossier
