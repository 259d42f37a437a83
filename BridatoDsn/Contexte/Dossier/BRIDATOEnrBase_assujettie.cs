/*
 * Maps a row of BASE_ASSUJETTIE to a record and pairs it with its table class, which hands records
 * to the DSN grouping calculation and takes them back. Unlike ASSUJETTISSEMENT_FISCAL, both
 * conversions return the very object they receive. Anything the calculation writes, such as
 * rMontantCalc, therefore lands on the record itself and goes through its change-reporting
 * setters. The record holds an optional entered amount next to the computed one.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrBase_assujettie
	/// <summary>enregistrement de la table BASE_ASSUJETTIE de la base DSN du dossier : Base assujettie d'un versement (S21.G00.78).</summary>
	[BRIDATOAttributTableBdd("BASE_ASSUJETTIE", false, false)]
	public class BRIDATOEnrBase_assujettie : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("BA_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		/// <summary>
		/// Holds VER_ID and, below, AP_ID as plain longs; both stay 0 until assigned.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("VER_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idVer = 0;
		[BRIDATOAttributRubriqueBdd("AP_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idAp = 0;
		[BRIDATOAttributRubriqueBdd("BA_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sCode = "";
		/// <summary>
		/// Dates are kept as strings of at most 8 characters; nothing here parses or checks them.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("BA_D_DATE_DEB_RATT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateDebRatt = "";
		[BRIDATOAttributRubriqueBdd("BA_D_DATE_FIN_RATT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateFinRatt = "";
		/// <summary>
		/// The only nullable field here, and the only one whose fifth attribute argument is true;
		/// it starts as null rather than 0.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("BA_R_MONTANT_SAISI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, true, 46, 0)]
		private double? private_rMontantSaisi = null;
		[BRIDATOAttributRubriqueBdd("BA_R_MONTANT_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rMontantCalc = 0;
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableBase_assujettie);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idVer { get { return private_idVer; } set { if (value != private_idVer){private_idVer = value;AjouteHistoriqueModification("private_idVer");} } }
		public long idAp { get { return private_idAp; } set { if (value != private_idAp){private_idAp = value;AjouteHistoriqueModification("private_idAp");} } }
		public string sCode { get { return private_sCode; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCode){if (value.Length>2)value = value.Substring(0, 2);private_sCode = value;AjouteHistoriqueModification("private_sCode");} } }
		/// <summary>
		/// Longer input is cut to 8 characters and null becomes "". Nothing here enforces an order
		/// between the start and end values.
		/// </summary>
		public string dDateDebRatt { get { return private_dDateDebRatt; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDebRatt){if (value.Length>8)value = value.Substring(0, 8);private_dDateDebRatt = value;AjouteHistoriqueModification("private_dDateDebRatt");} } }
		public string dDateFinRatt { get { return private_dDateFinRatt; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFinRatt){if (value.Length>8)value = value.Substring(0, 8);private_dDateFinRatt = value;AjouteHistoriqueModification("private_dDateFinRatt");} } }
		/// <summary>
		/// Nullable comparison: null over null reports nothing, while null over 0, or 0 over null,
		/// counts as a change.
		/// </summary>
		public double? rMontantSaisi { get { return private_rMontantSaisi; } set { if (value != private_rMontantSaisi){private_rMontantSaisi = value;AjouteHistoriqueModification("private_rMontantSaisi");} } }
		/// <summary>
		/// Tags the computed amount with its DSN rubric and the BesoinCalcul option; the entered
		/// amount carries no tag.
		/// </summary>
		[BridatoDsn.Entites.Autres.Dsn.RubriqueDsn("S21.G00.78.004", BridatoDsn.Entites.Autres.Dsn.RubriqueDsnOption.BesoinCalcul)]
		public double rMontantCalc { get { return private_rMontantCalc; } set { if (value != private_rMontantCalc){private_rMontantCalc = value;AjouteHistoriqueModification("private_rMontantCalc");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrBase_assujettie

	#region classe BRIDATOTableBase_assujettie
	/// <summary>
	/// Table BASE_ASSUJETTIE de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableBase_assujettie : BRIDATOTable<BRIDATOEnrBase_assujettie>
	{
		/// <summary>
		/// Names the record type this table builds; paired with getTypeBRIDATOTable above.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrBase_assujettie);

		/// <summary>
		/// Passes the connection to the base table.
		/// </summary>
		public BRIDATOTableBase_assujettie(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

		/// <summary>L'entité que le calcul des regroupements DSN remplit : l'enregistrement, dont les propriétés portent leurs rubriques.</summary>
		public static BRIDATOEnrBase_assujettie EnrToEntite(BRIDATOEnrBase_assujettie enr) => enr;

		/// <summary>L'enregistrement d'une entité remplie par le calcul des regroupements DSN.</summary>
		public BRIDATOEnrBase_assujettie EntiteToEnr(BRIDATOEnrBase_assujettie entite) => entite;
	}
	#endregion classe BRIDATOTableBase_assujettie
}
