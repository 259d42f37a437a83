using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;


namespace BRIDATO.PaieExpert.Gestion.Commun
{
    using cached_type = BRIDATOEnrConv_col;
    
    /// <summary>
    /// Table access for collective agreements. Deleting an agreement first deletes its conventional
    /// parameters.
    /// </summary>
    class BRIDATOTableConv_col : BRIDATOTable<cached_type>
    {
        protected override Type getTypeEnregistrement()
        {
            return typeof(cached_type);
        }

        
#region "constantes de nom de champs"
        
        private const string CC_CODE = "CC_CODE";
        private const string CC_MEMO_INTITULE = "CC_MEMO_INTITULE";
        private const string CC_METIER = "CC_METIER";
#endregion

#region "variables locales"

        private BRIDATOTableConv_col tableInterne;

#endregion

#region "gestion  des enregistrements"

        /// <summary> retourne les enregistrements triés </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        new public cached_type[] enregistrements
        {
            // All reads return through this property, sorted by sCode.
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
        /// Récupérer tous les contrats conv_col.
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
            // A null or empty filter returns an empty array without querying.
            if (enrsFiltre == null || !enrsFiltre.Any())
                return new cached_type[0];

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);

            return enregistrements ?? new cached_type[0]; ;
        }
        /// <summary>
        /// Récupérer les enregistrements en fonction d'une condition de filtre. 
        /// </summary>
        /// <returns>les enregistrements récupérés.</returns>
        /// <param name="condition">La chaine de condition.</param>
        public cached_type[] RecupererParCondition(string condition)
        {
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
            // Each key becomes its own filter row, ORed together. A null list returns an empty
            // array.
            return RecupererParFiltre(cles != null ? cles.Select(c => new cached_type { sCode = c }) : null, "");
        }

#endregion

#region methodes diverses

        #region "suppressions"

        /// <summary> supprime les enregistrements dans les tables liées </summary>
        private void SupprimerDansTablesDetails(cached_type[] enrs)
        {
            // Deferred query over the agreement codes, consumed by the parameters table.
            var sCodes = enrs.Select(e => e.sCode);

            var _tableParametre_conventionnel = new BRIDATOTableParametre_conventionnel(cnx);
            // Conventional parameters are removed before their agreements, so none is left
            // pointing at a deleted code.
            _tableParametre_conventionnel.DeleteEnregistrementsParConv_cols(sCodes);
        }

        /// <summary> retourne un objet nommé tableInterne dont la connexion aux données est mis à jour </summary>
        private BRIDATOTableConv_col GetTableInterne()
        {
            if (tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableConv_col(cnx);
            return tableInterne;
        }
        /// <summary> supprime l'enregistrement de la base de donnée, retourne vrai en cas de succès </summary>
        public override bool DeleteEnregistrement(cached_type enregistrement)
        {
            if (enregistrement == null)
                return true;
            return DeleteEnregistrements(new[] { enregistrement } );
        }
        /// <summary> supprime l'enregistrement de la base de donnée, retourne vrai en cas de succès </summary>
        /// <param name="clePrimaire">tableau des propriétés faisant partie de la clé primaire. Ne remplir que les propriétés formant la clé primaire</param>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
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

            // Details are deleted first. If the base delete fails, those deletions remain.
            SupprimerDansTablesDetails(enrs);

            return base.DeleteEnregistrements(enrs);
        }
        /// <summary> supprime les enregistrements avec le filtre. renvoie vrai en cas de succès. </summary>
        public override bool DeleteEnregistrements(string condition)
        {
            var enrs = RecupererParCondition(condition);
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
                    // Each record adds one group joined with OR. An empty filter counts every row.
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
        public BRIDATOTableConv_col(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

        internal BRIDATOTableConv_col(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        #endregion

#endregion
    }
}
