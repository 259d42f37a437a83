/*
 * Holds one COTISATION_PROPORTIONNELLE row as a record and declares its table class. The Ass
 * amount and the Cot amount each appear twice: once as a nullable entered value and once as a
 * calculated double, and only the calculated ones carry a DSN rubric. Setters skip equal values
 * and report changes to AjouteHistoriqueModification under the backing field's name. String
 * setters turn null into "" and cut to the length in the column attribute. EnrToEntite and
 * EntiteToEnr return the instance they receive, so no copy stands between entity and record.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrCotisation_proportionnelle
	/// <summary>enregistrement de la table COTISATION_PROPORTIONNELLE de la base DSN du dossier : Cotisation individuelle (S21.G00.81).</summary>
	[BRIDATOAttributTableBdd("COTISATION_PROPORTIONNELLE", false, false)]
	public class BRIDATOEnrCotisation_proportionnelle : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("CP_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		/// <summary>
		/// BA_ID also appears in CPLT_BASE_ASSUJETTIE, and DCC_ID appears in
		/// COTISATION_ETABLISSEMENT. The setters here only store the number; they do not check that
		/// such a row exists.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("BA_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idBa = 0;
		[BRIDATOAttributRubriqueBdd("DCC_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDcc = 0;
		[BRIDATOAttributRubriqueBdd("CP_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 3)]
		private string private_sCode = "";
		[BRIDATOAttributRubriqueBdd("CP_INSEE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 5)]
		private string private_sInsee = "";
		/// <summary>
		/// The fifth attribute argument is true only for the two double? fields here, which start
		/// as null. The calculated doubles start at 0 instead, so "never entered" and "entered as
		/// 0" stay distinct only on the Saisi side.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("CP_R_ASS_MONTANT_SAISI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, true, 46, 0)]
		private double? private_rAssMontantSaisi = null;
		/// <summary>
		/// Its property carries rubric S21.G00.81.003 with BesoinCalcul. The matching Saisi
		/// property carries no rubric attribute, and nothing in this record copies one value into
		/// the other.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("CP_R_ASS_MONTANT_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rAssMontantCalc = 0;
		[BRIDATOAttributRubriqueBdd("CP_R_COT_MONTANT_SAISI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, true, 46, 0)]
		private double? private_rCotMontantSaisi = null;
		[BRIDATOAttributRubriqueBdd("CP_R_COT_MONTANT_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rCotMontantCalc = 0;
		/// <summary>
		/// rTauxCalc has no rubric attribute, unlike the two calculated amounts.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("CP_R_TAUX_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rTauxCalc = 0;
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableCotisation_proportionnelle);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idBa { get { return private_idBa; } set { if (value != private_idBa){private_idBa = value;AjouteHistoriqueModification("private_idBa");} } }
		public long idDcc { get { return private_idDcc; } set { if (value != private_idDcc){private_idDcc = value;AjouteHistoriqueModification("private_idDcc");} } }
		public string sCode { get { return private_sCode; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCode){if (value.Length>3)value = value.Substring(0, 3);private_sCode = value;AjouteHistoriqueModification("private_sCode");} } }
		/// <summary>
		/// The cut to 5 characters comes after the change test: assigning "ABCDEFG" over an empty
		/// value stores "ABCDE".
		/// </summary>
		public string sInsee { get { return private_sInsee; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sInsee){if (value.Length>5)value = value.Substring(0, 5);private_sInsee = value;AjouteHistoriqueModification("private_sInsee");} } }
		/// <summary>
		/// != on double? is lifted. Null to null is no change, while null to 0 and 0 back to null
		/// are both changes, and each change adds a history entry.
		/// </summary>
		public double? rAssMontantSaisi { get { return private_rAssMontantSaisi; } set { if (value != private_rAssMontantSaisi){private_rAssMontantSaisi = value;AjouteHistoriqueModification("private_rAssMontantSaisi");} } }
		[BridatoDsn.Entites.Autres.Dsn.RubriqueDsn("S21.G00.81.003", BridatoDsn.Entites.Autres.Dsn.RubriqueDsnOption.BesoinCalcul)]
		public double rAssMontantCalc { get { return private_rAssMontantCalc; } set { if (value != private_rAssMontantCalc){private_rAssMontantCalc = value;AjouteHistoriqueModification("private_rAssMontantCalc");} } }
		public double? rCotMontantSaisi { get { return private_rCotMontantSaisi; } set { if (value != private_rCotMontantSaisi){private_rCotMontantSaisi = value;AjouteHistoriqueModification("private_rCotMontantSaisi");} } }
		[BridatoDsn.Entites.Autres.Dsn.RubriqueDsn("S21.G00.81.004", BridatoDsn.Entites.Autres.Dsn.RubriqueDsnOption.BesoinCalcul)]
		public double rCotMontantCalc { get { return private_rCotMontantCalc; } set { if (value != private_rCotMontantCalc){private_rCotMontantCalc = value;AjouteHistoriqueModification("private_rCotMontantCalc");} } }
		public double rTauxCalc { get { return private_rTauxCalc; } set { if (value != private_rTauxCalc){private_rTauxCalc = value;AjouteHistoriqueModification("private_rTauxCalc");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrCotisation_proportionnelle

	#region classe BRIDATOTableCotisation_proportionnelle
	/// <summary>
	/// Table COTISATION_PROPORTIONNELLE de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableCotisation_proportionnelle : BRIDATOTable<BRIDATOEnrCotisation_proportionnelle>
	{
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrCotisation_proportionnelle);

		public BRIDATOTableCotisation_proportionnelle(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

		/// <summary>L'entité que le calcul des regroupements DSN remplit : l'enregistrement, dont les propriétés portent leurs rubriques.</summary>
		public static BRIDATOEnrCotisation_proportionnelle EnrToEntite(BRIDATOEnrCotisation_proportionnelle enr) => enr;

		/// <summary>L'enregistrement d'une entité remplie par le calcul des regroupements DSN.</summary>
		public BRIDATOEnrCotisation_proportionnelle EntiteToEnr(BRIDATOEnrCotisation_proportionnelle entite) => entite;
	}
	#endregion classe BRIDATOTableCotisation_proportionnelle
}
