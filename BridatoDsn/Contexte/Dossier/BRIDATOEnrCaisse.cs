/*
 * Maps a row of CAISSE to a record with change-reporting properties and pairs it with its table
 * class. The row holds an identifier string, a delegate, a label and a type. The numeric CAI_ID is
 * the same column the CONTRAT_CAISSE record holds as idCai. On assignment, the string columns are
 * cut to 20, 20, 100 and 2 characters.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrCaisse
	/// <summary>enregistrement de la table CAISSE de la base DSN du dossier : Organisme destinataire de versements (S21.G00.20).</summary>
	[BRIDATOAttributTableBdd("CAISSE", false, false)]
	public class BRIDATOEnrCaisse : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("CAI_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		/// <summary>
		/// CAI_OPS_ID is text of up to 20 characters, separate from the numeric CAI_ID.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("CAI_OPS_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sOpsId = "";
		[BRIDATOAttributRubriqueBdd("CAI_DELEGATAIRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sDelegataire = "";
		[BRIDATOAttributRubriqueBdd("CAI_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 100)]
		private string private_sLibelle = "";
		[BRIDATOAttributRubriqueBdd("CAI_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sType = "";
		#endregion proprietes

		#region BRIDATOEnr
		/// <summary>
		/// Points to the table type, which in turn names this record type.
		/// </summary>
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableCaisse);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		/// <summary>
		/// Values longer than 20 characters are cut, and "" and null both end up as "".
		/// </summary>
		public string sOpsId { get { return private_sOpsId; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sOpsId){if (value.Length>20)value = value.Substring(0, 20);private_sOpsId = value;AjouteHistoriqueModification("private_sOpsId");} } }
		public string sDelegataire { get { return private_sDelegataire; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sDelegataire){if (value.Length>20)value = value.Substring(0, 20);private_sDelegataire = value;AjouteHistoriqueModification("private_sDelegataire");} } }
		/// <summary>
		/// The label is cut at 100 characters.
		/// </summary>
		public string sLibelle { get { return private_sLibelle; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sLibelle){if (value.Length>100)value = value.Substring(0, 100);private_sLibelle = value;AjouteHistoriqueModification("private_sLibelle");} } }
		/// <summary>
		/// The type code is cut to 2 characters: "ABC" is stored as "AB".
		/// </summary>
		public string sType { get { return private_sType; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sType){if (value.Length>2)value = value.Substring(0, 2);private_sType = value;AjouteHistoriqueModification("private_sType");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrCaisse

	#region classe BRIDATOTableCaisse
	/// <summary>
	/// Table CAISSE de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableCaisse : BRIDATOTable<BRIDATOEnrCaisse>
	{
		/// <summary>
		/// Names the record type this table builds.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrCaisse);

		/// <summary>
		/// Passes the connection to the base table.
		/// </summary>
		public BRIDATOTableCaisse(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableCaisse
}
