using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// Classe de manipulation des enregistrements de la table Regle_organisme
	/// </summary>
	internal class BRIDATOTableRegle_organisme : BRIDATOTable<BRIDATOEnrRegle_organisme> {
		private const string RO_ID = "RO_ID";
		private const string REG_ID = "REG_ID";
		private const string ADH_ID = "ADH_ID";
		private BRIDATOTableRegle_organisme tableInterne;
		
		#region Constructeurs
		public BRIDATOTableRegle_organisme(BRIDATOBddCnx bddcnx) : 
			base(bddcnx) {
		}
		
		internal BRIDATOTableRegle_organisme(BRIDATOBddCnx bddcnx, bool barchive = false) : 
			base(bddcnx, barchive) {
		}
		#endregion
		
		#region Table <=> Enregistrement
		protected override Type getTypeEnregistrement() {
			return typeof(BRIDATOEnrRegle_organisme);
		}
		#endregion
		
		#region Liste des enregistrements recuperes
		/// <summary>
		/// Enregistrements recuperes de la base de donnees
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrRegle_organisme[] enregistrements {
			get {
				// Sorted by primary key on every read, so callers always see records in ascending
				// idId order.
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
		public new int SQLSelectEnregistrements(BRIDATOEnrRegle_organisme[] enrsFiltre, string psOrderBy = "", string psLimit = "") {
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
		public BRIDATOEnrRegle_organisme[] RecupererTous() {
			base.recupAll();
			return enregistrements;
		}
		
		/// <summary>
		/// Recupère les enregistrements correspondant au filtre en paramètre
		/// </summary>
		/// <param name="enrsFiltre">Enregistrements destinés à construire le filtre des enregistrements recherchés</param>
		public BRIDATOEnrRegle_organisme[] RecupererParFiltre(params BRIDATOEnrRegle_organisme[] enrsFiltre) => RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);

		/// <summary>
		/// Récupère les enregistrements correspondant au filtre en paramètre
		/// </summary>
		/// <param name="enrsFiltre">Enregistrements destinés à construire le filtre des enregistrements recherchés</param>
		/// <param name="psOrderBy">Order by des enregistrements récupérés</param>
		/// <param name="psLimit">SQL LIMIT</param>
		public BRIDATOEnrRegle_organisme[] RecupererParFiltre( IEnumerable<BRIDATOEnrRegle_organisme> enrsFiltre, string psOrderBy, string psLimit = "") {
			// A null or empty filter returns an empty array without querying, so it never becomes
			// an unfiltered select.
			if (enrsFiltre == null || !enrsFiltre.Any())
				return new BRIDATOEnrRegle_organisme[0];
			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			return enregistrements ?? new BRIDATOEnrRegle_organisme[0];
		}
		
		/// <summary>
		/// Récupère les enregistrements par condition SQL
		/// </summary>
		/// <param name="condition">Condition à appliquer pour récupérer les enregistrements</param>
		public BRIDATOEnrRegle_organisme[] RecupererParCondition(string condition) {
			base.SQLSelectEnregistrements(condition);
			return enregistrements;
		}
		
		/// <summary>
		/// Recupere les enregistrements par cles primaires
		/// </summary>
		/// <param name="cles">liste de cle primaire des enregistrements a recuperer</param>
		public BRIDATOEnrRegle_organisme[] RecupererParListeCles(IEnumerable<int> cles) {
			if (cles == null || !cles.Any())
				return new BRIDATOEnrRegle_organisme[0];
			// The leading comma is stripped by Substring(1); the emptiness check above guarantees
			// at least one key.
			string liste = "";
			foreach (int cle in cles) {
				liste += "," + cle.ToString();
			}
			return RecupererParCondition("(" + getNomTable() + "." + RO_ID + " IN (" + liste.Substring(1) + "))");
		}
		
		
		/// <summary>
		/// Recupere les enregistrements par adhesions
		/// </summary>
		/// <param name="cles">liste des cles d'adhesion des enregistrements a recuperer</param>
		public BRIDATOEnrRegle_organisme[] RecupererParAdhesions(IEnumerable<int> cles) {
			if (cles == null || !cles.Any())
				return new BRIDATOEnrRegle_organisme[0];
			string liste = "";
			foreach (int cle in cles) {
				liste += "," + cle.ToString();
			}
			return RecupererParCondition("(" + getNomTable() + "." + ADH_ID + " IN (" + liste.Substring(1) + "))");
		}
		
		
		/// <summary>
		/// Recherche d'enregistrements.
		/// </summary>
		public BRIDATOEnrRegle_organisme[] RecupererParAdhesion(int cle) {
			return RecupererParAdhesions(new int[]{cle});
		}
		
		/// <summary>
		/// Recupere les enregistrements par regles
		/// </summary>
		/// <param name="cles">liste des cles de regle des enregistrements a recuperer</param>
		public BRIDATOEnrRegle_organisme[] RecupererParRegles(IEnumerable<int> cles) {
			if (cles == null || !cles.Any())
				return new BRIDATOEnrRegle_organisme[0];
			string liste = "";
			foreach (int cle in cles) {
				liste += "," + cle.ToString();
			}
			return RecupererParCondition("(" + getNomTable() + "." + REG_ID + " IN (" + liste.Substring(1) + "))");
		}
		
		
		/// <summary>
		/// Recherche d'enregistrements.
		/// </summary>
		public BRIDATOEnrRegle_organisme[] RecupererParRegle(int cle) {
			return RecupererParRegles(new int[]{cle});
		}
		

		#region Suppression Multiple
		/// <summary>
		/// Supprimer des enregistrements en fonction d'un filtre
		/// </summary>
		/// <param name="cles">les cles sur lesquels on doit faire le filtre</param>
		public bool DeleteEnregistrementsParAdhesions(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return true;
			
			// Only idAdh is assigned, so each filter record matches on the membership alone.
			List<BRIDATOEnrRegle_organisme> enrs = new List<BRIDATOEnrRegle_organisme>(cles.Count());
			foreach (var cle in cles)
			{
				BRIDATOEnrRegle_organisme enr = new BRIDATOEnrRegle_organisme { idAdh = int.MinValue };
				enr.idAdh = cle;
				enrs.Add(enr);
			}
			// Selects through the separate table instance so the records loaded in this instance
			// stay as they were.
			BRIDATOEnrRegle_organisme[] enrsASuppr = GetTableInterne().RecupererParFiltre(enrs.ToArray());
			if (enrsASuppr.Length == 0)
				return true;
			return DeleteEnregistrements(enrsASuppr);
		}

		public bool DeleteEnregistrementsParAdhesion(int cle) {
			return DeleteEnregistrementsParAdhesions(new int[]{cle});
		}

		/// <summary>
		/// Supprimer des enregistrements en fonction d'un filtre
		/// </summary>
		/// <param name="cles">les cles sur lesquels on doit faire le filtre</param>
		public bool DeleteEnregistrementsParRegles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return true;
			
			List<BRIDATOEnrRegle_organisme> enrs = new List<BRIDATOEnrRegle_organisme>(cles.Count());
			foreach (var cle in cles)
			{
				BRIDATOEnrRegle_organisme enr = new BRIDATOEnrRegle_organisme { idReg = int.MinValue };
				enr.idReg = cle;
				enrs.Add(enr);
			}
			BRIDATOEnrRegle_organisme[] enrsASuppr = GetTableInterne().RecupererParFiltre(enrs.ToArray());
			if (enrsASuppr.Length == 0)
				return true;
			return DeleteEnregistrements(enrsASuppr);
		}

		public bool DeleteEnregistrementsParRegle(int cle) {
			return DeleteEnregistrementsParRegles(new int[]{cle});
		}

		private BRIDATOTableRegle_organisme GetTableInterne() {
			// The cached instance is rebuilt when the connection changes, so lookups always run on
			// the current connection.
			if (tableInterne == null || tableInterne.cnx != cnx)
				tableInterne = new BRIDATOTableRegle_organisme(cnx);
			return tableInterne;
		}

		public override bool DeleteEnregistrement(BRIDATOEnrRegle_organisme enregistrement) {
			if (enregistrement == null)
				return true;
			return DeleteEnregistrements(new BRIDATOEnrRegle_organisme[]{enregistrement});
		}
		
		public override bool DeleteEnregistrement(object clePrimaire) {
			// A missing key reports success.
			BRIDATOEnrRegle_organisme enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enregistrement == null)
				return true;
			return DeleteEnregistrement(enregistrement);
		}
		#endregion

		public override bool DeleteEnregistrements(BRIDATOEnrRegle_organisme[] enrs) {
			if (enrs == null || !enrs.Any())
				return true;
			return base.DeleteEnregistrements(enrs);
		}
		
		public override bool DeleteEnregistrements(string condition) {
			BRIDATOEnrRegle_organisme[] enrs = RecupererParCondition(condition);
			if (!enrs.Any())
				return true;
			return DeleteEnregistrements(enrs);
		}
		
		/// <summary>
		/// Compte les enregistrements filtres
		/// </summary>
		public int Compter(IEnumerable<BRIDATOEnrRegle_organisme> enrsFiltre = null) {
			// With no filter, or an empty one, the whole table is counted.
			string condition = "";
			if (enrsFiltre != null) {
				foreach (BRIDATOEnrRegle_organisme enr in enrsFiltre) {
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
			return (int)Math.Truncate(base.SQLMaximum(RO_ID));
		}
		#endregion

		#region Methodes
		/// <summary>
		/// Supprime l'enregistrement qui correspond aux critères en paramètre
		/// </summary>
		/// <param name="regleId">critère de récupération : régle</param>
		/// <param name="adhesionId">critère de récupération : adhésion</param>
		public void SupprimerRegleOrganisme(int regleId, int adhesionId) {
			// Nothing prevents duplicate pairs here, so only the matching row with the lowest id
			// is deleted.
			var enr = RecupererParFiltre(new BRIDATOEnrRegle_organisme() { idReg = regleId, idAdh = adhesionId }).FirstOrDefault();
			if (enr != null) { new BRIDATOTableRegle_organisme(cnx).DeleteEnregistrement(enr.idId); }

		}
		#endregion // Methodes
	}
}
