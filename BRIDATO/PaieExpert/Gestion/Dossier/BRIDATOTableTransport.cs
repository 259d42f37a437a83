/*
 * Gives typed access to TRANSPORT rows as BRIDATOEnrTransport records, on top of the generic
 * BRIDATOTable base. Reads load the inherited record list of this instance through
 * SQLSelectEnregistrements or recupAll, then return it through the enregistrements property, which
 * sorts by idId. Deletes funnel into DeleteEnregistrements(BRIDATOEnrTransport[]), which treats
 * null or empty input as success. Lookups made only to find what to delete run on a second
 * instance from GetTableInterne, not through this instance's list. Key and contract lists become
 * SQL IN conditions built from the column constants.
 */
using System;
using System.Collections;

using System.Data;


using BRIDATO.SQL;
using BRIDATO.Util;
using System.Linq;
using System.Collections.Generic;

#region classe table 
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
  internal class BRIDATOTableTransport : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrTransport>
  {
    #region Constantes
    /// <summary>
    /// Column names used when conditions are built by hand; they must match the names in the
    /// attributes on BRIDATOEnrTransport.
    /// </summary>
    private const string TPT_ID = "TPT_ID";
    private const string CTT_ID = "CTT_ID";
    private const string TPT_PERIODICITE_ABO = "TPT_PERIODICITE_ABO";
    private const string TPT_ZONES_USAGES = "TPT_ZONES_USAGES";
    private const string TPT_R_TX_REMBOURSEMENT = "TPT_R_TX_REMBOURSEMENT";
    private const string TPT_LIBELLE = "TPT_LIBELLE";
    private const string TPT_B_CARTE_NAVIGO = "TPT_B_CARTE_NAVIGO";
    private const string TPT_R_MONTANT = "TPT_R_MONTANT";


    #endregion

    public BRIDATOTableTransport(BRIDATOBddCnx bddcnx) : base(bddcnx)
    {
    }

    /// <summary>
    /// A call that passes only the connection resolves to the public constructor above, because C#
    /// prefers the overload needing no omitted optional argument; only callers giving barchive
    /// reach this one.
    /// </summary>
    internal BRIDATOTableTransport(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
    {
    }

    // Permet de créer le bon type d'enregistrement.
    protected override System.Type getTypeEnregistrement()
    {
      return (typeof(BRIDATOEnrTransport));
    }

    #region Méthodes



    #region Lectures

    /// <summary>
    /// Retourne tous les enregistrements de la table triés sur l'ordre d'insertion
    /// </summary>
    [ObsoleteAttribute("ne pas utiliser cette propriété en dehors de la classe elle-même", false)]
    public new BRIDATOEnrTransport[] enregistrements
    {
      get
      {
        // Sorted by idId ascending into a new array on every read, e.g. keys 5, 2, 9 come back as
        // 2, 5, 9.
        return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
      }
    }

    /// <summary>
    /// Complète la propriéte enregistrements de cette classe à partir des enregistrements de la table correspondant au filtre passé en paramètre.  
    /// </summary>
    [ObsoleteAttribute("Utiliser la méthode RecupererParFiltre")]
    public int SQLSelectEnregistrements(BRIDATOEnrTransport[] enrsFiltre, string psOrderBy = "", string psLimit = "")
    {
      return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
    }






    /// <summary>
    /// Complète la propriété enregistrements de cette classe à partir de la table sans filtre.
    /// </summary>
    [ObsoleteAttribute("Utiliser la méthode RecupererTous")]
    public new void recupAll()
    {
      base.recupAll();
    }

    public BRIDATOEnrTransport[] RecupererTous()
    {
      // recupAll must run first, because enregistrements only returns what the last load left in
      // the base list.
      recupAll();
      return enregistrements;
    }

    public BRIDATOEnrTransport[] RecupererParFiltre(params BRIDATOEnrTransport[] enrsFiltre)
    {
      // Calling this with no filter records returns an empty array, not the whole table;
      // RecupererTous is the way to read everything.
      return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
    }

    public BRIDATOEnrTransport[] RecupererParFiltre(IEnumerable<BRIDATOEnrTransport> enrsFiltre, string psOrderBy, string psLimit = "")
    {
      if (enrsFiltre == null || !enrsFiltre.Any())
      {
        return new BRIDATOEnrTransport[0];
      }

      // Ordering and limit strings are passed through, but the array returned is sorted by idId by
      // enregistrements whatever psOrderBy says.
      SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
      return enregistrements ?? (new BRIDATOEnrTransport[0]);
    }

    public BRIDATOEnrTransport[] RecupererParCondition(string condition)
    {
      // The condition text goes straight into the select, with empty ordering and limit.
      SQLSelectEnregistrements(condition, "", "");
      return enregistrements;
    }

    public BRIDATOEnrTransport[] RecupererParListeCles(IEnumerable<int> cles)
    {
      if (cles == null || !(cles.Any()))
      {
        return new BRIDATOEnrTransport[0];
      }

      // The keys are joined with a leading comma that Substring(1) drops, e.g. {3, 7} gives
      // ",3,7", then "3,7", then "(<table>.TPT_ID IN (3,7))".
      string strInstruReq = "";
      foreach (int i in cles)
      {
        strInstruReq = strInstruReq + "," + i;
      }

      return RecupererParCondition("(" + this.getNomTable() + "." + TPT_ID + " IN (" + strInstruReq.Substring(1) + "))");
    }

    public BRIDATOEnrTransport[] RecupererParContrats(IEnumerable<int> cles)
    {
      // Without this guard an empty list would reach Substring(1) on an empty string and throw.
      if (cles == null || !(cles.Any()))
      {
        return new BRIDATOEnrTransport[0];
      }

      string strInstruReq = "";
      foreach (int i in cles)
      {
        strInstruReq = strInstruReq + "," + i;
      }

      return RecupererParCondition("(" + this.getNomTable() + "." + CTT_ID + " IN (" + strInstruReq.Substring(1) + "))");
    }

    public BRIDATOEnrTransport[] RecupererParContrat(int cle)
    {
      return RecupererParContrats(new int[] { cle });
    }

    #endregion

    public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
    {
      if (cles == null || !(cles.Any()))
      {
        return true;
      }

      // One filter record per contract key, with only idCtt set; a key of 0 equals the field's
      // initial value, so its setter records no modification.
      List<BRIDATOEnrTransport> enrsTemp = new List<BRIDATOEnrTransport>(cles.Count());
      foreach (int i in cles)
      {
        BRIDATOEnrTransport enr = new BRIDATOEnrTransport();
        enr.idCtt = i;
        enrsTemp.Add(enr);
      }

      // The lookup runs on the inner table, so it does not go through this instance's record list.
      var enrs = GetTableInterne().RecupererParFiltre(enrsTemp.ToArray());
      if (enrs.Length == 0)
      {
        // Nothing matched, so there is nothing to delete and the call counts as success.
        return true;
      }

      return DeleteEnregistrements(enrs);
    }

    public bool DeleteEnregistrementsParContrat(int cle)
    {
      return DeleteEnregistrementsParContrats(new int[] { cle });
    }

    private BRIDATOTableTransport tableInterne;

    private BRIDATOTableTransport GetTableInterne()
    {
      // The inner table is rebuilt when this instance's connection has changed, so lookups always
      // use the current cnx.
      if (tableInterne == null || tableInterne.cnx != this.cnx)
      {
        tableInterne = new BRIDATOTableTransport(this.cnx);
      }

      return tableInterne;
    }

    public override bool DeleteEnregistrement(BRIDATOEnrTransport enregistrement)
    {
      if (enregistrement == null)
      {
        // A null record is treated as already deleted.
        return true;
      }
      return DeleteEnregistrements(new BRIDATOEnrTransport[] { enregistrement });
    }

    public override bool DeleteEnregistrement(object clePrimaire)
    {
      // The key is resolved on the inner table; a key with no row returns true without deleting
      // anything.
      var enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
      if (enr == null)
      {
        return true;
      }
      return DeleteEnregistrement(enr);
    }

    public override bool DeleteEnregistrements(BRIDATOEnrTransport[] enrs)
    {
      if (enrs == null || !enrs.Any())
      {
        return true;
      }

      // Only non-empty arrays reach the base delete; every delete path in this class ends here.
      return base.DeleteEnregistrements(enrs);
    }

    public override bool DeleteEnregistrements(string condition)
    {
      // Unlike the key and contract paths, this lookup runs through this instance, so its record
      // list is the one loaded.
      var enrs = RecupererParCondition(condition);
      if (!enrs.Any())
      {
        return true;
      }

      return DeleteEnregistrements(enrs);
    }

    public int Compter(IEnumerable<BRIDATOEnrTransport> enrsFiltre = null)
    {
      string conditionCnx = "";
      if (enrsFiltre != null)
      {
        foreach (BRIDATOEnrTransport enr in enrsFiltre)
        {
          // Each filter record becomes its own parenthesised condition, joined to the others by
          // ajouteCondition with "OR".
          conditionCnx = outilSQL.ajouteCondition(conditionCnx, "(" + cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");
        }
      }

      // With a null or empty filter, the empty condition string is passed to SQLCompte unchanged.
      return SQLCompte(conditionCnx);
    }

    public int MaxClePrimaire()
    {
      // The maximum is truncated before conversion, so Convert.ToInt32 cannot round it up, e.g.
      // 12.0 gives 12.
      return Convert.ToInt32(Math.Truncate(SQLMaximum(TPT_ID)));
    }

    #endregion
  }
}
#endregion
