/*
 * Holds one row of the PREVOYANCE_CONVENTIONNELLE table as a change-tracked record whose non-key
 * columns are nullable. Each setter compares the new value with the stored one using C#'s lifted
 * nullable equality. Only when they differ does it store the value and pass the field's name to
 * AjouteHistoriqueModification. getTypeBRIDATOTable pairs the record with
 * BRIDATOTablePrevoyance_conventionnelle, which adds no behaviour of its own to the base table.
 */
using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	[BRIDATOAttributTableBdd("PREVOYANCE_CONVENTIONNELLE")]
	public class BRIDATOEnrPrevoyance_conventionnelle : BRIDATOEnr
	{
		// PRVC_ID
		[BRIDATOAttributRubriqueBdd("PRVC_ID", true, (BRIDATOAttributRubriqueBdd.ACDSQLConst)0, true, false, 15, 0)]
		int private_idId;
		// PRVC_I_TYPE
		[BRIDATOAttributRubriqueBdd("PRVC_I_TYPE", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)2, true, true, 15, 0)]
		int? private_iType;
		// PRVC_R_VALEUR_SAL
		[BRIDATOAttributRubriqueBdd("PRVC_R_VALEUR_SAL", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)2, true, true, 15, 0)]
		double? private_rValeusal;
		// PRVC_R_VALEUR_PAT
		[BRIDATOAttributRubriqueBdd("PRVC_R_VALEUR_PAT", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)2, true, true, 15, 0)]
		double? private_rValeupat;
		// REG_ID
		[BRIDATOAttributRubriqueBdd("REG_ID", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)2, true, true, 15, 0)]
		int? private_idReg;


		public BRIDATOEnrPrevoyance_conventionnelle() : base()
		{
		}
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTablePrevoyance_conventionnelle);
		}
		public override string ToString()
		{
			 return private_idId.ToString();
		}
				
		public int idId
		{
			get
			{
				return private_idId;
			}
			set
			{ 
				if (value != private_idId)
				{
					private_idId = value;
					AjouteHistoriqueModification("private_idId");
				}
			}
		}
		public int? iType
		{
			get
			{
				return private_iType;
			}
			set
			{ 
				// Null and 0 count as different, so changing from null to 0 records a
				// modification. Assigning null to a field that is already null records nothing.
				if (value != private_iType)
				{
					private_iType = value;
					AjouteHistoriqueModification("private_iType");
				}
			}
		}
		public double? rValeusal
		{
			get
			{
				return private_rValeusal;
			}
			set
			{ 
				// Doubles are compared exactly, so a recomputed amount that differs only in its
				// last bit still counts as a change and is recorded.
				if (value != private_rValeusal)
				{
					private_rValeusal = value;
					AjouteHistoriqueModification("private_rValeusal");
				}
			}
		}
		public double? rValeupat
		{
			get
			{
				return private_rValeupat;
			}
			set
			{ 
				if (value != private_rValeupat)
				{
					private_rValeupat = value;
					AjouteHistoriqueModification("private_rValeupat");
				}
			}
		}
		public int? idReg
		{
			get
			{
				return private_idReg;
			}
			set
			{ 
				if (value != private_idReg)
				{
					private_idReg = value;
					AjouteHistoriqueModification("private_idReg");
				}
			}
		}
	}
}
