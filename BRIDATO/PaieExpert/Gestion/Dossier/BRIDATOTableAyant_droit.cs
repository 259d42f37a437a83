using System;
using System.Linq;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Gestion.Dossier {

	/// <summary>
	/// Table AYANT_DROIT.
	/// </summary>
	internal class BRIDATOTableAyant_droit : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrAyant_droit> {
		const string AYD_ID = "AYD_ID";
		const string SAL_ID = "SAL_ID";
		const string AYD_NOM = "AYD_NOM";
		const string AYD_PRENOM = "AYD_PRENOM";
		const string AYD_SEXE = "AYD_SEXE";
		const string AYD_DATE_NAISSANCE = "AYD_DATE_NAISSANCE";
		const string AYD_NIR_RATTACHEMENT = "AYD_NIR_RATTACHEMENT";
		const string AYD_NIR_OUVRANT_DROIT = "AYD_NIR_OUVRANT_DROIT";
		const string AYD_B_A_CHARGE = "AYD_B_A_CHARGE";
		const string AYD_TYPE = "AYD_TYPE";
		const string AYD_OPTION = "AYD_OPTION";
		const string AYD_ORGANISME = "AYD_ORGANISME";
		const string AYD_DATE_DEBUT_RATT = "AYD_DATE_DEBUT_RATT";
		const string AYD_DATE_FIN_RATT = "AYD_DATE_FIN_RATT";
		const string AYD_B_ALSACE_MOSELLE = "AYD_B_ALSACE_MOSELLE";
		const string AYD_B_ENFANT_SITU_HANDICAP = "AYD_B_ENFANT_SITU_HANDICAP";
		/// <summary>
		/// Internal table used for lookups so deletes do not disturb the records loaded in this
		/// instance.
		/// </summary>
		BRIDATOTableAyant_droit tableInterne;
    public BRIDATOTableAyant_droit(BRIDATO.SQL.BRIDATOBddCnx bddcnx) : base(bddcnx, false) {}
    internal BRIDATOTableAyant_droit(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) {}
	protected override Type getTypeEnregistrement() { return typeof (BRIDATOEnrAyant_droit); }

		/// <summary>
		/// Ordered by idId on every read, returning a new array each time.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrAyant_droit[] enregistrements {
		get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
		}
		
		/// <summary>
		/// sélectionne les enregistrements de la table correspondante aux enregistrements en paramètre
		/// </summary>
		/// <param name="psOrderBy">ordre de tri</param>
		/// <param name="psLimit">limiter le nombre de résultats</param>
		/// <returns>nombre d'enregistrements trouvés</returns>
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrAyant_droit[] enrsFiltre, string psOrderBy = "", string psLimit = "") {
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
		public BRIDATOEnrAyant_droit[] RecupererTous()
		{
			base.recupAll();
			return enregistrements;
		}
		
		/// <summary>
		/// sélectionne les enregistrements de la table correspondant aux enregistrements en paramètre
		/// </summary>
		/// <param name="enrsFiltre"></param>
		/// <returns>les enregistrements récupérés</returns>
		public BRIDATOEnrAyant_droit[] RecupererParFiltre(params BRIDATOEnrAyant_droit[] enrsFiltre)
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
		public BRIDATOEnrAyant_droit[] RecupererParFiltre(System.Collections.Generic.IEnumerable<BRIDATOEnrAyant_droit> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// Null or empty filter yields an empty array without a query.
			if (enrsFiltre == null || !enrsFiltre.Any())
			{
				return new BRIDATOEnrAyant_droit[0];
			}
			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			return enregistrements ?? new BRIDATOEnrAyant_droit[0];
		}

    /// <summary>
    /// Condition is raw SQL without WHERE and replaces the current record set.
    /// </summary>
    public BRIDATOEnrAyant_droit[] RecupererParCondition(string condition) {
      base.SQLSelectEnregistrements(condition);
      return enregistrements;
}
				/// <summary>
		/// sélectionne les enregistrements de la table correspondant aux clés en paramètre
		/// </summary>
		/// <param name="cles">clés primaires</param>
		/// <returns>les enregistrements récupérés</returns>
		public BRIDATOEnrAyant_droit[] RecupererParListeCles(System.Collections.Generic.IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
			{
				return new BRIDATOEnrAyant_droit[0];
			}
			// Keys are concatenated with commas; e.g. 1 and 2 give "1,2".
			string listeIN = "";
			foreach(int cle in cles){
				listeIN += "," + cle;
			}
			
			return RecupererParCondition("(" + this.getNomTable() + ".AYD_ID IN (" + listeIN.Substring(1) + "))");
		}

    /// <summary>
    /// Selects by employee key SAL_ID; an empty list returns an empty array.
    /// </summary>
    public BRIDATOEnrAyant_droit[] RecupererParSalaries(System.Collections.Generic.IEnumerable<int> cles)
    {
      if (cles == null || !cles.Any()) {
        return new BRIDATOEnrAyant_droit[0];
      }
      string listeIN = "";
      foreach (int cle in cles) {
        listeIN += "," + cle;
      }

      return RecupererParCondition("(" + this.getNomTable() + ".SAL_ID IN (" + listeIN.Substring(1) + "))");
    }

    public BRIDATOEnrAyant_droit [] RecupererParSalarie(int cle)
    {
      return RecupererParSalaries(new[] {cle});
    }
    /// <summary>
    /// Empty or null key lists are treated as a successful delete.
    /// </summary>
    public bool DeleteEnregistrementsParSalaries(System.Collections.Generic.IEnumerable<int> cles) {
      // vérif des arguments
      if (cles == null || !cles.Any()) return true;
      // construction du filtre de suppression
      var filtreSuppression = new System.Collections.Generic.List<BRIDATOEnrAyant_droit>(cles.Count());
      foreach (var cle in cles) {
        var enr = new BRIDATOEnrAyant_droit { idSal = int.MinValue };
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
    /// Rebuilt whenever the connection differs from the one it was created with.
    /// </summary>
    BRIDATOTableAyant_droit GetTableInterne() {
      if (tableInterne == null || tableInterne.cnx != cnx) { 
        tableInterne = new BRIDATOTableAyant_droit(cnx);
      }
      return tableInterne;
    }

    public override bool DeleteEnregistrement(BRIDATOEnrAyant_droit enregistrement) {
      if (enregistrement == null) return true;
      // suppression
      return DeleteEnregistrements(new[]{enregistrement});
    }
    /// <summary>
    /// No row for the key returns true.
    /// </summary>
    public override bool DeleteEnregistrement(object clePrimaire) { 
      var enrSuppression = this.GetTableInterne().SelectUnEnregistrement(clePrimaire);
      if (enrSuppression == null) return true;
      return DeleteEnregistrement(enrSuppression);
    }
    /// <summary>
    /// Null or empty arrays succeed without a base call.
    /// </summary>
    public override bool DeleteEnregistrements(BRIDATOEnrAyant_droit[] enrs){
      if (enrs == null || !enrs.Any()) return true;
      return base.DeleteEnregistrements(enrs);
    }
    /// <summary>
    /// Supprime les enregistrements correspondant au filtre passé en paramètre
    /// </summary>
    /// <param name="condition">SQL du filtre (sans le where)</param>
    public override bool DeleteEnregistrements(string condition)
    {
      // Rows are loaded before deletion; no match returns true without deleting.
      var enrsFiltre = this.RecupererParCondition(condition);
      if (!enrsFiltre.Any()) return true;
      return DeleteEnregistrements(enrsFiltre);
    }

		/// <summary>
		/// Retourne le nombre d'enregsitrement correspondant aux filtres passés en paramètre
		/// </summary>
		/// <param name="enrsFiltre"></param>
		/// <returns>le nombre d'enregistrements correspondant aux critères de filtre</returns>
		public int Compter(System.Collections.Generic.IEnumerable<BRIDATOEnrAyant_droit> enrsFiltre = null) {
			// Filter records become OR-joined conditions; none means count all rows.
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
    /// Highest AYD_ID, truncated to int.
    /// </summary>
    public int MaxClePrimaire() { 
			return (int)Math.Truncate(base.SQLMaximum(AYD_ID));
    }
	}		
}
