using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;
using static BRIDATO.SQL.BRIDATOAttributRubriqueBdd;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    /// Gestion de la table FAMILLE_RUBRIQUE
    /// 
    /// *** Généré par CodeASQL - le 15/09/2020 à 15:14:29
    /// *** Ne pas modifier par la main, il sentirait la sueur humaine.
    /// 
    /// Contenu :
    ///     * BRIDATOTableFamille_rubrique correspond à une "Table informatique" de la base de données.
    ///         Elle permet d'effectuer les opérations de select, update et delete en se basant sur l'objet BRIDATOEnrFamille_rubrique.
    ///     * BRIDATOEnrFamille_rubrique correspond à un "Enregistrement informatique" de la base de données.
    ///         Il représente un enregistrement avec les attributs (type) et valeurs de ses champs dans la base de données (à date).
    /// 
    /// Résumé des Tables informatiques :
    ///     * Tables principales :
    ///         FAMILLE_RUBRIQUE
    ///         (ID) : Numéro
    ///         Table des familles de rubriques et relations associées
    ///         Etendues de couverture : GENERIQUE
    ///     * Tables de liaisons :
    ///         (néant)
    ///     * Vues personnalisées :
    ///         (néant) - BRIDATOVueFamille_rubrique
    ///
    internal class BRIDATOTableFamille_rubrique : BRIDATOTable<BRIDATOEnrFamille_rubrique>
    {
        /// Noms de champs communs pour les requêtes SQL

        private const string FR_ID = "FR_ID";
        private const string RUB_ID = "RUB_ID";
        private const string FAM_CODE = "FAM_CODE";
        private const string FR_VALEUR = "FR_VALEUR";



        /// <summary>
        /// Table interne à BRIDATOTableFamille_rubrique utilisée pour ne pas perturber la table en cours d'utilisation
        /// </summary>
        private BRIDATOTableFamille_rubrique tableInterne;

        /// <summary>
        /// Enumérations des enregistrements sélectionnés avec la méthode récent : SQLSelectEnregistrements(enrFiltrage, oOrderBy, nLimit).
        /// </summary>
        /// <returns>Tableau des enregistrements en cache</returns>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrFamille_rubrique[] enregistrements
        {
            get
            {
                // Sorted by idId on every read, overriding any requested ordering.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray<BRIDATOEnrFamille_rubrique>();
            }
        }

        /// <summary>
        /// Surcharge la méthode récent pour Famille_rubrique.
        /// Cette surcharge oblige de créer des Famille_rubrique pour le filtrage (plutôt que q'un Famille_rubrique en particulier).
        /// </summary>
        /// <param name="enrsFiltre">Carctéristiques des enregistrements Famille_rubrique ciblés</param>
        /// <param name="psOrderBy">Permet d'ordonner le tableau d'enregistrements retourné par ordre de priorité des attributs de Famille_rubrique</param>
        /// <param name="psLimit">Permet de limiter le nombre de résultat (utiliser pour la pagination); ce paramètre n'a d'effet que pour les bases de données relationnelles</param>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrFamille_rubrique[] enrsFiltre, string psOrderBy = "", string psLimit = "")
            => base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
            => base.recupAll();

        public BRIDATOEnrFamille_rubrique[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        public BRIDATOEnrFamille_rubrique[] RecupererParFiltre(params BRIDATOEnrFamille_rubrique[] enrsFiltre)
            => RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);

        public BRIDATOEnrFamille_rubrique[] RecupererParFiltre(IEnumerable<BRIDATOEnrFamille_rubrique> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // Empty or null filter returns an empty array rather than the full table.
            if ((enrsFiltre == null) || !enrsFiltre.Any())
                return new BRIDATOEnrFamille_rubrique[] { };

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrFamille_rubrique[] { };
        }

        public BRIDATOEnrFamille_rubrique[] RecupererParCondition(string condition)
        {
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        /// <summary>
        /// Builds "(table.FR_ID IN (a,b,...))" from integer keys; the empty check avoids
        /// Substring(1) throwing and an empty IN list.
        /// </summary>
        public BRIDATOEnrFamille_rubrique[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if ((cles == null) || !cles.Any())
                return new BRIDATOEnrFamille_rubrique[] { };

            string conditions = "";
            foreach (int cle in cles)
                conditions += "," + cle.ToString();

            return RecupererParCondition("(" + this.getNomTable() + ".FR_ID IN (" + conditions.Substring(1) + "))");
        }

        /// <summary>
        /// One filter record per family code, OR-ed by the base select; returns every link of those
        /// families.
        /// </summary>
        public BRIDATOEnrFamille_rubrique[] RecupererParFamilles(IEnumerable<string> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrFamille_rubrique[] { };

            List<BRIDATOEnrFamille_rubrique> enrsFiltre = new List<BRIDATOEnrFamille_rubrique>(cles.Count());
            foreach (string cle in cles)
            {
                BRIDATOEnrFamille_rubrique enrFiltre = new BRIDATOEnrFamille_rubrique { sFamCode = "VALEUR_TMP_FICHIER_TT" };
                enrFiltre.sFamCode = cle;
                enrsFiltre.Add(enrFiltre);
            }

            return RecupererParFiltre(enrsFiltre.ToArray());
        }

        public BRIDATOEnrFamille_rubrique[] RecupererParFamille(string cle)
            => RecupererParFamilles(new string[] { cle });

        /// <summary>
        /// The filter is first given placeholder values and then the real ones, so the setters
        /// register a change even when the real values equal the defaults (e.g. idRub 0 or an empty
        /// code); presumably this makes both fields take part in the filter.
        /// </summary>
        public BRIDATOEnrFamille_rubrique RecupererParCleUnique(int _idRub, string _sFamCode)
        {
            // Placeholders Int32.MinValue and a dummy code differ from any real value so the
            // following assignments always record history.
            BRIDATOEnrFamille_rubrique enrFiltre = new BRIDATOEnrFamille_rubrique() { idRub = Int32.MinValue, sFamCode = "VALEUR_TMP_FICHIER_TT" };
            enrFiltre.idRub = _idRub;
            enrFiltre.sFamCode = _sFamCode;
            // Returns null when no link exists for the pair.
            return RecupererParFiltre(enrFiltre).FirstOrDefault();
        }

        /// <summary>
        /// Same placeholder technique for many pairs; the list must not be null, since Count() is
        /// called without a guard.
        /// </summary>
        public BRIDATOEnrFamille_rubrique[] RecupererParListeCleUnique(IEnumerable<(int, string)> liste)
        {
            List<BRIDATOEnrFamille_rubrique> enrsFiltre = new List<BRIDATOEnrFamille_rubrique>(liste.Count());
            foreach ((int _idRub, string _sFamCode) in liste)
            {
                BRIDATOEnrFamille_rubrique enrFiltre = new BRIDATOEnrFamille_rubrique() { idRub = Int32.MinValue, sFamCode = "VALEUR_TMP_FICHIER_TT" };
                enrFiltre.idRub = _idRub;
                enrFiltre.sFamCode = _sFamCode;
                enrsFiltre.Add(enrFiltre);
            }
            return RecupererParFiltre(enrsFiltre.ToArray());
        }

        /// <summary>
        /// Deletes all links of the given families; null or empty input, or families with no links,
        /// return true.
        /// </summary>
        public bool DeleteEnregistrementsParFamilles(IEnumerable<string> cles)
        {
            if (cles == null || !cles.Any())
                return true;

            List<BRIDATOEnrFamille_rubrique> enrsFiltre = new List<BRIDATOEnrFamille_rubrique>(cles.Count());
            foreach (string cle in cles)
            {
                BRIDATOEnrFamille_rubrique enrFiltre = new BRIDATOEnrFamille_rubrique { sFamCode = "VALEUR_TMP_FICHIER_TT" };
                enrFiltre.sFamCode = cle;
                enrsFiltre.Add(enrFiltre);
            }

            // Reads through the internal table so this instance's cached records stay as they
            // were.
            BRIDATOEnrFamille_rubrique[] enrs = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
            if (enrs.Length == 0)
                return true;

            return DeleteEnregistrements(enrs);
        }

        public bool DeleteEnregistrementsParFamille(string cle)
            => DeleteEnregistrementsParFamilles(new string[] { cle });

        private BRIDATOTableFamille_rubrique GetTableInterne()
        {
            if (tableInterne == null || tableInterne.cnx != this.cnx)
                tableInterne = new BRIDATOTableFamille_rubrique(this.cnx);
            return tableInterne;
        }



        public override bool DeleteEnregistrement(BRIDATOEnrFamille_rubrique enregistrement)
        {
            if (enregistrement == null)
                return true;
            return DeleteEnregistrements(new BRIDATOEnrFamille_rubrique[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            BRIDATOEnrFamille_rubrique enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enregistrement == null)
                return true;
            return DeleteEnregistrement(enregistrement);
        }

        /// <summary>
        /// Empty or null input is a successful no-op.
        /// </summary>
        public override bool DeleteEnregistrements(BRIDATOEnrFamille_rubrique[] enrs)
        {
            if ((enrs == null) || !enrs.Any())
                return true;
            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Loads matching links first, replacing the cached records, then deletes them.
        /// </summary>
        public override bool DeleteEnregistrements(string condition)
        {
            BRIDATOEnrFamille_rubrique[] enrs = RecupererParCondition(condition);
            if (!enrs.Any())
                return true;
            return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Compter les éléments de la table
        /// </summary>
        /// <param name="enrsFiltre">Filtre facultatif des enregistrements inclus dans le décompte</param>
        /// <returns>Nombre d'enregistrements correspondant</returns>
        public int Compter(IEnumerable<BRIDATOEnrFamille_rubrique> enrsFiltre = null)
        {
            String SQLcondition = "";
            if (enrsFiltre != null)
                foreach (var enr in enrsFiltre)
                    SQLcondition = outilSQL.ajouteCondition(SQLcondition, "(" + this.cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");

            return SQLCompte(SQLcondition);
        }

        /// <summary>
        /// Retourne la valeur maximun de la clé primaire
        /// </summary>
        /// <returns>Clé primaire maximun</returns>
        public int MaxClePrimaire() => Decimal.ToInt32(Math.Truncate(SQLMaximum(FR_ID, "")));



        /// <summary>
        /// Null entries are dropped; duplicates within the batch are rejected first, then clashes
        /// with stored rows, and only then is anything saved.
        /// </summary>
        public override BRIDATOEnrFamille_rubrique[] SauvegardeEnregistrements(BRIDATOEnrFamille_rubrique[] enregistrements)
        {
            enregistrements = enregistrements.Where(o => o != null).ToArray();
            if (!enregistrements.Any())
                return new BRIDATOEnrFamille_rubrique[0];
            // Pair key "idRub;famCode", e.g. 12 and "ABS" give "12;ABS"; the first group with more
            // than one record triggers the exception.
            var duplicates = enregistrements.GroupBy(o => o.idRub + ";" + o.sFamCode).FirstOrDefault(g => g.Count() > 1);
            if (duplicates != null)
                throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Famille Rubrique\" identiques ({0} / {1})", duplicates.First().idRub, duplicates.First().sFamCode);

            string conditions = "";
            // For each record, looks for another row (different FR_ID) with the same pair, so a
            // record being updated does not clash with itself.
            foreach (BRIDATOEnrFamille_rubrique enregistrement in enregistrements)
                conditions = outilSQL.ajouteCondition(conditions, $"(({getNomTable()}.{RUB_ID} = {enregistrement.idRub}) AND ({getNomTable()}.{FAM_CODE} = {outilSQL.Quote(enregistrement.sFamCode)}) AND ({getNomTable()}.{FR_ID}<>{enregistrement.idId}))", "OR");

            // This select replaces the cached records of this instance.
            var existings = RecupererParCondition(conditions);
            if (existings.Any())
            {
                string strEnrs = "";
                foreach (var e in existings)
                    strEnrs += $"({e.idRub} / {e.sFamCode}) ";
                throw new ViolationCleUniqueException("\"Famille Rubrique\" déjà existants : " + strEnrs);
            }

            return base.SauvegardeEnregistrements(enregistrements);
        }

        /// <summary>
        /// Checks the pair through the internal table; an existing row with the same pair but
        /// another idId means a duplicate and throws before saving.
        /// </summary>
        public override BRIDATOEnrFamille_rubrique SauvegardeEnregistrement(BRIDATOEnrFamille_rubrique enregistrement)
        {
            var existing = GetTableInterne().RecupererParCleUnique(enregistrement.idRub, enregistrement.sFamCode);
            if (existing != null && existing.idId != enregistrement.idId)
                throw new ViolationCleUniqueException("\"Famille Rubrique\" déjà existant ({0} / {1})", enregistrement.idRub, enregistrement.sFamCode);

            return base.SauvegardeEnregistrement(enregistrement);
        }

        public BRIDATOTableFamille_rubrique(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        { }
        internal BRIDATOTableFamille_rubrique(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) 
        { }

        protected override Type getTypeEnregistrement()
            => typeof(BRIDATOEnrFamille_rubrique);
    }
}
