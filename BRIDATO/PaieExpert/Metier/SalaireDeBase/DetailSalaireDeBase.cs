/*
 * Holds one base salary line, filled field by field from a BRIDATOEnrSalaire_de_base record;
 * SalaireDeBase builds one per salary record and keeps it as detailsSDB. The record's
 * rMontantSalFictif goes into MontantSalFictif. The conventional rate and value, both SMIC amounts
 * and both SMIC percentages are not read from the record, so they remain null until some caller
 * assigns them.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.SalaireDeBase
{
    /// <summary>
    /// Détails du salaire de base pout une période donnée
    /// </summary>
    public class DetailSalaireDeBase
    {
        public int idId { get; set; }

        public string sLibelle { get; set; }

        public double? rTxSal { get; set; }

        public double? rMtSal { get; set; }

        public bool bCtrlSmic { get; set; }

        public bool bCtrlMinConv { get; set; }

        public int iMtType { get; set; }

        public double? rBaseSal { get; set; }

        public bool bTxEnPct { get; set; }

        public int iType { get; set; }

        public string sGriCode { get; set; }

        public int iOrdreSaisie { get; set; }

        public int iDecimal { get; set; }

        public bool bAffCptAnnuel { get; set; }

        public bool bAffJourMois { get; set; }

        public int iPeriodicite { get; set; }

        public double? MontantSalFictif { get; set; }

        /// <summary>
        /// rTauxConv through rPourcSmicLegal are not part of the record; they are null after either
        /// constructor.
        /// </summary>
        public double? rTauxConv { get; set; }

        public double? rValeurConv { get; set; }

        public double? Smic { get; set; }

        public double? SmicHoraire { get; set; }

        public double? rPourcSmicConv { get; set; }

        public double? rPourcSmicLegal { get; set; }

        public double? rMttSaisi { get; set; }

        public bool bLongueDuree { get; set; }

        #region Constructeurs

        /// <summary>
        /// Leaves every nullable amount null, every flag false and every integer 0.
        /// </summary>
        public DetailSalaireDeBase() {}

        /// <summary>
        /// Copies the record's values one to one with no check or conversion; a null record throws
        /// NullReferenceException on the first read.
        /// </summary>
        public DetailSalaireDeBase(BRIDATOEnrSalaire_de_base enr)
        {
            this.idId = enr.idId;
            this.sLibelle = enr.sLibelle;
            this.rTxSal = enr.rTxSal;
            this.rMtSal = enr.rMtSal;
            this.bCtrlSmic = enr.bCtrlSmic;
            this.bCtrlMinConv = enr.bCtrlMinConv;
            this.iMtType = enr.iMtType;
            this.rBaseSal = enr.rBaseSal;
            this.bTxEnPct = enr.bTxEnPct;
            this.iType = enr.iType;
            this.sGriCode = enr.sGriCode;
            this.iOrdreSaisie = enr.iOrdreSaisie;
            this.iDecimal = enr.iDecimal;
            this.bAffCptAnnuel = enr.bAffCptAnnuel;
            this.bAffJourMois = enr.bAffJourMois;
            this.iPeriodicite = enr.iPeriodicite;
            this.MontantSalFictif = enr.rMontantSalFictif;
            this.rMttSaisi = enr.rMttSaisi;
            this.bLongueDuree = enr.bLongueDuree;
        }

        #endregion
    }
}
