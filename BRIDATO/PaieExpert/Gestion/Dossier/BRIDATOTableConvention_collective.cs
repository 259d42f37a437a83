/*
 * Reads, counts and deletes rows of the CONVENTION_COLLECTIVE table through the BRIDATOTable base
 * class, and maps each row to a BRIDATOEnrConvention_collective. Each Recuperer method first runs
 * a base query, then returns the enregistrements property, which copies the loaded records sorted
 * by idId. Deletions by establishment find the matching rows through a second instance on the same
 * connection, then delete them through this instance's DeleteEnregistrements, which returns true
 * without a query when there is nothing to delete. The default-convention lookup loads the
 * conventions of all requested establishments in one query and picks one per establishment in
 * memory.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
		internal class BRIDATOTableConvention_collective : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrConvention_collective>
		{
				/// <summary>
				/// Column names of the table, matching those given in the column attributes of
				/// BRIDATOEnrConvention_collective.
				/// </summary>
				private const string CC_ID = "CC_ID";
				private const string CC_CODE = "CC_CODE";
				private const string PC_CODE = "PC_CODE";
				private const string CC_B_ADHERENT = "CC_B_ADHERENT";
				private const string CC_B_DEFAUT = "CC_B_DEFAUT";
				private const string ETAB_ID = "ETAB_ID";
    
				/// <summary>
				/// Helper instance on the same connection, built on demand by GetTableInterne, so
				/// lookups made before a delete load their records there rather than into this
				/// instance.
				/// </summary>
				private BRIDATOTableConvention_collective tableInterne = null;
				/// <summary>
				/// Passes false as the archive flag; a call with only a connection binds here and
				/// not to the internal constructor, because C# prefers the overload that needs no
				/// default argument.
				/// </summary>
				public BRIDATOTableConvention_collective(BRIDATO.SQL.BRIDATOBddCnx bddcnx) : base(bddcnx, false) {}
				
				internal BRIDATOTableConvention_collective(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) {}
				protected override System.Type getTypeEnregistrement()
				{
						return typeof(BRIDATOEnrConvention_collective);
				}
    
				/// <summary>Liste des enregistrements actuellement en cache</summary>
				/// <returns>Un tableau contenant les enregistrements du cache</returns>
				/// <remarks>ne doit être utilisé qu'à des fins de debogage</remarks> 
				[System.Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
				public new BRIDATOEnrConvention_collective[] enregistrements
				{
						// Hides the base property and builds a new array sorted by idId on each
						// read, so callers get a stable order and changing the returned array
						// leaves the base collection as it is.
						get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
				}

				/// <summary>
				/// Rempli la collection d'enregistrement en fonction des filtres donnés en paramètres
				/// </summary>
				/// <param name="enrsFiltre">Liste des enregistrements sur lesquels le filtrage se base</param>
				/// <param name="psOrderBy">Spécifie le champ permettant au résultat d'être ordonné</param>
				/// <param name="psLimit">Spécifie les n premiers résultats à sélectionner</param>
				/// <returns>Le nombre d'enregistrements correspondant au filtre</returns>
				[System.Obsolete("Utiliser la méthode RecupererParFiltre")]
				public new int SQLSelectEnregistrements(BRIDATOEnrConvention_collective[] enrsFiltre, string psOrderBy = "", string psLimit = "")
				{
					return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
				}

				/// <summary>Récupère tous les enregistrements</summary>
				[System.Obsolete("Utiliser la méthode RecupererTous")]
				public void recupAll()
				{
					base.recupAll();
				}

				/// <summary>
				/// Récupèrer tous les enregistrements
				/// </summary>
				/// <returns>Les enregistrements de la table en cache</returns>
				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrConvention_collective[] RecupererTous()
				{
					// Loads every row with the base method, then returns the loaded records sorted
					// by idId.
					base.recupAll();
					return enregistrements;
				}

				/// <summary>
				/// Charger les enregistrements correspondants à un filtre
				/// </summary>
				/// <param name="enrsFiltre">Filtre à appliquer</param>
				/// <returns>Les enregistrements correspondants au filtre</returns>
				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrConvention_collective[] RecupererParFiltre(params BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrConvention_collective[] enrsFiltre)
				{
					// Forwards with no ORDER BY and no limit; called with no arguments, it returns
					// an empty array without running a query.
					return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
				}

				/// <summary>
				/// Charger les enregistrements correspondants à un filtre
				/// </summary>
				/// <param name="enrsFiltre">Filtre à appliquer</param>
				/// <param name="psOrderBy">clause ORDER BY de la requete</param>
				/// <param name="psLimit">limite le nombre de résultat de la requete: nombre de lignes</param>
				/// <returns>Les enregistrements correspondants au filtre</returns>
				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrConvention_collective[] RecupererParFiltre(IEnumerable<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrConvention_collective> enrsFiltre, string psOrderBy, string psLimit = "")
				{
					// A null or empty filter returns an empty array before any query is run.
					if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrConvention_collective[0];
					// ToArray copies the filter sequence because the base method takes an array.
					base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
					return enregistrements?? new BRIDATOEnrConvention_collective[0];
				}

				/// <summary>
				/// Charger les enregistrements correspondants à la condition donnée
				/// </summary>
				/// <param name="condition">Condition sur la requête</param>
				/// <returns>Les enregistrements correspondants à la condition</returns>
				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrConvention_collective[] RecupererParCondition(string condition)
				{
					// The condition text goes to the base select as given; the records are then
					// read back through the sorted enregistrements property.
					base.SQLSelectEnregistrements(condition);
					return enregistrements;
				}

				/// <summary>
				/// Charger les enregistrements correspondants aux cles primaires
				/// </summary>
				/// <param name="cles">Les cles primaires des enregistrements à charger</param>
				/// <returns>Les enregistrements correspondants à la condition</returns>
				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrConvention_collective[] RecupererParListeCles(IEnumerable<int> cles)
				{
					// This check is required: with no keys the loop leaves condition empty, and
					// Substring(1) on an empty string throws ArgumentOutOfRangeException.
					if (cles == null || !cles.Any()) return new BRIDATOEnrConvention_collective[0];
					string condition = "";
					foreach (int cle in cles)
					{
						condition += "," + cle.ToString();
					}
					// Example: keys 3, 7 and 12 build ",3,7,12"; Substring(1) drops the leading
					// comma, giving "(T.CC_ID IN (3,7,12))" where T is the name returned by
					// getNomTable.
					return RecupererParCondition("(" + getNomTable() + ".CC_ID IN (" + condition.Substring(1) + "))");
				}

				/// <summary>
				/// Builds the same comma list as RecupererParListeCles but on ETAB_ID, returning
				/// every convention of the given establishments.
				/// </summary>
				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrConvention_collective[] RecupererParEtablissements(IEnumerable<int> cles)
				{
					if (cles == null || !cles.Any()) return new BRIDATOEnrConvention_collective[0];
					string condition = "";
					foreach (int cle in cles)
					{
						condition += "," + cle.ToString();
					}
					return RecupererParCondition("(" + getNomTable() + ".ETAB_ID IN (" + condition.Substring(1) + "))");
				}

				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrConvention_collective[] RecupererParEtablissement(int cle)
				{
					return RecupererParEtablissements(new [] { cle });
				}
				public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
				{
					// No establishments means nothing to delete, which counts as success.
					if (cles == null || !cles.Any()) return true;
					List<BRIDATOEnrConvention_collective> enrsFiltre = new List<BRIDATOEnrConvention_collective>(cles.Count());
					foreach (int cle in cles)
					{
						// Each filter record carries one establishment id; all of them go together
						// as one filter to select the matching rows.
						BRIDATOEnrConvention_collective enrFiltre = new BRIDATOEnrConvention_collective { idEtab = int.MinValue };
						enrFiltre.idEtab = cle;
						enrsFiltre.Add(enrFiltre);
					}
					// The lookup runs on the helper instance, so its result is loaded there; the
					// delete itself goes through this instance's override.
					BRIDATOEnrConvention_collective[] enrs = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
					if (enrs.Length == 0) return true;
					return DeleteEnregistrements(enrs);
				}

				public bool DeleteEnregistrementsParEtablissement(int cle)
				{
					return DeleteEnregistrementsParEtablissements(new [] { cle });
				}

				private BRIDATOTableConvention_collective GetTableInterne()
				{
					// A new helper is built when none exists yet or when this instance's
					// connection reference has changed, so the helper always queries on the
					// current connection.
					if (tableInterne == null || tableInterne.cnx != this.cnx)
					{
						tableInterne = new BRIDATOTableConvention_collective(cnx);
					}
					return tableInterne;
				}

				public override bool DeleteEnregistrement(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrConvention_collective enregistrement)
				{
					// A null record counts as deleted; otherwise it is wrapped in a one-element
					// array for the array override.
					if (enregistrement == null) return true;
					return DeleteEnregistrements(new[] { enregistrement });
				}

				public override bool DeleteEnregistrement(object clePrimaire)
				{
					// The key is resolved through the helper; a key with no row returns true
					// without deleting anything.
					BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrConvention_collective enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
					if (enregistrement == null) return true;
					return DeleteEnregistrement(enregistrement);
				}

				public override bool DeleteEnregistrements(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrConvention_collective[] enrs)
				{
					// Null or empty input returns true without calling the base delete.
					if (enrs == null || !enrs.Any()) return true;
					return base.DeleteEnregistrements(enrs);
				}

				public override bool DeleteEnregistrements(string condition)
				{
					// Unlike the deletes by establishment, this selection runs on this instance
					// itself, so the matching records are loaded here before being deleted.
					BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrConvention_collective[] enrs = RecupererParCondition(condition);
					if (!enrs.Any()) return true;
					return DeleteEnregistrements(enrs);
				}

				/// <summary>
				/// connait le nombre total d'enregistrements
				/// </summary>
				/// <param name="enrsFiltre">liste des enregistrements de filtrage, si nul alors le filtrage ne sera pas pris en compte</param>
				/// <returns>le nombre total d'enregistrements (avec filtrage)</returns>
				public int Compter(IEnumerable<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrConvention_collective> enrsFiltre = null)
				{
					// Each filter record becomes one parenthesised condition joined to the others
					// with OR, so a row is counted if it matches any filter; a null or empty
					// sequence leaves the condition empty.
					string conditionFiltre = "";
					if (enrsFiltre != null)
					{
						foreach (BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrConvention_collective enrFiltre in enrsFiltre)
						{
							conditionFiltre = outilSQL.ajouteCondition(conditionFiltre, "(" + cnx.construitConditionFiltre(shema, enrFiltre) + ")", "OR");
						}
					}
					return SQLCompte(conditionFiltre);
				}

				public int MaxClePrimaire()
				{
					// The maximum is truncated as a decimal, then cast to int; the cast throws
					// OverflowException if the value lies outside the int range.
					return (int)decimal.Truncate(SQLMaximum(CC_ID));
				}

				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrConvention_collective RecupererConventionCollectiveParDefaut(int idEtab)
				{
					// Returns null when the establishment has no convention, or several with none
					// marked default.
					return RecupererConvsColParDefautSelonIdsEtabs(new [] { idEtab }).FirstOrDefault();
				}

				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrConvention_collective[] RecupererConvsColParDefautSelonIdsEtabs(IEnumerable<int> idsEtabs)
				{
					// Count() walks the sequence once; it is walked again for the query and for
					// the loop below.
					if (idsEtabs == null || idsEtabs.Count() == 0) return new BRIDATOEnrConvention_collective[0];
					// All conventions of every requested establishment are loaded in one query,
					// then split per establishment in memory.
					BRIDATOEnrConvention_collective[] enrs = RecupererParEtablissements(idsEtabs);
					List<BRIDATOEnrConvention_collective> conventionsParDefaut = new List<BRIDATOEnrConvention_collective>();
					// Results follow the order of idsEtabs, and an id listed twice adds its
					// convention twice.
					foreach (int idEtab in idsEtabs)
					{
						List<BRIDATOEnrConvention_collective> conventionsEtab = enrs.Where(enr => enr.idEtab == idEtab).ToList();
						// Choice per establishment: the first record with bDefaut set; failing
						// that, the only record if exactly one exists; otherwise none. Example:
						// two conventions with neither marked default add nothing, while a single
						// non-default convention is added.
						BRIDATOEnrConvention_collective conventionDefaut = conventionsEtab.FirstOrDefault(enr => enr.bDefaut);
						if (conventionDefaut == null && conventionsEtab.Count == 1) conventionDefaut = conventionsEtab.FirstOrDefault();
						if (conventionDefaut != null) conventionsParDefaut.Add(conventionDefaut);
					}
					return conventionsParDefaut.ToArray();
				}
		}

		/// <summary>
		/// Binds the record class to the CONVENTION_COLLECTIVE table.
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributTableBdd("CONVENTION_COLLECTIVE", false, false)]
		public class BRIDATOEnrConvention_collective : BRIDATO.SQL.BRIDATOEnr
		{
		
				/// <summary>
				/// CC_ID column; the idId property reads and writes this field.
				/// </summary>
				[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CC_ID", true, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE, true, false, 1, 0)]
				private int private_idId = 0;
			
				/// <summary>
				/// The 4 here matches the length that the sCode setter cuts values to.
				/// </summary>
				[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CC_CODE", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE, true, false, 1, 4)]
				private string private_sCode = "";
			
				/// <summary>
				/// The 20 here matches the length that the sPcCode setter cuts values to.
				/// </summary>
				[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("PC_CODE", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE, true, false, 1, 20)]
				private string private_sPcCode = "";
			
				[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CC_B_ADHERENT", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE, true, false, 1, 0)]
				private bool private_bAdherent = false;
			
				[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CC_B_DEFAUT", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE, true, false, 1, 0)]
				private bool private_bDefaut = false;
			
				[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_ID", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE, true, false, 1, 0)]
				private int private_idEtab = 0;
			

				public BRIDATOEnrConvention_collective() : base()
				{
				
                }
				/// <summary>
				/// Links the record type back to the table class that loads it.
				/// </summary>
				public override System.Type getTypeBRIDATOTable()
				{
						return typeof(BRIDATOTableConvention_collective);
				}
				public override string ToString()
				{
						// The text form is the id alone.
						return this.private_idId.ToString();
				}
    
				public int idId
				{ 
						get { return this.private_idId; } 
						set 
						{
								// A change is recorded only when the value differs, so assigning
								// the current value leaves the modification history untouched; the
								// history gets the private field's name.
								if (value != this.private_idId)
								{
										this.private_idId = value;
										this.AjouteHistoriqueModification("private_idId");
								}
						}
				}

				public string sCode
				{ 
						get { return this.private_sCode; } 
						set 
						{
								// Null becomes an empty string, so the field never holds null.
								if (string.IsNullOrEmpty(value)) value = "";
								if (value != this.private_sCode)
								{
										// Longer values are cut to 4 characters: "ABCDEF" is
										// stored as "ABCD".
										if (!string.IsNullOrEmpty(value) && value.Length > 4) value = value.Substring(0, 4);
										this.private_sCode = value;
										this.AjouteHistoriqueModification("private_sCode");
								}
						}
				}

				public string sPcCode
				{ 
						get { return this.private_sPcCode; } 
						set 
						{
								if (string.IsNullOrEmpty(value)) value = "";
								if (value != this.private_sPcCode)
								{
										// Longer values are cut to 20 characters before being
										// stored.
										if (!string.IsNullOrEmpty(value) && value.Length > 20) value = value.Substring(0, 20);
										this.private_sPcCode = value;
										this.AjouteHistoriqueModification("private_sPcCode");
								}
						}
				}

				public bool bAdherent
				{ 
						get { return this.private_bAdherent; } 
						set 
						{
								if (value != this.private_bAdherent)
								{
										this.private_bAdherent = value;
										this.AjouteHistoriqueModification("private_bAdherent");
								}
						}
				}

				/// <summary>
				/// Read by RecupererConvsColParDefautSelonIdsEtabs to choose the default convention
				/// of an establishment.
				/// </summary>
				public bool bDefaut
				{ 
						get { return this.private_bDefaut; } 
						set 
						{
								if (value != this.private_bDefaut)
								{
										this.private_bDefaut = value;
										this.AjouteHistoriqueModification("private_bDefaut");
								}
						}
				}

				/// <summary>
				/// Set on filter records by DeleteEnregistrementsParEtablissements to select rows
				/// by establishment.
				/// </summary>
				public int idEtab
				{ 
						get { return this.private_idEtab; } 
						set 
						{
								if (value != this.private_idEtab)
								{
										this.private_idEtab = value;
										this.AjouteHistoriqueModification("private_idEtab");
								}
						}
				}
		}
}
