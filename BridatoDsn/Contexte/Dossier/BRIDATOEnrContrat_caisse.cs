/*
 * Maps a row of CONTRAT_CAISSE to a record with change-reporting properties and pairs it with its
 * table class. Besides its own CC_ID, the row holds an ETA_ID and a CAI_ID. On assignment, strings
 * are cut to 30, 20, 2, 100 and 2 characters, and null is stored as "". The record also exposes
 * idEtab, a second name for idEta with no column attribute of its own, so code using either name
 * reads and writes the same field.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrContrat_caisse
	/// <summary>enregistrement de la table CONTRAT_CAISSE de la base DSN du dossier : Contrat d'un établissement auprès d'un organisme.</summary>
	[BRIDATOAttributTableBdd("CONTRAT_CAISSE", false, false)]
	public class BRIDATOEnrContrat_caisse : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("CC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("ETA_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idEta = 0;
		[BRIDATOAttributRubriqueBdd("CAI_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idCai = 0;
		[BRIDATOAttributRubriqueBdd("CC_REFERENCE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 30)]
		private string private_sReference = "";
		[BRIDATOAttributRubriqueBdd("CC_ENTITE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sEntite = "";
		[BRIDATOAttributRubriqueBdd("CC_TYPE_POP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sTypePop = "";
		[BRIDATOAttributRubriqueBdd("CC_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 100)]
		private string private_sLibelle = "";
		[BRIDATOAttributRubriqueBdd("CC_PERIODICITE_PAIMENT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sPeriodicitePaiment = "";
		#endregion proprietes

		#region BRIDATOEnr
		/// <summary>
		/// Points to the table type, which in turn names this record type.
		/// </summary>
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableContrat_caisse);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		/// <summary>
		/// Writing idEtab runs this setter, so a change made through either name is reported under
		/// "private_idEta".
		/// </summary>
		public long idEta { get { return private_idEta; } set { if (value != private_idEta){private_idEta = value;AjouteHistoriqueModification("private_idEta");} } }
		/// <summary>
		/// idCai holds the same CAI_ID column that the CAISSE record uses as its own id.
		/// </summary>
		public long idCai { get { return private_idCai; } set { if (value != private_idCai){private_idCai = value;AjouteHistoriqueModification("private_idCai");} } }
		/// <summary>
		/// The reference is cut at 30 characters: a 35-character value keeps its first 30.
		/// </summary>
		public string sReference { get { return private_sReference; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sReference){if (value.Length>30)value = value.Substring(0, 30);private_sReference = value;AjouteHistoriqueModification("private_sReference");} } }
		/// <summary>
		/// Cut at 20 characters, and null becomes "".
		/// </summary>
		public string sEntite { get { return private_sEntite; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sEntite){if (value.Length>20)value = value.Substring(0, 20);private_sEntite = value;AjouteHistoriqueModification("private_sEntite");} } }
		/// <summary>
		/// Cut to 2 characters.
		/// </summary>
		public string sTypePop { get { return private_sTypePop; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sTypePop){if (value.Length>2)value = value.Substring(0, 2);private_sTypePop = value;AjouteHistoriqueModification("private_sTypePop");} } }
		/// <summary>
		/// The label is cut at 100 characters.
		/// </summary>
		public string sLibelle { get { return private_sLibelle; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sLibelle){if (value.Length>100)value = value.Substring(0, 100);private_sLibelle = value;AjouteHistoriqueModification("private_sLibelle");} } }
		/// <summary>
		/// Cut to 2 characters, like sTypePop.
		/// </summary>
		public string sPeriodicitePaiment { get { return private_sPeriodicitePaiment; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sPeriodicitePaiment){if (value.Length>2)value = value.Substring(0, 2);private_sPeriodicitePaiment = value;AjouteHistoriqueModification("private_sPeriodicitePaiment");} } }
		/// <summary>Nom employé par le calcul de la DSN (partie 003) pour ETA_ID.</summary>
		public long idEtab { get => idEta; set => idEta = value; }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrContrat_caisse

	#region classe BRIDATOTableContrat_caisse
	/// <summary>
	/// Table CONTRAT_CAISSE de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableContrat_caisse : BRIDATOTable<BRIDATOEnrContrat_caisse>
	{
		/// <summary>
		/// Names the record type this table builds.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrContrat_caisse);

		/// <summary>
		/// Passes the connection to the base table.
		/// </summary>
		public BRIDATOTableContrat_caisse(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableContrat_caisse
}
