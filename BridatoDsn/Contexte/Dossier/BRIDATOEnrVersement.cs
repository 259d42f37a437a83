/*
 * Maps one VERSEMENT row to a record and declares its table, whose EnrToEntite and EntiteToEnr
 * return the record they are given. The row is keyed by VER_ID, the column REMUNERATION,
 * REVENU_BRUT and REGULARISATION_PAS rows point back with, and it refers to DSN_ID and CT_ID
 * itself. Three computed amounts carry RubriqueDsn attributes with the BesoinCalcul option;
 * rTauxPas, sTypeTauxPas and sIdTauxPas carry none. Each setter stores and logs a change under its
 * private field's name only when the value differs. String setters map null to "" and truncate.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrVersement
	/// <summary>enregistrement de la table VERSEMENT de la base DSN du dossier : Versement à un individu (S21.G00.50).</summary>
	[BRIDATOAttributTableBdd("VERSEMENT", false, false)]
	public class BRIDATOEnrVersement : BRIDATOEnr
	{
		#region propriétés
		/// <summary>
		/// Changing idId after child rows exist does not touch their idVer values; nothing here
		/// carries the change over.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("VER_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		/// <summary>
		/// DSN_ID is also mapped by BRIDATOEnrResultat_ctrl, so versements and control results can
		/// be matched on it.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DSN_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDsn = 0;
		[BRIDATOAttributRubriqueBdd("CT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idCt = 0;
		/// <summary>
		/// Eight-character text; a longer value keeps only its first 8 characters.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("VER_D_DATE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDate = "";
		/// <summary>
		/// A plain int with no uniqueness or range check in this class.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("VER_I_NUMERO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iNumero = 0;
		[BRIDATOAttributRubriqueBdd("VER_R_NET_FISCAL_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rNetFiscalCalc = 0;
		[BRIDATOAttributRubriqueBdd("VER_R_NET_VERSE_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rNetVerseCalc = 0;
		/// <summary>
		/// A rate stored as a double with no range check; no code here ties it to rMttPas or
		/// rMttSoumisPasCalc.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("VER_R_TAUX_PAS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rTauxPas = 0;
		[BRIDATOAttributRubriqueBdd("VER_TYPE_TAUX_PAS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sTypeTauxPas = "";
		/// <summary>
		/// Twenty characters at most, enforced by truncation in sIdTauxPas.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("VER_ID_TAUX_PAS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sIdTauxPas = "";
		[BRIDATOAttributRubriqueBdd("VER_R_MTT_PAS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rMttPas = 0;
		[BRIDATOAttributRubriqueBdd("VER_R_MTT_NON_IMPOSABLE_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rMttNonImposableCalc = 0;
		[BRIDATOAttributRubriqueBdd("VER_R_MTT_ABATTEMENT_FISCAL_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rMttAbattementFiscalCalc = 0;
		[BRIDATOAttributRubriqueBdd("VER_R_MTT_SOUMIS_PAS_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rMttSoumisPasCalc = 0;
		[BRIDATOAttributRubriqueBdd("VER_R_NET_FISCAL_POTENTIEL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rNetFiscalPotentiel = 0;
		/// <summary>
		/// A bool defaulting to false; like the other fields, it is logged only when its value
		/// changes.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("VER_B_COPIE_VERS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private bool private_bCopieVers = false;
		/// <summary>
		/// Two characters, the same bound as sTypeTauxPas, enforced by truncation in
		/// sMoisRattacheFctu.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("VER_MOIS_RATTACHE_FCTU", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sMoisRattacheFctu = "";
		#endregion proprietes

		#region BRIDATOEnr
		/// <summary>
		/// Must name BRIDATOTableVersement, whose getTypeEnregistrement returns this class in turn.
		/// </summary>
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableVersement);
		#endregion BRIDATOEnr

		#region proprietes d accés
		/// <summary>
		/// Every setter below follows the same order: compare, store, then log the field name.
		/// Reading a property never logs anything.
		/// </summary>
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDsn { get { return private_idDsn; } set { if (value != private_idDsn){private_idDsn = value;AjouteHistoriqueModification("private_idDsn");} } }
		public long idCt { get { return private_idCt; } set { if (value != private_idCt){private_idCt = value;AjouteHistoriqueModification("private_idCt");} } }
		public string dDate { get { return private_dDate; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDate){if (value.Length>8)value = value.Substring(0, 8);private_dDate = value;AjouteHistoriqueModification("private_dDate");} } }
		public int iNumero { get { return private_iNumero; } set { if (value != private_iNumero){private_iNumero = value;AjouteHistoriqueModification("private_iNumero");} } }
		/// <summary>
		/// Rubric attributes sit on rNetFiscalCalc, rNetVerseCalc and rMttSoumisPasCalc only;
		/// rMttNonImposableCalc and rMttAbattementFiscalCalc carry none despite the Calc suffix.
		/// </summary>
		[BridatoDsn.Entites.Autres.Dsn.RubriqueDsn("S21.G00.50.002", BridatoDsn.Entites.Autres.Dsn.RubriqueDsnOption.BesoinCalcul)]
		public double rNetFiscalCalc { get { return private_rNetFiscalCalc; } set { if (value != private_rNetFiscalCalc){private_rNetFiscalCalc = value;AjouteHistoriqueModification("private_rNetFiscalCalc");} } }
		[BridatoDsn.Entites.Autres.Dsn.RubriqueDsn("S21.G00.50.004", BridatoDsn.Entites.Autres.Dsn.RubriqueDsnOption.BesoinCalcul)]
		public double rNetVerseCalc { get { return private_rNetVerseCalc; } set { if (value != private_rNetVerseCalc){private_rNetVerseCalc = value;AjouteHistoriqueModification("private_rNetVerseCalc");} } }
		public double rTauxPas { get { return private_rTauxPas; } set { if (value != private_rTauxPas){private_rTauxPas = value;AjouteHistoriqueModification("private_rTauxPas");} } }
		public string sTypeTauxPas { get { return private_sTypeTauxPas; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sTypeTauxPas){if (value.Length>2)value = value.Substring(0, 2);private_sTypeTauxPas = value;AjouteHistoriqueModification("private_sTypeTauxPas");} } }
		/// <summary>
		/// A 25-character identifier is first compared whole with the stored one and, being
		/// different, saved as its first 20 characters.
		/// </summary>
		public string sIdTauxPas { get { return private_sIdTauxPas; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sIdTauxPas){if (value.Length>20)value = value.Substring(0, 20);private_sIdTauxPas = value;AjouteHistoriqueModification("private_sIdTauxPas");} } }
		public double rMttPas { get { return private_rMttPas; } set { if (value != private_rMttPas){private_rMttPas = value;AjouteHistoriqueModification("private_rMttPas");} } }
		public double rMttNonImposableCalc { get { return private_rMttNonImposableCalc; } set { if (value != private_rMttNonImposableCalc){private_rMttNonImposableCalc = value;AjouteHistoriqueModification("private_rMttNonImposableCalc");} } }
		public double rMttAbattementFiscalCalc { get { return private_rMttAbattementFiscalCalc; } set { if (value != private_rMttAbattementFiscalCalc){private_rMttAbattementFiscalCalc = value;AjouteHistoriqueModification("private_rMttAbattementFiscalCalc");} } }
		/// <summary>
		/// Rubric S21.G00.50.013; the value is stored as given and is not derived here from the
		/// other amounts.
		/// </summary>
		[BridatoDsn.Entites.Autres.Dsn.RubriqueDsn("S21.G00.50.013", BridatoDsn.Entites.Autres.Dsn.RubriqueDsnOption.BesoinCalcul)]
		public double rMttSoumisPasCalc { get { return private_rMttSoumisPasCalc; } set { if (value != private_rMttSoumisPasCalc){private_rMttSoumisPasCalc = value;AjouteHistoriqueModification("private_rMttSoumisPasCalc");} } }
		public double rNetFiscalPotentiel { get { return private_rNetFiscalPotentiel; } set { if (value != private_rNetFiscalPotentiel){private_rNetFiscalPotentiel = value;AjouteHistoriqueModification("private_rNetFiscalPotentiel");} } }
		/// <summary>
		/// For a bool the change test passes only when the value flips, so setting true twice logs
		/// once.
		/// </summary>
		public bool bCopieVers { get { return private_bCopieVers; } set { if (value != private_bCopieVers){private_bCopieVers = value;AjouteHistoriqueModification("private_bCopieVers");} } }
		public string sMoisRattacheFctu { get { return private_sMoisRattacheFctu; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sMoisRattacheFctu){if (value.Length>2)value = value.Substring(0, 2);private_sMoisRattacheFctu = value;AjouteHistoriqueModification("private_sMoisRattacheFctu");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrVersement

	#region classe BRIDATOTableVersement
	/// <summary>
	/// Table VERSEMENT de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableVersement : BRIDATOTable<BRIDATOEnrVersement>
	{
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrVersement);

		/// <summary>
		/// Only passes the connection to BRIDATOTable. Callers of EntiteToEnr get back the same
		/// object, so its modification history is the one built while the entity was filled.
		/// </summary>
		public BRIDATOTableVersement(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

		/// <summary>L'entité que le calcul des regroupements DSN remplit : l'enregistrement, dont les propriétés portent leurs rubriques.</summary>
		public static BRIDATOEnrVersement EnrToEntite(BRIDATOEnrVersement enr) => enr;

		/// <summary>L'enregistrement d'une entité remplie par le calcul des regroupements DSN.</summary>
		public BRIDATOEnrVersement EntiteToEnr(BRIDATOEnrVersement entite) => entite;
	}
	#endregion classe BRIDATOTableVersement
}
