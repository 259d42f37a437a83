using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;
using BRIDATO.PaieExpert.Gestion.Commun;


namespace BRIDATO.PaieExpert.Gestion.Commun
{
    using cached_type = BRIDATOEnrCondition_regle;
    
    /// <summary>
    /// Table access for rule conditions. Deleting a condition cascades to its criteria, and from
    /// there to the criteria's values.
    /// </summary>
    class BRIDATOTableCondition_regle : BRIDATOTable<cached_type>
    {
        protected override Type getTypeEnregistrement()
        {
            return typeof(cached_type);
        }

        
#region "constantes de nom de champs"
        
        private const string CR_ID = "CR_ID";
        private const string REG_ID = "REG_ID";
        private const string CR_LIBELLE = "CR_LIBELLE";
#endregion

#region "variables locales"

        private BRIDATOTableCondition_regle tableInterne;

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
        /// Récupérer tous les contrats condition_regle.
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
            // Comma-joined keys with the leading comma removed. The Any() check keeps the IN list
            // from being empty. For example, {2,5} gives "CR_ID IN (2,5)".
            return RecupererParCondition("(" + getNomTable() + "." + CR_ID + " IN (" + where.Substring(1) + "))");
        }
        /// <summary>
        /// Récupérer les enregistrements parmi une liste
        /// </summary>
        /// <returns>les enregistrements récupérés.</returns>
        /// <param name="cles">les identifiants des règles</param>
        public cached_type[] RecupererParRegles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return new cached_type[0];
            string where = "";
            foreach (int c in cles)
                where = where + "," + c.ToString();
            // Same construction as above, but on REG_ID, the owning rule.
            return RecupererParCondition("(" + getNomTable() + "." + REG_ID + " IN (" + where.Substring(1) + "))");
        }
        /// <summary>
        /// Récupérer les enregistrements parmi une liste
        /// </summary>
        /// <returns>les enregistrements récupérés.</returns>
        /// <param name="cle">l'identifiant de la règle</param>
        public cached_type[] RecupererParRegle(int cle)
        {
            return RecupererParRegles(new int[] { cle });
        }

        /// <summary>
        /// Removes all conditions of the given rules, along with their criteria and values. A null
        /// or empty list reports success.
        /// </summary>
        public bool DeleteEnregistrementsParRegles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return true;
            List<BRIDATOEnrCondition_regle> enrsFiltre = new List<BRIDATOEnrCondition_regle>(cles.Count());
            foreach (int c in cles)
                enrsFiltre.Add(new BRIDATOEnrCondition_regle { idReg = c });
            var enrs = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
            if (enrs.Length == 0)
                return true;
            return DeleteEnregistrements(enrs);
        }
        public bool DeleteEnregistrementsParRegle(int cle)
        {
            return DeleteEnregistrementsParRegles(new int[] { cle });
        }

#endregion

#region methodes diverses

        #region "suppressions"

        /// <summary> supprime les enregistrements dans les tables liées </summary>
        private void SupprimerDansTablesDetails(cached_type[] enrs)
        {
            // These ids are condition ids, which the criteria table matches against CR_ID.
            var idRegs = enrs.Select(e => e.idId);

            var _tableCondition_critere = new BRIDATOTableCondition_critere(cnx);
            // The criteria are deleted before the conditions. That call cascades further into the
            // criterion values table.
            _tableCondition_critere.DeleteEnregistrementsParCondition_regles(idRegs);
        }

        /// <summary> retourne un objet nommé tableInterne dont la connexion aux données est mis à jour </summary>
        private BRIDATOTableCondition_regle GetTableInterne()
        {
            if (tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableCondition_regle(cnx);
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

            // The cascade runs before the base delete and is not undone if the base delete fails.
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
            // The SQL maximum is truncated to an integer key.
            return (int)Math.Truncate(SQLMaximum(CR_ID, ""));
        }

#endregion

#region "méthodes de service"
        #region constructeurs

        /// <summary> Constructeur pour l'objet à accès à une table </summary>
        /// <param name="bddcnx">connexion </param>
        public BRIDATOTableCondition_regle(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

        internal BRIDATOTableCondition_regle(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        #endregion

#endregion
    }
}
