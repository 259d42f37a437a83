using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Commun
{

    /// Gestion de la table FAMILLE
    /// 
    /// *** Généré par CodeASQL - le 22/09/2020 à 15:07:32
    /// *** Ne pas modifier par la main, il sentirait la sueur humaine.
    /// 
    /// Contenu :
    ///     * BRIDATOTableFamille correspond à une "Table informatique" de la base de données.
    ///         Elle permet d'effectuer les opérations de select, update et delete en se basant sur l'objet BRIDATOEnrFamille.
    ///     * BRIDATOEnrFamille correspond à un "Enregistrement informatique" de la base de données.
    ///         Il représente un enregistrement avec les attributs (type) et valeurs de ses champs dans la base de données (à date).
    /// 
    /// Résumé des Tables informatiques :
    ///     * Tables principales :
    ///         FAMILLE
    ///         (CODE) : Code
    ///         Table des familles de rubriques et relations associées
    ///         Etendues de couverture : GENERIQUE
    ///     * Tables de liaisons :
    ///         FAMILLE_RUBRIQUE (FAM_CODE) Table des familles de rubriques et relations associées
    ///     * Vues personnalisées :
    ///         (néant) - BRIDATOVueFamille
    ///
    internal class BRIDATOTableFamille : BRIDATOTable<BRIDATOEnrFamille>
    {
        /// Noms de champs communs pour les requêtes SQL

        private const string FAM_CODE = "FAM_CODE";
        private const string FAM_LIB = "FAM_LIB";
        private const string FAM_MEMO_VALEUR = "FAM_MEMO_VALEUR";

        /// <summary>
        /// Table interne à BRIDATOTableFamille utilisée pour ne pas perturber la table en cours d'utilisation
        /// </summary>
        private BRIDATOTableFamille tableInterne;

        /// <summary>
        /// Enumérations des enregistrements sélectionnés avec la méthode récent : SQLSelectEnregistrements(enrFiltrage, oOrderBy, nLimit).
        /// </summary>
        /// <returns>Tableau des enregistrements en cache</returns>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrFamille[] enregistrements
        {
            get
            {
                // Sorted by family code on every read so results come back in code order
                // regardless of psOrderBy.
                return base.enregistrements.OrderBy(enr => enr.sCode).ToArray();
            }
        }

        /// <summary>
        /// Surcharge la méthode récent pour Famille.
        /// Cette surcharge oblige de créer des Famille pour le filtrage (plutôt que q'un Famille en particulier).
        /// </summary>
        /// <param name="enrsFiltre">Carctéristiques des enregistrements Famille ciblés</param>
        /// <param name="psOrderBy">Permet d'ordonner le tableau d'enregistrements retourné par ordre de priorité des attributs de Famille</param>
        /// <param name="psLimit">Permet de limiter le nombre de résultat (utiliser pour la pagination); ce paramètre n'a d'effet que pour les bases de données relationnelles</param>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrFamille[] enrsFiltre, string psOrderBy = "", string psLimit = "") 
            => base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
            => base.recupAll();

        public BRIDATOEnrFamille[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        public BRIDATOEnrFamille[] RecupererParFiltre(params BRIDATOEnrFamille[] enrsFiltre)
            => RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);

        /// <summary>
        /// Null or empty filter returns an empty array without querying instead of loading the
        /// whole table.
        /// </summary>
        public BRIDATOEnrFamille[] RecupererParFiltre(IEnumerable<BRIDATOEnrFamille> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            if ((enrsFiltre == null) || !enrsFiltre.Any())
                return new BRIDATOEnrFamille[] { };

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrFamille[] { };
        }

        public BRIDATOEnrFamille[] RecupererParCondition(string condition)
        {
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        /// <summary>
        /// Keys become filter records on sCode; a null list passes null through and yields an empty
        /// result.
        /// </summary>
        public BRIDATOEnrFamille[] RecupererParListeCles(IEnumerable<string> cles)
            => RecupererParFiltre(cles?.Select(c => new BRIDATOEnrFamille() { sCode = c }), "", "");
        /// <summary>
        /// Suppression en cascade dans les tables "details"
        /// </summary>
        private void SupprimerDansTablesDetails(BRIDATOEnrFamille[] enrs)
        {
            // Deferred query over the input array; it is enumerated by the link table when
            // building its filters.
            var cles = enrs.Select(e => e.sCode);
            // Uses a fresh link table on the same connection so its cache is separate from this
            // one.
            var tableFamilleRubrique = new BRIDATOTableFamille_rubrique(this.cnx);
            tableFamilleRubrique.DeleteEnregistrementsParFamilles(cles);
        }

        /// <summary>
        /// Lookup table kept apart from this instance's cache; recreated whenever the connection
        /// differs.
        /// </summary>
        private BRIDATOTableFamille GetTableInterne()
        {
            if (tableInterne == null || tableInterne.cnx != this.cnx)
                tableInterne = new BRIDATOTableFamille(this.cnx);
            return tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrFamille enregistrement)
        {
            // Null input is treated as success.
            if (enregistrement == null)
                return true;
            return DeleteEnregistrements(new BRIDATOEnrFamille[] { enregistrement });
        }

        /// <summary>
        /// A key that matches no family returns true without deleting anything.
        /// </summary>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            BRIDATOEnrFamille enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enregistrement == null)
                return true;
            return DeleteEnregistrement(enregistrement);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrFamille[] enrs)
        {
            // Nothing to delete is a success and skips the cascade.
            if ((enrs == null) || !enrs.Any())
                return true;
            // Links in FAMILLE_RUBRIQUE are removed before the families themselves; the order
            // matters so no link is left pointing at a deleted family code. The cascade result is
            // not checked.
            SupprimerDansTablesDetails(enrs);
            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Matching rows are loaded first so the cascade to links runs for them as well.
        /// </summary>
        public override bool DeleteEnregistrements(string condition)
        {
            BRIDATOEnrFamille[] enrs = RecupererParCondition(condition);
            if (!enrs.Any())
                return true;
            return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Compter les éléments de la table
        /// </summary>
        /// <param name="enrsFiltre">Filtre facultatif des enregistrements inclus dans le décompte</param>
        /// <returns>Nombre d'enregistrements correspondant</returns>
        public int Compter(IEnumerable<BRIDATOEnrFamille> enrsFiltre = null)
        {
            // Each filter is a parenthesised term joined by OR; no filter counts every family.
            String SQLcondition = "";
            if (enrsFiltre != null)
                foreach (var enr in enrsFiltre)
                    SQLcondition = outilSQL.ajouteCondition(SQLcondition, "(" + this.cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");

            return SQLCompte(SQLcondition);
        }
        /// <summary>
        /// Public constructor targets the live table; archive access is internal.
        /// </summary>
        public BRIDATOTableFamille(BRIDATOBddCnx bddcnx) : base(bddcnx, false) 
        { }
        internal BRIDATOTableFamille(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) 
        { }

        protected override Type getTypeEnregistrement()
            => typeof(BRIDATOEnrFamille);
    }
}
