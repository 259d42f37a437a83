/*
 * Maps one row of the PARAM_CABINET table to a key/value pair of strings. The private fields hold
 * the column attributes. The properties normalise and cap the values and record each change
 * through AjouteHistoriqueModification, and ToString shows the key.
 */
using System;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Superviseur
{
	#region classe BRIDATOEnrParam_cabinet
    /// <summary>enregistrement de la table PARAM_CABINET de la base de données.</summary>
	[BRIDATOAttributTableBdd("PARAM_CABINET", false, false)]
    public class BRIDATOEnrParam_cabinet : BRIDATOEnr
    {
		#region propriétés
		/// <summary>
		/// The trailing comment marks PC_CLE as the primary key; its second attribute argument is
		/// true, while PC_VALEUR's is false.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PC_CLE", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 1, 100)]
		private String private_sCle = ""; //PRIMARY KEY
		[BRIDATOAttributRubriqueBdd("PC_VALEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 1, 100)]
		private String private_sValeur = ""; //CharMax
		#endregion proprietes

		#region BRIDATOEnr
        public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableParam_cabinet);

        /// <summary>
        /// Returns the key alone, so lists and debug views show PC_CLE rather than the type name.
        /// </summary>
        public override string ToString() => private_sCle.ToString();
		#endregion BRIDATOEnr

		#region proprietes d accés
		/// <summary>
		/// Null becomes an empty string, and keys longer than 100 characters are cut to 100 before
		/// being stored and logged.
		/// </summary>
		public String sCle { get { return private_sCle; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCle){if (!String.IsNullOrEmpty(value) && value.Length>100)value = value.Substring(0, 100);private_sCle = value;AjouteHistoriqueModification("private_sCle");} } }

		/// <summary>
		/// Uses the same rule as sCle: null becomes an empty string, and the value is capped at 100
		/// characters.
		/// </summary>
		public String sValeur { get { return private_sValeur; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sValeur){if (!String.IsNullOrEmpty(value) && value.Length>100)value = value.Substring(0, 100);private_sValeur = value;AjouteHistoriqueModification("private_sValeur");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrParam_cabinet
	
}
