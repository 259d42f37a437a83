#region USING
using System;

#endregion

namespace BRIDATO.PaieExpert.Metier.Entites
{
    /// <summary>
    /// Hardship exposure code for one CTT_ID. PEN_CODE is a 2-wide fixed column and reads as an
    /// empty string when null.
    /// </summary>
    public sealed class BRIDATOPenibilite
    {
        // Champs privés des propriétés publiques non directes.
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PEN_ID", Bridato.UtilsDivers.Kbm.FieldType.Long                         , 0    ,0)]public int idId { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("CTT_ID", Bridato.UtilsDivers.Kbm.FieldType.Long                         , 0    ,0)]public int idCtt { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PEN_CODE", Bridato.UtilsDivers.Kbm.FieldType.FixedChar                  ,2     ,0)]private System.String private_sCode;
        public System.String sCode
        {
            get
            {
                return this.private_sCode ?? "";
            }
            set
            {
                if (value == null) value = "";
                this.private_sCode = value;
            }
        }
        #region CONSTRUCTEUR(S)
        /// <summary> Constructeur public déclaré par défaut pour permettre la sérialisation.</summary>
        public BRIDATOPenibilite()
        {
        }
        /// <summary>Constructeur avec paramètres où on utilise un enregistrement pour génèrer l'entité</summary>
        public BRIDATOPenibilite(Gestion.Dossier.BRIDATOEnrPenibilite _BRIDATOEnrPenibilite)
        {
            // The key PEN_ID is copied here, but CopierValeursVersEnr writes only idCtt and sCode,
            // so the record always keeps its own key.
            this.idId = _BRIDATOEnrPenibilite.idId;
            this.idCtt = _BRIDATOEnrPenibilite.idCtt;
            this.sCode = _BRIDATOEnrPenibilite.sCode;
        }
        #endregion CONSTRUCTEUR(S)

        #region METHODES_PUBLIQUES

        #region CopierValeursVersEnr
        /// <summary>Permet de copier les valeurs de l'instance de la classe courant vers un enregistrement</summary>
        /// <param name="enr">Référence de l'enregistrement à remplir</param>
        internal void CopierValeursVersEnr(ref BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrPenibilite enr)
        {
            enr.idCtt = this.idCtt;
            enr.sCode = this.sCode;
        }
        #endregion CopierValeursVersEnr

        #endregion METHODES_PUBLIQUES
    }
}
