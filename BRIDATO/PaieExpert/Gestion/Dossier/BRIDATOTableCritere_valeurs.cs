/*
 * Reads, counts, deletes and saves rows of the CRITERE_VALEURS table, each mapped to a
 * BRIDATOEnrCritere_valeurs that holds a criterion id and three text values of up to 20
 * characters. Selections run a base query and return the loaded records as a new array sorted by
 * idId. Deletion by criterion first finds the matching rows through a helper instance on the same
 * connection, then passes them to this instance's delete, which treats an empty set as success.
 * Saving first adjusts each record: its database flag follows whether idId is non-zero, and dots
 * in both bounds become commas.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
		internal class BRIDATOTableCritere_valeurs : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrCritere_valeurs>
		{
				/// <summary>
				/// Column names of the table, matching those in the column attributes of
				/// BRIDATOEnrCritere_valeurs.
				/// </summary>
				private const string CV_ID = "CV_ID";
				private const string CRI_ID = "CRI_ID";
				private const string CV_BORNE_DEB = "CV_BORNE_DEB";
				private const string CV_BORNE_FIN = "CV_BORNE_FIN";
				private const string CV_VALEUR = "CV_VALEUR";
    
				/// <summary>
				/// Helper instance built by GetTableInterne; lookups for deletes and single-key
				/// reads load their records into it, not into this instance.
				/// </summary>
				private BRIDATOTableCritere_valeurs tableInterne = null;
				/// <summary>
				/// Uses false as the archive flag; a call with only a connection binds to this
				/// constructor, since C# prefers the overload without default arguments.
				/// </summary>
				public BRIDATOTableCritere_valeurs(BRIDATO.SQL.BRIDATOBddCnx bddcnx) : base(bddcnx, false) {}
				
				internal BRIDATOTableCritere_valeurs(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) {}
				protected override System.Type getTypeEnregistrement()
				{
						return typeof(BRIDATOEnrCritere_valeurs);
				}
    
				/// <summary>Liste des enregistrements actuellement en cache</summary>
				/// <returns>Un tableau contenant les enregistrements du cache</returns>
				/// <remarks>ne doit être utilisé qu'à des fins de debogage</remarks> 
				[System.Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
				public new BRIDATOEnrCritere_valeurs[] enregistrements
				{
						// Returns a new array sorted by idId on each read, so the order is stable
						// and changes to the array leave the base collection alone.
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
				public new int SQLSelectEnregistrements(BRIDATOEnrCritere_valeurs[] enrsFiltre, string psOrderBy = "", string psLimit = "")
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
				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCritere_valeurs[] RecupererTous()
				{
					// Loads every row, then returns the loaded records sorted by idId.
					base.recupAll();
					return enregistrements;
				}

				/// <summary>
				/// Charger les enregistrements correspondants à un filtre
				/// </summary>
				/// <param name="enrsFiltre">Filtre à appliquer</param>
				/// <returns>Les enregistrements correspondants au filtre</returns>
				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCritere_valeurs[] RecupererParFiltre(params BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCritere_valeurs[] enrsFiltre)
				{
					// Forwards with an empty ORDER BY and an empty limit; with no arguments, no
					// query is run.
					return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
				}

				/// <summary>
				/// Charger les enregistrements correspondants à un filtre
				/// </summary>
				/// <param name="enrsFiltre">Filtre à appliquer</param>
				/// <param name="psOrderBy">clause ORDER BY de la requete</param>
				/// <param name="psLimit">limite le nombre de résultat de la requete: nombre de lignes</param>
				/// <returns>Les enregistrements correspondants au filtre</returns>
				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCritere_valeurs[] RecupererParFiltre(IEnumerable<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCritere_valeurs> enrsFiltre, string psOrderBy, string psLimit = "")
				{
					// A null or empty filter gives an empty array without touching the database.
					if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrCritere_valeurs[0];
					base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
					return enregistrements?? new BRIDATOEnrCritere_valeurs[0];
				}

				/// <summary>
				/// Charger les enregistrements correspondants à la condition donnée
				/// </summary>
				/// <param name="condition">Condition sur la requête</param>
				/// <returns>Les enregistrements correspondants à la condition</returns>
				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCritere_valeurs[] RecupererParCondition(string condition)
				{
					// The condition text is passed through as written; the records are then read
					// back in idId order.
					base.SQLSelectEnregistrements(condition);
					return enregistrements;
				}

				/// <summary>
				/// Charger les enregistrements correspondants aux cles primaires
				/// </summary>
				/// <param name="cles">Les cles primaires des enregistrements à charger</param>
				/// <returns>Les enregistrements correspondants à la condition</returns>
				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCritere_valeurs[] RecupererParListeCles(IEnumerable<int> cles)
				{
					// Without this check an empty key list would leave condition empty, and
					// Substring(1) would throw ArgumentOutOfRangeException.
					if (cles == null || !cles.Any()) return new BRIDATOEnrCritere_valeurs[0];
					string condition = "";
					foreach (int cle in cles)
					{
						condition += "," + cle.ToString();
					}
					// Example: keys 4 and 9 give ",4,9", trimmed to "4,9", so the condition is
					// "(T.CV_ID IN (4,9))" with T the name from getNomTable.
					return RecupererParCondition("(" + getNomTable() + ".CV_ID IN (" + condition.Substring(1) + "))");
				}

				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCritere_valeurs[] RecupererParCondition_criteres(IEnumerable<int> cles)
				{
					// Same guard and list-building as RecupererParListeCles, but on CRI_ID,
					// returning every value row of the given criteria.
					if (cles == null || !cles.Any()) return new BRIDATOEnrCritere_valeurs[0];
					string condition = "";
					foreach (int cle in cles)
					{
						condition += "," + cle.ToString();
					}
					return RecupererParCondition("(" + getNomTable() + ".CRI_ID IN (" + condition.Substring(1) + "))");
				}

				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCritere_valeurs[] RecupererParCondition_critere(int cle)
				{
					// One-element wrapper around the multi-criterion lookup.
					return RecupererParCondition_criteres(new [] { cle });
				}
				public bool DeleteEnregistrementsParCondition_criteres(IEnumerable<int> cles)
				{
					// An empty criterion list deletes nothing and reports success.
					if (cles == null || !cles.Any()) return true;
					List<BRIDATOEnrCritere_valeurs> enrsFiltre = new List<BRIDATOEnrCritere_valeurs>(cles.Count());
					foreach (int cle in cles)
					{
						// One filter record per criterion id, carrying only idCri; the set is used
						// as a single filter.
						BRIDATOEnrCritere_valeurs enrFiltre = new BRIDATOEnrCritere_valeurs { idCri = int.MinValue };
						enrFiltre.idCri = cle;
						enrsFiltre.Add(enrFiltre);
					}
					// Matching rows are found through the helper instance, then deleted by this
					// instance's array override.
					BRIDATOEnrCritere_valeurs[] enrs = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
					if (enrs.Length == 0) return true;
					return DeleteEnregistrements(enrs);
				}

				public bool DeleteEnregistrementsParCondition_critere(int cle)
				{
					return DeleteEnregistrementsParCondition_criteres(new [] { cle });
				}

				private BRIDATOTableCritere_valeurs GetTableInterne()
				{
					// Rebuilt when missing or when this instance now uses a different connection
					// object, keeping the helper on the current connection.
					if (tableInterne == null || tableInterne.cnx != this.cnx)
					{
						tableInterne = new BRIDATOTableCritere_valeurs(cnx);
					}
					return tableInterne;
				}

				public override bool DeleteEnregistrement(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCritere_valeurs enregistrement)
				{
					// Null counts as already deleted; otherwise it goes to the array override as a
					// one-element array.
					if (enregistrement == null) return true;
					return DeleteEnregistrements(new[] { enregistrement });
				}

				public override bool DeleteEnregistrement(object clePrimaire)
				{
					// The primary key is looked up on the helper; if no row matches, the call
					// returns true.
					BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCritere_valeurs enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
					if (enregistrement == null) return true;
					return DeleteEnregistrement(enregistrement);
				}

				public override bool DeleteEnregistrements(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCritere_valeurs[] enrs)
				{
					// Null or empty input returns true without reaching the base delete.
					if (enrs == null || !enrs.Any()) return true;
					return base.DeleteEnregistrements(enrs);
				}

				public override bool DeleteEnregistrements(string condition)
				{
					// The condition is resolved on this instance, so its matches are loaded here
					// before the delete.
					BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCritere_valeurs[] enrs = RecupererParCondition(condition);
					if (!enrs.Any()) return true;
					return DeleteEnregistrements(enrs);
				}

				/// <summary>
				/// connait le nombre total d'enregistrements
				/// </summary>
				/// <param name="enrsFiltre">liste des enregistrements de filtrage, si nul alors le filtrage ne sera pas pris en compte</param>
				/// <returns>le nombre total d'enregistrements (avec filtrage)</returns>
				public int Compter(IEnumerable<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCritere_valeurs> enrsFiltre = null)
				{
					string conditionFiltre = "";
					if (enrsFiltre != null)
					{
						foreach (BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCritere_valeurs enrFiltre in enrsFiltre)
						{
							// Each filter record adds one parenthesised condition joined by OR; a
							// null or empty sequence passes an empty condition to SQLCompte.
							conditionFiltre = outilSQL.ajouteCondition(conditionFiltre, "(" + cnx.construitConditionFiltre(shema, enrFiltre) + ")", "OR");
						}
					}
					return SQLCompte(conditionFiltre);
				}

				public int MaxClePrimaire()
				{
					// The maximum of CV_ID is truncated as a decimal and cast to int, which throws
					// OverflowException outside the int range.
					return (int)decimal.Truncate(SQLMaximum(CV_ID));
				}

				public void SauvegarderCritereValeurs(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCritere_valeurs critereValeurs)
				{
					// A null record is rejected with a BRIDATOException before any change.
					if (critereValeurs == null) throw new BRIDATO.Util.BRIDATOException("Critère valeurs invalide");
					// The record is flagged as coming from the database only when idId is
					// non-zero; an id of 0 marks it as not yet stored.
					critereValeurs.gestionEnr.bFromBDD = critereValeurs.idId != 0;
					// Both bounds swap dots for commas, so "12.5" is saved as "12,5"; the setters
					// never store null, so Replace always has a string. The new bound goes through
					// the setter again and is recorded as a modification when it differs.
					critereValeurs.sBorneDeb = critereValeurs.sBorneDeb.Replace('.', ',');
					critereValeurs.sBorneFin = critereValeurs.sBorneFin.Replace('.', ',');
					// The save goes through a new table instance on the same connection.
					new BRIDATOTableCritere_valeurs(cnx).SauvegardeEnregistrement(critereValeurs);
				}

				public void SauvegarderCriteresValeurs(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCritere_valeurs[] criteresValeurs)
				{
					// Saves one record at a time; a null array throws NullReferenceException, and
					// a null element stops the loop with a BRIDATOException after earlier records
					// are already saved.
					foreach (BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCritere_valeurs critereValeurs in criteresValeurs) SauvegarderCritereValeurs(critereValeurs);
				}
		}

		/// <summary>
		/// Binds the record class to the CRITERE_VALEURS table.
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributTableBdd("CRITERE_VALEURS", false, false)]
		public class BRIDATOEnrCritere_valeurs : BRIDATO.SQL.BRIDATOEnr
		{
		
				[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CV_ID", true, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE, true, false, 1, 0)]
				private int private_idId = 0;
			
				[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CRI_ID", false, "0", true, false, 1, 0)]
				private int private_idCri = 0;
			
				/// <summary>
				/// The 20 here matches the length that the sBorneDeb setter cuts values to; the
				/// same holds for CV_BORNE_FIN and CV_VALEUR.
				/// </summary>
				[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CV_BORNE_DEB", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE, true, false, 1, 20)]
				private string private_sBorneDeb = "";
			
				[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CV_BORNE_FIN", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE, true, false, 1, 20)]
				private string private_sBorneFin = "";
			
				[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CV_VALEUR", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE, true, false, 1, 20)]
				private string private_sValeur = "";
			

				public BRIDATOEnrCritere_valeurs() : base()
				{
				
                }
				public override System.Type getTypeBRIDATOTable()
				{
						return typeof(BRIDATOTableCritere_valeurs);
				}
				public override string ToString()
				{
						return this.private_idId.ToString();
				}
    
				public int idId
				{ 
						get { return this.private_idId; } 
						set 
						{
								// Records the private field name in the modification history only
								// when the value actually changes.
								if (value != this.private_idId)
								{
										this.private_idId = value;
										this.AjouteHistoriqueModification("private_idId");
								}
						}
				}

				public int idCri
				{ 
						get { return this.private_idCri; } 
						set 
						{
								// Set on filter records by
								// DeleteEnregistrementsParCondition_criteres to select rows by
								// criterion.
								if (value != this.private_idCri)
								{
										this.private_idCri = value;
										this.AjouteHistoriqueModification("private_idCri");
								}
						}
				}

				public string sBorneDeb
				{ 
						get { return this.private_sBorneDeb; } 
						set 
						{
								// Null becomes an empty string, which keeps the Replace calls in
								// SauvegarderCritereValeurs from meeting null.
								if (string.IsNullOrEmpty(value)) value = "";
								if (value != this.private_sBorneDeb)
								{
										// Values over 20 characters are cut: a 25-character bound
										// keeps its first 20.
										if (!string.IsNullOrEmpty(value) && value.Length > 20) value = value.Substring(0, 20);
										this.private_sBorneDeb = value;
										this.AjouteHistoriqueModification("private_sBorneDeb");
								}
						}
				}

				public string sBorneFin
				{ 
						get { return this.private_sBorneFin; } 
						set 
						{
								if (string.IsNullOrEmpty(value)) value = "";
								if (value != this.private_sBorneFin)
								{
										if (!string.IsNullOrEmpty(value) && value.Length > 20) value = value.Substring(0, 20);
										this.private_sBorneFin = value;
										this.AjouteHistoriqueModification("private_sBorneFin");
								}
						}
				}

				public string sValeur
				{ 
						get { return this.private_sValeur; } 
						set 
						{
								if (string.IsNullOrEmpty(value)) value = "";
								if (value != this.private_sValeur)
								{
										if (!string.IsNullOrEmpty(value) && value.Length > 20) value = value.Substring(0, 20);
										this.private_sValeur = value;
										this.AjouteHistoriqueModification("private_sValeur");
								}
						}
				}
		}
}
