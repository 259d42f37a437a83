/*
 * Two carriers of payroll variable values built from stored records. BRIDATOVariableConv copies a
 * conventional-variable record into properties and back through SetEnr, so it can be loaded,
 * edited and written; BRIDATOValeurLegale only reads a variable record, keeping its id.
 */
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Metier {
	public class BRIDATOVariableConv {

		public string PcCode { get; set; }
		public int Code { get; set; }
		public double? BaseSal { get; set; }
		public double? TxSal { get; set; }
		public double? MtSal { get; set; }
		public double? BasePat { get; set; }
		public double? TxPat { get; set; }
		public double? MtPat { get; set; }
		public string CcCode { get; set; }
		public string LibellePc { get; set; }

		public BRIDATOVariableConv() { }

		/// <summary>
		/// Copies eight record fields; CcCode and LibellePc stay null.
		/// </summary>
		public BRIDATOVariableConv(BRIDATOEnrVariable_conventionnelle enr) {
			this.PcCode = enr.sPcCode;
			this.Code = enr.iCode;
			this.BaseSal = enr.rBaseSal;
			this.TxSal = enr.rTxSal;
			this.MtSal = enr.rMtSal;
			this.BasePat = enr.rBasePat;
			this.TxPat = enr.rTxPat;
			this.MtPat = enr.rMtPat;
		}

		/// <summary>
		/// Writes the same eight values into the given record in place, nulls included, so a null
		/// property clears that record value.
		/// </summary>
		public void SetEnr(BRIDATOEnrVariable_conventionnelle enr) {
			enr.sPcCode = this.PcCode;
			enr.iCode = this.Code;
			enr.rBaseSal = this.BaseSal;
			enr.rTxSal = this.TxSal;
			enr.rMtSal = this.MtSal;
			enr.rBasePat = this.BasePat;
			enr.rTxPat = this.TxPat;
			enr.rMtPat = this.MtPat;
		}
	}

	public class BRIDATOValeurLegale {

		public int IdId { get; set; }
		public int Code { get; set; }
		public double? TxSal { get; set; }
		public double? MtSal { get; set; }
		public double? BasePat { get; set; }
		public double? BaseSal { get; set; }
		public double? TxPat { get; set; }
		public double? MtPat { get; set; }

		public BRIDATOValeurLegale() { }

		/// <summary>
		/// Unlike the conventional variable, the record key is kept in IdId.
		/// </summary>
		public BRIDATOValeurLegale(BRIDATOEnrVariable enr) {
			this.IdId = enr.idId;
			this.Code = enr.iCode;
			this.BaseSal = enr.rBaseSal;
			this.TxSal = enr.rTxSal;
			this.MtSal = enr.rMtSal;
			this.BasePat = enr.rBasePat;
			this.TxPat = enr.rTxPat;
			this.MtPat = enr.rMtPat;
		}
	}

}
