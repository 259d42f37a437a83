using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
  /// <summary>
  /// Table access for hour types. Each hour type belongs to one hour family through HF_ID, which
  /// the family read and delete methods use.
  /// </summary>
  internal class BRIDATOTableHeure_type : BRIDATOTable<BRIDATOEnrHeure_type>
  {
      #region attributs

      const string HT_ID = "HT_ID";
      const string HF_ID = "HF_ID";
      const string HT_LIBELLE = "HT_LIBELLE";

      /// <summary>
      /// Second instance used only for lookups before a delete, so that they leave this instance's
      /// loaded records alone; it is created on first use.
      /// </summary>
      BRIDATOTableHeure_type tableInterne;

      #endregion attributs

      #region accesseurs

      #pragma warning disable 618
      [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
      new public BRIDATOEnrHeure_type[] enregistrements { get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); } }
      #pragma warning restore 618

      #endregion accesseurs

      #region methodes

      /// <summary>
      /// récupérer tous les enregistrements suivant le filtre enrsFiltre
      /// </summary>
      /// <param name="enrsFiltre">enregistrement(s) pour constituer le critère de recherche</param>
      /// <param name="psOrderBy">Conditions de tri des enregistrements à sélectionner au format SQL (peut être vide si pas de tri spécifique souhaité)</param>
      /// <param name="psLimit">limite des enregistrements à sélectionner au format SQL (peut être vide si pas de limitation spécifique souhaité)</param>
      /// <returns>nombre d'enregistrements lus</returns>
      #pragma warning disable 618
      [Obsolete("Utiliser la méthode RecupererParFiltre")]
      new public int SQLSelectEnregistrements(BRIDATOEnrHeure_type[] enrsFiltre, string psOrderBy = "", string psLimit = "")
      {
          return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
      }
      #pragma warning restore 618

      #pragma warning disable 618
      /// <summary>
      /// Récupérer tous les enregistrements
      /// </summary>
      [Obsolete("Utiliser la méthode RecupererTous")]
      new public void recupAll()
      {
          base.recupAll();
      }
      #pragma warning restore 618
      /// <summary>
      /// Récupérer tous les enregistrements
      /// </summary>
      public BRIDATOEnrHeure_type[] RecupererTous()
      {
          // Loads every row into this instance and then returns them sorted by idId.
          base.recupAll();
          return enregistrements;
      }

      /// <summary>
      /// Récupérer tous les enregistrements suivant le filtre passé en paramètre
      /// </summary>
      /// <param name="enrsFiltre">enregistrement(s) pour constituer le critère de récupération</param>
      /// <returns>un tableau des enregistrement résultats</returns>
      public BRIDATOEnrHeure_type[] RecupererParFiltre(params BRIDATOEnrHeure_type[] enrsFiltre)
      {
          return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
      }

      /// <summary>
      /// Récupérer tous les enregistrements suivant le filtre passé en paramètre
      /// </summary>
      /// <param name="enrsFiltre">enregistrement(s) pour constituer le critère de récupération</param>
      /// <param name="psOrderBy">Conditions de tri des enregistrements à sélectionner au format SQL (peut être vide si pas de tri spécifique souhaité)</param>
      /// <param name="psLimit">limite des enregistrements à sélectionner au format SQL (peut être vide si pas de limitation spécifique souhaité)</param>
      /// <returns>un tableau des enregistrement résultats</returns>
      public BRIDATOEnrHeure_type[] RecupererParFiltre(IEnumerable<BRIDATOEnrHeure_type> enrsFiltre, string psOrderBy, string psLimit = "")
      {
          // An empty or null filter returns no rows rather than every row; passing an empty filter
          // on to the base select is never done here.
          if (enrsFiltre == null || !enrsFiltre.Any())
              return new BRIDATOEnrHeure_type[] { };
          SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
          // The base select runs against this instance, so the result is whatever the base now
          // holds, re-sorted by idId; null from the base becomes an empty array so callers never
          // test for null.
          return enregistrements ?? new BRIDATOEnrHeure_type[] { };
      }

      /// <summary>
      /// Récupérer tous les enregistrements suivant le filtre passé en paramètre
      /// </summary>
      /// <param name="condition">condition SQL spécifique</param>
      /// <returns>un tableau des enregistrement résultats</returns>
      public BRIDATOEnrHeure_type[] RecupererParCondition(string condition)
      {
          // The condition is inserted into the SQL as it stands, so callers must pass valid SQL
          // for this table.
          SQLSelectEnregistrements(condition, "", "");
          return enregistrements;
      }

      /// <summary>
      /// Récupérer les enregistrements correspondant à la liste de clés passée en paramètre
      /// </summary>
      /// <param name="cles">liste des clés correspondantes aux enregistrements recherchés</param>
      public BRIDATOEnrHeure_type[] RecupererParListeCles(IEnumerable<int> cles)
      {
          if (cles == null || !cles.Any())
              return new BRIDATOEnrHeure_type[] { };

          string cdtCles = "";
          foreach (int cle in cles)
          {
              cdtCles += "," + cle.ToString();
          }

          // Builds a condition such as "(TABLE.HT_ID IN (3,7,12))" from keys 3, 7 and 12. The keys
          // are ints, so only digits, minus signs and commas go into the text. Substring(1) drops
          // the leading comma and needs at least one key, which the empty test above ensures.
          return RecupererParCondition("(" + getNomTable() + "." + HT_ID + " IN (" + cdtCles.Substring(1) + "))");
      }

      /// <summary>
      ///  Récupérer les enregistrements avec clé étrangère HEURE_FAMILLES <cles> </summary>
      public BRIDATOEnrHeure_type[] RecupererParHeure_familles(IEnumerable<int> cles)
      {
          if (cles == null || !cles.Any())
              return new BRIDATOEnrHeure_type[] { };

          string cdtCles = "";
          foreach (int cle in cles)
          {
              cdtCles += "," + cle.ToString();
          }

          // Same IN condition as for primary keys, but on the family column HF_ID, so every hour
          // type of the given families is returned.
          return RecupererParCondition("(" + getNomTable() + "." + HF_ID + " IN (" + cdtCles.Substring(1) + "))");
      }

      /// <summary>
      ///  Récupérer les enregistrements avec clé étrangère HEURE_FAMILLE <cle> </summary>
      public BRIDATOEnrHeure_type[] RecupererParHeure_famille(int cle)
      {
          return RecupererParHeure_familles(new int[] { cle });
      }

      /// <summary>
      ///  Supprimer les enregistrements avec clé étrangère HEURE_FAMILLES <cles> </summary>
      public bool DeleteEnregistrementsParHeure_familles(IEnumerable<int> cles)
      {
          // No family keys means nothing to delete, reported as success.
          if (cles == null || !cles.Any())
              return true;

          // One filter record per family key, each with only idHf set; the base select is expected
          // to combine them so that any family matches.
          List<BRIDATOEnrHeure_type> enrs = new List<BRIDATOEnrHeure_type>(cles.Count());
          foreach (int cle in cles)
          {
              BRIDATOEnrHeure_type enr = new BRIDATOEnrHeure_type { idHf = int.MinValue };
              enr.idHf = cle;
              enrs.Add(enr);
          }

          // Reads through a separate table instance so that this instance's loaded records are not
          // replaced by the lookup; the records found are then deleted through this instance.
          BRIDATOEnrHeure_type[] heureATuer = GetTableInterne().RecupererParFiltre(enrs.ToArray());
          if (!heureATuer.Any())
              return true;

          return DeleteEnregistrements(heureATuer);
      }

      /// <summary>
      ///  Supprimer les enregistrements avec clé étrangère HEURE_FAMILLE <cle> </summary>
      public bool DeleteEnregistrementsParHeure_famille(int cle)
      {
          return DeleteEnregistrementsParHeure_familles(new int[] { cle });
      }

      private BRIDATOTableHeure_type GetTableInterne()
      {
          // The separate instance is rebuilt whenever this table's connection has changed, so the
          // lookup always runs on the same connection as the delete that follows.
          if (tableInterne == null || tableInterne.cnx != cnx)
              tableInterne = new BRIDATOTableHeure_type(cnx);
          return tableInterne;
      }

      #pragma warning disable 672
      /// <summary>
      /// Supprimer un enregistrement
      /// </summary>
      /// <param name="enregistrement">enregistrement à supprimer</param>
      /// <returns>true si OK</returns>
      public override bool DeleteEnregistrement(BRIDATOEnrHeure_type enregistrement)
      {
          // A null record is treated as already deleted and returns true.
          if (enregistrement == null)
              return true;

          return DeleteEnregistrements(new BRIDATOEnrHeure_type[] { enregistrement });
      }
      #pragma warning restore 672

      #pragma warning disable 672
      /// <summary>
      /// Supprimer un enregistrement
      /// </summary>
      /// <param name="clePrimaire">clé primaire de l'enregistrement à supprimer</param>
      /// <returns>true si OK</returns>
      public override bool DeleteEnregistrement(object clePrimaire)
      {
          // Looks up the full record by primary key on the separate instance; a key that matches
          // nothing counts as a successful delete and returns true.
          BRIDATOEnrHeure_type enrATuer = GetTableInterne().SelectUnEnregistrement(clePrimaire);
          if (enrATuer == null)
              return true;

          return DeleteEnregistrement(enrATuer);
      }
      #pragma warning restore 672

      #pragma warning disable 672
      /// <summary>
      /// Supprimer un enregistrement
      /// </summary>
      /// <param name="enrs">enregistrements à supprimer</param>
      /// <returns>true si OK</returns>
      public override bool DeleteEnregistrements(BRIDATOEnrHeure_type[] enrs)
      {
          // Empty or null input returns true without reaching the base delete; every delete path
          // of this class ends here.
          if (enrs == null || !enrs.Any())
              return true;

          return base.DeleteEnregistrements(enrs);
      }
      #pragma warning restore 672

      /// <summary>
      /// Supprimer un enregistrement
      /// </summary>
      /// <param name="condition">enregistrements à supprimer</param>
      /// <returns>true si OK</returns>
      #pragma warning disable 672
      public override bool DeleteEnregistrements(string condition)
      {
          // Unlike the key lookup, this reads through this instance itself, so the records it had
          // loaded before are replaced by the ones matching the condition.
          BRIDATOEnrHeure_type[] heureATuer = RecupererParCondition(condition);
          // Nothing matches the condition: report success without calling the base delete.
          if (!heureATuer.Any())
              return true;

          return DeleteEnregistrements(heureATuer);
      }
      #pragma warning restore 672

      #pragma warning disable 672
      /// <summary>
      /// Compter les enregistrements repondant a un filtre
      /// </summary>
      /// <param name="enrsFiltre">enregistrements sur lesquels on doit filtrer</param>
      /// <returns>nombre d'enregistrements</returns>
      public int Compter(IEnumerable<BRIDATOEnrHeure_type> enrsFiltre = null)
      {
          string sCondition = "";
          if (enrsFiltre != null)
          {
              foreach (BRIDATOEnrHeure_type enr in enrsFiltre)
              {
                  // Each filter record gives its own bracketed condition, and these are joined
                  // with OR, so a row is counted when it matches any one of them. A null filter,
                  // or one with no records, leaves the condition empty for SQLCompte.
                  sCondition = outilSQL.ajouteCondition(sCondition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
              }
          }

          return SQLCompte(sCondition);
      }
      #pragma warning restore 672


      public int MaxClePrimaire()
      {
          // SQLMaximum gives a floating value; it is truncated toward zero and then cast to int,
          // so 41.9 gives 41.
          return (int)Math.Truncate(SQLMaximum(HT_ID));
      }

      #endregion methodes

      #region constructeur

      public BRIDATOTableHeure_type(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
      {
      }

      /// <summary>
      /// Constructeur spécial pour les archives
      /// </summary>
      /// <param name="bddcnx"></param>
      /// <param name="barchive"></param>
      internal BRIDATOTableHeure_type(BRIDATOBddCnx bddcnx, bool barchive = false)
          : base(bddcnx, barchive)
      {
      }

      #endregion constructeur

      #region redefinition

      protected override Type getTypeEnregistrement()
      {
          return typeof(BRIDATOEnrHeure_type);
      }

      #endregion redefinition
  }

  /// <summary>
  /// Table access for event reasons; MEC_B_DECLENCHE_COURRIER marks whether a reason triggers a
  /// letter. This class follows the same rules as the hour type table, with no family methods.
  /// </summary>
  internal class BRIDATOTableMotif_evt_courrier : BRIDATOTable<BRIDATOEnrMotif_evt_courrier>
  {
      #region attributs

      const string MEC_ID = "MEC_ID";
      const string ET_CODE = "ET_CODE";
      const string MEC_B_DECLENCHE_COURRIER = "MEC_B_DECLENCHE_COURRIER";

      BRIDATOTableMotif_evt_courrier tableInterne;

      #endregion attributs

      #region accesseurs

      #pragma warning disable 618
      [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
      new public BRIDATOEnrMotif_evt_courrier[] enregistrements { get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); } }
      #pragma warning restore 618

      #endregion accesseurs

      #region methodes

      /// <summary>
      /// récupérer tous les enregistrements suivant le filtre enrsFiltre
      /// </summary>
      /// <param name="enrsFiltre">enregistrement(s) pour constituer le critère de recherche</param>
      /// <param name="psOrderBy">Conditions de tri des enregistrements à sélectionner au format SQL (peut être vide si pas de tri spécifique souhaité)</param>
      /// <param name="psLimit">limite des enregistrements à sélectionner au format SQL (peut être vide si pas de limitation spécifique souhaité)</param>
      /// <returns>nombre d'enregistrements lus</returns>
      #pragma warning disable 618
      [Obsolete("Utiliser la méthode RecupererParFiltre")]
      new public int SQLSelectEnregistrements(BRIDATOEnrMotif_evt_courrier[] enrsFiltre, string psOrderBy = "", string psLimit = "")
      {
          return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
      }
      #pragma warning restore 618

      #pragma warning disable 618
      /// <summary>
      /// Récupérer tous les enregistrements
      /// </summary>
      [Obsolete("Utiliser la méthode RecupererTous")]
      new public void recupAll()
      {
          base.recupAll();
      }
      #pragma warning restore 618
      /// <summary>
      /// Récupérer tous les enregistrements
      /// </summary>
      public BRIDATOEnrMotif_evt_courrier[] RecupererTous()
      {
          base.recupAll();
          return enregistrements;
      }

      /// <summary>
      /// Récupérer tous les enregistrements suivant le filtre passé en paramètre
      /// </summary>
      /// <param name="enrsFiltre">enregistrement(s) pour constituer le critère de récupération</param>
      /// <returns>un tableau des enregistrement résultats</returns>
      public BRIDATOEnrMotif_evt_courrier[] RecupererParFiltre(params BRIDATOEnrMotif_evt_courrier[] enrsFiltre)
      {
          return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
      }

      /// <summary>
      /// Récupérer tous les enregistrements suivant le filtre passé en paramètre
      /// </summary>
      /// <param name="enrsFiltre">enregistrement(s) pour constituer le critère de récupération</param>
      /// <param name="psOrderBy">Conditions de tri des enregistrements à sélectionner au format SQL (peut être vide si pas de tri spécifique souhaité)</param>
      /// <param name="psLimit">limite des enregistrements à sélectionner au format SQL (peut être vide si pas de limitation spécifique souhaité)</param>
      /// <returns>un tableau des enregistrement résultats</returns>
      public BRIDATOEnrMotif_evt_courrier[] RecupererParFiltre(IEnumerable<BRIDATOEnrMotif_evt_courrier> enrsFiltre, string psOrderBy, string psLimit = "")
      {
          // An empty or null filter returns no rows, never the whole table.
          if (enrsFiltre == null || !enrsFiltre.Any())
              return new BRIDATOEnrMotif_evt_courrier[] { };
          SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
          return enregistrements ?? new BRIDATOEnrMotif_evt_courrier[] { };
      }

      /// <summary>
      /// Récupérer tous les enregistrements suivant le filtre passé en paramètre
      /// </summary>
      /// <param name="condition">condition SQL spécifique</param>
      /// <returns>un tableau des enregistrement résultats</returns>
      public BRIDATOEnrMotif_evt_courrier[] RecupererParCondition(string condition)
      {
          SQLSelectEnregistrements(condition, "", "");
          return enregistrements;
      }

      /// <summary>
      /// Récupérer les enregistrements correspondant à la liste de clés passée en paramètre
      /// </summary>
      /// <param name="cles">liste des clés correspondantes aux enregistrements recherchés</param>
      public BRIDATOEnrMotif_evt_courrier[] RecupererParListeCles(IEnumerable<int> cles)
      {
          if (cles == null || !cles.Any())
              return new BRIDATOEnrMotif_evt_courrier[] { };

          string cdtCles = "";
          foreach (int cle in cles)
          {
              cdtCles += "," + cle.ToString();
          }

          // Builds an IN list on MEC_ID, for example "(TABLE.MEC_ID IN (2,5))"; the empty test
          // above ensures Substring(1) has a leading comma to remove.
          return RecupererParCondition("(" + getNomTable() + "." + MEC_ID + " IN (" + cdtCles.Substring(1) + "))");
      }

      private BRIDATOTableMotif_evt_courrier GetTableInterne()
      {
          // Rebuilt whenever the connection changes, so delete lookups stay on the current
          // connection.
          if (tableInterne == null || tableInterne.cnx != cnx)
              tableInterne = new BRIDATOTableMotif_evt_courrier(cnx);
          return tableInterne;
      }

      #pragma warning disable 672
      /// <summary>
      /// Supprimer un enregistrement
      /// </summary>
      /// <param name="enregistrement">enregistrement à supprimer</param>
      /// <returns>true si OK</returns>
      public override bool DeleteEnregistrement(BRIDATOEnrMotif_evt_courrier enregistrement)
      {
          if (enregistrement == null)
              return true;

          return DeleteEnregistrements(new BRIDATOEnrMotif_evt_courrier[] { enregistrement });
      }
      #pragma warning restore 672

      #pragma warning disable 672
      /// <summary>
      /// Supprimer un enregistrement
      /// </summary>
      /// <param name="clePrimaire">clé primaire de l'enregistrement à supprimer</param>
      /// <returns>true si OK</returns>
      public override bool DeleteEnregistrement(object clePrimaire)
      {
          // A key with no matching record returns true without deleting anything.
          BRIDATOEnrMotif_evt_courrier enrATuer = GetTableInterne().SelectUnEnregistrement(clePrimaire);
          if (enrATuer == null)
              return true;

          return DeleteEnregistrement(enrATuer);
      }
      #pragma warning restore 672

      #pragma warning disable 672
      /// <summary>
      /// Supprimer un enregistrement
      /// </summary>
      /// <param name="enrs">enregistrements à supprimer</param>
      /// <returns>true si OK</returns>
      public override bool DeleteEnregistrements(BRIDATOEnrMotif_evt_courrier[] enrs)
      {
          if (enrs == null || !enrs.Any())
              return true;

          return base.DeleteEnregistrements(enrs);
      }
      #pragma warning restore 672

      /// <summary>
      /// Supprimer un enregistrement
      /// </summary>
      /// <param name="condition">enregistrements à supprimer</param>
      /// <returns>true si OK</returns>
      #pragma warning disable 672
      public override bool DeleteEnregistrements(string condition)
      {
          // Reads through this instance, so its loaded records are replaced by the matching ones
          // before the delete.
          BRIDATOEnrMotif_evt_courrier[] motif_evt_courrierATuer = RecupererParCondition(condition);
          if (!motif_evt_courrierATuer.Any())
              return true;

          return DeleteEnregistrements(motif_evt_courrierATuer);
      }
      #pragma warning restore 672

      #pragma warning disable 672
      /// <summary>
      /// Compter les enregistrements repondant a un filtre
      /// </summary>
      /// <param name="enrsFiltre">enregistrements sur lesquels on doit filtrer</param>
      /// <returns>nombre d'enregistrements</returns>
      public int Compter(IEnumerable<BRIDATOEnrMotif_evt_courrier> enrsFiltre = null)
      {
          string sCondition = "";
          if (enrsFiltre != null)
          {
              foreach (BRIDATOEnrMotif_evt_courrier enr in enrsFiltre)
              {
                  // Filter records are joined with OR; a null filter counts every row.
                  sCondition = outilSQL.ajouteCondition(sCondition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
              }
          }

          return SQLCompte(sCondition);
      }
      #pragma warning restore 672


      public int MaxClePrimaire()
      {
          // Truncates the floating maximum toward zero before the int cast.
          return (int)Math.Truncate(SQLMaximum(MEC_ID));
      }

      #endregion methodes

      #region constructeur

      public BRIDATOTableMotif_evt_courrier(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
      {
      }

      /// <summary>
      /// Constructeur spécial pour les archives
      /// </summary>
      /// <param name="bddcnx"></param>
      /// <param name="barchive"></param>
      internal BRIDATOTableMotif_evt_courrier(BRIDATOBddCnx bddcnx, bool barchive = false)
          : base(bddcnx, barchive)
      {
      }

      #endregion constructeur

      #region redefinition

      protected override Type getTypeEnregistrement()
      {
          return typeof(BRIDATOEnrMotif_evt_courrier);
      }

      #endregion redefinition
  }

  /// <summary>
  /// Enregistrement correspondant à la table LIGNE_GRILLE
  /// </summary>
  [Bridato.UtilsDivers.Kbm.Auto.KbmIndexDefCompletAttribute("CLEUNIQUE", Bridato.UtilsDivers.Kbm.IndexOption.Descending, "GRI_CODE",
                                                       "LGR_DATE",
                                                       "LGR_VAL_E1",
                                                       "LGR_VAL_E2")]
  [BRIDATOAttributTableBdd("LIGNE_GRILLE", false, false)]
  public class BRIDATOEnrLigne_grille : BRIDATOEnr
  {
      // Attribut id (plusieurs attributs en cas de clé primaire composée)
      [BRIDATOAttributRubriqueBdd("LGR_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.INTERDIT, true, false, 1, 0)]
      int private_idId;
      /// <summary>
      /// Date stored as text in DDMM form, 8 characters at most; the setter rejects any non-empty
      /// value that is not a valid DDMM date.
      /// </summary>
      [BRIDATOAttributRubriqueBdd("LGR_DATE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INTERDIT, true, false, 1, 8)]
      string private_dDate = "";
      [BRIDATOAttributRubriqueBdd("LGR_VAL_E1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INTERDIT, true, false, 1, 32)]
      string private_sValE1 = "";
      [BRIDATOAttributRubriqueBdd("LGR_VAL_E2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INTERDIT, true, false, 1, 32)]
      string private_sValE2 = "";
      [BRIDATOAttributRubriqueBdd("LGR_R_VAL_SORTIE", false, "0", true, false, 1, 0)]
      double private_rValSortie;
      [BRIDATOAttributRubriqueBdd("GRI_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INTERDIT, true, false, 1, 16)]
      string private_sGriCode = "";
      /// <summary>
      /// Limited to 7 characters; the setter truncates longer values.
      /// </summary>
      [BRIDATOAttributRubriqueBdd("LGR_VAL_SORTIE_FRACTION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INTERDIT, true, false, 22, 7)]
      string private_sValSortieFraction = "";
      [BRIDATOAttributRubriqueBdd("LGR_LIEN_THEME", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INTERDIT, true, false, 44, 10)]
      string private_sLienTheme = "";

      #region constructeurs
      public BRIDATOEnrLigne_grille()
      {
      }
      #endregion constructeurs

      #region methodes
      public override Type getTypeBRIDATOTable()
      {
          return typeof(BRIDATOTableLigne_grille);
      }
      public override string ToString()
      {
          return private_idId.ToString();
      }
      #endregion methodes

      #region accesseurs

      #region ID
      public int idId
      {
          get
          {
              return private_idId;
          }
          set
          {
              if (value != private_idId)
              {
                  private_idId = value;
                  // Each setter logs a change only when the value really differs, so assigning the
                  // current value does not mark the record as modified.
                  AjouteHistoriqueModification("private_idId");
              }
          }
      }
      #endregion ID

      #region dDate
      public string dDate
      {
          get
          {
              return private_dDate;
          }
          set
          {
              // Null becomes an empty string before the comparison, so setting null on an empty
              // date records no change.
              if (string.IsNullOrEmpty(value))
              {
                  value = "";
              }
              if (value != private_dDate)
              {
                  // Only a value that differs from the stored one is validated; an invalid date
                  // throws and leaves the stored date unchanged.
                  if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.DDMM))
                      throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                  private_dDate = value;
                  AjouteHistoriqueModification("private_dDate");
              }
          }
      }
      #endregion dDate

      #region sValE1
      public string sValE1
      {
          get
          {
              return private_sValE1;
          }
          set
          {
              if (string.IsNullOrEmpty(value))
              {
                  value = "";
              }
              if (value != private_sValE1)
              {
                  // Longer text is cut to the 32-character column size rather than rejected; for
                  // example, 40 characters keep the first 32. The cut happens after the
                  // comparison, so a change is recorded whenever the raw value differed from the
                  // stored one.
                  if (!string.IsNullOrEmpty(value) && value.Length > 32)
                      value = value.Substring(0, 32);
                  private_sValE1 = value;
                  AjouteHistoriqueModification("private_sValE1");
              }
          }
      }
      #endregion sValE1

      #region sValE2
      public string sValE2
      {
          get
          {
              return private_sValE2;
          }
          set
          {
              if (string.IsNullOrEmpty(value))
              {
                  value = "";
              }
              if (value != private_sValE2)
              {
                  if (!string.IsNullOrEmpty(value) && value.Length > 32)
                      value = value.Substring(0, 32);
                  private_sValE2 = value;
                  AjouteHistoriqueModification("private_sValE2");
              }
          }
      }
      #endregion sValE2

      #region rValSortie
      public double rValSortie
      {
          get
          {
              return private_rValSortie;
          }
          set
          {
              if (value != private_rValSortie)
              {
                  private_rValSortie = value;
                  AjouteHistoriqueModification("private_rValSortie");
              }
          }
      }
      #endregion rValSortie

      #region sGriCode
      public string sGriCode
      {
          get
          {
              return private_sGriCode;
          }
          set
          {
              if (string.IsNullOrEmpty(value))
              {
                  value = "";
              }
              if (value != private_sGriCode)
              {
                  // Scale codes are cut to 16 characters to fit GRI_CODE.
                  if (!string.IsNullOrEmpty(value) && value.Length > 16)
                      value = value.Substring(0, 16);
                  private_sGriCode = value;
                  AjouteHistoriqueModification("private_sGriCode");
              }
          }
      }
      #endregion sGriCode

      #region sValSortieFraction
      public string sValSortieFraction
      {
          get
          {
              return private_sValSortieFraction;
          }
          set
          {
              if (string.IsNullOrEmpty(value))
              {
                  value = "";
              }
              if (value != private_sValSortieFraction)
              {
                  if (!string.IsNullOrEmpty(value) && value.Length > 7)
                      value = value.Substring(0, 7);
                  private_sValSortieFraction = value;
                  AjouteHistoriqueModification("private_sValSortieFraction");
              }
          }
      }
      #endregion sValSortieFraction

      #region sLienTheme
      public string sLienTheme
      {
          get
          {
              return private_sLienTheme;
          }
          set
          {
              if (string.IsNullOrEmpty(value))
              {
                  value = "";
              }
              if (value != private_sLienTheme)
              {
                  // Theme links are cut to 10 characters to fit LGR_LIEN_THEME.
                  if (!string.IsNullOrEmpty(value) && value.Length > 10)
                      value = value.Substring(0, 10);
                  private_sLienTheme = value;
                  AjouteHistoriqueModification("private_sLienTheme");
              }
          }
      }
      #endregion sLienTheme

      #endregion accesseurs
  }
}
