/*
 * Holds one settings entry keyed by ETAB_ID and REG_ID, with four yes/no flags, and moves it to
 * and from a BRIDATOEnrParametrage_regle_conv record. The Kbm attributes map each property to its
 * column and type. The record constructor loads every column, and CopierValeursVersEnr writes back
 * everything except the identifier.
 */
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    public sealed class BRIDATOParametrageRegleConv
    {
#region GÉNÉRATION CODE

#line hidden     
        /// <summary>
        /// Starts at 0 with the empty constructor; CopierValeursVersEnr never writes it back, so
        /// the target record keeps its own key.
        /// </summary>
        [KbmField("PRC_ID", FieldType.kftInt32)]
        public int idId { get; set; } = 0;

        [KbmField("ETAB_ID", FieldType.kftInt32)]
        public int idEtab { get; set; } = 0;

        [KbmField("REG_ID", FieldType.kftInt32)]
        public int idReg { get; set; } = 0;

        [KbmField("PRC_B_DANS_CALCUL_HS", FieldType.kftBoolean)]
        public bool bDansCalculHs { get; set; } = false;

        [KbmField("PRC_B_PROV_CP", FieldType.kftBoolean)]
        public bool bProvCp { get; set; } = false;

        [KbmField("PRC_B_MAINTIEN", FieldType.kftBoolean)]
        public bool bMaintien { get; set; } = false;

        [KbmField("PRC_B_SOUMIS_COT", FieldType.kftBoolean)]
        public bool bSoumisCot { get; set; } = false;

#line default

#region Contructeurs        

        public BRIDATOParametrageRegleConv()
        {

        }

        /// <summary>
        /// Copies all seven columns, identifier included, so the entity mirrors the record it was
        /// built from.
        /// </summary>
        public BRIDATOParametrageRegleConv(BRIDATOEnrParametrage_regle_conv _BRIDATOEnrParametrage_regle_conv)
        {
            idId = _BRIDATOEnrParametrage_regle_conv.idId;
            idEtab = _BRIDATOEnrParametrage_regle_conv.idEtab;
            idReg = _BRIDATOEnrParametrage_regle_conv.idReg;
            bDansCalculHs = _BRIDATOEnrParametrage_regle_conv.bDansCalculHs;
            bProvCp = _BRIDATOEnrParametrage_regle_conv.bProvCp;
            bMaintien = _BRIDATOEnrParametrage_regle_conv.bMaintien;
            bSoumisCot = _BRIDATOEnrParametrage_regle_conv.bSoumisCot;
        }

#endregion

#region Méthodes internes

        /// <summary>
        /// Leaves enr.idId untouched, so copying into an existing record updates its values without
        /// changing its identifier.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrParametrage_regle_conv enr)
        {
            enr.idEtab = idEtab;
            enr.idReg = idReg;
            enr.bDansCalculHs = bDansCalculHs;
            enr.bProvCp = bProvCp;
            enr.bMaintien = bMaintien;
            enr.bSoumisCot = bSoumisCot;
        }

#endregion

#endregion // GÉNÉRATION CODE
    }
}
