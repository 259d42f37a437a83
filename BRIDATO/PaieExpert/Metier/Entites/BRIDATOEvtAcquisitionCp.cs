/*
 * Holds one BRIDATOEnrEvt_acquisition_cp row: a 5-character sEtCode, an idEtab, a 6-character
 * sDate and a rate. The record constructor pulls in the five mapped values, and
 * CopierValeursVersEnr pushes back every one except idId. The three trailing properties have no
 * attribute, and neither copy method touches them.
 */
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    sealed public class BRIDATOEvtAcquisitionCp
    {
        [KbmField("EAC_ID", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int idId { get; set; }

        /// <summary>
        /// Strings are read and written as "" instead of null, and this class does not check the 5
        /// and 6 lengths given in the attributes.
        /// </summary>
        [KbmField("ET_CODE", Bridato.UtilsDivers.Kbm.FieldType.FtString, 5, 0)]
        private string private_sEtCode;
        public string sEtCode
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sEtCode))
                    return private_sEtCode;
                else
                    return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sEtCode = value;
            }
        }

        [KbmField("ETAB_ID", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int idEtab { get; set; }

        [KbmField("EAC_DATE", Bridato.UtilsDivers.Kbm.FieldType.FtString, 6, 0)]
        private string private_sDate;
        public string sDate
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sDate))
                    return private_sDate;
                else
                    return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sDate = value;
            }
        }

        [KbmField("EAC_R_TAUX", Bridato.UtilsDivers.Kbm.FieldType.FtFloat)]
        public double rTaux { get; set; }

        public BRIDATOEvtAcquisitionCp()
        { }

        public BRIDATOEvtAcquisitionCp(Gestion.Dossier.BRIDATOEnrEvt_acquisition_cp _BRIDATOEnrEvt_acquisition_cp)
        {
            idId = _BRIDATOEnrEvt_acquisition_cp.idId;
            sEtCode = _BRIDATOEnrEvt_acquisition_cp.sEtCode;
            idEtab = _BRIDATOEnrEvt_acquisition_cp.idEtab;
            sDate = _BRIDATOEnrEvt_acquisition_cp.sDate;
            rTaux = _BRIDATOEnrEvt_acquisition_cp.rTaux;
        }

        /// <summary>
        /// idId and the three unmapped properties are skipped, so changes to bTauxModifie or
        /// TauxParDefaut never reach the record.
        /// </summary>
        internal void CopierValeursVersEnr(ref Gestion.Dossier.BRIDATOEnrEvt_acquisition_cp enr)
        {
            enr.sEtCode = sEtCode;
            enr.idEtab = idEtab;
            enr.sDate = sDate;
            enr.rTaux = rTaux;
        }

        /// <summary>
        /// Non venant de la BDD
        /// </summary>
        public string LibelleMotif { get; set; }

        /// <summary>
        /// Neither constructor sets this property, so it starts false, and TauxParDefaut likewise
        /// starts at 0.
        /// </summary>
        public bool bTauxModifie { get; set; }

        public double TauxParDefaut { get; set; }
    }
}
