/*
 * Holds one row of the AT_ columns (risk code, section, rate, ADH id and start value), with
 * KbmField attributes naming each stored column, its FieldType and its string length. The
 * constructor fills the object from a BRIDATOEnrAccident_travail record, and CopierValeursVersEnr
 * writes the values back to one.
 */
using System;
using BRIDATO.PaieExpert.Gestion.Dossier;
using Bridato.UtilsDivers.Kbm.Auto;
using Bridato.UtilsDivers.Kbm;

namespace BRIDATO.PaieExpert.Metier.Entites
{
	public sealed class BRIDATOAccidentTravail
	{
		[KbmField("AT_CODE_RISQUE", FieldType.String, 6)]
		private string private_sCodeRisque;

		[KbmField("AT_SECTION", FieldType.String, 5)]
		private string private_sSection;

		[KbmField("AT_DATE_DEB", FieldType.String, 6)]
		private string private_sDateDeb;

		[KbmField("AT_ID", FieldType.Int32)]
		public int idId { get; set; }
		
		/// <summary>
		/// Never yields null: a null or empty backing field reads as "", and assigning null stores
		/// "". sSection and sDateDeb work the same way.
		/// </summary>
		public string sCodeRisque
		{
			get { return string.IsNullOrEmpty(this.private_sCodeRisque) ? "" : this.private_sCodeRisque; }
			set { this.private_sCodeRisque = (value == null) ? "" : value; }
		}
		
		public string sSection
		{
			get { return string.IsNullOrEmpty(this.private_sSection) ? "" : this.private_sSection; }
			set { this.private_sSection = (value == null) ? "" : value; }
		}
		
		[KbmField("AT_R_TX", FieldType.Double)]
		public double rTx { get; set; }
		
		[KbmField("ADH_ID", FieldType.Int32)]
		public int idAdh { get; set; }

		public string sDateDeb
		{
			get { return string.IsNullOrEmpty(this.private_sDateDeb) ? "" : this.private_sDateDeb; }
			set { this.private_sDateDeb = (value == null) ? "" : value; }
		}

		public bool defaut { get; set; }

		public BRIDATOAccidentTravail() { }

		public BRIDATOAccidentTravail(BRIDATOEnrAccident_travail _BRIDATOEnrAccident_travail)
		{
			idId = _BRIDATOEnrAccident_travail.idId;
			sCodeRisque = _BRIDATOEnrAccident_travail.sCodeRisque;
			sSection = _BRIDATOEnrAccident_travail.sSection;
			rTx = _BRIDATOEnrAccident_travail.rTx;
			idAdh = _BRIDATOEnrAccident_travail.idAdh;
			sDateDeb = _BRIDATOEnrAccident_travail.sDateDeb;
		}

		/// <summary>
		/// Copies every mapped value except idId, which the record keeps as it was; defaut is
		/// neither read nor written. The parameter is passed by ref so the writes reach the
		/// caller's variable even when the record is a value type.
		/// </summary>
		internal void CopierValeursVersEnr(ref BRIDATOEnrAccident_travail enr)
		{
			enr.sCodeRisque = sCodeRisque;
			enr.sSection = sSection;
			enr.rTx = rTx;
			enr.idAdh = idAdh;
			enr.sDateDeb = sDateDeb;
		}
	}
}
