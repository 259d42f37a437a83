/*
 * Maps a row of BANQUE, which holds bank details with an active flag and a label, to a record with
 * change-reporting properties, and pairs it with its table class. On assignment, each string
 * column is cut to the length given in its attribute (34, 11 and 50 characters), and null is
 * stored as "".
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrBanque
	/// <summary>enregistrement de la table BANQUE de la base DSN du dossier : Coordonnées bancaires d'un organisme (S21.G00.20).</summary>
	[BRIDATOAttributTableBdd("BANQUE", false, false)]
	public class BRIDATOEnrBanque : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("BQE_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("BQE_IBAN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 34)]
		private string private_sIban = "";
		[BRIDATOAttributRubriqueBdd("BQE_BIC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 11)]
		private string private_sBic = "";
		[BRIDATOAttributRubriqueBdd("BQE_B_ACTIVE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private bool private_bActive = false;
		[BRIDATOAttributRubriqueBdd("BQE_LIB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 50)]
		private string private_sLib = "";
		#endregion proprietes

		#region BRIDATOEnr
		/// <summary>
		/// Points to the table type, which in turn names this record type.
		/// </summary>
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableBanque);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		/// <summary>
		/// A value longer than 34 characters keeps only its first 34. No format check is made here,
		/// so any text within that length is accepted.
		/// </summary>
		public string sIban { get { return private_sIban; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sIban){if (value.Length>34)value = value.Substring(0, 34);private_sIban = value;AjouteHistoriqueModification("private_sIban");} } }
		/// <summary>
		/// Cut at 11 characters in the same way, with no format check.
		/// </summary>
		public string sBic { get { return private_sBic; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sBic){if (value.Length>11)value = value.Substring(0, 11);private_sBic = value;AjouteHistoriqueModification("private_sBic");} } }
		/// <summary>
		/// Starts false, so assigning false to a new record reports no change.
		/// </summary>
		public bool bActive { get { return private_bActive; } set { if (value != private_bActive){private_bActive = value;AjouteHistoriqueModification("private_bActive");} } }
		/// <summary>
		/// The label is cut at 50 characters. Setting it to null when it already holds "" reports
		/// nothing, because null becomes "" before the comparison.
		/// </summary>
		public string sLib { get { return private_sLib; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sLib){if (value.Length>50)value = value.Substring(0, 50);private_sLib = value;AjouteHistoriqueModification("private_sLib");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrBanque

	#region classe BRIDATOTableBanque
	/// <summary>
	/// Table BANQUE de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableBanque : BRIDATOTable<BRIDATOEnrBanque>
	{
		/// <summary>
		/// Names the record type this table builds.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrBanque);

		/// <summary>
		/// Passes the connection to the base table.
		/// </summary>
		public BRIDATOTableBanque(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableBanque
}
