using System;
using BRIDATO.SQL;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{

    /// <summary>
    /// Classe contenant les enregistrements de la table Versement_mobilite de la base de donnée courante.
    /// ATTENTION : Cette classe ne doit pas être utilisée directement 
    /// </summary>
    [BRIDATOAttributTableBdd("VERSEMENT_MOBILITE")]
    public class BRIDATOEnrVersement_mobilite : BRIDATOEnr
    {
        #region Variables privées
        /// <summary>identifiant unique
        /// <para />(RUBRIQUE PRIMARY KEY) </summary >
        [BRIDATOAttributRubriqueBdd("VM_ID", bIdentifiant: true, acdsqlcst: BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTO_INCREMENT)]
        private Int32 private_idId;
        /// <summary>Identifiant de l'Adhesion </summary>
        [BRIDATOAttributRubriqueBdd("ADH_ID")]
        private Int32 private_idAdh;
        /// <summary>Période d'application </summary>
        [BRIDATOAttributRubriqueBdd("VM_PERIODE_APPLICATION", iLongueur: 6)]
        private String private_sPeriodeApplication = "";
        /// <summary>Taux de versement</summary>
        [BRIDATOAttributRubriqueBdd("VM_R_TAUX", bNullable: true)]
        private Nullable<Double> private_rTaux;
        /// <summary>Taux de versement</summary>
        [BRIDATOAttributRubriqueBdd("VM_R_TAUX_ADDITIONNEL", bNullable: true)]
        private Nullable<Double> private_rTauxAdditionnel;
        /// <summary>Spécificité CP</summary>
        [BRIDATOAttributRubriqueBdd("VM_B_CAISSE_CP", bNullable: false, acdsqlcst: "false")]
        private Boolean private_bCaisseCp;
        /// <summary>Abattement sur l'assietet de calcul du versement</summary>
        [BRIDATOAttributRubriqueBdd("VM_R_ABAT", bNullable: true)]
        private Nullable<Double> private_rAbat;
        /// <summary>Taux versement transport pour collectivité habilitée à appliquer un taux différentiel et assujettie à la RIEM en dehors de l'Ile-de-France et des régions couvertes par le projet de loi autorisant cette majoration.</summary>
        [BRIDATOAttributRubriqueBdd("VM_R_TAUX_REGION_RURAL", bNullable: true, bOptionnel: true)]
        private Nullable<Double> private_rTauxRegionRural;
        #endregion Variables privées
        #region constructeurs
        /// <summary>
        /// Contenant d'un enregistrement de la table VERSEMENT_MOBILITE
        /// </summary>
         public BRIDATOEnrVersement_mobilite() { }
        #endregion constructeurs
        /// <summary> 
        /// Retourner le type de la classe BRIDATOTable correspondant à ce type d'enregistrements
        /// </summary>
        /// <returns>Type de BRIDATOTableVersement_mobilite</returns>
        public override Type getTypeBRIDATOTable()
        {
            // This pairs the record with BRIDATOTableVersement_mobilite for the base layer.
            return typeof(BRIDATOTableVersement_mobilite);
        }
        /// <summary>
        /// Méthode ToString surchargée retournant le contenu de la clé primaire
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only VM_ID is returned, not the period or the rates.
            return private_idId.ToString();
        }
        #region propriétés

        /// <summary> contient la valeur du champ VM_ID</summary>
        public Int32 idId
        {
            get { return private_idId; }
            set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification(nameof(private_idId)); } }
        }

        /// <summary> contient la valeur du champ ADH_ID</summary>
        public Int32 idAdh
        {
            get { return private_idAdh; }
            // Filter records built in DeleteEnregistrementsParAdhesions set only this field.
            set { if (value != private_idAdh) { private_idAdh = value; AjouteHistoriqueModification(nameof(private_idAdh)); } }
        }

        /// <summary> contient la valeur du champ VM_PERIODE_APPLICATION</summary>
        public String sPeriodeApplication
        {
            get { return private_sPeriodeApplication; }
            // Null is stored as an empty string, and longer values are cut to the column length of
            // 6. For example "2024011" becomes "202401". The cut happens only after the equality
            // test.
            set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sPeriodeApplication) { if (!string.IsNullOrEmpty(value) && value.Length > 6) { value = value.Substring(0, 6); } private_sPeriodeApplication = value; AjouteHistoriqueModification(nameof(private_sPeriodeApplication)); } }
        }

        /// <summary> contient la valeur du champ VM_R_TAUX</summary>
        public Nullable<Double> rTaux
        {
            get { return private_rTaux; }
            // Null is kept as a valid value, meaning no rate is stored for the period.
            set { if (value != private_rTaux) { private_rTaux = value; AjouteHistoriqueModification(nameof(private_rTaux)); } }
        }

        /// <summary> contient la valeur du champ VM_R_TAUX_ADDITIONNEL</summary>
        public Nullable<Double> rTauxAdditionnel
        {
            get { return private_rTauxAdditionnel; }
            set { if (value != private_rTauxAdditionnel) { private_rTauxAdditionnel = value; AjouteHistoriqueModification(nameof(private_rTauxAdditionnel)); } }
        }

        /// <summary> contient la valeur du champ VM_B_CAISSE_CP</summary>
        public Boolean bCaisseCp
        {
            get { return private_bCaisseCp; }
            // The column is non-nullable with a database default of false.
            set { if (value != private_bCaisseCp) { private_bCaisseCp = value; AjouteHistoriqueModification(nameof(private_bCaisseCp)); } }
        }

        /// <summary> contient la valeur du champ VM_R_ABAT</summary>
        public Nullable<Double> rAbat
        {
            get { return private_rAbat; }
            set { if (value != private_rAbat) { private_rAbat = value; AjouteHistoriqueModification(nameof(private_rAbat)); } }
        }

        /// <summary> contient la valeur du champ VM_R_TAUX_REGION_RURAL</summary>
        public Nullable<Double> rTauxRegionRural
        {
            get { return private_rTauxRegionRural; }
            // The column is marked optional, so this field can stay unset where the column does
            // not exist.
            set { if (value != private_rTauxRegionRural) { private_rTauxRegionRural = value; AjouteHistoriqueModification(nameof(private_rTauxRegionRural)); } }
        }
        #endregion propriétés
        #region procedures liées à la sous-catégorie
        /// <summary>
        /// Composante périodique de l'enregistrement
        /// </summary>
        public DateTime? PeriodeApplication
        {
            // An empty period gives null; otherwise the six-character string is parsed in month
            // format.
            get { return string.IsNullOrEmpty(sPeriodeApplication) ? (DateTime?)null : BRIDATODate.DateChaineVersDateTime(sPeriodeApplication, BRIDATODate.Format.MOIS); }
            // Null clears the period to an empty string; otherwise the date is formatted in month
            // format, which drops the day.
            set { sPeriodeApplication = value.HasValue ? BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATODate.Format.MOIS) : string.Empty; }
        }
        #endregion procedures liées à la sous-catégorie
    }
}
