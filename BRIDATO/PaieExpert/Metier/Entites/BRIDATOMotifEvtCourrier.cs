#region USING
using System;

#endregion

namespace BRIDATO.PaieExpert.Metier.Entites
{
    /// <summary>
    /// Per establishment, records whether the event reason ET_CODE triggers a letter. ET_CODE is a
    /// 5-wide column and never reads as null.
    /// </summary>
    public sealed class BRIDATOMotifEvtCourrier
    {
        // Champs privés des propriétés publiques non directes.
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("MEC_ID", Bridato.UtilsDivers.Kbm.FieldType.Long                         , 0    ,0)]public int idId { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("ETAB_ID", Bridato.UtilsDivers.Kbm.FieldType.Long                        , 0    ,0)]public int idEtab { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("ET_CODE", Bridato.UtilsDivers.Kbm.FieldType.FixedChar                   ,5     ,0)]private System.String private_sEtCode;
        public System.String sEtCode
        {
            get
            {
                return this.private_sEtCode ?? "";
            }
            set
            {
                if (value == null) value = "";
                this.private_sEtCode = value;
            }
        }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("MEC_B_DECLENCHE_COURRIER", Bridato.UtilsDivers.Kbm.FieldType.Bool       , 0    ,0)]public bool bDeclencheCourrier { get; set; }
        #region CONSTRUCTEUR(S)
        /// <summary> Constructeur public déclaré par défaut pour permettre la sérialisation.</summary>
        public BRIDATOMotifEvtCourrier()
        {
        }
        /// <summary>Constructeur avec paramètres où on utilise un enregistrement pour génèrer l'entité</summary>
        public BRIDATOMotifEvtCourrier(Gestion.Dossier.BRIDATOEnrMotif_evt_courrier _BRIDATOEnrMotif_evt_courrier)
        {
            // A null ET_CODE coming from the record is stored as an empty string by the setter.
            this.idId = _BRIDATOEnrMotif_evt_courrier.idId;
            this.idEtab = _BRIDATOEnrMotif_evt_courrier.idEtab;
            this.sEtCode = _BRIDATOEnrMotif_evt_courrier.sEtCode;
            this.bDeclencheCourrier = _BRIDATOEnrMotif_evt_courrier.bDeclencheCourrier;
        }
        #endregion CONSTRUCTEUR(S)

        #region METHODES_PUBLIQUES

        #region CopierValeursVersEnr
        /// <summary>Permet de copier les valeurs de l'instance de la classe courant vers un enregistrement</summary>
        /// <param name="enr">Référence de l'enregistrement à remplir</param>
        internal void CopierValeursVersEnr(ref BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrMotif_evt_courrier enr)
        {
            // MEC_ID is left out, so writing back never changes the record's key.
            enr.idEtab = this.idEtab;
            enr.sEtCode = this.sEtCode;
            enr.bDeclencheCourrier = this.bDeclencheCourrier;
        }
        #endregion CopierValeursVersEnr

        #endregion METHODES_PUBLIQUES
    }
}
