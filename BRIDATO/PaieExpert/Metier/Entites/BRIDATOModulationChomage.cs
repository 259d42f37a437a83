#region USING
using System;

using BRIDATO.Util;

#endregion

namespace BRIDATO.PaieExpert.Metier.Entites
{
    /// <summary>
    /// Rate adjustment for one ADH_ID between a start and an end date. The dates are stored as
    /// strings; DateDebut and DateFin expose the same values as DateTime?.
    /// </summary>
    public sealed class BRIDATOModulationChomage
    {
        // Champs privés des propriétés publiques non directes.
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("MC_ID", Bridato.UtilsDivers.Kbm.FieldType.Long                           , 0    ,0)]public int idId { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("ADH_ID", Bridato.UtilsDivers.Kbm.FieldType.Long                          , 0    ,0)]public int idAdh { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("MC_DATE_DEBUT", Bridato.UtilsDivers.Kbm.FieldType.FixedChar              ,8     ,0)]private System.String private_dDateDebut;
        public System.String dDateDebut
        {
            get
            {
                return this.private_dDateDebut ?? "";
            }
            set
            {
                if (value == null) value = "";
                this.private_dDateDebut = value;
            }
        }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("MC_DATE_FIN", Bridato.UtilsDivers.Kbm.FieldType.FixedChar                ,8     ,0)]private System.String private_dDateFin;
        public System.String dDateFin
        {
            get
            {
                return this.private_dDateFin ?? "";
            }
            set
            {
                if (value == null) value = "";
                this.private_dDateFin = value;
            }
        }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("MC_R_TAUX_MODULE", Bridato.UtilsDivers.Kbm.FieldType.Double              , 0    ,0)]public double rTauxModule { get; set; }
        #region CONSTRUCTEUR(S)
        /// <summary> Constructeur public déclaré par défaut pour permettre la sérialisation.</summary>
        public BRIDATOModulationChomage()
        {
        }
        /// <summary>Constructeur avec paramètres où on utilise un enregistrement pour génèrer l'entité</summary>
        public BRIDATOModulationChomage(Gestion.Dossier.BRIDATOEnrModulation_chomage _BRIDATOEnrModulation_chomage)
        {
            // The order of these assignments does not matter, since each setter only replaces null
            // with an empty string.
            this.idId = _BRIDATOEnrModulation_chomage.idId;
            this.idAdh = _BRIDATOEnrModulation_chomage.idAdh;
            this.rTauxModule = _BRIDATOEnrModulation_chomage.rTauxModule;
            this.dDateDebut = _BRIDATOEnrModulation_chomage.dDateDebut;
            this.dDateFin = _BRIDATOEnrModulation_chomage.dDateFin;
        }
        #endregion CONSTRUCTEUR(S)

        #region METHODES_PUBLIQUES

        #region CopierValeursVersEnr
        /// <summary>Permet de copier les valeurs de l'instance de la classe courant vers un enregistrement</summary>
        /// <param name="enr">Référence de l'enregistrement à remplir</param>
        internal void CopierValeursVersEnr(ref BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrModulation_chomage enr)
        {
            // MC_ID is not written back; the record keeps its own key.
            enr.idAdh = this.idAdh;
            enr.rTauxModule = this.rTauxModule;
            enr.dDateDebut = this.dDateDebut;
            enr.dDateFin = this.dDateFin;
        }
        #endregion CopierValeursVersEnr

        #endregion METHODES_PUBLIQUES


        #region PROPRIETES_PUBLIQUES

        /// <summary>
        /// Not mapped to a column. It reads and writes dDateDebut through BRIDATODate with the
        /// dd_MM_yyyy format. An empty string reads as null and null is stored as an empty string,
        /// so a missing date stays null after a round trip.
        /// </summary>
        public DateTime? DateDebut
        {
            get => string.IsNullOrEmpty(this.dDateDebut) ? null : (DateTime?)BRIDATODate.DateChaineVersDateTime(this.dDateDebut, BRIDATODate.Format.dd_MM_yyyy);
            set => this.dDateDebut = value == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATODate.Format.dd_MM_yyyy);
        }
        /// <summary>
        /// Same conversion and null rule, applied to dDateFin.
        /// </summary>
        public DateTime? DateFin
        {
            get => string.IsNullOrEmpty(this.dDateFin) ? null : (DateTime?)BRIDATODate.DateChaineVersDateTime(this.dDateFin, BRIDATODate.Format.dd_MM_yyyy);
            set => this.dDateFin = value == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATODate.Format.dd_MM_yyyy);
        }

        #endregion PROPRIETES_PUBLIQUES
    }
}
