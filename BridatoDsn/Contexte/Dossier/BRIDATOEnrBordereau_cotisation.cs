/*
 * Maps a row of BORDEREAU_COTISATION, which holds a DCC_ID, to a record with change-reporting
 * properties, and pairs it with its table class. The record keeps a start date and an end date as
 * 8-character strings, plus a computed amount. Unlike the computed amounts in
 * ASSUJETTISSEMENT_FISCAL and BASE_ASSUJETTIE, rMontantCalc here carries no DSN rubric tag, and
 * the table offers no entity conversion.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrBordereau_cotisation
	/// <summary>enregistrement de la table BORDEREAU_COTISATION de la base DSN du dossier : Bordereau de cotisation due (S21.G00.22).</summary>
	[BRIDATOAttributTableBdd("BORDEREAU_COTISATION", false, false)]
	public class BRIDATOEnrBordereau_cotisation : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("BC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		/// <summary>
		/// Holds DCC_ID, which is 0 until a value is assigned.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DCC_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDcc = 0;
		[BRIDATOAttributRubriqueBdd("BC_D_DATE_DEB_RATT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateDebRatt = "";
		[BRIDATOAttributRubriqueBdd("BC_D_DATE_FIN_RATT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateFinRatt = "";
		[BRIDATOAttributRubriqueBdd("BC_R_MONTANT_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rMontantCalc = 0;
		#endregion proprietes

		#region BRIDATOEnr
		/// <summary>
		/// Points to the table type, which in turn names this record type.
		/// </summary>
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableBordereau_cotisation);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDcc { get { return private_idDcc; } set { if (value != private_idDcc){private_idDcc = value;AjouteHistoriqueModification("private_idDcc");} } }
		/// <summary>
		/// Null becomes "", and a 10-character value keeps only its first 8 characters.
		/// </summary>
		public string dDateDebRatt { get { return private_dDateDebRatt; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDebRatt){if (value.Length>8)value = value.Substring(0, 8);private_dDateDebRatt = value;AjouteHistoriqueModification("private_dDateDebRatt");} } }
		public string dDateFinRatt { get { return private_dDateFinRatt; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFinRatt){if (value.Length>8)value = value.Substring(0, 8);private_dDateFinRatt = value;AjouteHistoriqueModification("private_dDateFinRatt");} } }
		/// <summary>
		/// A change is reported only when the new amount differs from the stored one, so assigning
		/// the same total again leaves the record unchanged.
		/// </summary>
		public double rMontantCalc { get { return private_rMontantCalc; } set { if (value != private_rMontantCalc){private_rMontantCalc = value;AjouteHistoriqueModification("private_rMontantCalc");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrBordereau_cotisation

	#region classe BRIDATOTableBordereau_cotisation
	/// <summary>
	/// Table BORDEREAU_COTISATION de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableBordereau_cotisation : BRIDATOTable<BRIDATOEnrBordereau_cotisation>
	{
		/// <summary>
		/// Names the record type this table builds.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrBordereau_cotisation);

		/// <summary>
		/// Passes the connection to the base table.
		/// </summary>
		public BRIDATOTableBordereau_cotisation(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableBordereau_cotisation
}
