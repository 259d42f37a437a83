using System;
using System.Linq;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Gestion.Dossier {

	/// <summary>
	/// Table AVANCE_SAISIE_SALAIRE.
	/// </summary>
	internal class BRIDATOTableAvance_saisie_salaire : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrAvance_saisie_salaire> {
		const string ASS_ID = "ASS_ID";
		const string CTT_ID = "CTT_ID";
		const string ASS_TYPE = "ASS_TYPE";
		const string ASS_R_MONTANT = "ASS_R_MONTANT";
		const string ASS_R_TX_RETENU = "ASS_R_TX_RETENU";
		const string ASS_R_MTT_RETENU = "ASS_R_MTT_RETENU";
		const string ASS_PERIODE_DEBUT = "ASS_PERIODE_DEBUT";
		const string ASS_R_MTT_REMBOURSE = "ASS_R_MTT_REMBOURSE";
		const string ASS_I_TYPE_SAISIE = "ASS_I_TYPE_SAISIE";
		const string ASS_I_NB_A_CHARGE = "ASS_I_NB_A_CHARGE";
		const string ASS_PERIODE_BULLETIN = "ASS_PERIODE_BULLETIN";
		const string ASS_REFERENCE = "ASS_REFERENCE";
		/// <summary>
		/// Separate instance used for lookups before deletes, so this table's loaded records stay
		/// intact.
		/// </summary>
		BRIDATOTableAvance_saisie_salaire tableInterne;
    public BRIDATOTableAvance_saisie_salaire(BRIDATO.SQL.BRIDATOBddCnx bddcnx) : base(bddcnx, false) {}
    internal BRIDATOTableAvance_saisie_salaire(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) {}
	protected override Type getTypeEnregistrement() { return typeof (BRIDATOEnrAvance_saisie_salaire); }

		/// <summary>
		/// Returns a sorted copy on each read; changes to the array do not affect the stored
		/// records.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrAvance_saisie_salaire[] enregistrements {
		get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
		}
		
		/// <summary>
		/// sélectionne les enregistrements de la table correspondante aux enregistrements en paramètre
		/// </summary>
		/// <param name="psOrderBy">ordre de tri</param>
		/// <param name="psLimit">limiter le nombre de résultats</param>
		/// <returns>nombre d'enregistrements trouvés</returns>
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrAvance_saisie_salaire[] enrsFiltre, string psOrderBy = "", string psLimit = "") {
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}
		
		/// <summary>
		/// remplit la propriétée enregistrements avec tout les enregistrement de la table SQL
		/// </summary>
		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll() { 
			base.recupAll();
		}
		
		/// <summary>
		/// remplit la propriétée enregistrements avec tout les enregistrement de la table SQL
		/// </summary>
		/// <returns>les enregistrements récupérés</returns>
		public BRIDATOEnrAvance_saisie_salaire[] RecupererTous()
		{
			base.recupAll();
			return enregistrements;
		}
		
		/// <summary>
		/// sélectionne les enregistrements de la table correspondant aux enregistrements en paramètre
		/// </summary>
		/// <returns>les enregistrements récupérés</returns>
		public BRIDATOEnrAvance_saisie_salaire[] RecupererParFiltre(params BRIDATOEnrAvance_saisie_salaire[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}
		
		/// <summary>
		/// sélectionne les enregistrements de la table correspondant aux enregistrements en paramètre avec options de récupération
		/// </summary>
		/// <param name="enrsFiltre">filtre pour la récupération</param>
		/// <param name="psOrderBy">ordre de tri</param>
		/// <param name="psLimit">limiter le nombre de résultats</param>
		/// <returns>les enregistrements récupérés</returns>
		public BRIDATOEnrAvance_saisie_salaire[] RecupererParFiltre(System.Collections.Generic.IEnumerable<BRIDATOEnrAvance_saisie_salaire> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// Empty filter short-circuits to an empty result instead of loading the whole table.
			if (enrsFiltre == null || !enrsFiltre.Any())
			{
				return new BRIDATOEnrAvance_saisie_salaire[0];
			}
			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			return enregistrements ?? new BRIDATOEnrAvance_saisie_salaire[0];
		}

    /// <summary>
    /// Raw SQL condition without WHERE; the result replaces the records held by this instance.
    /// </summary>
    public BRIDATOEnrAvance_saisie_salaire[] RecupererParCondition(string condition) {
      base.SQLSelectEnregistrements(condition);
      return enregistrements;
    }

		/// <summary>
		/// sélectionne les enregistrements de la table correspondant aux clés en paramètre
		/// </summary>
		/// <param name="cles">clés primaires</param>
		/// <returns>les enregistrements récupérés</returns>
		public BRIDATOEnrAvance_saisie_salaire[] RecupererParListeCles(System.Collections.Generic.IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
			{
				return new BRIDATOEnrAvance_saisie_salaire[0];
			}
			// Keys are joined with commas, e.g. 5, 9, 12 gives "5,9,12" after the leading comma is
			// removed.
			string listeIN = "";
			foreach(int cle in cles){
				listeIN += "," + cle;
			}
			
			return RecupererParCondition("(" + this.getNomTable() + ".ASS_ID IN (" + listeIN.Substring(1) + "))");
		}

    /// <summary>
    /// Selects by contract key CTT_ID, since this table links to contracts rather than employees.
    /// </summary>
    public BRIDATOEnrAvance_saisie_salaire[] RecupererParContrats(System.Collections.Generic.IEnumerable<int> cles)
    {
      if (cles == null || !cles.Any()) {
        return new BRIDATOEnrAvance_saisie_salaire[0];
      }
      string listeIN = "";
      foreach (int cle in cles) {
        listeIN += "," + cle;
      }

      return RecupererParCondition("(" + this.getNomTable() + ".CTT_ID IN (" + listeIN.Substring(1) + "))");
    }

    public BRIDATOEnrAvance_saisie_salaire[] RecupererParContrat(int cle)
    {
      return RecupererParContrats(new[] {cle});
    }
    /// <summary>
    /// Null or empty key lists succeed without touching the database.
    /// </summary>
    public bool DeleteEnregistrementsParContrats(System.Collections.Generic.IEnumerable<int> cles) {
      // vérif des arguments
      if (cles == null || !cles.Any()) return true;
      // construction du filtre de suppression
      var filtreSuppression = new System.Collections.Generic.List<BRIDATOEnrAvance_saisie_salaire>(cles.Count());
      // Filter records carry only idCtt; the remaining fields stay at their defaults.
      foreach (var cle in cles) {
        var enr = new BRIDATOEnrAvance_saisie_salaire { idCtt = int.MinValue };
        enr.idCtt = cle;
        filtreSuppression.Add(enr);
      }
      // construction des enregistrements à supprimer
      var enrsSuppression = GetTableInterne().RecupererParFiltre(filtreSuppression.ToArray());
      // on vérifie que le filtre renvoi des résultats
      if (enrsSuppression.Length == 0) return true;
      // suppression
      return DeleteEnregistrements(enrsSuppression);
    }

    public bool DeleteEnregistrementsParContrat(int cle) {
      return DeleteEnregistrementsParContrats(new[] { cle });
    }
    /// <summary>
    /// A new internal table is made when none exists or the connection has changed.
    /// </summary>
    BRIDATOTableAvance_saisie_salaire GetTableInterne() {
      if (tableInterne == null || tableInterne.cnx != cnx) { 
        tableInterne = new BRIDATOTableAvance_saisie_salaire(cnx);
      }
      return tableInterne;
    }

    public override bool DeleteEnregistrement(BRIDATOEnrAvance_saisie_salaire enregistrement) {
      if (enregistrement == null) return true;
      // suppression
      return DeleteEnregistrements(new[]{enregistrement});
    }
    /// <summary>
    /// A missing primary key returns true, as if the row had been deleted.
    /// </summary>
    public override bool DeleteEnregistrement(object clePrimaire) { 
      var enrSuppression = this.GetTableInterne().SelectUnEnregistrement(clePrimaire);
      if (enrSuppression == null) return true;
      return DeleteEnregistrement(enrSuppression);
    }
    /// <summary>
    /// Guards against null and empty arrays before reaching the base delete.
    /// </summary>
    public override bool DeleteEnregistrements(BRIDATOEnrAvance_saisie_salaire[] enrs){
      if (enrs == null || !enrs.Any()) return true;
      return base.DeleteEnregistrements(enrs);
    }
    /// <summary>
    /// Supprime les enregistrements correspondant au filtre passé en paramètre
    /// </summary>
    /// <param name="condition">SQL du filtre (sans le where)</param>
    public override bool DeleteEnregistrements(string condition)
    {
      // Selection happens first; if nothing matches, no delete is issued and true is returned.
      var enrsFiltre = this.RecupererParCondition(condition);
      if (!enrsFiltre.Any()) return true;
      return DeleteEnregistrements(enrsFiltre);
    }

		/// <summary>
		/// Retourne le nombre d'enregsitrement correspondant aux filtres passés en paramètre
		/// </summary>
		/// <returns>le nombre d'enregistrements correspondant aux critères de filtre</returns>
		public int Compter(System.Collections.Generic.IEnumerable<BRIDATOEnrAvance_saisie_salaire> enrsFiltre = null) {
			// Conditions from each filter record are ORed; with no filter the count covers the
			// whole table.
			string conditions = "";
			if (enrsFiltre != null)
			{
				foreach(var enrF in enrsFiltre){
				   conditions = outilSQL.ajouteCondition(conditions, "(" + cnx.construitConditionFiltre(base.shema, enrF)+ ")" , "OR");
				}
			}
			return base.SQLCompte(conditions); 
		}
		
    /// <summary>
    /// Truncation to int discards any fractional part returned by the maximum query.
    /// </summary>
    public int MaxClePrimaire() { 
			return (int)Math.Truncate(base.SQLMaximum(ASS_ID));
    }
	}		
}
