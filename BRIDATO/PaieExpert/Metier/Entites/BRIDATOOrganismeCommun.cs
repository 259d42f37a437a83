/*
 * Holds an organisme as an in-memory entity and converts it to and from
 * `Gestion.Commun.BRIDATOEnrOrganisme`. Nine values carry `KbmField` attributes naming a column, a
 * `FixedChar` or `Long` type and a size. Each string sits in a private field behind a property
 * that turns null into "" on both read and write. The record constructor fills the mapped values.
 * `CopierValeursVersEnr` writes them back, except `idId`. `idEtab` and `iTypeOps` have no
 * attribute and take part in neither copy.
 */
#region USING
using System;

#endregion

namespace BRIDATO.PaieExpert.Metier.Entites
{
    /// <summary>
    /// Sealed, with a parameterless constructor for empty creation and a second one that builds the
    /// entity from a record.
    /// </summary>
    public sealed class BRIDATOOrganismeCommun
    {
        // Champs privés des propriétés publiques non directes.
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("ORG_ID", Bridato.UtilsDivers.Kbm.FieldType.Long                         , 0    ,0)]public int idId { get; set; }
        /// <summary>
        /// The code is declared as `FixedChar` with size 64. The setter stores the value as passed,
        /// and null is saved as "".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("ORG_CODE", Bridato.UtilsDivers.Kbm.FieldType.FixedChar                  ,64    ,0)]private System.String private_sCode;
        public System.String sCode
        {
            get
            {
                // The backing field is null until first assigned, and this getter reports that
                // state as "".
                return this.private_sCode ?? "";
            }
            set
            {
                if (value == null) value = "";
                this.private_sCode = value;
            }
        }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("ORG_TYPE", Bridato.UtilsDivers.Kbm.FieldType.FixedChar                  ,2     ,0)]private System.String private_sType;
        public System.String sType
        {
            get
            {
                return this.private_sType ?? "";
            }
            set
            {
                if (value == null) value = "";
                this.private_sType = value;
            }
        }
        /// <summary>
        /// The SIRET is kept as a 14-character `FixedChar` string. It is copied as text in both
        /// directions, with no conversion here.
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("ORG_SIRET", Bridato.UtilsDivers.Kbm.FieldType.FixedChar                 ,14    ,0)]private System.String private_sSiret;
        public System.String sSiret
        {
            get
            {
                return this.private_sSiret ?? "";
            }
            set
            {
                if (value == null) value = "";
                this.private_sSiret = value;
            }
        }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("ORG_LIBELLE", Bridato.UtilsDivers.Kbm.FieldType.FixedChar               ,50    ,0)]private System.String private_sLibelle;
        public System.String sLibelle
        {
            get
            {
                return this.private_sLibelle ?? "";
            }
            set
            {
                if (value == null) value = "";
                this.private_sLibelle = value;
            }
        }
        /// <summary>
        /// The two address lines and the city are each declared with size 45 and are copied
        /// independently of each other.
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("ORG_ADRESSE_1", Bridato.UtilsDivers.Kbm.FieldType.FixedChar             ,45    ,0)]private System.String private_sAdresse1;
        public System.String sAdresse1
        {
            get
            {
                return this.private_sAdresse1 ?? "";
            }
            set
            {
                if (value == null) value = "";
                this.private_sAdresse1 = value;
            }
        }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("ORG_ADRESSE_2", Bridato.UtilsDivers.Kbm.FieldType.FixedChar             ,45    ,0)]private System.String private_sAdresse2;
        public System.String sAdresse2
        {
            get
            {
                return this.private_sAdresse2 ?? "";
            }
            set
            {
                if (value == null) value = "";
                this.private_sAdresse2 = value;
            }
        }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("ORG_CODE_POSTAL", Bridato.UtilsDivers.Kbm.FieldType.FixedChar           ,5     ,0)]private System.String private_sCodePostal;
        public System.String sCodePostal
        {
            get
            {
                return this.private_sCodePostal ?? "";
            }
            set
            {
                if (value == null) value = "";
                this.private_sCodePostal = value;
            }
        }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("ORG_VILLE", Bridato.UtilsDivers.Kbm.FieldType.FixedChar                 ,45    ,0)]private System.String private_sVille;
        public System.String sVille
        {
            get
            {
                return this.private_sVille ?? "";
            }
            set
            {
                if (value == null) value = "";
                this.private_sVille = value;
            }
        }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("ORG_CODE_DELEG", Bridato.UtilsDivers.Kbm.FieldType.FixedChar            ,6     ,0)]private System.String private_sCodeDeleg;
        public System.String sCodeDeleg
        {
            get
            {
                return this.private_sCodeDeleg ?? "";
            }
            set
            {
                if (value == null) value = "";
                this.private_sCodeDeleg = value;
            }
        }
        #region CONSTRUCTEUR(S)
        /// <summary> Constructeur public déclaré par défaut pour permettre la sérialisation.</summary>
        public BRIDATOOrganismeCommun()
        {
        }
        /// <summary>Constructeur avec paramètres où on utilise un enregistrement pour génèrer l'entité</summary>
        public BRIDATOOrganismeCommun(Gestion.Commun.BRIDATOEnrOrganisme _BRIDATOEnrOrganisme)
        {
            // All nine mapped values are copied, including `idId`. Strings go through the setters,
            // so a null in the record becomes "" here. `idEtab` and `iTypeOps` are not set and
            // stay 0.
            this.idId = _BRIDATOEnrOrganisme.idId;
            this.sCode = _BRIDATOEnrOrganisme.sCode;
            this.sType = _BRIDATOEnrOrganisme.sType;
            this.sSiret = _BRIDATOEnrOrganisme.sSiret;
            this.sLibelle = _BRIDATOEnrOrganisme.sLibelle;
            this.sAdresse1 = _BRIDATOEnrOrganisme.sAdresse1;
            this.sAdresse2 = _BRIDATOEnrOrganisme.sAdresse2;
            this.sCodePostal = _BRIDATOEnrOrganisme.sCodePostal;
            this.sVille = _BRIDATOEnrOrganisme.sVille;
            this.sCodeDeleg = _BRIDATOEnrOrganisme.sCodeDeleg;
        }
        #endregion CONSTRUCTEUR(S)

        #region METHODES_PUBLIQUES

        #region CopierValeursVersEnr
        /// <summary>Permet de copier les valeurs de l'instance de la classe courant vers un enregistrement</summary>
        /// <param name="enr">Référence de l'enregistrement à remplir</param>
        internal void CopierValeursVersEnr(ref BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme enr)
        {
            // `idId` is skipped, so the target record keeps its own id whatever the entity holds.
            // The `ref` parameter makes the assignments reach the caller's variable even if the
            // record type is a value type.
            enr.sCode = this.sCode;
            enr.sType = this.sType;
            enr.sSiret = this.sSiret;
            enr.sLibelle = this.sLibelle;
            enr.sAdresse1 = this.sAdresse1;
            enr.sAdresse2 = this.sAdresse2;
            enr.sCodePostal = this.sCodePostal;
            enr.sVille = this.sVille;
            // Only the mapped values are written. Values held in `idEtab` and `iTypeOps` are not
            // carried into the record.
            enr.sCodeDeleg = this.sCodeDeleg;
        }
        #endregion CopierValeursVersEnr

        #endregion METHODES_PUBLIQUES

        #region PROPRIETES_PUBLIQUES

        /// <summary>
        /// `idEtab` and `iTypeOps` carry no `KbmField` attribute. Neither constructor nor
        /// `CopierValeursVersEnr` touches them, so they are 0 unless a caller sets them after
        /// construction.
        /// </summary>
        public int idEtab { get; set; }
        public int iTypeOps { get; set; }

        #endregion PROPRIETES_PUBLIQUES
    }
}
