using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
		/// <summary>
		/// Table access for CUMULS_SAISIS; its primary keys are long, unlike the int keys of the
		/// other tables.
		/// </summary>
		internal class BRIDATOTableCumuls_saisis : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrCumuls_saisis>
		{
				private const string CS_ID = "CS_ID";
				private const string CTT_ID = "CTT_ID";
				private const string CSC_ID = "CSC_ID";
				private const string CS_PERIODE = "CS_PERIODE";
				private const string CS_R_VALEUR = "CS_R_VALEUR";
    
				private BRIDATOTableCumuls_saisis tableInterne = null;
				public BRIDATOTableCumuls_saisis(BRIDATO.SQL.BRIDATOBddCnx bddcnx) : base(bddcnx, false) {}
				
				internal BRIDATOTableCumuls_saisis(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) {}
				protected override System.Type getTypeEnregistrement()
				{
						return typeof(BRIDATOEnrCumuls_saisis);
				}
    
				/// <summary>Liste des enregistrements actuellement en cache</summary>
				/// <returns>Un tableau contenant les enregistrements du cache</returns>
				/// <remarks>ne doit être utilisé qu'à des fins de debogage</remarks> 
				[System.Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
				public new BRIDATOEnrCumuls_saisis[] enregistrements
				{
						// Sorted copy of the cache; callers get a new array each time.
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
				public new int SQLSelectEnregistrements(BRIDATOEnrCumuls_saisis[] enrsFiltre, string psOrderBy = "", string psLimit = "")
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
				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCumuls_saisis[] RecupererTous()
				{
					base.recupAll();
					return enregistrements;
				}

				/// <summary>
				/// Charger les enregistrements correspondants à un filtre
				/// </summary>
				/// <param name="enrsFiltre">Filtre à appliquer</param>
				/// <returns>Les enregistrements correspondants au filtre</returns>
				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCumuls_saisis[] RecupererParFiltre(params BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCumuls_saisis[] enrsFiltre)
				{
					return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
				}

				/// <summary>
				/// Charger les enregistrements correspondants à un filtre
				/// </summary>
				/// <param name="enrsFiltre">Filtre à appliquer</param>
				/// <param name="psOrderBy">clause ORDER BY de la requete</param>
				/// <param name="psLimit">limite le nombre de résultat de la requete: nombre de lignes</param>
				/// <returns>Les enregistrements correspondants au filtre</returns>
				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCumuls_saisis[] RecupererParFiltre(IEnumerable<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCumuls_saisis> enrsFiltre, string psOrderBy, string psLimit = "")
				{
					// An empty filter returns nothing rather than loading the whole table.
					if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrCumuls_saisis[0];
					base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
					return enregistrements?? new BRIDATOEnrCumuls_saisis[0];
				}

				/// <summary>
				/// Charger les enregistrements correspondants à la condition donnée
				/// </summary>
				/// <param name="condition">Condition sur la requête</param>
				/// <returns>Les enregistrements correspondants à la condition</returns>
				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCumuls_saisis[] RecupererParCondition(string condition)
				{
					base.SQLSelectEnregistrements(condition);
					return enregistrements;
				}

				/// <summary>
				/// Charger les enregistrements correspondants aux cles primaires
				/// </summary>
				/// <param name="cles">Les cles primaires des enregistrements à charger</param>
				/// <returns>Les enregistrements correspondants à la condition</returns>
				public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCumuls_saisis[] RecupererParListeCles(IEnumerable<long> cles)
				{
					if (cles == null || !cles.Any()) return new BRIDATOEnrCumuls_saisis[0];
					// Builds ",3,7" and drops the leading comma below to get "3,7"; the list was
					// checked non-empty.
					string condition = "";
					foreach (long cle in cles)
					{
						condition += "," + cle.ToString();
					}
					return RecupererParCondition("(" + getNomTable() + ".CS_ID IN (" + condition.Substring(1) + "))");
				}

				private BRIDATOTableCumuls_saisis GetTableInterne()
				{
					// Recreated whenever this table has switched connection so lookups never use a
					// stale one.
					if (tableInterne == null || tableInterne.cnx != this.cnx)
					{
						tableInterne = new BRIDATOTableCumuls_saisis(cnx);
					}
					return tableInterne;
				}

				public override bool DeleteEnregistrement(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCumuls_saisis enregistrement)
				{
					if (enregistrement == null) return true;
					return DeleteEnregistrements(new[] { enregistrement });
				}

				public override bool DeleteEnregistrement(object clePrimaire)
				{
					// The record is read first through the helper table so this table's cache is
					// not replaced.
					BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCumuls_saisis enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
					if (enregistrement == null) return true;
					return DeleteEnregistrement(enregistrement);
				}

				public override bool DeleteEnregistrements(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCumuls_saisis[] enrs)
				{
					if (enrs == null || !enrs.Any()) return true;
					return base.DeleteEnregistrements(enrs);
				}

				public override bool DeleteEnregistrements(string condition)
				{
					BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCumuls_saisis[] enrs = RecupererParCondition(condition);
					// A condition matching no rows is a successful delete.
					if (!enrs.Any()) return true;
					return DeleteEnregistrements(enrs);
				}

				/// <summary>
				/// connait le nombre total d'enregistrements
				/// </summary>
				/// <param name="enrsFiltre">liste des enregistrements de filtrage, si nul alors le filtrage ne sera pas pris en compte</param>
				/// <returns>le nombre total d'enregistrements (avec filtrage)</returns>
				public int Compter(IEnumerable<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCumuls_saisis> enrsFiltre = null)
				{
					string conditionFiltre = "";
					if (enrsFiltre != null)
					{
						foreach (BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCumuls_saisis enrFiltre in enrsFiltre)
						{
							conditionFiltre = outilSQL.ajouteCondition(conditionFiltre, "(" + cnx.construitConditionFiltre(shema, enrFiltre) + ")", "OR");
						}
					}
					return SQLCompte(conditionFiltre);
				}
		}
}
