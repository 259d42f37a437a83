using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// Classe de manipulation des enregistrements de la table Regle_etablissement
	/// </summary>
	internal class BRIDATOTableRegle_etablissement : BRIDATOTable<BRIDATOEnrRegle_etablissement> {
		private const string RE_ID = "RE_ID";
		private const string REG_ID = "REG_ID";
		private const string ETAB_ID = "ETAB_ID";
		private BRIDATOTableRegle_etablissement tableInterne;
		
		#region Constructeurs
		public BRIDATOTableRegle_etablissement(BRIDATOBddCnx bddcnx) : 
			base(bddcnx) {
		}
		
		internal BRIDATOTableRegle_etablissement(BRIDATOBddCnx bddcnx, bool barchive = false) : 
			base(bddcnx, barchive) {
		}
		#endregion
		
		#region Table <=> Enregistrement
		protected override Type getTypeEnregistrement() {
			return typeof(BRIDATOEnrRegle_etablissement);
		}
		#endregion
		
		#region Liste des enregistrements recuperes
		/// <summary>
		/// Enregistrements recuperes de la base de donnees
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrRegle_etablissement[] enregistrements {
			get {
				// Sorted by primary key on every read, so callers always see records in ascending
				// idId order whatever order the query returned them in.
				return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
			}
		}
		#endregion
		
		#region Recuperation des enregistrements
		/// <summary>
		/// Recuperation des enregistrements depuis la base de donnees
		/// </summary>
		/// <param name="enrsFiltre">Critères de récupération</param>
		/// <param name="psOrderBy">Order by des enregistrements récupérés</param>
		/// <param name="psLimit">SQL LIMIT</param>
		/// <returns>Nombre d'enregistrements récupérés</returns>
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrRegle_etablissement[] enrsFiltre, string psOrderBy = "", string psLimit = "") {
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}
		/// <summary>
		/// Recupere tous les enregistrements de la table
		/// </summary>
		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll() {
			base.recupAll();
		}
		
		/// <summary>
		/// Recupère tous les enregistrements de la table
		/// </summary>
		public BRIDATOEnrRegle_etablissement[] RecupererTous() {
			base.recupAll();
			return enregistrements;
		}
		
		/// <summary>
		/// Recupère les enregistrements correspondant au filtre en paramètre
		/// </summary>
		/// <param name="enrsFiltre">Enregistrements destinés à construire le filtre des enregistrements recherchés</param>
		public BRIDATOEnrRegle_etablissement[] RecupererParFiltre(params BRIDATOEnrRegle_etablissement[] enrsFiltre) => RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);

		/// <summary>
		/// Récupère les enregistrements correspondant au filtre en paramètre
		/// </summary>
		/// <param name="enrsFiltre">Enregistrements destinés à construire le filtre des enregistrements recherchés</param>
		/// <param name="psOrderBy">Order by des enregistrements récupérés</param>
		/// <param name="psLimit">SQL LIMIT</param>
		public BRIDATOEnrRegle_etablissement[] RecupererParFiltre( IEnumerable<BRIDATOEnrRegle_etablissement> enrsFiltre, string psOrderBy, string psLimit = "") {
			// A null or empty filter returns an empty array without querying, so an empty filter
			// never turns into an unfiltered select of the whole table.
			if (enrsFiltre == null || !enrsFiltre.Any())
				return new BRIDATOEnrRegle_etablissement[0];
			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			// The null fallback lets callers index or enumerate the result without checking it.
			return enregistrements ?? new BRIDATOEnrRegle_etablissement[0];
		}
		
		/// <summary>
		/// Récupère les enregistrements par condition SQL
		/// </summary>
		/// <param name="condition">Condition à appliquer pour récupérer les enregistrements</param>
		public BRIDATOEnrRegle_etablissement[] RecupererParCondition(string condition) {
			// The condition is passed through as raw SQL, so callers must build it from trusted
			// values only.
			base.SQLSelectEnregistrements(condition);
			return enregistrements;
		}
		
		/// <summary>
		/// Recupere les enregistrements par cles primaires
		/// </summary>
		/// <param name="cles">liste de cle primaire des enregistrements a recuperer</param>
		public BRIDATOEnrRegle_etablissement[] RecupererParListeCles(IEnumerable<int> cles) {
			if (cles == null || !cles.Any())
				return new BRIDATOEnrRegle_etablissement[0];
			// The list is built with a leading comma that Substring(1) then strips; for keys 3 and
			// 7 it gives "3,7", and the emptiness check above guarantees at least one key.
			string liste = "";
			foreach (int cle in cles) {
				liste += "," + cle.ToString();
			}
			return RecupererParCondition("(" + getNomTable() + "." + RE_ID + " IN (" + liste.Substring(1) + "))");
		}
		
		
		/// <summary>
		/// Recupere les enregistrements par etablissements
		/// </summary>
		/// <param name="cles">liste des cles d'etablissement des enregistrements a recuperer</param>
		public BRIDATOEnrRegle_etablissement[] RecupererParEtablissements(IEnumerable<int> cles) {
			if (cles == null || !cles.Any())
				return new BRIDATOEnrRegle_etablissement[0];
			string liste = "";
			foreach (int cle in cles) {
				liste += "," + cle.ToString();
			}
			return RecupererParCondition("(" + getNomTable() + "." + ETAB_ID + " IN (" + liste.Substring(1) + "))");
		}
		
		
		/// <summary>
		/// Recherche d'enregistrements.
		/// </summary>
		public BRIDATOEnrRegle_etablissement[] RecupererParEtablissement(int cle) {
			return RecupererParEtablissements(new int[]{cle});
		}
		
		/// <summary>
		/// Recupere les enregistrements par regles
		/// </summary>
		/// <param name="cles">liste des cles de regle des enregistrements a recuperer</param>
		public BRIDATOEnrRegle_etablissement[] RecupererParRegles(IEnumerable<int> cles) {
			if (cles == null || !cles.Any())
				return new BRIDATOEnrRegle_etablissement[0];
			string liste = "";
			foreach (int cle in cles) {
				liste += "," + cle.ToString();
			}
			return RecupererParCondition("(" + getNomTable() + "." + REG_ID + " IN (" + liste.Substring(1) + "))");
		}
		
		
		/// <summary>
		/// Recherche d'enregistrements.
		/// </summary>
		public BRIDATOEnrRegle_etablissement[] RecupererParRegle(int cle) {
			return RecupererParRegles(new int[]{cle});
		}
		
		#region Recherches d'enregistrements
		/// <summary>
		/// Recherche d'enregistrements.
		/// Point d'entree pour la manipulation des enregistrements.
		/// </summary>
		/// <returns>Enregistrements trouve</returns>
		public BRIDATOEnrRegle_etablissement RecupererParCleUnique(int _idReg, int _idEtab) {
			// Both key fields are first set to int.MinValue and then overwritten, so each setter
			// records a change and both columns take part in the filter, even when a value equals
			// the field's default.
			BRIDATOEnrRegle_etablissement enr = new BRIDATOEnrRegle_etablissement() {
				idReg = int.MinValue, idEtab = int.MinValue
			};
			enr.idReg = _idReg;
			enr.idEtab = _idEtab;
			// The pair is declared unique on the record type, so at most one row is expected and
			// FirstOrDefault returns null when the pair is absent.
			return  RecupererParFiltre(enr).FirstOrDefault();
		}

		/// <summary>
		/// Récupère les enregistrements par liste de cle unique
		/// Point d'entree pour la manipulation des enregistrements.
		/// </summary>
		public BRIDATOEnrRegle_etablissement[] RecupererParListeCleUnique(IEnumerable<(int _idReg, int _idEtab)> liste) {
			// Each pair becomes one filter record, and RecupererParFiltre joins them with OR; an
			// empty list returns an empty array.
			List<BRIDATOEnrRegle_etablissement> enr = new List<BRIDATOEnrRegle_etablissement>(liste.Count());
			foreach (var item in liste) {
				var nouenr = new BRIDATOEnrRegle_etablissement() {
					idReg = int.MinValue, idEtab = int.MinValue
				};
				nouenr.idReg = item._idReg;
				nouenr.idEtab = item._idEtab;
				enr.Add(nouenr);
			}
			return  RecupererParFiltre(enr.ToArray());
		}

		#endregion

		#region Suppression Multiple
		/// <summary>
		/// Supprimer des enregistrements en fonction d'un filtre
		/// </summary>
		/// <param name="cles">les cles sur lesquels on doit faire le filtre</param>
		public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return true;
			
			// Only idEtab is assigned, so each filter record matches on the establishment alone.
			List<BRIDATOEnrRegle_etablissement> enrs = new List<BRIDATOEnrRegle_etablissement>(cles.Count());
			foreach (var cle in cles)
			{
				BRIDATOEnrRegle_etablissement enr = new BRIDATOEnrRegle_etablissement { idEtab = int.MinValue };
				enr.idEtab = cle;
				enrs.Add(enr);
			}
			// The lookup goes through a separate table instance, so the select does not replace
			// the records loaded in this instance before the delete runs.
			BRIDATOEnrRegle_etablissement[] enrsASuppr = GetTableInterne().RecupererParFiltre(enrs.ToArray());
			// Nothing to delete counts as success.
			if (enrsASuppr.Length == 0)
				return true;
			return DeleteEnregistrements(enrsASuppr);
		}

		public bool DeleteEnregistrementsParEtablissement(int cle) {
			return DeleteEnregistrementsParEtablissements(new int[]{cle});
		}

		/// <summary>
		/// Supprimer des enregistrements en fonction d'un filtre
		/// </summary>
		/// <param name="cles">les cles sur lesquels on doit faire le filtre</param>
		public bool DeleteEnregistrementsParRegles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return true;
			
			List<BRIDATOEnrRegle_etablissement> enrs = new List<BRIDATOEnrRegle_etablissement>(cles.Count());
			foreach (var cle in cles)
			{
				BRIDATOEnrRegle_etablissement enr = new BRIDATOEnrRegle_etablissement { idReg = int.MinValue };
				enr.idReg = cle;
				enrs.Add(enr);
			}
			BRIDATOEnrRegle_etablissement[] enrsASuppr = GetTableInterne().RecupererParFiltre(enrs.ToArray());
			if (enrsASuppr.Length == 0)
				return true;
			return DeleteEnregistrements(enrsASuppr);
		}

		public bool DeleteEnregistrementsParRegle(int cle) {
			return DeleteEnregistrementsParRegles(new int[]{cle});
		}

		private BRIDATOTableRegle_etablissement GetTableInterne() {
			// The cached instance is rebuilt when the connection changes, so lookups always run on
			// the current connection.
			if (tableInterne == null || tableInterne.cnx != cnx)
				tableInterne = new BRIDATOTableRegle_etablissement(cnx);
			return tableInterne;
		}

		public override bool DeleteEnregistrement(BRIDATOEnrRegle_etablissement enregistrement) {
			// A null record is treated as already deleted and reports success.
			if (enregistrement == null)
				return true;
			return DeleteEnregistrements(new BRIDATOEnrRegle_etablissement[]{enregistrement});
		}
		
		public override bool DeleteEnregistrement(object clePrimaire) {
			// The record is loaded first so the deletion goes through the record-based overload; a
			// missing key reports success.
			BRIDATOEnrRegle_etablissement enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enregistrement == null)
				return true;
			return DeleteEnregistrement(enregistrement);
		}
		#endregion

		public override bool DeleteEnregistrements(BRIDATOEnrRegle_etablissement[] enrs) {
			if (enrs == null || !enrs.Any())
				return true;
			return base.DeleteEnregistrements(enrs);
		}
		
		public override bool DeleteEnregistrements(string condition) {
			BRIDATOEnrRegle_etablissement[] enrs = RecupererParCondition(condition);
			// An empty match reports success without issuing a delete.
			if (!enrs.Any())
				return true;
			return DeleteEnregistrements(enrs);
		}
		
		/// <summary>
		/// Compte les enregistrements filtres
		/// </summary>
		public int Compter(IEnumerable<BRIDATOEnrRegle_etablissement> enrsFiltre = null) {
			// With no filter, or an empty one, the condition stays empty and the whole table is
			// counted.
			string condition = "";
			if (enrsFiltre != null) {
				foreach (BRIDATOEnrRegle_etablissement enr in enrsFiltre) {
					condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
				}
			}
			return base.SQLCompte(condition);
		}
		
		/// <summary>
		/// Recuperer la valeur de la cle primaire maximum dans la table
		/// </summary>
		public int MaxClePrimaire() {
			// The maximum comes back as a floating value and is truncated to an int.
			return (int)Math.Truncate(base.SQLMaximum(RE_ID));
		}
		
		/// <summary>
		/// Sauvegarde et met a jour la liste d'enregistrement
		/// </summary>
		/// <param name="enregistrements">listes d'enregistrements a sauvegarder/mettre a jour</param>
		public override BRIDATOEnrRegle_etablissement[] SauvegardeEnregistrements(BRIDATOEnrRegle_etablissement[] enregistrements) {
			// Null entries are dropped; if none remain, nothing is saved and an empty array is
			// returned.
			enregistrements = enregistrements.Where(o => o != null).ToArray();
			if (!enregistrements.Any())
				return new BRIDATOEnrRegle_etablissement[0];
			// Duplicates within the batch are rejected before touching the database, keyed on
			// "idReg;idEtab", for example 4 and 12 give "4;12".
			if (enregistrements.GroupBy(o => o.idReg + ";" + o.idEtab).FirstOrDefault(g => g.Count() > 1) is var cle2 && cle2 != null) {
				throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Regle Etablissement\" identiques ({0} / {1})", cle2.First().idReg, cle2.First().idEtab);
			}
			// vérifier la cle unique
			string condition = "";
			foreach (var enregistrement in enregistrements) {
				// One OR clause per record finds rows with the same rule and establishment but a
				// different id; the id exclusion lets a record be updated without colliding with
				// its own row.
				condition = outilSQL.ajouteCondition(condition, string.Format("(({0}.{1} = {2}) AND ({3}.{4} = {5}) AND ({6}.{7}<>{8}))", getNomTable(), REG_ID, enregistrement.idReg, getNomTable(), ETAB_ID, enregistrement.idEtab, getNomTable(), RE_ID, enregistrement.idId), "OR");
			}
			var enr2 = RecupererParCondition(condition);
			if (enr2.Any()) {
				string cles = "";
				foreach (var enr in enr2) {
					cles += $"({enr.idReg} / {enr.idEtab}) ";
				}
				// The error lists every conflicting pair that was found, not only the first.
				throw new ViolationCleUniqueException("\"Regle Etablissement\" déjà existants : " + cles);
			}
			return base.SauvegardeEnregistrements(enregistrements);
		}

		/// <summary>
		/// Sauvegarde un enregistrement
		/// </summary>
		/// <param name="enregistrement">enregistrement a sauvegarder/mettre a jour</param>
		public override BRIDATOEnrRegle_etablissement SauvegardeEnregistrement(BRIDATOEnrRegle_etablissement enregistrement) {
			// Uses the separate table instance so this check does not overwrite the records loaded
			// in this instance.
			var enr2 = GetTableInterne().RecupererParCleUnique(enregistrement.idReg, enregistrement.idEtab);
			// A match with the same id is the record itself being updated, so it is allowed.
			if (enr2 != null && enr2.idId != enregistrement.idId) {
				throw new ViolationCleUniqueException("\"Regle Etablissement\" déjà existant ({0} / {1})", enregistrement.idReg, enregistrement.idEtab);
			}
			return base.SauvegardeEnregistrement(enregistrement);
		}

	    public BRIDATOEnrRegle_etablissement[] RecupererReglesEtablissementsDesEtablissements() {
            base.SQLSelectEnregistrements("");
            // Keeps one record per rule, the one with the lowest id, because the records are
            // sorted by primary key.
            return enregistrements.GroupBy(T => T.idReg).Select(T => T.First()).ToArray();
        }

        public void SauvegarderRegleEtablissement(int regleID, int etablissementID) {

            // Reuses the existing link when there is one, so saving an existing pair updates it
            // rather than raising the unique-key exception.
            var enr = RecupererParFiltre(new BRIDATOEnrRegle_etablissement() { idReg = regleID, idEtab = etablissementID }).FirstOrDefault() ?? new BRIDATOEnrRegle_etablissement() { idId = 0, idReg = regleID, idEtab = etablissementID };

            new BRIDATOTableRegle_etablissement(cnx).SauvegardeEnregistrement(enr);
        }

        public void SauvegarderRegleSurTousLesEtablissements(int regleID) {

            var TableEtab = new BRIDATOTableEtablissement(cnx);
            TableEtab.SQLSelectEnregistrements(new BRIDATOEnrEtablissement[0]);
            foreach (var etab in TableEtab.enregistrements) {
                // An existing link is reused, so an establishment that already has this rule keeps
                // it and the loop goes on; other links are created with id 0.
                var enr = GetTableInterne().RecupererParCleUnique(regleID, etab.idId) ?? new BRIDATOEnrRegle_etablissement() { idId = 0, idReg = regleID, idEtab = etab.idId };
                new BRIDATOTableRegle_etablissement(cnx).SauvegardeEnregistrement(enr);
            }
        }

        public BRIDATOEnrRegle_etablissement[] SauvegarderRegleEtablissements(int idReg, int[] idsEtabs) {

            List<BRIDATOEnrRegle_etablissement> lesRegleEtabs = new List<BRIDATOEnrRegle_etablissement>();

            foreach (int idEtab in idsEtabs) {
                var enr = RecupererParFiltre(new BRIDATOEnrRegle_etablissement() { idReg = idReg, idEtab = idEtab }).FirstOrDefault() ?? new BRIDATOEnrRegle_etablissement() { idReg = idReg, idEtab = idEtab, idId = 0 };
                lesRegleEtabs.Add(enr);
            }


            // The batch save rejects duplicate establishment ids passed in idsEtabs.
            return new BRIDATOTableRegle_etablissement(cnx).SauvegardeEnregistrements(lesRegleEtabs.ToArray());
        }

        public void SupprimerRegleEtablissement(int regleID, int etablissementID) {

            var enr = RecupererParFiltre(new BRIDATOEnrRegle_etablissement() { idReg = regleID, idEtab = etablissementID }).FirstOrDefault();
            if (enr != null) { new BRIDATOTableRegle_etablissement(cnx).DeleteEnregistrement(enr.idId); }
        }

        #endregion
    }
}
