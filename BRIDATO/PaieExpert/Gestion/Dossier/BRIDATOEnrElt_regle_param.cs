/*
 * Holds one row of the ELT_REGLE_PARAM table, linking a rule (REG_ID) and a reference (REF_ID) to
 * a nullable entered value, the bUtile flag and two length-bounded codes. The attributes map each
 * field to its column, and getTypeBRIDATOTable ties the record to BRIDATOTableElt_regle_param.
 * Every setter writes its field only on a real change and then passes the field name to
 * AjouteHistoriqueModification.
 */
using System;
using BRIDATO.SQL;
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	[BRIDATOAttributTableBdd("ELT_REGLE_PARAM", false, false)]
	public class BRIDATOEnrElt_regle_param : BRIDATOEnr
	{
		#region variables membres
		[BRIDATOAttributRubriqueBdd("ERP_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.cASQLNone, true, false, 95, 0)]
		private int private_idId;
		[BRIDATOAttributRubriqueBdd("REG_ID", false, "0",true,false,95)]
		private int private_idReg;
		[BRIDATOAttributRubriqueBdd("ERP_R_VALEUR_SAISIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.cASQLEmpty, true, true,92)]
		private double? private_rValeusaisie;
		[BRIDATOAttributRubriqueBdd("REF_ID", false, "0",true,false,95)]
		private int private_idRef;
		[BRIDATOAttributRubriqueBdd("ERP_B_UTILE", false, "false",true,false,95)]
		private bool private_bUtile;
		[BRIDATOAttributRubriqueBdd("GRI_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.cASQLNone, true, false, 92, 16)]
		private string private_sGriCode = "";
		[BRIDATOAttributRubriqueBdd("ERP_ELT_VAR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.cASQLNone, true, false, 92, 20)]
		private string private_sEltVar = "";
		#endregion
		public BRIDATOEnrElt_regle_param()
		{ }
		public override Type getTypeBRIDATOTable() { return typeof(BRIDATOTableElt_regle_param); }
		public override string ToString()
		{
			return private_idId.ToString();
		}
		#region Proprietes
		public Int32 idId
		{
			get { return private_idId; }
			set
			{
				if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); }
			}
		}
		public Int32 idReg
		{
			get { return private_idReg; }
			set
			{
				if (value != private_idReg) { private_idReg = value; AjouteHistoriqueModification("private_idReg"); }
			}
		}
		public Double? rValeusaisie
		{
			get { return private_rValeusaisie; }
			set
			{
				// The comparison is lifted over double?, so assigning null over null records
				// nothing. Assigning 0 over null, or null over 5.5, counts as a change and is
				// recorded.
				if (value != private_rValeusaisie) { private_rValeusaisie = value; AjouteHistoriqueModification("private_rValeusaisie"); }
			}
		}
		public String sGriCode
		{
			get { return private_sGriCode; }
			set
			{
				// Null becomes "" first. Longer text is cut to 16 characters after the comparison,
				// so a 20-character value that starts with the stored 16 characters still records
				// a modification.
				if (string.IsNullOrEmpty(value)) { value = ""; }
				if (value != private_sGriCode)
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 16) { value = value.Substring(0, 16); }
					private_sGriCode = value; AjouteHistoriqueModification("private_sGriCode");
				}
			}
		}
		public Int32 idRef
		{
			get { return private_idRef; }
			set
			{
				if (value != private_idRef) { private_idRef = value; AjouteHistoriqueModification("private_idRef"); }
			}
		}
		public Boolean bUtile
		{
			get { return private_bUtile; }
			set
			{
				// The field starts as false, the same as the "false" default given in its column
				// attribute.
				if (value != private_bUtile) { private_bUtile = value; AjouteHistoriqueModification("private_bUtile"); }
			}
		}
		public String sEltVar
		{
			get { return private_sEltVar; }
			set
			{
				// Same normalisation as sGriCode, but with a 20-character limit.
				if (string.IsNullOrEmpty(value)) { value = ""; }
				if (value != private_sEltVar)
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 20) { value = value.Substring(0, 20); }
					private_sEltVar = value; AjouteHistoriqueModification("private_sEltVar");
				}
			}
		}
		#endregion
	}
}
