namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    using System;
    using System.Linq;
    using BRIDATO;
    using BRIDATO.SQL;
    using BRIDATO.Util;
    

	/// <summary>
	/// BRIDATOTable du dossier pour : PIED_BULLETIN
	/// </summary>
	
	internal class BRIDATOTablePied_bulletin : BRIDATOTable<BRIDATOEnrPied_bulletin>
	{
		private const string PB_ID = "PB_ID";
		private const string CTT_ID = "CTT_ID";
		private const string PB_MEMO_COMMENTAIRE = "PB_MEMO_COMMENTAIRE";
		private const string PB_DATE_PERIODE = "PB_DATE_PERIODE";
		private BRIDATOTablePied_bulletin tableInterne;

		/// <summary>
		/// Constructeur normal
		/// </summary>
		/// <param name="bddcnx">Instance de la base de données</param>
		public BRIDATOTablePied_bulletin(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
		{
		}

		internal BRIDATOTablePied_bulletin(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx,barchive)
		{
		}

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrPied_bulletin);
		}

        /// <summary>
        /// Renvoi la liste des enregistrements
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrPied_bulletin[] enregistrements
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
        public int SQLSelectEnregistrements(BRIDATOEnrPied_bulletin[] enrsFiltre, string psOrderBy = "", string psLimit = "")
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
        public BRIDATOEnrPied_bulletin[] RecupererTous()
        {
            recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Recupere un enregistrement en fonction de son filtre
        /// </summary>
        /// <param name="enrsFiltre">filtre</param>
        /// <returns>Retourne la liste des enregistrements correspondant à la recherhce</returns>
        public BRIDATOEnrPied_bulletin[] RecupererParFiltre(params BRIDATOEnrPied_bulletin[] enrsFiltre)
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
        public BRIDATOEnrPied_bulletin[] RecupererParFiltre(System.Collections.Generic.IEnumerable<BRIDATOEnrPied_bulletin> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // An empty filter would select everything, so null or no filter records returns an
            // empty array.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrPied_bulletin[] { };
            }

            // Matches are appended to the working collection before the sorted array is returned.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrPied_bulletin[] { };
        }

        /// <summary>
        /// Recupere des enregistrements en fonction d'une condition
        /// </summary>
        /// <param name="condition">condition</param>
        /// <returns>Retourne la liste des enregistrements correspondant à la recherhce</returns>
        /// <example>
        /// <code>
        /// BRIDATOEnrPied_bulletin[] lstEnrs = tablePIED_BULLETIN.RecupererParCondition(CTT_ID = x) 
        /// </code>
        /// </example>
        public BRIDATOEnrPied_bulletin[] RecupererParCondition(string condition)
        {
            // The raw SQL condition selects rows that are appended to the working collection.
            SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }


        /// <summary>
        /// Recherche des enregistement à partir des idId
        /// </summary>
        /// <param name="cles">liste des cles à rechercher</param>
        /// <returns>Retourne la liste des enregistrements correspondant à la recherhce</returns>
        public BRIDATOEnrPied_bulletin[] RecupererParListeCles(System.Collections.Generic.IEnumerable<int> cles)
        {
            // Guard needed: no keys would make Substring(1) throw and yield "IN ()".
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrPied_bulletin[] { };
            }

            string sCles = "";
            foreach (int item in cles)
            {
                // Keys {5, 8} build ",5,8", which is trimmed to give "IN (5,8)".
                sCles = sCles + "," + item.ToString();
            }

            return RecupererParCondition("(" + getNomTable() + ".PB_ID IN " + "(" + sCles.Substring(1) + "))");
        }

        #region FK


        /// <summary>
        /// Recherche des enregistements à partir de leur FK Contrats
        /// </summary>
        /// <param name="cles">Liste des FK</param>
        /// <returns>Retourne la liste des enregistrements correspondant à la recherhce</returns>
        public BRIDATOEnrPied_bulletin[] RecupererParContrats(System.Collections.Generic.IEnumerable<int> cles)
        {
            // No contract keys returns an empty array without a query.
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrPied_bulletin[] { };
            }

            string sCles = "";
            foreach (int item in cles)
            {
                sCles = sCles + "," + item.ToString();
            }

            // Example: keys {2, 6} give "(<table>.CTT_ID IN (2,6))".
            return RecupererParCondition("(" + getNomTable() + ".CTT_ID IN " + "(" + sCles.Substring(1) + "))");
        }

        /// <summary>
        /// Rechercher des enregistements à partir de leur FK Contrat
        /// </summary>
        /// <param name="cle">Liste des FK</param>
        /// <returns>Retourne la liste des enregistrements correspondant à la recherhce</returns>
		public BRIDATOEnrPied_bulletin[] RecupererParContrat(int cle)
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
            // An empty key list counts as success.
            if ((cles == null) || (!cles.Any()))
            {
                return true;
            }

            // One filter record per contract, with only idCtt set, so every period of that
            // contract matches.
            System.Collections.Generic.List<BRIDATOEnrPied_bulletin> lstEnrFiltre = new System.Collections.Generic.List<BRIDATOEnrPied_bulletin>(cles.Count());
            foreach (int cle in cles)
            {
                BRIDATOEnrPied_bulletin enrFiltre = new BRIDATOEnrPied_bulletin();

                enrFiltre.idCtt = cle;
                lstEnrFiltre.Add(enrFiltre);
            }
            // The selection goes through the internal table so this table's working collection is
            // untouched.
            BRIDATOEnrPied_bulletin[] enrs = GetTableInterne().RecupererParFiltre(lstEnrFiltre.ToArray());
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


        private BRIDATOTablePied_bulletin GetTableInterne()
        {
            // Rebuilt when missing or when the connection has changed.
            if (this.tableInterne == null || this.tableInterne.cnx != this.cnx)
            {
                this.tableInterne = new BRIDATOTablePied_bulletin(this.cnx);
            }

            return this.tableInterne;
        }

        #endregion
        

		/// <summary>
		/// Supprime l'enregistrement de la table
		/// </summary>
		/// <param name="enregistrement">Enregistrement a supprimer</param>
		/// <returns>True le delete s'est correctement déroulé</returns>
        public override bool DeleteEnregistrement(BRIDATOEnrPied_bulletin enregistrement)
        {
            // Null returns true and nothing is deleted.
            if (enregistrement == null)
            {
                return true;
            }

            return DeleteEnregistrements(new BRIDATOEnrPied_bulletin[] { enregistrement });
        }

        /// <summary>
        /// Supprime l'enregistrement de la table à partir de sa clé primaire
        /// </summary>
        /// <param name="clePrimaire">Enregistrement a supprimer</param>
        /// <returns>True le delete s'est correctement déroulé</returns>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // A key with no row returns true.
            BRIDATOEnrPied_bulletin enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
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
        public override bool DeleteEnregistrements(BRIDATOEnrPied_bulletin[] enrs)
        {
            // Null or empty input returns true.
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
            // No match for the condition returns true.
            BRIDATOEnrPied_bulletin[] enrs = this.RecupererParCondition(condition);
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
        public int Compter(System.Collections.Generic.IEnumerable<BRIDATOEnrPied_bulletin> enrsFiltre = null)
        {
            // No filter counts every row; several filters are joined with OR.
            string sCondition = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrPied_bulletin item in enrsFiltre)
                {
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
            // Truncated MAX; values outside the int range make Convert.ToInt32 throw.
            return Convert.ToInt32(Math.Truncate(base.SQLMaximum(PB_ID)));
        }

        /// <summary>
        /// Recherche les pieds de bulletins d'une sérieé de contrat sur la période (Contrats non case à cocher)
        /// </summary>
        /// <param name="idContrats">Liste des contrats (non case à cocher) à retourner</param>
        /// <param name="periode">Période</param>
        /// <returns>Liste des pieds de bulletins correspondant à la période sur les contrats non case à cocher</returns>
        public BRIDATOEnrPied_bulletin[] RecupererParContratsSurPeriode(System.Collections.Generic.IEnumerable<int> idContrats,
                                                                    DateTime periode)
        {
            // No contracts returns an empty array; without this the filter list would be empty.
            if (idContrats == null || idContrats.Count() == 0)
            {
                return new BRIDATOEnrPied_bulletin[] { };
            }

            // Each filter pairs one contract with the same period, so a row must match both its
            // contract and the period.
            System.Collections.Generic.List<BRIDATOEnrPied_bulletin> enrFiltres = new System.Collections.Generic.List<BRIDATOEnrPied_bulletin>(idContrats.Count());
            foreach (int idContrat in idContrats)
            {
                BRIDATOEnrPied_bulletin enrFiltre = new BRIDATOEnrPied_bulletin { idCtt = Int32.MinValue };
                enrFiltre.idCtt = idContrat;
                // The period goes through the DatePeriode setter, which stores it as a date
                // string.
                enrFiltre.DatePeriode = periode;
                enrFiltres.Add(enrFiltre);
            }

            return RecupererParFiltre(enrFiltres.ToArray());
        }

        /// <summary>
        /// Recherche les pieds de bulletins d'un contrats sur la période (Contrat non case à cocher)
        /// </summary>
        /// <param name="idContrat">Contrats (non case à cocher) à retourner</param>
        /// <param name="periode">Période</param>
        /// <returns>Liste des pieds de bulletins correspondant à la période sur le contrat non case à cocher</returns>
        public BRIDATOEnrPied_bulletin[] RecupererParContratSurPeriode(int idContrat, DateTime periode)
        {
            // Single-contract form of the same search.
            return RecupererParContratsSurPeriode(new[] { idContrat }, periode);
        }
	}
}
