/*
 * Carries one BRIDATOEnrHeures_contingentees record for an idEtab. It holds rContingent, the
 * bAccordDepass flag, the tiered hs and hc values, rAvenant and two bNonMajo flags. Every
 * r-prefixed value is double?, so null and 0 stay distinct through both copies. The record
 * constructor copies all fourteen members, and CopierValeursVersEnr writes back every one except
 * idId.
 */
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    sealed public class BRIDATOHeuresContingentees
    {
        [KbmField("HCONT_ID", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int idId { get; set; }

        [KbmField("ETAB_ID", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int idEtab { get; set; }

        /// <summary>
        /// A null contingent is copied as null, not as 0.
        /// </summary>
        [KbmField("HCONT_R_CONTINGENT", Bridato.UtilsDivers.Kbm.FieldType.FtFloat)]
        public double? rContingent { get; set; }

        [KbmField("HCONT_B_ACCORD_DEPASS", Bridato.UtilsDivers.Kbm.FieldType.FtBoolean)]
        public bool bAccordDepass { get; set; }

        /// <summary>
        /// The hs series has a maximum and a rate for tiers 1 and 2, but only a rate for tier 3.
        /// Nothing here checks that the tier 1 maximum is below the tier 2 maximum.
        /// </summary>
        [KbmField("HCONT_R_T1HS_NBMAX", Bridato.UtilsDivers.Kbm.FieldType.FtFloat)]
        public double? rT1hsNbmax { get; set; }

        [KbmField("HCONT_R_T1HS_TAUX", Bridato.UtilsDivers.Kbm.FieldType.FtFloat)]
        public double? rT1hsTaux { get; set; }

        [KbmField("HCONT_R_T2HS_NBMAX", Bridato.UtilsDivers.Kbm.FieldType.FtFloat)]
        public double? rT2hsNbmax { get; set; }

        [KbmField("HCONT_R_T2HS_TAUX", Bridato.UtilsDivers.Kbm.FieldType.FtFloat)]
        public double? rT2hsTaux { get; set; }

        [KbmField("HCONT_R_T3HS_TAUX", Bridato.UtilsDivers.Kbm.FieldType.FtFloat)]
        public double? rT3hsTaux { get; set; }

        [KbmField("HCONT_R_AVENANT", Bridato.UtilsDivers.Kbm.FieldType.FtFloat)]
        public double? rAvenant { get; set; }

        /// <summary>
        /// The hc series has rates for two tiers and no maxima.
        /// </summary>
        [KbmField("HCONT_R_T1HC_TAUX", Bridato.UtilsDivers.Kbm.FieldType.FtFloat)]
        public double? rT1hcTaux { get; set; }

        [KbmField("HCONT_R_T2HC_TAUX", Bridato.UtilsDivers.Kbm.FieldType.FtFloat)]
        public double? rT2hcTaux { get; set; }

        /// <summary>
        /// These are two independent booleans, each false on a new instance and copied in both
        /// directions.
        /// </summary>
        [KbmField("HCONT_B_NON_MAJO_HRSUPP_JFERIE", Bridato.UtilsDivers.Kbm.FieldType.FtBoolean)]
        public bool bNonMajoHrsuppJferie { get; set; }

        [KbmField("HCONT_B_NON_MAJO_HRSUPP_DIM", Bridato.UtilsDivers.Kbm.FieldType.FtBoolean)]
        public bool bNonMajoHrsuppDim { get; set; }

        public BRIDATOHeuresContingentees()
        { }

        public BRIDATOHeuresContingentees(Gestion.Dossier.BRIDATOEnrHeures_contingentees _BRIDATOEnrHeures_contingentees)
        {
            idId = _BRIDATOEnrHeures_contingentees.idId;
            idEtab = _BRIDATOEnrHeures_contingentees.idEtab;
            rContingent = _BRIDATOEnrHeures_contingentees.rContingent;
            bAccordDepass = _BRIDATOEnrHeures_contingentees.bAccordDepass;
            rT1hsNbmax = _BRIDATOEnrHeures_contingentees.rT1hsNbmax;
            rT1hsTaux = _BRIDATOEnrHeures_contingentees.rT1hsTaux;
            rT2hsNbmax = _BRIDATOEnrHeures_contingentees.rT2hsNbmax;
            rT2hsTaux = _BRIDATOEnrHeures_contingentees.rT2hsTaux;
            rT3hsTaux = _BRIDATOEnrHeures_contingentees.rT3hsTaux;
            rAvenant = _BRIDATOEnrHeures_contingentees.rAvenant;
            rT1hcTaux = _BRIDATOEnrHeures_contingentees.rT1hcTaux;
            rT2hcTaux = _BRIDATOEnrHeures_contingentees.rT2hcTaux;
            bNonMajoHrsuppJferie = _BRIDATOEnrHeures_contingentees.bNonMajoHrsuppJferie;
            bNonMajoHrsuppDim = _BRIDATOEnrHeures_contingentees.bNonMajoHrsuppDim;
        }

        /// <summary>
        /// The thirteen non-id members are written, idId stays as the record has it, and ref makes
        /// the writes reach the caller's variable.
        /// </summary>
        internal void CopierValeursVersEnr(ref Gestion.Dossier.BRIDATOEnrHeures_contingentees enr)
        {
            enr.idEtab = idEtab;
            enr.rContingent = rContingent;
            enr.bAccordDepass = bAccordDepass;
            enr.rT1hsNbmax = rT1hsNbmax;
            enr.rT1hsTaux = rT1hsTaux;
            enr.rT2hsNbmax = rT2hsNbmax;
            enr.rT2hsTaux = rT2hsTaux;
            enr.rT3hsTaux = rT3hsTaux;
            enr.rAvenant = rAvenant;
            enr.rT1hcTaux = rT1hcTaux;
            enr.rT2hcTaux = rT2hcTaux;
            enr.bNonMajoHrsuppJferie = bNonMajoHrsuppJferie;
            enr.bNonMajoHrsuppDim = bNonMajoHrsuppDim;
        }
    }
}
