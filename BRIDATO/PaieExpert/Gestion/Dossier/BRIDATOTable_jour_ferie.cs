using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	#region Classe dérivée BRIDATOTable (Liste des Jours fériés)
    /// <summary>
    ///BRIDATOTableJour_ferie (Liste des Jours fériés) est une classe dérivée de BRIDATOTable et qui possède les fonctions spécifiques .
    ///</summary>
    internal class BRIDATOTableJour_ferie : BRIDATOTable<BRIDATOEnrJour_ferie>
    {
		#region Constructeurs
        /// <summary>
        /// Constructeur de la classe BRIDATOTableJour_ferie.
        /// </summary>
        public BRIDATOTableJour_ferie(BRIDATOBddCnx bddcnx)
            : base(bddcnx)
        { }
        /// <summary>
        /// Constructeur de la classe BRIDATOTableJour_ferie.
        /// </summary>
        internal BRIDATOTableJour_ferie(BRIDATOBddCnx bddcnx, bool barchive = false)
            : base(bddcnx, barchive)
        { }
        #endregion

		#region Variables internes
        /// <summary>
        /// Column names used in the raw SQL conditions below; they must match the JF_* and ETAB_ID
        /// names in the BRIDATOEnrJour_ferie field attributes.
        /// </summary>
        const string JF_ID = "JF_ID";
        const string JF_CODE = "JF_CODE";
        const string JF_B_ACTIF = "JF_B_ACTIF";
        const string JF_LIBELLE = "JF_LIBELLE";
        const string ETAB_ID = "ETAB_ID";

		#endregion

		#region Définition des champs internes de la table
        /// <summary>
        /// Méthode interne qui retourne le type d'un enregistrement de la table BRIDATOTableJour_ferie.
        /// </summary>
        /// <returns></returns>
        protected override System.Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrJour_ferie);
        }

		#endregion

		#region Opérations de sélection dans la table BRIDATOTableJour_ferie
        /// <summary>
        ///  Propriété qui retourne la table BRIDATOTableJour_ferie triée par clé primaire
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même", false)]
        public new BRIDATOEnrJour_ferie[] enregistrements
        {
            // Returns a new array sorted by idId on every read.
            get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
        }

        /// <summary>
        ///  Méthode qui lit sur le disque la table BRIDATOTableJour_ferie, selon un ou plusieurs critères (où "ou") des enregistreemnts types, avec un critère de tri.
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererParFiltre", false)]
        public new int SQLSelectEnregistrements(BRIDATOEnrJour_ferie[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        /// <summary>
        /// Méthode qui lit sur le disque la table BRIDATOTableJour_ferie, selon tous les enregistrements.
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererTous", false)]
        public new void recupAll()
        {
            base.recupAll();
        }

        /// <summary>
        /// Méthode qui lit sur le disque la table BRIDATOTableJour_ferie, selon tous les enregistrements.
        /// </summary>
        public new BRIDATOEnrJour_ferie[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Méthode qui sélectionne les BRIDATOEnrJour_ferie sur le disque selon un filtre
        /// </summary>
        public new BRIDATOEnrJour_ferie[] RecupererParFiltre(params BRIDATOEnrJour_ferie[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        /// Méthode qui sélectionne les BRIDATOEnrJour_ferie sur le disque selon un filtre
        /// </summary>
        public new BRIDATOEnrJour_ferie[] RecupererParFiltre(IEnumerable<BRIDATOEnrJour_ferie> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // An empty filter returns an empty array, not the whole table.
            if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrJour_ferie[0];

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrJour_ferie[0];
        }

        /// <summary>
        /// Méthode qui sélectionne les BRIDATOEnrJour_ferie sur le disque selon une condition SQL
        /// </summary>
        public new BRIDATOEnrJour_ferie[] RecupererParCondition(string condition)
        {
            // The condition is sent as raw SQL, so it must contain only column names and numeric
            // values.
            SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        /// <summary>
        /// Méthode qui sélectionne les BRIDATOEnrJour_ferie en fonction de la liste des ids
        /// </summary>
        public BRIDATOEnrJour_ferie[] RecupererParListeCles(IEnumerable<Int32> cles)
        {
            // Returns early because an empty IN () list would make the SQL invalid.
            if (cles == null || !cles.Any()) return new BRIDATOEnrJour_ferie[0];

            string lifIds = "";
            // For ids 4 and 7 this builds ",4,7", and Substring(1) gives "4,7".
            foreach (Int32 id in cles) lifIds += "," + id.ToString();

            // éliminer la 1ère virgule et construire la condition sql
            return RecupererParCondition("(" + getNomTable() + "." + JF_ID + " IN (" + lifIds.Substring(1) + "))");
        }

        /// <summary>
        /// Méthode qui sélectionne les enregistrements sur le disque filtrés par établissement
        /// </summary>
        public BRIDATOEnrJour_ferie[] RecupererParEtablissements(IEnumerable<Int32> cles)
        {
            if (cles == null || !cles.Any()) return new BRIDATOEnrJour_ferie[0];

            string lifIds = "";
            foreach(Int32 id in cles) lifIds += "," + id.ToString();
            // éliminer la 1ère virguleet construire la condition sql
            return RecupererParCondition("(" + getNomTable() + "." + ETAB_ID + " IN (" + lifIds.Substring(1) + "))");
        }

        /// <summary>
        /// Méthode qui sélectionne les enregistrements sur le disque filtrés par établissement
        /// </summary>
        public BRIDATOEnrJour_ferie[] RecupererParEtablissement(Int32 cle)
        {
            return RecupererParEtablissements(new[] { cle });
        }
        #endregion
	
		#region Opérations de supression dans la table BRIDATOTableJour_ferie
        /// <summary>
        /// Méthode de suppression d'enregistrements filtrés par Etablissement
        /// </summary>
        public bool DeleteEnregistrementsParEtablissements(IEnumerable<Int32> cles)
        {
            // No establishment means nothing to delete, which counts as success.
            if (cles == null || !cles.Any()) return true;

            List<BRIDATOEnrJour_ferie> filtres = new List<BRIDATOEnrJour_ferie>(cles.Count());
            foreach (Int32 cle in cles)
            {
                BRIDATOEnrJour_ferie filtre = new BRIDATOEnrJour_ferie { idEtab = Int32.MinValue };
                filtre.idEtab = cle;
                filtres.Add(filtre);
            }

            // Reads through the inner table so this instance's buffer is not overwritten before
            // the delete.
            BRIDATOEnrJour_ferie[] aSupprimer = GetTableInterne().RecupererParFiltre(filtres.ToArray());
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

        BRIDATOTableJour_ferie tableInterne = null;
        private BRIDATOTableJour_ferie GetTableInterne()
        {
            // A new inner table is created whenever the connection changes, so both tables always
            // read on the same connection.
            if (tableInterne == null || tableInterne.cnx != cnx)
            {
                tableInterne = new BRIDATOTableJour_ferie(cnx);
            }
            return tableInterne;
        }
        /// <summary>
        /// Méthode de suppression d'un enregistrement (adaptée de la méthode du pattern DAO).
        /// </summary>
        public override bool DeleteEnregistrement(BRIDATOEnrJour_ferie enregistrement)
        {
            if (enregistrement == null) return true;

            return DeleteEnregistrements(new[] { enregistrement });
        }

        /// <summary>
        /// Méthode de suppression d'un enregistrement par la valeur de sa clé primaire (adaptée de la méthode du pattern DAO).
        /// </summary>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // A missing primary key returns true, the same as a delete that succeeded.
            BRIDATOEnrJour_ferie filtre = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (filtre == null) return true;

            return DeleteEnregistrement(filtre);
        }    

        /// <summary>
        /// Méthode de suppression d'un ensemble d'enregistrements (adaptée de la méthode du pattern DAO).
        /// </summary>
        public override bool DeleteEnregistrements(BRIDATOEnrJour_ferie[] enrs)
        {
            if (enrs == null ||  !enrs.Any()) return true;
            return base.DeleteEnregistrements(enrs);
        }    

        /// <summary>
        /// Méthode de suppression d'un ensemble d'enregistrements par leur condition SQL (adaptée de la méthode du pattern DAO).
        /// </summary>
        public override bool DeleteEnregistrements(string condition)
        {
            // Reads the matching rows first so that every deletion goes through
            // DeleteEnregistrements(array).
            BRIDATOEnrJour_ferie[] filtres = RecupererParCondition(condition);
            if (!filtres.Any()) return true;
            return DeleteEnregistrements(filtres);
        } 
        #endregion
	
        #region Fonctions utilitaires
        /// <summary>
        /// Méthode de comptage du nombre d'enregistrements dans la table BRIDATOTableJour_ferie (avec ou sans filtre externe).
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrJour_ferie> enrsFiltre = null)
        {
            // An empty filter counts every row. Each filter record adds one OR branch.
            string filtre = "";

            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrJour_ferie filt in enrsFiltre)
                    filtre = outilSQL.ajouteCondition(filtre, "(" + cnx.construitConditionFiltre(shema, filt) + ")", "OR");
            }
            return SQLCompte(filtre);
        }

        /// <summary>
        /// Méthode qui retourne la valeur maximale de la clé primaire dans la table BRIDATOTableJour_ferie.
        /// </summary>
        public int MaxClePrimaire() 
        {
            // SQLMaximum returns a decimal value, which is truncated to int to match JF_ID.
            return (int)Math.Truncate(SQLMaximum( JF_ID, "")); 
        }
        #endregion

        #region Autres fonctions liées aux tables de la BDD
        public BRIDATOEnrJour_ferie[] RecupererEntreprise()
        {
            // Reads the whole table and filters in memory, keeping the rows with idEtab 0. Where()
            // never returns null, so the ?? fallback is never used.
            return this.RecupererTous().Where(h => h.idEtab == 0).ToArray() ?? new BRIDATOEnrJour_ferie[0];
        }

        public BRIDATOEnrJour_ferie[] RecupererJoursFeriesActifsSurDossier()
        {
            // Only bActif is set to a non-default value, so this filter looks for active rows
            // across all establishments. A false value would not be recorded as a change, since it
            // equals the default.
            BRIDATOEnrJour_ferie filtre = new BRIDATOEnrJour_ferie { bActif = true };
            return this.RecupererParFiltre(filtre);
        }

        #endregion
    }
	#endregion

	#region Classe gérant un enregistrement de type "BRIDATOEnrJour_ferie" - BRIDATOEnr Generated file
    /// <summary>
    /// Le type BRIDATOEnrJour_ferie (Liste des Jours fériés) est une classe dérivée d'un BRIDATOEnr et comporte en plus les fonctions suivantes :
    /// </summary>
    [BRIDATOAttributTableBdd("JOUR_FERIE", false, false)]
    public class BRIDATOEnrJour_ferie : BRIDATOEnr 
    {
        #region Les champs dans la table BRIDATOEnrJour_ferie
        /// <summary>
        /// JF_ID is the primary key. Unlike INFO_PAIEMENT, this class declares no unique index.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("JF_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.NONE, true, false, 56, 0
        )]
        private Int32 private_idId = 0;
        [BRIDATOAttributRubriqueBdd("JF_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NONE, true, false, 56, 10)]
        private String private_sCode = "";
        [BRIDATOAttributRubriqueBdd("JF_B_ACTIF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NONE, true, false, 56, 0
        )]
        private bool private_bActif = false;
        [BRIDATOAttributRubriqueBdd("JF_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NONE, true, false, 56, 100)]
        private String private_sLibelle = "";
        [BRIDATOAttributRubriqueBdd("ETAB_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NONE, true, false, 75, 0
        )]
        private Int32 private_idEtab = 0;
        #endregion

        #region Constructeurs
        public BRIDATOEnrJour_ferie()
            : base()
        { }
        #endregion

        #region Val par défaut des enregistrements
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableJour_ferie);
        }

        public override string ToString()
        {
            return idId.ToString();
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

        #region clés secondaires
        /// <summary>
        /// Code
        /// </summary>
        public string sCode
        {
            get { return (private_sCode); }
            set
            {
                // Null becomes "", and values longer than 10 characters are cut to 10, the column
                // size given for JF_CODE.
                if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_sCode)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 10) value = value.Substring(0, 10);
                    }
                    private_sCode = value;
                    AjouteHistoriqueModification("private_sCode");
                }
            }
        }
        /// <summary>
        /// Jour férié actif sur le dossier ?
        /// </summary>
        public bool bActif
        {
            get { return (private_bActif); }
            set
            {
                if (value != private_bActif)
                {
                    private_bActif = value;
                    AjouteHistoriqueModification("private_bActif");
                }
            }
        }
        /// <summary>
        /// Libellé
        /// </summary>
        public string sLibelle
        {
            get { return (private_sLibelle); }
            set
            {
                // Null becomes "", and values longer than 100 characters are cut to 100, the
                // column size given for JF_LIBELLE.
                if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_sLibelle)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 100) value = value.Substring(0, 100);
                    }
                    private_sLibelle = value;
                    AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }
        #endregion

        #region Clés étrangères
        /// <summary>
        /// ID de l'établissement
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
    }
	#endregion
}
