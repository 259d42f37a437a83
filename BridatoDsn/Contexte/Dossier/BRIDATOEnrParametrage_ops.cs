/*
 * Maps a row of PARAMETRAGE_OPS, which links a CAI_ID to an ETA_ID along with a payer ETA_ID, a
 * BQE_ID, a 2-character mode and a day number, to a record, and pairs it with its table class.
 * Each setter stores and logs a value only when it changes. The text setter also turns null into
 * "" and cuts to 2 characters.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrParametrage_ops
	/// <summary>enregistrement de la table PARAMETRAGE_OPS de la base DSN du dossier : Paramétrage d'un organisme de protection sociale pour un établissement.</summary>
	[BRIDATOAttributTableBdd("PARAMETRAGE_OPS", false, false)]
	public class BRIDATOEnrParametrage_ops : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("PO_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		/// <summary>
		/// The four reference ids are plain longs that stay 0 until set; nothing here checks that
		/// they point to existing rows.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("CAI_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idCai = 0;
		[BRIDATOAttributRubriqueBdd("ETA_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idEta = 0;
		/// <summary>
		/// ETA_PAYEUR_ID is a second establishment id, separate from ETA_ID, and the two may hold
		/// the same value.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ETA_PAYEUR_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idEtaPayeur = 0;
		[BRIDATOAttributRubriqueBdd("BQE_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idBqe = 0;
		[BRIDATOAttributRubriqueBdd("PO_MODE_PAIMENT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sModePaiment = "";
		/// <summary>
		/// The payment day is an int with no range check, so 0, 31 or 45 are all stored as given.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PO_I_JOUR_PAIEMENT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iJourPaiement = 0;
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableParametrage_ops);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idCai { get { return private_idCai; } set { if (value != private_idCai){private_idCai = value;AjouteHistoriqueModification("private_idCai");} } }
		public long idEta { get { return private_idEta; } set { if (value != private_idEta){private_idEta = value;AjouteHistoriqueModification("private_idEta");} } }
		public long idEtaPayeur { get { return private_idEtaPayeur; } set { if (value != private_idEtaPayeur){private_idEtaPayeur = value;AjouteHistoriqueModification("private_idEtaPayeur");} } }
		public long idBqe { get { return private_idBqe; } set { if (value != private_idBqe){private_idBqe = value;AjouteHistoriqueModification("private_idBqe");} } }
		/// <summary>
		/// The mode keeps at most 2 characters, so "ABC" becomes "AB"; null becomes "".
		/// </summary>
		public string sModePaiment { get { return private_sModePaiment; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sModePaiment){if (value.Length>2)value = value.Substring(0, 2);private_sModePaiment = value;AjouteHistoriqueModification("private_sModePaiment");} } }
		public int iJourPaiement { get { return private_iJourPaiement; } set { if (value != private_iJourPaiement){private_iJourPaiement = value;AjouteHistoriqueModification("private_iJourPaiement");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrParametrage_ops

	#region classe BRIDATOTableParametrage_ops
	/// <summary>
	/// Table PARAMETRAGE_OPS de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableParametrage_ops : BRIDATOTable<BRIDATOEnrParametrage_ops>
	{
		/// <summary>
		/// Pairs this table with BRIDATOEnrParametrage_ops for the generic base.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrParametrage_ops);

		/// <summary>
		/// The connection is passed to the base unchanged.
		/// </summary>
		public BRIDATOTableParametrage_ops(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableParametrage_ops
}
