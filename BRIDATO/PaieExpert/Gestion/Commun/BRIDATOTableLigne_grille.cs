using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    /// <summary>
    /// Table wrapper for grid lines; a grid line must be unique per grid code, date, E1 value and
    /// E2 value, and both save paths check that before writing.
    /// </summary>
    internal class BRIDATOTableLigne_grille : BRIDATOTable<BRIDATOEnrLigne_grille>
    {

        #region Colonnes
        // Nom des colonnes
        private const string LGR_ID = "LGR_ID", LGR_DATE = "LGR_DATE", LGR_VAL_E1 = "LGR_VAL_E1", LGR_VAL_E2 = "LGR_VAL_E2", LGR_R_VAL_SORTIE = "LGR_R_VAL_SORTIE", GRI_CODE = "GRI_CODE", LGR_VAL_SORTIE_FRACTION = "LGR_VAL_SORTIE_FRACTION", LGR_LIEN_THEME = "LGR_LIEN_THEME";
        #endregion//Colonnes


        /// <summary>
        /// Second instance on the same connection, used for lookups so that a select does not
        /// overwrite the records this instance holds during a delete or save.
        /// </summary>
        BRIDATOTableLigne_grille tableInterne;

        #region Enregistrements

        /// <summary>
        /// NE PAS UTILISER CETTE PROPRIETE EN DEHORS DE LA CLASSE
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrLigne_grille[] enregistrements { get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); } }


        /// <summary>
        /// Charger les valeurs dans la table
        /// </summary>
        /// <param name="enrsFiltre">tableau de filtres. Les éléments sont reliés avec des AND</param>
        /// <param name="psOrderBy">Order By SQL</param>
        /// <param name="psLimit">Limit SQL</param>
        /// <returns>Nombre d'enregistrements</returns>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrLigne_grille[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            // Kept only to hide the base method behind the Obsolete warning; the behaviour is
            // unchanged.
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        /// <summary>
        /// Charger toute la Table sans ordre précis
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        /// <summary>
        /// Récupérer toutes les Ligne_grille
        /// </summary>
        /// <returns>Tous les enregistrements ou un tableau vide</returns>
        public BRIDATOEnrLigne_grille[] RecupererTous()
        {
            // The base load fills the held records, and the getter then returns them sorted by
            // idId.
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Récupérer les Ligne_grille en fonction du filtre
        /// </summary>
        /// <param name="enrsFiltre">Elements à récupérer</param>
        /// <returns>Les enregistrements trouvés ou un tableau vide</returns>
        public BRIDATOEnrLigne_grille[] RecupererParFiltre(params BRIDATOEnrLigne_grille[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        /// Récupérer les Ligne_grille en fonction du filtre
        /// </summary>
        /// <param name="enrsFiltre">Elements à récupérer</param>
        /// <param name="psOrderBy">Order By SQL</param>
        /// <param name="psLimit">Limit SQL</param>
        /// <returns>Les enregistrements trouvés ou un tableau vide</returns>
        public BRIDATOEnrLigne_grille[] RecupererParFiltre(IEnumerable<BRIDATOEnrLigne_grille> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // An empty or null filter returns an empty array without querying, so a missing filter
            // never reads the whole table.
            if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrLigne_grille[0];
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // The filter elements are passed to the base select as one array.
            return enregistrements ?? new BRIDATOEnrLigne_grille[0];
        }

        /// <summary> 
        /// Récupérer les Ligne_grille en fonction d'une condition spécifique 
        /// </summary> 
        /// <param name="condition">Condition permettant de lever l'ambiguité en cas de 
        /// colones identiques entre plusieurs tables.</param>
        /// <returns>Les enregistrements trouvés ou un tableau vide</returns>  
        public BRIDATOEnrLigne_grille[] RecupererParCondition(string condition)
        {
            // The condition is inserted as raw SQL text, so callers must quote any values
            // themselves.
            base.SQLSelectEnregistrements(condition, "", "");

            return enregistrements;
        }

        /// <summary>
        /// Récupérer les Ligne_grille en fonction de leurs clés primaires
        /// </summary>
        /// <param name="cles">Clés primaires demandées</param>
        /// <returns>Les enregistrements trouvés ou un tableau vide</returns>
        public BRIDATOEnrLigne_grille[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // An empty key list returns early because "IN ()" is not valid SQL and Substring(1)
            // would fail on an empty string.
            if (cles == null || !cles.Any())
                return new BRIDATOEnrLigne_grille[0];

            string condition = "";
            foreach (var item in cles)
            {
                // Builds ",3,7,9", and Substring(1) drops the leading comma to give "3,7,9".
                condition += "," + item;
            }

            return RecupererParCondition("(" + getNomTable() + "." + LGR_ID + " IN (" + condition.Substring(1) + "))");
        }

        /// <summary>
        /// Récupérer les Ligne_grille en fonction de leurs codes de grille
        /// </summary>
        /// <param name="cles">(GRI_CODE) Codes de grille demandés</param>
        /// <returns>Les enregistrements trouvés ou un tableau vide</returns>
        public BRIDATOEnrLigne_grille[] RecupererParGrilles(IEnumerable<string> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrLigne_grille[0];

            // One filter record per grid code, each holding only sGriCode, so a row matches any
            // one of the given codes.
            List<BRIDATOEnrLigne_grille> enrsFiltre = new List<BRIDATOEnrLigne_grille>(cles.Count());
            foreach (var cle in cles)
            {
                BRIDATOEnrLigne_grille enr = new BRIDATOEnrLigne_grille { sGriCode = "VALEUR_TMP_FICHIER_TT" };
                enr.sGriCode = cle;
                enrsFiltre.Add(enr);
            }
            return RecupererParFiltre(enrsFiltre.ToArray());

        }

        public BRIDATOEnrLigne_grille[] RecupererParGrille(string cle)
        {
            return RecupererParGrilles(new string[] { cle });
        }

        /// <summary>
        /// Récupérer la Ligne_grille <paramref name="_sGriCode"/>, date <paramref name="_dDate"/>, valeur E1 <paramref name="_sValE1"/> et valeur E2 <paramref name="_sValE2"/>
        /// </summary>
        /// <returns>La Ligne_grille ou null si elle est introuvable </returns>
        public BRIDATOEnrLigne_grille RecupererParCleUnique(string _sGriCode, string _dDate, string _sValE1, string _sValE2)
        {
            // The placeholders are overwritten at once by the values passed in, so the filter
            // always holds the caller's four values.
            var enregistrementAVerifier = new BRIDATOEnrLigne_grille { sGriCode = "VALEUR_TMP_FICHIER_TT", dDate = _dDate, sValE1 = "VALEUR_TMP_FICHIER_TT", sValE2 = "VALEUR_TMP_FICHIER_TT" };

            enregistrementAVerifier.sGriCode = _sGriCode;
            enregistrementAVerifier.sValE1 = _sValE1;
            enregistrementAVerifier.sValE2 = _sValE2;



            // With the unique key there should be at most one row; FirstOrDefault returns null
            // when there is none.
            return RecupererParFiltre(new[] { enregistrementAVerifier }).FirstOrDefault();
        }


        /// <summary>
        /// Récupérer les Ligne_grille en fonction d"une liste de clés uniques
        /// </summary>
        /// <param name="liste">GRI_CODE, DATE, VAL_E1, VAL_E2</param>
        /// <returns>Les enregistrements trouvés ou un tableau vide</returns>
        public BRIDATOEnrLigne_grille[] RecupererParListeCleUnique(IEnumerable<(string GRI_CODE, string DATE, string VAL_E1, string VAL_E2)> liste)
        {
            // Count() enumerates the input once to size the list; a null list throws here rather
            // than returning empty.
            List<BRIDATOEnrLigne_grille> ligne = new List<BRIDATOEnrLigne_grille>(liste.Count());
            foreach (var item in liste)
            {
                var enregistrementAVerifier = new BRIDATOEnrLigne_grille { sGriCode = "VALEUR_TMP_FICHIER_TT", dDate = item.DATE, sValE1 = "VALEUR_TMP_FICHIER_TT", sValE2 = "VALEUR_TMP_FICHIER_TT" };

                enregistrementAVerifier.sGriCode = item.GRI_CODE;
                enregistrementAVerifier.sValE1 = item.VAL_E1;
                enregistrementAVerifier.sValE2 = item.VAL_E2;

                ligne.Add(enregistrementAVerifier);
            }

            // Every element becomes one filter record, and the combined lookup returns all
            // matching rows.
            return RecupererParFiltre(ligne.ToArray());
        }




        /// <summary>
        /// Returns true when there is nothing to delete, whether the list is empty or no row
        /// matches.
        /// </summary>
        public bool DeleteEnregistrementsParGrilles(IEnumerable<string> cles)
        {
            if (cles == null || !cles.Any())
                return true;

            List<BRIDATOEnrLigne_grille> enrsFiltre = new List<BRIDATOEnrLigne_grille>(cles.Count());
            foreach (var cle in cles)
            {
                BRIDATOEnrLigne_grille enr = new BRIDATOEnrLigne_grille { sGriCode = "VALEUR_TMP_FICHIER_TT" };
                enr.sGriCode = cle;
                enrsFiltre.Add(enr);
            }

            // The rows are read through the internal table so that this instance's held records
            // are left alone.
            var enregs = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());

            if (enregs.Length == 0)
                return true;

            return DeleteEnregistrements(enregs);

        }

        /// <summary>
        /// Single-code shortcut that goes through the same empty and no-match handling.
        /// </summary>
        public bool DeleteEnregistrementsParGrille(string cle)
        {
            return DeleteEnregistrementsParGrilles(new string[] { cle });
        }

        private BRIDATOTableLigne_grille GetTableInterne()
        {
            // The internal table is recreated when the connection changes, so lookups always run
            // on the current connection.
            if (tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableLigne_grille(cnx);

            return tableInterne;
        }

        /// <summary>
        ///  Supprimer l'enregistrement (mode Physique défini dans l'Enregistrement)
        /// </summary>
        /// <remarks>Attention, le mode de connexion doit être Physique</remarks>
        /// <returns>Résultat de la suppression</returns>
        override public bool DeleteEnregistrement(BRIDATOEnrLigne_grille enregistrement)
        {
            //Pas d'enregistrement, on passe
            if (enregistrement == null)
                return true;

            // Goes through the array overload so the null and empty guard and the base delete
            // apply in one place.
            return DeleteEnregistrements(new[] { enregistrement });
        }

        /// <summary>
        ///  Supprimer l'enregistrement portant le clePrimaire (mode Physique défini dans l'Enregistrement)
        /// </summary>
        /// <remarks>Attention, le mode de connexion doit être Physique</remarks>
        /// <returns>Résultat de la suppression</returns>
        override public bool DeleteEnregistrement(object clePrimaire)
        {
            // Loads the row first; a missing key counts as success rather than an error.
            BRIDATOEnrLigne_grille toDelete = GetTableInterne().SelectUnEnregistrement(clePrimaire);

            //Pas d'enregistrement, on passe
            if (toDelete == null)
                return true;

            return DeleteEnregistrement(toDelete);
        }

        /// <summary>
        /// Supprimer les enregistrements passés en paramètre (mode Physique défini dans l'Enregistrement)
        /// </summary>
        /// <remarks>Attention, le mode de connexion doit être Physique</remarks>
        /// <returns>Résultat de la suppression</returns>
        public override bool DeleteEnregistrements(BRIDATOEnrLigne_grille[] enrs)
        {
            //pas d'enregistrement donc on passe
            if (enrs == null || !enrs.Any())
                return true;

            // Reached only with at least one record.
            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Supprimer les enregistrements vérifiant la condition passé en paramètre (mode Physique défini dans l'Enregistrement)
        /// </summary>
        /// <remarks>Attention, le mode de connexion doit être Physique</remarks>
        /// <returns>Résultat de la suppression</returns>
        public override bool DeleteEnregistrements(string condition)
        {
            // Selects first so that an empty match returns true without calling the delete.
            BRIDATOEnrLigne_grille[] enregs = RecupererParCondition(condition);

            //L'ensemble est vide, rien à supprimer, on passe !
            if (!enregs.Any())
                return true;

            return DeleteEnregistrements(enregs);
        }

        #endregion//Enregistrements

        #region Contrôles

        /// <summary>
        /// Compte le nombre d'enregistrements dans la table
        /// </summary>
        /// <param name="enrsFiltre">Filtre</param>
        /// <returns>Nombre d'enregistrements</returns>
        public int Compter(IEnumerable<BRIDATOEnrLigne_grille> enrsFiltre = null)
        {
            String condition = "";

            if (enrsFiltre != null)
            {
                foreach (var item in enrsFiltre)
                {
                    // Each filter is wrapped in parentheses and the filters are joined with OR; an
                    // empty or null filter leaves the condition blank, which counts the whole
                    // table.
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, item) + ")", "OR");
                }
            }

            return SQLCompte(condition);
        }

        /// <summary>
        /// Donne la valeur maximum de la clé primaire dans la table
        /// </summary>
        /// <returns>Plus grande valeur de la clé primaire dans la table</returns>
        public int MaxClePrimaire()
        {
            // Truncates the maximum returned by the base before casting it to int.
            return (int)Math.Truncate(SQLMaximum(LGR_ID));
        }
        #endregion//Contrôles

        /// <summary>
        /// Sauvegarder le tableau d'enregistrements
        /// </summary>
        /// <param name="enregistrements">Les enregistrements à sauvegarder</param>
        /// <returns>Les enregistrements sauvegardés</returns>
        public override BRIDATOEnrLigne_grille[] SauvegardeEnregistrements(BRIDATOEnrLigne_grille[] enregistrements)
        {
            // Null entries are dropped before the duplicate check, so they are never saved and are
            // not counted as duplicates.
            enregistrements = enregistrements.Where(o => o != null).ToArray();
            if (!enregistrements.Any())    // Si le tableau est vide, on retourne un tableau de longueur zéro
                return new BRIDATOEnrLigne_grille[0];

            // First checks for duplicates inside the batch itself. The key joins the four fields
            // with ";", so "A", "2020", "1", "2" gives "A;2020;1;2".
            var valeursEnrDouble = enregistrements.GroupBy(o => (o.sGriCode + ";" + o.dDate + ";" + o.sValE1 + ";" + o.sValE2))
                        .FirstOrDefault(g => g.Count() > 1);
            if (valeursEnrDouble != null)
            {
                throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Ligne Grille\" identiques" + " ({0} / {1} / {2} / {3})", valeursEnrDouble.First().sGriCode, valeursEnrDouble.First().dDate, valeursEnrDouble.First().sValE1, valeursEnrDouble.First().sValE2);
            }


            // Récupération des enregistrements existants portant la même clé unique
            string conditions = "";
            foreach (BRIDATOEnrLigne_grille enregistrement in enregistrements)
            {
                // Matches rows in the database that share the unique key but have a different
                // LGR_ID, so updating a record does not conflict with itself; the conditions for
                // all records are joined with OR.
                conditions = outilSQL.ajouteCondition(conditions, string.Format("(({0}.{1} = {2}) AND ({3}.{4} = {5}) AND ({6}.{7} = {8}) AND ({9}.{10} = {11}) AND " + "({12}.{13}<>{14}))", getNomTable(), GRI_CODE, outilSQL.Quote(enregistrement.sGriCode), getNomTable(), LGR_DATE, outilSQL.Quote(enregistrement.dDate), getNomTable(), LGR_VAL_E1, outilSQL.Quote(enregistrement.sValE1), getNomTable(), LGR_VAL_E2, outilSQL.Quote(enregistrement.sValE2), getNomTable(), LGR_ID, enregistrement.idId), "OR");
            }

            var clePrimaireEnregExistants = RecupererParCondition(conditions);
            // Any match fails the whole batch and lists every conflicting key, and nothing is
            // written.
            if (clePrimaireEnregExistants.Any())
            {
                var infoEnregistrement = "";
                foreach (var item in clePrimaireEnregExistants)
                {
                    infoEnregistrement += "(" + item.sGriCode + " / " + item.dDate + " / " + item.sValE1 + " / " + item.sValE2 + ") ";
                }
                throw new ViolationCleUniqueException("\"Ligne Grille\" déjà existants : " + infoEnregistrement);
            }

            return base.SauvegardeEnregistrements(enregistrements);
        }
        /// <summary>
        /// Sauvegarder l'enregistrement
        /// </summary>
        /// <param name="enregistrement">Enregistrement à sauvegarder (clé primaire = 0 ou null => nouvel enregistrement)</param>
        /// <returns>Retourne l'enregistrement sauvegardé (avec éventuellement un clé primaire attribuée). Retourne null si une erreur a eu lieu</returns>
        public override BRIDATOEnrLigne_grille SauvegardeEnregistrement(BRIDATOEnrLigne_grille enregistrement)
        {
            // The lookup runs on the internal table. A row found under the same idId is the record
            // being updated and is allowed.
            var enrGriCode = GetTableInterne().RecupererParCleUnique(enregistrement.sGriCode, enregistrement.dDate, enregistrement.sValE1, enregistrement.sValE2);
            if (enrGriCode != null && enrGriCode.idId != enregistrement.idId)
            {
                throw new ViolationCleUniqueException("\"Ligne Grille\" déjà existant " + "({0} / {1} / {2} / {3})", enregistrement.sGriCode, enregistrement.dDate, enregistrement.sValE1, enregistrement.sValE2);
            }
            // Reached only when no other row holds the same unique key.
            return base.SauvegardeEnregistrement(enregistrement);
        }

        #region Constructeurs (à ne pas modifier, pour des raisons de lisibilité)
        public BRIDATOTableLigne_grille(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

        internal BRIDATOTableLigne_grille(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
        #endregion

        #region Méthodes à ne pas modifier

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrLigne_grille);
        }
        #endregion
    }

}
