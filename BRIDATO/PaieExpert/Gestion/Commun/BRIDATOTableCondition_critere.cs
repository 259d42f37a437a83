using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;
using BRIDATO.PaieExpert.Gestion.Commun;


namespace BRIDATO.PaieExpert.Gestion.Commun
{
    using cached_type = BRIDATOEnrCondition_critere;
    
    /// <summary>
    /// Table access for rule-condition criteria. Deleting criteria first deletes their values in
    /// the criterion values table.
    /// </summary>
    class BRIDATOTableCondition_critere : BRIDATOTable<cached_type>
    {
        protected override Type getTypeEnregistrement()
        {
            return typeof(cached_type);
        }

        
#region "constantes de nom de champs"
        
        private const string CRI_ID = "CRI_ID";
        private const string CR_ID = "CR_ID";
        private const string REF_ID = "REF_ID";
        private const string CRI_REF_LIBELLE = "CRI_REF_LIBELLE";
        private const string CRI_B_EXCLU = "CRI_B_EXCLU";
#endregion

#region "variables locales"

        private BRIDATOTableCondition_critere tableInterne;

#endregion

#region "gestion  des enregistrements"

        /// <summary> retourne les enregistrements triés </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        new public cached_type[] enregistrements
        {
            // All reads return through this property, sorted by idId.
            get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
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
        /// Récupérer tous les contrats condition_critere.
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
        public cached_type[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return new cached_type[0];
            string where = "";
            foreach (int c in cles)
                where = where + "," + c.ToString();
            // Builds ",1,2,3" and then drops the leading comma with Substring(1). This relies on
            // the Any() check above, since an empty list would give a malformed IN clause. For
            // example, keys {4,7} produce "(table.CRI_ID IN (4,7))".
            return RecupererParCondition("(" + getNomTable() + "." + CRI_ID + " IN (" + where.Substring(1) + "))");
        }
        /// <summary>
        /// Récupérer les enregistrements parmi une liste
        /// </summary>
        /// <returns>les enregistrements récupérés.</returns>
        /// <param name="cles">les identifiants des conditions de règle</param>
        public cached_type[] RecupererParCondition_regles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return new cached_type[0];
            string where = "";
            foreach (int c in cles)
                where = where + "," + c.ToString();
            // Same IN-list construction as above, but on CR_ID, the parent rule condition. The
            // empty check is required for Substring(1) to be valid.
            return RecupererParCondition("(" + getNomTable() + "." + CR_ID + " IN (" + where.Substring(1) + "))");
        }
        /// <summary>
        /// Récupérer les enregistrements parmi une liste
        /// </summary>
        /// <returns>les enregistrements récupérés.</returns>
        /// <param name="cle">l'identifiant de la condition de règle</param>
        public cached_type[] RecupererParCondition_regle(int cle)
        {
            return RecupererParCondition_regles(new int[] { cle });
        }

        /// <summary>
        /// Deletes every criterion belonging to the given rule conditions, including their values.
        /// A null or empty list reports success.
        /// </summary>
        public bool DeleteEnregistrementsParCondition_regles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return true;
            List<BRIDATOEnrCondition_critere> enrsFiltre = new List<BRIDATOEnrCondition_critere>(cles.Count());
            foreach (int c in cles)
                enrsFiltre.Add(new BRIDATOEnrCondition_critere { idCr = c });
            // The lookup uses the helper instance, so this object's loaded rows are not replaced
            // before the delete.
            var enrs = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
            if (enrs.Length == 0)
                return true;
            return DeleteEnregistrements(enrs);
        }
        public bool DeleteEnregistrementsParCondition_regle(int cle)
        {
            return DeleteEnregistrementsParCondition_regles(new int[] { cle });
        }

#endregion

#region methodes diverses

        #region "suppressions"

        /// <summary> supprime les enregistrements dans les tables liées </summary>
        private void SupprimerDansTablesDetails(cached_type[] enrs)
        {
            // Deferred LINQ query. It is enumerated inside the values-table call, while enrs is
            // unchanged.
            var idCris = enrs.Select(e => e.idId);

            var _tableCritere_valeurs = new BRIDATOTableCritere_valeurs(cnx);
            // Dependent values are removed before the criteria themselves, so no value is left
            // pointing at a deleted criterion.
            _tableCritere_valeurs.DeleteEnregistrementsParCondition_criteres(idCris);
        }

        /// <summary> retourne un objet nommé tableInterne dont la connexion aux données est mis à jour </summary>
        private BRIDATOTableCondition_critere GetTableInterne()
        {
            if (tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableCondition_critere(cnx);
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

            // The details are deleted first. If the base delete then fails, the values are already
            // gone.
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

        /// <summary> retourne la clé primaire maximum </summary>
        public int MaxClePrimaire()
        {
            // The maximum is truncated to an integer key.
            return (int)Math.Truncate(SQLMaximum(CRI_ID, ""));
        }

#endregion

#region "méthodes de service"
        #region constructeurs

        /// <summary> Constructeur pour l'objet à accès à une table </summary>
        /// <param name="bddcnx">connexion </param>
        public BRIDATOTableCondition_critere(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

        internal BRIDATOTableCondition_critere(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        #endregion

#endregion
    }
}
