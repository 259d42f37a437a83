/*
 * Gives typed access to VALEUR_ANTERIEURE_SAISIE rows as BRIDATOEnrValeur_anterieure_saisie
 * records, over the generic BRIDATOTable base. Every read loads the inherited record list of this
 * instance, then returns it through the enregistrements property sorted by idId. Lookups by
 * filter, condition, VAS_ID list or contract list share that path, and the id lists are turned
 * into SQL IN clauses. All deletes end in DeleteEnregistrements(array), which treats null or empty
 * input as success. Records to delete by contract or by key are first found on a separate inner
 * instance bound to the same connection.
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
  internal class BRIDATOTableValeur_anterieure_saisie : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrValeur_anterieure_saisie>
  {
    #region Constantes
    /// <summary>
    /// Column names for hand-built conditions; they must stay equal to the attribute names on the
    /// record class.
    /// </summary>
    private const string VAS_ID = "VAS_ID";
    private const string CTT_ID = "CTT_ID";
    private const string RUB_ID = "RUB_ID";
    private const string VAS_I_ELEMENT_RUB = "VAS_I_ELEMENT_RUB";
    private const string VAS_DATE_PERIODE = "VAS_DATE_PERIODE";
    private const string VAS_R_VALEUR = "VAS_R_VALEUR";
    private const string VAS_PERIODE_MODIFICATION = "VAS_PERIODE_MODIFICATION";


    #endregion

    public BRIDATOTableValeur_anterieure_saisie(BRIDATOBddCnx bddcnx) : base(bddcnx)
    {
    }

    /// <summary>
    /// Passing only the connection selects the public constructor above, since C# prefers the
    /// overload with no omitted optional argument; this one is reached only when barchive is given.
    /// </summary>
    internal BRIDATOTableValeur_anterieure_saisie(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
    {
    }

    // Permet de créer le bon type d'enregistrement.
    protected override System.Type getTypeEnregistrement()
    {
      // Tells the base which record type to create for each row read.
      return (typeof(BRIDATOEnrValeur_anterieure_saisie));
    }

    #region Méthodes



    #region Lectures

    /// <summary>
    /// Retourne tous les enregistrements de la table triés sur l'ordre d'insertion
    /// </summary>
    [ObsoleteAttribute("ne pas utiliser cette propriété en dehors de la classe elle-même", false)]
    public new BRIDATOEnrValeur_anterieure_saisie[] enregistrements
    {
      get
      {
        // Returns a fresh array ordered by idId on each read, e.g. ids 8, 1, 4 give 1, 4, 8.
        return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
      }
    }

    /// <summary>
    /// Complète la propriéte enregistrements de cette classe à partir des enregistrements de la table correspondant au filtre passé en paramètre.  
    /// </summary>
    [ObsoleteAttribute("Utiliser la méthode RecupererParFiltre")]
    public int SQLSelectEnregistrements(BRIDATOEnrValeur_anterieure_saisie[] enrsFiltre, string psOrderBy = "", string psLimit = "")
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

    public BRIDATOEnrValeur_anterieure_saisie[] RecupererTous()
    {
      // The load must precede the read: enregistrements reflects only the most recent load into
      // the base list.
      recupAll();
      return enregistrements;
    }

    public BRIDATOEnrValeur_anterieure_saisie[] RecupererParFiltre(params BRIDATOEnrValeur_anterieure_saisie[] enrsFiltre)
    {
      // No arguments means no filter records, which returns an empty array rather than every row.
      return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
    }

    public BRIDATOEnrValeur_anterieure_saisie[] RecupererParFiltre(IEnumerable<BRIDATOEnrValeur_anterieure_saisie> enrsFiltre, string psOrderBy, string psLimit = "")
    {
      // Null and empty filter collections both stop here, before any query runs.
      if (enrsFiltre == null || !enrsFiltre.Any())
      {
        return new BRIDATOEnrValeur_anterieure_saisie[0];
      }

      SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
      // Whatever ordering psOrderBy asked for, the array handed back is the idId-sorted one from
      // enregistrements.
      return enregistrements ?? (new BRIDATOEnrValeur_anterieure_saisie[0]);
    }

    public BRIDATOEnrValeur_anterieure_saisie[] RecupererParCondition(string condition)
    {
      // The condition is used as given, with no ordering or limit.
      SQLSelectEnregistrements(condition, "", "");
      return enregistrements;
    }

    public BRIDATOEnrValeur_anterieure_saisie[] RecupererParListeCles(IEnumerable<int> cles)
    {
      if (cles == null || !(cles.Any()))
      {
        return new BRIDATOEnrValeur_anterieure_saisie[0];
      }

      // A comma goes before every key and Substring(1) removes the first one, e.g. {10, 11} gives
      // ",10,11", then "10,11", then "(<table>.VAS_ID IN (10,11))".
      string strInstruReq = "";
      foreach (int i in cles)
      {
        strInstruReq = strInstruReq + "," + i;
      }

      return RecupererParCondition("(" + this.getNomTable() + "." + VAS_ID + " IN (" + strInstruReq.Substring(1) + "))");
    }

    public BRIDATOEnrValeur_anterieure_saisie[] RecupererParContrats(IEnumerable<int> cles)
    {
      // This guard also keeps Substring(1) from running on an empty string.
      if (cles == null || !(cles.Any()))
      {
        return new BRIDATOEnrValeur_anterieure_saisie[0];
      }

      string strInstruReq = "";
      foreach (int i in cles)
      {
        strInstruReq = strInstruReq + "," + i;
      }

      // Same IN construction as RecupererParListeCles, on the CTT_ID column.
      return RecupererParCondition("(" + this.getNomTable() + "." + CTT_ID + " IN (" + strInstruReq.Substring(1) + "))");
    }

    public BRIDATOEnrValeur_anterieure_saisie[] RecupererParContrat(int cle)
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

      // One probe record per contract key, carrying only idCtt; because the field starts at 0, a
      // key of 0 leaves the setter's change history empty.
      List<BRIDATOEnrValeur_anterieure_saisie> enrsTemp = new List<BRIDATOEnrValeur_anterieure_saisie>(cles.Count());
      foreach (int i in cles)
      {
        BRIDATOEnrValeur_anterieure_saisie enr = new BRIDATOEnrValeur_anterieure_saisie();
        enr.idCtt = i;
        enrsTemp.Add(enr);
      }

      // The probes run on the inner table, keeping this lookup out of this instance's record list.
      var enrs = GetTableInterne().RecupererParFiltre(enrsTemp.ToArray());
      if (enrs.Length == 0)
      {
        // No matching rows is reported as a successful delete.
        return true;
      }

      return DeleteEnregistrements(enrs);
    }

    public bool DeleteEnregistrementsParContrat(int cle)
    {
      return DeleteEnregistrementsParContrats(new int[] { cle });
    }

    private BRIDATOTableValeur_anterieure_saisie tableInterne;

    private BRIDATOTableValeur_anterieure_saisie GetTableInterne()
    {
      // A new inner table is made on first use and whenever this instance's cnx differs from the
      // one the inner table holds.
      if (tableInterne == null || tableInterne.cnx != this.cnx)
      {
        tableInterne = new BRIDATOTableValeur_anterieure_saisie(this.cnx);
      }

      return tableInterne;
    }

    public override bool DeleteEnregistrement(BRIDATOEnrValeur_anterieure_saisie enregistrement)
    {
      if (enregistrement == null)
      {
        // A null record is treated as nothing to delete, so the result is true.
        return true;
      }
      return DeleteEnregistrements(new BRIDATOEnrValeur_anterieure_saisie[] { enregistrement });
    }

    public override bool DeleteEnregistrement(object clePrimaire)
    {
      // The primary key is looked up on the inner table; when no row matches, the result is true
      // and nothing is deleted.
      var enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
      if (enr == null)
      {
        return true;
      }
      return DeleteEnregistrement(enr);
    }

    public override bool DeleteEnregistrements(BRIDATOEnrValeur_anterieure_saisie[] enrs)
    {
      if (enrs == null || !enrs.Any())
      {
        return true;
      }

      // Single-record, key, contract and condition deletes all end here before the base delete
      // runs.
      return base.DeleteEnregistrements(enrs);
    }

    public override bool DeleteEnregistrements(string condition)
    {
      // This lookup uses this instance itself, so its record list is the one that gets loaded.
      var enrs = RecupererParCondition(condition);
      if (!enrs.Any())
      {
        return true;
      }

      return DeleteEnregistrements(enrs);
    }

    public int Compter(IEnumerable<BRIDATOEnrValeur_anterieure_saisie> enrsFiltre = null)
    {
      string conditionCnx = "";
      if (enrsFiltre != null)
      {
        foreach (BRIDATOEnrValeur_anterieure_saisie enr in enrsFiltre)
        {
          // Each record's filter condition is wrapped in parentheses and joined to the previous
          // ones by ajouteCondition with "OR".
          conditionCnx = outilSQL.ajouteCondition(conditionCnx, "(" + cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");
        }
      }

      // A null or empty filter leaves conditionCnx empty, and that empty condition is what
      // SQLCompte receives.
      return SQLCompte(conditionCnx);
    }

    public int MaxClePrimaire()
    {
      // Truncating first keeps Convert.ToInt32 from rounding the maximum, e.g. 42.0 gives 42.
      return Convert.ToInt32(Math.Truncate(SQLMaximum(VAS_ID)));
    }

    #endregion
  }
}
#endregion
