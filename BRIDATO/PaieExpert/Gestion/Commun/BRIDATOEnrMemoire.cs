/*
 * Maps one row of the MEMOIRE table to an object whose properties wrap attribute-tagged fields.
 * Setters record a change through AjouteHistoriqueModification only when the value differs, and
 * the string setters turn null into "" before truncating.
 */
using System;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	[BRIDATOAttributTableBdd("MEMOIRE", false, false)]
	public class BRIDATOEnrMemoire : BRIDATOEnr
	{
		public BRIDATOEnrMemoire()
			{
			}

		public override Type getTypeBRIDATOTable()
			{
			return typeof(BRIDATOTableMemoire);
			}

		public override string ToString()
			{
			// Returns MEM_CODE, the field whose second attribute argument is true.
			return private_sCode.ToString();
			}

		#region Rubriques de l'enregistrement

			[BRIDATOAttributRubriqueBdd("MEM_CODE", true, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 32)]
			private string private_sCode = "";
		 	public string sCode
				{
				get { return private_sCode; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					// Codes are cut to 32 characters, the attribute's last argument; a
					// 40-character code keeps its first 32.
					if (value != private_sCode) { if (!string.IsNullOrEmpty(value) && value.Length > 32) value = value.Substring(0, 32); private_sCode = value; AjouteHistoriqueModification("private_sCode"); } }
				}

			/// <summary>
			/// MEM_I_NUM alone passes "0" as third attribute argument; the two string columns pass
			/// default(ACDSQLConst).
			/// </summary>
			[BRIDATOAttributRubriqueBdd("MEM_I_NUM", false, "0", true, false, 1, 0)]
			private int private_iNum;
		 	public int iNum
				{
				get { return private_iNum; }
				set { if (value != private_iNum) { private_iNum = value; AjouteHistoriqueModification("private_iNum"); } }
				}

			[BRIDATOAttributRubriqueBdd("MEM_LIB", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 100)]
			private string private_sLib = "";
		 	public string sLib
				{
				get { return private_sLib; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					// Labels are capped at 100 characters, matching the attribute's last argument.
					if (value != private_sLib) { if (!string.IsNullOrEmpty(value) && value.Length > 100) value = value.Substring(0, 100); private_sLib = value; AjouteHistoriqueModification("private_sLib"); } }
				}

		#endregion	// Rubriques
	}
}
