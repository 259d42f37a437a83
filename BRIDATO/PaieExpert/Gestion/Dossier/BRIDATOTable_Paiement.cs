using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.SQL;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;



namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	#region Classe dérivée BRIDATOTable (Liste des Infos de paiement)
    /// <summary>
    ///BRIDATOTableInfo_paiement (Liste des Infos de paiement) est une classe dérivée de BRIDATOTable et qui possède les fonctions spécifiques .
    ///</summary>
    internal class BRIDATOTableInfo_paiement : BRIDATOTable<BRIDATOEnrInfo_paiement>
    {
		#region Constructeurs
        /// <summary>
        /// Constructeur de la classe BRIDATOTableInfo_paiement.
        /// </summary>
        public BRIDATOTableInfo_paiement(BRIDATOBddCnx bddcnx)
            : base(bddcnx)
        { }
        /// <summary>
        /// Constructeur de la classe BRIDATOTableInfo_paiement.
        /// </summary>
        internal BRIDATOTableInfo_paiement(BRIDATOBddCnx bddcnx, bool barchive = false)
            : base(bddcnx, barchive)
        { }
        #endregion

		#region Variables internes
        /// <summary>
        /// Column names used to build raw SQL conditions; they must match the names given in the
        /// field attributes of BRIDATOEnrInfo_paiement, or the built conditions point at columns
        /// that do not exist.
        /// </summary>
        const string IP_ID = "IP_ID";
        const string ORG_ID = "ORG_ID";
        const string ETAB_ID = "ETAB_ID";
        const string BQE_ID = "BQE_ID";
        const string IP_I_PAIEMENT_PERIODICITE = "IP_I_PAIEMENT_PERIODICITE";
        const string IP_I_PAIEMENT_JOUR = "IP_I_PAIEMENT_JOUR";
        const string IP_PAIEMENT_MODE = "IP_PAIEMENT_MODE";
        const string IP_I_REMONTEE_DSN = "IP_I_REMONTEE_DSN";
        const string IP_B_EXCLURE_DSN = "IP_B_EXCLURE_DSN";
		#endregion

		#region Définition des champs internes de la table
        /// <summary>
        /// Méthode interne qui retourne le type d'un enregistrement de la table BRIDATOTableInfo_paiement.
        /// </summary>
        /// <returns></returns>
        protected override System.Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrInfo_paiement);
        }

		#endregion

		#region Opérations de sélection dans la table BRIDATOTableInfo_paiement
        /// <summary>
        ///  Propriété qui retourne la table BRIDATOTableInfo_paiement triée par clé primaire
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrInfo_paiement[] enregistrements
        {
            // Sorts by idId on every read and returns a new array, so callers always see records
            // in primary-key order whatever order the base query produced.
            get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
        }

        /// <summary>
        ///  Méthode qui lit sur le disque la table BRIDATOTableInfo_paiement, selon un ou plusieurs critères (où "ou") des enregistreemnts types, avec un critère de tri.
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererParFiltre", false)]
        public new int SQLSelectEnregistrements(BRIDATOEnrInfo_paiement[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        /// <summary>
        /// Méthode qui lit sur le disque la table BRIDATOTableInfo_paiement, selon tous les enregistrements.
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererTous", false)]
        public new void recupAll()
        {
            base.recupAll();
        }

        /// <summary>
        /// Méthode qui lit sur le disque la table BRIDATOTableInfo_paiement, selon tous les enregistrements.
        /// </summary>
        public new BRIDATOEnrInfo_paiement[] RecupererTous()
        {
            // The records read here stay in the base buffer; enregistrements then returns them
            // sorted by idId.
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Méthode qui sélectionne les BRIDATOEnrInfo_paiement sur le disque selon un filtre
        /// </summary>
        public new BRIDATOEnrInfo_paiement[] RecupererParFiltre(params BRIDATOEnrInfo_paiement[] enrsFiltre)
        {
            // Passing no filter returns an empty array rather than the whole table; use
            // RecupererTous to read everything.
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        /// Méthode qui sélectionne les BRIDATOEnrInfo_paiement sur le disque selon un filtre
        /// </summary>
        public new BRIDATOEnrInfo_paiement[] RecupererParFiltre(IEnumerable<BRIDATOEnrInfo_paiement> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // An empty or null filter returns an empty array without touching the database, so it
            // never means "no restriction".
            if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrInfo_paiement[0];

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // Guards against the base buffer being null after the select, so callers always get an
            // array.
            return enregistrements ?? new BRIDATOEnrInfo_paiement[0];
        }

        /// <summary>
        /// Méthode qui sélectionne les BRIDATOEnrInfo_paiement sur le disque selon une condition SQL
        /// </summary>
        public new BRIDATOEnrInfo_paiement[] RecupererParCondition(string condition)
        {
            // The condition string is inserted into the SQL as given; callers must build it only
            // from column names and numeric values.
            SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        /// <summary>
        /// Méthode qui sélectionne les BRIDATOEnrInfo_paiement en fonction de la liste des ids
        /// </summary>
        public BRIDATOEnrInfo_paiement[] RecupererParListeCles(IEnumerable<Int32> cles)
        {
            // Returns early because an empty IN () list would make the SQL condition invalid.
            if (cles == null || !cles.Any()) return new BRIDATOEnrInfo_paiement[0];

            string lifIds = "";
            // Every id gets a leading comma. For ids 4 and 7 this gives ",4,7", and Substring(1)
            // turns that into "4,7".
            foreach (Int32 id in cles) lifIds += "," + id.ToString();

            // éliminer la 1ère virgule et construire la condition sql
            return RecupererParCondition("(" + getNomTable() + "." + IP_ID + " IN (" + lifIds.Substring(1) + "))");
        }

        /// <summary>
        /// Méthode qui sélectionne les enregistrements sur le disque filtrés par établissement
        /// </summary>
        public BRIDATOEnrInfo_paiement[] RecupererParEtablissements(IEnumerable<Int32> cles)
        {
            // Same early return as for ids: no establishment means no query and an empty result.
            if (cles == null || !cles.Any()) return new BRIDATOEnrInfo_paiement[0];

            string lifIds = "";
            foreach(Int32 id in cles) lifIds += "," + id.ToString();
            // éliminer la 1ère virguleet construire la condition sql
            return RecupererParCondition("(" + getNomTable() + "." + ETAB_ID + " IN (" + lifIds.Substring(1) + "))");
        }

        /// <summary>
        /// Méthode qui sélectionne les enregistrements sur le disque filtrés par établissement
        /// </summary>
        public BRIDATOEnrInfo_paiement[] RecupererParEtablissement(Int32 cle)
        {
            return RecupererParEtablissements(new[] { cle });
        }

        /// <summary>
        /// Méthode qui sélectionne puis retourne un enregistrement sur le disque filtrés par Clé unique
        /// </summary>
        public BRIDATOEnrInfo_paiement RecupererParCleUnique(int _idOrg, int _idEtab)
        {
            // The setters only record a change when the value differs from the field. Starting at
            // Int32.MinValue means that assigning 0 is still recorded as a change, so the pair can
            // take part in the filter even when a key is 0.
            BRIDATOEnrInfo_paiement filtre = new BRIDATOEnrInfo_paiement { idOrg = Int32.MinValue, idEtab = Int32.MinValue };

            filtre.idOrg = _idOrg;
            filtre.idEtab = _idEtab;

            // Returns the first matching record, or null when there is none. The CLEUNIQUE index
            // on ORG_ID and ETAB_ID allows at most one match.
            return RecupererParFiltre(filtre).FirstOrDefault(); // retourne null si aucun éléments trouvé ou première occurence
        }

        /// <summary>
        /// Méthode qui sélectionne puis retourne une liste d'enregistrements sur le disque filtrés par Clé unique
        /// </summary>
        public BRIDATOEnrInfo_paiement[] RecupererParListeCleUnique(IEnumerable<(Int32 idOrg, Int32 idEtab)> liste)
        {
            // Calls liste.Count() before the loop, so liste is enumerated twice and must not be
            // null. An empty list gives an empty filter array, and so an empty result.
            List<BRIDATOEnrInfo_paiement> filtres = new List<BRIDATOEnrInfo_paiement>(liste.Count());
            foreach((Int32 idOrg, Int32 idEtab) item in liste)
            {
                // Same MinValue start as in RecupererParCleUnique, so that zero keys still
                // register as filter criteria.
                BRIDATOEnrInfo_paiement filtre = new BRIDATOEnrInfo_paiement { idOrg = Int32.MinValue, idEtab = Int32.MinValue };
                filtre.idOrg = item.idOrg;
                filtre.idEtab = item.idEtab;
                filtres.Add(filtre);
            }
            return RecupererParFiltre(filtres.ToArray());
        }
        #endregion
	
		#region Opérations de supression dans la table BRIDATOTableInfo_paiement
        /// <summary>
        /// Méthode de suppression d'enregistrements filtrés par Etablissement
        /// </summary>
        public bool DeleteEnregistrementsParEtablissements(IEnumerable<Int32> cles)
        {
            // Deleting for no establishment counts as success.
            if (cles == null || !cles.Any()) return true;

            List<BRIDATOEnrInfo_paiement> filtres = new List<BRIDATOEnrInfo_paiement>(cles.Count());
            foreach (Int32 cle in cles)
            {
                BRIDATOEnrInfo_paiement filtre = new BRIDATOEnrInfo_paiement { idEtab = Int32.MinValue };
                filtre.idEtab = cle;
                filtres.Add(filtre);
            }

            // Reads through a separate table instance, so the select does not overwrite the
            // records buffered in this instance.
            BRIDATOEnrInfo_paiement[] aSupprimer = GetTableInterne().RecupererParFiltre(filtres.ToArray());
            // Nothing matched, so nothing to delete; this counts as success.
            if (aSupprimer.Length == 0) return true;
            return DeleteEnregistrements(aSupprimer);
        }

        /// <summary>
        /// Méthode de suppression d'enregistrements filtrés par Etablissement
        /// </summary>
        public bool DeleteEnregistrementsParEtablissement(Int32 cle)
        {
            return DeleteEnregistrementsParEtablissements(new[] { cle });
        }

        private BRIDATOTableInfo_paiement GetTableInterne()
        {
            // Builds a new inner table when the connection has changed, so the inner reads always
            // run on the same connection as this table.
            if (tableInterne == null || tableInterne.cnx != cnx)
            {
                tableInterne = new BRIDATOTableInfo_paiement(cnx);
            }
            return tableInterne;
        }
        private BRIDATOTableInfo_paiement tableInterne;

        /// <summary>
        /// Méthode de suppression d'un enregistrement (adaptée de la méthode du pattern DAO).
        /// </summary>
        public override bool DeleteEnregistrement(BRIDATOEnrInfo_paiement enregistrement)
        {
            // A null record counts as already deleted.
            if (enregistrement == null) return true;

            return DeleteEnregistrements(new[] { enregistrement });
        }

        /// <summary>
        /// Méthode de suppression d'un enregistrement par la valeur de sa clé primaire (adaptée de la méthode du pattern DAO).
        /// </summary>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Looks up the primary key on the inner table. A missing row gives true, the same as a
            // delete that succeeded.
            BRIDATOEnrInfo_paiement filtre = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (filtre == null) return true;

            return DeleteEnregistrement(filtre);
        }    

        /// <summary>
        /// Méthode de suppression d'un ensemble d'enregistrements (adaptée de la méthode du pattern DAO).
        /// </summary>
        public override bool DeleteEnregistrements(BRIDATOEnrInfo_paiement[] enrs)
        {
            if (enrs == null ||  !enrs.Any()) return true;
            return base.DeleteEnregistrements(enrs);
        }    

        /// <summary>
        /// Méthode de suppression d'un ensemble d'enregistrements par leur condition SQL (adaptée de la méthode du pattern DAO).
        /// </summary>
        public override bool DeleteEnregistrements(string condition)
        {
            // Reads the matching rows first and then deletes them as records, so every deletion
            // goes through DeleteEnregistrements(array).
            BRIDATOEnrInfo_paiement[] filtres = RecupererParCondition(condition);
            if (!filtres.Any()) return true;
            return DeleteEnregistrements(filtres);
        } 
        #endregion
	
        #region Fonctions utilitaires
        /// <summary>
        /// Méthode de comptage du nombre d'enregistrements dans la table BRIDATOTableInfo_paiement (avec ou sans filtre externe).
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrInfo_paiement> enrsFiltre = null)
        {
            // An empty filter means SQLCompte counts the whole table. Each filter record adds one
            // OR branch.
            string filtre = "";

            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrInfo_paiement filt in enrsFiltre)
                    filtre = outilSQL.ajouteCondition(filtre, "(" + cnx.construitConditionFiltre(shema, filt) + ")", "OR");
            }
            return SQLCompte(filtre);
        }

        /// <summary>
        /// Méthode qui retourne la valeur maximale de la clé primaire dans la table BRIDATOTableInfo_paiement.
        /// </summary>
        public int MaxClePrimaire() 
        {
            // SQLMaximum returns a decimal value; it is truncated to an int to match the type of
            // IP_ID.
            return (int)Math.Truncate(SQLMaximum( IP_ID, "")); 
        }
        #endregion

		#region Sauvegarde des enregistrements contrôle Clé Unique
        /// <summary>
        /// Applies the one-record-per-(idOrg, idEtab) rule in two steps before saving: first among
        /// the records passed in, then against the rows already in the database. Any conflict
        /// throws ViolationCleUniqueException, and nothing is saved.
        /// </summary>
        public override BRIDATOEnrInfo_paiement[] SauvegardeEnregistrements(BRIDATOEnrInfo_paiement[] enregistrements)
        {
            // Null entries are dropped before the checks. A null array itself is not checked and
            // would throw.
            enregistrements = enregistrements.Where(o => o != null).ToArray();
            if (!enregistrements.Any()) return new BRIDATOEnrInfo_paiement[0];

            //Vérifier la présence de doublons dans les éléments à sauvegarder
            IEnumerable<BRIDATOEnrInfo_paiement> doublons = enregistrements.GroupBy(o => (o.idOrg.ToString() + ";" + o.idEtab.ToString())).FirstOrDefault(g => g.Count() > 1);
            if (doublons != null)
            {
                throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Info Paiement\" identiques ({0} / {1})", doublons.First().idOrg, doublons.First().idEtab);
            }

            //Vérifier la présence d'objets (à sauvegarder) déjà en base

            string sConditionOu = "";

            foreach (BRIDATOEnrInfo_paiement enr in enregistrements)
            {
                // Matches rows on the same pair whose IP_ID differs from this record's, so that
                // saving an existing record does not conflict with its own row. For a new record
                // the value of idId is used as it stands.
                sConditionOu = outilSQL.ajouteCondition(sConditionOu,
                    String.Format("(({0}.{1} = {2}) AND ({3}.{4} = {5}) AND ({6}.{7}<>{8}))", getNomTable(), ORG_ID, enr.idOrg, getNomTable(), ETAB_ID, enr.idEtab, getNomTable(), IP_ID, enr.idId),
                    "OR"
                );
            }

            // Each record adds one OR branch to the condition, so a large batch produces a long
            // SQL condition.
            BRIDATOEnrInfo_paiement[] conflits = RecupererParCondition(sConditionOu);
            if (conflits.Any())
            {
                string _sConflits = "";
                foreach (BRIDATOEnrInfo_paiement conflit in conflits)
                    _sConflits += String.Format("({0} / {1}) ", conflit.idOrg, conflit.idEtab);
                throw new ViolationCleUniqueException("\"Info Paiement\" déjà existants : " + _sConflits);
            }
            return base.SauvegardeEnregistrements(enregistrements);
        }
        public override BRIDATOEnrInfo_paiement SauvegardeEnregistrement(BRIDATOEnrInfo_paiement enregistrement)
        {
            // Single-record version of the same check. It uses the inner table so this instance's
            // buffer is left untouched, and a null record throws here.
            BRIDATOEnrInfo_paiement filtreConflits = GetTableInterne().RecupererParCleUnique(enregistrement.idOrg, enregistrement.idEtab);
            if(filtreConflits!=null && filtreConflits.idId != enregistrement.idId)
            {
                throw new ViolationCleUniqueException("\"Info Paiement\" déjà existant ({0} / {1})", enregistrement.idOrg, enregistrement.idEtab);
            }
            return base.SauvegardeEnregistrement(enregistrement);
        }
        #endregion
    }
	#endregion

	#region Classe gérant un enregistrement de type "BRIDATOEnrInfo_paiement" - BRIDATOEnr Generated file
    /// <summary>
    /// Le type BRIDATOEnrInfo_paiement (Liste des Infos de paiement) est une classe dérivée d'un BRIDATOEnr et comporte en plus les fonctions suivantes :
    /// </summary>
    [BRIDATOAttributTableBdd("INFO_PAIEMENT", false, false)]
    [KbmIndexDefComplet("CLEUNIQUE", IndexOption.Unique, "ORG_ID", "ETAB_ID")]
    public class BRIDATOEnrInfo_paiement : BRIDATOEnr
    {      
        #region Les champs dans la table BRIDATOEnrInfo_paiement
        /// <summary>
        /// IP_ID is the primary key. ORG_ID and ETAB_ID together form the CLEUNIQUE unique index
        /// declared on the class.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("IP_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.NONE, true, false, 21, 0)]
        private Int32 private_idId = 0;
        [BRIDATOAttributRubriqueBdd("ORG_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NONE, true, false, 21, 0)]
        private Int32 private_idOrg = 0;
        [BRIDATOAttributRubriqueBdd("ETAB_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NONE, true, false, 21, 0)]
        private Int32 private_idEtab = 0;
        [BRIDATOAttributRubriqueBdd("BQE_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NONE, true, false, 21, 0)]
        private Int32 private_idBqe = 0;
        [BRIDATOAttributRubriqueBdd("IP_I_PAIEMENT_PERIODICITE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NONE, true, false, 21, 0)]
        private Int32 private_iPaiementPeriodicite = 0;
        [BRIDATOAttributRubriqueBdd("IP_I_PAIEMENT_JOUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NONE, true, false, 21, 0)]
        private Int32 private_iPaiementJour = 0;
        /// <summary>
        /// The 2 here matches the 2-character truncation in the sPaiementMode setter.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("IP_PAIEMENT_MODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NONE, true, false, 21, 2)]
        private String private_sPaiementMode = "";
        [BRIDATOAttributRubriqueBdd("IP_I_REMONTEE_DSN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NONE, true, false, 148, 0)]
        private Int32 private_iRemonteeDsn = 0;
        [BRIDATOAttributRubriqueBdd("IP_B_EXCLURE_DSN", false, "false", true, false, 217, 0)]
        private bool private_bExclureDsn = false;
        #endregion

        #region Constructeurs
        public BRIDATOEnrInfo_paiement()
            : base()
        {
        }
        #endregion

        #region Val par défaut des enregistrements
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableInfo_paiement);
        }
        #endregion

        #region ToString
        public override string ToString()
        {
            return this.idId.ToString();
        }
        #endregion

        #region Clé primaire
        /// <summary>
        /// ID de la table
        /// </summary>
        public int idId
        {
            get { return (private_idId); }
            set
            {
                if (value != private_idId)
                {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }
        #endregion

        #region Index secondaires
        /// <summary>
        /// ID de l'Organisme
        /// </summary>
        public int idOrg
        {
            get { return (private_idOrg); }
            set
            {
                if (value != private_idOrg)
                {
                    private_idOrg = value;
                    AjouteHistoriqueModification("private_idOrg");
                }
            }
        }
        /// <summary>
        /// ID de l'Etablissement
        /// </summary>
        public int idEtab
        {
            get { return (private_idEtab); }
            set
            {
                if (value != private_idEtab)
                {
                    private_idEtab = value;
                    AjouteHistoriqueModification("private_idEtab");
                }
            }
        }
        #endregion

        #region Clés étrangères
        /// <summary>
        /// ID de la Banque
        /// </summary>
        public int idBqe
        {
            get { return (private_idBqe); }
            set
            {
                if (value != private_idBqe)
                {
                    private_idBqe = value;
                    AjouteHistoriqueModification("private_idBqe");
                }
            }
        }
        #endregion

        #region Autres rubriques
        /// <summary>
        /// Périodicité de paiement
        /// </summary>
        public int iPaiementPeriodicite
        {
            get { return (private_iPaiementPeriodicite); }
            set
            {
                if (value != private_iPaiementPeriodicite)
                {
                    private_iPaiementPeriodicite = value;
                    AjouteHistoriqueModification("private_iPaiementPeriodicite");
                }
            }
        }
        /// <summary>
        /// Jour de paiement
        /// </summary>
        public int iPaiementJour
        {
            get { return (private_iPaiementJour); }
            set
            {
                if (value != private_iPaiementJour)
                {
                    private_iPaiementJour = value;
                    AjouteHistoriqueModification("private_iPaiementJour");
                }
            }
        }
        /// <summary>
        /// Mode de paiement
        /// </summary>
        public string sPaiementMode
        {
            get { return (private_sPaiementMode); }
            set
            {
                // Null becomes "", so the field is never null. Values longer than 2 characters are
                // cut to their first two before being stored.
                if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_sPaiementMode)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 2) value = value.Substring(0, 2);
                    }
                    private_sPaiementMode = value;
                    AjouteHistoriqueModification("private_sPaiementMode");
                }
            }
        }
        /// <summary>
        /// Remontée DSN
        /// </summary>
        public int iRemonteeDsn
        {
            get { return (private_iRemonteeDsn); }
            set
            {
                if (value != private_iRemonteeDsn)
                {
                    private_iRemonteeDsn = value;
                    AjouteHistoriqueModification("private_iRemonteeDsn");
                }
            }
        }
        /// <summary>
        /// Exclure des remontées DSN ?
        /// </summary>
        public bool bExclureDsn
        {
            get { return (private_bExclureDsn); }
            set
            {
                if (value != private_bExclureDsn)
                {
                    private_bExclureDsn = value;
                    AjouteHistoriqueModification("private_bExclureDsn");
                }
            }
        }

        #endregion

        #region Rubriques spécifiques
        /// <summary>
        /// The enum values are the number of months in each period. Libre is 0.
        /// </summary>
        public enum TypePeriodicite { Libre = 0, Mensuelle = 1, Trimestrielle = 3, Semestrielle = 6, Annuelle = 12,
            // Noms employés par la partie 004 pour les mêmes valeurs
            AUCUN = Libre, MENSUEL = Mensuelle, TRIMESTRIEL = Trimestrielle, SEMESTRIEL = Semestrielle, ANNUEL = Annuelle };
        public TypePeriodicite PaiementPeriodicite
        {
            // Any stored value not listed in the enum still casts without error;
            // PaiementPeriodiciteValDSN maps such values to "".
            get { return (TypePeriodicite)iPaiementPeriodicite; }
            set { iPaiementPeriodicite = (Int32)value; }
        }
        public string PaiementPeriodiciteValDSN
        {
            get
            {
                switch (PaiementPeriodicite)
                {
                    case TypePeriodicite.Mensuelle: return "M";
                    case TypePeriodicite.Trimestrielle: return "T";
                    case TypePeriodicite.Semestrielle: return "S";
                    case TypePeriodicite.Annuelle: return "A";
                    // Libre and any unlisted value have no DSN code and return "".
                    default: return "";
                }
            }
            set
            {
                switch (value)
                {
                    case "M": PaiementPeriodicite = TypePeriodicite.Mensuelle; break;
                    case "T": PaiementPeriodicite = TypePeriodicite.Trimestrielle; break;
                    case "S": PaiementPeriodicite = TypePeriodicite.Semestrielle; break;
                    case "A": PaiementPeriodicite = TypePeriodicite.Annuelle; break;
                    // Any unknown code, including "" and null, becomes Libre, which is stored as
                    // 0.
                    default: PaiementPeriodicite = TypePeriodicite.Libre; break;
                }
            }
        }
        #endregion

        /// <summary>
        /// L'adhésion à l'organisme de ces informations de paiement, pour le calcul de la DSN (partie 003) qui la pose :
        /// INFO_PAIEMENT est rattachée à l'organisme et à l'établissement.
        /// </summary>
        public int idAdhesion { get; set; }
    }
    #endregion
}
