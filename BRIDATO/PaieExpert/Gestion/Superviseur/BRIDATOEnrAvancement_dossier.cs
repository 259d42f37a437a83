/*
 * Holds one AVANCEMENT_DOSSIER row as typed fields, whose column names, key flags and sizes come
 * from the BRIDATOAttributRubriqueBdd attribute on each private field. Every public property wraps
 * one private field. Each setter stores a new value and passes that field's name to
 * AjouteHistoriqueModification from the BRIDATOEnr base, but only when the value differs from the
 * current one. The two string setters turn null into "" and cut the text to the declared column
 * size. Periode reads and writes the six-character sPeriode as a DateTime through BRIDATODate in
 * yyyyMM form, and getTypeBRIDATOTable links the record to BRIDATOTableAvancement_dossier.
 */
using System;
using BRIDATO.Util;
using BRIDATO.SQL;
using Bridato.UtilsDivers;

namespace BRIDATO.PaieExpert.Gestion.Superviseur
{
    /// <summary>
    /// Besides the table mapping, a unique index named CLEUNIQUE is declared over ADR_ID and
    /// AD_PERIODE, so at most one row may hold a given idAdr and sPeriode pair.
    /// </summary>
    [BRIDATOAttributTableBdd("AVANCEMENT_DOSSIER", false, false)]
    [Bridato.UtilsDivers.Kbm.Auto.KbmIndexDefComplet("CLEUNIQUE", Bridato.UtilsDivers.Kbm.IndexOption.Unique, "ADR_ID", "AD_PERIODE")]
    public class BRIDATOEnrAvancement_dossier: BRIDATOEnr
    {
        #region Déclaration des champs de l'enregistrement

        #region BRIDATOAttributRubriqueBdd

        /// <remarks>
        ///  [0] private IdId
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
        private Int32 private_idId;

