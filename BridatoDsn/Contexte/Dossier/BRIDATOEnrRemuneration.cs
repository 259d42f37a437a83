/*
 * Maps a REMUNERATION row to a record with change-tracking properties and declares its table. The
 * table adds EnrToEntite and EntiteToEnr, which hand back the very instance they receive. Of the
 * computed amounts, only rMontantCalc carries a RubriqueDsn attribute, with the BesoinCalcul
 * option. Each setter records a modification under the private field's name only when the value
 * changes. String setters replace null with "" and truncate overlong text.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrRemuneration
	/// <summary>enregistrement de la table REMUNERATION de la base DSN du dossier : Rémunération d'un versement (S21.G00.51).</summary>
	[BRIDATOAttributTableBdd("REMUNERATION", false, false)]
	public class BRIDATOEnrRemuneration : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("REM_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		/// <summary>
		/// VER_ID ties the remuneration to a versement: BRIDATOEnrVersement maps the same column to
		/// its idId.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("VER_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idVer = 0;
		/// <summary>
		/// Start and end dates are 8-character strings with no date parsing; an empty string is the
		/// unset value.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("REM_D_DATE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateDeb = "";
		[BRIDATOAttributRubriqueBdd("REM_D_DATE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateFin = "";
		/// <summary>
		/// Three characters here, while the type codes of REGULARISATION_PAS and REVENU_BRUT allow
		/// two.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("REM_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 3)]
		private string private_sType = "";
		/// <summary>
		/// Defaults to 0 like the other doubles, so an unset value and a real zero cannot be told
		/// apart.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("REM_R_HSUPP_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rHSuppCalc = 0;
		[BRIDATOAttributRubriqueBdd("REM_R_MONTANT_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rMontantCalc = 0;
		[BRIDATOAttributRubriqueBdd("REM_R_FP_TX_REM_POS_STATUT_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rFpTxRemPosStatutCalc = 0;
		[BRIDATOAttributRubriqueBdd("REM_R_TX_COND_CENT_NUCL_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rTxCondCentNuclCalc = 0;
		[BRIDATOAttributRubriqueBdd("REM_R_TX_MAJ_RESID_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rTxMajResidCalc = 0;
		#endregion proprietes

		#region BRIDATOEnr
		/// <summary>
		/// Must name BRIDATOTableRemuneration, whose getTypeEnregistrement returns this class in
		/// turn.
		/// </summary>
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableRemuneration);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idVer { get { return private_idVer; } set { if (value != private_idVer){private_idVer = value;AjouteHistoriqueModification("private_idVer");} } }
		public string dDateDeb { get { return private_dDateDeb; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDeb){if (value.Length>8)value = value.Substring(0, 8);private_dDateDeb = value;AjouteHistoriqueModification("private_dDateDeb");} } }
		public string dDateFin { get { return private_dDateFin; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFin){if (value.Length>8)value = value.Substring(0, 8);private_dDateFin = value;AjouteHistoriqueModification("private_dDateFin");} } }
		/// <summary>
		/// The comparison uses the full text before truncation; a value longer than 3 characters is
		/// stored as its first 3, so "ABCD" becomes "ABC".
		/// </summary>
		public string sType { get { return private_sType; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sType){if (value.Length>3)value = value.Substring(0, 3);private_sType = value;AjouteHistoriqueModification("private_sType");} } }
		public double rHSuppCalc { get { return private_rHSuppCalc; } set { if (value != private_rHSuppCalc){private_rHSuppCalc = value;AjouteHistoriqueModification("private_rHSuppCalc");} } }
		/// <summary>
		/// The rubric attribute sits on the property, not on the private field, and names
		/// S21.G00.51.013.
		/// </summary>
		[BridatoDsn.Entites.Autres.Dsn.RubriqueDsn("S21.G00.51.013", BridatoDsn.Entites.Autres.Dsn.RubriqueDsnOption.BesoinCalcul)]
		public double rMontantCalc { get { return private_rMontantCalc; } set { if (value != private_rMontantCalc){private_rMontantCalc = value;AjouteHistoriqueModification("private_rMontantCalc");} } }
		public double rFpTxRemPosStatutCalc { get { return private_rFpTxRemPosStatutCalc; } set { if (value != private_rFpTxRemPosStatutCalc){private_rFpTxRemPosStatutCalc = value;AjouteHistoriqueModification("private_rFpTxRemPosStatutCalc");} } }
		public double rTxCondCentNuclCalc { get { return private_rTxCondCentNuclCalc; } set { if (value != private_rTxCondCentNuclCalc){private_rTxCondCentNuclCalc = value;AjouteHistoriqueModification("private_rTxCondCentNuclCalc");} } }
		/// <summary>
		/// As in every double setter here, an exact inequality test decides whether a change is
		/// recorded, so 0.1 against 0.1000001 still counts as a change.
		/// </summary>
		public double rTxMajResidCalc { get { return private_rTxMajResidCalc; } set { if (value != private_rTxMajResidCalc){private_rTxMajResidCalc = value;AjouteHistoriqueModification("private_rTxMajResidCalc");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrRemuneration

	#region classe BRIDATOTableRemuneration
	/// <summary>
	/// Table REMUNERATION de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableRemuneration : BRIDATOTable<BRIDATOEnrRemuneration>
	{
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrRemuneration);

		/// <summary>
		/// Only passes the connection to BRIDATOTable. The conversions below copy nothing, so
		/// changes made to an "entity" are changes to this record and go through its setters'
		/// history.
		/// </summary>
		public BRIDATOTableRemuneration(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

		/// <summary>L'entité que le calcul des regroupements DSN remplit : l'enregistrement, dont les propriétés portent leurs rubriques.</summary>
		public static BRIDATOEnrRemuneration EnrToEntite(BRIDATOEnrRemuneration enr) => enr;

		/// <summary>L'enregistrement d'une entité remplie par le calcul des regroupements DSN.</summary>
		public BRIDATOEnrRemuneration EntiteToEnr(BRIDATOEnrRemuneration entite) => entite;
	}
	#endregion classe BRIDATOTableRemuneration
}
