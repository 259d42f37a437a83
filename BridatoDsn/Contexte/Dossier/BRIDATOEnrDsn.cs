/*
 * Maps one row of the DSN table onto a BRIDATOEnr record paired with BRIDATOTableDsn. The
 * suspension record in this document refers to a DSN row through a column that is also named
 * DSN_ID. Column fields are private and tagged with BRIDATOAttributRubriqueBdd. Each public
 * property guards its field so that an unchanged assignment records nothing, and the string
 * properties turn null into "" and cut values to the declared width. Besides the mapped columns,
 * the record carries the in-memory list lValeRencheRetraiAvionEnt, which has no column attribute,
 * and changes to that list pass through no setter and record no modification.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrDsn
	/// <summary>enregistrement de la table DSN de la base DSN du dossier : Déclaration sociale nominative d'un établissement pour une période (S20.G00.05).</summary>
	[BRIDATOAttributTableBdd("DSN", false, false)]
	public class BRIDATOEnrDsn : BRIDATOEnr
	{
		#region propriétés
		/// <summary>
		/// DSN_ID is the only column here with true as its second argument;
		/// BRIDATOEnrDeclaration_suspension_travail uses the same column name to refer to a DSN
		/// row.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DSN_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		/// <summary>
		/// ETA_ID has the same name as the key column of BRIDATOEnrEtablissement and as the link
		/// column of BRIDATOEnrEntreprise; here it is a plain long.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ETA_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idEta = 0;
		[BRIDATOAttributRubriqueBdd("DSN_NATURE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sNature = "";
		[BRIDATOAttributRubriqueBdd("DSN_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sType = "";
		/// <summary>
		/// Numeric and boolean columns, such as DSN_I_FRACTION, DSN_I_ETAT, DSN_B_ERREURS,
		/// DSN_I_PHASE, DSN_B_ANTICIPEE and the identifiers, use 0 as their last attribute
		/// argument, while string columns give their maximum length there.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DSN_I_FRACTION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iFraction = 0;
		[BRIDATOAttributRubriqueBdd("DSN_NUM_ORDRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sNumOrdre = "";
		[BRIDATOAttributRubriqueBdd("DSN_D_DATE_MOIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateMois = "";
		[BRIDATOAttributRubriqueBdd("DSN_D_DATE_CONST", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateConst = "";
		/// <summary>
		/// The date-time column holds 14 characters, against 8 for the date columns;
		/// dhDateheureConst truncates to 14 and does not check the format of the text.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DSN_DH_DATEHEURE_CONST", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 14)]
		private string private_dhDateheureConst = "";
		[BRIDATOAttributRubriqueBdd("DSN_CHAMP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sChamp = "";
		/// <summary>
		/// At 80 characters, DSN_ID_METIER is the widest string column of this record.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DSN_ID_METIER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 80)]
		private string private_sIdMetier = "";
		[BRIDATOAttributRubriqueBdd("DSN_EVT_DECLENCHEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sEvtDeclencheur = "";
		[BRIDATOAttributRubriqueBdd("DSN_DERNIER_SIRET_CONNU", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 14)]
		private string private_sDernierSiretConnu = "";
		[BRIDATOAttributRubriqueBdd("DSN_I_ETAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iEtat = 0;
		[BRIDATOAttributRubriqueBdd("DSN_B_ERREURS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private bool private_bErreurs = false;
		[BRIDATOAttributRubriqueBdd("DSN_D_DATE_GEN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateGen = "";
		/// <summary>
		/// LIEE_ID is stored as a plain long; nothing in this record checks what it refers to.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("LIEE_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idLiee = 0;
		[BRIDATOAttributRubriqueBdd("DSN_I_PHASE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iPhase = 0;
		[BRIDATOAttributRubriqueBdd("DSN_B_ANTICIPEE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private bool private_bAnticipee = false;
		[BRIDATOAttributRubriqueBdd("DSN_DEPOT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sDepot = "";
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableDsn);
		#endregion BRIDATOEnr

		#region proprietes d accés
		/// <summary>
		/// Every scalar property follows the same guard: compare with the stored field, assign,
		/// then pass the private field's name, not the property's, to AjouteHistoriqueModification.
		/// </summary>
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idEta { get { return private_idEta; } set { if (value != private_idEta){private_idEta = value;AjouteHistoriqueModification("private_idEta");} } }
		/// <summary>
		/// Null becomes "", and "ABC" is stored as "AB".
		/// </summary>
		public string sNature { get { return private_sNature; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNature){if (value.Length>2)value = value.Substring(0, 2);private_sNature = value;AjouteHistoriqueModification("private_sNature");} } }
		public string sType { get { return private_sType; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sType){if (value.Length>2)value = value.Substring(0, 2);private_sType = value;AjouteHistoriqueModification("private_sType");} } }
		/// <summary>
		/// No range check is made, so any int, negative values included, is stored as given.
		/// </summary>
		public int iFraction { get { return private_iFraction; } set { if (value != private_iFraction){private_iFraction = value;AjouteHistoriqueModification("private_iFraction");} } }
		public string sNumOrdre { get { return private_sNumOrdre; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNumOrdre){if (value.Length>20)value = value.Substring(0, 20);private_sNumOrdre = value;AjouteHistoriqueModification("private_sNumOrdre");} } }
		public string dDateMois { get { return private_dDateMois; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateMois){if (value.Length>8)value = value.Substring(0, 8);private_dDateMois = value;AjouteHistoriqueModification("private_dDateMois");} } }
		public string dDateConst { get { return private_dDateConst; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateConst){if (value.Length>8)value = value.Substring(0, 8);private_dDateConst = value;AjouteHistoriqueModification("private_dDateConst");} } }
		/// <summary>
		/// A 15-character value such as "ABCDEFGHIJKLMNO" is stored as "ABCDEFGHIJKLMN". Because
		/// the comparison uses the untruncated text, it counts as a change even when the stored
		/// value is already those 14 characters.
		/// </summary>
		public string dhDateheureConst { get { return private_dhDateheureConst; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dhDateheureConst){if (value.Length>14)value = value.Substring(0, 14);private_dhDateheureConst = value;AjouteHistoriqueModification("private_dhDateheureConst");} } }
		public string sChamp { get { return private_sChamp; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sChamp){if (value.Length>2)value = value.Substring(0, 2);private_sChamp = value;AjouteHistoriqueModification("private_sChamp");} } }
		public string sIdMetier { get { return private_sIdMetier; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sIdMetier){if (value.Length>80)value = value.Substring(0, 80);private_sIdMetier = value;AjouteHistoriqueModification("private_sIdMetier");} } }
		public string sEvtDeclencheur { get { return private_sEvtDeclencheur; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sEvtDeclencheur){if (value.Length>2)value = value.Substring(0, 2);private_sEvtDeclencheur = value;AjouteHistoriqueModification("private_sEvtDeclencheur");} } }
		public string sDernierSiretConnu { get { return private_sDernierSiretConnu; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sDernierSiretConnu){if (value.Length>14)value = value.Substring(0, 14);private_sDernierSiretConnu = value;AjouteHistoriqueModification("private_sDernierSiretConnu");} } }
		public int iEtat { get { return private_iEtat; } set { if (value != private_iEtat){private_iEtat = value;AjouteHistoriqueModification("private_iEtat");} } }
		/// <summary>
		/// A modification is recorded only on a real flip; the field starts false, so setting false
		/// on a new record records nothing.
		/// </summary>
		public bool bErreurs { get { return private_bErreurs; } set { if (value != private_bErreurs){private_bErreurs = value;AjouteHistoriqueModification("private_bErreurs");} } }
		public string dDateGen { get { return private_dDateGen; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateGen){if (value.Length>8)value = value.Substring(0, 8);private_dDateGen = value;AjouteHistoriqueModification("private_dDateGen");} } }
		public long idLiee { get { return private_idLiee; } set { if (value != private_idLiee){private_idLiee = value;AjouteHistoriqueModification("private_idLiee");} } }
		public int iPhase { get { return private_iPhase; } set { if (value != private_iPhase){private_iPhase = value;AjouteHistoriqueModification("private_iPhase");} } }
		public bool bAnticipee { get { return private_bAnticipee; } set { if (value != private_bAnticipee){private_bAnticipee = value;AjouteHistoriqueModification("private_bAnticipee");} } }
		/// <summary>
		/// Follows the same 2-character rule as sNature, sType, sChamp and sEvtDeclencheur.
		/// </summary>
		public string sDepot { get { return private_sDepot; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sDepot){if (value.Length>2)value = value.Substring(0, 2);private_sDepot = value;AjouteHistoriqueModification("private_sDepot");} } }
		/// <summary>
		/// Déclarations de caisse (DC_ID) dont le calcul regroupe les cotisations d'établissement (S21.G00.82) :
		/// posées par le calcul, hors table.
		/// </summary>
		public System.Collections.Generic.List<long> lValeRencheRetraiAvionEnt { get; } = new System.Collections.Generic.List<long>();
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrDsn

	#region classe BRIDATOTableDsn
	/// <summary>
	/// Table DSN de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableDsn : BRIDATOTable<BRIDATOEnrDsn>
	{
		/// <summary>
		/// Returns the record type that BRIDATOEnrDsn.getTypeBRIDATOTable points back from.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrDsn);

		/// <summary>
		/// Hands the connection to BRIDATOTable&lt;BRIDATOEnrDsn&gt;; no state of its own is added.
		/// </summary>
		public BRIDATOTableDsn(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableDsn
}
