/*
 * Holds one DECLARATION_CAISSE row as a record and declares its table class. The row joins DSN_ID
 * and CAI_ID with two 20-character strings, a 100-character label and a 2-character type. Setters
 * skip equal values, turn null strings into "", cut them to the column length and report the
 * change to AjouteHistoriqueModification. The table class only pairs itself with the record type
 * and forwards its connection.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrDeclaration_caisse
	/// <summary>enregistrement de la table DECLARATION_CAISSE de la base DSN du dossier : Organisme déclaré pour une déclaration.</summary>
	[BRIDATOAttributTableBdd("DECLARATION_CAISSE", false, false)]
	public class BRIDATOEnrDeclaration_caisse : BRIDATOEnr
	{
		#region propriétés
		/// <summary>
		/// DCA_ID is the one column here whose second attribute argument is true.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DCA_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("DSN_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDsn = 0;
		[BRIDATOAttributRubriqueBdd("CAI_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idCai = 0;
		/// <summary>
		/// DCA_OPS_ID and DCA_DELEGATAIRE share a 20-character limit, which their setters repeat.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DCA_OPS_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sOpsId = "";
		[BRIDATOAttributRubriqueBdd("DCA_DELEGATAIRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sDelegataire = "";
		/// <summary>
		/// This is the longest column in the record; the setter keeps the first 100 characters of a
		/// longer label.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DCA_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 100)]
		private string private_sLibelle = "";
		[BRIDATOAttributRubriqueBdd("DCA_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sType = "";
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableDeclaration_caisse);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDsn { get { return private_idDsn; } set { if (value != private_idDsn){private_idDsn = value;AjouteHistoriqueModification("private_idDsn");} } }
		public long idCai { get { return private_idCai; } set { if (value != private_idCai){private_idCai = value;AjouteHistoriqueModification("private_idCai");} } }
		/// <summary>
		/// sOpsId is text despite its name, so it takes the string path: null becomes "" and the
		/// value is cut at 20. idCai, by contrast, takes any long.
		/// </summary>
		public string sOpsId { get { return private_sOpsId; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sOpsId){if (value.Length>20)value = value.Substring(0, 20);private_sOpsId = value;AjouteHistoriqueModification("private_sOpsId");} } }
		public string sDelegataire { get { return private_sDelegataire; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sDelegataire){if (value.Length>20)value = value.Substring(0, 20);private_sDelegataire = value;AjouteHistoriqueModification("private_sDelegataire");} } }
		/// <summary>
		/// A 120-character label is stored as its first 100 characters. Because the change test
		/// runs first, re-assigning the same long label logs a change again even though the stored
		/// text stays the same.
		/// </summary>
		public string sLibelle { get { return private_sLibelle; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sLibelle){if (value.Length>100)value = value.Substring(0, 100);private_sLibelle = value;AjouteHistoriqueModification("private_sLibelle");} } }
		public string sType { get { return private_sType; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sType){if (value.Length>2)value = value.Substring(0, 2);private_sType = value;AjouteHistoriqueModification("private_sType");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrDeclaration_caisse

	#region classe BRIDATOTableDeclaration_caisse
	/// <summary>
	/// Table DECLARATION_CAISSE de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableDeclaration_caisse : BRIDATOTable<BRIDATOEnrDeclaration_caisse>
	{
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrDeclaration_caisse);

		public BRIDATOTableDeclaration_caisse(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableDeclaration_caisse
}