        /// <remarks>
        ///  [1] private Periode
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_PERIODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 6)]
        private String private_sPeriode = "";

        /// <remarks>
        ///  [2] private IIinutile2
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_ETAT_PERIODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
        private Int32 private_iIinutile2;

        /// <remarks>
        ///  [3] private INbBulTotal
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_NB_BUL_TOTAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
        private Int32 private_iNbBulTotal;

        /// <remarks>
        ///  [4] private IIinutile1
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_PREPA_PAIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
        private Int32 private_iIinutile1;

        /// <remarks>
        ///  [5] private INbBulCalculer
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_NB_BUL_CALCULER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
        private Int32 private_iNbBulCalculer;

        /// <remarks>
        ///  [6] private INbBulValider
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_NB_BUL_VALIDER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
        private Int32 private_iNbBulValider;

        /// <remarks>
        ///  [7] private INbBulVirer
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_NB_BUL_VIRER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
        private Int32 private_iNbBulVirer;

        /// <remarks>
        ///  [8] private INbBulAVirer
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_NB_BUL_A_VIRER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
        private Int32 private_iNbBulAVirer;

        /// <remarks>
        ///  [9] private IIinutile3
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_NB_BUL_DIFFUSER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
        private Int32 private_iIinutile3;

        /// <remarks>
        ///  [10] private INbDsnAccepter
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_NB_DSN_ACCEPTER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
        private Int32 private_iNbDsnAccepter;

        /// <remarks>
        ///  [11] private INbDsnTotal
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_NB_DSN_TOTAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
        private Int32 private_iNbDsnTotal;

        /// <remarks>
        ///  [12] private IIinutile4
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_NB_EVT_A_TRAITER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
        private Int32 private_iIinutile4;

        /// <remarks>
        ///  [13] private BIinutile5
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_PREPA_PAIE_A_VERIFIER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
        private Boolean private_bIinutile5 = false;

        /// <remarks>
        ///  [14] private BBulletinACalculer
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_BULLETIN_A_CALCULER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
        private Boolean private_bBulletinACalculer = false;

        /// <remarks>
        ///  [15] private BDsnACalculer
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_DSN_A_CALCULER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
        private Boolean private_bDsnACalculer = false;

        /// <remarks>
        ///  [16] private BDsnAGenerer
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_DSN_A_GENERER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
        private Boolean private_bDsnAGenerer = false;

        /// <remarks>
        ///  [17] private SCommentaire
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_COMMENTAIRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 16777216)]
        private String private_sCommentaire = "";

        /// <remarks>
        ///  [19] private IdAdr
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("ADR_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
        private Int64 private_idAdr;

        /// <remarks>
        ///  [20] private INbSal
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_I_NB_SAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 3, 0)]
        private Int32 private_iNbSal;

        /// <remarks>
        ///  [21] private BFicheParamADispo
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_FICHE_PARAM_A_DISPO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 4, 0)]
        private Boolean private_bFicheParamADispo = false;

        /// <remarks>
        ///  [22] private BEnCours
        /// </remarks>
        [BRIDATOAttributRubriqueBdd("AD_B_EN_COURS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 5, 0)]
        private Boolean private_bEnCours = false;

        #endregion

        #region ACDSQLTable

        #endregion

        #endregion

        #region Propriétés

        /// <summary>
        /// Propriété réservée pour l'ORM
        /// </summary>
        public DateTime Periode
        {
            // The read side parses sPeriode with the yyyyMM format and never returns null.
            get
            {
                // Parsing goes through the nullable form, so a period that cannot be read is
                // caught by the HasValue test below.
                DateTime? result = BRIDATODate.DateChaineVersDateTimeNullable(this.sPeriode, BRIDATODate.Format.yyyyMM);
                if (!result.HasValue)
                {
                    // A period that did not parse comes back as DateTime.MinValue. The property
                    // type cannot be null, so callers must compare against MinValue to detect it.
                    return DateTime.MinValue;
                }
                return result.Value;
            }

            // Writing goes through sPeriode rather than the field, so the six-character cut and
            // the change tracking of that setter both apply to dates set here.
            set { this.sPeriode = BRIDATODate.DateTimeVersDateChaine(value, BRIDATODate.Format.yyyyMM); }
        }

        #region Propriétés calculées
        #endregion

        #region Propriétés ACDSQL

        /// <summary>
        /// Propriété qui retourne ou défini IdId
        /// </summary>
        public Int32 idId
        {
            get
            {
                return this.private_idId;
            }

            // Every setter below follows the same pattern: compare, store, then report the private
            // field name. An equal value leaves the field as it is, and no
            // AjouteHistoriqueModification call is made.
            set
            {
                if (value != this.private_idId){
                    this.private_idId = value;
                    // The literal names the private field, not the property or the AD_ID column.
                    // If the field is renamed, this string must change with it, because the
                    // compiler does not check it.
                    this.AjouteHistoriqueModification("private_idId");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini Periode
        /// </summary>
		/// <remarks>
		///  [1] private Periode 
        /// </remarks>
        public String sPeriode
        {
            // This never returns null, because the field starts as "" and the setter replaces null
            // with "".
            get
            {
                return this.private_sPeriode;
            }

            set
            {
                // Normalising before the comparison means that assigning null to a period that is
                // already empty counts as no change.
                if (string.IsNullOrEmpty(value)){
                   value = "";
                }
                // The comparison uses the value before it is cut. Assigning "1234567" over a
                // stored "123456" passes this test, stores "123456" again and still reports a
                // modification.
                if (value != this.private_sPeriode){
                    // Six is the size given to AD_PERIODE in its attribute. Longer text keeps only
                    // its first six characters instead of raising an error.
                    if (string.IsNullOrEmpty(value) == false && value.Length > 6){
                        value = value.Substring(0, 6);
                    }
                    this.private_sPeriode = value;
                    this.AjouteHistoriqueModification("private_sPeriode");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini IIinutile2
        /// </summary>
        public Int32 iIinutile2
        {
            // Backs column AD_ETAT_PERIODE, as declared on private_iIinutile2.
            get
            {
                return this.private_iIinutile2;
            }

            set
            {
                // Int32 values are compared by value, so writing 0 to a new record, whose field
                // already defaults to 0, reports no modification.
                if (value != this.private_iIinutile2){
                    this.private_iIinutile2 = value;
                    this.AjouteHistoriqueModification("private_iIinutile2");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini INbBulTotal
        /// </summary>
        public Int32 iNbBulTotal
        {
            // Backs column AD_NB_BUL_TOTAL.
            get
            {
                return this.private_iNbBulTotal;
            }

            set
            {
                // No range check is made here: negative counts are stored and reported like any
                // other value.
                if (value != this.private_iNbBulTotal){
                    this.private_iNbBulTotal = value;
                    this.AjouteHistoriqueModification("private_iNbBulTotal");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini IIinutile1
        /// </summary>
        public Int32 iIinutile1
        {
            // Backs column AD_PREPA_PAIE.
            get
            {
                return this.private_iIinutile1;
            }

            set
            {
                if (value != this.private_iIinutile1){
                    this.private_iIinutile1 = value;
                    this.AjouteHistoriqueModification("private_iIinutile1");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini INbBulCalculer
        /// </summary>
        public Int32 iNbBulCalculer
        {
            // Backs column AD_NB_BUL_CALCULER.
            get
            {
                return this.private_iNbBulCalculer;
            }

            set
            {
                // Nothing here ties this count to iNbBulTotal or the other bulletin counts, so any
                // consistency between them is left to the code that sets them.
                if (value != this.private_iNbBulCalculer){
                    this.private_iNbBulCalculer = value;
                    this.AjouteHistoriqueModification("private_iNbBulCalculer");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini INbBulValider
        /// </summary>

        public Int32 iNbBulValider
        {
            // Backs column AD_NB_BUL_VALIDER.
            get
            {
                return this.private_iNbBulValider;
            }

            set
            {
                if (value != this.private_iNbBulValider){
                    this.private_iNbBulValider = value;
                    this.AjouteHistoriqueModification("private_iNbBulValider");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini INbBulVirer
        /// </summary>
        public Int32 iNbBulVirer
        {
            // Backs column AD_NB_BUL_VIRER.
            get
            {
                return this.private_iNbBulVirer;
            }

            set
            {
                if (value != this.private_iNbBulVirer){
                    this.private_iNbBulVirer = value;
                    this.AjouteHistoriqueModification("private_iNbBulVirer");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini INbBulAVirer
        /// </summary>
        public Int32 iNbBulAVirer
        {
            // Backs column AD_NB_BUL_A_VIRER, kept separately from iNbBulVirer.
            get
            {
                return this.private_iNbBulAVirer;
            }

            set
            {
                if (value != this.private_iNbBulAVirer){
                    this.private_iNbBulAVirer = value;
                    this.AjouteHistoriqueModification("private_iNbBulAVirer");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini IIinutile3
        /// </summary>
        public Int32 iIinutile3
        {
            // Backs column AD_NB_BUL_DIFFUSER.
            get
            {
                return this.private_iIinutile3;
            }

            set
            {
                if (value != this.private_iIinutile3){
                    this.private_iIinutile3 = value;
                    this.AjouteHistoriqueModification("private_iIinutile3");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini INbDsnAccepter
        /// </summary>
        public Int32 iNbDsnAccepter
        {
            // Backs column AD_NB_DSN_ACCEPTER.
            get
            {
                return this.private_iNbDsnAccepter;
            }

            set
            {
                if (value != this.private_iNbDsnAccepter){
                    this.private_iNbDsnAccepter = value;
                    this.AjouteHistoriqueModification("private_iNbDsnAccepter");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini INbDsnTotal
        /// </summary>
        public Int32 iNbDsnTotal
        {
            // Backs column AD_NB_DSN_TOTAL, with no check against iNbDsnAccepter.
            get
            {
                return this.private_iNbDsnTotal;
            }

            set
            {
                if (value != this.private_iNbDsnTotal){
                    this.private_iNbDsnTotal = value;
                    this.AjouteHistoriqueModification("private_iNbDsnTotal");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini IIinutile4
        /// </summary>
        public Int32 iIinutile4
        {
            // Backs column AD_NB_EVT_A_TRAITER.
            get
            {
                return this.private_iIinutile4;
            }

            set
            {
                if (value != this.private_iIinutile4){
                    this.private_iIinutile4 = value;
                    this.AjouteHistoriqueModification("private_iIinutile4");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini BIinutile5
        /// </summary>
        public Boolean bIinutile5
        {
            // Backs column AD_PREPA_PAIE_A_VERIFIER.
            get
            {
                return this.private_bIinutile5;
            }

            set
            {
                // Boolean fields start false, so on a new record only setting true counts as a
                // change.
                if (value != this.private_bIinutile5){
                    this.private_bIinutile5 = value;
                    this.AjouteHistoriqueModification("private_bIinutile5");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini BBulletinACalculer
        /// </summary>
        public Boolean bBulletinACalculer
        {
            // Backs column AD_BULLETIN_A_CALCULER.
            get
            {
                return this.private_bBulletinACalculer;
            }

            set
            {
                if (value != this.private_bBulletinACalculer){
                    this.private_bBulletinACalculer = value;
                    this.AjouteHistoriqueModification("private_bBulletinACalculer");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini BDsnACalculer
        /// </summary>
        public Boolean bDsnACalculer
        {
            // Backs column AD_DSN_A_CALCULER.
            get
            {
                return this.private_bDsnACalculer;
            }

            set
            {
                if (value != this.private_bDsnACalculer){
                    this.private_bDsnACalculer = value;
                    this.AjouteHistoriqueModification("private_bDsnACalculer");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini BDsnAGenerer
        /// </summary>
        public Boolean bDsnAGenerer
        {
            // Backs column AD_DSN_A_GENERER.
            get
            {
                return this.private_bDsnAGenerer;
            }

            set
            {
                if (value != this.private_bDsnAGenerer){
                    this.private_bDsnAGenerer = value;
                    this.AjouteHistoriqueModification("private_bDsnAGenerer");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini SCommentaire
        /// </summary>
		/// <remarks>
		///  [17] private SCommentaire 
        /// </remarks>
        public String sCommentaire
        {
            // This never returns null, because the field starts as "" and the setter replaces
            // null.
            get
            {
                return this.private_sCommentaire;
            }

            set
            {
                // Uses the same normalisation as sPeriode: null becomes "" before the change
                // check.
                if (string.IsNullOrEmpty(value)){
                   value = "";
                }
                if (value != this.private_sCommentaire){
                    // 16777216 matches the size declared on AD_COMMENTAIRE, and longer text is cut
                    // to its first 16777216 characters. As with sPeriode, the comparison happens
                    // before the cut.
                    if (string.IsNullOrEmpty(value) == false && value.Length > 16777216){
                        value = value.Substring(0, 16777216);
                    }
                    this.private_sCommentaire = value;
                    this.AjouteHistoriqueModification("private_sCommentaire");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini IdAdr
        /// </summary>
        public Int64 idAdr
        {
            // This is Int64, unlike the Int32 idId, and it forms the ADR_ID half of the CLEUNIQUE
            // index. Two records with the same idAdr therefore need different periods.
            get
            {
                return this.private_idAdr;
            }

            set
            {
                if (value != this.private_idAdr){
                    this.private_idAdr = value;
                    this.AjouteHistoriqueModification("private_idAdr");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini INbSal
        /// </summary>
        public Int32 iNbSal
        {
            // Backs column AD_I_NB_SAL.
            get
            {
                return this.private_iNbSal;
            }

            set
            {
                if (value != this.private_iNbSal){
                    this.private_iNbSal = value;
                    this.AjouteHistoriqueModification("private_iNbSal");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini BFicheParamADispo
        /// </summary>
        public Boolean bFicheParamADispo
        {
            // Backs column AD_FICHE_PARAM_A_DISPO.
            get
            {
                return this.private_bFicheParamADispo;
            }

            set
            {
                if (value != this.private_bFicheParamADispo){
                    this.private_bFicheParamADispo = value;
                    this.AjouteHistoriqueModification("private_bFicheParamADispo");
                }
            }
        }

        /// <summary>
        /// Propriété qui retourne ou défini BEnCours
        /// </summary>
        public Boolean bEnCours
        {
            // Backs column AD_B_EN_COURS.
            get
            {
                return this.private_bEnCours;
            }

            set
            {
                if (value != this.private_bEnCours){
                    this.private_bEnCours = value;
                    this.AjouteHistoriqueModification("private_bEnCours");
                }
            }
        }
        #endregion
        #endregion

        #region Méthode

        /// <summary>
        /// Retourne une représentation de l'enregistrement en chaîne de caractéres.
        /// </summary>
        public override string ToString()
        {
            // Uses only the AD_ID value, for example "42". A record whose idId was never set shows
            // "0", so this text does not tell such records apart.
            return this.private_idId.ToString();
        }
        #endregion

        #region Constructeur

        /// <remarks>
        /// constructeur par initialisation de l'enregistrement
        /// </remarks>
        public BRIDATOEnrAvancement_dossier() : base()
        {
        }
        #endregion

        #region SQL
        /// <remarks>
        /// retourne le type de la table de l'enregistrement
        /// </remarks>
        public override Type getTypeBRIDATOTable()
        {
            // Overrides the BRIDATOEnr member that returns the table class for this record.
            // Changing it would point the record at a different table type.
            return typeof(BRIDATOTableAvancement_dossier);
        }
        #endregion
    }
}
