/*
 * Maps one row of the TEMPS_TRAVAIL_DEPART table to typed fields. Each field is tied to its column
 * by a BRIDATOAttributRubriqueBdd attribute, and getTypeBRIDATOTable names
 * BRIDATOTableTemps_travail_depart as the paired table class. Every public setter writes its field
 * only when the new value differs, then passes that field's name to AjouteHistoriqueModification,
 * so an equal assignment leaves no trace. The two dates are held as strings in JJMMAAAA form, and
 * their setters reject strings that BRIDATODate does not accept. DateDeb and DateFin expose the
 * same values as nullable DateTime and write back through those string setters.
 */
using System;



using BRIDATO.SQL;
using BRIDATO.Util;

#region classe enregistrement
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
  /// <summary>
  /// Classe d'enregistrement de la table Temps_travail_depart.
  /// </summary>
  [BRIDATO.SQL.BRIDATOAttributTableBdd("TEMPS_TRAVAIL_DEPART", false, false)]
  public class BRIDATOEnrTemps_travail_depart : BRIDATO.SQL.BRIDATOEnr
  {

    // variables mappées sur les rubriques BDD
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TTD_ID", true, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 50, 0)]
    private int private_idId = 0;
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CTT_ID", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 50, 0)]
    private int private_idCtt = 0;
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TTD_I_NB_ANNEE", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 50, 0)]
    private int private_iNbAnnee = 0;
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TTD_I_NB_MOIS", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 50, 0)]
    private int private_iNbMois = 0;
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TTD_R_POURCENTAGE", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 52, 0)]
    private double private_rPourcentage = 0;
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TTD_R_NB_HEURE", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 173, 0)]
    private double private_rNbHeure = 0;
    /// <summary>
    /// Dates are kept as strings, not DateTime; the empty string stands for no date, and DateDeb
    /// and DateFin turn it into null.
    /// </summary>
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TTD_DATE_DEB", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 173, 8)]
    private string private_dDateDeb = "";
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TTD_DATE_FIN", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 173, 8)]
    private string private_dDateFin = "";

    public BRIDATOEnrTemps_travail_depart()
    {
    
        
    }

    /// <summary>
    /// Names the table class paired with this record type.
    /// </summary>
    public override System.Type getTypeBRIDATOTable()
    {
        return (typeof(BRIDATOTableTemps_travail_depart));
    }

    /// <summary>
    /// Only the key is printed, so two records with the same idId give the same text, and a record
    /// that has not been given a key prints 0.
    /// </summary>
    public override string ToString()
    {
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
        // The inequality test keeps a same-value assignment away from
        // AjouteHistoriqueModification; every setter in this class follows that pattern.
        if (value != private_idId)
        {
          private_idId = value;
          // nameof yields the private field name, so the text recorded is "private_idId", not the
          // property name.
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

    public int iNbAnnee
    {
      get
      {
        return private_iNbAnnee;
      }
      set
      {
        if (value != private_iNbAnnee)
        {
          private_iNbAnnee = value;
          AjouteHistoriqueModification(nameof(private_iNbAnnee));
        }
      }
    }

    public int iNbMois
    {
      get
      {
        return private_iNbMois;
      }
      set
      {
        if (value != private_iNbMois)
        {
          private_iNbMois = value;
          AjouteHistoriqueModification(nameof(private_iNbMois));
        }
      }
    }

    public double rPourcentage
    {
      get
      {
        return private_rPourcentage;
      }
      set
      {
        if (value != private_rPourcentage)
        {
          private_rPourcentage = value;
          AjouteHistoriqueModification(nameof(private_rPourcentage));
        }
      }
    }

    public string dDateDeb
    {
      get
      {
        return private_dDateDeb;
      }
      set
      {
        // Null is folded into the empty string first, so assigning null to an already empty date
        // compares equal and records nothing.
        if (string.IsNullOrEmpty(value))
        {
          value = "";
        }
        // The equality test comes before validation, so reassigning the string already held never
        // reaches DateValide.
        if (value != private_dDateDeb)
        {
          // Only non-empty strings are validated; clearing the date always succeeds.
          if (!(string.IsNullOrEmpty(value)))
          {
            if (!(BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.JJMMAAAA)))
            {
              // Throwing before the assignment leaves both the old date and the change history
              // untouched when the string fails the JJMMAAAA check.
              throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
            }
          }
          private_dDateDeb = value;
          AjouteHistoriqueModification(nameof(private_dDateDeb));
        }
      }
    }

    public string dDateFin
    {
      get
      {
        return private_dDateFin;
      }
      set
      {
        if (string.IsNullOrEmpty(value))
        {
          value = "";
        }
        // Same order of steps as dDateDeb: normalise null, compare, validate, then store and
        // record.
        if (value != private_dDateFin)
        {
          if (!(string.IsNullOrEmpty(value)))
          {
            if (!(BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.JJMMAAAA)))
            {
              // An invalid non-empty string stops here, before private_dDateFin changes.
              throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
            }
          }
          private_dDateFin = value;
          AjouteHistoriqueModification(nameof(private_dDateFin));
        }
      }
    }

    public double rNbHeure
    {
      get
      {
        return private_rNbHeure;
      }
      set
      {
        if (value != private_rNbHeure)
        {
          private_rNbHeure = value;
          AjouteHistoriqueModification(nameof(private_rNbHeure));
        }
      }
    }

    #region Autres Propriétés

    /// <summary>
    /// Accesseur de la chaîne dDateDeb convertie en DateTime
    /// </summary>
    public DateTime? DateDeb
    {
      get
      {
        // An empty string gives null rather than a default DateTime, so callers can tell a missing
        // date from a real one.
        if (!string.IsNullOrEmpty(dDateDeb))
        {
          return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(dDateDeb, BRIDATO.Util.BRIDATODate.Format.JJMMAAAA);
        }
        else
        {
          return null;
        }
      }
      set
      {
        // Writing goes through dDateDeb, so the formatted string is validated and change-tracked
        // like a direct string assignment; null stores the empty string.
        dDateDeb = value.HasValue ? BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATO.Util.BRIDATODate.Format.JJMMAAAA) : string.Empty;
      }
    }


    /// <summary>
    /// Accesseur de la chaîne dDateFin convertie en DateTime
    /// </summary>
    public DateTime? DateFin
    {
      get
      {
        if (!string.IsNullOrEmpty(dDateFin))
        {
          // Conversion uses the same JJMMAAAA format that the dDateFin setter validates against.
          return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(dDateFin, BRIDATO.Util.BRIDATODate.Format.JJMMAAAA);
        }
        else
        {
          return null;
        }
      }
      set
      {
        // Mirrors DateDeb: null clears dDateFin, and any other value is formatted as JJMMAAAA and
        // handed to its setter.
        dDateFin = value.HasValue ? BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATO.Util.BRIDATODate.Format.JJMMAAAA) : string.Empty;
      }
    }

    #endregion
  }
}
#endregion
