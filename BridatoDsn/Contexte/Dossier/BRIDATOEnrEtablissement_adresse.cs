/*
 * Maps one row of the ETABLISSEMENT_ADRESSE table to a record object and pairs it with the table
 * class that loads such records over a database connection. Each column is a private field whose
 * attribute gives the column name and size, and the field is reached only through its public
 * property. The text setters turn null into an empty string, cut the text to the size in the
 * attribute and, when the value differs from the stored one, call AjouteHistoriqueModification
 * with the field's name. The numeric setters do the same without the text handling.
 * getTypeBRIDATOTable and getTypeEnregistrement point the record and table types at each other.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrEtablissement_adresse
	/// <summary>enregistrement de la table ETABLISSEMENT_ADRESSE de la base DSN du dossier : Adresse de l'établissement à une date.</summary>
	[BRIDATOAttributTableBdd("ETABLISSEMENT_ADRESSE", false, false)]
	public class BRIDATOEnrEtablissement_adresse : BRIDATOEnr
	{
		#region propriétés
		/// <summary>
		/// In this class only EA_ID has true as the second attribute argument. The last argument is
		/// the size that the matching setter cuts text to; it is 0 on the long columns, whose
		/// setters do no cutting.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EA_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("ETA_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idEta = 0;
		/// <summary>
		/// The start date is text of at most 8 characters, the same 8 as in dDateDeb's setter.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EA_D_DATE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateDeb = "";
		[BRIDATOAttributRubriqueBdd("EA_LIB_VOIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 50)]
		private string private_sLibVoie = "";
		[BRIDATOAttributRubriqueBdd("EA_CODE_POSTAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 5)]
		private string private_sCodePostal = "";
		[BRIDATOAttributRubriqueBdd("EA_LOCALITE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 50)]
		private string private_sLocalite = "";
		[BRIDATOAttributRubriqueBdd("EA_CPLT_LOC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 50)]
		private string private_sCpltLoc = "";
		[BRIDATOAttributRubriqueBdd("EA_SERVICE_DISTRIB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 50)]
		private string private_sServiceDistrib = "";
		[BRIDATOAttributRubriqueBdd("EA_PAYS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sPays = "";
		[BRIDATOAttributRubriqueBdd("EA_CODE_DISTRIB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 50)]
		private string private_sCodeDistrib = "";
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableEtablissement_adresse);
		#endregion BRIDATOEnr

		#region proprietes d accés
		/// <summary>
		/// The history entry is keyed by the private field's name written as a literal string, so
		/// renaming a field means changing this string too. Assigning the value already held
		/// records nothing.
		/// </summary>
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idEta { get { return private_idEta; } set { if (value != private_idEta){private_idEta = value;AjouteHistoriqueModification("private_idEta");} } }
		/// <summary>
		/// With "" stored, setting null gives "" and records nothing, and a 10-character text keeps
		/// its first 8 characters. The comparison uses the uncut value, so a longer text whose
		/// first 8 characters equal the stored date still calls AjouteHistoriqueModification.
		/// </summary>
		public string dDateDeb { get { return private_dDateDeb; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDeb){if (value.Length>8)value = value.Substring(0, 8);private_dDateDeb = value;AjouteHistoriqueModification("private_dDateDeb");} } }
		public string sLibVoie { get { return private_sLibVoie; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sLibVoie){if (value.Length>50)value = value.Substring(0, 50);private_sLibVoie = value;AjouteHistoriqueModification("private_sLibVoie");} } }
		/// <summary>
		/// The postal code is cut to 5 characters, so "750010" becomes "75001"; the characters
		/// themselves are not checked.
		/// </summary>
		public string sCodePostal { get { return private_sCodePostal; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCodePostal){if (value.Length>5)value = value.Substring(0, 5);private_sCodePostal = value;AjouteHistoriqueModification("private_sCodePostal");} } }
		public string sLocalite { get { return private_sLocalite; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sLocalite){if (value.Length>50)value = value.Substring(0, 50);private_sLocalite = value;AjouteHistoriqueModification("private_sLocalite");} } }
		public string sCpltLoc { get { return private_sCpltLoc; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCpltLoc){if (value.Length>50)value = value.Substring(0, 50);private_sCpltLoc = value;AjouteHistoriqueModification("private_sCpltLoc");} } }
		public string sServiceDistrib { get { return private_sServiceDistrib; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sServiceDistrib){if (value.Length>50)value = value.Substring(0, 50);private_sServiceDistrib = value;AjouteHistoriqueModification("private_sServiceDistrib");} } }
		public string sPays { get { return private_sPays; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sPays){if (value.Length>2)value = value.Substring(0, 2);private_sPays = value;AjouteHistoriqueModification("private_sPays");} } }
		public string sCodeDistrib { get { return private_sCodeDistrib; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCodeDistrib){if (value.Length>50)value = value.Substring(0, 50);private_sCodeDistrib = value;AjouteHistoriqueModification("private_sCodeDistrib");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrEtablissement_adresse

	#region classe BRIDATOTableEtablissement_adresse
	/// <summary>
	/// Table ETABLISSEMENT_ADRESSE de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableEtablissement_adresse : BRIDATOTable<BRIDATOEnrEtablissement_adresse>
	{
		/// <summary>
		/// Tells the generic base which record class to build; it must stay the counterpart of
		/// getTypeBRIDATOTable above.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrEtablissement_adresse);

		/// <summary>
		/// The connection goes to the base class unchanged, and the table adds no state of its own.
		/// </summary>
		public BRIDATOTableEtablissement_adresse(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableEtablissement_adresse
}
