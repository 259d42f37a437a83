/*
 * Maps a row of LIEU_TRAVAIL to a record and pairs it with its table class. The text columns are
 * stored through setters that turn null into "", cut to the attribute size and log the field's
 * name through AjouteHistoriqueModification when the value changes. A second set of properties
 * gives the same columns other names. Each of these alias properties only forwards to a main
 * property, so both names read and write one field, and changes made under either name are logged
 * under the private field's name.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrLieu_travail
	/// <summary>enregistrement de la table LIEU_TRAVAIL de la base DSN du dossier : Lieu de travail ou établissement utilisateur (S21.G00.85).</summary>
	[BRIDATOAttributTableBdd("LIEU_TRAVAIL", false, false)]
	public class BRIDATOEnrLieu_travail : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("LT_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		/// <summary>
		/// The SIRET column is 14 characters wide, and its setter cuts to 14.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("LT_SIRET", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 14)]
		private string private_sSiret = "";
		[BRIDATOAttributRubriqueBdd("LT_APET", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 5)]
		private string private_sApet = "";
		[BRIDATOAttributRubriqueBdd("LT_NUM_LIB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 50)]
		private string private_sNumLib = "";
		[BRIDATOAttributRubriqueBdd("LT_CODE_POSTAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 5)]
		private string private_sCodePostal = "";
		[BRIDATOAttributRubriqueBdd("LT_VILLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 50)]
		private string private_sVille = "";
		[BRIDATOAttributRubriqueBdd("LT_PAYS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sPays = "";
		[BRIDATOAttributRubriqueBdd("LT_CODE_DISTRI_ETRANGER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 50)]
		private string private_sCodeDistriEtranger = "";
		[BRIDATOAttributRubriqueBdd("LT_CPLT_ADRESSE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 50)]
		private string private_sCpltAdresse = "";
		[BRIDATOAttributRubriqueBdd("LT_SERVICE_DISTRI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 50)]
		private string private_sServiceDistri = "";
		/// <summary>
		/// The INSEE code is cut to 5 characters and the legal nature to 2, matching their
		/// attribute sizes.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("LT_CODE_INSEE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 5)]
		private string private_sCodeInsee = "";
		[BRIDATOAttributRubriqueBdd("LT_NATURE_JURIDIQUE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sNatureJuridique = "";
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableLieu_travail);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		/// <summary>
		/// A 15-character value keeps its first 14 characters. Setting null over a stored value
		/// stores "" and logs the change.
		/// </summary>
		public string sSiret { get { return private_sSiret; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sSiret){if (value.Length>14)value = value.Substring(0, 14);private_sSiret = value;AjouteHistoriqueModification("private_sSiret");} } }
		public string sApet { get { return private_sApet; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sApet){if (value.Length>5)value = value.Substring(0, 5);private_sApet = value;AjouteHistoriqueModification("private_sApet");} } }
		public string sNumLib { get { return private_sNumLib; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNumLib){if (value.Length>50)value = value.Substring(0, 50);private_sNumLib = value;AjouteHistoriqueModification("private_sNumLib");} } }
		public string sCodePostal { get { return private_sCodePostal; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCodePostal){if (value.Length>5)value = value.Substring(0, 5);private_sCodePostal = value;AjouteHistoriqueModification("private_sCodePostal");} } }
		public string sVille { get { return private_sVille; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sVille){if (value.Length>50)value = value.Substring(0, 50);private_sVille = value;AjouteHistoriqueModification("private_sVille");} } }
		/// <summary>
		/// The country is cut to 2 characters.
		/// </summary>
		public string sPays { get { return private_sPays; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sPays){if (value.Length>2)value = value.Substring(0, 2);private_sPays = value;AjouteHistoriqueModification("private_sPays");} } }
		public string sCodeDistriEtranger { get { return private_sCodeDistriEtranger; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCodeDistriEtranger){if (value.Length>50)value = value.Substring(0, 50);private_sCodeDistriEtranger = value;AjouteHistoriqueModification("private_sCodeDistriEtranger");} } }
		public string sCpltAdresse { get { return private_sCpltAdresse; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCpltAdresse){if (value.Length>50)value = value.Substring(0, 50);private_sCpltAdresse = value;AjouteHistoriqueModification("private_sCpltAdresse");} } }
		public string sServiceDistri { get { return private_sServiceDistri; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sServiceDistri){if (value.Length>50)value = value.Substring(0, 50);private_sServiceDistri = value;AjouteHistoriqueModification("private_sServiceDistri");} } }
		public string sCodeInsee { get { return private_sCodeInsee; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCodeInsee){if (value.Length>5)value = value.Substring(0, 5);private_sCodeInsee = value;AjouteHistoriqueModification("private_sCodeInsee");} } }
		/// <summary>
		/// The 2-character limit here also applies when the value is set through sNature.
		/// </summary>
		public string sNatureJuridique { get { return private_sNatureJuridique; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNatureJuridique){if (value.Length>2)value = value.Substring(0, 2);private_sNatureJuridique = value;AjouteHistoriqueModification("private_sNatureJuridique");} } }
		// Noms employés par le calcul de la DSN (partie 003) pour les mêmes colonnes
		public string sCode { get => sSiret; set => sSiret = value; }
		/// <summary>
		/// Setting sApe to "12345X" runs sApet's setter, which stores "12345" and logs
		/// "private_sApet". No separate field or history key exists for the alias.
		/// </summary>
		public string sApe { get => sApet; set => sApet = value; }
		/// <summary>
		/// The alias names do not follow the column names: sLibVoie is LT_NUM_LIB and sLocalite is
		/// LT_VILLE.
		/// </summary>
		public string sLibVoie { get => sNumLib; set => sNumLib = value; }
		public string sLocalite { get => sVille; set => sVille = value; }
		/// <summary>
		/// sCodeDistrib reads and writes LT_CODE_DISTRI_ETRANGER through sCodeDistriEtranger.
		/// </summary>
		public string sCodeDistrib { get => sCodeDistriEtranger; set => sCodeDistriEtranger = value; }
		public string sCpltLoc { get => sCpltAdresse; set => sCpltAdresse = value; }
		public string sServiceDistrib { get => sServiceDistri; set => sServiceDistri = value; }
		public string sNature { get => sNatureJuridique; set => sNatureJuridique = value; }
		/// <summary>
		/// sInsee shares the 5-character limit of sCodeInsee.
		/// </summary>
		public string sInsee { get => sCodeInsee; set => sCodeInsee = value; }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrLieu_travail

	#region classe BRIDATOTableLieu_travail
	/// <summary>
	/// Table LIEU_TRAVAIL de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableLieu_travail : BRIDATOTable<BRIDATOEnrLieu_travail>
	{
		/// <summary>
		/// Must name the record type whose getTypeBRIDATOTable returns this table.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrLieu_travail);

		/// <summary>
		/// The connection is passed to the base unchanged.
		/// </summary>
		public BRIDATOTableLieu_travail(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableLieu_travail
}
