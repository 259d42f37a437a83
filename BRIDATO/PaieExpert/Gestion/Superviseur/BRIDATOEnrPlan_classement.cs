/*
 * Maps one row of the PLAN_CLASSEMENT table: an integer ARBOGED_ID plus a code, a label, an
 * ARBOGED_CH string and a mask. Each column attribute sits on its private field. Each public
 * property normalises its value, caps it at its own length and calls AjouteHistoriqueModification
 * only when the stored value really changes. ToString returns the code.
 */
using System;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Superviseur
{
	#region classe BRIDATOEnrPlan_classement
    /// <summary>enregistrement de la table PLAN_CLASSEMENT de la base de données.</summary>
	[BRIDATOAttributTableBdd("PLAN_CLASSEMENT", false, false)]
    public class BRIDATOEnrPlan_classement : BRIDATOEnr
    {
		#region propriétés
		/// <summary>
		/// Unlike the other columns, this attribute passes the literal "-1" where the others pass
		/// ACDSQLConst.Raz, while the field itself starts at 0.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ARBOGED_ID", false, "-1", true, false, 2, 0)]
		private int private_iArbogedId = 0;
		/// <summary>
		/// PLANC_CODE is the only column here whose second attribute argument is true.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PLANC_CODE", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 2, 4)]
		private String private_sCode = ""; //CharMax
		[BRIDATOAttributRubriqueBdd("PLANC_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 2, 255)]
		private String private_sLibelle = ""; //CharMax
		[BRIDATOAttributRubriqueBdd("ARBOGED_CH", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 2, 255)]
		private String private_sArbogedCh = ""; //CharMax
		[BRIDATOAttributRubriqueBdd("PLANC_MASQUE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 2, 255)]
		private String private_sMasque = ""; //CharMax
		#endregion proprietes

		#region BRIDATOEnr
        public override Type getTypeBRIDATOTable() => typeof(BRIDATOTablePlan_classement);

        /// <summary>
        /// Shows the code, for example "AB12", when the record is displayed.
        /// </summary>
        public override string ToString() => private_sCode.ToString();
		#endregion BRIDATOEnr

		#region proprietes d accés
		/// <summary>
		/// The code is capped at 4 characters, so "ABCDE" is stored as "ABCD". Null is stored as an
		/// empty string.
		/// </summary>
		public String sCode { get { return private_sCode; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCode){if (!String.IsNullOrEmpty(value) && value.Length>4)value = value.Substring(0, 4);private_sCode = value;AjouteHistoriqueModification("private_sCode");} } }

		public String sLibelle { get { return private_sLibelle; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sLibelle){if (!String.IsNullOrEmpty(value) && value.Length>255)value = value.Substring(0, 255);private_sLibelle = value;AjouteHistoriqueModification("private_sLibelle");} } }

		/// <summary>
		/// No normalisation applies to the integer; a change is logged only if the value differs
		/// from the current one.
		/// </summary>
		public int iArbogedId { get { return private_iArbogedId; } set { if (value != private_iArbogedId){private_iArbogedId = value;AjouteHistoriqueModification("private_iArbogedId");} } }

		/// <summary>
		/// The value is capped at 255 characters. Null becomes an empty string, as with the other
		/// string properties.
		/// </summary>
		public String sArbogedCh { get { return private_sArbogedCh; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sArbogedCh){if (!String.IsNullOrEmpty(value) && value.Length>255)value = value.Substring(0, 255);private_sArbogedCh = value;AjouteHistoriqueModification("private_sArbogedCh");} } }

		/// <summary>
		/// Uses the same rule as sArbogedCh: the value is capped at 255 characters, and null is
		/// stored as an empty string.
		/// </summary>
		public String sMasque { get { return private_sMasque; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sMasque){if (!String.IsNullOrEmpty(value) && value.Length>255)value = value.Substring(0, 255);private_sMasque = value;AjouteHistoriqueModification("private_sMasque");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrPlan_classement
	
}
