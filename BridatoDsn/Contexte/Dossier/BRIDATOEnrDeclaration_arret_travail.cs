/*
 * Holds one DECLARATION_ARRET_TRAVAIL row as a record and declares its table class. The row links
 * four long ids with sMotifDeb and sMotifFin codes, a subrogation flag, six dates kept as
 * 8-character text and a 14-character string. Every setter skips a value equal to the stored one;
 * otherwise it stores the value and reports the backing field's name to
 * AjouteHistoriqueModification. String setters first turn null into "" and then cut to the
 * column's length. The table class pairs itself with the record type and passes its connection to
 * the base, and it offers no EnrToEntite or EntiteToEnr.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrDeclaration_arret_travail
	/// <summary>enregistrement de la table DECLARATION_ARRET_TRAVAIL de la base DSN du dossier : Arrêt de travail déclaré (S21.G00.60).</summary>
	[BRIDATOAttributTableBdd("DECLARATION_ARRET_TRAVAIL", false, false)]
	public class BRIDATOEnrDeclaration_arret_travail : BRIDATOEnr
	{
		#region propriétés
		/// <summary>
		/// DAT_ID alone has true as its second attribute argument. DSN_ID, SAL_ID and BQE_ID are
		/// plain long columns starting at 0.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DAT_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("DSN_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDsn = 0;
		[BRIDATOAttributRubriqueBdd("SAL_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idSal = 0;
		[BRIDATOAttributRubriqueBdd("BQE_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idBqe = 0;
		/// <summary>
		/// The 2 here matches the cut in sMotifDeb's setter, and the same holds for DAT_MOTIF_FIN
		/// below.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DAT_MOTIF_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sMotifDeb = "";
		/// <summary>
		/// Dates are text, not DateTime: an unset date reads as "", and a 10-character string keeps
		/// only its first 8 characters.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DAT_D_DATE_DJTP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateDjtp = "";
		[BRIDATOAttributRubriqueBdd("DAT_D_DATE_FIN_PREV", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateFinPrev = "";
		[BRIDATOAttributRubriqueBdd("DAT_D_DATE_ACCIDENT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateAccident = "";
		[BRIDATOAttributRubriqueBdd("DAT_D_DATE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateFin = "";
		[BRIDATOAttributRubriqueBdd("DAT_MOTIF_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sMotifFin = "";
		/// <summary>
		/// The subrogation flag is independent of the two subrogation dates; the setters neither
		/// clear nor check one when another changes.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DAT_B_SUBROGATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private bool private_bSubrogation = false;
		[BRIDATOAttributRubriqueBdd("DAT_D_DATE_DEB_SUB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateDebSub = "";
		[BRIDATOAttributRubriqueBdd("DAT_D_DATE_FIN_SUB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateFinSub = "";
		/// <summary>
		/// At 14 characters this is the widest column here, and sSiretCent's setter applies the
		/// same cut.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DAT_SIRET_CENT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 14)]
		private string private_sSiretCent = "";
		#endregion proprietes

		#region BRIDATOEnr
		/// <summary>
		/// Names the table class below, whose getTypeEnregistrement names this record back.
		/// </summary>
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableDeclaration_arret_travail);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDsn { get { return private_idDsn; } set { if (value != private_idDsn){private_idDsn = value;AjouteHistoriqueModification("private_idDsn");} } }
		public long idSal { get { return private_idSal; } set { if (value != private_idSal){private_idSal = value;AjouteHistoriqueModification("private_idSal");} } }
		public long idBqe { get { return private_idBqe; } set { if (value != private_idBqe){private_idBqe = value;AjouteHistoriqueModification("private_idBqe");} } }
		/// <summary>
		/// Null or empty becomes "" before the test. Assigning null over "" therefore records
		/// nothing, while assigning it over "AB" records a change to "".
		/// </summary>
		public string sMotifDeb { get { return private_sMotifDeb; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sMotifDeb){if (value.Length>2)value = value.Substring(0, 2);private_sMotifDeb = value;AjouteHistoriqueModification("private_sMotifDeb");} } }
		/// <summary>
		/// The test compares the full input. With "12345678" stored, assigning "123456789" is
		/// unequal, is cut back to "12345678" and is still logged.
		/// </summary>
		public string dDateDjtp { get { return private_dDateDjtp; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDjtp){if (value.Length>8)value = value.Substring(0, 8);private_dDateDjtp = value;AjouteHistoriqueModification("private_dDateDjtp");} } }
		public string dDateFinPrev { get { return private_dDateFinPrev; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFinPrev){if (value.Length>8)value = value.Substring(0, 8);private_dDateFinPrev = value;AjouteHistoriqueModification("private_dDateFinPrev");} } }
		public string dDateAccident { get { return private_dDateAccident; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateAccident){if (value.Length>8)value = value.Substring(0, 8);private_dDateAccident = value;AjouteHistoriqueModification("private_dDateAccident");} } }
		public string dDateFin { get { return private_dDateFin; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFin){if (value.Length>8)value = value.Substring(0, 8);private_dDateFin = value;AjouteHistoriqueModification("private_dDateFin");} } }
		public string sMotifFin { get { return private_sMotifFin; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sMotifFin){if (value.Length>2)value = value.Substring(0, 2);private_sMotifFin = value;AjouteHistoriqueModification("private_sMotifFin");} } }
		/// <summary>
		/// Setting true when true is stored does nothing; each toggle adds one history entry.
		/// </summary>
		public bool bSubrogation { get { return private_bSubrogation; } set { if (value != private_bSubrogation){private_bSubrogation = value;AjouteHistoriqueModification("private_bSubrogation");} } }
		public string dDateDebSub { get { return private_dDateDebSub; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDebSub){if (value.Length>8)value = value.Substring(0, 8);private_dDateDebSub = value;AjouteHistoriqueModification("private_dDateDebSub");} } }
		public string dDateFinSub { get { return private_dDateFinSub; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFinSub){if (value.Length>8)value = value.Substring(0, 8);private_dDateFinSub = value;AjouteHistoriqueModification("private_dDateFinSub");} } }
		public string sSiretCent { get { return private_sSiretCent; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sSiretCent){if (value.Length>14)value = value.Substring(0, 14);private_sSiretCent = value;AjouteHistoriqueModification("private_sSiretCent");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrDeclaration_arret_travail

	#region classe BRIDATOTableDeclaration_arret_travail
	/// <summary>
	/// Table DECLARATION_ARRET_TRAVAIL de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableDeclaration_arret_travail : BRIDATOTable<BRIDATOEnrDeclaration_arret_travail>
	{
		/// <summary>
		/// Pairs with getTypeBRIDATOTable on the record; the generic argument names the same type.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrDeclaration_arret_travail);

		/// <summary>
		/// Only forwards the connection to the base constructor.
		/// </summary>
		public BRIDATOTableDeclaration_arret_travail(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableDeclaration_arret_travail
}
