/*
 * Maps one row of the DECLARATION_CONTRAT_CAISSE table to an in-memory record and pairs that
 * record type with its table type. Each column is a private field whose attribute names the
 * column. A public property guards each field: it turns null into an empty string, cuts strings to
 * the length given in the attribute, and reports each real change through
 * AjouteHistoriqueModification. The two getType overrides point the record class and the table
 * class at each other, and the table only passes its connection on to the generic base.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrDeclaration_contrat_caisse
	/// <summary>enregistrement de la table DECLARATION_CONTRAT_CAISSE de la base DSN du dossier : Contrat d'organisme complémentaire déclaré (S21.G00.15).</summary>
	[BRIDATOAttributTableBdd("DECLARATION_CONTRAT_CAISSE", false, false)]
	public class BRIDATOEnrDeclaration_contrat_caisse : BRIDATOEnr
	{
		#region propriétés
		/// <summary>
		/// Only this column has true as the second attribute argument; every other field of the
		/// class has false there. The last argument is 0 for numeric columns and, for string
		/// columns, equals the length that the matching setter truncates to.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DCC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		/// <summary>
		/// DC_ID and CC_ID hold plain long values that stay 0 until set; nothing in this class
		/// checks that the rows they refer to exist.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDc = 0;
		[BRIDATOAttributRubriqueBdd("CC_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idCc = 0;
		[BRIDATOAttributRubriqueBdd("DCC_REFERENCE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 30)]
		private string private_sReference = "";
		[BRIDATOAttributRubriqueBdd("DCC_OLDLIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 100)]
		private string private_sOldlibelle = "";
		[BRIDATOAttributRubriqueBdd("DCC_ENTITE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sEntite = "";
		[BRIDATOAttributRubriqueBdd("DCC_TYPE_POP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sTypePop = "";
		[BRIDATOAttributRubriqueBdd("DCC_PERIODICITE_PAIEMENT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sPeriodicitePaiement = "";
		[BRIDATOAttributRubriqueBdd("DCC_ID_TECH", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 10)]
		private string private_sIdTech = "";
		[BRIDATOAttributRubriqueBdd("DCC_PERSONNEL_COUVERT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sPersonnelCouvert = "";
		#endregion proprietes

		#region BRIDATOEnr
		/// <summary>
		/// Lets code that holds only a record find the table class that stores it; the table's
		/// getTypeEnregistrement returns this record type in turn.
		/// </summary>
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableDeclaration_contrat_caisse);
		#endregion BRIDATOEnr

		#region proprietes d accés
		/// <summary>
		/// Numeric setters skip both the assignment and the history call when the value is
		/// unchanged, so setting the same id twice records one modification. The history key is the
		/// backing field's name written as a string literal, and renaming the field does not update
		/// it.
		/// </summary>
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDc { get { return private_idDc; } set { if (value != private_idDc){private_idDc = value;AjouteHistoriqueModification("private_idDc");} } }
		public long idCc { get { return private_idCc; } set { if (value != private_idCc){private_idCc = value;AjouteHistoriqueModification("private_idCc");} } }
		/// <summary>
		/// String setters map null to an empty string before reading Length, compare the result
		/// with the stored value, and only then truncate. For example, a 35-character reference is
		/// stored as its first 30 characters.
		/// </summary>
		public string sReference { get { return private_sReference; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sReference){if (value.Length>30)value = value.Substring(0, 30);private_sReference = value;AjouteHistoriqueModification("private_sReference");} } }
		public string sOldlibelle { get { return private_sOldlibelle; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sOldlibelle){if (value.Length>100)value = value.Substring(0, 100);private_sOldlibelle = value;AjouteHistoriqueModification("private_sOldlibelle");} } }
		public string sEntite { get { return private_sEntite; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sEntite){if (value.Length>20)value = value.Substring(0, 20);private_sEntite = value;AjouteHistoriqueModification("private_sEntite");} } }
		/// <summary>
		/// The population type, payment periodicity and covered-personnel columns allow 2
		/// characters, so "ABC" is stored as "AB".
		/// </summary>
		public string sTypePop { get { return private_sTypePop; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sTypePop){if (value.Length>2)value = value.Substring(0, 2);private_sTypePop = value;AjouteHistoriqueModification("private_sTypePop");} } }
		public string sPeriodicitePaiement { get { return private_sPeriodicitePaiement; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sPeriodicitePaiement){if (value.Length>2)value = value.Substring(0, 2);private_sPeriodicitePaiement = value;AjouteHistoriqueModification("private_sPeriodicitePaiement");} } }
		public string sIdTech { get { return private_sIdTech; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sIdTech){if (value.Length>10)value = value.Substring(0, 10);private_sIdTech = value;AjouteHistoriqueModification("private_sIdTech");} } }
		public string sPersonnelCouvert { get { return private_sPersonnelCouvert; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sPersonnelCouvert){if (value.Length>2)value = value.Substring(0, 2);private_sPersonnelCouvert = value;AjouteHistoriqueModification("private_sPersonnelCouvert");} } }
		/// <summary>Nom employé par le calcul de la DSN (partie 003) pour CC_ID.</summary>
		public long idCcs { get => idCc; set => idCc = value; }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrDeclaration_contrat_caisse

	#region classe BRIDATOTableDeclaration_contrat_caisse
	/// <summary>
	/// Table DECLARATION_CONTRAT_CAISSE de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableDeclaration_contrat_caisse : BRIDATOTable<BRIDATOEnrDeclaration_contrat_caisse>
	{
		/// <summary>
		/// Returns the record type this table builds, mirroring getTypeBRIDATOTable on the record.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrDeclaration_contrat_caisse);

		/// <summary>
		/// Passes the connection to the generic base unchanged; this part of the partial class adds
		/// no state.
		/// </summary>
		public BRIDATOTableDeclaration_contrat_caisse(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableDeclaration_contrat_caisse
}
