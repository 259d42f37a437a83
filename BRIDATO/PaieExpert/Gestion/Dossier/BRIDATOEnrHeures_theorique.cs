using System;
using BRIDATO.SQL;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.Util;

/// <summary>
/// Interfaces de gestion de données de l'objet : Heures_theorique
/// </summary>

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
/// <summary>
/// Table : HEURES_THEORIQUE    Objet : Heures_theorique
/// Généré pour la version : 10.50.00
/// </summary>
[BRIDATOAttributTableBdd("HEURES_THEORIQUE", false, false)]
public class BRIDATOEnrHeures_theorique : BRIDATOEnr
{
  [BRIDATOAttributRubriqueBdd("HTHEO_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 1, 0)]
  private int private_idId = 0;
  [BRIDATOAttributRubriqueBdd("CTT_ID", false, "0", true, false, 1, 0)]
  private int private_idCtt = 0;
  [BRIDATOAttributRubriqueBdd("HTHEO_R_HEURES", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 1, 0)]
  private double private_rHeures = 0;
  [BRIDATOAttributRubriqueBdd("HTHEO_I_JOUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 1, 0)]
  private int private_iJour = 0;
  [BRIDATOAttributRubriqueBdd("ETAB_ID", false, "0", true, false, 1, 0)]
  private int private_idEtab = 0;
  [BRIDATOAttributRubriqueBdd("HTHEO_B_REPOS_HEBDO", false, "false", true, false, 73, 0)]
  private bool private_bReposHebdo = false;
  [BRIDATOAttributRubriqueBdd("HTHEO_B_CHOME_HEBDO", false, "false", true, false, 73, 0)]
  private bool private_bChomeHebdo = false;
  [BRIDATOAttributRubriqueBdd("HTHEO_R_HEURES_PUBLIC_FRAGILE", false, "0", true, false, 116, 0)]
  private double private_rHeuresPublicFragile = 0;
  [BRIDATOAttributRubriqueBdd("HTHEO_DATE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 142, 8)]
  private string private_sDateDeb = "";
  [BRIDATOAttributRubriqueBdd("HTHEO_DATE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 142, 8)]
  private string private_sDateFin = "";
  [BRIDATOAttributRubriqueBdd("HTHEO_B_TRAVAILLE", false, "false", true, false, 195, 0)]
  private bool private_bTravaille = false;


  #region Constructeurs
  public BRIDATOEnrHeures_theorique()
  {
  }
  #endregion

  #region Methodes

  /// <summary>
  /// Fonction renvoyant le type objet de la table d'enregistrement.
  /// </summary>
  /// <returns>Type d'enregistrement : BRIDATOTableHeures_theorique</returns>
  public override Type getTypeBRIDATOTable()
  {
    return typeof(BRIDATOTableHeures_theorique);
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

  /// <summary>
  /// HTHEO_HEURE_AM_DEB : Horaire du matin de début
  /// </summary>
  public string hHeureAmDeb
  {
    set
    {
      // Null is stored as an empty string, so the getter never returns null and null and ""
      // compare as equal.
      if (String.IsNullOrEmpty(value))
        value = "";
      if (value != private_hHeureAmDeb)
      {
        // An empty string is accepted without validation; any other value must pass HeureValide or
        // the setter throws, and the field keeps its old value.
        if (!string.IsNullOrEmpty(value) && !BRIDATOHeure.HeureValide(value))
        {
          throw new BRIDATO.SQL.BRIDATOEnrExceptionHeureInvalide("Heure  invalide  ");
        }
        private_hHeureAmDeb = value;
        AjouteHistoriqueModification("private_hHeureAmDeb");
        // Runs after the field is set, so calculDuree reads the new value; a value equal to the
        // current one skips both history and recalculation.
        ONhHeureAmDebChanged();
      }
    }
    get { return private_hHeureAmDeb; }
  }
  [BRIDATOAttributRubriqueBdd("HTHEO_HEURE_AM_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 1, 4)]
  private string private_hHeureAmDeb = "";

  /// <summary>
  /// Réaction au changement de la propriété
  /// </summary>
  private void ONhHeureAmDebChanged()
  {
    this.calculDuree();
  }

  /// <summary>
  /// HTHEO_HEURE_AM_FIN : Horaire du matin de fin
  /// </summary>
  public string hHeureAmFin
  {
    set
    {
      if (String.IsNullOrEmpty(value))
        value = "";
      if (value != private_hHeureAmFin)
      {
        if (!string.IsNullOrEmpty(value) && !BRIDATOHeure.HeureValide(value))
        {
          throw new BRIDATO.SQL.BRIDATOEnrExceptionHeureInvalide("Heure  invalide  ");
        }
        private_hHeureAmFin = value;
        AjouteHistoriqueModification("private_hHeureAmFin");
        ONhHeureAmFinChanged();
      }
    }
    get { return private_hHeureAmFin; }
  }
  [BRIDATOAttributRubriqueBdd("HTHEO_HEURE_AM_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 1, 4)]
  private string private_hHeureAmFin = "";

  /// <summary>
  /// Réaction au changement de la propriété
  /// </summary>
  private void ONhHeureAmFinChanged()
  {
    this.calculDuree();
  }

  /// <summary>
  /// HTHEO_HEURE_PM_DEB : Horaire de l'après-midi de début
  /// </summary>
  public string hHeurePmDeb
  {
    set
    {
      if (String.IsNullOrEmpty(value))
        value = "";
      if (value != private_hHeurePmDeb)
      {
        if (!string.IsNullOrEmpty(value) && !BRIDATOHeure.HeureValide(value))
        {
          throw new BRIDATO.SQL.BRIDATOEnrExceptionHeureInvalide("Heure  invalide  ");
        }
        private_hHeurePmDeb = value;
        AjouteHistoriqueModification("private_hHeurePmDeb");
        ONhHeurePmDebChanged();
      }
    }
    get { return private_hHeurePmDeb; }
  }
  [BRIDATOAttributRubriqueBdd("HTHEO_HEURE_PM_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 1, 4)]
  private string private_hHeurePmDeb = "";

  /// <summary>
  /// Réaction au changement de la propriété
  /// </summary>
  private void ONhHeurePmDebChanged()
  {
    this.calculDuree();
  }

  /// <summary>
  /// HTHEO_HEURE_PM_FIN : Horaire de l'après-midi de fin
  /// </summary>
  public string hHeurePmFin
  {
    set
    {
      if (String.IsNullOrEmpty(value))
        value = "";
      if (value != private_hHeurePmFin)
      {
        if (!string.IsNullOrEmpty(value) && !BRIDATOHeure.HeureValide(value))
        {
          throw new BRIDATO.SQL.BRIDATOEnrExceptionHeureInvalide("Heure  invalide  ");
        }
        private_hHeurePmFin = value;
        AjouteHistoriqueModification("private_hHeurePmFin");
        ONhHeurePmFinChanged();
      }
    }
    get { return private_hHeurePmFin; }
  }
  [BRIDATOAttributRubriqueBdd("HTHEO_HEURE_PM_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 1, 4)]
  private string private_hHeurePmFin = "";

  /// <summary>
  /// Réaction au changement de la propriété
  /// </summary>
  private void ONhHeurePmFinChanged()
  {
    this.calculDuree();
  }


  /// <summary>
  /// HTHEO_R_HEURES : Nombre d'heures 
  /// </summary>
  public double rHeures
  {
    set
    {
      if (value != private_rHeures)
      {
        private_rHeures = value;
        AjouteHistoriqueModification("private_rHeures");
      }
    }
    get { return private_rHeures; }
  }

  /// <summary>
  /// HTHEO_I_JOUR : Jour simple
  /// </summary>
  public int iJour
  {
    set
    {
      if (value != private_iJour)
      {
        private_iJour = value;
        AjouteHistoriqueModification("private_iJour");
      }
    }
    get { return private_iJour; }
  }

  /// <summary>
  /// Clé etrangère : Identifiant de l'établissement
  /// </summary>
  public int idEtab
  {
    set
    {
      if (value != private_idEtab)
      {
        private_idEtab = value;
        AjouteHistoriqueModification("private_idEtab");
      }
    }
    get { return private_idEtab; }
  }

  /// <summary>
  /// HTHEO_B_REPOS_HEBDO : Repos hebdo ?
  /// </summary>
  public bool bReposHebdo
  {
    set
    {
      if (value != private_bReposHebdo)
      {
        private_bReposHebdo = value;
        AjouteHistoriqueModification("private_bReposHebdo");
      }
    }
    get { return private_bReposHebdo; }
  }

  /// <summary>
  /// HTHEO_B_CHOME_HEBDO : Chomé ou ferié ?
  /// </summary>
  public bool bChomeHebdo
  {
    set
    {
      if (value != private_bChomeHebdo)
      {
        private_bChomeHebdo = value;
        AjouteHistoriqueModification("private_bChomeHebdo");
      }
    }
    get { return private_bChomeHebdo; }
  }

  /// <summary>
  /// HTHEO_R_HEURES_PUBLIC_FRAGILE : Nombre d'heures prise sur le début de la nuit ou au petit matin
  /// </summary>
  public double rHeuresPublicFragile
  {
    set
    {
      if (value != private_rHeuresPublicFragile)
      {
        private_rHeuresPublicFragile = value;
        AjouteHistoriqueModification("private_rHeuresPublicFragile");
      }
    }
    get { return private_rHeuresPublicFragile; }
  }

  /// <summary>
  /// HTHEO_DATE_DEB : Date seule (AAAAMMJJ) DEB (Exercice ou planification)
  /// </summary>
  public string sDateDeb
  {
    set
    {
      if (String.IsNullOrEmpty(value))
        value = "";
      if (value != private_sDateDeb)
      {
        // Input longer than 8 characters is cut to its first 8, matching the AAAAMMJJ format and
        // the column width.
        if (!string.IsNullOrEmpty(value) && value.Length > 8)
          value = value.Substring(0, 8);
        private_sDateDeb = value;
        AjouteHistoriqueModification("private_sDateDeb");
      }
    }
    get { return private_sDateDeb; }
  }

  /// <summary>
  /// HTHEO_DATE_FIN : Date seule (AAAAMMJJ) FIN (Exercice ou planification)
  /// </summary>
  public string sDateFin
  {
    set
    {
      if (String.IsNullOrEmpty(value))
        value = "";
      if (value != private_sDateFin)
      {
        if (!string.IsNullOrEmpty(value) && value.Length > 8)
          value = value.Substring(0, 8);
        private_sDateFin = value;
        AjouteHistoriqueModification("private_sDateFin");
      }
    }
    get { return private_sDateFin; }
  }

  /// <summary>
  /// HTHEO_B_TRAVAILLE : Travaille
  /// </summary>
  public bool bTravaille
  {
    set
    {
      if (value != private_bTravaille)
      {
        private_bTravaille = value;
        this.AjouteHistoriqueModification("private_bTravaille");
      }
    }
    get { return this.private_bTravaille; }
  }

  #endregion

  internal bool _bMatinPresent;
  public bool bMatinPresent
  {
    get
    {
      // Only the exact string "0000" counts as absent; an empty start or end, the setters'
      // default, still reports the morning as present.
      this._bMatinPresent = (this.hHeureAmDeb != "0000" && this.hHeureAmFin != "0000");
      return this._bMatinPresent;
    }
  }

  #region Surcharges


  /// <summary>
  /// Constructeur par copie, seuls le contrat et l'établissement changent
  /// </summary>
  public BRIDATOEnrHeures_theorique(BRIDATOEnrHeures_theorique enr, int cttId, int etabId)
  {
    // Zero key with the new contract and establishment, so the copy is a new record rather than an
    // update of the source.
    this.idId = 0;
    this.idCtt = cttId;
    this.idEtab = etabId;
    // The time setters run calculDuree, and rHeures is then set explicitly from the source, so the
    // copied rHeures wins over the recomputed one.
    this.hHeureAmDeb = enr.hHeureAmDeb;
    this.hHeureAmFin = enr.hHeureAmFin;
    this.hHeurePmDeb = enr.hHeurePmDeb;
    this.hHeurePmFin = enr.hHeurePmFin;
    this.rHeures = enr.rHeures;
    this.iJour = enr.iJour;
    this.bChomeHebdo = enr.bChomeHebdo;
    this.bReposHebdo = enr.bReposHebdo;
    // bTravaille and rHeuresPublicFragile are copied as well.
    this.bTravaille = enr.bTravaille;
    this.rHeuresPublicFragile = enr.rHeuresPublicFragile;
    this.sDateDeb = enr.sDateDeb;
    this.sDateFin = enr.sDateFin;
  }
  #endregion

  internal bool _bApresMidiPresent;
  public bool bApresMidiPresent
  {
    get
    {
      // Same rule as the morning: only "0000" on either end marks the afternoon absent, an empty
      // string does not.
      this._bApresMidiPresent = (this.hHeurePmDeb != "0000" && this.hHeurePmFin != "0000");
      return this._bApresMidiPresent;
    }
  }

  #region "Méthodes statiques"

  /// <summary>
  /// Recomputes rHeures from both half-days on every change of one of the four times, so rHeures
  /// set by hand is overwritten by the next time change.
  /// </summary>
  internal void calculDuree()
  {
    // on calcule la durée du matin
    TimeSpan ts1 = new TimeSpan();
    // A half-day is counted only when both of its times pass HeureValide; otherwise its span stays
    // zero and the other half-day alone gives the total.
    if (BRIDATOHeure.HeureValide(this.hHeureAmDeb) && BRIDATOHeure.HeureValide(this.hHeureAmFin))
    {
      int intTest = TimeSpan.Compare(BRIDATOHeure.HeureToTimeSpan(this.hHeureAmFin), BRIDATOHeure.HeureToTimeSpan(this.hHeureAmDeb));
      // An end before or equal to its start gives zero for that half-day; a span crossing midnight
      // is not wrapped to the next day.
      if (intTest == -1 || intTest == 0)
      {
        //hHeureDeb est plus grand que hHeureFin
        //hHeureDeb est égal que hHeureFin
        ts1 = BRIDATOHeure.HeureToTimeSpan("0000");
      }
      else
      {
        // Example: start "0830" and end "1215" give 3 h 45 min for the morning.
        ts1 = BRIDATOHeure.HeureToTimeSpan(this.hHeureAmFin) - BRIDATOHeure.HeureToTimeSpan(this.hHeureAmDeb);
      }
    }
    // on calcule la durée de l'après-midi
    TimeSpan ts2 = new TimeSpan();
    if (BRIDATOHeure.HeureValide(this.hHeurePmDeb) && BRIDATOHeure.HeureValide(this.hHeurePmFin))
    {
      int intTest = TimeSpan.Compare(BRIDATOHeure.HeureToTimeSpan(this.hHeurePmFin), BRIDATOHeure.HeureToTimeSpan(this.hHeurePmDeb));
      if (intTest == -1 || intTest == 0)
      {
        //hHeureDeb est plus grand que hHeureFin
        //hHeureDeb est égal que hHeureFin
        ts2 = BRIDATOHeure.HeureToTimeSpan("0000");
      }
      else
      {
        ts2 = BRIDATOHeure.HeureToTimeSpan(this.hHeurePmFin) - BRIDATOHeure.HeureToTimeSpan(this.hHeurePmDeb);
      }
    }
    // Example: 3 h 45 min in the morning plus 4 h 30 min in the afternoon give 8 h 15 min.
    TimeSpan ts = ts1 + ts2;

    // Converts to decimal hours: 8 h 15 min gives 8.25. Seconds are dropped and ts.Days is
    // ignored, so a total of 24 hours or more would lose whole days.
    this.rHeures = (double)ts.Hours + ((double)ts.Minutes / 60);
  }
  #endregion
}
}
