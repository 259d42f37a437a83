/*
 * Reads, counts and deletes theoretical-hours records through the generic base table, and works
 * out which week of hours applies to a contract. Every select refills the base's record buffer,
 * and each retrieval method then returns that buffer through the hiding `enregistrements` getter,
 * sorted by idId. Deletions by contract, by establishment or by primary key look rows up through a
 * second instance on the same connection, then delete what was found. Hours reach a contract
 * through link tables: contract or establishment links give a schedule id, and schedule-to-hours
 * links give the hour record ids. When a contract has no hours of its own, the code falls back to
 * its establishment's hours and then to the default schedule; it can also build and save seven-day
 * default weeks.
 */
using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
   /// <summary>
   /// Each record is one day of a theoretical week, tied to a contract (idCtt) or an establishment
   /// (idEtab).
   /// </summary>
   internal class BRIDATOTableHeures_theorique : BRIDATOTable<BRIDATOEnrHeures_theorique>
   {
      /// <summary>
      /// The public constructor always passes false for the archive flag. A call with only a
      /// connection binds to this overload and not to the internal one, because C# prefers the
      /// candidate that needs no omitted optional argument.
      /// </summary>
      public BRIDATOTableHeures_theorique(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
      /// <summary>
      /// Internal callers can choose the archive flag explicitly.
      /// </summary>
      internal BRIDATOTableHeures_theorique(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
      //*************************** Constantes champs **********************************
      private const string HTHEO_ID = "HTHEO_ID";
      /// <summary>
      /// The contract, establishment and record id names below are placed into the IN conditions
      /// that are built by hand in the key-list queries.
      /// </summary>
      private const string CTT_ID = "CTT_ID";
      private const string HTHEO_HEURE_AM_DEB = "HTHEO_HEURE_AM_DEB";
      private const string HTHEO_HEURE_AM_FIN = "HTHEO_HEURE_AM_FIN";
      private const string HTHEO_HEURE_PM_DEB = "HTHEO_HEURE_PM_DEB";
      private const string HTHEO_HEURE_PM_FIN = "HTHEO_HEURE_PM_FIN";
      private const string HTHEO_R_HEURES = "HTHEO_R_HEURES";
      private const string HTHEO_I_JOUR = "HTHEO_I_JOUR";
      private const string ETAB_ID = "ETAB_ID";
      private const string HTHEO_B_REPOS_HEBDO = "HTHEO_B_REPOS_HEBDO";
      private const string HTHEO_B_CHOME_HEBDO = "HTHEO_B_CHOME_HEBDO";
      private const string HTHEO_R_HEURES_PUBLIC_FRAGILE = "HTHEO_R_HEURES_PUBLIC_FRAGILE";
      private const string HTHEO_DATE_DEB = "HTHEO_DATE_DEB";
      private const string HTHEO_DATE_FIN = "HTHEO_DATE_FIN";
      private const string HTHEO_B_TRAVAILLE = "HTHEO_B_TRAVAILLE";

      /// <summary>
      /// Secondary instance used for lookups inside the delete methods. It is created lazily by
      /// GetTableInterne.
      /// </summary>
      private BRIDATOTableHeures_theorique tableInterne;

      #region Surcharges

      /// <summary>
      /// Tells the base table which record type to instantiate for rows it reads.
      /// </summary>
      protected override Type getTypeEnregistrement()
      {
         return typeof(BRIDATOEnrHeures_theorique);
      }

      /// <summary>
      /// Hides the base property so that every read of the current buffer comes back ordered.
      /// </summary>
      [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
      public new BRIDATOEnrHeures_theorique[] enregistrements
      {
         get
         {
            // Builds a new array on each access, sorted ascending by idId. Reordering or replacing
            // entries in the returned array does not change the base buffer.
            return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
         }
      }

      /// <summary>
      /// Kept as a plain pass-through to the base select for existing callers.
      /// </summary>
      [Obsolete("Utiliser la méthode RecupererParFiltre")]
      public new int SQLSelectEnregistrements(BRIDATOEnrHeures_theorique[] enrsFiltre, string psOrderBy = "", string psLimit = "")
      {
         return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
      }

      /// <summary>
      /// Kept as a plain pass-through to the base load-all.
      /// </summary>
      [Obsolete("Utiliser la méthode RecupererTous")]
      public new void recupAll()
      {
         base.recupAll();
      }

      /// <summary>
      /// Loads every row into the buffer, then returns it sorted by idId.
      /// </summary>
      public BRIDATOEnrHeures_theorique[] RecupererTous()
      {
         base.recupAll();
         return enregistrements;
      }

      /// <summary>
      /// Convenience overload with no ORDER BY and no LIMIT. Calling it with no arguments gives an
      /// empty array, because of the guard in the overload it calls.
      /// </summary>
      public BRIDATOEnrHeures_theorique[] RecupererParFiltre(params BRIDATOEnrHeures_theorique[] enrsFiltre)
      {
         return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
      }

      public BRIDATOEnrHeures_theorique[] RecupererParFiltre(IEnumerable<BRIDATOEnrHeures_theorique> enrsFiltre, string psOrderBy, string psLimit = "")
      {
         // A null or empty filter returns an empty array and runs no query; it is never treated as
         // a request for all rows.
         if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrHeures_theorique[0];
         base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
         // Falls back to an empty array when the getter yields null, so callers can rely on a
         // non-null result.
         return enregistrements ?? new BRIDATOEnrHeures_theorique[0];
      }

      public BRIDATOEnrHeures_theorique[] RecupererParCondition(string condition)
      {
         // The condition is passed to the base select as-is, so the caller must supply a valid SQL
         // fragment that refers to this table's columns.
         base.SQLSelectEnregistrements(condition);
         return enregistrements;
      }

      /// <summary>
      /// Récupère tous les enregistrements dont les clés sont comprises dans la liste passée en paramètre.
      /// </summary>
      /// <param name="cles">Les clés des enregistrements à récupérer.</param>
      /// <returns></returns>
      public BRIDATOEnrHeures_theorique[] RecupererParListeCles(IEnumerable<int> cles)
      {
         // The guard avoids building "IN ()", which is not valid SQL. Empty or null input gives an
         // empty array without a query.
         if (cles == null || !cles.Any()) return new BRIDATOEnrHeures_theorique[0];
         // Keys are joined as integers. For example, keys {3, 8} give "(T.HTHEO_ID IN (3, 8))",
         // where T is the value of getNomTable().
         string condition = string.Join(", ", cles);
         return RecupererParCondition("(" + getNomTable() + "." + HTHEO_ID + " IN (" + condition + "))");
      }

      public BRIDATOEnrHeures_theorique[] RecupererParContrats(IEnumerable<int> cles)
      {
         // Same guard as for key lists, so an empty contract list never produces an empty IN
         // clause.
         if (cles == null || !cles.Any()) return new BRIDATOEnrHeures_theorique[0];
         string condition = string.Join(", ", cles);
         // Filters on the contract column. For example, contracts {12} give "(T.CTT_ID IN (12))".
         return RecupererParCondition("(" + getNomTable() + "." + CTT_ID + " IN (" + condition + "))");
      }

      public BRIDATOEnrHeures_theorique[] RecupererParContrat(int cle)
      {
         // Single-contract wrapper that wraps the key in a one-element array.
         return RecupererParContrats(new[] { cle });
      }

      public BRIDATOEnrHeures_theorique[] RecupererParEtablissements(IEnumerable<int> cles)
      {
         // Same empty-list guard, applied to the establishment column.
         if (cles == null || !cles.Any()) return new BRIDATOEnrHeures_theorique[0];
         string condition = string.Join(", ", cles);
         return RecupererParCondition("(" + getNomTable() + "." + ETAB_ID + " IN (" + condition + "))");
      }

      public BRIDATOEnrHeures_theorique[] RecupererParEtablissement(int cle)
      {
         // Single-establishment wrapper.
         return RecupererParEtablissements(new[] { cle });
      }

      /// <summary>
      /// Supprime les enregistrements associés aux contrats dont les clés sont dans la liste passée en paramètre.
      /// </summary>
      /// <param name="cles">Les clés des contrats à supprimer.</param>
      /// <returns></returns>
      public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
      {
         // An empty or null list counts as success and deletes nothing.
         if (cles == null || !cles.Any()) return true;
         // One filter record is built per key, so the lookup matches any of the given contracts.
         List<BRIDATOEnrHeures_theorique> enrsFiltre = new List<BRIDATOEnrHeures_theorique>(cles.Count());
         foreach (int cle in cles)
         {
            // The contract id ends up equal to the key: the int.MinValue from the initializer is
            // replaced on the next line.
            BRIDATOEnrHeures_theorique enrFiltre = new BRIDATOEnrHeures_theorique { idCtt = int.MinValue };
            enrFiltre.idCtt = cle;
            enrsFiltre.Add(enrFiltre);
         }
         // The lookup runs on the secondary instance, not through this instance's own select.
         BRIDATOEnrHeures_theorique[] enregsAdetruire = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
         // Nothing matched, so the method reports success without calling the base delete.
         if (enregsAdetruire.Length == 0) return true;
         return DeleteEnregistrements(enregsAdetruire);
      }

      public bool DeleteEnregistrementsParContrat(int cle)
      {
         // Single-contract wrapper around the list version.
         return DeleteEnregistrementsParContrats(new[] { cle });
      }

      /// <summary>
      /// Supprime les enregistrements associés aux établissements dont les clés sont dans la liste passée en paramètre.
      /// </summary>
      /// <param name="cles">Les clés des établissements à supprimer.</param>
      /// <returns></returns>
      public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
      {
         // An empty or null list counts as success, just as for contracts.
         if (cles == null || !cles.Any()) return true;
         List<BRIDATOEnrHeures_theorique> enrsFiltre = new List<BRIDATOEnrHeures_theorique>(cles.Count());
         foreach (int cle in cles)
         {
            // The establishment id ends up equal to the key; the int.MinValue from the initializer
            // is replaced on the next line.
            BRIDATOEnrHeures_theorique enrFiltre = new BRIDATOEnrHeures_theorique { idEtab = int.MinValue };
            enrFiltre.idEtab = cle;
            enrsFiltre.Add(enrFiltre);
         }
         // Looks up the rows to delete through the secondary instance.
         BRIDATOEnrHeures_theorique[] enregsAdetruire = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
         if (enregsAdetruire.Length == 0) return true;
         return DeleteEnregistrements(enregsAdetruire);
      }

      public bool DeleteEnregistrementsParEtablissement(int cle)
      {
         // Single-establishment wrapper around the list version.
         return DeleteEnregistrementsParEtablissements(new[] { cle });
      }

      private BRIDATOTableHeures_theorique GetTableInterne()
      {
         // The cached instance is rebuilt whenever this table's connection no longer matches the
         // one it holds. It is built with the public constructor, so its archive flag is always
         // false.
         if (tableInterne == null || tableInterne.cnx != cnx) tableInterne = new BRIDATOTableHeures_theorique(cnx);
         return tableInterne;
      }

      public override Boolean DeleteEnregistrement(BRIDATOEnrHeures_theorique enregistrement)
      {
         // A null record counts as a successful no-op. Other records go through the array overload
         // so that its empty guard applies.
         if (enregistrement == null) return true;
         return DeleteEnregistrements(new[] { enregistrement });
      }

      public override bool DeleteEnregistrement(object clePrimaire)
      {
         // Loads the record by primary key through the secondary instance. A missing row returns
         // true without attempting a delete.
         BRIDATOEnrHeures_theorique enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
         if (enregistrement == null) return true;
         return DeleteEnregistrement(enregistrement);
      }

      public override bool DeleteEnregistrements(BRIDATOEnrHeures_theorique[] enrs)
      {
         // Null or empty input returns true and never reaches the base delete.
         if(enrs == null || !enrs.Any()) return true;
         return base.DeleteEnregistrements(enrs);
      }

      public override bool DeleteEnregistrements(string condition)
      {
         // This select refills this instance's own buffer, and the rows it finds are what gets
         // deleted.
         BRIDATOEnrHeures_theorique[] enregsAdetruire = RecupererParCondition(condition);
         if (!enregsAdetruire.Any()) return true;
         return DeleteEnregistrements(enregsAdetruire);
      }

      /// <summary>
      /// Compte le nombre d'enregistrements en prenant en compte un filtre.
      /// </summary>
      /// <param name="enrsFiltre">Les enregistrements utilisés comme filtre pour faire affiner le compte.</param>
      /// <returns>Le nombre d'enregistrements en prenant en compte le filtre.</returns>
      public int Compter(IEnumerable<BRIDATOEnrHeures_theorique> enrsFiltre = null)
      {
         // The count starts with an empty condition. With a null filter, or one with no items, the
         // empty string is what SQLCompte receives.
         string condition = "";
         if (enrsFiltre != null)
         {
            foreach (BRIDATOEnrHeures_theorique item in enrsFiltre)
            {
               // Each filter record becomes a bracketed condition joined with OR. Two records give
               // "(c1) OR (c2)", so a row is counted if it matches any one of them.
               condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, item) + ")", "OR");
            }
         }
         return SQLCompte(condition);
      }

      /// <summary>
      /// Récupère la dernière clé primaire dans la table.
      /// </summary>
      /// <returns>La dernière clé primaire de la table.</returns>
      public int MaxClePrimaire()
      {
         // The maximum is truncated before the int cast, so a result of 42.0 becomes 42.
         return (int)Math.Truncate(SQLMaximum(HTHEO_ID));
      }

      #endregion

      /// <summary>
      /// Dictionnaire des horaires théoriques par contrat :
      /// identifiant du contrat, tableau des enregistrements des horaires théoriques associés au contrat
      /// </summary>
      /// <param name="tabContrats">Tableau des contrats</param>
      /// <returns>Le dictionnaire des horaires théoriques par contrat</returns>
      public Dictionary<int, BRIDATOEnrHeures_theorique[]> RecupererHeuresTheoriques(BRIDATOEnrContrat[] tabContrats)
      {
         // A null or empty contract array returns an empty dictionary without running any query.
         if (tabContrats == null || tabContrats.Length == 0)
         {
            return new Dictionary<int, BRIDATOEnrHeures_theorique[]>();
         }

         // Initialisation du dictionnaire qui sera renvoyé
         Dictionary<int, BRIDATOEnrHeures_theorique[]> toutCtt = new Dictionary<int, BRIDATOEnrHeures_theorique[]>();

         // Tableau des clés des établissements associés aux contrats
         int[] idEtabTab = tabContrats.Where(t => t.oEtablissement != null).Select(t => t.oEtablissement.idId).Distinct().ToArray();

         // Tableau des clés des contrats
         int[] idCttTab = tabContrats.Select(t => t.idId).ToArray();

         // Récupération des liaisons entre horaires et contrats associés à la sélection
         BRIDATOTableHoraire_contrat tableHoraire_contrat = new BRIDATOTableHoraire_contrat(cnx);
         // One query fetches the schedule links for all selected contracts at once.
         BRIDATOEnrHoraire_contrat[] liaisonsHorairesCtts = tableHoraire_contrat.RecupererParContrats(idCttTab);

         // Récupération des clés des horaires associées aux contrats
         int[] idsFichesHorairesCtts = liaisonsHorairesCtts.Select(enr => enr.idHor).ToArray();

         // Récupération des liaisons entre horaires et établissements associés à la sélection
         BRIDATOTableHoraire_etab tableHoraire_etab = new BRIDATOTableHoraire_etab(cnx);
         // Only contracts that have an establishment contribute ids here, and the ids are
         // deduplicated beforehand.
         BRIDATOEnrHoraire_etab[] liaisonsHorairesEtabs = tableHoraire_etab.RecupererParEtablissements(idEtabTab);

         // Horaires des établissements, gardés en entier pour le repli des contrats sans horaire ; les doublons avec les horaires contrats sont retirés à la fusion
         int[] idsFichesHorairesEtabs = liaisonsHorairesEtabs.Select(enr => enr.idHor).ToArray();

         // Fusion des identifiants des horaires contrats et des horaires établissements pour permettre la dernière requête
         int[] idsFondsHoraires = idsFichesHorairesCtts.Concat(idsFichesHorairesEtabs).Distinct().ToArray();

         // Récupération des liaisons entre les horaires et les heures thoriques associées aux horaires qui nous intéressent
         BRIDATOTableHoraire_heure_theo tableHoraire_heure_theo = new BRIDATOTableHoraire_heure_theo(cnx);
         // A single query fetches the schedule-to-hours links for all contract and establishment
         // schedules together.
         BRIDATOEnrHoraire_heure_theo[] horairesHeuresTheos = tableHoraire_heure_theo.RecupererParHoraires(idsFondsHoraires);

         // Récupération des identifiants des heures théoriques associées aux horaires
         int[] idsHeuresTheo = horairesHeuresTheos.Select(horaireHeureTheo => horaireHeureTheo.idHtheo).ToArray();

         // Tableau des enregistrements des heures théoriques associées aux fiches horaires (contrat et établissement)
         BRIDATOEnrHeures_theorique[] fondsHorairesHeuresTheos = RecupererParListeCles(idsHeuresTheo).OrderBy(ht => ht.iJour).ToArray();

         // For each contract, the result is all hour records reached through that contract's own
         // schedule links. If there are none, it is the records reached through its
         // establishment's links, and otherwise an empty array. The order by iJour carries over.
         // Example: contract 10 linked to schedule 4 gets schedule 4's days; contract 11 with no
         // link but establishment 2 linked to schedule 5 gets schedule 5's days. For a contract
         // without an establishment, idEtab is null, so the nullable comparison never matches and
         // the establishment branch is empty. Contract ids must be unique in tabContrats, because
         // Dictionary.Add throws on a repeated key.
         foreach (BRIDATOEnrContrat enrCtt in tabContrats)
         {
            // Clé du contrat en cours d'utilisation
            int idCtt = enrCtt.idId;

            // Clé de l'établissement en cours d'utilisation
            int? idEtab = enrCtt.oEtablissement?.idId;

            // Affiner la sélection pour ne récupérer que les enregistrements associés aux fiches horaires des contrats qui nous intéressent ici
            BRIDATOEnrHeures_theorique[] fondsHorairesCttHeuresTheo = fondsHorairesHeuresTheos.Where(heureTheo => idsFichesHorairesCtts.Length > 0 && horairesHeuresTheos.Where(horaireHeureTheo => idsFichesHorairesCtts.Contains(horaireHeureTheo.idHor) && liaisonsHorairesCtts.Where(liaisonHoraireCt => liaisonHoraireCt.idCtt == idCtt).Select(liaisonHoraireCt => liaisonHoraireCt.idHor).Contains(horaireHeureTheo.idHor)).Select(horaireHeureTheo => horaireHeureTheo.idHtheo).Contains(heureTheo.idId)).ToArray();

            // Affiner la sélection pour ne récupérer que les enregistrements associés aux fiches horaires des établissements qui nous intéressent ici
            BRIDATOEnrHeures_theorique[] fondsHorairesEtabHeuresTheo = fondsHorairesHeuresTheos.Where(heureTheo => idsFichesHorairesEtabs.Length > 0 && horairesHeuresTheos.Where(horaireHeureTheo => idsFichesHorairesEtabs.Contains(horaireHeureTheo.idHor) && liaisonsHorairesEtabs.Where(liaisonHoraireEtab => liaisonHoraireEtab.idEtab == idEtab).Select(liaisonHoraireEtab => liaisonHoraireEtab.idHor).Contains(horaireHeureTheo.idHor)).Select(horaireHeureTheo => horaireHeureTheo.idHtheo).Contains(heureTheo.idId)).ToArray();

            // Ajout de la sélection au dictionnaire pour le retour, la clé est l'identifiant du contrat associé
            toutCtt.Add(idCtt, fondsHorairesCttHeuresTheo.Length > 0 ? fondsHorairesCttHeuresTheo : fondsHorairesEtabHeuresTheo);
         }
         // Every contract in the input has an entry, even when its array is empty.
         return toutCtt;
      }

      /// <summary>
      /// Récupère la fiche horaire par défaut du dossier
      /// </summary>
      /// <returns>La fiche horaire par défaut</returns>
      public BRIDATOEnrHeures_theorique[] RecupererHeuresTheoriqueDefaut()
      {
         // A default schedule is accepted only if it has exactly seven day records. Any other
         // count, including zero, gives an empty array.
         BRIDATOEnrHeures_theorique[] defaut = RecupererHeuresTheoriqueDossier();
         if (defaut.Length == 7)
         {
            // This step may set the weekly rest flags and save them before returning.
            return AffecterCPParDefautSurHeuresTheo(defaut);
         }
         // With no default schedule, or an incomplete one, the result is empty.
         return new BRIDATOEnrHeures_theorique[0];
      }

      /// <summary>
      /// Expects at least two records. Positions refer to the array as returned by
      /// RecupererParListeCles, which is sorted by idId and not by iJour.
      /// </summary>
      private BRIDATOEnrHeures_theorique[] AffecterCPParDefautSurHeuresTheo(BRIDATOEnrHeures_theorique[] heures)
      {
         // These flags record whether any day already carries each weekly marker.
         bool chomeHebdoPresent = false;
         bool reposHebdoPresent = false;
         foreach (BRIDATOEnrHeures_theorique heure in heures)
         {
            if (heure.bReposHebdo)
            {
               reposHebdoPresent = true;
            }
            if (heure.bChomeHebdo)
            {
               chomeHebdoPresent = true;
            }
         }
         // On met par défaut l'avant-dernier jour de la semaine en chômé hebdo.
         if (!chomeHebdoPresent)
         {
            // Sets the weekly non-working flag on the second-to-last record. With seven records,
            // that is index 5.
            heures[heures.Length - 2].bChomeHebdo = true;
         }
         // On met par défaut le dernier jour de la semaine en repos hebdo.
         if (!reposHebdoPresent)
         {
            // Sets the weekly rest flag on the last record. With seven records, that is index 6.
            heures[heures.Length - 1].bReposHebdo = true;
         }
         // Only when both markers were missing are the records saved. When just one was missing,
         // the flag set above stays in memory and the records are returned without being saved.
         if (chomeHebdoPresent || reposHebdoPresent)
         {
            return heures;
         }
         else
         {
            // When nothing was flagged before, the updated week is persisted and the saved records
            // are returned.
            return SauvegardeEnregistrements(heures);
         }
      }

      /// <summary>
      /// Récupère la fiche horaire théorique modèle pour l'établissement
      /// </summary>
      /// <returns>La fiche horaire modèle pour l'établissement, ou celle du dossier si aucun établissement</returns>
      public BRIDATOEnrHeures_theorique[] RecupererHeuresTheoriqueEtablissement(int etabId)
      {
         // An establishment id of 0 selects the default schedule directly. That path returns it
         // without the seven-record check and without the flag defaults.
         if (etabId != 0)
         {
            // Takes the first schedule linked to the establishment. If there is no link, the id is
            // null.
            int? optHoraireId = RecupererIdFicheHoraireEtablissement(etabId);
            int[] idsHeuresTheorique = RecupererIdsHeuresTheoriqueFicheHoraire(optHoraireId);
            if (idsHeuresTheorique.Any())
            {
               // Loads the linked day records, sorted by idId.
               return RecupererParListeCles(idsHeuresTheorique);
            }
            else
            {
               // The establishment has no linked schedule, or its schedule has no days.
               return new BRIDATOEnrHeures_theorique[0];
            }
         }
         else
         {
            return RecupererHeuresTheoriqueDossier();
         }
      }

      /// <summary>
      /// Récupère la fiche horaire théorique modèle pour le contrat
      /// </summary>
      /// <returns>La fiche horaire modèle pour le contrat, vide si aucune</returns>
      public BRIDATOEnrHeures_theorique[] RecupererHeuresTheoriqueContrat(int cttId)
      {
         // Takes the first schedule link found for the contract. If there is no link, the id is
         // null, which leads to an empty result below.
         int? optHoraireId = RecupererIdFicheHoraireContrat(cttId);
         int[] idsHeuresTheorique = RecupererIdsHeuresTheoriqueFicheHoraire(optHoraireId);
         if (idsHeuresTheorique.Any())
         {
            // Loads the contract's day records, sorted by idId.
            return RecupererParListeCles(idsHeuresTheorique);
         }
         else
         {
            // Empty when the contract has no schedule or no linked days.
            return new BRIDATOEnrHeures_theorique[0];
         }
      }

      private int[] RecupererIdsHeuresTheoriqueFicheHoraire(int? idHor)
      {
         // With no schedule id, no query is run.
         if (!idHor.HasValue)
         {
            return new int[0];
         }
         BRIDATOTableHoraire_heure_theo tableHoraireHeureTheo = new BRIDATOTableHoraire_heure_theo(cnx);
         BRIDATOEnrHoraire_heure_theo enrCherche = new BRIDATOEnrHoraire_heure_theo { idHor = idHor.Value };
         // Filters the link table on the schedule id and keeps only the hour record ids.
         return tableHoraireHeureTheo.RecupererParFiltre(enrCherche).Select(hht => hht.idHtheo).ToArray();
      }

      private int? RecupererIdFicheHoraireContrat(int cttId)
      {
         BRIDATOTableHoraire_contrat tableHoraireContrat = new BRIDATOTableHoraire_contrat(cnx);
         BRIDATOEnrHoraire_contrat enrCherche = new BRIDATOEnrHoraire_contrat { idCtt = cttId };
         // The null-conditional operator yields null when the filter returns no link.
         return tableHoraireContrat.RecupererParFiltre(enrCherche).FirstOrDefault()?.idHor;
      }

      private int? RecupererIdFicheHoraireEtablissement(int etabId)
      {
         BRIDATOTableHoraire_etab tableHoraireEtab = new BRIDATOTableHoraire_etab(cnx);
         BRIDATOEnrHoraire_etab enrCherche = new BRIDATOEnrHoraire_etab { idEtab = etabId };
         // Same lookup as for contracts, but through the establishment link table.
         return tableHoraireEtab.RecupererParFiltre(enrCherche).FirstOrDefault()?.idHor;
      }

      private BRIDATOEnrHeures_theorique[] RecupererHeuresTheoriqueDossier()
      {
         BRIDATOTableHoraire tableHoraire = new BRIDATOTableHoraire(cnx);
         // Looks for schedules marked as the default.
         BRIDATOEnrHoraire enrCherche = new BRIDATOEnrHoraire { bDefaut = true };
         BRIDATOEnrHoraire[] enregistrement = tableHoraire.RecupererParFiltre(enrCherche);
         if (!enregistrement.Any())
         {
            return new BRIDATOEnrHeures_theorique[0];
         }
         // If several schedules are marked as the default, the first one returned is used.
         int idHoraire = enregistrement.FirstOrDefault().idId;
         // Passing the int converts it to the nullable parameter, so that method's no-id branch is
         // skipped here.
         int[] idsHeuresTheorique = RecupererIdsHeuresTheoriqueFicheHoraire(idHoraire);
         if (idsHeuresTheorique.Any())
         {
            return RecupererParListeCles(idsHeuresTheorique);
         }
         else
         {
            return new BRIDATOEnrHeures_theorique[0];
         }
      }

      public BRIDATOEnrHeures_theorique[] RecupererHeuresTheoriques(BRIDATOEnrContrat contrat)
      {
         // Resolution order is contract, then establishment, then default. An empty array at each
         // step moves on to the next.
         BRIDATOEnrHeures_theorique[] hThTra = RecupererHeuresTheoriqueContrat(contrat.idId);
         if (hThTra.Length != 0)
         {
            return hThTra;
         }
         // The contract must have a non-null oEtablissement here. An establishment id of 0 makes
         // this step return the default schedule directly.
         hThTra = RecupererHeuresTheoriqueEtablissement(contrat.oEtablissement.idId);
         if (hThTra.Length != 0)
         {
            return hThTra;
         }
         // Last resort, which can itself be empty when no valid seven-day default exists.
         return RecupererHeuresTheoriqueDefaut();
      }

      private BRIDATOEnrHeures_theorique[] SauvegarderHeuresTheoriques(Action<BRIDATOEnrHeures_theorique> affectValeursComplementaire, BRIDATOEnrHeures_theorique[] horaireDefautAUtiliser = null)
      {
         // The template must hold at least seven entries. When none is passed, the standard
         // default week is used.
         BRIDATOEnrHeures_theorique[] hThTraDefaut = horaireDefautAUtiliser ?? HeuresTheoriquesParDefaut;
         // Seven new records are built. iJour is always set to 1 through 7 by position, whatever
         // iJour values the template carries.
         BRIDATOEnrHeures_theorique[] enrAEnregistrer = new BRIDATOEnrHeures_theorique[7];
         for (int encours = 0; encours < 7; encours++)
         {
            enrAEnregistrer[encours] = new BRIDATOEnrHeures_theorique {
               iJour = encours + 1,
               hHeureAmDeb = hThTraDefaut[encours].hHeureAmDeb,
               hHeureAmFin = hThTraDefaut[encours].hHeureAmFin,
               hHeurePmDeb = hThTraDefaut[encours].hHeurePmDeb,
               hHeurePmFin = hThTraDefaut[encours].hHeurePmFin,
               bReposHebdo = hThTraDefaut[encours].bReposHebdo,
               bChomeHebdo = hThTraDefaut[encours].bChomeHebdo
            };
            // The caller-supplied action sets ownership fields such as contract or establishment
            // on each record before saving.
            affectValeursComplementaire(enrAEnregistrer[encours]);
         }
         // Keeps only the records from the save result that are among the seven built here.
         return SauvegardeEnregistrements(enrAEnregistrer).Where(t => enrAEnregistrer.Contains(t)).ToArray();
      }

      public BRIDATOEnrHeures_theorique[] CreerEtRecupererHeuresTheoriqueDefaut()
      {
         // Creates a standalone week with contract and establishment both set to 0.
         return SauvegarderHeuresTheoriques(enr => { enr.idCtt = 0; enr.idEtab = 0; });
      }

      public void SupprimerHeuresTheoriqueEtablissement(int etabId)
      {
         // The lookup refills this instance's own buffer. An empty result deletes nothing and
         // reports success.
         DeleteEnregistrements(RecupererParEtablissement(etabId));
      }

      public void SupprimerHeuresTheoriqueContrat(int cttId)
      {
         // Same pattern as the establishment version, keyed on the contract.
         DeleteEnregistrements(RecupererParContrat(cttId));
      }

      /// <summary>
      /// Builds a new template on each access, so callers can change it freely.
      /// </summary>
      private BRIDATOEnrHeures_theorique[] HeuresTheoriquesParDefaut
      {
         get
         {
            BRIDATOEnrHeures_theorique[] jours = new BRIDATOEnrHeures_theorique[7];
            for (int encours = 0; encours < 7; encours++)
            {
               jours[encours] = new BRIDATOEnrHeures_theorique();
               jours[encours].iJour = encours + 1;
               // iJour 1 to 5 get two time ranges. iJour 6 and 7 get "0000" in all four fields.
               if (jours[encours].iJour < 6)
               {
                  jours[encours].hHeureAmDeb = "0900";
                  jours[encours].hHeureAmFin = "1200";
                  jours[encours].hHeurePmDeb = "1400";
                  jours[encours].hHeurePmFin = "1800";
               }
               else
               {
                  jours[encours].hHeureAmDeb = "0000";
                  jours[encours].hHeureAmFin = "0000";
                  jours[encours].hHeurePmDeb = "0000";
                  jours[encours].hHeurePmFin = "0000";
               }
            }
            // Index 5 (iJour 6) is flagged as the weekly non-working day, and index 6 (iJour 7) as
            // the weekly rest day.
            jours[5].bChomeHebdo = true;
            jours[6].bReposHebdo = true;

            return jours;
         }
      }

      /// <summary>
      /// A variant template that returns a new array on each access, with different times from the
      /// standard one.
      /// </summary>
      public BRIDATOEnrHeures_theorique[] HeuresTheoriquesParDefautForfaitHeure
      {
         get
         {
            BRIDATOEnrHeures_theorique[] jours = new BRIDATOEnrHeures_theorique[7];
            for (int encours = 0; encours < 7; encours++)
            {
               jours[encours] = new BRIDATOEnrHeures_theorique();
               jours[encours].iJour = encours + 1;
               // iJour 1 to 4 run from "0830" to "1230" and from "1400" to "1800". iJour 5 ends at
               // "1700". iJour 6 and 7 get "0000" in all four fields.
               if (jours[encours].iJour <= 4)
               {
                  jours[encours].hHeureAmDeb = "0830";
                  jours[encours].hHeureAmFin = "1230";
                  jours[encours].hHeurePmDeb = "1400";
                  jours[encours].hHeurePmFin = "1800";
               }
               else if (jours[encours].iJour == 5)
               {
                  jours[encours].hHeureAmDeb = "0830";
                  jours[encours].hHeureAmFin = "1230";
                  jours[encours].hHeurePmDeb = "1400";
                  jours[encours].hHeurePmFin = "1700";
               }
               else
               {
                  jours[encours].hHeureAmDeb = "0000";
                  jours[encours].hHeureAmFin = "0000";
                  jours[encours].hHeurePmDeb = "0000";
                  jours[encours].hHeurePmFin = "0000";
               }
            }
            // Same weekly flags as the standard template: index 5 is the non-working day and index
            // 6 is the rest day.
            jours[5].bChomeHebdo = true;
            jours[6].bReposHebdo = true;

            return jours;
         }
      }
   }
}
