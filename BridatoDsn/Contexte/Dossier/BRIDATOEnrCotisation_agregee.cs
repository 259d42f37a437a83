/*
 * Maps a row of COTISATION_AGREGEE to a record with change-reporting properties and pairs it with
 * its table class. The row holds BC_ID next to its own id. Besides the code, qualifier and INSEE
 * strings, it holds a declared rate and three computed values: two amounts and a rate. None of the
 * computed values carries a DSN rubric tag, and the table has no entity conversion.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrCotisation_agregee
	/// <summary>enregistrement de la table COTISATION_AGREGEE de la base DSN du dossier : Cotisation agrégée d'un bordereau (S21.G00.23).</summary>
	[BRIDATOAttributTableBdd("COTISATION_AGREGEE", false, false)]
	public class BRIDATOEnrCotisation_agregee : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("CAG_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		/// <summary>
		/// BC_ID is the same column name that the BORDEREAU_COTISATION record uses as its id.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("BC_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idBc = 0;
		[BRIDATOAttributRubriqueBdd("CAG_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 3)]
		private string private_sCode = "";
		[BRIDATOAttributRubriqueBdd("CAG_ASS_QUAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sAssQual = "";
		/// <summary>
		/// The declared rate is stored apart from the computed rate below, and nothing here
		/// compares the two.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("CAG_R_TAUX_DECL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rTauxDecl = 0;
		/// <summary>
		/// Holds up to 5 characters, with the same cut applied in the setter.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("CAG_INSEE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 5)]
		private string private_sInsee = "";
		[BRIDATOAttributRubriqueBdd("CAG_R_ASS_MONTANT_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rAssMontantCalc = 0;
		[BRIDATOAttributRubriqueBdd("CAG_R_COT_TAUX_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rCotTauxCalc = 0;
		[BRIDATOAttributRubriqueBdd("CAG_R_COT_MONTANT_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rCotMontantCalc = 0;
		#endregion proprietes

		#region BRIDATOEnr
		/// <summary>
		/// Points to the table type, which in turn names this record type.
		/// </summary>
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableCotisation_agregee);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idBc { get { return private_idBc; } set { if (value != private_idBc){private_idBc = value;AjouteHistoriqueModification("private_idBc");} } }
		/// <summary>
		/// The code is cut to 3 characters: "ABCD" becomes "ABC".
		/// </summary>
		public string sCode { get { return private_sCode; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCode){if (value.Length>3)value = value.Substring(0, 3);private_sCode = value;AjouteHistoriqueModification("private_sCode");} } }
		/// <summary>
		/// Cut to 2 characters, and null becomes "".
		/// </summary>
		public string sAssQual { get { return private_sAssQual; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sAssQual){if (value.Length>2)value = value.Substring(0, 2);private_sAssQual = value;AjouteHistoriqueModification("private_sAssQual");} } }
		public double rTauxDecl { get { return private_rTauxDecl; } set { if (value != private_rTauxDecl){private_rTauxDecl = value;AjouteHistoriqueModification("private_rTauxDecl");} } }
		/// <summary>
		/// Cut to 5 characters, and null becomes "".
		/// </summary>
		public string sInsee { get { return private_sInsee; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sInsee){if (value.Length>5)value = value.Substring(0, 5);private_sInsee = value;AjouteHistoriqueModification("private_sInsee");} } }
		/// <summary>
		/// Each computed value is a plain double that starts at 0. Nothing here derives one from
		/// another, so each one is set on its own.
		/// </summary>
		public double rAssMontantCalc { get { return private_rAssMontantCalc; } set { if (value != private_rAssMontantCalc){private_rAssMontantCalc = value;AjouteHistoriqueModification("private_rAssMontantCalc");} } }
		public double rCotTauxCalc { get { return private_rCotTauxCalc; } set { if (value != private_rCotTauxCalc){private_rCotTauxCalc = value;AjouteHistoriqueModification("private_rCotTauxCalc");} } }
		public double rCotMontantCalc { get { return private_rCotMontantCalc; } set { if (value != private_rCotMontantCalc){private_rCotMontantCalc = value;AjouteHistoriqueModification("private_rCotMontantCalc");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrCotisation_agregee

	#region classe BRIDATOTableCotisation_agregee
	/// <summary>
	/// Table COTISATION_AGREGEE de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableCotisation_agregee : BRIDATOTable<BRIDATOEnrCotisation_agregee>
	{
		/// <summary>
		/// Names the record type this table builds.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrCotisation_agregee);

		/// <summary>
		/// Passes the connection to the base table.
		/// </summary>
		public BRIDATOTableCotisation_agregee(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableCotisation_agregee
}
