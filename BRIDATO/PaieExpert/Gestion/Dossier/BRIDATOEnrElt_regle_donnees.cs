/*
 * Holds one row of the ELT_REGLE_DONNEES table. The attributes map each private field to its
 * column, and getTypeBRIDATOTable ties the record to BRIDATOTableElt_regle_donnees. Each property
 * setter writes its field only when the value differs, then passes the field name to
 * AjouteHistoriqueModification, so assigning the same value again records nothing.
 */
using System;
using BRIDATO.SQL;
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	[BRIDATOAttributTableBdd("ELT_REGLE_DONNEES", false, false)]
	public class BRIDATOEnrElt_regle_donnees : BRIDATOEnr
	{
		#region variables membres
		[BRIDATOAttributRubriqueBdd("ERD_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.cASQLNone, true, false, 119, 0)]
		private int private_idId;
		[BRIDATOAttributRubriqueBdd("REG_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.cASQLNone, true, false, 119, 0)]
		private int private_idReg;
		[BRIDATOAttributRubriqueBdd("ERD_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.cASQLNone, true, false, 119, 20)]
		private string private_sCode = "";
		[BRIDATOAttributRubriqueBdd("ERD_VALEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.cASQLNone, true, false, 119, 100)]
		private string private_sValeur = "";
		#endregion
		public BRIDATOEnrElt_regle_donnees()
		{ }
		public override Type getTypeBRIDATOTable() { return typeof(BRIDATOTableElt_regle_donnees); }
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
		public String sCode
		{
			get { return private_sCode; }
			// Null becomes "" before the comparison, so assigning null over an empty code records
			// nothing. The comparison uses the untruncated text, so a 25-character value whose
			// first 20 characters equal the stored code still records a modification.
			set
			{
				if (string.IsNullOrEmpty(value)) { value = ""; }
				if (value != private_sCode)
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 20) { value = value.Substring(0, 20); }
					private_sCode = value; AjouteHistoriqueModification("private_sCode");
				}
			}
		}
		public String sValeur
		{
			get { return private_sValeur; }
			set
			{
				// Same rule as sCode with a 100-character limit: a 150-character value is stored
				// as its first 100 characters.
				if (string.IsNullOrEmpty(value)) { value = ""; }
				if (value != private_sValeur)
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 100) { value = value.Substring(0, 100); }
					private_sValeur = value; AjouteHistoriqueModification("private_sValeur");
				}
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
		#endregion
	}
}
