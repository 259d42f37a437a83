/*
 * Manages QUALIFICATION rows: typed reads by filter, condition, key list, PC code or unique pair,
 * and deletes by PC code, plus counting and the maximum id. Reads fill the inherited record set
 * through a base select and return it sorted by idId. Filters are built from blank records whose
 * fields are first set to a placeholder and then to the real value, so each setter records the
 * field as changed. Saves enforce the code and PC code pair: the batch save rejects duplicates
 * inside the batch and conflicts with other ids in the database, and the single save rejects a
 * conflict found through the internal table.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	internal class BRIDATOTableQualification : BRIDATOTable<BRIDATOEnrQualification>
	{
		const string QUAL_ID = "QUAL_ID";
		const string PC_CODE = "PC_CODE";
		const string QUAL_CODE = "QUAL_CODE";
		const string QUAL_LIB = "QUAL_LIB";

		#region Gestion de la redirection IDS->Bdd pour le service de sauvegarde.
		private BRIDATOTableQualification tableInterne = null;
		#endregion Gestion de la redirection IDS->Bdd pour le service de sauvegarde.

		#pragma warning disable 612, 618
		/// <summary>
		/// Returns a new array sorted by idId on each read, which makes results read back after a
		/// select come in a fixed order.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrQualification[] enregistrements
		{
			get
			{
				return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
			}
		}
		#pragma warning restore 612, 618



		#pragma warning disable 612, 618
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrQualification[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}
		#pragma warning restore 612, 618

		#pragma warning disable 612, 618
		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}
		#pragma warning restore 612, 618

		 #region Fonctions "métiers" : RecupererTous, RecupererParCle ...
        public BRIDATOEnrQualification[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        public BRIDATOEnrQualification[] RecupererParFiltre(params BRIDATOEnrQualification[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty);
        }

        /// <summary>
        /// Null or empty filters give an empty array without a query. The records come from this
        /// instance's record set after the select.
        /// </summary>
        public BRIDATOEnrQualification[] RecupererParFiltre(IEnumerable<BRIDATOEnrQualification> enrsFiltre, string psOrderBy, string psLimit = "")
        {
			if (enrsFiltre == null || !enrsFiltre.Any())
		return new BRIDATOEnrQualification[0];
            
	#pragma warning disable 612, 618
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrQualification[0];
	#pragma warning restore 612, 618	
        }

        public BRIDATOEnrQualification[] RecupererParCondition(string condition)
        {
		#pragma warning disable 612, 618
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
		#pragma warning restore 612, 618
		}
		
        public BRIDATOEnrQualification[] RecupererParListeCles(IEnumerable<Int32> cles)
        {
				if (cles == null || !cles.Any())
				return new BRIDATOEnrQualification[0];
				
			string vals = "";
			foreach (var v in cles)
			{
				vals += "," + v.ToString();
			}
			return RecupererParCondition(
					"("+getNomTable()+"."+QUAL_ID+" IN (" + vals.Substring(1) + "))");
		}

        /// <summary>
        /// Builds one filter record for each PC code, and RecupererParFiltre combines the filters
        /// into one query. A null or empty code list returns an empty array.
        /// </summary>
        public BRIDATOEnrQualification[] RecupererParParametre_conventionnels(IEnumerable<string> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrQualification[0];
            var enrsFiltre = new List<BRIDATOEnrQualification>(cles.Count());
            foreach (var cle in cles)
            {
                // Setting the placeholder first makes the next assignment differ from it, so
                // sPcCode is recorded as changed even when cle is null or "". A null cle is stored
                // as "".
                BRIDATOEnrQualification enrFiltreTmp = new BRIDATOEnrQualification { sPcCode = "VALEUR_TMP_FICHIER_TT" };
                enrFiltreTmp.sPcCode = cle;

               enrsFiltre.Add(enrFiltreTmp);
            }
            return RecupererParFiltre(enrsFiltre.ToArray());
        }

        public BRIDATOEnrQualification[] RecupererParParametre_conventionnel(string cle)
        {
            return RecupererParParametre_conventionnels(new string[] { cle });
        }

		/// <summary>
		/// Both key fields go through the placeholder first, so both are recorded as changed even
		/// for empty values. The method returns the first match, or null when nothing matches.
		/// </summary>
		public BRIDATOEnrQualification RecupererParCleUnique(string _sCode, string _sPcCode)
		{
						var enrTmp =
							new BRIDATOEnrQualification()
							{
								sCode = "VALEUR_TMP_FICHIER_TT", sPcCode = "VALEUR_TMP_FICHIER_TT",
							};
							enrTmp.sCode = _sCode;
							enrTmp.sPcCode = _sPcCode;				
			return RecupererParFiltre(enrTmp).FirstOrDefault();
		}
		
		/// <summary>
		/// Item1 is the code and Item2 is the PC code in each tuple. An empty list makes
		/// RecupererParFiltre return an empty array without a query.
		/// </summary>
		public BRIDATOEnrQualification[] RecupererParListeCleUnique(IEnumerable<(string, string)> liste)
		{
			var enrsFiltre = new List<BRIDATOEnrQualification>(liste.Count());
			foreach (var _tplcle in liste)
			{
						var enrTmp =
							new BRIDATOEnrQualification()
							{
								sCode = "VALEUR_TMP_FICHIER_TT", sPcCode = "VALEUR_TMP_FICHIER_TT",
							};
				enrTmp.sCode = _tplcle.Item1;
				enrTmp.sPcCode = _tplcle.Item2;
				enrsFiltre.Add(enrTmp);
			}
			return RecupererParFiltre(enrsFiltre.ToArray());
		}
        #endregion

#pragma warning disable 612, 618
        /// <summary>
        /// Finds the rows with the given PC codes through the internal table, then deletes them
        /// through this instance's array overload. Returns true when the list is empty or when
        /// nothing matches.
        /// </summary>
        public bool DeleteEnregistrementsParParametre_conventionnels(IEnumerable<string> cles)
        {
            if (cles == null || !cles.Any())
                return true;

            var enrsFiltre = new List<BRIDATOEnrQualification>(cles.Count());
            foreach (var cle in cles)
            {
                BRIDATOEnrQualification enrFiltreTmp = new BRIDATOEnrQualification { sPcCode = "VALEUR_TMP_FICHIER_TT" };
            enrFiltreTmp.sPcCode = cle;

               enrsFiltre.Add(enrFiltreTmp);
              }
                var tabEnrs = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
                if (tabEnrs.Length > 0)
                    return DeleteEnregistrements(tabEnrs);

            return true;
        }

        public bool DeleteEnregistrementsParParametre_conventionnel(string cle)
        {
            return DeleteEnregistrementsParParametre_conventionnels(new string[] { cle });
        }
#pragma warning restore 612, 618

		#region Gestion de la redirection IDS->Bdd pour le service de sauvegarde.

		/// <summary>
		/// Retourne la table utilisée pour la redirection IDS->Bdd pour le service de sauvegarde de la table.
		/// </summary>
		/// <returns>Une table identique sans redirection IDS->Bdd.</returns>
		private BRIDATOTableQualification GetTableInterne()
		{
            // Keeps a second instance for lookups, built again whenever this table's connection
            // changes.
            if (tableInterne == null || tableInterne.cnx != cnx)
            {
                tableInterne = new BRIDATOTableQualification(cnx);
            }

            return tableInterne;
		}

        public override bool DeleteEnregistrement(BRIDATOEnrQualification enregistrement)
        {
            if (enregistrement == null)
                return true;

            return DeleteEnregistrements(new BRIDATOEnrQualification[] { enregistrement });
        }

        /// <summary>
        /// A key with no row returns true. Otherwise the record is deleted through the
        /// single-record overload.
        /// </summary>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            var enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enregistrement == null)
                return true;

            return DeleteEnregistrement(enregistrement);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrQualification[] enrs)
        {
			
            // Null or empty arrays return true and are not passed to the base delete.
            if (enrs == null || !enrs.Any())
                return true;


            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Loads the matching rows into this instance first, then deletes them through the array
        /// overload.
        /// </summary>
        public override bool DeleteEnregistrements(string condition)
        {
            var enrs = RecupererParCondition(condition);

            if (!enrs.Any())
                return true;

            return DeleteEnregistrements(enrs);
        }
		#endregion Gestion de la redirection IDS->Bdd pour le service de sauvegarde.

		#region Gestion de la cle unique pour le service de sauvegarde.
        /// <summary>
        /// Turns each filter record into a condition in parentheses and joins them with OR. With
        /// null or no filters, SQLCompte gets an empty condition.
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrQualification> enrsFiltre = null)
        {
            string condition = "";
            if (enrsFiltre != null)
            {
                foreach (var enr in enrsFiltre)
                {
				condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
                }
            }
            return SQLCompte(condition);
        }

        /// <summary>
        /// Reads the highest QUAL_ID from SQLMaximum, truncates it toward zero and casts it to int.
        /// </summary>
        public int MaxClePrimaire()
        {
			return (Int32)Math.Truncate((decimal)SQLMaximum(QUAL_ID));
        }
		#endregion Gestion de la cle unique pour le service de sauvegarde.

		#region Contrôle Cle unique
		/// <summary>
		/// Checks the code and PC code pair in two steps before the base save. First, no two
		/// records in the batch may share a pair. Second, no other row in the database may already
		/// hold a pair from the batch.
		/// </summary>
		public override BRIDATOEnrQualification[] SauvegardeEnregistrements(BRIDATOEnrQualification[] enregistrements)
		{
			// On écarte les éléments null.
			enregistrements = enregistrements
					.Where(o => o != null)
					.ToArray();

			// After the null records are removed, an empty batch returns an empty array and saves
			// nothing.
			if (!enregistrements.Any())
				return new BRIDATOEnrQualification[] { };

			//Vérification que il y a pas plusieurs entrées identiques dans enregistrements.
			var doublons = enregistrements.GroupBy(o => o.sCode + ";" + o.sPcCode)
				.FirstOrDefault(g => g.Count() > 1);
			// Records are grouped on the key sCode + ";" + sPcCode, so ("A","P") appearing twice
			// throws and names the first record of that group.
			if (doublons != null)
			{
				throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Qualification\" identiques ({0} / {1})", doublons
				.First().sCode, doublons.First().sPcCode);
			}

			//Vérification que les objets n'existent pas dans la base.
	        string condition = "";
			// Each record gives "code = X AND PC code = P AND QUAL_ID <> id", and these are joined
			// with OR, so a record id 5 with ("X","P") ignores its own row and matches only other
			// ids. String values are passed through outilSQL.Quote.
			foreach (var enregistrement in enregistrements)
			{
				condition = outilSQL.ajouteCondition(condition,
		            string.Format("(({0}.{1} = {2}) AND ({3}.{4} = {5}) AND ({6}.{7}<>{8}))",
		                // Construction de la condition
		                getNomTable(), QUAL_CODE, outilSQL.Quote(enregistrement.sCode), getNomTable(), PC_CODE, outilSQL.Quote(enregistrement.sPcCode), getNomTable(), QUAL_ID, enregistrement.idId), "OR");
			}

			// The select runs on this instance and fills its record set. Every conflicting row is
			// listed in the message before the exception is thrown.
			var bddEnrs = RecupererParCondition(condition);
			if (bddEnrs.Any())
			{
				string message = "";
				foreach (var bddEnr in bddEnrs)
				{
					message += "(" + bddEnr.sCode + " / " + bddEnr.sPcCode + ") ";
				}
				throw new ViolationCleUniqueException("\"Qualification\" déjà existants : " + message);
			}

			//Il est nécessaire de passer par la méthode de base pour éviter une récursivité infinie.
			return base.SauvegardeEnregistrements(enregistrements);
		}

		/// <summary>
		/// Looks the pair up through the internal table. A row with the same pair and a different
		/// id is a conflict, while a row with the same id is the record being updated.
		/// </summary>
		public override BRIDATOEnrQualification SauvegardeEnregistrement(BRIDATOEnrQualification enregistrement)
		{
			var bddEnr = GetTableInterne().RecupererParCleUnique(enregistrement.sCode, enregistrement.sPcCode);
			if (bddEnr != null && bddEnr.idId != enregistrement.idId)
			{
				throw new ViolationCleUniqueException("\"Qualification\" déjà existant ({0} / {1})", enregistrement.sCode, enregistrement.sPcCode);
			}

			return base.SauvegardeEnregistrement(enregistrement);
		}
		#endregion Contrôle Cle unique
		#region Constructeurs
		/// <summary>
		/// This public constructor is the one chosen for new BRIDATOTableQualification(cnx) in
		/// GetTableInterne, because C# prefers it over the overload with the optional argument.
		/// </summary>
		public BRIDATOTableQualification(BRIDATOBddCnx bddcnx) : base(bddcnx) {}
		internal BRIDATOTableQualification(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
		#endregion
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrQualification);
		}
		#pragma warning restore 612, 618
	}
}
