using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrDeclaration_contrat
	/// <summary>enregistrement de la table DECLARATION_CONTRAT de la base DSN du dossier : Contrat déclaré (S21.G00.40).</summary>
	[BRIDATOAttributTableBdd("DECLARATION_CONTRAT", false, false)]
	public class BRIDATOEnrDeclaration_contrat : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("DC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("DSN_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDsn = 0;
		[BRIDATOAttributRubriqueBdd("CT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_idCt = 0;
		[BRIDATOAttributRubriqueBdd("SAL_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_idSal = 0;
		[BRIDATOAttributRubriqueBdd("ETA_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_idEta = 0;
		[BRIDATOAttributRubriqueBdd("LT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_idLt = 0;
		[BRIDATOAttributRubriqueBdd("DC_NUMERO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sNumero = "";
		[BRIDATOAttributRubriqueBdd("DC_D_DATE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateDeb = "";
		[BRIDATOAttributRubriqueBdd("DC_D_DATE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateFin = "";
		[BRIDATOAttributRubriqueBdd("DC_NATURE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sNature = "";
		[BRIDATOAttributRubriqueBdd("DC_STATUT_CONV", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sStatutConv = "";
		[BRIDATOAttributRubriqueBdd("DC_STATUT_AGIRC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sStatutAgirc = "";
		[BRIDATOAttributRubriqueBdd("DC_PCS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 4)]
		private string private_sPcs = "";
		[BRIDATOAttributRubriqueBdd("DC_COMPL_PCS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 6)]
		private string private_sComplPcs = "";
		[BRIDATOAttributRubriqueBdd("DC_EMPLOI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 120)]
		private string private_sEmploi = "";
		[BRIDATOAttributRubriqueBdd("DC_DISPO_EXT_INDIVIDU_ETAB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sDispoExtIndividuEtab = "";
		[BRIDATOAttributRubriqueBdd("DC_UNITE_TPS_TVL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sUniteTpsTvl = "";
		[BRIDATOAttributRubriqueBdd("DC_R_TPS_TVL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rTpsTvl = 0;
		[BRIDATOAttributRubriqueBdd("DC_R_TPS_TVL_REF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rTpsTvlRef = 0;
		[BRIDATOAttributRubriqueBdd("DC_MODALITE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sModalite = "";
		[BRIDATOAttributRubriqueBdd("DC_REG_MALADIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 3)]
		private string private_sRegMaladie = "";
		[BRIDATOAttributRubriqueBdd("DC_REG_VIEILLESSE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 3)]
		private string private_sRegVieillesse = "";
		[BRIDATOAttributRubriqueBdd("DC_MOTIF_RECOURS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sMotifRecours = "";
		[BRIDATOAttributRubriqueBdd("DC_CONV_COLL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 4)]
		private string private_sConvColl = "";
		[BRIDATOAttributRubriqueBdd("DC_AT_RISQUE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 6)]
		private string private_sAtRisque = "";
		[BRIDATOAttributRubriqueBdd("DC_R_AT_TAUX", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rAtTaux = 0;
		[BRIDATOAttributRubriqueBdd("DC_MOTIF_RUPTURE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 3)]
		private string private_sMotifRupture = "";
		[BRIDATOAttributRubriqueBdd("DC_B_INCLURE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private bool private_bInclure = false;
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableDeclaration_contrat);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDsn { get { return private_idDsn; } set { if (value != private_idDsn){private_idDsn = value;AjouteHistoriqueModification("private_idDsn");} } }
		public int idCt { get { return private_idCt; } set { if (value != private_idCt){private_idCt = value;AjouteHistoriqueModification("private_idCt");} } }
		public int idSal { get { return private_idSal; } set { if (value != private_idSal){private_idSal = value;AjouteHistoriqueModification("private_idSal");} } }
		public int idEta { get { return private_idEta; } set { if (value != private_idEta){private_idEta = value;AjouteHistoriqueModification("private_idEta");} } }
		public int idLt { get { return private_idLt; } set { if (value != private_idLt){private_idLt = value;AjouteHistoriqueModification("private_idLt");} } }
		public string sNumero { get { return private_sNumero; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNumero){if (value.Length>20)value = value.Substring(0, 20);private_sNumero = value;AjouteHistoriqueModification("private_sNumero");} } }
		public string dDateDeb { get { return private_dDateDeb; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDeb){if (value.Length>8)value = value.Substring(0, 8);private_dDateDeb = value;AjouteHistoriqueModification("private_dDateDeb");} } }
		public string dDateFin { get { return private_dDateFin; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFin){if (value.Length>8)value = value.Substring(0, 8);private_dDateFin = value;AjouteHistoriqueModification("private_dDateFin");} } }
		public string sNature { get { return private_sNature; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNature){if (value.Length>2)value = value.Substring(0, 2);private_sNature = value;AjouteHistoriqueModification("private_sNature");} } }
		public string sStatutConv { get { return private_sStatutConv; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sStatutConv){if (value.Length>2)value = value.Substring(0, 2);private_sStatutConv = value;AjouteHistoriqueModification("private_sStatutConv");} } }
		public string sStatutAgirc { get { return private_sStatutAgirc; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sStatutAgirc){if (value.Length>2)value = value.Substring(0, 2);private_sStatutAgirc = value;AjouteHistoriqueModification("private_sStatutAgirc");} } }
		public string sPcs { get { return private_sPcs; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sPcs){if (value.Length>4)value = value.Substring(0, 4);private_sPcs = value;AjouteHistoriqueModification("private_sPcs");} } }
		public string sComplPcs { get { return private_sComplPcs; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sComplPcs){if (value.Length>6)value = value.Substring(0, 6);private_sComplPcs = value;AjouteHistoriqueModification("private_sComplPcs");} } }
		public string sEmploi { get { return private_sEmploi; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sEmploi){if (value.Length>120)value = value.Substring(0, 120);private_sEmploi = value;AjouteHistoriqueModification("private_sEmploi");} } }
		public string sDispoExtIndividuEtab { get { return private_sDispoExtIndividuEtab; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sDispoExtIndividuEtab){if (value.Length>2)value = value.Substring(0, 2);private_sDispoExtIndividuEtab = value;AjouteHistoriqueModification("private_sDispoExtIndividuEtab");} } }
		public string sUniteTpsTvl { get { return private_sUniteTpsTvl; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sUniteTpsTvl){if (value.Length>2)value = value.Substring(0, 2);private_sUniteTpsTvl = value;AjouteHistoriqueModification("private_sUniteTpsTvl");} } }
		public double rTpsTvl { get { return private_rTpsTvl; } set { if (value != private_rTpsTvl){private_rTpsTvl = value;AjouteHistoriqueModification("private_rTpsTvl");} } }
		public double rTpsTvlRef { get { return private_rTpsTvlRef; } set { if (value != private_rTpsTvlRef){private_rTpsTvlRef = value;AjouteHistoriqueModification("private_rTpsTvlRef");} } }
		public string sModalite { get { return private_sModalite; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sModalite){if (value.Length>2)value = value.Substring(0, 2);private_sModalite = value;AjouteHistoriqueModification("private_sModalite");} } }
		public string sRegMaladie { get { return private_sRegMaladie; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sRegMaladie){if (value.Length>3)value = value.Substring(0, 3);private_sRegMaladie = value;AjouteHistoriqueModification("private_sRegMaladie");} } }
		public string sRegVieillesse { get { return private_sRegVieillesse; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sRegVieillesse){if (value.Length>3)value = value.Substring(0, 3);private_sRegVieillesse = value;AjouteHistoriqueModification("private_sRegVieillesse");} } }
		public string sMotifRecours { get { return private_sMotifRecours; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sMotifRecours){if (value.Length>2)value = value.Substring(0, 2);private_sMotifRecours = value;AjouteHistoriqueModification("private_sMotifRecours");} } }
		public string sConvColl { get { return private_sConvColl; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sConvColl){if (value.Length>4)value = value.Substring(0, 4);private_sConvColl = value;AjouteHistoriqueModification("private_sConvColl");} } }
		public string sAtRisque { get { return private_sAtRisque; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sAtRisque){if (value.Length>6)value = value.Substring(0, 6);private_sAtRisque = value;AjouteHistoriqueModification("private_sAtRisque");} } }
		public double rAtTaux { get { return private_rAtTaux; } set { if (value != private_rAtTaux){private_rAtTaux = value;AjouteHistoriqueModification("private_rAtTaux");} } }
		public string sMotifRupture { get { return private_sMotifRupture; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sMotifRupture){if (value.Length>3)value = value.Substring(0, 3);private_sMotifRupture = value;AjouteHistoriqueModification("private_sMotifRupture");} } }
		public bool bInclure { get { return private_bInclure; } set { if (value != private_bInclure){private_bInclure = value;AjouteHistoriqueModification("private_bInclure");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrDeclaration_contrat

	#region classe BRIDATOTableDeclaration_contrat
	/// <summary>
	/// Table DECLARATION_CONTRAT de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableDeclaration_contrat : BRIDATOTable<BRIDATOEnrDeclaration_contrat>
	{
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrDeclaration_contrat);

		public BRIDATOTableDeclaration_contrat(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableDeclaration_contrat
}
