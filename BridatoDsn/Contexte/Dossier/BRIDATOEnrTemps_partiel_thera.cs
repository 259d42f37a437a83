/*
 * Maps one TEMPS_PARTIEL_THERA row, linked through DAT_ID, to a record and declares its table. The
 * record holds a date range as 8-character strings, rMontantSaisi, which may be null, and
 * rMontantCalc, which defaults to 0. Each setter stores and logs a change under the private
 * field's name only when the value differs.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrTemps_partiel_thera
	/// <summary>enregistrement de la table TEMPS_PARTIEL_THERA de la base DSN du dossier : Temps partiel thérapeutique (S21.G00.61).</summary>
	[BRIDATOAttributTableBdd("TEMPS_PARTIEL_THERA", false, false)]
	public class BRIDATOEnrTemps_partiel_thera : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("TPT_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("DAT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDat = 0;
		[BRIDATOAttributRubriqueBdd("TPT_D_DATE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateDeb = "";
		[BRIDATOAttributRubriqueBdd("TPT_D_DATE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateFin = "";
		/// <summary>
		/// The only nullable field among these records: it starts as null, and its attribute passes
		/// true as the fifth argument where all the others pass false.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("TPT_R_MONTANT_SAISI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, true, 46, 0)]
		private double? private_rMontantSaisi = null;
		/// <summary>
		/// Non-nullable, so unlike rMontantSaisi it cannot tell an unset amount from 0.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("TPT_R_MONTANT_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rMontantCalc = 0;
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableTemps_partiel_thera);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDat { get { return private_idDat; } set { if (value != private_idDat){private_idDat = value;AjouteHistoriqueModification("private_idDat");} } }
		/// <summary>
		/// Truncation follows the comparison, so the stored text never exceeds 8 characters, the
		/// last argument of the field's attribute.
		/// </summary>
		public string dDateDeb { get { return private_dDateDeb; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDeb){if (value.Length>8)value = value.Substring(0, 8);private_dDateDeb = value;AjouteHistoriqueModification("private_dDateDeb");} } }
		public string dDateFin { get { return private_dDateFin; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFin){if (value.Length>8)value = value.Substring(0, 8);private_dDateFin = value;AjouteHistoriqueModification("private_dDateFin");} } }
		/// <summary>
		/// The lifted != on double? treats null and 0 as different, so setting 0 over null, or null
		/// over 0, is stored and logged; null over null is not.
		/// </summary>
		public double? rMontantSaisi { get { return private_rMontantSaisi; } set { if (value != private_rMontantSaisi){private_rMontantSaisi = value;AjouteHistoriqueModification("private_rMontantSaisi");} } }
		public double rMontantCalc { get { return private_rMontantCalc; } set { if (value != private_rMontantCalc){private_rMontantCalc = value;AjouteHistoriqueModification("private_rMontantCalc");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrTemps_partiel_thera

	#region classe BRIDATOTableTemps_partiel_thera
	/// <summary>
	/// Table TEMPS_PARTIEL_THERA de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableTemps_partiel_thera : BRIDATOTable<BRIDATOEnrTemps_partiel_thera>
	{
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrTemps_partiel_thera);

		/// <summary>
		/// Only passes the connection to BRIDATOTable; this table has no entity conversion methods.
		/// </summary>
		public BRIDATOTableTemps_partiel_thera(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableTemps_partiel_thera
}
