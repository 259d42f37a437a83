/*
 * Maps a row of ENTREPRISE onto a BRIDATOEnr record paired with BRIDATOTableEntreprise. It holds a
 * SIREN, an implantation code and a convention code as fixed-width strings, plus a long stored
 * under ETA_ID. Each property records a modification only when its value changes, and the string
 * properties are cut to the column width.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrEntreprise
	/// <summary>enregistrement de la table ENTREPRISE de la base DSN du dossier : Entreprise déclarée (S21.G00.06).</summary>
	[BRIDATOAttributTableBdd("ENTREPRISE", false, false)]
	public class BRIDATOEnrEntreprise : BRIDATOEnr
	{
		#region propriétés
		/// <summary>
		/// ENT_ID is the only column here with true as its second argument;
		/// BRIDATOEnrEntreprise_millesime uses the same column name to refer to this row.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ENT_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("ETA_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idEta = 0;
		[BRIDATOAttributRubriqueBdd("ENT_SIREN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 9)]
		private string private_sSiren = "";
		[BRIDATOAttributRubriqueBdd("ENT_IMPLANTATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 5)]
		private string private_sImplantation = "";
		[BRIDATOAttributRubriqueBdd("ENT_CODE_CONV", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 4)]
		private string private_sCodeConv = "";
		#endregion proprietes

		#region BRIDATOEnr
		/// <summary>
		/// Points to the table class, whose getTypeEnregistrement returns this type back.
		/// </summary>
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableEntreprise);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idEta { get { return private_idEta; } set { if (value != private_idEta){private_idEta = value;AjouteHistoriqueModification("private_idEta");} } }
		/// <summary>
		/// Cut to 9 characters, so a 14-character value keeps only its first 9; only the length is
		/// enforced, not the content.
		/// </summary>
		public string sSiren { get { return private_sSiren; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sSiren){if (value.Length>9)value = value.Substring(0, 9);private_sSiren = value;AjouteHistoriqueModification("private_sSiren");} } }
		public string sImplantation { get { return private_sImplantation; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sImplantation){if (value.Length>5)value = value.Substring(0, 5);private_sImplantation = value;AjouteHistoriqueModification("private_sImplantation");} } }
		/// <summary>
		/// The ETABLISSEMENT record's sCodeConv follows the same 4-character rule, but nothing here
		/// keeps the two equal.
		/// </summary>
		public string sCodeConv { get { return private_sCodeConv; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCodeConv){if (value.Length>4)value = value.Substring(0, 4);private_sCodeConv = value;AjouteHistoriqueModification("private_sCodeConv");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrEntreprise

	#region classe BRIDATOTableEntreprise
	/// <summary>
	/// Table ENTREPRISE de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableEntreprise : BRIDATOTable<BRIDATOEnrEntreprise>
	{
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrEntreprise);

		/// <summary>
		/// Only forwards the connection to BRIDATOTable&lt;BRIDATOEnrEntreprise&gt;.
		/// </summary>
		public BRIDATOTableEntreprise(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableEntreprise
}
