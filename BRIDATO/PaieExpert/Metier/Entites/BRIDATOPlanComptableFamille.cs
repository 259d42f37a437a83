/*
 * Holds one PLCF_ row: a family code, a value and four account codes, a debit and a credit for
 * salaries and the same pair for charges. Conversion to and from BRIDATOEnrPlan_comptable_famille
 * records follows the same pattern as the other entity classes. CreerListePCF turns a set of
 * records into an array for one kind of entry: it keeps only the records that have codes for the
 * requested side and blanks out the codes for the other side. Every string property reads null as
 * "".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Gestion.Commun;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
	public sealed class BRIDATOPlanComptableFamille
	{
		[KbmField("FAM_CODE", FieldType.String, 32)]
		private string private_sFamCode;

		[KbmField("PLCF_VALEUR", FieldType.String, 64)]
		private string private_sValeur;

		[KbmField("PLC_CODE_DEBIT_SALAIRE", FieldType.String, 7)]
		private string private_sPlcCodeDebitSalaire;

		[KbmField("PLC_CODE_CREDIT_SALAIRE", FieldType.String, 7)]
		private string private_sPlcCodeCreditSalaire;

		[KbmField("PLC_CODE_DEBIT_CHARGE", FieldType.String, 7)]
		private string private_sPlcCodeDebitCharge;

		[KbmField("PLC_CODE_CREDIT_CHARGE", FieldType.String, 7)]
		private string private_sPlcCodeCreditCharge;

		[KbmField("PLCF_ID", FieldType.Int64)]
		public long idId { get; set; }

		/// <summary>
		/// Null or empty reads as "" and null is stored as "". The five other string properties
		/// behave the same way.
		/// </summary>
		public string sFamCode
		{
			get { return string.IsNullOrEmpty(this.private_sFamCode) ? "" : this.private_sFamCode; }
			set { this.private_sFamCode = (value == null) ? "" : value; }
		}
		
		public string sValeur
		{
			get { return string.IsNullOrEmpty(this.private_sValeur) ? "" : this.private_sValeur; }
			set { this.private_sValeur = (value == null) ? "" : value; }
		}

		public string sPlcCodeDebitSalaire
		{
			get { return string.IsNullOrEmpty(this.private_sPlcCodeDebitSalaire) ? "" : this.private_sPlcCodeDebitSalaire; }
			set { this.private_sPlcCodeDebitSalaire = (value == null) ? "" : value; }
		}
		
		public string sPlcCodeCreditSalaire
		{
			get { return string.IsNullOrEmpty(this.private_sPlcCodeCreditSalaire) ? "" : this.private_sPlcCodeCreditSalaire; }
			set { this.private_sPlcCodeCreditSalaire = (value == null) ? "" : value; }
		}
		
		public string sPlcCodeDebitCharge
		{
			get { return string.IsNullOrEmpty(this.private_sPlcCodeDebitCharge) ? "" : this.private_sPlcCodeDebitCharge; }
			set { this.private_sPlcCodeDebitCharge = (value == null) ? "" : value; }
		}
		
		public string sPlcCodeCreditCharge
		{
			get { return string.IsNullOrEmpty(this.private_sPlcCodeCreditCharge) ? "" : this.private_sPlcCodeCreditCharge; }
			set { this.private_sPlcCodeCreditCharge = (value == null) ? "" : value; }
		}

		public BRIDATOPlanComptableFamille() { }

		public BRIDATOPlanComptableFamille(BRIDATOEnrPlan_comptable_famille p)
		{
			idId=  p.idId;
			sFamCode= p.sFamCode;
			sValeur= p.sValeur;
			sPlcCodeDebitSalaire= p.sPlcCodeDebitSalaire;
			sPlcCodeCreditSalaire= p.sPlcCodeCreditSalaire;
			sPlcCodeDebitCharge= p.sPlcCodeDebitCharge;
			sPlcCodeCreditCharge= p.sPlcCodeCreditCharge;
		}

		/// <summary>
		/// Writes all six strings but not idId, so the record keeps its own identifier.
		/// </summary>
		internal void CopierValeursVersEnr(ref BRIDATOEnrPlan_comptable_famille enr)
		{
			enr.sFamCode = sFamCode;
			enr.sValeur = sValeur;
			enr.sPlcCodeDebitSalaire = sPlcCodeDebitSalaire;
			enr.sPlcCodeCreditSalaire = sPlcCodeCreditSalaire;
			enr.sPlcCodeDebitCharge = sPlcCodeDebitCharge;
			enr.sPlcCodeCreditCharge = sPlcCodeCreditCharge;
		}

		/// <summary>
		/// Copies the record, then blanks both charge codes so that only the salary pair is left.
		/// CreerPCFCharge does the mirror-image step.
		/// </summary>
		private static BRIDATOPlanComptableFamille CreerPCFSalaire(BRIDATOEnrPlan_comptable_famille pcf)
		{
			return new BRIDATOPlanComptableFamille(pcf)
			{
				sPlcCodeCreditCharge = "",
				sPlcCodeDebitCharge = "",				
			};
		}

		private static BRIDATOPlanComptableFamille CreerPCFCharge(BRIDATOEnrPlan_comptable_famille pcf)
		{
			return new BRIDATOPlanComptableFamille(pcf)
			{
				sPlcCodeCreditSalaire = "",
				sPlcCodeDebitSalaire = "",				
			};
		}

		/// <summary>
		/// Chooses the output by typeOd. None returns an empty array without reading liste.
		/// SalaireEtCharge copies every record unchanged. Any enum value that is not handled throws
		/// ArgumentException.
		/// </summary>
		internal static BRIDATOPlanComptableFamille[] CreerListePCF(IEnumerable<BRIDATOEnrPlan_comptable_famille>liste, TypeOperationDiverses typeOd)
		{
			switch (typeOd)
			{
			case TypeOperationDiverses.None : 
				return Array.Empty<BRIDATOPlanComptableFamille>();

			case TypeOperationDiverses.Salaire :
				// The filter reads the raw record fields. For example, a record with only
				// sPlcCodeDebitSalaire set to "421" is kept here with empty charge codes, but is
				// dropped under Charge because both of its charge codes are empty.
				return liste.Where(p => !string.IsNullOrEmpty(p.sPlcCodeCreditSalaire) || !string.IsNullOrEmpty(p.sPlcCodeDebitSalaire)).Select(p => CreerPCFSalaire(p)).ToArray();

			case TypeOperationDiverses.Charge :
				return liste.Where(p => !string.IsNullOrEmpty(p.sPlcCodeCreditCharge) || !string.IsNullOrEmpty(p.sPlcCodeDebitCharge)).Select(p => CreerPCFCharge(p)).ToArray();

			case TypeOperationDiverses.SalaireEtCharge:
				return liste.Select(p => new BRIDATOPlanComptableFamille(p)).ToArray();

			default :
				throw new ArgumentException(string.Format("type d'OD \"{0}\" non géré", typeOd));
			}
		

		}
	}
}
