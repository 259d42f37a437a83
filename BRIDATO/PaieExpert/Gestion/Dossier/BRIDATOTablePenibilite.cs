namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    using System;
    using System.Linq;
    using BRIDATO;
    using BRIDATO.SQL;
    using BRIDATO.Util;
    

	/// <summary>
	/// BRIDATOTable du dossier pour : PENIBILITE
	/// </summary>
	
	internal class BRIDATOTablePenibilite : BRIDATOTable<BRIDATOEnrPenibilite>
	{
		private const string PEN_ID = "PEN_ID";
		private const string CTT_ID = "CTT_ID";
		private const string PEN_CODE = "PEN_CODE";
		private BRIDATOTablePenibilite tableInterne;

		/// <summary>
		/// Constructeur normal
		/// </summary>
		/// <param name="bddcnx">Instance de la base de données</param>
		public BRIDATOTablePenibilite(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
		{
		}

		internal BRIDATOTablePenibilite(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx,barchive)
		{
		}

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrPenibilite);
		}

        /// <summary>
        /// Renvoi la liste des enregistrements
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrPenibilite[] enregistrements
        {
            get
            {
                // Returns a new array sorted by idId on each read.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        /// <summary>
        /// Permet de selectionner une suite d'enregistrement dans la base, les enregistrements sélectionnés sont ajouté en fin de 
        /// la collection de travail. Attention la base doit être ouverte (via le constructeur ou la méthode OuvreBase).
        /// Attention l'utilisation des filtres seul est dangeureux car un filtre vide vas tout selectionner.
        /// </summary>
        /// <param name="enrsFiltre">Liste des enregistrements servant de filtre</param>
        /// <param name="psOrderBy">SQL "order by"</param>
        /// <param name="psLimit">SQL "limit"</param>
        /// <returns>Le nombre d'enregistrements corespondant à la recherche</returns>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(BRIDATOEnrPenibilite[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }


        /// <summary>
        /// Selectionne tous les enregistrements
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        /// <summary>
        /// Selectionne tous les enregistrements
        /// </summary>
        /// <returns>Retourne la liste des enregistrements</returns>
        public BRIDATOEnrPenibilite[] RecupererTous()
        {
            recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Recupere un enregistrement en fonction de son filtre
        /// </summary>
        /// <param name="enrsFiltre">filtre</param>
        /// <returns>Retourne la liste des enregistrements correspondant à la recherhce</returns>
        public BRIDATOEnrPenibilite[] RecupererParFiltre(params BRIDATOEnrPenibilite[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        /// Recupere un enregistrement en fonction de son filtre
        /// </summary>
        /// <param name="enrsFiltre">filtre</param>
        /// <param name="psOrderBy">Order by</param>
        /// <param name="psLimit">SQL limit</param>
        /// <returns>Retourne la liste des enregistrements correspondant à la recherhce</returns>
        public BRIDATOEnrPenibilite[] RecupererParFiltre(System.Collections.Generic.IEnumerable<BRIDATOEnrPenibilite> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // An empty filter would select every row, so null or no filter records returns an
            // empty array without querying.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrPenibilite[] { };
            }

            // Matches are appended to the working collection, and the whole sorted collection is
            // returned.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrPenibilite[] { };
        }

        /// <summary>
        /// Recupere des enregistrements en fonction d'une condition
        /// </summary>
        /// <param name="condition">condition</param>
        /// <returns>Retourne la liste des enregistrements correspondant à la recherhce</returns>
        /// <example>
        /// <code>
        /// BRIDATOEnrPenibilite[] lstEnrs = tablePENIBILITE.RecupererParCondition(CTT_ID = x) 
        /// </code>
        /// </example>
        public BRIDATOEnrPenibilite[] RecupererParCondition(string condition)
        {
            // The condition is raw SQL text; its matches are appended to the working collection.
            SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }


        /// <summary>
        /// Recherche des enregistement à partir des idId
        /// </summary>
        /// <param name="cles">liste des cles à rechercher</param>
        /// <returns>Retourne la liste des enregistrements correspondant à la recherhce</returns>
        public BRIDATOEnrPenibilite[] RecupererParListeCles(System.Collections.Generic.IEnumerable<int> cles)
        {
            // Guard needed: without keys, Substring(1) on the empty string would throw and "IN ()"
            // would be invalid SQL.
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrPenibilite[] { };
            }

            string sCles = "";
            foreach (int item in cles)
            {
                // Keys {3, 9} build ",3,9", and the leading comma is removed to give "IN (3,9)".
                sCles = sCles + "," + item.ToString();
            }

            return RecupererParCondition("(" + getNomTable() + ".PEN_ID IN " + "(" + sCles.Substring(1) + "))");
        }

        #region FK


        /// <summary>
        /// Recherche des enregistements à partir de leur FK Contrats
        /// </summary>
        /// <param name="cles">Liste des FK</param>
        /// <returns>Retourne la liste des enregistrements correspondant à la recherhce</returns>
        public BRIDATOEnrPenibilite[] RecupererParContrats(System.Collections.Generic.IEnumerable<int> cles)
        {
            // No contract keys returns an empty array without a query.
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrPenibilite[] { };
            }

            string sCles = "";
            foreach (int item in cles)
            {
                sCles = sCles + "," + item.ToString();
            }

            // Example: keys {21} give "(<table>.CTT_ID IN (21))".
            return RecupererParCondition("(" + getNomTable() + ".CTT_ID IN " + "(" + sCles.Substring(1) + "))");
        }

        /// <summary>
        /// Rechercher des enregistements à partir de leur FK Contrat
        /// </summary>
        /// <param name="cle">Liste des FK</param>
        /// <returns>Retourne la liste des enregistrements correspondant à la recherhce</returns>
		public BRIDATOEnrPenibilite[] RecupererParContrat(int cle)
        {
            return RecupererParContrats(new int[] {cle});
        }

        /// <summary>
        /// Supprime les enregistrements de la base de données à partir de leur FK Contrats
        /// </summary>
        /// <param name="cles">Liste des FK permettant de supprimer des enregistrements</param>
        /// <returns>True la suppression s'est correctement déroulée</returns>
        public bool DeleteEnregistrementsParContrats(System.Collections.Generic.IEnumerable<int> cles)
        {
            // An empty key list counts as a successful delete.
            if ((cles == null) || (!cles.Any()))
            {
                return true;
            }

            // One filter record per contract, with only idCtt set.
            System.Collections.Generic.List<BRIDATOEnrPenibilite> lstEnrFiltre = new System.Collections.Generic.List<BRIDATOEnrPenibilite>(cles.Count());
            foreach (int cle in cles)
            {
                BRIDATOEnrPenibilite enrFiltre = new BRIDATOEnrPenibilite();

                enrFiltre.idCtt = cle;
                lstEnrFiltre.Add(enrFiltre);
            }
            // The lookup uses the internal table so this table's working collection is left as it
            // was.
            BRIDATOEnrPenibilite[] enrs = GetTableInterne().RecupererParFiltre(lstEnrFiltre.ToArray());
            // No hardship rows for these contracts returns true.
            if (enrs.Length == 0)
            {
                return true;
            }
                
            return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Supprime les enregistrements de la base de données à partir de leur FK Contrats
        /// </summary>
        /// <param name="cle">FK permettant de supprimer des enregistrements</param>
        /// <returns>True si les enregistrements n'éxistaient pas ou ont été supprimés avec succès</returns>       
		public bool DeleteEnregistrementsParContrat(int cle)
        {
            return DeleteEnregistrementsParContrats(new int[] {cle});
        }

        #endregion

        #region TableInterne


        private BRIDATOTablePenibilite GetTableInterne()
        {
            // Recreated whenever the connection differs from this table's, so the helper never
            // keeps using an old connection.
            if (this.tableInterne == null || this.tableInterne.cnx != this.cnx)
            {
                this.tableInterne = new BRIDATOTablePenibilite(this.cnx);
            }

            return this.tableInterne;
        }

        #endregion
        

		/// <summary>
		/// Supprime l'enregistrement de la table
		/// </summary>
		/// <param name="enregistrement">Enregistrement a supprimer</param>
		/// <returns>True le delete s'est correctement déroulé</returns>
        public override bool DeleteEnregistrement(BRIDATOEnrPenibilite enregistrement)
        {
            // Null means nothing to delete and returns true.
            if (enregistrement == null)
            {
                return true;
            }

            return DeleteEnregistrements(new BRIDATOEnrPenibilite[] { enregistrement });
        }

        /// <summary>
        /// Supprime l'enregistrement de la table à partir de sa clé primaire
        /// </summary>
        /// <param name="clePrimaire">Enregistrement a supprimer</param>
        /// <returns>True le delete s'est correctement déroulé</returns>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Resolves the key through the internal table; a missing row returns true.
            BRIDATOEnrPenibilite enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null)
            {
                return true;
            }

            return DeleteEnregistrement(enr);
        }

        /// <summary>
        /// Supprime les enregistrements de la table
        /// </summary>
        /// <param name="enrs">Enregistrements a supprimer</param>
        /// <returns>True le delete s'est correctement déroulé</returns>
        public override bool DeleteEnregistrements(BRIDATOEnrPenibilite[] enrs)
        {
            // Null or empty input returns true without calling the base delete.
            if (enrs == null || !enrs.Any())
            {
                return true;
            }

            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Supprime les enregistrements de la table à partir d'une condition
        /// </summary>
        public override bool DeleteEnregistrements(string condition)
        {
            // No row matching the condition returns true.
            BRIDATOEnrPenibilite[] enrs = this.RecupererParCondition(condition);
            if (!enrs.Any())
            {
                return true;
            }

            return DeleteEnregistrements(enrs);
        }


        /// <summary>
        /// Compte le nombre d'enregistrements
        /// </summary>
        /// <param name="enrsFiltre">Filtre correspondant à la recherche</param>
        /// <returns>Retourne le nombre d'enregistrements</returns>
        public int Compter(System.Collections.Generic.IEnumerable<BRIDATOEnrPenibilite> enrsFiltre = null)
        {
            // An empty condition counts the whole table.
            string sCondition = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrPenibilite item in enrsFiltre)
                {
                    // Each filter record becomes one bracketed condition, and the conditions are
                    // joined with OR.
                    sCondition = outilSQL.ajouteCondition(sCondition, "(" + cnx.construitConditionFiltre(shema, item) + ")", "OR");
                }
            }
            return base.SQLCompte(sCondition);
        }


		/// <summary>
        /// Renvoi la valeur maximum de la table, attention il s'agit d'une aggrégat MAX
		/// </summary>
        public int MaxClePrimaire()
        {
            // Truncates the MAX aggregate; values outside the int range make Convert.ToInt32
            // throw.
            return Convert.ToInt32(Math.Truncate(base.SQLMaximum(PEN_ID)));
        }
	}
}
