/*
 * Reads, counts, deletes and saves Anciennete rows, and keeps the triple SAL_ID, ANC_TYPE, CTT_ID
 * unique across them. Reads run a select on this instance and return its records sorted by idId,
 * so each call replaces what was loaded before. Both save overrides check the triple before
 * handing over to the base class. They throw ViolationCleUniqueException on a clash within the
 * batch or with a stored row that has another ANC_ID. Lookups that feed a deletion or a single
 * save run on a second instance from GetTableInterne.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
  class BRIDATOTableAnciennete : BRIDATOTable<BRIDATOEnrAnciennete>
  {
    private const string ANC_ID = @"ANC_ID";
    private const string SAL_ID = @"SAL_ID";
    private const string ANC_TYPE = @"ANC_TYPE";
    private const string ANC_DATE = @"ANC_DATE";
    private const string ANC_R_MOIS_ANT_DEDUIRE = @"ANC_R_MOIS_ANT_DEDUIRE";
    private const string CTT_ID = @"CTT_ID";
    private const string ANC_R_NB_MOIS = @"ANC_R_NB_MOIS";

	  private BRIDATOTableAnciennete tableInterne;

	  public BRIDATOTableAnciennete(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }

	  internal BRIDATOTableAnciennete(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

	  override protected Type getTypeEnregistrement()
	  {
		  return typeof(BRIDATOEnrAnciennete);
	  }

	  [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
	  public new BRIDATOEnrAnciennete[] enregistrements
	  {
		  get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
	  }

	  [Obsolete("Utiliser la méthode RecupererParFiltre")]
	  public int SQLSelectEnregistrements(BRIDATOEnrAnciennete[] enrsFiltre, string psOrderBy = "", string psLimit = "")
	  {
		  return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
	  }

	  [Obsolete("Utiliser la méthode RecupererTous")]
	  public new void recupAll()
	  {
		  base.recupAll();
	  }

	  public BRIDATOEnrAnciennete[] RecupererTous()
	  {
		  recupAll();
		  return this.enregistrements;
	  }

	  public BRIDATOEnrAnciennete[] RecupererParFiltre(params BRIDATOEnrAnciennete[] enrsFiltre)
	  {
		  return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
	  }

	  public BRIDATOEnrAnciennete[] RecupererParFiltre(IEnumerable<BRIDATOEnrAnciennete> enrsFiltre, string psOrderBy, string psLimit = "")
	  {
		  if (enrsFiltre == null || !enrsFiltre.Any())
		  {
			  return new BRIDATOEnrAnciennete[0];
		  }

		  SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
		  return enregistrements ?? new BRIDATOEnrAnciennete[0];
	  }

	  public BRIDATOEnrAnciennete[] RecupererParCondition(string condition)
	  {
		  SQLSelectEnregistrements(condition);
		  return enregistrements;
	  }

	  public BRIDATOEnrAnciennete[] RecupererParListeCles(IEnumerable<int> cles)
	  {
		  // An empty list returns at once, because "".Substring(1) would throw below.
		  if (cles == null || !cles.Any())
		  {
			  return new BRIDATOEnrAnciennete[0];
		  }

		  string listeCles = "";
		  foreach (int cle in cles)
		  {
			  listeCles += "," + cle;
		  }

		  return RecupererParCondition("(" + getNomTable() + ".ANC_ID IN (" + listeCles.Substring(1) + "))");
	  }

	  public BRIDATOEnrAnciennete[] RecupererParSalaries(IEnumerable<int> cles)
	  {
		  if (cles == null || !cles.Any())
		  {
			  return new BRIDATOEnrAnciennete[0];
		  }

		  string listeCles = "";
		  foreach (int cle in cles)
		  {
			  listeCles += "," + cle;
		  }

		  // Uses the same comma-list construction as RecupererParListeCles, but matches on SAL_ID.
		  return RecupererParCondition("(" + getNomTable() + ".SAL_ID IN (" + listeCles.Substring(1) + "))");
	  }

	  public BRIDATOEnrAnciennete[] RecupererParSalarie(int cle)
	  {
		  return RecupererParSalaries(new[] { cle });
	  }

	  public BRIDATOEnrAnciennete RecupererParCleUnique(int _idSal, string _sType, int _idCtt)
	  {
		  // Each key field is given a placeholder before its wanted value, so the wanted value is
		  // always assigned over a different one unless it equals the placeholder. This is the
		  // same two-step assignment as in the affiliation filters.
		  BRIDATOEnrAnciennete filtre = new BRIDATOEnrAnciennete { idSal = int.MinValue, sType = "VALEUR_TMP_FICHIER_TT", idCtt = int.MinValue};
		  filtre.idSal = _idSal; filtre.sType = _sType; filtre.idCtt = _idCtt;
		  // Results come back sorted by idId, so if several rows match, the one with the lowest
		  // idId is returned; the result is null when none match.
		  return RecupererParFiltre(filtre).FirstOrDefault();
	  }

	  public BRIDATOEnrAnciennete[] RecupererParListeCleUnique(IEnumerable<(int _idSal, string _sType, int _idCtt)> liste)
	  {
		  // Builds one filter record per triple; an empty sequence reaches RecupererParFiltre with
		  // no filter and yields an empty array.
		  List<BRIDATOEnrAnciennete> lstFiltre = new List<BRIDATOEnrAnciennete>(liste.Count());
		  foreach ((int _idSal, string _sType, int _idCtt) in liste)
		  {
			  BRIDATOEnrAnciennete filtre = new BRIDATOEnrAnciennete { idSal = int.MinValue, sType = "VALEUR_TMP_FICHIER_TT", idCtt = int.MinValue };
			  filtre.idSal = _idSal; filtre.sType = _sType; filtre.idCtt = _idCtt;
			  lstFiltre.Add(filtre);
		  }
		  return RecupererParFiltre(lstFiltre.ToArray());
	  }

	  public bool DeleteEnregistrementsParSalaries(IEnumerable<int> cles)
	  {
		  if (cles == null || !cles.Any())
		  {
			  return true;
		  }

		  List<BRIDATOEnrAnciennete> filtres = new List<BRIDATOEnrAnciennete>(cles.Count());
		  foreach (int cle in cles)
		  {
			  // Assigns a placeholder and then the real key, as in RecupererParCleUnique; the
			  // lookup on the inner table leaves this instance's loaded rows untouched.
			  BRIDATOEnrAnciennete filtre = new BRIDATOEnrAnciennete { idSal = int.MinValue };
			  filtre.idSal = cle;
			  filtres.Add(filtre);
		  }

		  var enrs = GetTableInterne().RecupererParFiltre(filtres.ToArray());
		  if (enrs.Length == 0)
		  {
			  return true;
		  }

		  return this.DeleteEnregistrements(enrs);
	  }

	  public bool DeleteEnregistrementsParSalarie(int cle)
	  {
		  return DeleteEnregistrementsParSalaries(new[] { cle });
	  }

	  private BRIDATOTableAnciennete GetTableInterne()
	  {
		  if (tableInterne == null || tableInterne.cnx != cnx)
		  {
			  // The inner table is recreated when it is missing or the connection has changed, and
			  // it always has archive set to false.
			  tableInterne = new BRIDATOTableAnciennete(cnx);
		  }

		  return tableInterne;
	  }

	  public override bool DeleteEnregistrement(BRIDATOEnrAnciennete enregistrement)
	  {
		  if (enregistrement == null)
		  {
			  return true;
		  }

		  return this.DeleteEnregistrements(new[] { enregistrement });
	  }

	  public override bool DeleteEnregistrement(object clePrimaire)
	  {
		  // A missing row returns true; otherwise the record goes through the array delete path.
		  var enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
		  if (enregistrement == null)
		  {
			  return true;
		  }

		  return DeleteEnregistrement(enregistrement);
	  }

	  public override bool DeleteEnregistrements(BRIDATOEnrAnciennete[] enrs)
	  {
		  // Null or empty input returns true without reaching the base class.
		  if (enrs == null || !enrs.Any())
		  {
			  return true;
		  }
		  return base.DeleteEnregistrements(enrs);
	  }

	  public override bool DeleteEnregistrements(string condition)
	  {
		  // Loads the matching rows on this instance and then deletes them as records.
		  var enrs = RecupererParCondition(condition);
		  if (!enrs.Any())
		  {
			  return true;
		  }
		  return DeleteEnregistrements(enrs);
	  }

	  public int Compter(IEnumerable<BRIDATOEnrAnciennete> enrsFiltre = null)
	  {
		  string condition = "";

		  if (enrsFiltre != null)
		  {
			  foreach (BRIDATOEnrAnciennete enrFiltre in enrsFiltre)
			  {
				  // Each filter becomes a condition in parentheses, and the conditions are joined
				  // with OR; a null sequence counts every row the base condition allows.
				  condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enrFiltre) + ")", "OR");
			  }
		  }

		  return SQLCompte(condition);
	  }

	  public int MaxClePrimaire()
	  {
		  // Drops any fractional part of the maximum ANC_ID before the int cast.
		  return (int)Math.Truncate(SQLMaximum(ANC_ID, ""));
	  }

	  public override BRIDATOEnrAnciennete[] SauvegardeEnregistrements(BRIDATOEnrAnciennete[] enregistrements)
	  {
		  // Null entries are dropped first; if nothing remains, an empty array is returned and
		  // nothing is checked or saved.
		  enregistrements = enregistrements.Where(o => o != null).ToArray();
		  if (!enregistrements.Any())
		  {
			  return new BRIDATOEnrAnciennete[0];
		  }

		  // Finds the first group in this batch whose records share the same triple. For example,
		  // two records with idSal 12, sType "A" and idCtt 5 both give the key "12;A;5", and the
		  // save stops with an exception.
		  var grpDoubles = enregistrements.GroupBy(o => o.idSal.ToString() + ";" + o.sType + ";" + o.idCtt.ToString()).FirstOrDefault(g => g.Count() > 1);
		  if (grpDoubles != null)
		  {
			  throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Anciennete\" identiques ({0} / {1} / {2})", grpDoubles.First().idSal, grpDoubles.First().sType, grpDoubles.First().idCtt);
		  }

		  string liste = "";
		  foreach (BRIDATOEnrAnciennete enregistrement in enregistrements)
		  {
			  // Adds one OR branch per record: a stored row with the same triple but another
			  // ANC_ID is a clash, so a record re-saved under its own idId does not clash with
			  // itself. sType is passed through outilSQL.Quote.
			  liste = outilSQL.ajouteCondition(liste, $"(({getNomTable()}.{SAL_ID} = {enregistrement.idSal}) AND ({getNomTable()}.{ANC_TYPE} = {outilSQL.Quote(enregistrement.sType)}) AND ({getNomTable()}.{CTT_ID} = {enregistrement.idCtt}) AND ({getNomTable()}.{ANC_ID}<>{enregistrement.idId}))", "OR");
		  }

		  // This select runs on this instance, so its loaded rows are replaced by the clashing
		  // ones.
		  var enrsDouble = RecupererParCondition(liste);
		  if (enrsDouble.Any())
		  {
			  string erreur = "";
			  foreach (var enrDble in enrsDouble)
			  {
				  // Every clashing triple is listed in the message, e.g. "(12 / A / 5) ".
				  erreur += $"({enrDble.idSal} / {enrDble.sType} / {enrDble.idCtt}) ";
			  }
			  throw new ViolationCleUniqueException("\"Anciennete\" déjà existants : " + erreur);
		  }
		  return base.SauvegardeEnregistrements(enregistrements);
	  }

	  public override BRIDATOEnrAnciennete SauvegardeEnregistrement(BRIDATOEnrAnciennete enregistrement)
	  {
		  // The check uses the inner table so this instance's loaded rows are kept; a row found
		  // with the same triple and a different idId blocks the save.
		  var enrUnique = GetTableInterne().RecupererParCleUnique(enregistrement.idSal, enregistrement.sType, enregistrement.idCtt);
		  if (enrUnique != null && (enrUnique.idId != enregistrement.idId))
		  {
			  throw new ViolationCleUniqueException("\"Anciennete\" déjà existant ({0} / {1} / {2})", enregistrement.idSal, enregistrement.sType, enregistrement.idCtt);
		  }
		  return base.SauvegardeEnregistrement(enregistrement);
	  }
  }
}
