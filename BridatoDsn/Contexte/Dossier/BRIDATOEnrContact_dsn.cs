/*
 * Maps a row of CONTACT_DSN to a record with change-reporting properties and pairs it with its
 * table class. The row holds a contact's name, phone, mail and type, attached through DSN_ID. On
 * assignment, null becomes "" and each string is cut to 80, 20, 100 or 2 characters. A change is
 * reported only when the input, after that null step, differs from what is stored.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrContact_dsn
	/// <summary>enregistrement de la table CONTACT_DSN de la base DSN du dossier : Contact de l'entreprise pour une déclaration (S20.G00.07).</summary>
	[BRIDATOAttributTableBdd("CONTACT_DSN", false, false)]
	public class BRIDATOEnrContact_dsn : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("CD_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		/// <summary>
		/// DSN_ID is the same column name that ASSUJETTISSEMENT_FISCAL uses for its idDsn.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DSN_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDsn = 0;
		[BRIDATOAttributRubriqueBdd("CD_NOM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 80)]
		private string private_sNom = "";
		[BRIDATOAttributRubriqueBdd("CD_TEL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sTel = "";
		[BRIDATOAttributRubriqueBdd("CD_MAIL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 100)]
		private string private_sMail = "";
		[BRIDATOAttributRubriqueBdd("CD_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sType = "";
		#endregion proprietes

		#region BRIDATOEnr
		/// <summary>
		/// Points to the table type, which in turn names this record type.
		/// </summary>
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableContact_dsn);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDsn { get { return private_idDsn; } set { if (value != private_idDsn){private_idDsn = value;AjouteHistoriqueModification("private_idDsn");} } }
		/// <summary>
		/// Names longer than 80 characters keep their first 80.
		/// </summary>
		public string sNom { get { return private_sNom; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNom){if (value.Length>80)value = value.Substring(0, 80);private_sNom = value;AjouteHistoriqueModification("private_sNom");} } }
		/// <summary>
		/// The phone number is plain text of up to 20 characters, with no format check.
		/// </summary>
		public string sTel { get { return private_sTel; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sTel){if (value.Length>20)value = value.Substring(0, 20);private_sTel = value;AjouteHistoriqueModification("private_sTel");} } }
		/// <summary>
		/// The mail is stored as given, up to 100 characters; nothing here checks its form.
		/// </summary>
		public string sMail { get { return private_sMail; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sMail){if (value.Length>100)value = value.Substring(0, 100);private_sMail = value;AjouteHistoriqueModification("private_sMail");} } }
		/// <summary>
		/// The type is cut to 2 characters, like the other type codes in this folder.
		/// </summary>
		public string sType { get { return private_sType; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sType){if (value.Length>2)value = value.Substring(0, 2);private_sType = value;AjouteHistoriqueModification("private_sType");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrContact_dsn

	#region classe BRIDATOTableContact_dsn
	/// <summary>
	/// Table CONTACT_DSN de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableContact_dsn : BRIDATOTable<BRIDATOEnrContact_dsn>
	{
		/// <summary>
		/// Names the record type this table builds.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrContact_dsn);

		/// <summary>
		/// Passes the connection to the base table.
		/// </summary>
		public BRIDATOTableContact_dsn(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableContact_dsn
}
