using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BRIDATO.SQL;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.Util;

/// <summary>
/// Interfaces de gestion de données de l'objet : Heure_contrat
/// </summary>

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
/// <summary>
/// Table : HEURE_CONTRAT    Objet : Heure_contrat
/// Généré pour la version : 12.20.00
/// </summary>
[BRIDATOAttributTableBdd("HEURE_CONTRAT", false, false)]
public class BRIDATOEnrHeure_contrat : BRIDATOEnr
{
  [BRIDATOAttributRubriqueBdd("HC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 130, 0)]
  private int private_idId = 0;

  #region Constructeurs
  public BRIDATOEnrHeure_contrat()
  {
  }
  #endregion

  #region Methodes

  /// <summary>
  /// Fonction renvoyant le type objet de la table d'enregistrement.
  /// </summary>
  /// <returns>Type d'enregistrement : BRIDATOTableHeure_contrat</returns>
  public override Type getTypeBRIDATOTable()
  {
    return typeof(BRIDATOTableHeure_contrat);
  }

  /// <summary>
  /// Affichage de la clé primaire en string
  /// </summary>
  public override string ToString()
  {
    return private_idId.ToString();
  }
  #endregion

  #region Accesseurs
  /// <summary>
  /// Clé primaire : La clé primaire est un identifiant unique de l'enregistrement.
  /// </summary>
  public int idId
  {
    set
    {
      if (value != private_idId)
      {
        private_idId = value;
        AjouteHistoriqueModification("private_idId");
      }
    }
    get { return private_idId; }
  }

  /// <summary>
  /// Clé etrangère : Identifiant de l'horaire d'établissement
  /// </summary>
  public int idHe
  {
    set
    {
      if (value != private_idHe)
      {
        private_idHe = value;
        AjouteHistoriqueModification("private_idHe");
      }
    }
    get { return private_idHe; }
  }
  [BRIDATOAttributRubriqueBdd("HE_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 130, 0)]
  private int private_idHe = 0;

  /// <summary>
  /// Clé etrangère : Identifiant du contrat
  /// </summary>
  public int idCtt
  {
    set
    {
      if (value != private_idCtt)
      {
        private_idCtt = value;
        AjouteHistoriqueModification("private_idCtt");
      }
    }
    get { return private_idCtt; }
  }
  [BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 130, 0)]
  private int private_idCtt = 0;

  /// <summary>
  /// Période POST 6 1 : HC_PERIODE
  /// </summary>
  public string sPeriode
  {
    set
    {
      if (String.IsNullOrEmpty(value))
        value = "";
      if (value != private_sPeriode)
      {
        // Values longer than 6 characters are cut to the first 6, the column width; shorter values
        // are stored unchanged.
        if (!string.IsNullOrEmpty(value) && value.Length > 6)
          value = value.Substring(0, 6);
        private_sPeriode = value;
        AjouteHistoriqueModification("private_sPeriode");
      }
    }
    get { return private_sPeriode; }
  }
  [BRIDATOAttributRubriqueBdd("HC_PERIODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 130, 6)]
  private string private_sPeriode = "";

  /// <summary>
  /// NOMBRE D'HEURES : HC_R_NB_HEURES
  /// </summary>
  public double? rNbHeures
  {
    set
    {
      // Nullable comparison: changing between null and a number, in either direction, counts as a
      // change and is recorded.
      if (value != private_rNbHeures)
      {
        private_rNbHeures = value;
        AjouteHistoriqueModification("private_rNbHeures");
      }
    }
    get { return private_rNbHeures; }
  }
  [BRIDATOAttributRubriqueBdd("HC_R_NB_HEURES", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 130, 0)]
  private System.Nullable<double> private_rNbHeures;

  /// <summary>
  /// HC_B_PAR_DEFAUT : Par défaut
  /// </summary>
  public bool bParDefaut
  {
    set
    {
      if (value != private_bParDefaut)
      {
        private_bParDefaut = value;
        AjouteHistoriqueModification("private_bParDefaut");
      }
    }
    get { return private_bParDefaut; }
  }
  [BRIDATOAttributRubriqueBdd("HC_B_PAR_DEFAUT", false, "false", true, false, 130, 0)]
  private bool private_bParDefaut = false;

  /// <summary>
  /// HC_R_NB_HEURES_REPOS : Nombre d'heures de repos
  /// </summary>
  public double rNbHeuresRepos
  {
    set
    {
      if (value != private_rNbHeuresRepos)
      {
        private_rNbHeuresRepos = value;
        AjouteHistoriqueModification("private_rNbHeuresRepos");
      }
    }
    get { return private_rNbHeuresRepos; }
  }
  [BRIDATOAttributRubriqueBdd("HC_R_NB_HEURES_REPOS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 140, 0)]
  private double private_rNbHeuresRepos = 0;

  #endregion
}

/// <summary>
/// Interfaces de gestion de données de l'objet : Heure_contratTable
/// </summary>
/// <summary xml:lang="fr">
/// Représente une enregistrement de la table "HEURE_CONTRAT" de la base de donnée.
/// Généré pour la version : 12.20.00
/// </summary>
internal class BRIDATOTableHeure_contrat : BRIDATOTable<BRIDATOEnrHeure_contrat>
{
  #region Constantes des noms de colonnes de la table

        /// <summary> Nom de la colonne "HC_ID"</summary>
        private const String HC_ID = "HC_ID";

        /// <summary> Nom de la colonne "HE_ID"</summary>
        private const String HE_ID = "HE_ID";

        /// <summary> Nom de la colonne "CTT_ID"</summary>
        private const String CTT_ID = "CTT_ID";

        /// <summary> Nom de la colonne "HC_PERIODE"</summary>
        private const String HC_PERIODE = "HC_PERIODE";

        /// <summary> Nom de la colonne "HC_R_NB_HEURES"</summary>
        private const String HC_R_NB_HEURES = "HC_R_NB_HEURES";

        /// <summary> Nom de la colonne "HC_B_PAR_DEFAUT"</summary>
        private const String HC_B_PAR_DEFAUT = "HC_B_PAR_DEFAUT";

        /// <summary> Nom de la colonne "HC_R_NB_HEURES_REPOS"</summary>
        private const String HC_R_NB_HEURES_REPOS = "HC_R_NB_HEURES_REPOS";
        #endregion

  /// <summary>
  /// Constructeur BRIDATO Table
  /// </summary>
  public BRIDATOTableHeure_contrat(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
  {
  }

  /// <summary>
  /// Constructeur BRIDATO Table
  /// </summary>
  internal BRIDATOTableHeure_contrat(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
  {
  }

  /// <summary>
  /// Type de l'enregistreur. 
  /// </summary>
  protected override Type getTypeEnregistrement()
  { return typeof(BRIDATOEnrHeure_contrat); }

  #region Enregistrements
  /// <summary>
  /// Accès aux BRIDATOEnrHeure_contrat contenu dans la classe BRIDATOTableHeure_contrat
  /// </summary>
  [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
  new public BRIDATOEnrHeure_contrat[] enregistrements
  {
    get
    {
      BRIDATOEnrHeure_contrat[] c = base.enregistrements;
      // Records are always returned sorted by primary key, whatever order the base table loaded
      // them in.
      return c.OrderBy(enr => (enr.idId)).ToArray();
    }
  }
  #endregion
  #region Méthodes

  /// <summary>
  /// Récupération des enregistrements de la table en fonction d'un objet BRIDATOEnrHeure_contrat en filtre
  /// </summary>
  [Obsolete("Utiliser la méthode RecupererParFiltre")]
  new public int SQLSelectEnregistrements(BRIDATOEnrHeure_contrat[] enrsFiltre, string psOrderBy = "", string psLimit = "")
  {
    return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
  }

  /// <summary>
  /// Récupération de tous les enregistrements de la table non archives et non supprimes
  /// </summary>
  [Obsolete("Utiliser la méthode RecupererTous")]
  new public void recupAll()
  {
    base.recupAll();
  }

  /// <summary>
  /// Récupération de tous les enregistrements de la table
  /// </summary>
  new public BRIDATOEnrHeure_contrat[] RecupererTous()
  {
    base.recupAll();
    return this.enregistrements;
  }

  /// <summary>
  /// Récupération du Heure_contrat en fonction du filtre 
  /// </summary>
  public BRIDATOEnrHeure_contrat[] RecupererParFiltre(params BRIDATOEnrHeure_contrat[] enrsFiltre)
  {
    return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
  }

  /// <summary>
  /// Récupération de enregistrements de la table en fonction d'un enregistrement en filtre.
  /// </summary>
  public BRIDATOEnrHeure_contrat[] RecupererParFiltre(IEnumerable<BRIDATOEnrHeure_contrat> enrsFiltre, string psOrderBy, string psLimit = "")
  {
    // An empty filter returns no records instead of running an unfiltered query that would load
    // the whole table.
    if (enrsFiltre == null || !enrsFiltre.Any())
    {
      return new BRIDATOEnrHeure_contrat[0];
    }
    base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
    // The null check yields an empty array instead of null when the base leaves no records.
    return this.enregistrements ?? (new BRIDATOEnrHeure_contrat[0]);
  }

  /// <summary>
  /// Récupération du Heure_contrat en fonction des critères 
  /// </summary>
  public BRIDATOEnrHeure_contrat[] RecupererParCondition(string condition)
  {
    base.SQLSelectEnregistrements(condition);
    return this.enregistrements;
  }

  /// <summary>
  /// Récupération du Heure_contrat en fonction des clés primaires listées.
  /// </summary>
  public BRIDATOEnrHeure_contrat[] RecupererParListeCles(IEnumerable<int> cles)
  {
    // Null or empty returns an empty array; otherwise Substring(1) below would fail on the empty
    // condition string.
    if (cles == null || !cles.Any())
      return new BRIDATOEnrHeure_contrat[0];
    string condition = "";
    foreach (int cle in cles)
    {
      // Keys are ints, so the IN list holds only digits and commas; duplicates are passed through
      // as they are.
      condition += "," + cle.ToString();
    }
    // Example: keys 3, 7 build "(<table>.HC_ID IN (3,7))", using the leading-comma trick stripped
    // by Substring(1).
    condition = "(" + getNomTable() + ".HC_ID IN (" + condition.Substring(1) + "))";
    return RecupererParCondition(condition);
  }


  /// <summary>
  ///    Récupération d'enregistrements au travers de la clé étrangère CTT_ID
  /// </summary>
  /// <param name="cles">liste des clé étrangères de CTT_ID</param>
  /// <returns>Un tableau d'enregistrements</returns>
  public BRIDATOEnrHeure_contrat[] RecupererParContrats(IEnumerable<int> cles)
  {
    if (cles == null || !cles.Any())
      return new BRIDATOEnrHeure_contrat[0];
    string condition = "";
    foreach (int cle in cles)
    {
      condition += "," + cle.ToString();
    }
    condition = "(" + getNomTable() + ".CTT_ID IN (" + condition.Substring(1) + "))";
    return RecupererParCondition(condition);
  }

  /// <summary>
  ///    Récupération d'enregistrements au travers de la clé étrangère CTT_ID
  /// </summary>
  /// <param name="cle">liste des objet de CTT_ID</param>
  /// <returns>Un tableau d'enregistrements</returns>
  public BRIDATOEnrHeure_contrat[] RecupererParContrat(int cle)
  {
    return RecupererParContrats(new int[] { cle });
  }

  /// <summary>
  ///    Récupération d'enregistrements au travers de la clé étrangère HE_ID
  /// </summary>
  /// <param name="cles">liste des clé étrangères de HE_ID</param>
  /// <returns>Un tableau d'enregistrements</returns>
  public BRIDATOEnrHeure_contrat[] RecupererParHeure_etablissements(IEnumerable<int> cles)
  {
    if (cles == null || !cles.Any())
      return new BRIDATOEnrHeure_contrat[0];
    string condition = "";
    foreach (int cle in cles)
    {
      condition += "," + cle.ToString();
    }
    condition = "(" + getNomTable() + ".HE_ID IN (" + condition.Substring(1) + "))";
    return RecupererParCondition(condition);
  }

  /// <summary>
  ///    Récupération d'enregistrements au travers de la clé étrangère HE_ID
  /// </summary>
  /// <param name="cle">liste des objet de HE_ID</param>
  /// <returns>Un tableau d'enregistrements</returns>
  public BRIDATOEnrHeure_contrat[] RecupererParHeure_etablissement(int cle)
  {
    return RecupererParHeure_etablissements(new int[] { cle });
  }


  /// <summary>
  /// Suppression d'enregistrements au travers de la clé étrangère CTT_ID
  /// </summary>
  /// <param name="cles">liste des clé étrangères de CTT_ID</param>
  /// <returns>True si la suppression s'est correctement déroulée</returns>
  public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
  {
    if (cles == null || !cles.Any())
      return true;

    // One filter record per contract key; the filters are combined by the base query, and a record
    // with every other field at its default is assumed to filter only on idCtt.
    List<BRIDATOEnrHeure_contrat> lstEnrsFiltre = new List<BRIDATOEnrHeure_contrat>(cles.Count());
    foreach (int cle in cles)
    {
      BRIDATOEnrHeure_contrat enrTmp = new BRIDATOEnrHeure_contrat { idCtt = int.MinValue };
      enrTmp.idCtt = cle;
      lstEnrsFiltre.Add(enrTmp);
    }
    // Reads through the internal table so that this table's own loaded records are not replaced by
    // the lookup.
    BRIDATOEnrHeure_contrat[] enrs = GetTableInterne().RecupererParFiltre(lstEnrsFiltre.ToArray());
    // Nothing matching counts as success, so deleting by a contract with no hours returns true.
    if (enrs.Length == 0)
    {
      return true;
    }
    return DeleteEnregistrements(enrs);
  }

  /// <summary>
  /// Suppression d'enregistrements au travers de la clé étrangère CTT_ID
  /// </summary>
  /// <param name="cle">Clé étrangère de CTT_ID</param>
  /// <returns>True si la suppression s'est correctement déroulée</returns>
  public bool DeleteEnregistrementsParContrat(int cle)
  {
    return DeleteEnregistrementsParContrats(new int[] { cle });
  }

  /// <summary>
  /// Suppression d'enregistrements au travers de la clé étrangère HE_ID
  /// </summary>
  /// <param name="cles">liste des clé étrangères de HE_ID</param>
  /// <returns>True si la suppression s'est correctement déroulée</returns>
  public bool DeleteEnregistrementsParHeure_etablissements(IEnumerable<int> cles)
  {
    if (cles == null || !cles.Any())
      return true;

    // Same pattern as deletion by contract, filtering on HE_ID only.
    List<BRIDATOEnrHeure_contrat> lstEnrsFiltre = new List<BRIDATOEnrHeure_contrat>(cles.Count());
    foreach (int cle in cles)
    {
      BRIDATOEnrHeure_contrat enrTmp = new BRIDATOEnrHeure_contrat { idHe = int.MinValue };
      enrTmp.idHe = cle;
      lstEnrsFiltre.Add(enrTmp);
    }
    BRIDATOEnrHeure_contrat[] enrs = GetTableInterne().RecupererParFiltre(lstEnrsFiltre.ToArray());
    if (enrs.Length == 0)
    {
      return true;
    }
    return DeleteEnregistrements(enrs);
  }

  /// <summary>
  /// Suppression d'enregistrements au travers de la clé étrangère HE_ID
  /// </summary>
  /// <param name="cle">Clé étrangère de HE_ID</param>
  /// <returns>True si la suppression s'est correctement déroulée</returns>
  public bool DeleteEnregistrementsParHeure_etablissement(int cle)
  {
    return DeleteEnregistrementsParHeure_etablissements(new int[] { cle });
  }

  /// <summary>
  /// Table intern servant à récup les pseudo clé étrangère.
  /// </summary>
  BRIDATOTableHeure_contrat tableInterne;
  /// <summary>
  /// Reuses one internal table per connection; if this table's connection has changed, a new
  /// internal table is built on the current one.
  /// </summary>
  private BRIDATOTableHeure_contrat GetTableInterne()
  {
    //Si la table a été instansiée
    //on vérifie que c'était dans le même connexion
    //si ce n'est pas le cas on re instancie l'objet
    if (tableInterne != null)
    {
      if (!object.ReferenceEquals(this.cnx, tableInterne.cnx))
      {
        tableInterne = new BRIDATOTableHeure_contrat(cnx);
      }
    }
    else
    {
      tableInterne = new BRIDATOTableHeure_contrat(cnx);
    }
    return tableInterne;
  }

  /// <summary>
  /// Supprime un objet de la table Heure_contrat de la Base de Données.
  /// </summary>
  public override bool DeleteEnregistrement(BRIDATOEnrHeure_contrat enregistrement)
  {
    // A null record is treated as already deleted and reports success.
    if (enregistrement == null)
      return true;
    return DeleteEnregistrements(new BRIDATOEnrHeure_contrat[] { enregistrement });
  }

  /// <summary>
  /// Supprime un objet du type BRIDATOEnrHeure_contrat à partir de la clé primaire.
  /// </summary>
  public override bool DeleteEnregistrement(object clePrimaire)
  {
    // Loads the record by primary key first so deletion goes through the record-array path; a key
    // with no row returns true.
    BRIDATOEnrHeure_contrat enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
    if (enr == null)
      return true;
    return DeleteEnregistrement(enr);
  }


  /// <summary>
  /// Supprime une liste d'enregistrement
  /// </summary>
  public override bool DeleteEnregistrements(BRIDATOEnrHeure_contrat[] enrs)
  {
    // Null or empty lists are success with no call to the base.
    if (enrs == null || !enrs.Any())
      return true;
    return base.DeleteEnregistrements(enrs);
  }

  public override bool DeleteEnregistrements(string condition)
  {
    // The condition is used as a raw SQL fragment, and its records are loaded into this table
    // before deletion.
    BRIDATOEnrHeure_contrat[] enrs = this.RecupererParCondition(condition);
    if (!enrs.Any())
      return true;
    return DeleteEnregistrements(enrs);
  }

  /// <summary>
  /// Compte le nombre d'enregistrements de la table
  /// en fonction du filtre
  /// </summary>
  public int Compter(IEnumerable<BRIDATOEnrHeure_contrat> enrsFiltre = null)
  {
    string condition = "";
    // Si filtre ? on compte que ceux qui correspondent au filtre
    if (enrsFiltre != null)
    {
      foreach (BRIDATOEnrHeure_contrat enr in enrsFiltre)
      {
        // Each filter record becomes one parenthesised condition and the conditions are ORed, so a
        // row matching any filter is counted; a null filter counts every row.
        condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
      }
    }
    return base.SQLCompte(condition);
  }

  /// <summary>
  /// Retourne la clé primaire maximale.
  /// </summary>
  public int MaxClePrimaire()
  {
    // The maximum is read as a double and truncated to int; the cast assumes the base returns a
    // value convertible to double.
    double dbNumber = (double)base.SQLMaximum(HC_ID);
    int iNumber = (int)Math.Truncate(dbNumber);
    return iNumber;

  }

  /// <summary>
  /// Récupération d'une Heure_contrat en fonction de sa période, de son contrat et de son horaire d'établissement
  /// </summary>
  public BRIDATOEnrHeure_contrat RecupererParPeriodeCttEtHrEtab(int idCtt, int idHe, string periode)
  {
    // Combines contract, schedule and period in one filter record and returns the first match, or
    // null if none; with several matches, the lowest key wins because of the key ordering.
    BRIDATOEnrHeure_contrat enr = new BRIDATOEnrHeure_contrat() { idCtt = idCtt, idHe = idHe, sPeriode = periode };
    return this.RecupererParFiltre(enr).FirstOrDefault();
  }

  /// <summary>
  /// Récupération des Heure_contrat en fonction de la période et des contrats
  /// </summary>
  public BRIDATOEnrHeure_contrat[] RecupererParPeriodeCttEtHrEtab(int[] idsCtt, string periode)
  {
    List<BRIDATOEnrHeure_contrat> enr = new List<BRIDATOEnrHeure_contrat>();

    // One filter per contract with the same period; idHe is left at 0 in these filters. A null
    // array throws here, and an empty one returns an empty array.
    for (int i = 0; i < idsCtt.Length; i++)
    {
      enr.Add(new BRIDATOEnrHeure_contrat() { idCtt = idsCtt[i], sPeriode = periode });
    }
    return this.RecupererParFiltre(enr.ToArray());
  }

  #endregion
}
}
