using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Table du gestionnaire Regul_rappel_paie : REGUL_RAPPEL_PAIE.
    /// </summary>
    internal class BRIDATOTableRegul_rappel_paie : BRIDATOTable<BRIDATOEnrRegul_rappel_paie>
    {
        #region champs
        /// <summary>
        /// Column names of REGUL_RAPPEL_PAIE. They must match the attribute names on the record
        /// class. Only RRP_ID is used in the SQL text shown here.
        /// </summary>
        private const string RRP_ID = "RRP_ID";
        private const string RRP_I_TYPE = "RRP_I_TYPE";
        private const string RRP_LIBELLE = "RRP_LIBELLE";
        private const string RRP_PERIODE = "RRP_PERIODE";
        private const string RRP_PERIODE_REGUL = "RRP_PERIODE_REGUL";
        private const string RRP_R_NB_HR_BASE = "RRP_R_NB_HR_BASE";
        private const string RRP_B_HR_BASE_EXO = "RRP_B_HR_BASE_EXO";
        private const string RRP_R_NB_HR_STRUCT = "RRP_R_NB_HR_STRUCT";
        private const string RRP_R_TX_HR_STRUCT = "RRP_R_TX_HR_STRUCT";
        private const string RRP_B_HR_STRUCT_EXO = "RRP_B_HR_STRUCT_EXO";
        private const string RRP_R_NB_HR_SUP = "RRP_R_NB_HR_SUP";
        private const string RRP_R_TX_HR_SUP = "RRP_R_TX_HR_SUP";
        private const string RRP_B_HR_SUP_EXO = "RRP_B_HR_SUP_EXO";
        private const string RRP_R_NB_HR_SUP_T2 = "RRP_R_NB_HR_SUP_T2";
        private const string RRP_R_TX_HR_SUP_T2 = "RRP_R_TX_HR_SUP_T2";
        private const string RRP_B_HR_SUP_T2_EXO = "RRP_B_HR_SUP_T2_EXO";
        private const string RRP_R_NB_HR_COMP = "RRP_R_NB_HR_COMP";
        private const string RRP_R_TX_HR_COMP = "RRP_R_TX_HR_COMP";
        private const string RRP_B_HR_COMP_EXO = "RRP_B_HR_COMP_EXO";
        private const string RRP_R_NB_HR_COMP_MAJO = "RRP_R_NB_HR_COMP_MAJO";
        private const string RRP_R_TX_HR_COMP_MAJO = "RRP_R_TX_HR_COMP_MAJO";
        private const string RRP_B_HR_COMP_MAJO_EXO = "RRP_B_HR_COMP_MAJO_EXO";
        private const string RRP_COMMENT_HEURES_BUL = "RRP_COMMENT_HEURES_BUL";
        private const string RRP_R_REM_NETTE_FISC = "RRP_R_REM_NETTE_FISC";
        private const string RRP_R_REM_SOUMIS_PAS = "RRP_R_REM_SOUMIS_PAS";
        private const string RRP_R_TAUX_PAS = "RRP_R_TAUX_PAS";
        private const string RRP_NOM = "RRP_NOM";
        private const string RRP_COMMENTAIRE = "RRP_COMMENTAIRE";
        private const string RRP_I_ID_PARENT = "RRP_I_ID_PARENT";
        private const string RRP_R_NB_HR_ABS = "RRP_R_NB_HR_ABS";
        private const string RRP_R_NB_HR_ABS_HS = "RRP_R_NB_HR_ABS_HS";
        private const string RRP_B_ANNULATION_AT = "RRP_B_ANNULATION_AT";
        #endregion champs

        /// <summary>
        /// Instancie un objet du type <see cref="BRIDATOTableRegul_rappel_paie"/>.
        /// </summary>
        /// <param name="bddcnx">Connexion BRIDATO SQL</param>
        public BRIDATOTableRegul_rappel_paie(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }

        /// <summary>
        /// Instancie un objet du type <see cref="BRIDATOTableRegul_rappel_paie"/>.
        /// </summary>
        /// <param name="bddcnx">Connexion BRIDATO SQL</param>
        /// <param name="barchive">Table historique si true.</param>
        internal BRIDATOTableRegul_rappel_paie(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        /// <summary>
        /// Type d'enregistrement de la table.
        /// </summary>
        protected override Type getTypeEnregistrement()
        {
            // Ties this table to its record type.
            return typeof(BRIDATOEnrRegul_rappel_paie);
        }

        /// <summary>
        /// Liste des enregistrements chargés
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrRegul_rappel_paie[] enregistrements
        {
            get
            {
                // Returns a new array in ascending idId order on every read, after any ORDER BY
                // passed to the query.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        /// <summary>
        /// Sélectionne les enregistrements de la table Regul_rappel_paieDB.TABLENAME en fonction des valeurs
        /// filtrées et des limites de pagination.
        /// </summary>
        /// <param name="enrsFiltre">Les enregistrements servant de filtre dont les champs non vides
        ///                         ³sont utilisés dans la condition SQL WHERE.</param>
        /// <param name="psOrderBy">Condition ORDER BY de la requête SQL, nom colonne suivi de [desc]</param>
        /// <param name="psLimit">Condition LIMIT de la requête SQL soit 'start;number'</param>
        /// <returns>Nombre d'enregistrements trouvés</returns>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrRegul_rappel_paie[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            // Passes through to the base query; results replace the loaded set.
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
        public BRIDATOEnrRegul_rappel_paie[] RecupererTous()
        {
            // Loads all rows, then returns them sorted by idId.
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
        public BRIDATOEnrRegul_rappel_paie[] RecupererParFiltre(params BRIDATOEnrRegul_rappel_paie[] enrsFiltre)
        {
            // Form with no ordering or limit. An empty call returns an empty array and runs no
            // query.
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
        public BRIDATOEnrRegul_rappel_paie[] RecupererParFiltre(
            IEnumerable<BRIDATOEnrRegul_rappel_paie> enrsFiltre,
            string psOrderBy,
            string psLimit = "")
        {
            // No filter returns an empty array rather than all rows.
            if (enrsFiltre is null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrRegul_rappel_paie[0];
            }
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // Guarantees a non-null result for the filter overloads.
            return enregistrements ?? new BRIDATOEnrRegul_rappel_paie[0];
        }

        /// <summary>
        /// Sélectionne les enregistrements de la base en fonction de la condition spécifiée
        /// </summary>
        /// <param name="condition">Condition SQL de la requête</param>
        /// <returns>Retourne la liste des enregistrements sélectionnés ou null si aucun</returns>
        public BRIDATOEnrRegul_rappel_paie[] RecupererParCondition(string condition)
        {
            // The condition is placed in the WHERE clause as given.
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        /// <summary>
        /// Sélectionne les enregistrements de la base en fonction de la liste de clés primaires
        /// </summary>
        /// <param name="cles">Liste des clés primaires</param>
        /// <returns>Retourne la liste des enregistrements sélectionnés ou null si aucun</returns>
        public BRIDATOEnrRegul_rappel_paie[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // Early return; it also keeps Substring(1) off an empty string.
            if (cles is null || !cles.Any())
            {
                return new BRIDATOEnrRegul_rappel_paie[0];
            }
            string pStrCondition = "";
            foreach (int key in cles)
            {
                // For keys 4 and 9 this builds ",4,9", which becomes "4,9" after Substring(1).
                pStrCondition += ',' + key.ToString();
            }
            return RecupererParCondition("(" + getNomTable() + ".RRP_ID IN (" + pStrCondition.Substring(1) + "))");
        }

        /// <summary>
        /// Removes the rows that depend on the given adjustments: contract links, elements and
        /// adhesions. Each is keyed by RRP_ID.
        /// </summary>
        private void SupprimerDansTablesDetails(BRIDATOEnrRegul_rappel_paie[] enrs)
        {
            // ids is a lazy projection and is enumerated again by each of the three deletes below.
            // enrs must not change in between.
            var ids = enrs.Select(e => e.idId);
            // Each detail table is a new instance on the same connection, so its lookups do not
            // disturb other loaded sets.
            new BRIDATOTableRegul_rappel_contrat(cnx).DeleteEnregistrementsParRegul_rappel_paies(ids);
            new BRIDATOTableElement_regul_rappel(cnx).DeleteEnregistrementsParRegul_rappel_paies(ids);
            new BRIDATOTableRegul_rappel_paie_adhesion(cnx).DeleteEnregistrementsParRegul_rappel_paies(ids);
        }

        #region role_table_interne
        /// <summary>
        /// Table qui sera utilisé en interne afin de ne pas impacter
        /// l'historique de recherche de la table global
        /// </summary>
        BRIDATOTableRegul_rappel_paie tableInterne;

        /// <summary>
        /// Retourne la table interne pour la recherche
        /// </summary>
        BRIDATOTableRegul_rappel_paie GetTableInterne()
        {
            // Rebuilt when the connection changes so lookups follow this table's connection.
            if (tableInterne is null || tableInterne.cnx != cnx)
            {
                tableInterne = new BRIDATOTableRegul_rappel_paie(cnx);
            }
            return tableInterne;
        }
        #endregion role_table_interne

        /// <summary>
        /// Méthode de destruction d'un enregistrement du gestionnaire Regul_rappel_paie. 
        /// </summary>
        /// <param name="enregistrement">Enregistrement à supprimer</param>
        /// <returns>Retourne true si l'exécution est OK</returns> 
        public override bool DeleteEnregistrement(BRIDATOEnrRegul_rappel_paie enregistrement)
        {
            // A null record counts as already deleted.
            if (enregistrement is null)
            {
                return true;
            }

            // Goes through the array overload so details are always removed first.
            return DeleteEnregistrements(new BRIDATOEnrRegul_rappel_paie[] { enregistrement });
        }


        /// <summary>
        /// Méthode de destruction d'un enregistrement du gestionnaire Regul_rappel_paie. 
        /// </summary>
        /// <param name="clePrimaire">Clé primaire nécessaire pour la suppression
        /// du Regul_rappel_paie à supprimer</param>
        /// <returns>Retourne true si l'exécution est OK</returns>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Loaded through the internal table so this instance's loaded set is kept.
            BRIDATOEnrRegul_rappel_paie enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);

            // An unknown key returns true.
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
        public override bool DeleteEnregistrements(BRIDATOEnrRegul_rappel_paie[] enrs)
        {
            // Null or empty input returns true before any detail delete runs.
            if (enrs is null || !enrs.Any())
            {
                return true;
            }

            // Detail rows are deleted before their parent adjustments. If this step is moved after
            // the base delete, rows that still reference the adjustments are deleted last.
            SupprimerDansTablesDetails(enrs);

            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Efface les enregistrement de la table en fonction d'une condition
        /// </summary>
        /// <param name="condition">Condition SQL d'effacement</param>
        /// <returns>true si effacé correctement, false si non</returns>
        public override bool DeleteEnregistrements(string condition)
        {
            // Rows are loaded first so the delete goes through the record overload, which also
            // removes details.
            var enrs = RecupererParCondition(condition);
            if (!enrs.Any())
            {
                return true;
            }

            // Runs the detail delete and then the parent delete for the rows found.
            return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Compte le nombre d'enregistrement de la table suivant les enregistrements filtres
        /// </summary>
        /// <param name="enrsFiltre">Liste des enregistrements servant de filtre</param>
        /// <returns>Nombre d'enregistrement</returns>
        public int Compter(IEnumerable<BRIDATOEnrRegul_rappel_paie> enrsFiltre = null)
        {
            // A null or empty filter leaves the condition empty.
            string pStrCondition = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrRegul_rappel_paie enr in enrsFiltre)
                {
                    // Each filter record becomes one parenthesised condition, joined with OR.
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
            // SQLMaximum's result is truncated before the cast to int.
            return (int)Math.Truncate(SQLMaximum(RRP_ID));
        }

        /// <summary>
        /// Sélectionne la liste des enregistrements de la base en fonction de la liste de clés étrangère
        /// </summary>
        /// <param name="cles">Liste des clés</param>
        /// <returns>Retourne la liste des enregistrements sélectionnés ou null si aucun</returns>
        public BRIDATOEnrRegul_rappel_paie[] RecupererParParents(IEnumerable<int> cles)
        {
            // Count() may enumerate cles here and again in foreach.
            if (cles is null || cles.Count() == 0)
            {
                return new BRIDATOEnrRegul_rappel_paie[0];
            }
            var enrFiltres = new List<BRIDATOEnrRegul_rappel_paie>(cles.Count());
            foreach (var cle in cles)
            {
                BRIDATOEnrRegul_rappel_paie enrFiltre = new BRIDATOEnrRegul_rappel_paie();
                // Only the parent id is set, so the filter selects the children of each given
                // parent.
                enrFiltre.iIdParent = cle;
                enrFiltres.Add(enrFiltre);
            }
            // Children of all the given parents are returned together, sorted by idId.
            return RecupererParFiltre(enrFiltres.ToArray());
        }

        /// <summary>
        /// Sélectionne l'enregistrement de la base en fonction de la clé étrangère
        /// </summary>
        /// <param name="cle">clé</param>
        /// <returns>Retourne la liste des enregistrements sélectionnés ou null si aucun</returns>
        public BRIDATOEnrRegul_rappel_paie[] RecupererParParent(int cle)
        {
            // Single-parent form; may return several children.
            return RecupererParParents(new int[] { cle });
        }

        /// <summary>
        /// Recuperer une liste de regularisation en fonction d'une periode et d'un type
        /// </summary>
        /// <param name="periode">Periode</param>
        /// <param name="type">Type</param>
        /// <returns>Retourne la liste des enregistrements</returns>
        public BRIDATOEnrRegul_rappel_paie[] RecupererParPeriodeEtType(string periode, int? type)
        {
            // Filters on period and type together, using the filter record's non-empty fields.
            return RecupererParFiltre(new BRIDATOEnrRegul_rappel_paie() { sPeriode = periode, iType = type });
        }
    }
}
