/*
 * Maps one row of the DECLARATION_MODIF_SALARIE table. The row links to a declaration through
 * DSN_ID and to an employee through SAL_ID, and holds a change date, a NIR, a family name, a first
 * name and a birth date. Setters skip unchanged values, turn null into an empty string, cut
 * strings to the length given in the column attribute, and report each change through
 * AjouteHistoriqueModification, keyed by field name. The table class pairs with the record through
 * the getType overrides and only passes its connection on.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrDeclaration_modif_salarie
	/// <summary>enregistrement de la table DECLARATION_MODIF_SALARIE de la base DSN du dossier : Changement d'identité d'un individu déclaré (S21.G00.31).</summary>
	[BRIDATOAttributTableBdd("DECLARATION_MODIF_SALARIE", false, false)]
	public class BRIDATOEnrDeclaration_modif_salarie : BRIDATOEnr
	{
		#region propriétés
		/// <summary>
		/// Only this column has true as the second attribute argument. String columns carry their
		/// maximum length as the last argument, and numeric columns carry 0.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DMS_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("DSN_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDsn = 0;
		[BRIDATOAttributRubriqueBdd("SAL_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idSal = 0;
		/// <summary>
		/// Both date columns are strings of at most 8 characters; nothing in this class parses or
		/// checks them.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DMS_D_DATE_MODIF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateModif = "";
		[BRIDATOAttributRubriqueBdd("DMS_NIR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 13)]
		private string private_sNir = "";
		[BRIDATOAttributRubriqueBdd("DMS_NOM_FAM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 80)]
		private string private_sNomFam = "";
		[BRIDATOAttributRubriqueBdd("DMS_PRENOM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 80)]
		private string private_sPrenom = "";
		[BRIDATOAttributRubriqueBdd("DMS_D_NAISSANCE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dNaissance = "";
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableDeclaration_modif_salarie);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDsn { get { return private_idDsn; } set { if (value != private_idDsn){private_idDsn = value;AjouteHistoriqueModification("private_idDsn");} } }
		/// <summary>
		/// Setting SAL_ID to its current value leaves the modification history untouched.
		/// </summary>
		public long idSal { get { return private_idSal; } set { if (value != private_idSal){private_idSal = value;AjouteHistoriqueModification("private_idSal");} } }
		public string dDateModif { get { return private_dDateModif; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateModif){if (value.Length>8)value = value.Substring(0, 8);private_dDateModif = value;AjouteHistoriqueModification("private_dDateModif");} } }
		/// <summary>
		/// The NIR is cut to 13 characters, so a 15-character value silently loses its last two
		/// characters.
		/// </summary>
		public string sNir { get { return private_sNir; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNir){if (value.Length>13)value = value.Substring(0, 13);private_sNir = value;AjouteHistoriqueModification("private_sNir");} } }
		/// <summary>
		/// Names are cut to 80 characters. Because null and empty both become the same stored empty
		/// string, clearing a name that is already empty records no change.
		/// </summary>
		public string sNomFam { get { return private_sNomFam; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNomFam){if (value.Length>80)value = value.Substring(0, 80);private_sNomFam = value;AjouteHistoriqueModification("private_sNomFam");} } }
		public string sPrenom { get { return private_sPrenom; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sPrenom){if (value.Length>80)value = value.Substring(0, 80);private_sPrenom = value;AjouteHistoriqueModification("private_sPrenom");} } }
		public string dNaissance { get { return private_dNaissance; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dNaissance){if (value.Length>8)value = value.Substring(0, 8);private_dNaissance = value;AjouteHistoriqueModification("private_dNaissance");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrDeclaration_modif_salarie

	#region classe BRIDATOTableDeclaration_modif_salarie
	/// <summary>
	/// Table DECLARATION_MODIF_SALARIE de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableDeclaration_modif_salarie : BRIDATOTable<BRIDATOEnrDeclaration_modif_salarie>
	{
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrDeclaration_modif_salarie);

		/// <summary>
		/// Passes the connection to the generic base unchanged.
		/// </summary>
		public BRIDATOTableDeclaration_modif_salarie(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableDeclaration_modif_salarie
}
