/*
 * Maps one TAUX_RETRAITE row and the table class that reads and deletes such rows by id or by
 * REG_ID. The row holds a label, a start date, three nullable rates and a family text. Setters on
 * BRIDATOEnrTaux_retraite normalise strings to "", cut them to their declared widths and reject a
 * non-empty start date that fails the AAAAMMJJ check. They call AjouteHistoriqueModification only
 * when the value actually changes. BRIDATOTableTaux_retraite selects through key-only prototype
 * records. Its delete methods load rows through a second table on the same connection and funnel
 * them into the array overload. The record type and the table type point to each other through
 * getTypeBRIDATOTable and getTypeEnregistrement.
 */
using System.Linq;
using BRIDATO.SQL;
namespace BRIDATO.PaieExpert.Gestion.Dossier {
  [BRIDATOAttributTableBdd("TAUX_RETRAITE", false)]
  public class BRIDATOEnrTaux_retraite : BRIDATOEnr {
    [BRIDATOAttributRubriqueBdd("TR_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Defaut, true, false, 5, 0)]
    private int private_idId = 0;
    [BRIDATOAttributRubriqueBdd("TTR_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Defaut, true, false, 2, 0)]
    private int private_idTtr = 0;
    [BRIDATOAttributRubriqueBdd("REG_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Defaut, true, false, 2, 0)]
    private int private_idReg = 0;
    [BRIDATOAttributRubriqueBdd("TR_DATE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Defaut, true, false, 2, 8)]
    private string private_dDateDeb = "";
    [BRIDATOAttributRubriqueBdd("TR_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Defaut, true, false, 2, 100)]
    private string private_sLibelle = "";
    [BRIDATOAttributRubriqueBdd("TR_R_TAUX_GLOBAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 2, 0)]
    private double? private_rTauxGlobal = null;
    [BRIDATOAttributRubriqueBdd("TR_R_TAUX_PAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 2, 0)]
    private double? private_rTauxPat = null;
    [BRIDATOAttributRubriqueBdd("TR_R_REPARTITION_PAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 2, 0)]
    private double? private_rRepartitionPat = null;
    [BRIDATOAttributRubriqueBdd("TR_FAMILLE_ORG", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Defaut, true, false, 2, 100)]
    private string private_sFamilleOrg = "";
    public BRIDATOEnrTaux_retraite(int ttr) {
      // Goes through idTtr's setter: ttr 0 matches the default and records nothing, while any
      // other value records a modification.
      idTtr = ttr;
    }
    public BRIDATOEnrTaux_retraite() {}
    public override System.Type getTypeBRIDATOTable() { return typeof(BRIDATOTableTaux_retraite); }
    /// <summary>
    /// The text form is the key only.
    /// </summary>
    public override string ToString() { return private_idId.ToString(); }
    public int idId {
      get { return private_idId; }
      set {if(value != private_idId) {private_idId = value; AjouteHistoriqueModification("private_idId");}}
    }
    public int idTtr {
      get { return private_idTtr; }
      // The literal is the backing field's name, so renaming the field needs the string changed
      // too.
      set {if(value != private_idTtr) {private_idTtr = value; AjouteHistoriqueModification("private_idTtr");}}
    }
    public int idReg {
      get { return private_idReg; }
      set {if(value != private_idReg) {private_idReg = value; AjouteHistoriqueModification("private_idReg");}}
    }
    public string dDateDeb {
      get { return private_dDateDeb; }
      set {
        // Null and empty become "", and an empty date is accepted without validation.
        if(string.IsNullOrEmpty(value))
          value = "";
        if(value != private_dDateDeb) {
          // A non-empty value failing DateValide throws before assignment, so the stored date and
          // history stay as they were. Unlike the message thrown for ORG_VERS_TRANSPORT, this one
          // omits the rejected value.
          if((!string.IsNullOrEmpty(value)) && (!BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.AAAAMMJJ)))
            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
          private_dDateDeb = value;AjouteHistoriqueModification("private_dDateDeb");
        }
      }
    }
    public string sLibelle {
      get { return private_sLibelle; }
      set {
        if(string.IsNullOrEmpty(value))
          value = "";
        if(value != private_sLibelle) {
          // The width is 100. The comparison happens before the cut, so an over-long input whose
          // first 100 characters equal the stored label still records a modification.
          if((!string.IsNullOrEmpty(value)) && (value.Length > 100))
            value = value.Substring(0, 100);
          private_sLibelle = value;AjouteHistoriqueModification("private_sLibelle");
        }
      }
    }
    public double? rTauxGlobal {
      get { return private_rTauxGlobal; }
      // Nullable comparison: null to null records nothing, while null to 0 or 0 to null records a
      // change.
      set {if(value != private_rTauxGlobal) {private_rTauxGlobal = value; AjouteHistoriqueModification("private_rTauxGlobal");}}
    }
    public double? rTauxPat {
      get { return private_rTauxPat; }
      set {if(value != private_rTauxPat) {private_rTauxPat = value; AjouteHistoriqueModification("private_rTauxPat");}}
    }
    public double? rRepartitionPat {
      get { return private_rRepartitionPat; }
      set {if(value != private_rRepartitionPat) {private_rRepartitionPat = value; AjouteHistoriqueModification("private_rRepartitionPat");}}
    }
    public string sFamilleOrg {
      get { return private_sFamilleOrg; }
      set {
        if(string.IsNullOrEmpty(value))
          value = "";
        if(value != private_sFamilleOrg) {
          // Family texts longer than 100 characters are cut to their first 100 without error.
          if((!string.IsNullOrEmpty(value)) && (value.Length > 100))
            value = value.Substring(0, 100);
          private_sFamilleOrg = value;AjouteHistoriqueModification("private_sFamilleOrg");
        }
      }
    }
  }
  internal class BRIDATOTableTaux_retraite : BRIDATOTable<BRIDATOEnrTaux_retraite> {
    private BRIDATOTableTaux_retraite tableInterne = null;
    public BRIDATOEnrTaux_retraite[] RecupererParListeCles(System.Collections.Generic.IEnumerable<int> cles) {
      // A null or empty key list returns an empty array without a query. The sequence is counted
      // here and enumerated again below.
      if((cles == null) || (cles.Count() == 0))
        return new BRIDATOEnrTaux_retraite[0];
      // Each prototype sets only idId; every other field stays at its default.
      SQLSelectEnregistrements(cles.Select(c => new BRIDATOEnrTaux_retraite { idId = c }).ToArray());
      return enregistrements;
    }
    public BRIDATOEnrTaux_retraite[] RecupererParRegles(System.Collections.Generic.IEnumerable<int> cles) {
      if((cles == null) || (cles.Count() == 0))
        return new BRIDATOEnrTaux_retraite[0];
      System.Collections.Generic.List<BRIDATOEnrTaux_retraite> enrs = new System.Collections.Generic.List<BRIDATOEnrTaux_retraite>(cles.Count());
      foreach(int c in cles) {
        BRIDATOEnrTaux_retraite enr = new BRIDATOEnrTaux_retraite();
        // Only idReg is set on each prototype; one prototype per key, duplicates included.
        enr.idReg = c;
        enrs.Add(enr);
      }
      SQLSelectEnregistrements(enrs.ToArray());
      return enregistrements;
    }
    /// <summary>
    /// RecupererParRegle(7) wraps 7 in a one-element array, so it returns exactly what
    /// RecupererParRegles gives for that single key.
    /// </summary>
    public BRIDATOEnrTaux_retraite[] RecupererParRegle(int cle) { return RecupererParRegles(new int[] { cle }); }
    public bool DeleteEnregistrementsParRegles(System.Collections.Generic.IEnumerable<int> cles) {
      // An empty key list returns true without any query.
      if((cles == null) || (cles.Count() == 0))
        return true;
      System.Collections.Generic.List<BRIDATOEnrTaux_retraite> enrs = new System.Collections.Generic.List<BRIDATOEnrTaux_retraite>(cles.Count());
      foreach(int c in cles) {
        BRIDATOEnrTaux_retraite enr = new BRIDATOEnrTaux_retraite();
        enr.idReg = c;
        enrs.Add(enr);
      }
      // The select runs on the inner table, so this table's enregistrements is not overwritten; no
      // matching row returns true.
      if(GetTableInterne().SQLSelectEnregistrements(enrs.ToArray()) == 0)
        return true;
      return DeleteEnregistrements(GetTableInterne().enregistrements);
    }
    public bool DeleteEnregistrementsParRegle(int cle) { return DeleteEnregistrementsParRegles(new int[] { cle }); }
    private BRIDATOTableTaux_retraite GetTableInterne() {
      // Lazily created and rebuilt whenever the inner table's cnx differs from this table's, so
      // the two always query the same connection.
      if((tableInterne == null) || (tableInterne.cnx != cnx))
        tableInterne = new BRIDATOTableTaux_retraite(cnx);
      return tableInterne;
    }
    public override bool DeleteEnregistrement(BRIDATOEnrTaux_retraite enregistrement) {
      // A null record is treated as nothing to delete and reported as success.
      if(enregistrement == null)
        return true;
      return DeleteEnregistrements(new BRIDATOEnrTaux_retraite[] { enregistrement });
    }
    public override bool DeleteEnregistrement(object clePrimaire) {
      // The row is loaded by key through the inner table before deletion; an unknown key returns
      // true.
      BRIDATOEnrTaux_retraite enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
      if(enr == null)
        return true;
      return DeleteEnregistrement(enr);
    }
    public override bool DeleteEnregistrements(BRIDATOEnrTaux_retraite[] enrs) {
      // A null or empty array short-circuits to true before base.DeleteEnregistrements.
      if((enrs == null) || (enrs.Count() == 0))
        return true;
      return base.DeleteEnregistrements(enrs);
    }
    public override bool DeleteEnregistrements(string condition) {
      // Rows matching the condition are loaded first, then removed through the array overload.
      if(GetTableInterne().SQLSelectEnregistrements(condition) == 0)
        return true;
      return DeleteEnregistrements(GetTableInterne().enregistrements);
    }
    public BRIDATOTableTaux_retraite(BRIDATOBddCnx bddcnx) : base(bddcnx) {}
    /// <summary>
    /// A call with only a connection resolves to the public constructor; this one is chosen only
    /// when barchive is supplied.
    /// </summary>
    internal BRIDATOTableTaux_retraite(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) {}
    protected override System.Type getTypeEnregistrement() { return typeof(BRIDATOEnrTaux_retraite); }
  }
}
