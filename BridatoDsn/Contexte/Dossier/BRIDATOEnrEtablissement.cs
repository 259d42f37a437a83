/*
 * Maps a row of ETABLISSEMENT onto a BRIDATOEnr record paired with BRIDATOTableEtablissement. Its
 * key column, ETA_ID, has the same name as the ETA_ID columns of the DSN and ENTREPRISE records,
 * which store it as a plain long. Every column besides the key is a string. So every other setter
 * replaces null with "", compares with the stored value, truncates to the column width, and only
 * then stores and records the private field's name.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrEtablissement
	/// <summary>enregistrement de la table ETABLISSEMENT de la base DSN du dossier : Établissement déclaré (S21.G00.11), de même identifiant que l'établissement de paie.</summary>
	[BRIDATOAttributTableBdd("ETABLISSEMENT", false, false)]
	public class BRIDATOEnrEtablissement : BRIDATOEnr
	{
		#region propriétés
		/// <summary>
		/// ETA_ID is the only column here with true as its second argument; no link to idEta in the
		/// other records is checked in this class.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ETA_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		/// <summary>
		/// NIC and APE are both 5 characters wide, and sNic and sApe truncate to that width.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ETA_NIC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 5)]
		private string private_sNic = "";
		[BRIDATOAttributRubriqueBdd("ETA_APE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 5)]
		private string private_sApe = "";
		[BRIDATOAttributRubriqueBdd("ETA_REM_AGS_EXP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sRemAgsExp = "";
		[BRIDATOAttributRubriqueBdd("ETA_NATURE_JUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sNatureJur = "";
		[BRIDATOAttributRubriqueBdd("ETA_DEMANDE_SORTIE_DSN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sDemandeSortieDsn = "";
		/// <summary>
		/// ETA_CODE at 20 characters and ETA_RS at 80 are the widest columns; ETA_REF_ADH_IRCANTEC
		/// allows 30.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ETA_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sCode = "";
		[BRIDATOAttributRubriqueBdd("ETA_RS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 80)]
		private string private_sRs = "";
		[BRIDATOAttributRubriqueBdd("ETA_CATEG_JUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 4)]
		private string private_sCategJur = "";
		[BRIDATOAttributRubriqueBdd("ETA_REF_ADH_IRCANTEC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 30)]
		private string private_sRefAdhIrcantec = "";
		/// <summary>
		/// ETA_CODE_CONV has the same 4-character width as ENT_CODE_CONV in ENTREPRISE, but nothing
		/// here keeps the two equal.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ETA_CODE_CONV", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 4)]
		private string private_sCodeConv = "";
		[BRIDATOAttributRubriqueBdd("ETA_OPCO_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sOpcoCode = "";
		#endregion proprietes

		#region BRIDATOEnr
		/// <summary>
		/// Gives the table class; BRIDATOTableEtablissement.getTypeEnregistrement returns this type
		/// back.
		/// </summary>
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableEtablissement);
		#endregion BRIDATOEnr

		#region proprietes d accés
		/// <summary>
		/// idId is the only non-string property of this record and has no null handling; any long,
		/// 0 included, is accepted.
		/// </summary>
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		/// <summary>
		/// With "" stored, assigning null changes nothing: null becomes "", equals the stored
		/// value, and no modification is recorded.
		/// </summary>
		public string sNic { get { return private_sNic; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNic){if (value.Length>5)value = value.Substring(0, 5);private_sNic = value;AjouteHistoriqueModification("private_sNic");} } }
		public string sApe { get { return private_sApe; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sApe){if (value.Length>5)value = value.Substring(0, 5);private_sApe = value;AjouteHistoriqueModification("private_sApe");} } }
		public string sRemAgsExp { get { return private_sRemAgsExp; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sRemAgsExp){if (value.Length>2)value = value.Substring(0, 2);private_sRemAgsExp = value;AjouteHistoriqueModification("private_sRemAgsExp");} } }
		public string sNatureJur { get { return private_sNatureJur; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNatureJur){if (value.Length>2)value = value.Substring(0, 2);private_sNatureJur = value;AjouteHistoriqueModification("private_sNatureJur");} } }
		public string sDemandeSortieDsn { get { return private_sDemandeSortieDsn; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sDemandeSortieDsn){if (value.Length>2)value = value.Substring(0, 2);private_sDemandeSortieDsn = value;AjouteHistoriqueModification("private_sDemandeSortieDsn");} } }
		public string sCode { get { return private_sCode; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCode){if (value.Length>20)value = value.Substring(0, 20);private_sCode = value;AjouteHistoriqueModification("private_sCode");} } }
		/// <summary>
		/// An 81-character text keeps its first 80 characters. If that result equals the stored
		/// value, it is stored again and still recorded as a change, because the comparison used
		/// the longer text.
		/// </summary>
		public string sRs { get { return private_sRs; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sRs){if (value.Length>80)value = value.Substring(0, 80);private_sRs = value;AjouteHistoriqueModification("private_sRs");} } }
		public string sCategJur { get { return private_sCategJur; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCategJur){if (value.Length>4)value = value.Substring(0, 4);private_sCategJur = value;AjouteHistoriqueModification("private_sCategJur");} } }
		/// <summary>
		/// Cut to 30 characters; this is the only column of that width in the record.
		/// </summary>
		public string sRefAdhIrcantec { get { return private_sRefAdhIrcantec; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sRefAdhIrcantec){if (value.Length>30)value = value.Substring(0, 30);private_sRefAdhIrcantec = value;AjouteHistoriqueModification("private_sRefAdhIrcantec");} } }
		public string sCodeConv { get { return private_sCodeConv; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCodeConv){if (value.Length>4)value = value.Substring(0, 4);private_sCodeConv = value;AjouteHistoriqueModification("private_sCodeConv");} } }
		/// <summary>
		/// Follows the same 2-character rule as sRemAgsExp, sNatureJur and sDemandeSortieDsn.
		/// </summary>
		public string sOpcoCode { get { return private_sOpcoCode; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sOpcoCode){if (value.Length>2)value = value.Substring(0, 2);private_sOpcoCode = value;AjouteHistoriqueModification("private_sOpcoCode");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrEtablissement

	#region classe BRIDATOTableEtablissement
	/// <summary>
	/// Table ETABLISSEMENT de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableEtablissement : BRIDATOTable<BRIDATOEnrEtablissement>
	{
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrEtablissement);

		/// <summary>
		/// Forwards the connection to BRIDATOTable&lt;BRIDATOEnrEtablissement&gt;; no state is
		/// added.
		/// </summary>
		public BRIDATOTableEtablissement(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableEtablissement
}
