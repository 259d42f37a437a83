using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Classe d'accès à la table SERVICE.
    /// </summary>
    class BRIDATOTableService : BRIDATOTable<BRIDATOEnrService>
    {
        /// <summary>
        /// Column name used in the IN list of key lookups and in the duplicate check of
        /// SauvegardeEnregistrements.
        /// </summary>
        const string SER_ID = "SER_ID";
        /// <summary>
        /// Column names SER_CODE_SERV and SER_CODE_EQUIPE together form the CLEUNIQUE index
        /// declared on BRIDATOEnrService; SauvegardeEnregistrements checks that pair.
        /// </summary>
        const string SER_CODE_SERV = "SER_CODE_SERV";
        /// <summary>
        /// champ SQL de la rubrique sCodeEquipe :Code de l'équipe.
        /// Ex. « 01 »).
        /// </summary>
        const string SER_CODE_EQUIPE = "SER_CODE_EQUIPE";
        /// <summary>
        /// champ SQL de la rubrique sLibelle :Libellé du service ou de l'équipe
        ///(Ex. « B.T.S. Aide Soignant »)
        /// </summary>
        const string SER_LIBELLE = "SER_LIBELLE";
        /// <summary>
        /// champ SQL de la rubrique sSuffixeComptable :Suffixe comptable (utilisé
        /// par le logiciel de comptabilité).
        /// </summary>
        const string SER_SUFFIXE_COMPTABLE = "SER_SUFFIXE_COMPTABLE";
        /// <summary>
        /// Second instance of this table, created on demand by GetTableInterne, so lookups done
        /// during a save or delete leave this instance's loaded records untouched.
        /// </summary>
        private BRIDATOTableService tableInterne;

        /// <summary>
        /// Constructeur de la classe. Les enregistrements ne sont pas archivés.
        /// </summary>
        /// <param name="bddcnx">Objet de connexion aux données. </param>
        public BRIDATOTableService(BRIDATO.SQL.BRIDATOBddCnx bddcnx) : base(bddcnx)
        {
        }

        /// <summary>
        /// Constructeur de la classe. 
        /// </summary>
        /// <param name="bddcnx">Objet de connexion aux données. </param>
        /// <param name="barchive"> </param>
        internal BRIDATOTableService(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {
        }

        ///<summary>
        ///Méthode heritée de BRIDATO.SQL.BRIDATOTable
        ///</summary>
        protected override System.Type getTypeEnregistrement()
        {
            // The base class uses this type to map rows onto BRIDATOEnrService fields.
            return typeof(BRIDATOEnrService);
        }


        /// <summary>
        /// Obtient la liste des éléments de la table triée par clef primaire.
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrService[] enregistrements
        {
            get
            {
                // Re-sorted by primary key on every read, so callers get id order whatever
                // psOrderBy the loading query used. Each read builds a new array.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }
        /// <summary>
        /// Charge les enregistrements qui correspondent à la réplication des enregistrements passés en paramètre.
        /// Les enregistrements sont stockés dans la tables d'enregistrements courante.
        /// La liste des enregistrements est triée par <paramref name="psOrderBy"/> 
        /// </summary>
        /// <param name="enrsFiltre">Ensemble des enregistrements sur lesquels doivent se faire le filtre.</param>
        /// <param name="psOrderBy">Champ de tri pour le chargement des enregistrements.  (voir syntaxe SQL).</param>
        /// <param name="psLimit">Limite du nombre d'enregistrements chargés. </param>
        /// <returns>Résultat de la sélection.</returns>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(BRIDATOEnrService[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            // Loads into this instance's record set, replacing what a previous select loaded.
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }
        /// <summary>
        /// Charge tous les enregistrements de la table.
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererTous")]
        public void recupAll()
        {
            base.recupAll();
        }


        /// <summary>
        /// Récupère tous les enregistrements
        /// </summary>
        /// <returns></returns>
        public BRIDATOEnrService[] RecupererTous()
        {
            // recupAll fills the record set; the property then returns it sorted by idId.
            recupAll();
            return enregistrements;
        }


        /// <summary>
        /// Retourne une liste d'enregistrement par réplication de l'enregistrement passé en paramètre
        /// </summary>
        /// <param name="enrsFiltre"></param>
        /// <returns></returns>
        public BRIDATOEnrService[] RecupererParFiltre(params BRIDATOEnrService[] enrsFiltre)
        {
            // Forwards with no ORDER BY and no limit. An empty params call returns an empty array
            // without querying.
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }
        /// <summary>
        /// Retourne une liste d'enregistrement par réplication de l'enregistrement passé en paramètre
        /// </summary>
        /// <param name="enrsFiltre">Enregistrements avec lesquels on va appliquer un filtre pour la recherche. </param>
        /// <param name="psOrderBy">Champs pour le chargement des enregistrements.</param>
        /// <param name="psLimit"></param>
        /// <returns></returns>
        public BRIDATOEnrService[] RecupererParFiltre(IEnumerable<BRIDATOEnrService> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns nothing rather than the whole table.
            if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrService[0];
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);

            // Returns the records just loaded, sorted by idId. An empty array stands in when the
            // base holds no set.
            return enregistrements ?? new BRIDATOEnrService[0];
        }

        /// <summary>
        /// Retourne une liste d'enregistrement par rapport a une condition SQL passé en paramètre
        /// </summary>
        /// <param name="condition">Condition</param>
        /// <returns></returns>
        public BRIDATOEnrService[] RecupererParCondition(string condition)
        {
            // The condition is passed to the query as written, so it must already be valid SQL for
            // this table.
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }
        /// <summary>
        /// Retourne une liste d'enregistrement par rapport a la liste des clés primaires
        /// </summary>
        /// <param name="cles"> </param>
        /// <returns></returns>
        public BRIDATOEnrService[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // Empty input returns early; otherwise the IN list below would be empty, which is
            // invalid SQL.
            if ((cles == null) || (!cles.Any())) return new BRIDATOEnrService[0];
            // Builds ",3,7,12" for keys 3, 7, 12. Substring(1) drops the leading comma, giving
            // "3,7,12".
            string sValeurs = "";
            foreach (int valeur in cles)
                sValeurs += ("," + valeur.ToString());

            // Duplicate keys are kept in the list, which does not change the rows matched.
            return RecupererParCondition("(" + getNomTable() + ".SER_ID IN (" + sValeurs.Substring(1) + "))");
        }

        public BRIDATOEnrService RecupererParCleUnique(string _sCodeServ,string _sCodeEquipe)
        {
            // The setters record a field only when its value changes. Setting a placeholder first
            // forces the real values below to count as changes, even when they are empty strings
            // equal to the defaults. An empty team code therefore still takes part in the filter.
            var filtre = new BRIDATOEnrService() 
            {sCodeServ = "VALEUR_TMP_FICHIER_TT", 
             sCodeEquipe = "VALEUR_TMP_FICHIER_TT" };
            filtre.sCodeServ = _sCodeServ; 
            filtre.sCodeEquipe = _sCodeEquipe; 

            // The CLEUNIQUE index allows at most one row per pair. FirstOrDefault returns null
            // when the pair is absent.
            return RecupererParFiltre(filtre).FirstOrDefault();
        }

        /// <summary>
        /// Each tuple is (service code, team code). The result holds only the pairs that exist, in
        /// idId order, not in input order.
        /// </summary>
        public BRIDATOEnrService[] RecupererParListeCleUnique(IEnumerable<(string, string)> liste)
        {
            // Count() enumerates the list once here and again in the loop.
            var filtres = new List<BRIDATOEnrService>(liste.Count());

            foreach (var item in liste)
            {
                // Placeholder values first, for the same reason as in RecupererParCleUnique, so
                // empty codes are recorded in the filter.
                var enr = new BRIDATOEnrService 
                { sCodeServ = "VALEUR_TMP_FICHIER_TT", 
                    sCodeEquipe = "VALEUR_TMP_FICHIER_TT" };
                enr.sCodeServ = item.Item1;
                enr.sCodeEquipe = item.Item2;
                filtres.Add(enr);
            }

            // Returns an empty array when the list is empty.
            return RecupererParFiltre(filtres.ToArray());
        }


        /// <summary>
        /// Deletes the contracts linked to these services. It must run before the services
        /// themselves are removed.
        /// </summary>
        void SupprimerDansTablesDetails(BRIDATOEnrService[] enrs)
        {
            // The query is deferred. DeleteEnregistrementsParServices enumerates the keys when it
            // runs.
            IEnumerable<int> cles = enrs.Select(e => e.idId);

            //Toujours effacer dans l'ordre inverse de la création
            var bddContrat = new BRIDATOTableContrat(cnx);
            // Uses the same connection as this table.
            bddContrat.DeleteEnregistrementsParServices(cles);
        }

        /// <summary>
        /// Rebuilt when the connection changes, so the inner table never queries through a stale
        /// connection.
        /// </summary>
        BRIDATOTableService GetTableInterne()
        {
            // Reference comparison: a new connection object, even to the same database, creates a
            // new inner table.
            if (tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableService(cnx);

            return tableInterne;
        }
        /// <summary>
        /// Effectue la suppression d'un enregistrement dans la base de données.
        /// </summary>
        /// <returns>Vrai si l'enregistrement a été supprimé. Sinon Faux s'il a été modifié, ou s'il a le statut "detruit"</returns>
        public override bool DeleteEnregistrement(BRIDATOEnrService enregistrement)
        {
            // A null record counts as already deleted and reports success.
            if (enregistrement == null)
                return true;
            else
                return DeleteEnregistrements(new BRIDATOEnrService[] { enregistrement });
        }


        /// <summary>
        /// Effectue la suppression de l'enregistrement dont la clé primaire est fournie dans la base de données.
        /// </summary>
        /// <returns>Vrai si l'enregistrement a été supprimé. Sinon Faux s'il a été modifié, ou s'il a le statut "detruit"</returns>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Reads through the inner table so this instance's loaded records are not replaced. A
            // missing key counts as already deleted.
            BRIDATOEnrService enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            
            if (enr == null)
                return true;
            else
                return DeleteEnregistrement(enr);
        }

        /// <summary>
        /// effectue la suppression des enregistrements passés en paramètres 
        /// envoie une exception BRIDATOTableExceptionViolationIntegriteReferentielle 
        /// si DeleteOption n'est pas à BRIDATODeleteOption.SUPPRESSION_EN_CASCADE
        /// </summary>
        /// <param name="enrs"></param>
        /// <returns>Résultat de la requête</returns>
        public override bool DeleteEnregistrements(BRIDATOEnrService[] enrs)
        {
            // Null or empty input is a successful no-op and deletes no contracts.
            if (enrs == null || !enrs.Any()) return true;
            // Contracts first, then services. Reversing the order would leave contracts pointing
            // at missing services.
            SupprimerDansTablesDetails(enrs);
            // The base result is returned. The contract deletion result is not checked here.
            return base.DeleteEnregistrements(enrs);
        }
        /// <summary>
        /// Suppression d'enregistrements sur une condition donnée. Le résultat de la condition est récupéré depuis la base de donnée. Chaque enregistrement est ensuite
        /// supprimé dans une transaction. La fonction retourne vrai si la transaction est valide, sinon faux.   
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public override bool DeleteEnregistrements(string condition)
        {
            // Replaces this instance's loaded records with those matching the condition.
            BRIDATOEnrService[] enrs = RecupererParCondition(condition);
            // Nothing matches: success, and no delete is issued.
            if (!enrs.Any()) return true;
            else return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Compte le nombre d'enregistrements. Le critère de selection sera étudié pour que si possible on trouve une index. Sinon la selection se fera
        /// de manière séquentielle (mais seulement si l'objet connexion utilisé pour cette table l'autorise). 
        /// Si <paramref name="enrsFiltre"/> est transmis, on peut préciser un mode de selection  par défaut et une valeur de critère de sélection.
        /// </summary>
        /// <param name="enrsFiltre"></param>
        /// <returns></returns>
        public int Compter(IEnumerable<BRIDATOEnrService> enrsFiltre = null)
        {
            // With no filter the condition stays empty and SQLCompte receives "".
            string condition = "";
            if (enrsFiltre != null)
                foreach (BRIDATOEnrService enr in enrsFiltre)
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
            return SQLCompte(condition);
        }
        /// <summary>
        /// Retourne la clé primaire maximale de cette table 
        /// </summary>
        /// <returns></returns>
        public int MaxClePrimaire()
        {
            // Any fractional part is dropped before the int conversion. A value beyond the Int32
            // range makes Convert.ToInt32 throw OverflowException.
            decimal d = SQLMaximum(SER_ID, "");
            return Convert.ToInt32(Math.Truncate(d));
        }
        /// <summary>
        /// Sauvegarde un ou plusieurs enregistrements.
        /// </summary>
        /// <param name="enregistrements"></param>
        /// <returns><paramref name="enregistrements"/> valorisé(s).</returns>
        public override BRIDATOEnrService[] SauvegardeEnregistrements(BRIDATOEnrService[] enregistrements)
        {
            // Null entries are dropped first, so they never reach the checks or the base save.
            enregistrements = enregistrements.Where(o => o != null).ToArray();
            // Nothing left to save: returns an empty array, not the input.
            if (!enregistrements.Any()) return new BRIDATOEnrService[0];

            // The key is "service;team". Only the first duplicated pair in the batch is reported.
            var dup = enregistrements.GroupBy(o => o.sCodeServ + ";" + o.sCodeEquipe).FirstOrDefault(g => g.Count() > 1);
            if (dup != null)
                throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Service\" identiques ({0} / {1})",
                                                      dup.First().sCodeServ, dup.First().sCodeEquipe);

            // Looks for rows already in the database with the same pair but a different SER_ID. A
            // record saved again with its own id does not match itself.
            string condition = "";
            foreach (BRIDATOEnrService enr in enregistrements)
                condition = outilSQL.ajouteCondition(condition,
                                                     string.Format("(({0}.{1} = {2}) AND ({3}.{4} = {5}) AND ({6}.{7}<>{8}))",
                                                        getNomTable(), SER_CODE_SERV, outilSQL.Quote(enr.sCodeServ),
                                                        getNomTable(), SER_CODE_EQUIPE, outilSQL.Quote(enr.sCodeEquipe),
                                                        getNomTable(), SER_ID, enr.idId), "OR");

            // This query replaces the records loaded in this instance.
            var enrsAModifier = RecupererParCondition(condition);
            if (enrsAModifier.Any())
            {
                string enrsMDP = "";
                foreach (BRIDATOEnrService enr in enrsAModifier)
                    enrsMDP += ("(" + enr.sCodeServ + " / " + enr.sCodeEquipe + ") ");
                throw new ViolationCleUniqueException("\"Service\" déjà existants : " + enrsMDP);
            }

            // Saved only when neither check raised.
            return base.SauvegardeEnregistrements(enregistrements);
        }
        /// <summary>
        /// Sauvegarde un enregistrement.
        /// </summary>
        /// <param name="enregistrement"></param>
        /// <returns><paramref name="enregistrement"/> valorisé.</returns>
        public override BRIDATOEnrService SauvegardeEnregistrement(BRIDATOEnrService enregistrement)
        {
            // Queried through the inner table so the existing record lookup does not disturb this
            // instance's loaded records.
            BRIDATOEnrService enr = GetTableInterne().RecupererParCleUnique(enregistrement.sCodeServ, enregistrement.sCodeEquipe);
            // A row with the same pair and a different id is a conflict. A row with the same id is
            // this record being updated.
            if (enr != null && enr.idId != enregistrement.idId)
                throw new ViolationCleUniqueException("\"Service\" déjà existant ({0} / {1})", enregistrement.sCodeServ, enregistrement.sCodeEquipe);
            // A null argument throws on its sCodeServ access at the line above, before reaching
            // this call.
            return base.SauvegardeEnregistrement(enregistrement);
        }

        /// <summary>
        /// Retourne les équipes liés à un service
        /// </summary>
        /// <param name="codesServ"> </param>
        /// <returns></returns>
        public BRIDATOEnrService[] RecupererEquipesParService(string[] codesServ)
        {
            // Each code gives one filter, so the result is every team of the listed services, in
            // idId order.
            var filtres = new List<BRIDATOEnrService>(codesServ.Count());

            foreach (string codeserv in codesServ)
            {
                var enr = new BRIDATOEnrService();
                // Only sCodeServ is set, so only the service code filters the rows. An empty code
                // equals the default and is not recorded as a change.
                enr.sCodeServ = codeserv;
                filtres.Add(enr);
            }

            return RecupererParFiltre(filtres.ToArray());
        }
    }
}
