using System;
using System.Linq;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Gestion.Dossier {

	/// <summary>
	/// Table ANCIENNETE.
	/// </summary>
	public partial class BRIDATOTableAnciennete : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrAnciennete> {
		const string ANC_ID = "ANC_ID";
		const string SAL_ID = "SAL_ID";
		const string ANC_DATE = "ANC_DATE";
		const string ANC_TYPE = "ANC_TYPE";
		const string ANC_R_MOIS_ANT_DEDUIRE = "ANC_R_MOIS_ANT_DEDUIRE";
		const string CTT_ID = "CTT_ID";
		const string ANC_R_NB_MOIS = "ANC_R_NB_MOIS";
    public BRIDATOTableAnciennete(BRIDATO.SQL.BRIDATOBddCnx bddcnx) : base(bddcnx, false) {}
    internal BRIDATOTableAnciennete(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) {}
	protected override Type getTypeEnregistrement() { return typeof (BRIDATOEnrAnciennete); }

		/// <summary>
		/// Each read re-sorts and copies the base records by idId, so callers get a fresh array
		/// ordered by key.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrAnciennete[] enregistrements {
		get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
		}
		
		/// <summary>
		/// sélectionne les enregistrements de la table correspondante aux enregistrements en paramètre
		/// </summary>
		/// <param name="psOrderBy">ordre de tri</param>
		/// <param name="psLimit">limiter le nombre de résultats</param>
		/// <returns>nombre d'enregistrements trouvés</returns>
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrAnciennete[] enrsFiltre, string psOrderBy = "", string psLimit = "") {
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
		public BRIDATOEnrAnciennete[] RecupererTous()
		{
			base.recupAll();
			return enregistrements;
		}
		
		/// <summary>
		/// sélectionne les enregistrements de la table correspondant aux enregistrements en paramètre
		/// </summary>
		/// <param name="enrsFiltre"></param>
		/// <returns>les enregistrements récupérés</returns>
		public BRIDATOEnrAnciennete[] RecupererParFiltre(params BRIDATOEnrAnciennete[] enrsFiltre)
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
		public BRIDATOEnrAnciennete[] RecupererParFiltre(System.Collections.Generic.IEnumerable<BRIDATOEnrAnciennete> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// Null or empty filter returns an empty array without querying, rather than selecting
			// every row.
			if (enrsFiltre == null || !enrsFiltre.Any())
			{
				return new BRIDATOEnrAnciennete[0];
			}
			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			// Falls back to an empty array so callers never receive null from a filtered load.
			return enregistrements ?? new BRIDATOEnrAnciennete[0];
		}

    /// <summary>
    /// The condition is inserted as raw SQL text; it replaces the loaded records of this instance.
    /// </summary>
    public BRIDATOEnrAnciennete[] RecupererParCondition(string condition) {
      base.SQLSelectEnregistrements(condition);
      return enregistrements;
}
				/// <summary>
		/// sélectionne les enregistrements de la table correspondant aux clés en paramètre
		/// </summary>
		/// <param name="cles">clés primaires</param>
		/// <returns>les enregistrements récupérés</returns>
		public BRIDATOEnrAnciennete[] RecupererParListeCles(System.Collections.Generic.IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
			{
				return new BRIDATOEnrAnciennete[0];
			}
			// Builds ",k1,k2,..." then drops the leading comma, e.g. keys 3 and 7 give "3,7".
			string listeIN = "";
			foreach(int cle in cles){
				listeIN += "," + cle;
			}
			
			// Column name is qualified by the table name to avoid ambiguity in the generated
			// query.
			return RecupererParCondition("(" + this.getNomTable() + ".ANC_ID IN (" + listeIN.Substring(1) + "))");
		}

    public BRIDATOEnrAnciennete[] RecupererParSalaries(System.Collections.Generic.IEnumerable<int> cles)
    {
      if (cles == null || !cles.Any()) {
        return new BRIDATOEnrAnciennete[0];
      }
      string listeIN = "";
      foreach (int cle in cles) {
        listeIN += "," + cle;
      }

      return RecupererParCondition("(" + this.getNomTable() + ".SAL_ID IN (" + listeIN.Substring(1) + "))");
    }

    public BRIDATOEnrAnciennete [] RecupererParSalarie(int cle)
    {
      return RecupererParSalaries(new[] {cle});
    }
    /// <summary>
    /// Nothing to delete counts as success, so an empty or null key list returns true.
    /// </summary>
    public bool DeleteEnregistrementsParSalaries(System.Collections.Generic.IEnumerable<int> cles) {
      // vérif des arguments
      if (cles == null || !cles.Any()) return true;
      // construction du filtre de suppression
      var filtreSuppression = new System.Collections.Generic.List<BRIDATOEnrAnciennete>(cles.Count());
      // One filter record per employee key; the filters are combined so any matching employee is
      // selected.
      foreach (var cle in cles) {
        var enr = new BRIDATOEnrAnciennete();
        enr.idSal = cle;
        filtreSuppression.Add(enr);
      }
      // construction des enregistrements à supprimer
      var enrsSuppression = GetTableInterne().RecupererParFiltre(filtreSuppression.ToArray());
      // on vérifie que le filtre renvoi des résultats
      if (enrsSuppression.Length == 0) return true;
      // suppression
      return DeleteEnregistrements(enrsSuppression);
    }

    public bool DeleteEnregistrementsParSalarie(int cle) {
      return DeleteEnregistrementsParSalaries(new[] { cle });
    }
    /// <summary>
    /// Recreated whenever the connection changes, so lookups always run on the current connection.
    /// </summary>
    BRIDATOTableAnciennete GetTableInterne() {
      if (tableInterne == null || tableInterne.cnx != cnx) { 
        tableInterne = new BRIDATOTableAnciennete(cnx);
      }
      return tableInterne;
    }

    public override bool DeleteEnregistrement(BRIDATOEnrAnciennete enregistrement) {
      if (enregistrement == null) return true;
      // suppression
      return DeleteEnregistrements(new[]{enregistrement});
    }
    /// <summary>
    /// A key with no matching row is treated as already deleted and returns true.
    /// </summary>
    public override bool DeleteEnregistrement(object clePrimaire) { 
      var enrSuppression = this.GetTableInterne().SelectUnEnregistrement(clePrimaire);
      if (enrSuppression == null) return true;
      return DeleteEnregistrement(enrSuppression);
    }
    /// <summary>
    /// Empty or null input is a successful no-op instead of a call to the base delete.
    /// </summary>
    public override bool DeleteEnregistrements(BRIDATOEnrAnciennete[] enrs){
      if (enrs == null || !enrs.Any()) return true;
      return base.DeleteEnregistrements(enrs);
    }
    /// <summary>
    /// Supprime les enregistrements correspondant au filtre passé en paramètre
    /// </summary>
    /// <param name="condition">SQL du filtre (sans le where)</param>
    public override bool DeleteEnregistrements(string condition)
    {
      // Loads matching rows first so deletion goes through the per-record path; this replaces the
      // records held by this instance.
      var enrsFiltre = this.RecupererParCondition(condition);
      if (!enrsFiltre.Any()) return true;
      return DeleteEnregistrements(enrsFiltre);
    }

		/// <summary>
		/// Retourne le nombre d'enregsitrement correspondant aux filtres passés en paramètre
		/// </summary>
		/// <param name="enrsFiltre"></param>
		/// <returns>le nombre d'enregistrements correspondant aux critères de filtre</returns>
		public int Compter(System.Collections.Generic.IEnumerable<BRIDATOEnrAnciennete> enrsFiltre = null) {
			// Each filter record becomes one parenthesised condition joined with OR; null or empty
			// filters count every row.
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
    /// The maximum is returned as a number and truncated to int, e.g. 42.0 gives 42.
    /// </summary>
    public int MaxClePrimaire() { 
			return (int)Math.Truncate(base.SQLMaximum(ANC_ID));
    }
	}		
}
