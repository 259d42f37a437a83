using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;


namespace BRIDATO.PaieExpert.Gestion.Commun
{
    using cached_type = BRIDATOEnrCateg_emploi;
    
    /// <summary>
    /// Table access for employment categories. Reads return rows sorted by sCode, and deletes touch
    /// only this table.
    /// </summary>
    class BRIDATOTableCateg_emploi : BRIDATOTable<cached_type>
    {
        protected override Type getTypeEnregistrement()
        {
            return typeof(cached_type);
        }

        
#region "constantes de nom de champs"
        
        private const string CE_CODE = "CE_CODE";
        private const string CE_LIBELLE = "CE_LIBELLE";
#endregion

#region "variables locales"

        private BRIDATOTableCateg_emploi tableInterne;

#endregion

#region "gestion  des enregistrements"

        /// <summary> retourne les enregistrements triés </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        new public cached_type[] enregistrements
        {
            // All reads return through this property, so results are always ordered by sCode.
            get { return base.enregistrements.OrderBy(enr => enr.sCode).ToArray(); }
        }
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        new public int SQLSelectEnregistrements(cached_type[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        /// <summary>
        /// Récupérer tous les contrats categ_emploi.
        /// </summary>
        /// <returns>les enregistrements récupérés.</returns>
        public cached_type[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Récupérer les enregistrements en fonction du filtre contenu dans les enregistrements passés en paramètre. 
        /// <para>/!\ Ne pas utiliser datetime.minValue pour un filtre sur les date car on ne peut pas le convertir (il faut utiliser datetime.now) </para>
        /// </summary>
        /// <returns>les enregistrements récupérés.</returns>
        /// <param name="enrsFiltre">Les enregistrements dont les valeurs sont utilisées pour filtrer la requête</param>
        public cached_type[] RecupererParFiltre(params cached_type[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }
        public cached_type[] RecupererParFiltre(IEnumerable<cached_type> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array without querying, so it never becomes
            // a full-table read.
            if (enrsFiltre == null || !enrsFiltre.Any())
                return new cached_type[0];

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);

            // The null fallback guarantees a non-null array.
            return enregistrements ?? new cached_type[0]; ;
        }
        /// <summary>
        /// Récupérer les enregistrements en fonction d'une condition de filtre. 
        /// </summary>
        /// <returns>les enregistrements récupérés.</returns>
        /// <param name="condition">La chaine de condition.</param>
        public cached_type[] RecupererParCondition(string condition)
        {
            // The condition text goes into the query as given. An empty string leaves the query
            // unfiltered at this level.
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }
        /// <summary>
        /// Récupérer les enregistrements dont les clé primaire interne est dans la liste
        /// </summary>
        /// <returns>les enregistrements récupérés.</returns>
        /// <param name="cles">les valeurs de filtre</param>
        public cached_type[] RecupererParListeCles(IEnumerable<string> cles)
        {
            // Each key becomes its own filter row, and the rows are ORed. A null list returns an
            // empty array.
            return RecupererParFiltre(cles != null ? cles.Select(c => new cached_type { sCode = c }) : null, "");
        }

#endregion

#region methodes diverses

        #region "suppressions"

        /// <summary> retourne un objet nommé tableInterne dont la connexion aux données est mis à jour </summary>
        private BRIDATOTableCateg_emploi GetTableInterne()
        {
            // The helper is rebuilt when the connection changes. Using a separate instance leaves
            // this object's loaded rows intact.
            if (tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableCateg_emploi(cnx);
            return tableInterne;
        }
        /// <summary> supprime l'enregistrement de la base de donnée, retourne vrai en cas de succès </summary>
        public override bool DeleteEnregistrement(cached_type enregistrement)
        {
            // A null record reports success.
            if (enregistrement == null)
                return true;
            return DeleteEnregistrements(new[] { enregistrement } );
        }
        /// <summary> supprime l'enregistrement de la base de donnée, retourne vrai en cas de succès </summary>
        /// <param name="clePrimaire">tableau des propriétés faisant partie de la clé primaire. Ne remplir que les propriétés formant la clé primaire</param>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // A key that matches nothing reports success without deleting anything.
            var enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enregistrement == null)
                return true;
            return DeleteEnregistrement(enregistrement);
        }
        /// <summary> supprime les enregistrements passés en paramètre. renvoie vrai en cas de succès. </summary>
        public override bool DeleteEnregistrements(cached_type[] enrs)
        {
            if (enrs == null || !enrs.Any())
                return true;

            return base.DeleteEnregistrements(enrs);
        }
        /// <summary> supprime les enregistrements avec le filtre. renvoie vrai en cas de succès. </summary>
        public override bool DeleteEnregistrements(string condition)
        {
            var enrs = RecupererParCondition(condition);
            // An empty match is success.
            if (!enrs.Any())
                return true;
            return DeleteEnregistrements(enrs);
        }

        #endregion
        /// <summary>
        /// Compter le nombre d'enregistrements en fonction du filtre, ou compter le nombre d'enregistrements total s'il n'y a pas de filtres.
        /// </summary>
        /// <param name="enrsFiltre">Les propriétés sont utilisées pour remplir le filtre. S'il y a plusieurs enregistrements, les conditions sur les propriétés de chaque enregistrement sont jointes par le mot-clé OR</param>
        /// <returns>Le nombre d'enregistrements correspondants.</returns>
        public int Compter(IEnumerable<cached_type> enrsFiltre = null)
        {
            string condition = "";
            if (enrsFiltre != null)
            {
                foreach (var enr in enrsFiltre)
                {
                    // Each record adds one parenthesised group joined with OR, so two records give
                    // "(a) OR (b)". No filter counts every row.
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
                }
            }

            return base.SQLCompte(condition);
        }

#endregion

#region "méthodes de service"
        #region constructeurs

        /// <summary> Constructeur pour l'objet à accès à une table </summary>
        /// <param name="bddcnx">connexion </param>
        public BRIDATOTableCateg_emploi(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

        internal BRIDATOTableCateg_emploi(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        #endregion

#endregion
    }
}
