/*
 * Copies a holiday-voucher record's amounts and rates into an editable object, together with the
 * ids of the contracts it is assigned to.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Regle {
    public class BRIDATOChequeVacance {
        public int idId { get; set; }
        /// <summary>
        /// The amounts and rates are nullable, so a value can be left unset instead of being given
        /// as zero.
        /// </summary>
        public double? rMttTot { get; set; }
        public double? rTxInfPmss { get; set; }
        public double? rMttInfPmss { get; set; }
        public double? rTxSuppPmss { get; set; }
        public double? rMttSuppPmss { get; set; }
        public double? rMttPart { get; set; }
        public int idReg { get; set; }

        /// <summary>
        /// The array passed to the constructor is kept as is, not copied.
        /// </summary>
        public int[] idsCttsAffectes { get; set; }

        public BRIDATOChequeVacance() {
        }

        public BRIDATOChequeVacance(BRIDATOEnrCheques_vacances enr, int[] idsCtts) {
            this.idId = enr.idId;
            this.rMttTot = enr.rMttTot;
            this.rTxInfPmss = enr.rTxInfPmss;
            this.rMttInfPmss = enr.rMttInfPmss;
            this.rTxSuppPmss = enr.rTxSuppPmss;
            this.rMttSuppPmss = enr.rMttSuppPmss;
            this.rMttPart = enr.rMttPart;
            this.idReg = enr.idReg;
            this.idsCttsAffectes = idsCtts;
        }
    }
}
