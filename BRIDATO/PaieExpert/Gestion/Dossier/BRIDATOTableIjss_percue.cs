using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using BRIDATO.SQL;
using BRIDATO.Util;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// Zone de saisie pour la recherche des enregistrements table ijss_percue
	/// et gestion de la collection des enregistrements ".
	/// </summary>
	internal class BRIDATOTableIjss_percue : BRIDATOTable<BRIDATOEnrIjss_percue>
	{
        #region Constantes nom des libellés des attributs de la table ijss_percue
        ///<summary> Attribut table SQL IJPER_ID </summary>
        private const string IJPER_ID = "IJPER_ID";
        ///<summary> Attribut table SQL EVTS_ID </summary>
        private const string EVTS_ID = "EVTS_ID";
        ///<summary> Attribut table SQL IJPER_DATE_DEB </summary>
        private const string IJPER_DATE_DEB = "IJPER_DATE_DEB";
        ///<summary> Attribut table SQL IJPER_DATE_FIN </summary>
        private const string IJPER_DATE_FIN = "IJPER_DATE_FIN";
        ///<summary> Attribut table SQL IJPER_R_NETTE_PERCUE </summary>
        private const string IJPER_R_NETTE_PERCUE = "IJPER_R_NETTE_PERCUE";
        #endregion // Constantes nom des libellés des attributs de la table ijss_percue

        #region constructeur
        /// <summary>
        /// Acces à la table "ijss_percue" de la base "Dossier".
        /// </summary>
        /// <param name="bddcnx">Connexion à la table</param>
        public BRIDATOTableIjss_percue(BRIDATOBddCnx bddcnx)
            : base(bddcnx, false)
		{ }
		/// <summary>
		/// Acces à la table "ijss_percue" de la base "Dossier".
		/// </summary>
		/// <param name="bddcnx">Connexion à la table</param>
		/// <param name="barchive">Indique s'il faut se connecter à la table Dossier en cours ou à la table archive</param>
		internal BRIDATOTableIjss_percue(BRIDATOBddCnx bddcnx, bool barchive=false) : base(bddcnx, barchive)
		{ }
        #endregion // constructeur

        #region getTypeEnregistrement
        // --------------------------------------------------------------------
		/// <summary>
		/// Indique le type de l'enregistrement de la classe
		/// </summary>
		/// <returns>le nom du type</returns>
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrIjss_percue);
		} // getTypeEnregistrement
		#endregion // getTypeEnregistrement

        #region manipulation des enregistrements de la collection
        /// <summary>
        /// Renvoi le tableau des enregistrements triés par ordre de la clé primaire
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrIjss_percue[] enregistrements
        {
            // Sorted by idId so callers always get records in primary key order, whatever order
            // the base collection holds them in.
            get { return (from enr in base.enregistrements orderby enr.idId select enr).ToArray(); }
        }

        /// <summary>
        /// Fait la requête à la base de donnée dont la structure (condition "WHERE") est donnée par un <see cref="BRIDATOEnrIjss_percue"/>.
        /// </summary>
        /// <param name="enrsFiltre">Enregistrement définissant les caractéristiques du filtre dans la requête.</param>
        /// <param name="psOrderBy">Clause de tri.</param>
        /// <param name="psLimit">Clause de limitation de la requête.</param>
        /// <returns>Le nbre d'enregistrement récupérés par cette requête.</returns>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrIjss_percue[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            // Hidden with new and marked obsolete so callers go through RecupererParFiltre, which
            // also handles an empty filter list.
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        /// <summary>
        /// Récupère tous les enregistrements de la table.
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }
        /// <summary>
        /// Récupère tous les enregistrements de la table.
        /// </summary>
        /// <returns>Tous les enregistrements de la table.</returns>
        public BRIDATOEnrIjss_percue[] RecupererTous()
        {
            // Loads every row into the collection first; the sorted enregistrements property then
            // reads from that fresh load.
            base.recupAll();
            return enregistrements;
        }
        /// <summary>
        /// Récupère les enregistrements de la table respectant les critères de filtre passés en paramètre.
        /// </summary>
        /// <param name="enrsFiltre">Enregistrements décrivant les critères de filtre.</param>
        /// <returns>Les enregistrements correspondants aux critères de filtre.</returns>
        public BRIDATOEnrIjss_percue[] RecupererParFiltre(params BRIDATOEnrIjss_percue[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }
        /// <summary>
        /// Récupère les enregistrements de la table respectant les critères de filtre passés en paramètre.
        /// </summary>
        /// <param name="enrsFiltre">Enregistrements décrivant les critères de filtre.</param>
        /// <param name="psOrderBy">Ordre de tri des enregistrements récupérés.</param>
        /// <param name="psLimit">Condition de limitation des enregistrements récupérés.</param>
        /// <returns>Les enregistrements correspondants aux critères de filtre.</returns>
        public BRIDATOEnrIjss_percue[] RecupererParFiltre(IEnumerable<BRIDATOEnrIjss_percue> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // An empty or null filter returns an empty array without a query, so it never turns
            // into an unfiltered select of the whole table.
            if (enrsFiltre == null || !enrsFiltre.Any())
                return new BRIDATOEnrIjss_percue[] { };
            // The base call fills the collection as a side effect; its count return value is not
            // needed because the records are read back just after.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // Guards against a null collection so callers can always enumerate the result.
            return enregistrements ?? new BRIDATOEnrIjss_percue[] { };
        }
        /// <summary>
        /// Récupère les enregistrements de la table respectant le critère de conditions en langage SQL passé en paramètre.
        /// </summary>
        /// <param name="condition">Condition SQL.</param>
        /// <returns>Les enregistrements correspondants à la condition.</returns>
        public BRIDATOEnrIjss_percue[] RecupererParCondition(string condition)
        {
            // The condition is passed through as raw SQL, so callers must build it with the
            // table's own column names and quoting.
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }
        /// <summary>
        /// Sélectionne les enregistrements en fonction d'une liste de clés primaires.
        /// </summary>
        /// <param name="cles">Liste des clés de la table.</param>
        /// <returns>Les enregistrements dont les clés ont été passées en paramètre.</returns>
        public BRIDATOEnrIjss_percue[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // Without this guard an empty list would build "IN ()", which is invalid SQL, and
            // Substring(1) would fail on the empty string.
            if (cles == null || !cles.Any())
                return new BRIDATOEnrIjss_percue[] { };
            string l_sListeCles = "";
            foreach (int l_cle in cles)
            {
                // Each key gets a leading comma; Substring(1) below drops the first one, so keys 3
                // and 7 give "IN (3,7)".
                l_sListeCles += "," + l_cle.ToString();
            }
            // The column is qualified with the table name so the condition stays unambiguous if
            // the base query joins other tables.
            return RecupererParCondition("(" + getNomTable() + "." + BRIDATOTableIjss_percue.IJPER_ID + " IN (" + l_sListeCles.Substring(1) + "))");
        }
        /// <summary>
        /// Sélectionne les enregistrements en fonction la clé primaire de la table "ijss_percue" dont le libellé d'attribut est EVTS_ID.
        /// </summary>
        /// <param name="cles">Clés primaires dont le libellé d'attribut est EVTS_ID.</param>
        /// <returns>Les enregistrements détaillés dont les clés ont été passées en paramètre.</returns>
        public BRIDATOEnrIjss_percue[] RecupererParEvenementss(IEnumerable<int> cles)
        {
            // Same guard as for primary keys: an empty list must not produce "IN ()" or an
            // unfiltered select.
            if (cles == null || !cles.Any())
                return new BRIDATOEnrIjss_percue[] { };
            string l_sListeCles = "";
            foreach (int l_cle in cles)
            {
                l_sListeCles += "," + l_cle.ToString();
            }
            // Filters on EVTS_ID, so one event can return several periods.
            return RecupererParCondition("(" + getNomTable() + "." + BRIDATOTableIjss_percue.EVTS_ID + " IN (" + l_sListeCles.Substring(1) + "))");
        }
        /// <summary>
        /// Sélectionne les enregistrements en fonction la clé primaire de la table "ijss_percue" dont le libellé d'attribut est EVTS_ID.
        /// </summary>
        /// <param name="cle">Clé primaire dont le libellé d'attribut est EVTS_ID.</param>
        /// <returns>Les enregistrements détaillés dont les clés ont été passées en paramètre.</returns>
        public BRIDATOEnrIjss_percue[] RecupererParEvenements(int cle)
        {
            return RecupererParEvenementss(new int[] { cle });
		}
        /// <summary>
        /// Récupère l'enregistrement avec ses clés uniques.
        /// </summary>
        /// <param name="_dDateDeb"></param>
        /// <param name="_dDateFin"></param>
        /// <param name="_idEvts"></param>
        /// <returns>L'enregistrement s'il existe, null sinon.</returns>
        public BRIDATOEnrIjss_percue RecupererParCleUnique(string _dDateDeb, string _dDateFin, int _idEvts)
        {
			var enrFiltre = new BRIDATOEnrIjss_percue();
			enrFiltre.dDateDeb = _dDateDeb;
			enrFiltre.dDateFin = _dDateFin;
			// The value is first set to int.MinValue so the second assignment always differs from
			// the stored one and is recorded in the modification history, even when _idEvts is 0,
			// the field's default; the filter seems to keep only recorded fields.
			enrFiltre.idEvts = int.MinValue; enrFiltre.idEvts = _idEvts;
			// The three fields form the unique index, so at most one row is expected;
			// FirstOrDefault gives null when none exists.
			return RecupererParFiltre(enrFiltre).FirstOrDefault();
		}
		/// <summary>
		/// Récupère les enregistrements avec leurs clés uniques.
		/// </summary>
		/// <param name="liste"></param>
		/// <returns>Les enregistrements s'ils existent.</returns>
		public BRIDATOEnrIjss_percue[] RecupererParListeCleUnique(IEnumerable<(string _dDateDeb, string _dDateFin, int _idEvts)> liste)
		{
			// Enumerates liste once to size the list and again in the loop, so liste must be
			// re-enumerable; a null liste throws here.
			var filtres = new List<BRIDATOEnrIjss_percue>(liste.Count());
			foreach (var uple in liste)
			{
					var enrFiltre = new BRIDATOEnrIjss_percue();
					enrFiltre.dDateDeb = uple._dDateDeb;
					enrFiltre.dDateFin = uple._dDateFin;
					// Same forced change as in RecupererParCleUnique, so an event id of 0 still
					// takes part in the filter.
					enrFiltre.idEvts = int.MinValue; enrFiltre.idEvts = uple._idEvts;
					filtres.Add(enrFiltre);
				}
			// Filters are combined by the base select, so a row matching any one triple is
			// returned.
			return RecupererParFiltre(filtres.ToArray());
		}

        /// <summary>
        /// Supprime des enregistrements correspondants à la liste des clés primaires données de type "EVTS_ID".
        /// </summary>
        /// <param name="cles">Liste des clés primaires ayant comme type de clé "EVTS_ID" dont les enregistrements sont à supprimer.</param>
        /// <returns>True si la suppression s'est bien passée, False sinon.</returns>
        public bool DeleteEnregistrementsParEvenementss(IEnumerable<int> cles)
        {
            // Nothing to delete counts as success.
            if (cles == null || !cles.Any())
                return true;
            List<BRIDATOEnrIjss_percue> enrsFiltre = new List<BRIDATOEnrIjss_percue>(cles.Count());
            foreach (int cle in cles)
            {
                var enrFiltre = new BRIDATOEnrIjss_percue();
                // Unlike the unique-key lookups, there is no int.MinValue step here, so an event
                // id equal to the default 0 may not be recorded as a changed field.
                enrFiltre.idEvts = cle;
                enrsFiltre.Add(enrFiltre);
            }
            // Rows are read through a separate instance so this instance's loaded collection is
            // not replaced by the lookup.
            BRIDATOEnrIjss_percue[] l_enregistrements = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
            if (l_enregistrements.Length == 0)
                return true;
            // Deletes through the actual rows found, so their primary keys drive the delete.
            return DeleteEnregistrements(l_enregistrements);
        }
        /// <summary>
        /// Supprime des enregistrements correspondants à la clé primaire donnée de type "EVTS_ID".
        /// </summary>
        /// <param name="cle">Clé primaire ayant comme type de clé "EVTS_ID" dont les enregistrements sont à supprimer.</param>
        /// <returns>True si la suppression s'est bien passée, False sinon.</returns>
        public bool DeleteEnregistrementsParEvenements(int cle)
        {
            return DeleteEnregistrementsParEvenementss(new int[] { cle });
        }

		/// <summary>
		/// Helper instance used for lookups that must not disturb this instance's collection;
		/// created lazily.
		/// </summary>
		private BRIDATOTableIjss_percue tableInterne = null;

		private BRIDATOTableIjss_percue GetTableInterne()
		{
			// Rebuilt when the connection changes so lookups always run on the same connection as
			// this instance.
			if (tableInterne == null || tableInterne.cnx != cnx)
			{
				tableInterne = new BRIDATOTableIjss_percue(cnx);
			}
			return tableInterne;
		}
		#endregion // Manipulation des enregistrements

        #region DeleteEnregistrement(s)
        // --------------------------------------------------------------------
		/// <summary>
        /// Supprime un enregistrement dans la table
        /// </summary>
        /// <param name="enregistrement">Enregistrement à supprimer. Ses champs clés doivent correspondre à ceux de l'enregistrement à supprimer.</param>
        /// <returns>True si opération s'est bien passé, False si une erreur a eu lieu</returns>
        public override bool DeleteEnregistrement(BRIDATOEnrIjss_percue enregistrement)
        {
            // A null record counts as already deleted and returns true.
            if (enregistrement == null)
                return true;
            return DeleteEnregistrements(new BRIDATOEnrIjss_percue[] { enregistrement });
        } // DeleteEnregistrement

		/// <summary>
		/// Supprime un enregistrement de la base en fonction de sa clé primaire.
		/// </summary>
		/// <param name="clePrimaire">Clé primaire</param>
		/// <returns>True si l'opération s'est bien passé, False sinon.</returns>
		public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Reads the row through the helper instance so this instance's collection is kept; an
            // unknown key returns true.
            BRIDATOEnrIjss_percue enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null)
                return true;
            return DeleteEnregistrement(enr);
        } // DeleteEnregistrement

        /// <summary>
        /// Supprime des enregistrements dans une table
        /// </summary>
        /// <param name="enrs">Array d'enregistrements à supprimer. Les champs clés des enregistrements doivent correspondre à ceux des enregistrements à supprimer.</param>
        /// <returns>True si opération s'est bien passé, False si une erreur a eu lieu</returns>
        public override bool DeleteEnregistrements(BRIDATOEnrIjss_percue[] enrs)
        {
            // An empty or null array skips the base call and counts as success.
            if (enrs == null || !enrs.Any())
                return true;
            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Supprime dans la table tous les enregistrements en n'effaçant que les enregistrements répondant à une condition.
        /// </summary>
        /// <param name="condition">Condition sur les enregistrements à supprimer.</param>
        /// <returns>True si opération s'est bien passé, False si une erreur a eu lieu</returns>
        public override bool DeleteEnregistrements(string condition)
        {
            // Resolves the condition to rows first so deletion always goes through the per-record
            // path with primary keys.
            BRIDATOEnrIjss_percue[] rens = RecupererParCondition(condition);
            if (!rens.Any())
                return true;
            return DeleteEnregistrements(rens);
        } 
		#endregion // DeleteEnregistrement(s)

        #region Manipulation
        /// <summary>
        /// Nombre d'enregistrements dans la table satisfaisant la liste de filtres
        /// </summary>
        /// <param name="enrsFiltre">Liste d'enregistrements formant les criteres de filtre.</param>
        /// <returns>Nombre d'enregistrements.</returns>
        public int Compter(IEnumerable<BRIDATOEnrIjss_percue> enrsFiltre=null)
        {
            // An empty condition, from a null or empty filter list, makes SQLCompte count the
            // whole table.
            string l_Condition = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrIjss_percue enrifiltre in enrsFiltre)
                {
                    // Each filter record becomes one bracketed condition, joined with OR, so a row
                    // matching any filter is counted.
                    l_Condition = outilSQL.ajouteCondition(l_Condition, "(" + cnx.construitConditionFiltre(shema, enrifiltre) + ")", "OR");
                }
            } // if (arFiltre != null)
            return SQLCompte(l_Condition);
        }
        #endregion

        #region Spécifiques
        /// <summary>
        /// Renvoi la valeur maximale de la colonne "ID"
        /// </summary>
        /// <returns>Valeur maximale de la colonne</returns>
        public int MaxClePrimaire()
        {
            // SQLMaximum returns a floating value; it is truncated to int for use as a key.
            return (int)Math.Truncate(SQLMaximum(IJPER_ID, ""));
        } // MaxClePrimaire

		#endregion // Spécifiques
		
		#region Sauvegarde
		/// <summary>
        /// Sauvegarde un ensemble d'enregistrements dans la table.
        /// </summary>
        /// <param name="enregistrements">Les enregistrements à sauvegarder</param>
        /// <returns>Les enregistrements sauvegardés</returns>
        public override BRIDATOEnrIjss_percue[] SauvegardeEnregistrements(BRIDATOEnrIjss_percue[] enregistrements)
        {
            //vérifier que le paramètre de valeurs à sauvegarder n'est pas null
            enregistrements = (from o in enregistrements where o != null select o).ToArray();
            // After nulls are dropped, an empty batch returns an empty array and nothing is
            // written.
            if (!enregistrements.Any())
                return new BRIDATOEnrIjss_percue[] { };

            //regarder si la liste des clés primaires contiennent bien des valeurs uniques
            var groupe = (from o in enregistrements group o by o.dDateDeb + ";" + o.dDateFin + ";" + o.idEvts).FirstOrDefault(g => g.Count() > 1);
            if (groupe != null)
                throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Ijss Percue\" identiques ({0} / {1} / {2})", groupe.First().dDateDeb, groupe.First().dDateFin, groupe.First().idEvts);

            //regarder si certaines clés sont déjà présentes dans la table
            string l_Condition = "";
            foreach (BRIDATOEnrIjss_percue enr in enregistrements)
            {
                // Looks for rows with the same dates and event but a different IJPER_ID, so
                // updating a record onto itself is not reported as a clash.
                l_Condition = outilSQL.ajouteCondition(l_Condition, string.Format("(({0}.{1} = {2}) AND ({3}.{4} = {5}) AND ({6}.{7} = {8}) AND ({9}.{10}<>{11}))", getNomTable(), BRIDATOTableIjss_percue.IJPER_DATE_DEB, outilSQL.Quote(enr.dDateDeb), getNomTable(), BRIDATOTableIjss_percue.IJPER_DATE_FIN, outilSQL.Quote(enr.dDateFin), getNomTable(), BRIDATOTableIjss_percue.EVTS_ID, enr.idEvts, getNomTable(), BRIDATOTableIjss_percue.IJPER_ID, enr.idId), "OR");
            }

            // One query checks the whole batch; the OR chain is never empty here because the batch
            // has at least one record.
            var enrs = RecupererParCondition(l_Condition);
            if (enrs.Any())
            {
                string sReferences = "";
                foreach (var enrToSave in enrs)
                {
                    sReferences += string.Format("({0} / {1} / {2}) ", enrToSave.dDateDeb, enrToSave.dDateFin, enrToSave.idEvts);
                }
                // All clashing rows are listed in the message before the save is refused, so
                // nothing in the batch is written.
                throw new ViolationCleUniqueException("\"Ijss Percue\" déjà existants : " + sReferences);
            } 

            // Saved only after both the in-batch and the in-table uniqueness checks pass.
            return base.SauvegardeEnregistrements(enregistrements);
        } // SauvegardeEnregistrements

        /// <summary>
        /// Sauvegarde un enregistrement dans la table.
        /// </summary>
        /// <param name="enregistrement">L'enregistrement à sauvegarder</param>
        /// <returns>L'enregistrement sauvegardé ou null si opération ratée</returns>
        public override BRIDATOEnrIjss_percue SauvegardeEnregistrement(BRIDATOEnrIjss_percue enregistrement)
        {
            //regarder si certaines clés sont déjà présentes dans la table
            var enr = GetTableInterne().RecupererParCleUnique(enregistrement.dDateDeb, enregistrement.dDateFin, enregistrement.idEvts);
            // A match with the same idId is the record itself being updated and is allowed.
            if (enr != null && (enr.idId != enregistrement.idId))
                throw new ViolationCleUniqueException("\"Ijss Percue\" déjà existant ({0} / {1} / {2})", enregistrement.dDateDeb, enregistrement.dDateFin, enregistrement.idEvts); 

            // A null enregistrement fails before this, on the unique key lookup above.
            return base.SauvegardeEnregistrement(enregistrement);
        }
        #endregion //Sauvegarde
    } //Class BRIDATOTableIjss_percue

}//Namespace BRIDATO.PaieExpert.Gestion.Dossier
