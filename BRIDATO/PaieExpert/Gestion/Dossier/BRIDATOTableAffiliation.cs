/*
 * Reads, counts and deletes rows of the affiliation table, each linking a contract (CTT_ID) to an
 * adhesion (ADH_ID). Every read runs a select on this instance and then returns its loaded records
 * sorted by idId, so each call replaces what the previous one loaded. Deletion by contract or
 * adhesion first looks up the matching rows on a second instance from GetTableInterne. It then
 * passes them to DeleteEnregistrements, which counts null or empty input as success and skips the
 * base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
  class BRIDATOTableAffiliation : BRIDATOTable<BRIDATOEnrAffiliation>
  {
    private const string AFF_ID = @"AFF_ID";
    private const string CTT_ID = @"CTT_ID";
    private const string ADH_ID = @"ADH_ID";

	  /// <summary>
	  /// A second instance used only for lookups that feed deletions, so those lookups do not
	  /// replace the records loaded on this one.
	  /// </summary>
	  private BRIDATOTableAffiliation tableInterne;

	  public BRIDATOTableAffiliation(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }

	  internal BRIDATOTableAffiliation(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

	  override protected Type getTypeEnregistrement()
	  {
		  return typeof(BRIDATOEnrAffiliation);
	  }

	  [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
	  public new BRIDATOEnrAffiliation[] enregistrements
	  {
		  // Hides the base list so that callers get a stable order by primary key; every Recuperer
		  // method returns through this property.
		  get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
	  }

	  [Obsolete("Utiliser la méthode RecupererParFiltre")]
	  public int SQLSelectEnregistrements(BRIDATOEnrAffiliation[] enrsFiltre, string psOrderBy = "", string psLimit = "")
	  {
		  return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
	  }

	  [Obsolete("Utiliser la méthode RecupererTous")]
	  public new void recupAll()
	  {
		  base.recupAll();
	  }

	  public BRIDATOEnrAffiliation[] RecupererTous()
	  {
		  recupAll();
		  return this.enregistrements;
	  }

	  public BRIDATOEnrAffiliation[] RecupererParFiltre(params BRIDATOEnrAffiliation[] enrsFiltre)
	  {
		  return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
	  }

	  public BRIDATOEnrAffiliation[] RecupererParFiltre(IEnumerable<BRIDATOEnrAffiliation> enrsFiltre, string psOrderBy, string psLimit = "")
	  {
		  // No filter means no query: an empty array is returned at once.
		  if (enrsFiltre == null || !enrsFiltre.Any())
		  {
			  return new BRIDATOEnrAffiliation[0];
		  }

		  SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
		  return enregistrements ?? new BRIDATOEnrAffiliation[0];
	  }

	  public BRIDATOEnrAffiliation[] RecupererParCondition(string condition)
	  {
		  SQLSelectEnregistrements(condition);
		  return enregistrements;
	  }

	  public BRIDATOEnrAffiliation[] RecupererParListeCles(IEnumerable<int> cles)
	  {
		  // An empty list must stop here, because the key string below would stay "" and
		  // "".Substring(1) would throw.
		  if (cles == null || !cles.Any())
		  {
			  return new BRIDATOEnrAffiliation[0];
		  }

		  string listeCles = "";
		  foreach (int cle in cles)
		  {
			  // For keys {3, 7} this builds ",3,7"; Substring(1) then drops the leading comma,
			  // giving the IN list "3,7".
			  listeCles += "," + cle;
		  }

		  return RecupererParCondition("(" + getNomTable() + ".AFF_ID IN (" + listeCles.Substring(1) + "))");
	  }

	  public BRIDATOEnrAffiliation[] RecupererParAdhesions(IEnumerable<int> cles)
	  {
		  if (cles == null || !cles.Any())
		  {
			  return new BRIDATOEnrAffiliation[0];
		  }

		  string listeCles = "";
		  foreach (int cle in cles)
		  {
			  listeCles += "," + cle;
		  }

		  // Uses the same key-list construction as RecupererParListeCles, but matches on ADH_ID
		  // instead of the primary key.
		  return RecupererParCondition("(" + getNomTable() + ".ADH_ID IN (" + listeCles.Substring(1) + "))");
	  }

	  public BRIDATOEnrAffiliation[] RecupererParAdhesion(int cle)
	  {
		  return RecupererParAdhesions(new[] { cle });
	  }

	  public BRIDATOEnrAffiliation[] RecupererParContrats(IEnumerable<int> cles)
	  {
		  if (cles == null || !cles.Any())
		  {
			  return new BRIDATOEnrAffiliation[0];
		  }

		  string listeCles = "";
		  foreach (int cle in cles)
		  {
			  listeCles += "," + cle;
		  }

		  return RecupererParCondition("(" + getNomTable() + ".CTT_ID IN (" + listeCles.Substring(1) + "))");
	  }

	  public BRIDATOEnrAffiliation[] RecupererParContrat(int cle)
	  {
		  return RecupererParContrats(new[] { cle });
	  }

	  public bool DeleteEnregistrementsParAdhesions(IEnumerable<int> cles)
	  {
		  if (cles == null || !cles.Any())
		  {
			  return true;
		  }

		  List<BRIDATOEnrAffiliation> filtres = new List<BRIDATOEnrAffiliation>(cles.Count());
		  foreach (int cle in cles)
		  {
			  // Setting int.MinValue first makes the next assignment a real change even when cle
			  // is 0, the field's default. The setter therefore calls AjouteHistoriqueModification
			  // for idAdh for every key except int.MinValue.
			  BRIDATOEnrAffiliation filtre = new BRIDATOEnrAffiliation { idAdh = int.MinValue };
			  filtre.idAdh = cle;
			  filtres.Add(filtre);
		  }

		  // Builds one filter record per key; the lookup runs on the inner table, so it does not
		  // replace this instance's loaded records.
		  var enrs = GetTableInterne().RecupererParFiltre(filtres.ToArray());
		  if (enrs.Length == 0)
		  {
			  return true;
		  }

		  return this.DeleteEnregistrements(enrs);
	  }

	  public bool DeleteEnregistrementsParAdhesion(int cle)
	  {
		  return DeleteEnregistrementsParAdhesions(new[] { cle });
	  }

	  public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
	  {
		  if (cles == null || !cles.Any())
		  {
			  return true;
		  }

		  List<BRIDATOEnrAffiliation> filtres = new List<BRIDATOEnrAffiliation>(cles.Count());
		  foreach (int cle in cles)
		  {
			  BRIDATOEnrAffiliation filtre = new BRIDATOEnrAffiliation { idCtt = int.MinValue };
			  filtre.idCtt = cle;
			  filtres.Add(filtre);
		  }

		  var enrs = GetTableInterne().RecupererParFiltre(filtres.ToArray());
		  if (enrs.Length == 0)
		  {
			  return true;
		  }

		  return this.DeleteEnregistrements(enrs);
	  }

	  public bool DeleteEnregistrementsParContrat(int cle)
	  {
		  return DeleteEnregistrementsParContrats(new[] { cle });
	  }

	  private BRIDATOTableAffiliation GetTableInterne()
	  {
		  // The inner table is rebuilt when it is missing or when this table now uses another
		  // connection. It is built through the public constructor, so its archive flag is always
		  // false.
		  if (tableInterne == null || tableInterne.cnx != cnx)
		  {
			  tableInterne = new BRIDATOTableAffiliation(cnx);
		  }

		  return tableInterne;
	  }

	  public override bool DeleteEnregistrement(BRIDATOEnrAffiliation enregistrement)
	  {
		  if (enregistrement == null)
		  {
			  return true;
		  }

		  return this.DeleteEnregistrements(new[] { enregistrement });
	  }

	  public override bool DeleteEnregistrement(object clePrimaire)
	  {
		  // A key that matches no row returns true, since there is nothing to delete.
		  var enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
		  if (enregistrement == null)
		  {
			  return true;
		  }

		  return DeleteEnregistrement(enregistrement);
	  }

	  public override bool DeleteEnregistrements(BRIDATOEnrAffiliation[] enrs)
	  {
		  // Every delete overload ends here; null or empty input returns true without calling the
		  // base class.
		  if (enrs == null || !enrs.Any())
		  {
			  return true;
		  }
		  return base.DeleteEnregistrements(enrs);
	  }

	  public override bool DeleteEnregistrements(string condition)
	  {
		  // Matching rows are loaded on this instance first and then deleted as records, through
		  // the same array path as the other overloads.
		  var enrs = RecupererParCondition(condition);
		  if (!enrs.Any())
		  {
			  return true;
		  }
		  return DeleteEnregistrements(enrs);
	  }

	  public int Compter(IEnumerable<BRIDATOEnrAffiliation> enrsFiltre = null)
	  {
		  string condition = "";

		  if (enrsFiltre != null)
		  {
			  foreach (BRIDATOEnrAffiliation enrFiltre in enrsFiltre)
			  {
				  // The connection turns each filter record into a condition, and the pieces are
				  // joined with OR. A null or empty sequence leaves the condition as "" for
				  // SQLCompte.
				  condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enrFiltre) + ")", "OR");
			  }
		  }

		  return SQLCompte(condition);
	  }

	  public int MaxClePrimaire()
	  {
		  // Any fractional part of the maximum is dropped before the cast to int.
		  return (int)Math.Truncate(SQLMaximum(AFF_ID, ""));
	  }
  }
}
