using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Classe d'accès à la table SIGNATAIRE.
    /// </summary>
    class BRIDATOTableSignataire : BRIDATOTable<BRIDATOEnrSignataire>
    {
        /// <summary>
        /// Primary key column, read by MaxClePrimaire.
        /// </summary>
        const string SIGN_ID = "SIGN_ID";
        /// <summary>
        /// Foreign key to the establishment; the establishment queries filter on it.
        /// </summary>
        const string ETAB_ID = "ETAB_ID";
        /// <summary>
        /// champ SQL de la rubrique sNomPrenom :
        /// Nom et prénom du signataire.
        /// </summary>
        const string SIGN_NOM_PRENOM = "SIGN_NOM_PRENOM";
        /// <summary>
        /// champ SQL de la rubrique sQualite :
        /// Titre/fonction du signataire (Ex. « Le Directeur »).
        /// </summary>
        const string SIGN_QUALITE = "SIGN_QUALITE";
        /// <summary>
        /// champ SQL de la rubrique sCpltQualite : Complément de fonction
        ///(Ex. « P/O » signifie par ordre).
        /// </summary>
        const string SIGN_CPLT_QUALITE = "SIGN_CPLT_QUALITE";
        /// <summary>
        /// champ SQL de la rubrique sAffectation :
        /// Établissement géographique du signataire (Ex. « LE MANS  »).
        /// </summary>
        const string SIGN_AFFECTATION = "SIGN_AFFECTATION";

        /// <summary>
        /// Second instance of this table, used for lookups that must leave this instance's loaded
        /// records untouched.
        /// </summary>
        private BRIDATOTableSignataire tableInterne;

        /// <summary>
        /// Constructeur de la classe. Les enregistrements ne sont pas archivés.
        /// </summary>
        /// <param name="bddcnx">Objet de connexion aux données. </param>
        public BRIDATOTableSignataire(BRIDATO.SQL.BRIDATOBddCnx bddcnx) : base(bddcnx)
        {
        }

        /// <summary>
        /// Constructeur de la classe. 
        /// </summary>
        /// <param name="bddcnx">Objet de connexion aux données. </param>
        /// <param name="barchive"> </param>
        internal BRIDATOTableSignataire(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {
        }

        ///<summary>
        ///Méthode heritée de BRIDATO.SQL.BRIDATOTable
        ///</summary>
        protected override System.Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrSignataire);
        }


        /// <summary>
        /// Obtient la liste des éléments de la table triée par clef primaire.
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrSignataire[] enregistrements
        {
            get
            {
                // Always sorted by idId on read, whatever order the query used.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }
        /// <summary>
        /// Charge les enregistrements qui correspondent à la réplication des enregistrements passés en paramètre.
        /// Les enregistrements sont stockés dans la tables d'enregistrements courante.
        /// La liste des enregistrements est triée par <paramref name="psOrderBy"/> 
        /// </summary>
        /// <param name="enrsFiltre">Ensemble des enregistrements sur lesquels doivent se faire le filtre.</param>
        /// <param name="psOrderBy">Champ de tri pour le chargement des enregistrements.  (voir syntaxe SQL).</param>
        /// <param name="psLimit">Limite du nombre d'enregistrements chargés. </param>
        /// <returns>Résultat de la sélection.</returns>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(BRIDATOEnrSignataire[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }
        /// <summary>
        /// Charge tous les enregistrements de la table.
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererTous")]
        public void recupAll()
        {
            base.recupAll();
        }


        /// <summary>
        /// Récupère tous les enregistrements
        /// </summary>
        /// <returns></returns>
        public BRIDATOEnrSignataire[] RecupererTous()
        {
            // recupAll loads the whole table into this instance; the property returns it sorted.
            recupAll();
            return enregistrements;
        }


        /// <summary>
        /// Retourne une liste d'enregistrement par réplication de l'enregistrement passé en paramètre
        /// </summary>
        /// <param name="enrsFiltre"></param>
        /// <returns></returns>
        public BRIDATOEnrSignataire[] RecupererParFiltre(params BRIDATOEnrSignataire[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }
        /// <summary>
        /// Retourne une liste d'enregistrement par réplication de l'enregistrement passé en paramètre
        /// </summary>
        /// <param name="enrsFiltre">Enregistrements avec lesquels on va appliquer un filtre pour la recherche. </param>
        /// <param name="psOrderBy">Champs pour le chargement des enregistrements.</param>
        /// <param name="psLimit"></param>
        /// <returns></returns>
        public BRIDATOEnrSignataire[] RecupererParFiltre(IEnumerable<BRIDATOEnrSignataire> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns nothing rather than the whole table.
            if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrSignataire[0];
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);

            return enregistrements ?? new BRIDATOEnrSignataire[0];
        }

        /// <summary>
        /// Retourne une liste d'enregistrement par rapport a une condition SQL passé en paramètre
        /// </summary>
        /// <param name="condition">Condition</param>
        /// <returns></returns>
        public BRIDATOEnrSignataire[] RecupererParCondition(string condition)
        {
            // The condition is used as SQL text as is.
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }
        /// <summary>
        /// Retourne une liste d'enregistrement par rapport a la liste des clés primaires
        /// </summary>
        /// <param name="cles"> </param>
        /// <returns></returns>
        public BRIDATOEnrSignataire[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // Empty input returns early, so the IN list below is never empty.
            if ((cles == null) || (!cles.Any())) return new BRIDATOEnrSignataire[0];
            // Keys 3 and 7 give ",3,7"; Substring(1) removes the first comma.
            string sValeurs = "";
            foreach (int valeur in cles)
                sValeurs += ("," + valeur.ToString());

            return RecupererParCondition("(" + getNomTable() + ".SIGN_ID IN (" + sValeurs.Substring(1) + "))");
        }

        /// <summary>
        /// Retourne les signataire liés aux établissements
        /// </summary>
        /// <param name="cles"> </param>
        /// <returns></returns>
        public BRIDATOEnrSignataire[] RecupererParEtablissements(IEnumerable<int> cles)
        {
            // Same pattern on ETAB_ID: all signatories of the listed establishments, sorted by
            // idId.
            if ((cles == null) || (!cles.Any())) return new BRIDATOEnrSignataire[0];
            string sValeurs = "";
            foreach (int valeur in cles)
                sValeurs += ("," + valeur.ToString());

            return RecupererParCondition("(" + getNomTable() + ".ETAB_ID IN (" + sValeurs.Substring(1) + "))");
        }

        /// <summary>
        /// Retourne les signataires liés à un établissement
        /// </summary>
        /// <param name="cle"> </param>
        /// <returns></returns>
        public BRIDATOEnrSignataire[] RecupererParEtablissement(int cle)
        {
            // Single-key form of the list lookup.
            return RecupererParEtablissements(new int[] { cle });
        }

        /// <summary>
        /// Deletes every signatory of the given establishments. Empty input is a successful no-op.
        /// </summary>
        public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) return true;
            var filtres = new List<BRIDATOEnrSignataire>(cles.Count());

            foreach (int id in cles)
            {
                // Only idEtab is set. An id of 0 equals the default and is not recorded as a
                // change, so it would not filter.
                var enr = new BRIDATOEnrSignataire();
                enr.idEtab = id;
                filtres.Add(enr);
            }

            // Looked up through the inner table so this instance's loaded records are not
            // replaced.
            BRIDATOEnrSignataire[] enrs = GetTableInterne().RecupererParFiltre(filtres.ToArray());
            // No signatory found counts as success.
            if (enrs.Length == 0) return true;
            else return DeleteEnregistrements(enrs);
        }
        public bool DeleteEnregistrementsParEtablissement(int cle)
        {
            return DeleteEnregistrementsParEtablissements(new int[] { cle });
        }

        BRIDATOTableSignataire GetTableInterne()
        {
            // Rebuilt when the connection object changes; the comparison is by reference.
            if (tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableSignataire(cnx);

            return tableInterne;
        }
        /// <summary>
        /// Effectue la suppression d'un enregistrement dans la base de données.
        /// </summary>
        /// <returns>Vrai si l'enregistrement a été supprimé. Sinon Faux s'il a été modifié, ou s'il a le statut "detruit"</returns>
        public override bool DeleteEnregistrement(BRIDATOEnrSignataire enregistrement)
        {
            // A null record counts as already deleted.
            if (enregistrement == null)
                return true;
            else
                return DeleteEnregistrements(new BRIDATOEnrSignataire[] { enregistrement });
        }


        /// <summary>
        /// Effectue la suppression de l'enregistrement dont la clé primaire est fournie dans la base de données.
        /// </summary>
        /// <returns>Vrai si l'enregistrement a été supprimé. Sinon Faux s'il a été modifié, ou s'il a le statut "detruit"</returns>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // A missing key counts as already deleted.
            BRIDATOEnrSignataire enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            
            if (enr == null)
                return true;
            else
                return DeleteEnregistrement(enr);
        }
        /// <summary>
        /// effectue la suppression des enregistrements passés en paramètres 
        /// envoie une exception BRIDATOTableExceptionViolationIntegriteReferentielle 
        /// si DeleteOption n'est pas à BRIDATODeleteOption.SUPPRESSION_EN_CASCADE
        /// </summary>
        /// <param name="enrs"></param>
        /// <returns>Résultat de la requête</returns>
        public override bool DeleteEnregistrements(BRIDATOEnrSignataire[] enrs)
        {
            // Signatories have no dependent rows deleted here, unlike services.
            if (enrs == null || !enrs.Any()) return true;
            return base.DeleteEnregistrements(enrs);
        }
        /// <summary>
        /// Suppression d'enregistrements sur une condition donnée. Le résultat de la condition est récupéré depuis la base de donnée. Chaque enregistrement est ensuite
        /// supprimé dans une transaction. La fonction retourne vrai si la transaction est valide, sinon faux.   
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public override bool DeleteEnregistrements(string condition)
        {
            // Replaces this instance's loaded records with the matches.
            BRIDATOEnrSignataire[] enrs = RecupererParCondition(condition);
            if (!enrs.Any()) return true;
            else return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Compte le nombre d'enregistrements. Le critère de selection sera étudié pour que si possible on trouve une index. Sinon la selection se fera
        /// de manière séquentielle (mais seulement si l'objet connexion utilisé pour cette table l'autorise). 
        /// Si <paramref name="enrsFiltre"/> est transmis, on peut préciser un mode de selection  par défaut et une valeur de critère de sélection.
        /// </summary>
        /// <param name="enrsFiltre"></param>
        /// <returns></returns>
        public int Compter(IEnumerable<BRIDATOEnrSignataire> enrsFiltre = null)
        {
            string condition = "";
            if (enrsFiltre != null)
                foreach (BRIDATOEnrSignataire enr in enrsFiltre)
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
            return SQLCompte(condition);
        }
		/// <summary>
		/// Retourne la clé primaire maximale de cette table 
		/// </summary>
		/// <returns></returns>
		public int MaxClePrimaire()
		{
			// Truncated and converted; a maximum beyond the Int32 range throws OverflowException.
			decimal d = SQLMaximum(SIGN_ID, "");
            return Convert.ToInt32(Math.Truncate(d));
        }
    }
}
