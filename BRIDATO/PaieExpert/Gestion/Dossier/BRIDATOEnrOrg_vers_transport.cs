/*
 * Maps one ORG_VERS_TRANSPORT row and the table class that reads and deletes such rows by id or by
 * ADH_ID. Setters on BRIDATOEnrOrg_vers_transport normalise their input and reject an ill-formed
 * start date. They record a change through AjouteHistoriqueModification only when the value
 * differs. The three amounts are nullable, so an unset amount stays null rather than zero.
 * BRIDATOTableOrg_vers_transport builds key-only prototype records for SQLSelectEnregistrements.
 * Its delete paths load the target rows through a second table on the same connection before
 * removing them through the array overload.
 */
using System.Linq;
using BRIDATO.SQL;
namespace BRIDATO.PaieExpert.Gestion.Dossier {
  [BRIDATOAttributTableBdd("ORG_VERS_TRANSPORT", false)]
  public class BRIDATOEnrOrg_vers_transport : BRIDATOEnr {
    [BRIDATOAttributRubriqueBdd("OVT_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AutoCompteur, true, false, 2, 0)]
    private int private_idId = 0;
    [BRIDATOAttributRubriqueBdd("ADH_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Defaut, true, false, 2, 0)]
    private int private_idAdh = 0;
    [BRIDATOAttributRubriqueBdd("OVT_DATE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Vide, true, false, 2, 8)]
    private string private_dDateDeb = "";
    [BRIDATOAttributRubriqueBdd("OVT_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Vide, true, false, 2, 50)]
    private string private_sLibelle = "";
    [BRIDATOAttributRubriqueBdd("OVT_MT_FIXE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 2, 0)]
    private double? private_rMtFixe = null;
    [BRIDATOAttributRubriqueBdd("OVT_SEUIL_MIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 2, 0)]
    private double? private_rSeuilMin = null;
    [BRIDATOAttributRubriqueBdd("OVT_TRANSPORT_MAX", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 2, 0)]
    private double? private_rTransportMax = null;
    [BRIDATOAttributRubriqueBdd("OVT_REF_CTT_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 2, 20)]
    private string private_sRefCttType = "";
    /// <summary>
    /// Assigns through the property, so a nonzero idAdh is recorded as a modification, while idAdh
    /// 0 equals the field's default and records nothing.
    /// </summary>
    public BRIDATOEnrOrg_vers_transport(int idAdh) {
      this.idAdh = idAdh;
    }
    public BRIDATOEnrOrg_vers_transport() { }
    public override System.Type getTypeBRIDATOTable() { return typeof(BRIDATOTableOrg_vers_transport); }
    /// <summary>
    /// Only the key appears in the text form.
    /// </summary>
    public override string ToString() { return private_idId.ToString(); }
    public int idId {
      get { return private_idId; }
      set {if(value != private_idId) {private_idId = value; AjouteHistoriqueModification("private_idId");}}
    }
    public int idAdh {
      get { return private_idAdh; }
      // The literal names the backing field rather than the property; a field rename has to carry
      // over to it.
      set {if(value != private_idAdh) {private_idAdh = value; AjouteHistoriqueModification("private_idAdh");}}
    }
    public string dDateDeb {
      get { return private_dDateDeb; }
      set {
        // Null and empty both become "", and an empty date skips validation entirely.
        if(string.IsNullOrEmpty(value))
          value = "";
        if(value != private_dDateDeb) {
          // A non-empty value must pass DateValide for the AAAAMMJJ format. Otherwise the
          // exception is thrown before assignment, leaving the stored date and the history
          // untouched. The message carries the rejected value.
          if((!string.IsNullOrEmpty(value)) && (!BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.AAAAMMJJ)))
            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  " + value);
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
          // Comparison uses the untruncated value, so a longer input whose first 50 characters
          // match the stored label is still cut and recorded as a modification.
          if((!string.IsNullOrEmpty(value)) && (value.Length > 50))
            value = value.Substring(0, 50);
          private_sLibelle = value;AjouteHistoriqueModification("private_sLibelle");
        }
      }
    }
    public double? rMtFixe {
      get { return private_rMtFixe; }
      // The lifted != on double? decides: null to null records nothing, null to 0 records a
      // change, and 0 to null records one too.
      set {if(value != private_rMtFixe) {private_rMtFixe = value; AjouteHistoriqueModification("private_rMtFixe");}}
    }
    public double? rSeuilMin {
      get { return private_rSeuilMin; }
      set {if(value != private_rSeuilMin) {private_rSeuilMin = value; AjouteHistoriqueModification("private_rSeuilMin");}}
    }
    public double? rTransportMax {
      get { return private_rTransportMax; }
      set {if(value != private_rTransportMax) {private_rTransportMax = value; AjouteHistoriqueModification("private_rTransportMax");}}
    }
    public string sRefCttType {
      get { return private_sRefCttType; }
      set {
        if(string.IsNullOrEmpty(value))
          value = "";
        if(value != private_sRefCttType) {
          // Reference texts longer than 20 characters are cut to their first 20 without error.
          if((!string.IsNullOrEmpty(value)) && (value.Length > 20))
            value = value.Substring(0, 20);
          private_sRefCttType = value;AjouteHistoriqueModification("private_sRefCttType");
        }
      }
    }
  }
  internal class BRIDATOTableOrg_vers_transport : BRIDATOTable<BRIDATOEnrOrg_vers_transport> {
    private BRIDATOTableOrg_vers_transport tableInterne = null;
    public BRIDATOEnrOrg_vers_transport[] RecupererParListeCles(System.Collections.Generic.IEnumerable<int> cles) {
      // A null or empty key list returns an empty array without a query. The sequence is counted
      // here and enumerated again by the Select below.
      if((cles == null) || (cles.Count() == 0))
        return new BRIDATOEnrOrg_vers_transport[0];
      // Each prototype sets only idId.
      SQLSelectEnregistrements(cles.Select(c => new BRIDATOEnrOrg_vers_transport { idId = c }).ToArray());
      return enregistrements;
    }
    public BRIDATOEnrOrg_vers_transport[] RecupererParAdhesions(System.Collections.Generic.IEnumerable<int> cles) {
      if((cles == null) || (cles.Count() == 0))
        return new BRIDATOEnrOrg_vers_transport[0];
      // Capacity is the key count; each prototype sets only idAdh.
      System.Collections.Generic.List<BRIDATOEnrOrg_vers_transport> enrs = new System.Collections.Generic.List<BRIDATOEnrOrg_vers_transport>(cles.Count());
      foreach(int c in cles) {
        BRIDATOEnrOrg_vers_transport enr = new BRIDATOEnrOrg_vers_transport();
        enr.idAdh = c;
        enrs.Add(enr);
      }
      SQLSelectEnregistrements(enrs.ToArray());
      return enregistrements;
    }
    /// <summary>
    /// RecupererParAdhesion(5) wraps 5 in a one-element array, so it returns what
    /// RecupererParAdhesions gives for that single key.
    /// </summary>
    public BRIDATOEnrOrg_vers_transport[] RecupererParAdhesion(int cle) { return RecupererParAdhesions(new int[] { cle }); }
    public bool DeleteEnregistrementsParAdhesions(System.Collections.Generic.IEnumerable<int> cles) {
      if((cles == null) || (cles.Count() == 0))
        return true;
      System.Collections.Generic.List<BRIDATOEnrOrg_vers_transport> enrs = new System.Collections.Generic.List<BRIDATOEnrOrg_vers_transport>(cles.Count());
      foreach(int c in cles) {
        BRIDATOEnrOrg_vers_transport enr = new BRIDATOEnrOrg_vers_transport();
        enr.idAdh = c;
        enrs.Add(enr);
      }
      // Rows are selected on the inner table so this table's enregistrements keeps its previous
      // contents; zero matches returns true.
      if(GetTableInterne().SQLSelectEnregistrements(enrs.ToArray()) == 0)
        return true;
      return DeleteEnregistrements(GetTableInterne().enregistrements);
    }
    public bool DeleteEnregistrementsParAdhesion(int cle) { return DeleteEnregistrementsParAdhesions(new int[] { cle }); }
    private BRIDATOTableOrg_vers_transport GetTableInterne() {
      // The inner table is created on first use and recreated when its cnx no longer matches this
      // table's.
      if((tableInterne == null) || (tableInterne.cnx != cnx))
        tableInterne = new BRIDATOTableOrg_vers_transport(cnx);
      return tableInterne;
    }
    public override bool DeleteEnregistrement(BRIDATOEnrOrg_vers_transport enregistrement) {
      // A null record counts as nothing to delete and returns true.
      if(enregistrement == null)
        return true;
      return DeleteEnregistrements(new BRIDATOEnrOrg_vers_transport[] { enregistrement });
    }
    public override bool DeleteEnregistrement(object clePrimaire) {
      // A delete by key loads the row first through the inner table; no row means true.
      BRIDATOEnrOrg_vers_transport enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
      if(enr == null)
        return true;
      return DeleteEnregistrement(enr);
    }
    public override bool DeleteEnregistrements(BRIDATOEnrOrg_vers_transport[] enrs) {
      // A null or empty array returns true without calling base.
      if((enrs == null) || (enrs.Count() == 0))
        return true;
      return base.DeleteEnregistrements(enrs);
    }
    public override bool DeleteEnregistrements(string condition) {
      // Matching rows are loaded through the inner table, then removed through the array overload
      // above.
      if(GetTableInterne().SQLSelectEnregistrements(condition) == 0)
        return true;
      return DeleteEnregistrements(GetTableInterne().enregistrements);
    }
    public BRIDATOTableOrg_vers_transport(BRIDATOBddCnx bddcnx) : base(bddcnx) {}
    /// <summary>
    /// A call with only a connection binds to the public constructor; this one needs barchive
    /// passed explicitly.
    /// </summary>
    internal BRIDATOTableOrg_vers_transport(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) {}
    protected override System.Type getTypeEnregistrement() { return typeof(BRIDATOEnrOrg_vers_transport); }
  }
}
