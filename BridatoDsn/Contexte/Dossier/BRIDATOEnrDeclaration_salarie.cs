/*
 * Maps one row of the DECLARATION_SALARIE table: one declared individual, linked to a declaration
 * through DSN_ID and to an employee through SAL_ID. The row holds identity, birth, postal address,
 * contact and situation columns, plus a child count. Each column is a private field tagged with
 * its column name and length, and the public property in front of it records each change through
 * AjouteHistoriqueModification, using the field name. String properties map null to empty, skip
 * unchanged values and truncate to the attribute length; numeric properties only skip unchanged
 * values. The table class and the record name each other through the getType overrides.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrDeclaration_salarie
	/// <summary>enregistrement de la table DECLARATION_SALARIE de la base DSN du dossier : Individu déclaré (S21.G00.30).</summary>
	[BRIDATOAttributTableBdd("DECLARATION_SALARIE", false, false)]
	public class BRIDATOEnrDeclaration_salarie : BRIDATOEnr
	{
		#region propriétés
		/// <summary>
		/// Only the DS_ID column has true as the second attribute argument; every other column in
		/// this class has false.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DS_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		/// <summary>
		/// DSN_ID and SAL_ID stay 0 until set, and no setter here checks that the rows they refer
		/// to exist.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DSN_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDsn = 0;
		[BRIDATOAttributRubriqueBdd("SAL_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idSal = 0;
		/// <summary>
		/// The string columns start here. The last attribute argument is the maximum length the
		/// matching setter enforces, which is 13 for the NIR.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DS_NIR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 13)]
		private string private_sNir = "";
		[BRIDATOAttributRubriqueBdd("DS_NOM_FAM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 80)]
		private string private_sNomFam = "";
		/// <summary>
		/// The usage name is a separate 80-character column from the family name; setting one never
		/// changes the other.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DS_NOM_USAGE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 80)]
		private string private_sNomUsage = "";
		[BRIDATOAttributRubriqueBdd("DS_PRENOM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 80)]
		private string private_sPrenom = "";
		/// <summary>
		/// Many code columns allow only 2 characters, and their setters keep just the first two, so
		/// "ABC" is stored as "AB".
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DS_CIVILITE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sCivilite = "";
		[BRIDATOAttributRubriqueBdd("DS_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sCode = "";
		/// <summary>
		/// The birth date is an 8-character string; its setter truncates the value but does not
		/// parse it.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DS_D_NAISSANCE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dNaissance = "";
		/// <summary>
		/// The birth place and the birth label are each limited to 30 characters.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DS_NAISSANCE_LIEU", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 30)]
		private string private_sNaissanceLieu = "";
		[BRIDATOAttributRubriqueBdd("DS_NAISSANCE_DEP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sNaissanceDep = "";
		[BRIDATOAttributRubriqueBdd("DS_NAISSANCE_PAYS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sNaissancePays = "";
		[BRIDATOAttributRubriqueBdd("DS_LIB_NAISSANCE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 30)]
		private string private_sLibNaissance = "";
		[BRIDATOAttributRubriqueBdd("DS_LIB_VOIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 50)]
		private string private_sLibVoie = "";
		/// <summary>
		/// The postal code holds at most 5 characters; a longer value keeps its first five.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DS_CODE_POSTAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 5)]
		private string private_sCodePostal = "";
		[BRIDATOAttributRubriqueBdd("DS_LOCALITE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 50)]
		private string private_sLocalite = "";
		[BRIDATOAttributRubriqueBdd("DS_PAYS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sPays = "";
		/// <summary>
		/// The sCodeDistrib, sCpltLoc and sServiceDistrib columns each allow 50 characters.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DS_CODE_DISTRIB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 50)]
		private string private_sCodeDistrib = "";
		[BRIDATOAttributRubriqueBdd("DS_CPLT_LOC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 50)]
		private string private_sCpltLoc = "";
		[BRIDATOAttributRubriqueBdd("DS_SERVICE_DISTRIB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 50)]
		private string private_sServiceDistrib = "";
		[BRIDATOAttributRubriqueBdd("DS_CODE_UE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sCodeUe = "";
		/// <summary>
		/// The mail column is limited to 100 characters and is stored without any format check.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DS_MAIL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 100)]
		private string private_sMail = "";
		[BRIDATOAttributRubriqueBdd("DS_NTT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 40)]
		private string private_sNtt = "";
		/// <summary>
		/// The remaining code columns, up to and including DS_NIV_DIPLOME, each allow 2 characters.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DS_STATUT_ETR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sStatutEtr = "";
		[BRIDATOAttributRubriqueBdd("DS_EMBAUCHE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sEmbauche = "";
		[BRIDATOAttributRubriqueBdd("DS_NIVEAU_FORMATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sNiveauFormation = "";
		[BRIDATOAttributRubriqueBdd("DS_NIV_DIPLOME", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sNivDiplome = "";
		/// <summary>
		/// This is the only int column of the record; like the long columns, its last attribute
		/// argument is 0.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DS_I_NB_ENFANTS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iNbEnfants = 0;
		#endregion proprietes

		#region BRIDATOEnr
		/// <summary>
		/// Points from the record to its table type; the table's getTypeEnregistrement points back.
		/// </summary>
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableDeclaration_salarie);
		#endregion BRIDATOEnr

		#region proprietes d accés
		/// <summary>
		/// Numeric setters compare first, so assigning the current id again records nothing, and an
		/// actual change records exactly one history entry per assignment.
		/// </summary>
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDsn { get { return private_idDsn; } set { if (value != private_idDsn){private_idDsn = value;AjouteHistoriqueModification("private_idDsn");} } }
		public long idSal { get { return private_idSal; } set { if (value != private_idSal){private_idSal = value;AjouteHistoriqueModification("private_idSal");} } }
		/// <summary>
		/// Null is turned into an empty string before Length is read, so assigning null never
		/// throws here. A 15-character NIR then keeps its first 13 characters.
		/// </summary>
		public string sNir { get { return private_sNir; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNir){if (value.Length>13)value = value.Substring(0, 13);private_sNir = value;AjouteHistoriqueModification("private_sNir");} } }
		/// <summary>
		/// The comparison runs on the untruncated value, before the cut to 80 characters.
		/// </summary>
		public string sNomFam { get { return private_sNomFam; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNomFam){if (value.Length>80)value = value.Substring(0, 80);private_sNomFam = value;AjouteHistoriqueModification("private_sNomFam");} } }
		/// <summary>
		/// Follows the same pattern as sNomFam: null becomes empty, and the first 80 characters are
		/// kept.
		/// </summary>
		public string sNomUsage { get { return private_sNomUsage; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNomUsage){if (value.Length>80)value = value.Substring(0, 80);private_sNomUsage = value;AjouteHistoriqueModification("private_sNomUsage");} } }
		public string sPrenom { get { return private_sPrenom; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sPrenom){if (value.Length>80)value = value.Substring(0, 80);private_sPrenom = value;AjouteHistoriqueModification("private_sPrenom");} } }
		/// <summary>
		/// For this 2-character code, null or empty stores an empty string, and anything longer
		/// keeps only its first two characters.
		/// </summary>
		public string sCivilite { get { return private_sCivilite; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCivilite){if (value.Length>2)value = value.Substring(0, 2);private_sCivilite = value;AjouteHistoriqueModification("private_sCivilite");} } }
		/// <summary>
		/// The code column is cut at 20 characters.
		/// </summary>
		public string sCode { get { return private_sCode; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCode){if (value.Length>20)value = value.Substring(0, 20);private_sCode = value;AjouteHistoriqueModification("private_sCode");} } }
		/// <summary>
		/// The value is stored as given, up to 8 characters; an empty date is stored as an empty
		/// string, not null.
		/// </summary>
		public string dNaissance { get { return private_dNaissance; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dNaissance){if (value.Length>8)value = value.Substring(0, 8);private_dNaissance = value;AjouteHistoriqueModification("private_dNaissance");} } }
		public string sNaissanceLieu { get { return private_sNaissanceLieu; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNaissanceLieu){if (value.Length>30)value = value.Substring(0, 30);private_sNaissanceLieu = value;AjouteHistoriqueModification("private_sNaissanceLieu");} } }
		/// <summary>
		/// Department, country and the other 2-character codes are truncated but not validated
		/// against any list.
		/// </summary>
		public string sNaissanceDep { get { return private_sNaissanceDep; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNaissanceDep){if (value.Length>2)value = value.Substring(0, 2);private_sNaissanceDep = value;AjouteHistoriqueModification("private_sNaissanceDep");} } }
		public string sNaissancePays { get { return private_sNaissancePays; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNaissancePays){if (value.Length>2)value = value.Substring(0, 2);private_sNaissancePays = value;AjouteHistoriqueModification("private_sNaissancePays");} } }
		public string sLibNaissance { get { return private_sLibNaissance; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sLibNaissance){if (value.Length>30)value = value.Substring(0, 30);private_sLibNaissance = value;AjouteHistoriqueModification("private_sLibNaissance");} } }
		/// <summary>
		/// Each address line is cut at 50 characters on its own; nothing joins or splits text
		/// across the lines.
		/// </summary>
		public string sLibVoie { get { return private_sLibVoie; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sLibVoie){if (value.Length>50)value = value.Substring(0, 50);private_sLibVoie = value;AjouteHistoriqueModification("private_sLibVoie");} } }
		/// <summary>
		/// A 6-character postal value keeps its first 5 characters.
		/// </summary>
		public string sCodePostal { get { return private_sCodePostal; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCodePostal){if (value.Length>5)value = value.Substring(0, 5);private_sCodePostal = value;AjouteHistoriqueModification("private_sCodePostal");} } }
		public string sLocalite { get { return private_sLocalite; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sLocalite){if (value.Length>50)value = value.Substring(0, 50);private_sLocalite = value;AjouteHistoriqueModification("private_sLocalite");} } }
		/// <summary>
		/// The country code keeps its first two characters, so a three-letter input is cut rather
		/// than rejected.
		/// </summary>
		public string sPays { get { return private_sPays; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sPays){if (value.Length>2)value = value.Substring(0, 2);private_sPays = value;AjouteHistoriqueModification("private_sPays");} } }
		public string sCodeDistrib { get { return private_sCodeDistrib; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCodeDistrib){if (value.Length>50)value = value.Substring(0, 50);private_sCodeDistrib = value;AjouteHistoriqueModification("private_sCodeDistrib");} } }
		public string sCpltLoc { get { return private_sCpltLoc; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCpltLoc){if (value.Length>50)value = value.Substring(0, 50);private_sCpltLoc = value;AjouteHistoriqueModification("private_sCpltLoc");} } }
		public string sServiceDistrib { get { return private_sServiceDistrib; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sServiceDistrib){if (value.Length>50)value = value.Substring(0, 50);private_sServiceDistrib = value;AjouteHistoriqueModification("private_sServiceDistrib");} } }
		public string sCodeUe { get { return private_sCodeUe; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCodeUe){if (value.Length>2)value = value.Substring(0, 2);private_sCodeUe = value;AjouteHistoriqueModification("private_sCodeUe");} } }
		/// <summary>
		/// A 120-character mail value keeps its first 100 characters.
		/// </summary>
		public string sMail { get { return private_sMail; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sMail){if (value.Length>100)value = value.Substring(0, 100);private_sMail = value;AjouteHistoriqueModification("private_sMail");} } }
		/// <summary>
		/// sNtt values are cut at 40 characters.
		/// </summary>
		public string sNtt { get { return private_sNtt; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNtt){if (value.Length>40)value = value.Substring(0, 40);private_sNtt = value;AjouteHistoriqueModification("private_sNtt");} } }
		/// <summary>
		/// Each of these 2-character setters reports its own field name, so one assignment per
		/// property gives one history entry per changed column.
		/// </summary>
		public string sStatutEtr { get { return private_sStatutEtr; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sStatutEtr){if (value.Length>2)value = value.Substring(0, 2);private_sStatutEtr = value;AjouteHistoriqueModification("private_sStatutEtr");} } }
		public string sEmbauche { get { return private_sEmbauche; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sEmbauche){if (value.Length>2)value = value.Substring(0, 2);private_sEmbauche = value;AjouteHistoriqueModification("private_sEmbauche");} } }
		public string sNiveauFormation { get { return private_sNiveauFormation; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNiveauFormation){if (value.Length>2)value = value.Substring(0, 2);private_sNiveauFormation = value;AjouteHistoriqueModification("private_sNiveauFormation");} } }
		public string sNivDiplome { get { return private_sNivDiplome; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNivDiplome){if (value.Length>2)value = value.Substring(0, 2);private_sNivDiplome = value;AjouteHistoriqueModification("private_sNivDiplome");} } }
		/// <summary>
		/// There is no range check: negative or very large counts are stored as given, and only a
		/// different value records a history entry.
		/// </summary>
		public int iNbEnfants { get { return private_iNbEnfants; } set { if (value != private_iNbEnfants){private_iNbEnfants = value;AjouteHistoriqueModification("private_iNbEnfants");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrDeclaration_salarie

	#region classe BRIDATOTableDeclaration_salarie
	/// <summary>
	/// Table DECLARATION_SALARIE de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableDeclaration_salarie : BRIDATOTable<BRIDATOEnrDeclaration_salarie>
	{
		/// <summary>
		/// Returns the record type this table builds, mirroring getTypeBRIDATOTable on the record.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrDeclaration_salarie);

		/// <summary>
		/// Passes the connection to the generic base unchanged; this part of the partial class adds
		/// no field.
		/// </summary>
		public BRIDATOTableDeclaration_salarie(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableDeclaration_salarie
}
