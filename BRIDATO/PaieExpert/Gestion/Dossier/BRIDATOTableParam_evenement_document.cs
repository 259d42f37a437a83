namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    using System;
    using System.Linq;
    using BRIDATO;
    using BRIDATO.SQL;
    using BRIDATO.Util;
    

	/// <summary>
	/// BRIDATOTable du dossier pour : PARAM_EVENEMENT_DOCUMENT
	/// </summary>
	
	internal class BRIDATOTableParam_evenement_document : BRIDATOTable<BRIDATOEnrParam_evenement_document>
	{
		private const string PED_ID = "PED_ID";
		private const string PE_ID = "PE_ID";
		private const string DAA_ID = "DAA_ID";
		private BRIDATOTableParam_evenement_document tableInterne;

		/// <summary>
		/// Constructeur normal
		/// </summary>
		/// <param name="bddcnx">Instance de la base de données</param>
		public BRIDATOTableParam_evenement_document(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
		{
		}

		internal BRIDATOTableParam_evenement_document(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx,barchive)
		{
		}

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrParam_evenement_document);
		}

        /// <summary>
        /// Renvoi la liste des enregistrements
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrParam_evenement_document[] enregistrements
        {
            get
            {
                // Returns a new array sorted by idId on each read, so callers get a stable order
                // whatever order the base collection holds.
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
        public int SQLSelectEnregistrements(BRIDATOEnrParam_evenement_document[] enrsFiltre, string psOrderBy = "", string psLimit = "")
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
        public BRIDATOEnrParam_evenement_document[] RecupererTous()
        {
            recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Recupere un enregistrement en fonction de son filtre
        /// </summary>
        /// <param name="enrsFiltre">filtre</param>
        /// <returns>Retourne la liste des enregistrements correspondant à la recherhce</returns>
        public BRIDATOEnrParam_evenement_document[] RecupererParFiltre(params BRIDATOEnrParam_evenement_document[] enrsFiltre)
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
        public BRIDATOEnrParam_evenement_document[] RecupererParFiltre(System.Collections.Generic.IEnumerable<BRIDATOEnrParam_evenement_document> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // An empty filter would select the whole table, so null or no filter records returns
            // an empty array without querying.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrParam_evenement_document[] { };
            }

            // The selection appends to the working collection, so the returned array is the full
            // collection after the query, sorted by idId.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrParam_evenement_document[] { };
        }

        /// <summary>
        /// Recupere des enregistrements en fonction d'une condition
        /// </summary>
        /// <param name="condition">condition</param>
        /// <returns>Retourne la liste des enregistrements correspondant à la recherhce</returns>
        /// <example>
        /// <code>
        /// BRIDATOEnrParam_evenement_document[] lstEnrs = tablePARAM_EVENEMENT_DOCUMENT.RecupererParCondition(XXX = x) 
        /// </code>
        /// </example>
        public BRIDATOEnrParam_evenement_document[] RecupererParCondition(string condition)
        {
            // The condition is passed as raw SQL text, and its matches are appended to the working
            // collection before the sorted array is returned.
            SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }


        /// <summary>
        /// Recherche des enregistement à partir des idId
        /// </summary>
        /// <param name="cles">liste des cles à rechercher</param>
        /// <returns>Retourne la liste des enregistrements correspondant à la recherhce</returns>
        public BRIDATOEnrParam_evenement_document[] RecupererParListeCles(System.Collections.Generic.IEnumerable<int> cles)
        {
            // Guard needed: with no keys, sCles stays empty, Substring(1) would throw and "IN ()"
            // would be invalid SQL.
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrParam_evenement_document[] { };
            }

            string sCles = "";
            foreach (int item in cles)
            {
                // Each key is prefixed with a comma: keys {4, 7} give ",4,7", and the first comma
                // is cut below to give "IN (4,7)".
                sCles = sCles + "," + item.ToString();
            }

            return RecupererParCondition("(" + getNomTable() + ".PED_ID IN " + "(" + sCles.Substring(1) + "))");
        }

        #region FK


        /// <summary>
        /// Recherche des enregistements à partir de leur FK Param_evenements
        /// </summary>
        /// <param name="cles">Liste des FK</param>
        /// <returns>Retourne la liste des enregistrements correspondant à la recherhce</returns>
        public BRIDATOEnrParam_evenement_document[] RecupererParParam_evenements(System.Collections.Generic.IEnumerable<int> cles)
        {
            // No keys returns an empty array rather than running an "IN ()" query.
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrParam_evenement_document[] { };
            }

            string sCles = "";
            foreach (int item in cles)
            {
                sCles = sCles + "," + item.ToString();
            }

            // Example: keys {12, 15} give the condition "(<table>.PE_ID IN (12,15))".
            return RecupererParCondition("(" + getNomTable() + ".PE_ID IN " + "(" + sCles.Substring(1) + "))");
        }

        /// <summary>
        /// Rechercher des enregistements à partir de leur FK Param_evenement
        /// </summary>
        /// <param name="cle">Liste des FK</param>
        /// <returns>Retourne la liste des enregistrements correspondant à la recherhce</returns>
		public BRIDATOEnrParam_evenement_document[] RecupererParParam_evenement(int cle)
        {
            return RecupererParParam_evenements(new int[] {cle});
        }

        /// <summary>
        /// Supprime les enregistrements de la base de données à partir de leur FK Param_evenements
        /// </summary>
        /// <param name="cles">Liste des FK permettant de supprimer des enregistrements</param>
        /// <returns>True la suppression s'est correctement déroulée</returns>
        public bool DeleteEnregistrementsParParam_evenements(System.Collections.Generic.IEnumerable<int> cles)
        {
            // Nothing to delete counts as success.
            if ((cles == null) || (!cles.Any()))
            {
                return true;
            }

            // Builds one filter record per key, with only idPe set, so each matches the documents
            // of one event setting.
            System.Collections.Generic.List<BRIDATOEnrParam_evenement_document> lstEnrFiltre = new System.Collections.Generic.List<BRIDATOEnrParam_evenement_document>(cles.Count());
            foreach (int cle in cles)
            {
                BRIDATOEnrParam_evenement_document enrFiltre = new BRIDATOEnrParam_evenement_document();

                enrFiltre.idPe = cle;
                lstEnrFiltre.Add(enrFiltre);
            }
            // The lookup runs on the internal table so the selection is not appended to this
            // table's working collection.
            BRIDATOEnrParam_evenement_document[] enrs = GetTableInterne().RecupererParFiltre(lstEnrFiltre.ToArray());
            // No matching rows is reported as success, and the base delete is not called.
            if (enrs.Length == 0)
            {
                return true;
            }
                
            return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Supprime les enregistrements de la base de données à partir de leur FK Param_evenements
        /// </summary>
        /// <param name="cle">FK permettant de supprimer des enregistrements</param>
        /// <returns>True si les enregistrements n'éxistaient pas ou ont été supprimés avec succès</returns>       
		public bool DeleteEnregistrementsParParam_evenement(int cle)
        {
            return DeleteEnregistrementsParParam_evenements(new int[] {cle});
        }

        #endregion

        #region TableInterne


        private BRIDATOTableParam_evenement_document GetTableInterne()
        {
            // The internal table is rebuilt when missing or when this table's connection has
            // changed, so lookups always use the current connection.
            if (this.tableInterne == null || this.tableInterne.cnx != this.cnx)
            {
                this.tableInterne = new BRIDATOTableParam_evenement_document(this.cnx);
            }

            return this.tableInterne;
        }

        #endregion
        

		/// <summary>
		/// Supprime l'enregistrement de la table
		/// </summary>
		/// <param name="enregistrement">Enregistrement a supprimer</param>
		/// <returns>True le delete s'est correctement déroulé</returns>
        public override bool DeleteEnregistrement(BRIDATOEnrParam_evenement_document enregistrement)
        {
            // A null record means nothing to delete and returns true.
            if (enregistrement == null)
            {
                return true;
            }

            return DeleteEnregistrements(new BRIDATOEnrParam_evenement_document[] { enregistrement });
        }

        /// <summary>
        /// Supprime l'enregistrement de la table à partir de sa clé primaire
        /// </summary>
        /// <param name="clePrimaire">Enregistrement a supprimer</param>
        /// <returns>True le delete s'est correctement déroulé</returns>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The record is read through the internal table first; an unknown key returns true
            // without deleting anything.
            BRIDATOEnrParam_evenement_document enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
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
        public override bool DeleteEnregistrements(BRIDATOEnrParam_evenement_document[] enrs)
        {
            // Null or empty input returns true without reaching the base delete.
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
            // Selects first, then deletes the matched records one by one through the record
            // overload; no match returns true.
            BRIDATOEnrParam_evenement_document[] enrs = this.RecupererParCondition(condition);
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
        public int Compter(System.Collections.Generic.IEnumerable<BRIDATOEnrParam_evenement_document> enrsFiltre = null)
        {
            // With no filter, or an empty one, the condition stays empty and every row is counted.
            string sCondition = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrParam_evenement_document item in enrsFiltre)
                {
                    // Filter records are combined with OR, so a row is counted when it matches any
                    // one of them.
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
            // MAX is truncated toward zero before conversion; Convert.ToInt32 throws if the result
            // lies outside the int range.
            return Convert.ToInt32(Math.Truncate(base.SQLMaximum(PED_ID)));
        }
	}
}
