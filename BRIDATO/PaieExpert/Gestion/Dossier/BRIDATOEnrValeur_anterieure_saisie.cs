/*
 * Maps one row of VALEUR_ANTERIEURE_SAISIE: a value (VAS_R_VALEUR) keyed by contract, RUB_ID,
 * VAS_I_ELEMENT_RUB and a period, plus the VAS_PERIODE_MODIFICATION flag. getTypeBRIDATOTable
 * names BRIDATOTableValeur_anterieure_saisie as its table class, and the class carries the
 * Serializable attribute. As in the other record classes, setters write only on change and pass
 * the private field name to AjouteHistoriqueModification. The period is a string in MMAAAA form,
 * checked by its setter and also exposed as a nullable DateTime through DatePeriode.
 */
using System;



using BRIDATO.SQL;
using BRIDATO.Util;

#region classe enregistrement
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
  /// <summary>
  /// Classe d'enregistrement de la table valeur_anterieure_saisie.
  /// </summary>
  [BRIDATO.SQL.BRIDATOAttributTableBdd("VALEUR_ANTERIEURE_SAISIE", false, false)]
  [Serializable()]
  public class BRIDATOEnrValeur_anterieure_saisie : BRIDATO.SQL.BRIDATOEnr
  {

    // variables mappées sur les rubriques BDD
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("VAS_ID", true, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.SQLCONST_AUTOINCREMENT, true, false, 1, 0)]
    private int private_idId = 0;
    /// <summary>
    /// CTT_ID declares a "0" default, the key is declared with SQLCONST_AUTOINCREMENT, and the
    /// remaining columns use SQLCONST_PAS_DE_DEFAUT.
    /// </summary>
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CTT_ID", false, "0", true, false, 1, 0)]
    private int private_idCtt = 0;
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("RUB_ID", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.SQLCONST_PAS_DE_DEFAUT, true, false, 1, 0)]
    private int private_idRub = 0;
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("VAS_I_ELEMENT_RUB", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.SQLCONST_PAS_DE_DEFAUT, true, false, 1, 0)]
    private int private_iElementRub = 0;
    /// <summary>
    /// Period string holding month and year only; an empty string means no period.
    /// </summary>
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("VAS_DATE_PERIODE", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.SQLCONST_PAS_DE_DEFAUT, true, false, 1, 9)]
    private string private_dDatePeriode = "";
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("VAS_R_VALEUR", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.SQLCONST_PAS_DE_DEFAUT, true, false, 1, 0)]
    private double private_rValeur = 0;
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("VAS_PERIODE_MODIFICATION", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.SQLCONST_PAS_DE_DEFAUT, true, false, 1, 0)]
    private bool private_bPeriodeModification = false;

    public BRIDATOEnrValeur_anterieure_saisie()
    {
    
        
    }

    public override System.Type getTypeBRIDATOTable()
    {
        return (typeof(BRIDATOTableValeur_anterieure_saisie));
    }

    public override string ToString()
    {
      // Only the key is printed, so unsaved records all print 0.
      return private_idId.ToString();
    }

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
          AjouteHistoriqueModification(nameof(private_idId));
        }
      }
    }

    public int idCtt
    {
      get
      {
        return private_idCtt;
      }
      set
      {
        if (value != private_idCtt)
        {
          private_idCtt = value;
          AjouteHistoriqueModification(nameof(private_idCtt));
        }
      }
    }

    public int idRub
    {
      get
      {
        return private_idRub;
      }
      set
      {
        // Changing the RUB_ID reference is recorded like any other column; no check against that
        // entry happens here.
        if (value != private_idRub)
        {
          private_idRub = value;
          AjouteHistoriqueModification(nameof(private_idRub));
        }
      }
    }

    public int iElementRub
    {
      get
      {
        return private_iElementRub;
      }
      set
      {
        if (value != private_iElementRub)
        {
          private_iElementRub = value;
          AjouteHistoriqueModification(nameof(private_iElementRub));
        }
      }
    }

    public string dDatePeriode
    {
      get
      {
        return private_dDatePeriode;
      }
      set
      {
        // Null is normalised to "" so it compares equal to an empty period and records nothing.
        if (string.IsNullOrEmpty(value))
        {
          value = "";
        }
        // Equality first: assigning the period already held skips validation and records nothing.
        if (value != private_dDatePeriode)
        {
          if (!(string.IsNullOrEmpty(value)))
          {
            // The check uses MMAAAA, month and year only, not the JJMMAAAA form of the day dates
            // elsewhere.
            if (!(BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.MMAAAA)))
            {
              // Throwing before the assignment leaves the stored period and the change history as
              // they were.
              throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
            }
          }
          private_dDatePeriode = value;
          AjouteHistoriqueModification(nameof(private_dDatePeriode));
        }
      }
    }

    public double rValeur
    {
      get
      {
        return private_rValeur;
      }
      set
      {
        // An exact double comparison decides the change; any other value, however close, is
        // recorded.
        if (value != private_rValeur)
        {
          private_rValeur = value;
          AjouteHistoriqueModification(nameof(private_rValeur));
        }
      }
    }

    public bool bPeriodeModification
    {
      get
      {
        return private_bPeriodeModification;
      }
      set
      {
        if (value != private_bPeriodeModification)
        {
          private_bPeriodeModification = value;
          AjouteHistoriqueModification(nameof(private_bPeriodeModification));
        }
      }
    }


    #region Autres Propriétés

    /// <summary>
    /// Accesseur de la chaîne dDatePeriode convertie en DateTime
    /// </summary>
    public DateTime? DatePeriode
    {
      get
      {
        if (!string.IsNullOrEmpty(dDatePeriode))
        {
          // The string is read back with the same MMAAAA format that its setter validates against.
          return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(dDatePeriode, BRIDATO.Util.BRIDATODate.Format.MMAAAA);
        }
        else
        {
          return null;
        }
      }
      set
      {
        // Formatting keeps only the month and year of the given DateTime, so reading DatePeriode
        // back need not return the same day or time; null clears the period through the
        // dDatePeriode setter.
        dDatePeriode = value.HasValue ? BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATO.Util.BRIDATODate.Format.MMAAAA) : string.Empty;
      }
    }

    #endregion
  }
}
#endregion
