/*
 * Maps one row of the TRANSPORT table, linked to a contract through CTT_ID, and names
 * BRIDATOTableTransport as its table class. Setters store a value only when it differs from the
 * current one, then report the private field name to AjouteHistoriqueModification. The three text
 * setters turn null into an empty string and shorten longer input instead of rejecting it. The
 * subscription periodicity and the zones keep two characters, and the label keeps fifty.
 */
using System;



using BRIDATO.SQL;
using BRIDATO.Util;

#region classe enregistrement
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
  /// <summary>
  /// Classe d'enregistrement de la table transport.
  /// </summary>
  [BRIDATO.SQL.BRIDATOAttributTableBdd("TRANSPORT", false, false)]
  public class BRIDATOEnrTransport : BRIDATO.SQL.BRIDATOEnr
  {

    // variables mappées sur les rubriques BDD
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TPT_ID", true, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 0)]
    private int private_idId = 0;
    /// <summary>
    /// This column and TPT_B_CARTE_NAVIGO give an explicit default in their attribute, "0" and
    /// "false", which match the field initialisers.
    /// </summary>
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CTT_ID", false, "0", true, false, 1, 0)]
    private int private_idCtt = 0;
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TPT_PERIODICITE_ABO", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 2)]
    private string private_sPeriodiciteAbo = "";
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TPT_ZONES_USAGES", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 2)]
    private string private_sZonesUsages = "";
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TPT_R_TX_REMBOURSEMENT", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 0)]
    private double private_rTxRemboursement = 0;
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TPT_LIBELLE", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 50)]
    private string private_sLibelle = "";
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TPT_B_CARTE_NAVIGO", false, "false", true, false, 1, 0)]
    private bool private_bCarteNavigo = false;
    [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TPT_R_MONTANT", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 0)]
    private double private_rMontant = 0;

    public BRIDATOEnrTransport()
    {
    
        
    }

    /// <summary>
    /// Names the table class that reads and writes these records.
    /// </summary>
    public override System.Type getTypeBRIDATOTable()
    {
        return (typeof(BRIDATOTableTransport));
    }

    public override string ToString()
    {
      // Only the key is printed; an unsaved record with no key shows 0.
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

    public string sPeriodiciteAbo
    {
      get
      {
        return private_sPeriodiciteAbo;
      }
      set
      {
        // Null becomes "" first, so null and empty assignments are treated alike, and neither
        // counts as a change against an empty field.
        if (string.IsNullOrEmpty(value))
        {
          value = "";
        }
        // The equality test runs on the untrimmed value: assigning "ABC" while "AB" is held passes
        // it, is cut to "AB", and is still recorded as a modification.
        if (value != private_sPeriodiciteAbo)
        {
          if (!(string.IsNullOrEmpty(value)))
          {
            // Overlong input is cut silently, e.g. "ABCD" is stored as "AB"; no exception is
            // raised.
            if (value.Length > 2)
            {
              value = value.Substring(0, 2);
            }
          }
          private_sPeriodiciteAbo = value;
          AjouteHistoriqueModification(nameof(private_sPeriodiciteAbo));
        }
      }
    }

    public string sZonesUsages
    {
      get
      {
        return private_sZonesUsages;
      }
      set
      {
        if (string.IsNullOrEmpty(value))
        {
          value = "";
        }
        if (value != private_sZonesUsages)
        {
          if (!(string.IsNullOrEmpty(value)))
          {
            // Same two-character cut as sPeriodiciteAbo, applied after the change test.
            if (value.Length > 2)
            {
              value = value.Substring(0, 2);
            }
          }
          private_sZonesUsages = value;
          AjouteHistoriqueModification(nameof(private_sZonesUsages));
        }
      }
    }

    public double rTxRemboursement
    {
      get
      {
        return private_rTxRemboursement;
      }
      set
      {
        if (value != private_rTxRemboursement)
        {
          private_rTxRemboursement = value;
          AjouteHistoriqueModification(nameof(private_rTxRemboursement));
        }
      }
    }

    public string sLibelle
    {
      get
      {
        return private_sLibelle;
      }
      set
      {
        if (string.IsNullOrEmpty(value))
        {
          value = "";
        }
        if (value != private_sLibelle)
        {
          if (!(string.IsNullOrEmpty(value)))
          {
            // Labels keep their first 50 characters; a 60-character label loses its last 10.
            if (value.Length > 50)
            {
              value = value.Substring(0, 50);
            }
          }
          private_sLibelle = value;
          AjouteHistoriqueModification(nameof(private_sLibelle));
        }
      }
    }

    public bool bCarteNavigo
    {
      get
      {
        return private_bCarteNavigo;
      }
      set
      {
        // The flag is compared directly; a change is recorded only when it flips.
        if (value != private_bCarteNavigo)
        {
          private_bCarteNavigo = value;
          AjouteHistoriqueModification(nameof(private_bCarteNavigo));
        }
      }
    }

    public double rMontant
    {
      get
      {
        return private_rMontant;
      }
      set
      {
        // An exact double comparison decides whether the amount changed; any different bit pattern
        // counts as a modification.
        if (value != private_rMontant)
        {
          private_rMontant = value;
          AjouteHistoriqueModification(nameof(private_rMontant));
        }
      }
    }
  }
}
#endregion
