using System;
using BRIDATO.Util;
using BRIDATO.SQL;
using BRIDATO.PaieExpert.Gestion.Commun;

namespace BRIDATO.PaieExpert.Gestion.Tous
{
    /// <summary>
    /// Describes a data item usable in payroll formulas: where it can appear (condition, base,
    /// value, amount), its level, its data type and its linked DSN identifiers.
    /// </summary>
    public sealed class BRIDATOEnrReference
    {
        #region Déclaration des champs de l'enregistrement

        #region BRIDATOAttributRubriqueBdd

        /// <summary>
        /// Primary key column. Integer and boolean columns declare a length of 0, and string
        /// columns declare their maximum size.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REF_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 0)]
        private Int32 private_idId;

        [BRIDATOAttributRubriqueBdd("REF_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 45)]
        private String private_sLibelle = null;

        [BRIDATOAttributRubriqueBdd("REF_I_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 0)]
        private Int32 private_iType = 0;

        [BRIDATOAttributRubriqueBdd("REF_EQUIVALENT_BUL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 45)]
        private String private_sEquivalentBul = null;

        [BRIDATOAttributRubriqueBdd("REF_CHAMP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 100)]
        private String private_sChamp = null;

        [BRIDATOAttributRubriqueBdd("REF_I_NIVEAU", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 0)]
        private Int32 private_iNiveau = 0;

        /// <summary>
        /// Holds several DSN identifiers separated by a pipe, within 50 characters in total.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REF_LISTE_DSN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 50)]
        private String private_sListeDsn = null;

        [BRIDATOAttributRubriqueBdd("REF_DESCRIPTION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 255)]
        private String private_sDescription = null;

        [BRIDATOAttributRubriqueBdd("REF_B_DANS_CONDITION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 0)]
        private Boolean private_bDansCondition = false;

        [BRIDATOAttributRubriqueBdd("REF_B_DANS_BASE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 0)]
        private Boolean private_bDansBase = false;

        [BRIDATOAttributRubriqueBdd("REF_B_DANS_VALEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 0)]
        private Boolean private_bDansValeur = false;

        [BRIDATOAttributRubriqueBdd("REF_B_DANS_MONTANT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 0)]
        private Boolean private_bDansMontant = false;

        [BRIDATOAttributRubriqueBdd("REF_I_DONNEE_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 0)]
        private Int32 private_iDonneeType = 0;

        [BRIDATOAttributRubriqueBdd("REF_B_GENERIQUE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 0)]
        private Boolean private_bGenerique = false;

        [BRIDATOAttributRubriqueBdd("REF_LISTE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 100)]
        private String private_sListe = null;

        /// <summary>
        /// Column named after the frequency table rather than the REF prefix. It holds the code of
        /// the linked frequency.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("FRE_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 10)]
        private String private_sFreCode = null;

        [BRIDATOAttributRubriqueBdd("REF_B_DANS_CONDITION_USAGE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 0)]
        private Boolean private_bDansConditionUsage = false;

        [BRIDATOAttributRubriqueBdd("REF_B_DANS_BASE_USAGE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 0)]
        private Boolean private_bDansBaseUsage = false;

        [BRIDATOAttributRubriqueBdd("REF_B_DANS_VALEUR_USAGE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 0)]
        private Boolean private_bDansValeurUsage = false;

        [BRIDATOAttributRubriqueBdd("REF_B_DANS_MONTANT_USAGE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 0)]
        private Boolean private_bDansMontantUsage = false;

        [BRIDATOAttributRubriqueBdd("REF_B_PRORATA_CHANGEMENT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 0)]
        private Boolean private_bProrataChangement = false;

        /// <summary>
        /// Holds the identifier of another reference. Zero is the default when no link is set.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REF_ID_LIEE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 0)]
        private Int32 private_idIdLiee = 0;

        #endregion

        #region ACDSQLTable
        #endregion

        #endregion

        #region Propriétés

        #region Propriétés calculées
        #endregion

        #region Propriétés ACDSQL

        /// <summary>
        /// Propriété qui retourne ou défini l'identifiant dans la base de données
        /// </summary>
        public int idId { get => this.private_idId; set => this.private_idId = value; }
        /// <summary>
        /// Propriété qui retourne ou défini le libelle
        /// </summary>
        public string sLibelle { get => this.private_sLibelle; set => this.private_sLibelle = value; }
        /// <summary>
        /// Propriété qui retourne ou défini le type d'élement
        /// </summary>
        public int iType { get => this.private_iType; set => this.private_iType = value; }
        /// <summary>
        /// Propriété qui retourne ou défini l'équivalent du champ dans le bulletin
        /// </summary>
        public string sEquivalentBul { get => this.private_sEquivalentBul; set => this.private_sEquivalentBul = value; }
        /// <summary>
        /// Propriété qui retourne ou défini le  champ du bulletin
        /// </summary>
        public string sChamp { get => this.private_sChamp; set => this.private_sChamp = value; }
        /// <summary>
        /// Propriété qui retourne ou défini le niveau de recupération des données (Niveau Bulletin, niveau regroupement, niveau dossier)
        /// </summary>
        public int iNiveau { get => this.private_iNiveau; set => this.private_iNiveau = value; }
        /// <summary>
        /// Propriété qui retourne ou défini la liste des identifiant de la DSN séparer par un |
        /// </summary>
        public string sListeDsn { get => this.private_sListeDsn; set => this.private_sListeDsn = value; }
        /// <summary>
        /// Propriété qui retourne ou défini la description de la donnée
        /// </summary>
        public string sDescription { get => this.private_sDescription; set => this.private_sDescription = value; }
        /// <summary>
        /// Propriété qui retourne ou défini si la donnée est utilisable dans une condition
        /// </summary>
        public bool bDansCondition { get => this.private_bDansCondition; set => this.private_bDansCondition = value; }
        /// <summary>
        /// Propriété qui retourne ou défini si la donnée est utilisable dans une base
        /// </summary>
        public bool bDansBase { get => this.private_bDansBase; set => this.private_bDansBase = value; }
        /// <summary>
        /// Propriété qui retourne ou défini si la donnée est utilisable dans une valeur
        /// </summary>
        public bool bDansValeur { get => this.private_bDansValeur; set => this.private_bDansValeur = value; }
        /// <summary>
        /// Propriété qui retourne ou défini si la donnée est utilisable dans un montant
        /// </summary>
        public bool bDansMontant { get => this.private_bDansMontant; set => this.private_bDansMontant = value; }
        /// <summary>
        /// Propriété qui retourne ou défini le type de la donnée (montant, bulletin, numeric, caractère, liste de données)
        /// </summary>
        public int iDonneeType { get => this.private_iDonneeType; set => this.private_iDonneeType = value; }
        /// <summary>
        /// Propriété qui retourne ou défini si la donnée est générique
        /// </summary>
        public bool bGenerique { get => this.private_bGenerique; set => this.private_bGenerique = value; }
        /// <summary>
        /// Propriété qui retourne ou défini la liste d'identifiant (si la donnée est une liste)
        /// </summary>
        public string sListe { get => this.private_sListe; set => this.private_sListe = value; }
        /// <summary>
        /// Propriété qui retourne ou défini le code de la fréquence lié avec la donnée
        /// </summary>
        public string sFreCode { get => this.private_sFreCode; set => this.private_sFreCode = value; }
        /// <summary>
        /// Propriété qui retourne ou défini si la donnée est utilisable dans une condition d'un référence existante
        /// </summary>
        public bool bDansConditionUsage { get => this.private_bDansConditionUsage; set => this.private_bDansConditionUsage = value; }
        /// <summary>
        /// Propriété qui retourne ou défini si la donnée est utilisable dans une base d'un référence existante
        /// </summary>
        public bool bDansBaseUsage { get => this.private_bDansBaseUsage; set => this.private_bDansBaseUsage = value; }
        /// <summary>
        /// Propriété qui retourne ou défini si la donnée est utilisable dans une valeur d'un référence existante
        /// </summary>
        public bool bDansValeurUsage { get => this.private_bDansValeurUsage; set => this.private_bDansValeurUsage = value; }
        /// <summary>
        /// Propriété qui retourne ou défini si la donnée est utilisable dans un montant d'un référence existante
        /// </summary>
        public bool bDansMontantUsage { get => this.private_bDansMontantUsage; set => this.private_bDansMontantUsage = value; }
        /// <summary>
        /// Propriété qui retourne ou défini si la donnée est prorataisable
        /// </summary>
        public bool bProrataChangement { get => this.private_bProrataChangement; set => this.private_bProrataChangement = value; }
        /// <summary>
        /// Propriété qui retourne ou défini l'identifiant de la référence liée
        /// </summary>
        public int idIdLiee { get => this.private_idIdLiee; set => this.private_idIdLiee = value; }

        #endregion
        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur par copie de l'enregistrement BRIDATOEnrReference de la bibliothéque Gestion/Commun/BRIDATOEnrReference
        /// </summary>
        /// <param name="obj">Enregistrement BRIDATOEnrReference à copier</param>
        public BRIDATOEnrReference(BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrReference obj)
        {
            // A null source raises NullReferenceException instead of ArgumentNullException.
            if (obj == null)
            {
                throw new NullReferenceException();
            }
            // Copies every column of the Commun record, so both types must keep the same set of
            // fields.
            this.idId = obj.idId;
            this.sLibelle = obj.sLibelle;
            this.iType = obj.iType;
            this.sEquivalentBul = obj.sEquivalentBul;
            this.sChamp = obj.sChamp;
            this.iNiveau = obj.iNiveau;
            this.sListeDsn = obj.sListeDsn;
            this.sDescription = obj.sDescription;
            this.bDansCondition = obj.bDansCondition;
            this.bDansBase = obj.bDansBase;
            this.bDansValeur = obj.bDansValeur;
            this.bDansMontant = obj.bDansMontant;
            this.iDonneeType = obj.iDonneeType;
            this.bGenerique = obj.bGenerique;
            this.sListe = obj.sListe;
            this.sFreCode = obj.sFreCode;
            this.bDansConditionUsage = obj.bDansConditionUsage;
            this.bDansBaseUsage = obj.bDansBaseUsage;
            this.bDansValeurUsage = obj.bDansValeurUsage;
            this.bDansMontantUsage = obj.bDansMontantUsage;
            this.bProrataChangement = obj.bProrataChangement;
            this.idIdLiee = obj.idIdLiee;
        }

        /// <summary>
        /// Constructeur par copie de l'enregistrement BRIDATOEnrReference de la bibliothéque Gestion/Dossier/BRIDATOEnrReference
        /// </summary>
        /// <param name="obj">Objet BRIDATOEnrReference à copier</param>
        public BRIDATOEnrReference(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrReference obj)
        {
            // A null source raises NullReferenceException here as well.
            if (obj == null)
            {
                throw new NullReferenceException();
            }
            // Copies only ten fields. The others keep their defaults: the strings stay null, the
            // booleans stay false, and idIdLiee and the usage flags are not carried over.
            this.idId = obj.idId;
            this.sLibelle = obj.sLibelle;
            this.iType = obj.iType;
            this.iNiveau = obj.iNiveau;
            this.sDescription = obj.sDescription;
            this.bDansCondition = obj.bDansCondition;
            this.bDansBase = obj.bDansBase;
            this.bDansValeur = obj.bDansValeur;
            this.bDansMontant = obj.bDansMontant;
            this.iDonneeType = obj.iDonneeType;
        }
        #endregion
    }
}
