/*
 * Holds one row of the RU_PRORATA_ABS table, linking its RPA_ID to a REG_ID and an MA_ID, with
 * change tracking. Each setter stores a value and calls AjouteHistoriqueModification only when the
 * value differs from the current one. BRIDATOTableRu_prorata_abs builds these records with only
 * idReg set, to look up and delete rows by REG_ID.
 */
using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	[BRIDATOAttributTableBdd("RU_PRORATA_ABS")]
	public class BRIDATOEnrRu_prorata_abs : BRIDATOEnr
	{
		// RPA_ID
		[BRIDATOAttributRubriqueBdd("RPA_ID", true, (BRIDATOAttributRubriqueBdd.ACDSQLConst)0, true, false, 1, 0)]
		int private_idId;
		// REG_ID
		[BRIDATOAttributRubriqueBdd("REG_ID", false, "0", true, false, 1, 0)]
		int private_idReg;
		// MA_ID
		[BRIDATOAttributRubriqueBdd("MA_ID", false, "0", true, false, 1, 0)]
		int private_idMa;


		public BRIDATOEnrRu_prorata_abs() : base()
		{
		}
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableRu_prorata_abs);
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
		public int idReg
		{
			get
			{
				return private_idReg;
			}
			set
			{ 
				// The field starts at 0, so assigning 0 on a new record leaves no modification
				// recorded.
				if (value != private_idReg)
				{
					private_idReg = value;
					AjouteHistoriqueModification("private_idReg");
				}
			}
		}
		public int idMa
		{
			get
			{
				return private_idMa;
			}
			set
			{ 
				if (value != private_idMa)
				{
					private_idMa = value;
					AjouteHistoriqueModification("private_idMa");
				}
			}
		}
	}
}
