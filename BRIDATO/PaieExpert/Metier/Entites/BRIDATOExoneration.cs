/*
 * Holds one BRIDATOEnrExoneration record keyed by idAdh. It has three booleans, bOutreMer, bZrd
 * and bZfu, alongside nullable integer values. The record constructor copies all nine members, and
 * CopierValeursVersEnr writes back every member except idId.
 */
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    public sealed class BRIDATOExoneration
    {
        [KbmField("EXO_ID", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int idId { get; set; }

        [KbmField("ADH_ID", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int idAdh { get; set; }

        [KbmField("EXO_B_OUTRE_MER", Bridato.UtilsDivers.Kbm.FieldType.FtBoolean)]
        public bool bOutreMer { get; set; }

        /// <summary>
        /// Because it is nullable, null survives both copies, and nothing here ties it to
        /// bOutreMer, so a value can sit beside a false flag.
        /// </summary>
        [KbmField("EXO_I_OUTRE_MER_DISPO", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int? iOutreMerDispo { get; set; }

        [KbmField("EXO_I_OUTRE_MER_BAREM", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int? iOutreMerBarem { get; set; }

        [KbmField("EXO_B_ZRD", Bridato.UtilsDivers.Kbm.FieldType.FtBoolean)]
        public bool bZrd { get; set; }

        [KbmField("EXO_B_ZFU", Bridato.UtilsDivers.Kbm.FieldType.FtBoolean)]
        public bool bZfu { get; set; }

        /// <summary>
        /// Like iOutreMerDispo, these are kept as int? and copied as they are, and no link to bZrd
        /// or bZfu is checked here.
        /// </summary>
        [KbmField("EXO_I_TAUX_ZRD", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int? iTauxZrd { get; set; }

        [KbmField("EXO_I_TAUX_ZFU", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int? iTauxZfu { get; set; }

        public BRIDATOExoneration()
        { }

        public BRIDATOExoneration(Gestion.Dossier.BRIDATOEnrExoneration _BRIDATOEnrExoneration)
        {
            idId = _BRIDATOEnrExoneration.idId;
            idAdh = _BRIDATOEnrExoneration.idAdh;
            bOutreMer = _BRIDATOEnrExoneration.bOutreMer;
            iOutreMerDispo = _BRIDATOEnrExoneration.iOutreMerDispo;
            iOutreMerBarem = _BRIDATOEnrExoneration.iOutreMerBarem;
            bZrd = _BRIDATOEnrExoneration.bZrd;
            bZfu = _BRIDATOEnrExoneration.bZfu;
            iTauxZrd = _BRIDATOEnrExoneration.iTauxZrd;
            iTauxZfu = _BRIDATOEnrExoneration.iTauxZfu;
        }

        /// <summary>
        /// idId is left out so the record keeps its own key, and ref makes the writes reach the
        /// caller's variable.
        /// </summary>
        internal void CopierValeursVersEnr(ref Gestion.Dossier.BRIDATOEnrExoneration enr)
        {
            enr.idAdh = idAdh;
            enr.bOutreMer = bOutreMer;
            enr.iOutreMerDispo = iOutreMerDispo;
            enr.iOutreMerBarem = iOutreMerBarem;
            enr.bZrd = bZrd;
            enr.bZfu = bZfu;
            enr.iTauxZrd = iTauxZrd;
            enr.iTauxZfu = iTauxZfu;
        }

    }
}
