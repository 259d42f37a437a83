/*
 * Maps one row of AFFILIATION_PREV to an object. Each private field is bound to its column by an
 * attribute, and each public property setter stores a changed value and reports the field's name
 * through AjouteHistoriqueModification. Text setters turn null into "" and cut the value to the
 * width given as the attribute's last argument: 30 for sOption and sPopulation, 8 for the two date
 * strings and 10 for sIdTech. BRIDATOTableAffiliation_prev names this record type and exposes the
 * rows it holds as Entites. Its EntiteToEnr returns its argument unchanged.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrAffiliation_prev
	/// <summary>enregistrement de la table AFFILIATION_PREV de la base DSN du dossier : Affiliation d'un individu à un contrat d'organisme complémentaire (S21.G00.70).</summary>
	[BRIDATOAttributTableBdd("AFFILIATION_PREV", false, false)]
	public class BRIDATOEnrAffiliation_prev : BRIDATOEnr
	{
		#region propriétés
		/// <summary>
		/// AP_ID is the only column here with true as the second attribute argument.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("AP_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("DC_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDc = 0;
		[BRIDATOAttributRubriqueBdd("DCC_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDcc = 0;
		[BRIDATOAttributRubriqueBdd("AP_OPTION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 30)]
		private string private_sOption = "";
		[BRIDATOAttributRubriqueBdd("AP_POPULATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 30)]
		private string private_sPopulation = "";
		/// <summary>
		/// Dates are kept as text of at most 8 characters, not as DateTime, so nothing parses or
		/// checks them on assignment; the default is "".
		/// </summary>
		[BRIDATOAttributRubriqueBdd("AP_D_DATE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateDeb = "";
		[BRIDATOAttributRubriqueBdd("AP_D_DATE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateFin = "";
		/// <summary>
		/// The counts are plain ints with no range check, so a negative value is stored as given.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("AP_I_NB_ENFANT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iNbEnfant = 0;
		[BRIDATOAttributRubriqueBdd("AP_I_NB_AD_ADULTE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iNbAdAdulte = 0;
		[BRIDATOAttributRubriqueBdd("AP_I_NB_AD_ENFANT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iNbAdEnfant = 0;
		[BRIDATOAttributRubriqueBdd("AP_I_NB_AD_AUTRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iNbAdAutre = 0;
		/// <summary>
		/// Each count is set on its own; no setter here updates another field.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("AP_I_NB_AD", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iNbAd = 0;
		[BRIDATOAttributRubriqueBdd("AP_ID_TECH", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 10)]
		private string private_sIdTech = "";
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableAffiliation_prev);
		#endregion BRIDATOEnr

		#region proprietes d accés
		/// <summary>
		/// Assigning the value already held records nothing. Only a real change reaches
		/// AjouteHistoriqueModification, with the private field name written in the literal.
		/// </summary>
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDc { get { return private_idDc; } set { if (value != private_idDc){private_idDc = value;AjouteHistoriqueModification("private_idDc");} } }
		public long idDcc { get { return private_idDcc; } set { if (value != private_idDcc){private_idDcc = value;AjouteHistoriqueModification("private_idDcc");} } }
		/// <summary>
		/// A 35-character option is cut to its first 30 characters before being stored; null
		/// becomes "".
		/// </summary>
		public string sOption { get { return private_sOption; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sOption){if (value.Length>30)value = value.Substring(0, 30);private_sOption = value;AjouteHistoriqueModification("private_sOption");} } }
		public string sPopulation { get { return private_sPopulation; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sPopulation){if (value.Length>30)value = value.Substring(0, 30);private_sPopulation = value;AjouteHistoriqueModification("private_sPopulation");} } }
		/// <summary>
		/// Example: "123456789" is stored as "12345678". No check is made on the characters
		/// themselves.
		/// </summary>
		public string dDateDeb { get { return private_dDateDeb; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDeb){if (value.Length>8)value = value.Substring(0, 8);private_dDateDeb = value;AjouteHistoriqueModification("private_dDateDeb");} } }
		public string dDateFin { get { return private_dDateFin; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFin){if (value.Length>8)value = value.Substring(0, 8);private_dDateFin = value;AjouteHistoriqueModification("private_dDateFin");} } }
		public int iNbEnfant { get { return private_iNbEnfant; } set { if (value != private_iNbEnfant){private_iNbEnfant = value;AjouteHistoriqueModification("private_iNbEnfant");} } }
		public int iNbAdAdulte { get { return private_iNbAdAdulte; } set { if (value != private_iNbAdAdulte){private_iNbAdAdulte = value;AjouteHistoriqueModification("private_iNbAdAdulte");} } }
		public int iNbAdEnfant { get { return private_iNbAdEnfant; } set { if (value != private_iNbAdEnfant){private_iNbAdEnfant = value;AjouteHistoriqueModification("private_iNbAdEnfant");} } }
		public int iNbAdAutre { get { return private_iNbAdAutre; } set { if (value != private_iNbAdAutre){private_iNbAdAutre = value;AjouteHistoriqueModification("private_iNbAdAutre");} } }
		public int iNbAd { get { return private_iNbAd; } set { if (value != private_iNbAd){private_iNbAd = value;AjouteHistoriqueModification("private_iNbAd");} } }
		/// <summary>
		/// The value is cut to 10 characters, the width given on the AP_ID_TECH attribute.
		/// </summary>
		public string sIdTech { get { return private_sIdTech; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sIdTech){if (value.Length>10)value = value.Substring(0, 10);private_sIdTech = value;AjouteHistoriqueModification("private_sIdTech");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrAffiliation_prev

	#region classe BRIDATOTableAffiliation_prev
	/// <summary>
	/// Table AFFILIATION_PREV de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableAffiliation_prev : BRIDATOTable<BRIDATOEnrAffiliation_prev>
	{
		/// <summary>
		/// Tells the base table which record type to create for each row it reads.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrAffiliation_prev);

		/// <summary>
		/// The connection goes straight to the base BRIDATOTable constructor; nothing else is set
		/// here.
		/// </summary>
		public BRIDATOTableAffiliation_prev(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

		/// <summary>Les affiliations de prévoyance lues, comme le calcul de la DSN les parcourt.</summary>
		public System.Collections.Generic.IEnumerable<BRIDATOEnrAffiliation_prev> Entites => enregistrements;

		/// <summary>L'enregistrement d'une affiliation lue par <see cref="Entites"/>.</summary>
		public BRIDATOEnrAffiliation_prev EntiteToEnr(BRIDATOEnrAffiliation_prev entite) => entite;
	}
	#endregion classe BRIDATOTableAffiliation_prev
}
