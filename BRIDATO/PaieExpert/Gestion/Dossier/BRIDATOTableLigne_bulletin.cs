/*
 * Reads, counts, deletes and saves bulletin lines through the generic BRIDATOTable base, turning
 * id lists into SQL WHERE clauses and returning the rows the base class loads into
 * enregistrements. The hidden enregistrements property returns those rows sorted by idId, so every
 * Recuperer method gives an ordered copy. Saving enforces one row per (idBul, idRub) pair, first
 * within the batch and then against stored rows whose LB_ID differs. Lookups made before deletes
 * and single saves run on a second instance of this table sharing the same connection, so their
 * results land in that instance's record set rather than in this one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
  {
  /// <summary>
  /// Each Recuperer method loads rows into the base class's record set and then returns the sorted
  /// view of that set, so a later query replaces the result of an earlier one.
  /// </summary>
  internal class BRIDATOTableLigne_bulletin : BRIDATOTable<BRIDATOEnrLigne_bulletin>
    {
    // Constantes de nom de champs
    private const string LB_ID = "LB_ID";
    private const string BUL_ID = "BUL_ID";
    private const string RUB_ID = "RUB_ID";
    private const string LB_LIBELLE = "LB_LIBELLE";
    private const string LB_R_MT_1 = "LB_R_MT_1";
    private const string LB_R_MT_2 = "LB_R_MT_2";
    private const string LB_R_MT_3 = "LB_R_MT_3";
    private const string LB_R_MT_4 = "LB_R_MT_4";
    private const string LB_R_MT_5 = "LB_R_MT_5";
    private const string LB_R_MT_6 = "LB_R_MT_6";
    private const string LB_R_MT_7 = "LB_R_MT_7";
    private const string LB_R_MT_8 = "LB_R_MT_8";
    private const string LB_R_MT_9 = "LB_R_MT_9";
    private const string LB_R_MT_10 = "LB_R_MT_10";
    private const string LB_B_CRDS = "LB_B_CRDS";
    private const string LB_B_FORF_SOC = "LB_B_FORF_SOC";
    private const string LB_MEMO_EXPL = "LB_MEMO_EXPL";
    private const string LB_MEMO_LIB = "LB_MEMO_LIB";
    private const string LB_I_CODE_CLARIFIE = "LB_I_CODE_CLARIFIE";
    private const string AFF_ID = "AFF_ID";
    private const string LB_ID_PAS = "LB_ID_PAS";
    private const string LB_I_TYPE_RGCP = "LB_I_TYPE_RGCP";
    private const string LB_I_TABLE_LIEE = "LB_I_TABLE_LIEE";
    private const string LB_I_ID_TABLE_LIEE = "LB_I_ID_TABLE_LIEE";
    private const string LB_EXCEDENT = "LB_EXCEDENT";
    private const string LB_DATE_VERS_ORIGINE = "LB_DATE_VERS_ORIGINE";
    private const string LB_DATE_RAT_DEB = "LB_DATE_RAT_DEB";
    private const string LB_DATE_RAT_FIN = "LB_DATE_RAT_FIN";
    private const string TO_ID = "TO_ID";
    private const string LB_B_CALCUL_PERIODE_PREC = "LB_B_CALCUL_PERIODE_PREC";

    // Table interne
    private BRIDATOTableLigne_bulletin tableInterne = null;

    #region Constructeur

    /// <summary>
    /// The base class is always given false here; the internal overload below lets the flag be
    /// chosen.
    /// </summary>
    public BRIDATOTableLigne_bulletin(BRIDATOBddCnx bddcnx)
      : base(bddcnx, false)
      { }

    /// <summary>
    /// A call with only a connection binds to the public constructor above, since C# prefers the
    /// overload that needs no default argument.
    /// </summary>
    internal BRIDATOTableLigne_bulletin(BRIDATOBddCnx bddcnx, bool barchive = false)
      : base(bddcnx, barchive)
      { }

    #endregion

    #region BRIDATOTable

    /// <summary>
    /// The base class uses this type for the records it creates.
    /// </summary>
    protected override Type getTypeEnregistrement()
      {
      return typeof(BRIDATOEnrLigne_bulletin);
      }

    #endregion

    #region Méthodes de recherche Table Liée

    public BRIDATOEnrLigne_bulletin[] RecupererParTableLiee(int cleTableLiee, IEnumerable<int> clesIdTableLiee)
      {
      // Null or empty input returns an empty array without querying, because an empty IN () list
      // cannot be built.
      if ((clesIdTableLiee == null) || (clesIdTableLiee.Count() == 0))
        {
        return new BRIDATOEnrLigne_bulletin[0];
        }

      // The ids become a comma-led string, for example 3 and 7 give ",3,7", and Substring(1) drops
      // the leading comma to give "3,7".
      String liste = "";
      foreach (int cle in clesIdTableLiee)
        {
        liste += "," + cle.ToString();
        }

      // With cleTableLiee 2 and ids 3 and 7 the condition reads "(T.LB_I_TABLE_LIEE = 2) AND
      // (T.LB_I_ID_TABLE_LIEE IN (3,7))", where T is the table name.
      this.SQLSelectEnregistrements(string.Format("({0}.{1} = {2}) AND ({3}.{4} IN ({5}))", getNomTable(), LB_I_TABLE_LIEE, cleTableLiee, getNomTable(), LB_I_ID_TABLE_LIEE
                                                                                         , liste.Substring(1)));
      return this.enregistrements;
      }

    public BRIDATOEnrLigne_bulletin[] RecupererParTableLiee(int cleTableLiee, int cleIdTableLiee)
      {
      return RecupererParTableLiee(cleTableLiee, new int[] { cleIdTableLiee });
      }

    #endregion

    #region Méthodes de recherche

    public BRIDATOEnrLigne_bulletin[] RecupererParBulletinsEtRubriques(IEnumerable<int> listeIdBuls, IEnumerable<int> listeIdRubs)
      {
      // If either list is null or empty, no query is run and an empty array is returned.
      if ((listeIdBuls == null) || (listeIdRubs == null) || (listeIdBuls.Count() == 0) || (listeIdRubs.Count() == 0))
        {
        return new BRIDATOEnrLigne_bulletin[0];
        }

      // Préparation des listes sous forme de chaines pour optimiser
      String stringListeIdBuls = "";
      foreach (int id in listeIdBuls)
        {
        stringListeIdBuls += "," + id.ToString();
        }

      String stringListeIdRubs = "";
      foreach (int id in listeIdRubs)
        {
        stringListeIdRubs += "," + id.ToString();
        }

      // Matches every line whose bulletin is in the first list and whose rubric is in the second,
      // so the result is the cross product of both lists, not pairs taken by position.
      this.SQLSelectEnregistrements(string.Format("({0}.BUL_ID IN ({1})) AND ({2}.RUB_ID IN ({3}))", getNomTable(), stringListeIdBuls.Substring(1),
                                                                                                     getNomTable(), stringListeIdRubs.Substring(1)));

      return this.enregistrements;
      }

    /// <summary>
    /// Hides the base property and returns a new array ordered by idId on each read, so changing
    /// the returned array does not reorder the base set.
    /// </summary>
    [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
    public new BRIDATOEnrLigne_bulletin[] enregistrements
      {
      get
        {
        return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
        }
      }

    /// <returns>Le nombre d'enregistrements</returns>
    [Obsolete("Utiliser la méthode RecupererParFiltre")]
    public int SQLSelectEnregistrements(BRIDATOEnrLigne_bulletin[] enrsFiltre, string psOrderBy = "", string psLimit = "")
      {
      // Passes straight to the base overload and returns its row count rather than the records.
      return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
      }

    [Obsolete("Utiliser la méthode RecupererTous")]
    public void recupAll()
      {
      base.recupAll();
      }

    public BRIDATOEnrLigne_bulletin[] RecupererTous()
      {
      // Loads every row into the record set; the sorted view is then read through enregistrements.
      base.recupAll();
      return this.enregistrements;
      }

    public BRIDATOEnrLigne_bulletin[] RecupererParFiltre(params BRIDATOEnrLigne_bulletin[] enrsFiltre)
      {
      // The params form lets a caller pass one or more filter records directly, with no ordering
      // and no limit.
      return this.RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
      }

    public BRIDATOEnrLigne_bulletin[] RecupererParFiltre(IEnumerable<BRIDATOEnrLigne_bulletin> enrsFiltre, String psOrderBy, String psLimit = "")
      {
      // An empty filter set returns an empty array instead of running a query with no condition.
      if (enrsFiltre == null || !enrsFiltre.Any())
        {
        return new BRIDATOEnrLigne_bulletin[0];
        }
      // Each filter record is handed to the base class, which builds the WHERE clause from its
      // fields.
      base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
      return this.enregistrements ?? new BRIDATOEnrLigne_bulletin[0];
      }

    public BRIDATOEnrLigne_bulletin[] RecupererParCondition(string condition)
      {
      // The condition string is passed to the base query unchanged.
      SQLSelectEnregistrements(condition);
      return this.enregistrements;
      }

    public BRIDATOEnrLigne_bulletin[] RecupererParListeCles(IEnumerable<int> cles)
      {
      // Null or empty keys return an empty array before any query is built.
      if (cles == null || !cles.Any())
        {
        return new BRIDATOEnrLigne_bulletin[0];
        }
      string liste = "";
      foreach (int id in cles)
        {
        liste += "," + id.ToString();
        }
      // Builds a single "(T.LB_ID IN (...))" condition over all the keys.
      return this.RecupererParCondition(string.Format("({0}.LB_ID IN ({1}))", getNomTable(), liste.Substring(1)));
      }

    public BRIDATOEnrLigne_bulletin[] RecupererParBulletins(IEnumerable<int> cles)
      {
      if (cles == null || !cles.Any())
        {
        return new BRIDATOEnrLigne_bulletin[0];
        }
      string liste = "";
      foreach (int id in cles)
        {
        liste += "," + id.ToString();
        }
      // Same list building as RecupererParListeCles, applied to the BUL_ID column.
      return this.RecupererParCondition(string.Format("({0}.BUL_ID IN ({1}))", getNomTable(), liste.Substring(1)));
      }

    public BRIDATOEnrLigne_bulletin[] RecupererParBulletin(int cle)
      {
      return this.RecupererParBulletins(new int[] { cle });
      }

    public BRIDATOEnrLigne_bulletin RecupererParCleUnique(int _idBul, int _idRub)
      {
        // The filter is first created with both ids at int.MinValue and then given the requested
        // pair.
        BRIDATOEnrLigne_bulletin enrFiltre = new BRIDATOEnrLigne_bulletin() { idBul = int.MinValue, idRub = int.MinValue };
        enrFiltre.idBul = _idBul;
        enrFiltre.idRub = _idRub;
      // The pair (idBul, idRub) is the unique key that the save methods enforce, so at most one
      // row is expected; null is returned when none matches.
      return this.RecupererParFiltre(enrFiltre).FirstOrDefault();
      }

    /// <summary>
    /// Builds one filter record per (idBul, idRub) pair and runs them as one query; an empty list
    /// yields an empty array through RecupererParFiltre.
    /// </summary>
    public BRIDATOEnrLigne_bulletin[] RecupererParListeCleUnique(IEnumerable<(int idBul, int idRub)> liste)
    {
        List<BRIDATOEnrLigne_bulletin> listEnrFiltre = new List<BRIDATOEnrLigne_bulletin>(liste.Count());
        foreach (var (idBul, idRub) in liste)
        {
            BRIDATOEnrLigne_bulletin enrFiltre = new BRIDATOEnrLigne_bulletin() { idBul = int.MinValue, idRub = int.MinValue };
            enrFiltre.idBul = idBul;
            enrFiltre.idRub = idRub;
            listEnrFiltre.Add(enrFiltre);
        }
        return this.RecupererParFiltre(listEnrFiltre.ToArray());
    }

    #endregion

    #region Méthodes de suppression

    public bool DeleteEnregistrementsParBulletins(IEnumerable<int> cles)
      {
      // Nothing to delete counts as success.
      if (cles == null || !cles.Any())
        {
        return true;
        }
      List<BRIDATOEnrLigne_bulletin> lstEnrBulletinFiltre = new List<BRIDATOEnrLigne_bulletin>(cles.Count());
      foreach (int id in cles)
        {
        // Each filter record has only idBul set, one record per bulletin id.
        BRIDATOEnrLigne_bulletin enrFiltre = new BRIDATOEnrLigne_bulletin();
        enrFiltre.idBul = id;
        lstEnrBulletinFiltre.Add(enrFiltre);
        }
      // The lookup runs on the internal table so this instance's loaded record set is left as it
      // was.
      BRIDATOEnrLigne_bulletin[] lstEnrDelete = GetTableInterne().RecupererParFiltre(lstEnrBulletinFiltre.ToArray());
      // Bulletins with no lines are treated as a successful delete.
      if (lstEnrDelete.Length == 0)
        {
        return true;
        }
      return this.DeleteEnregistrements(lstEnrDelete);
      }

    public bool DeleteEnregistrementsParBulletin(int cle)
      {
      return DeleteEnregistrementsParBulletins(new int[] { cle });
      }

    /// <summary>
    /// Creates the internal table on first use and recreates it whenever this instance's connection
    /// has changed, so both always query through the same connection; it is built with the
    /// one-argument constructor, so its flag is false.
    /// </summary>
    private BRIDATOTableLigne_bulletin GetTableInterne()
      {
      if ((this.tableInterne == null) || (this.tableInterne.cnx != this.cnx))
        {
        // On a pas de table interne, ou la connexion n'est pas la même que l'instance courante : on recrée la table interne
        this.tableInterne = new BRIDATOTableLigne_bulletin(this.cnx);
        }
      return this.tableInterne;
      }

    public override bool DeleteEnregistrement(BRIDATOEnrLigne_bulletin enregistrement)
      {
      // On teste si l'enregistrement est null
      if (enregistrement == null)
        {
        // le paramètre est null, c'est que l'utilisateur a voulu supprimer
        // l'enregistrement mais il n'existe pas dans notre table
        // On retourne donc true directement
        return true;
        }

      // On appelle la méthode virtuelle DeleteEnregistrements
      return DeleteEnregistrements(new BRIDATOEnrLigne_bulletin[] { enregistrement });
      }

    /// <summary>
    /// Loads the row by primary key through the internal table, then deletes it through the record
    /// overload, which ends in DeleteEnregistrements.
    /// </summary>
    public override bool DeleteEnregistrement(Object clePrimaire)
      {
      // On récupère l'enregistrement correspondant à la clé primaire
      BRIDATOEnrLigne_bulletin enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);

      // On teste si l'enregistrement est null
      if (enr == null)
        {
        // l'enregistrement n'existe pas, c'est que l'utilisateur a voulu supprimer
        // l'enregistrement mais il n'existe pas dans notre table
        // On retourne donc true directement
        return true;
        }

      // On appelle la méthode DeleteEnregistrement
      return DeleteEnregistrement(enr);
      }

    /// <summary>
    /// A null or empty array returns true without calling the base class.
    /// </summary>
    public override bool DeleteEnregistrements(BRIDATOEnrLigne_bulletin[] enrs)
      {
      // On teste les conditions d'arrêt
      if (enrs == null || !enrs.Any())
        {
        return true;
        }

      // On appelle la méthode DeleteEnregistrements de la classe de base
      return base.DeleteEnregistrements(enrs);
      }

    public override bool DeleteEnregistrements(string condition)
      {
      // Loads the matching rows first so deletion goes through the record-based overload.
      BRIDATOEnrLigne_bulletin[] enrs = RecupererParCondition(condition);

      // On teste si la liste est vide. Dans ce cas, on n'a rien
      // à supprimer, donc on retourne tout de suite true
      if (!enrs.Any())
        {
        return true;
        }

      // On appelle la méthode virtuelle DeleteEnregistrements
      return DeleteEnregistrements(enrs);
      }

    #endregion

    #region Méthodes de recherche

    // On récupère le nombre d'enregistrements
    public int Compter(IEnumerable<BRIDATOEnrLigne_bulletin> enrsFiltre = null)
      {
      // Construction de la condition
      String condition = "";
      // Each filter becomes a parenthesised condition, joined to the others with OR by
      // ajouteCondition; with a null filter the condition stays empty.
      if (enrsFiltre != null)
        {
        foreach (BRIDATOEnrLigne_bulletin enr in enrsFiltre)
          {
          condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");
          }
        }
      // Execution après construction
      return SQLCompte(condition);
      }

    public int MaxClePrimaire()
      {
      // SQLSelectEnregistrements is not involved; SQLMaximum returns a decimal, which is truncated
      // and converted, so 41.0 gives 41, and decimal.ToInt32 throws OverflowException outside the
      // int range.
      return decimal.ToInt32(Math.Truncate(this.SQLMaximum(LB_ID)));
      }

    #endregion

    #region Méthodes de sauvegarde

    public override BRIDATOEnrLigne_bulletin[] SauvegardeEnregistrements(BRIDATOEnrLigne_bulletin[] enregistrements)
      {
      // Null entries are dropped first, and an array with nothing else left saves nothing.
      enregistrements = enregistrements.Where(o => o != null).ToArray();
      if (!enregistrements.Any())
        {
        return new BRIDATOEnrLigne_bulletin[0];
        }

      // 1ère vérification : On regarde si on veut pas sauvegarder 2 enregistrements identiques
      var doublons = enregistrements.GroupBy(o => o.idBul.ToString() + ";" + o.idRub.ToString())
                                    .FirstOrDefault(g => g.Count() > 1);
      if (doublons != null)
        {
        throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Ligne Bulletin\" identiques ({0} / {1})",
                                                      doublons.First().idBul, doublons.First().idRub);
        }

      // 2ème vérification : On recherche tous les enregistrements qui sont en collision potentielle
      String condition = "";
      foreach (BRIDATOEnrLigne_bulletin enr in enregistrements)
        {
        // For idBul 10, idRub 5 and idId 42 this adds "((T.BUL_ID = 10) AND (T.RUB_ID = 5) AND
        // (T.LB_ID<>42))", so a row being updated does not collide with itself.
        condition = outilSQL.ajouteCondition(condition, string.Format("(({0}.{1} = {2}) AND ({3}.{4} = {5}) AND ({6}.{7}<>{8}))"
                                                                     , getNomTable(), BUL_ID, enr.idBul
                                                                     , getNomTable(), RUB_ID, enr.idRub
                                                                     , getNomTable(), LB_ID, enr.idId), "OR");
        }
      // This query runs on this instance, not the internal table, so it replaces this instance's
      // loaded record set before the save.
      var enrsExistants = RecupererParCondition(condition);
      if (enrsExistants.Any())
        {
        String strEnrsExistants = "";
        foreach (BRIDATOEnrLigne_bulletin enr in enrsExistants)
          {
          strEnrsExistants += string.Format("({0} / {1}) ", enr.idBul, enr.idRub);
          }
        // The message lists every colliding pair found, as "(10 / 5) " per row.
        throw new ViolationCleUniqueException("\"Ligne Bulletin\" déjà existants : " + strEnrsExistants);
        }

      // The base save runs only after both checks pass.
      return base.SauvegardeEnregistrements(enregistrements);
      }

    public override BRIDATOEnrLigne_bulletin SauvegardeEnregistrement(BRIDATOEnrLigne_bulletin enregistrement)
      {
      // The lookup runs on the internal table so this instance's record set is not replaced by the
      // check.
      var enrExistant = GetTableInterne().RecupererParCleUnique(enregistrement.idBul, enregistrement.idRub);
      // A stored row with the same pair is accepted only when it is the row being saved, which
      // allows updates.
      if ((enrExistant != null) && (enrExistant.idId != enregistrement.idId))
        {
        throw new ViolationCleUniqueException("\"Ligne Bulletin\" déjà existant ({0} / {1})",
                                                      enregistrement.idBul, enregistrement.idRub);
        }
      return base.SauvegardeEnregistrement(enregistrement);
      }

    #endregion
    }
  }
