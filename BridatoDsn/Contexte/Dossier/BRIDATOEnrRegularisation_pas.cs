/*
 * Maps one REGULARISATION_PAS row to a record class and declares the matching table class. Each
 * class names the other's type through getTypeBRIDATOTable and getTypeEnregistrement. Every column
 * is a private field tagged with its column name, written through a public property. Each setter
 * stores a new value only when it differs from the current one, then calls
 * AjouteHistoriqueModification with the private field's name. String setters turn null into "" and
 * cut text to the attribute's last argument. The row points at a versement through VER_ID, the
 * column BRIDATOEnrVersement maps to its idId.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrRegularisation_pas
	/// <summary>enregistrement de la table REGULARISATION_PAS de la base DSN du dossier : Régularisation du prélèvement à la source (S21.G00.56).</summary>
	[BRIDATOAttributTableBdd("REGULARISATION_PAS", false, false)]
	public class BRIDATOEnrRegularisation_pas : BRIDATOEnr
	{
		#region propriétés
		/// <summary>
		/// Unlike every other field here, its attribute passes true as the second argument.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RP_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("VER_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idVer = 0;
		/// <summary>
		/// Eight characters at most, enforced by truncation in the sDateMois setter; it is held as
		/// text, so no date format is checked.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RP_DATE_MOIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_sDateMois = "";
		/// <summary>
		/// Two characters at most; a longer value given to sType keeps only its first two.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RP_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sType = "";
		/// <summary>
		/// The six amounts and rates from here on are plain doubles defaulting to 0, so an unset
		/// value and a real zero look the same to readers.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RP_R_NET_FISCAL_ECART", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rNetFiscalEcart = 0;
		[BRIDATOAttributRubriqueBdd("RP_R_TAUX_ECART", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rTauxEcart = 0;
		[BRIDATOAttributRubriqueBdd("RP_R_TAUX_ERREUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rTauxErreur = 0;
		[BRIDATOAttributRubriqueBdd("RP_R_MTT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rMtt = 0;
		[BRIDATOAttributRubriqueBdd("RP_R_MTT_SOUMIS_PAS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rMttSoumisPas = 0;
		[BRIDATOAttributRubriqueBdd("RP_R_MTT_SOUMIS_PAS_ERR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rMttSoumisPasErr = 0;
		#endregion proprietes

		#region BRIDATOEnr
		/// <summary>
		/// Points the record at its table class;
		/// BRIDATOTableRegularisation_pas.getTypeEnregistrement points back here, so the two must
		/// be changed together.
		/// </summary>
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableRegularisation_pas);
		#endregion BRIDATOEnr

		#region proprietes d accés
		/// <summary>
		/// Id setters record a change only when the number differs, so assigning the same id again
		/// leaves the modification history untouched.
		/// </summary>
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idVer { get { return private_idVer; } set { if (value != private_idVer){private_idVer = value;AjouteHistoriqueModification("private_idVer");} } }
		/// <summary>
		/// Null becomes "" first, then the untruncated text is compared with the stored one and, if
		/// different, cut to 8 characters before storing: "ABCDEFGHIJ" is stored as "ABCDEFGH". The
		/// history key is the field name as a string literal, so renaming the field means changing
		/// this literal too.
		/// </summary>
		public string sDateMois { get { return private_sDateMois; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sDateMois){if (value.Length>8)value = value.Substring(0, 8);private_sDateMois = value;AjouteHistoriqueModification("private_sDateMois");} } }
		public string sType { get { return private_sType; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sType){if (value.Length>2)value = value.Substring(0, 2);private_sType = value;AjouteHistoriqueModification("private_sType");} } }
		public double rNetFiscalEcart { get { return private_rNetFiscalEcart; } set { if (value != private_rNetFiscalEcart){private_rNetFiscalEcart = value;AjouteHistoriqueModification("private_rNetFiscalEcart");} } }
		public double rTauxEcart { get { return private_rTauxEcart; } set { if (value != private_rTauxEcart){private_rTauxEcart = value;AjouteHistoriqueModification("private_rTauxEcart");} } }
		public double rTauxErreur { get { return private_rTauxErreur; } set { if (value != private_rTauxErreur){private_rTauxErreur = value;AjouteHistoriqueModification("private_rTauxErreur");} } }
		public double rMtt { get { return private_rMtt; } set { if (value != private_rMtt){private_rMtt = value;AjouteHistoriqueModification("private_rMtt");} } }
		public double rMttSoumisPas { get { return private_rMttSoumisPas; } set { if (value != private_rMttSoumisPas){private_rMttSoumisPas = value;AjouteHistoriqueModification("private_rMttSoumisPas");} } }
		public double rMttSoumisPasErr { get { return private_rMttSoumisPasErr; } set { if (value != private_rMttSoumisPasErr){private_rMttSoumisPasErr = value;AjouteHistoriqueModification("private_rMttSoumisPasErr");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrRegularisation_pas

	#region classe BRIDATOTableRegularisation_pas
	/// <summary>
	/// Table REGULARISATION_PAS de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableRegularisation_pas : BRIDATOTable<BRIDATOEnrRegularisation_pas>
	{
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrRegularisation_pas);

		/// <summary>
		/// Only passes the connection to BRIDATOTable; this part adds no state.
		/// </summary>
		public BRIDATOTableRegularisation_pas(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableRegularisation_pas
}
