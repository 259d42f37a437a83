using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{

    /// <summary>
    /// Table du gestionnaire Regul_rappel_contrat : REGUL_RAPPEL_CONTRAT.
    /// </summary>
    internal class BRIDATOTableRegul_rappel_contrat : BRIDATOTable<BRIDATOEnrRegul_rappel_contrat>
    {
        #region champs
        /// <summary>
        /// Column names used when building raw SQL text in this class. They must match the names
        /// given in the record's BRIDATOAttributRubriqueBdd attributes.
        /// </summary>
        private const string RRC_ID = "RRC_ID";
        private const string RRP_ID = "RRP_ID";
        private const string CTT_ID = "CTT_ID";
        #endregion champs

        /// <summary>
        /// Instancie un objet du type <see cref="BRIDATOTableRegul_rappel_contrat"/>.
        /// </summary>
        /// <param name="bddcnx">Connexion BRIDATO SQL</param>
        public BRIDATOTableRegul_rappel_contrat(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }

        /// <summary>
        /// Instancie un objet du type <see cref="BRIDATOTableRegul_rappel_contrat"/>.
        /// </summary>
        /// <param name="bddcnx">Connexion BRIDATO SQL</param>
        /// <param name="barchive">Table historique si true.</param>
        internal BRIDATOTableRegul_rappel_contrat(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        /// <summary>
        /// Type d'enregistrement de la table.
        /// </summary>
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrRegul_rappel_contrat);
        }

        /// <summary>
        /// Liste des enregistrements chargés
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrRegul_rappel_contrat[] enregistrements
        {
            get
            {
                // Builds a new array sorted by idId on every read. Every Recuperer* method returns
                // rows in ascending primary-key order, and that sort is applied after any
                // psOrderBy the query used.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        /// <summary>
        /// Sélectionne les enregistrements de la table Regul_rappel_contratDB.TABLENAME en fonction des valeurs
        /// filtrées et des limites de pagination.
        /// </summary>
        /// <param name="enrsFiltre">Les enregistrements servant de filtre dont les champs non vides
        ///                         ³sont utilisés dans la condition SQL WHERE.</param>
        /// <param name="psOrderBy">Condition ORDER BY de la requête SQL, nom colonne suivi de [desc]</param>
        /// <param name="psLimit">Condition LIMIT de la requête SQL soit 'start;number'</param>
        /// <returns>Nombre d'enregistrements trouvés</returns>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrRegul_rappel_contrat[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            // Passes straight to the base query. Results land in the loaded set and are read back
            // through the sorted property.
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        /// <summary>
        /// Charge tous les enregistrements de la table
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        /// <summary>
        /// Retourne tous les enregistrements de la table
        /// </summary>
        /// <returns>Retourne la liste des enregistrements</returns>
        public BRIDATOEnrRegul_rappel_contrat[] RecupererTous()
        {
            // Loads every row into this instance's loaded set, then returns them through the
            // sorted property.
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Retourne les enregistrements en fonction des enregistrements filtres suivants les valeurs
        /// non vides dans les champs.
        /// </summary>
        /// <param name="enrsFiltre">Les enregistrements servant de filtre dont les champs non vides
        /// sont utilisés dans la condition SQL WHERE.</param>
        /// <returns>Retourne la liste des enregistrements</returns>
        public BRIDATOEnrRegul_rappel_contrat[] RecupererParFiltre(params BRIDATOEnrRegul_rappel_contrat[] enrsFiltre)
        {
            // Convenience form with no ordering or limit. Calling it with no arguments gives an
            // empty array and runs no query.
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        /// Retourne les enregistrements en fonction des enregistrements filtres suivants les valeurs
        /// non vides dans les champs en respectant l'ordre et la limite.
        /// </summary>
        /// <param name="enrsFiltre">Les enregistrements servant de filtre dont les champs non vides
        /// sont utilisés dans la condition SQL WHERE.</param>
        /// <param name="psOrderBy">Condition ORDER BY de la requête SQL, nom colonne suivi de [desc]</param>
        /// <param name="psLimit">Condition LIMIT de la requête SQL soit 'start, number'</param>
        /// <returns>Retourne la liste des enregistrements</returns>
        public BRIDATOEnrRegul_rappel_contrat[] RecupererParFiltre(
            IEnumerable<BRIDATOEnrRegul_rappel_contrat> enrsFiltre,
            string psOrderBy,
            string psLimit = "")
        {
            // An empty or null filter returns an empty array without querying, so "no filter"
            // never means "all rows".
            if (enrsFiltre is null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrRegul_rappel_contrat[0];
            }
            // Each filter record contributes its non-empty fields to the WHERE clause. The rows
            // found replace this instance's loaded set.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // Guarantees a non-null result to callers of the filter overloads.
            return enregistrements ?? new BRIDATOEnrRegul_rappel_contrat[0];
        }

        /// <summary>
        /// Sélectionne les enregistrements de la base en fonction de la condition spécifiée
        /// </summary>
        /// <param name="condition">Condition SQL de la requête</param>
        /// <returns>Retourne la liste des enregistrements sélectionnés ou null si aucun</returns>
        public BRIDATOEnrRegul_rappel_contrat[] RecupererParCondition(string condition)
        {
            // The condition string goes into the WHERE clause as given. Column references in it
            // must be prefixed with getNomTable().
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        /// <summary>
        /// Sélectionne les enregistrements de la base en fonction de la liste de clés primaires
        /// </summary>
        /// <param name="cles">Liste des clés primaires</param>
        /// <returns>Retourne la liste des enregistrements sélectionnés ou null si aucun</returns>
        public BRIDATOEnrRegul_rappel_contrat[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // An empty key list returns early. Without this, Substring(1) below would run on an
            // empty string and throw.
            if (cles is null || !cles.Any())
            {
                return new BRIDATOEnrRegul_rappel_contrat[0];
            }
            string pStrCondition = "";
            foreach (int key in cles)
            {
                // Each key is prefixed with a comma. For keys 3, 7 and 12 this builds ",3,7,12";
                // Substring(1) then gives "3,7,12".
                pStrCondition += ',' + key.ToString();
            }
            // The keys are integers, so they are written into the IN list without quotes.
            return RecupererParCondition("(" + getNomTable() + ".RRC_ID IN (" + pStrCondition.Substring(1) + "))");
        }

        /// <summary>
        /// Sélectionne la liste des enregistrements de la base en fonction de la liste de clés étrangère
        /// </summary>
        /// <param name="cles">Liste des clés</param>
        /// <returns>Retourne la liste des enregistrements sélectionnés ou null si aucun</returns>
        public BRIDATOEnrRegul_rappel_contrat[] RecupererParContrats(IEnumerable<int> cles)
        {
            // An empty contract list returns early, for the same Substring reason as
            // RecupererParListeCles.
            if (cles is null || !cles.Any())
            {
                return new BRIDATOEnrRegul_rappel_contrat[0];
            }
            string pStrCondition = "";
            foreach (var cle in cles)
            {
                // Builds ",a,b,c"; the leading comma is dropped below.
                pStrCondition += ',' + cle.ToString();
            }
            // Selects every link row whose CTT_ID is in the list. One contract can match several
            // rows, one per adjustment.
            return RecupererParCondition("(" + getNomTable() + ".CTT_ID IN (" + pStrCondition.Substring(1) + "))");
        }

        /// <summary>
        /// Sélectionne l'enregistrement de la base en fonction de la clé étrangère
        /// </summary>
        /// <param name="cle">clé</param>
        /// <returns>Retourne la liste des enregistrements sélectionnés ou null si aucun</returns>
        public BRIDATOEnrRegul_rappel_contrat[] RecupererParContrat(int cle)
        {
            // Single-contract form; may return several rows.
            return RecupererParContrats(new int[] { cle });
        }

        /// <summary>
        /// Sélectionne la liste des enregistrements de la base en fonction de la liste de clés étrangère
        /// </summary>
        /// <param name="cles">Liste des clés</param>
        /// <returns>Retourne la liste des enregistrements sélectionnés ou null si aucun</returns>
        public BRIDATOEnrRegul_rappel_contrat[] RecupererParRegul_rappel_paies(IEnumerable<int> cles)
        {
            // An empty list returns early so Substring(1) is never applied to an empty string.
            if (cles is null || !cles.Any())
            {
                return new BRIDATOEnrRegul_rappel_contrat[0];
            }
            string pStrCondition = "";
            foreach (var cle in cles)
            {
                pStrCondition += ',' + cle.ToString();
            }
            // Selects every link row attached to any of the given adjustments (RRP_ID).
            return RecupererParCondition("(" + getNomTable() + ".RRP_ID IN (" + pStrCondition.Substring(1) + "))");
        }

        /// <summary>
        /// Sélectionne l'enregistrement de la base en fonction de la clé étrangère
        /// </summary>
        /// <param name="cle">clé</param>
        /// <returns>Retourne la liste des enregistrements sélectionnés ou null si aucun</returns>
        public BRIDATOEnrRegul_rappel_contrat[] RecupererParRegul_rappel_paie(int cle)
        {
            // Single-adjustment form; may return one row per linked contract.
            return RecupererParRegul_rappel_paies(new int[] { cle });
        }

        /// <summary>
        /// Sélectionne l'enregistrement de la base en fonction des clés de l'index unique
        /// </summary>
        /// <param name="_idRrp">Paramètre obligatoire pour la recherche de l'enregistrement avec la clé du
        /// champ RRP_ID</param>
        /// <param name="_idCtt">Paramètre obligatoire pour la recherche de l'enregistrement avec la clé du
        /// champ CTT_ID</param>
        /// <returns>Retourne la liste des enregistrements sélectionnés ou null si aucun</returns>
        public BRIDATOEnrRegul_rappel_contrat RecupererParCleUnique(int _idRrp, int _idCtt)
        {
            BRIDATOEnrRegul_rappel_contrat enrFiltre = new BRIDATOEnrRegul_rappel_contrat()
            {
                idRrp = int.MinValue,
                idCtt = int.MinValue,
            };
            // Both parts of the CLEUNIQUE index (RRP_ID, CTT_ID) are set, so the filter can match
            // at most one stored row.
            enrFiltre.idRrp = _idRrp;
            enrFiltre.idCtt = _idCtt;
            // Returns null when the pair is not stored.
            return RecupererParFiltre(enrFiltre).FirstOrDefault();
        }

        /// <summary>
        /// Sélectionne les enregistrements de la base en fonction de la liste des clés unique
        /// </summary>
        /// <param name="liste">Liste des clés uniques</param>
        /// <returns>Retourne la liste des enregistrements sélectionnés ou null si aucun</returns>
        public BRIDATOEnrRegul_rappel_contrat[] RecupererParListeCleUnique(IEnumerable<(int idRrp, int idCtt)> liste)
        {
            // liste is enumerated twice, once by Count() and once by foreach, so a lazy sequence
            // is evaluated twice.
            var enrFiltres = new List<BRIDATOEnrRegul_rappel_contrat>(liste.Count());
            foreach (var cles in liste)
            {
                BRIDATOEnrRegul_rappel_contrat enrFiltre = new BRIDATOEnrRegul_rappel_contrat()
                {
                    idRrp = int.MinValue,
                    idCtt = int.MinValue,
                };
                // Each tuple becomes one filter record holding both unique-index fields.
                enrFiltre.idRrp = cles.idRrp;
                enrFiltre.idCtt = cles.idCtt;
                enrFiltres.Add(enrFiltre);
            }
            // An empty liste yields an empty filter array, and RecupererParFiltre returns an empty
            // result without querying.
            return RecupererParFiltre(enrFiltres.ToArray());
        }

        /// <summary>
        /// Supprime la liste des enregistrements de la base en fonction de la liste de clés étrangère
        /// </summary>
        /// <param name="cles">Liste des clés</param>
        /// <returns>Retourne true si l'exécution est OK</returns>
        public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
        {
            // Nothing to delete counts as success.
            if (cles is null || !cles.Any())
            {
                return true;
            }
            var enrFiltres = new List<BRIDATOEnrRegul_rappel_contrat>(cles.Count());
            foreach (var cle in cles)
            {
                BRIDATOEnrRegul_rappel_contrat enrFiltre = new BRIDATOEnrRegul_rappel_contrat();
                // Only the contract key is set, so the filter selects all links to that contract.
                enrFiltre.idCtt = cle;
                enrFiltres.Add(enrFiltre);
            }
            // The lookup uses the internal table so that this instance's loaded set, which callers
            // may be holding, is not replaced.
            var enrs = GetTableInterne().RecupererParFiltre(enrFiltres.ToArray());
            // No matching rows is treated as success and skips the delete call.
            if (enrs.Length == 0)
            {
                return true;
            }
            // Deletes go through the overridden DeleteEnregistrements, which keeps the null/empty
            // guard.
            return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Supprime l'enregistrement de la base en fonction de la clé étrangère
        /// </summary>
        /// <param name="cle">clé</param>
        /// <returns>Retourne true si l'exécution est OK</returns>
        public bool DeleteEnregistrementsParContrat(int cle)
        {
            // Single-contract form of the delete.
            return DeleteEnregistrementsParContrats(new int[] { cle });
        }

        /// <summary>
        /// Supprime la liste des enregistrements de la base en fonction de la liste de clés étrangère
        /// </summary>
        /// <param name="cles">Liste des clés</param>
        /// <returns>Retourne true si l'exécution est OK</returns>
        public bool DeleteEnregistrementsParRegul_rappel_paies(IEnumerable<int> cles)
        {
            // Nothing to delete counts as success.
            if (cles is null || !cles.Any())
            {
                return true;
            }
            var enrFiltres = new List<BRIDATOEnrRegul_rappel_contrat>(cles.Count());
            foreach (var cle in cles)
            {
                BRIDATOEnrRegul_rappel_contrat enrFiltre = new BRIDATOEnrRegul_rappel_contrat();
                // Only the adjustment key is set, so every contract link of that adjustment is
                // selected.
                enrFiltre.idRrp = cle;
                enrFiltres.Add(enrFiltre);
            }
            // The lookup runs on the internal table so the public loaded set stays untouched.
            var enrs = GetTableInterne().RecupererParFiltre(enrFiltres.ToArray());
            if (enrs.Length == 0)
            {
                return true;
            }
            // Deletes every link found for the given adjustments.
            return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Supprime l'enregistrement de la base en fonction de la clé étrangère
        /// </summary>
        /// <param name="cle">clé</param>
        /// <returns>Retourne true si l'exécution est OK</returns>
        public bool DeleteEnregistrementsParRegul_rappel_paie(int cle)
        {
            // Single-adjustment form; called from the adjustment table when an adjustment is
            // deleted.
            return DeleteEnregistrementsParRegul_rappel_paies(new int[] { cle });
        }

        #region role_table_interne
        /// <summary>
        /// Table qui sera utilisé en interne afin de ne pas impacter
        /// l'historique de recherche de la table global
        /// </summary>
        BRIDATOTableRegul_rappel_contrat tableInterne;

        /// <summary>
        /// Retourne la table interne pour la recherche
        /// </summary>
        BRIDATOTableRegul_rappel_contrat GetTableInterne()
        {
            // The internal table is rebuilt when the connection object changes, so its lookups
            // always run on this table's current connection.
            if (tableInterne is null || tableInterne.cnx != cnx)
            {
                tableInterne = new BRIDATOTableRegul_rappel_contrat(cnx);
            }
            return tableInterne;
        }
        #endregion role_table_interne

        /// <summary>
        /// Méthode de destruction d'un enregistrement du gestionnaire Regul_rappel_contrat. 
        /// </summary>
        /// <param name="enregistrement">Enregistrement à supprimer</param>
        /// <returns>Retourne true si l'exécution est OK</returns> 
        public override bool DeleteEnregistrement(BRIDATOEnrRegul_rappel_contrat enregistrement)
        {
            // A null record counts as already deleted.
            if (enregistrement is null)
            {
                return true;
            }

            // Routed through the array overload so single and batch deletes follow one path.
            return DeleteEnregistrements(new BRIDATOEnrRegul_rappel_contrat[] { enregistrement });
        }


        /// <summary>
        /// Méthode de destruction d'un enregistrement du gestionnaire Regul_rappel_contrat. 
        /// </summary>
        /// <param name="clePrimaire">Clé primaire nécessaire pour la suppression
        /// du Regul_rappel_contrat à supprimer</param>
        /// <returns>Retourne true si l'exécution est OK</returns>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The record is loaded through the internal table so this instance's loaded set is not
            // overwritten.
            BRIDATOEnrRegul_rappel_contrat enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);

            // An unknown key counts as already deleted and returns true.
            if (enregistrement is null)
            {
                return true;
            }

            return DeleteEnregistrement(enregistrement);
        }

        /// <summary>
        /// Efface les enregistrement de la table
        /// </summary>
        /// <param name="enrs">Enregistrement à effacer</param>
        /// <returns>true si effacé correctement, false si non</returns>
        public override bool DeleteEnregistrements(BRIDATOEnrRegul_rappel_contrat[] enrs)
        {
            // A null or empty array returns true without calling the base delete.
            if (enrs is null || !enrs.Any())
            {
                return true;
            }

            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Efface les enregistrement de la table en fonction d'une condition
        /// </summary>
        /// <param name="condition">Condition SQL d'effacement</param>
        /// <returns>true si effacé correctement, false si non</returns>
        public override bool DeleteEnregistrements(string condition)
        {
            // Loads the rows first so the delete goes through the record-based overload rather
            // than a raw SQL delete.
            var enrs = RecupererParCondition(condition);
            if (!enrs.Any())
            {
                return true;
            }

            return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Compte le nombre d'enregistrement de la table suivant les enregistrements filtres
        /// </summary>
        /// <param name="enrsFiltre">Liste des enregistrements servant de filtre</param>
        /// <returns>Nombre d'enregistrement</returns>
        public int Compter(IEnumerable<BRIDATOEnrRegul_rappel_contrat> enrsFiltre = null)
        {
            // With a null or empty filter the condition stays empty, and SQLCompte receives "".
            string pStrCondition = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrRegul_rappel_contrat enr in enrsFiltre)
                {
                    // Each filter record becomes a parenthesised condition built from its
                    // non-empty fields. The conditions are joined with OR, so the count covers
                    // rows matching any of the filters.
                    pStrCondition = outilSQL.ajouteCondition(pStrCondition,
                        "(" + cnx.construitConditionFiltre(shema, enr) + ")",
                        "OR");
                }
            }

            return SQLCompte(pStrCondition);
        }

        /// <summary>
        /// Retourne la valeur maximum de la clé primaire
        /// </summary>
        /// <returns>Valeur maximum de la clé primaire</returns>
        public int MaxClePrimaire()
        {
            // SQLMaximum's result is truncated toward zero before the cast to int.
            return (int)Math.Truncate(SQLMaximum(RRC_ID));
        }


        #region SauveEnregistrement
        /// <summary>
        /// Sauvegarde un enregistrement du gestionnaire Regul_rappel_contrat.
        /// </summary>
        /// <param name="enregistrements">Liste des enregistrements à sauvegarder</param>
        public override BRIDATOEnrRegul_rappel_contrat[] SauvegardeEnregistrements(BRIDATOEnrRegul_rappel_contrat[] enregistrements)
        {
            // Null entries are dropped first. An array made only of nulls saves nothing and
            // returns an empty array.
            enregistrements = enregistrements.Where(o => !(o is null)).ToArray();

            if (!enregistrements.Any())
            {
                return new BRIDATOEnrRegul_rappel_contrat[0];
            }

            #region détection des doublons
            // Groups the batch by "idRrp;idCtt"; for example 5 and 12 give "5;12". The separator
            // keeps pairs such as 51/2 and 5/12 from producing the same key, which "512" would.
            var doublons = enregistrements.GroupBy(o => o.idRrp.ToString() + ";" + o.idCtt.ToString()).FirstOrDefault(g => g.Count() > 1);
            if (doublons != null)
            {
                // Only the first duplicated pair is reported. The whole batch is rejected before
                // anything is written.
                throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Regul Rappel Contrat\" identiques ({0} / {1})", doublons.First().idRrp, doublons.First().idCtt);
            }
            #endregion détection des doublons

            #region Vérification des doublons sur la base
            String pStrCondition = "";
            foreach (BRIDATOEnrRegul_rappel_contrat enr in enregistrements)
            {
                // One clause per record, joined with OR. RRC_ID <> idId excludes the record's own
                // stored row, so re-saving an existing link does not count as a duplicate of
                // itself.
                pStrCondition = outilSQL.ajouteCondition(pStrCondition,
                    string.Format("(({0}.{1} = {2}) AND ({3}.{4} = {5}) AND ({6}.{7}<>{8}))",
                    getNomTable(), RRP_ID, enr.idRrp, getNomTable(), CTT_ID, enr.idCtt, getNomTable(), RRC_ID, enr.idId), "OR");
            }

            // This query replaces this instance's loaded set, unlike the single-record save, which
            // uses the internal table.
            BRIDATOEnrRegul_rappel_contrat[] enrsTests = RecupererParCondition(pStrCondition);
            if (enrsTests.Any())
            {
                string pStrDetails = "";
                foreach (BRIDATOEnrRegul_rappel_contrat enrDoublon in enrsTests)
                {
                    // Lists every conflicting pair found in the database, for example "(5 / 12) (5
                    // / 13) ".
                    pStrDetails += $"({enrDoublon.idRrp} / {enrDoublon.idCtt}) ";
                }
                throw new ViolationCleUniqueException("\"Regul Rappel Contrat\" déjà existants : " + pStrDetails);
            }
            #endregion Vérification des doublons sur la base

            // Reached only when the batch has no internal duplicates and no stored row shares a
            // pair with it.
            return base.SauvegardeEnregistrements(enregistrements);
        }

        /// <summary>
        /// Sauvegarde un enregistrement du gestionnaire Regul_rappel_contrat.
        /// </summary>
        /// <param name="enregistrement">Objet Regul_rappel_contrat à sauvegarder</param>
        public override BRIDATOEnrRegul_rappel_contrat SauvegardeEnregistrement(BRIDATOEnrRegul_rappel_contrat enregistrement)
        {
            #region Vérification des doublons sur la base
            // The lookup goes through the internal table so the caller's loaded set is kept.
            BRIDATOEnrRegul_rappel_contrat enrTest = GetTableInterne().RecupererParCleUnique(enregistrement.idRrp, enregistrement.idCtt);
            // A stored row with the same pair but a different id is a conflict. Finding the
            // record's own row is allowed, so updates pass.
            if (enrTest != null && enrTest.idId != enregistrement.idId)
            {
                throw new ViolationCleUniqueException("\"Regul Rappel Contrat\" déjà existant ({0} / {1})", enregistrement.idRrp, enregistrement.idCtt);
            }
            #endregion Vérification des doublons sur la base

            // The base save runs only after the unique-pair check.
            return base.SauvegardeEnregistrement(enregistrement);
        }
        #endregion SauveEnregistrement
    }
}
