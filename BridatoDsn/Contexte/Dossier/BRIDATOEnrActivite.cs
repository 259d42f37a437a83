/*
 * Maps one row of the ACTIVITE table to an object. Each private field is bound to its column by an
 * attribute. Each public property setter writes its field only when the new value differs, then
 * passes the field's name to AjouteHistoriqueModification. Text setters also turn null into "" and
 * cut the value to the column width. BRIDATOTableActivite names BRIDATOEnrActivite as its record
 * type, and the record names the table back through getTypeBRIDATOTable, so each type leads to the
 * other.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrActivite
	/// <summary>enregistrement de la table ACTIVITE de la base DSN du dossier : Activité d'une rémunération (S21.G00.53).</summary>
	[BRIDATOAttributTableBdd("ACTIVITE", false, false)]
	public class BRIDATOEnrActivite : BRIDATOEnr
	{
		#region propriétés
		/// <summary>
		/// ACT_ID is the only column here with true as the second attribute argument.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ACT_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("REM_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idRem = 0;
		/// <summary>
		/// The last attribute argument, 2, equals the cut length used in the sType setter; the long
		/// and double columns give 0 there.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ACT_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sType = "";
		[BRIDATOAttributRubriqueBdd("ACT_R_MESURE_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rMesureCalc = 0;
		[BRIDATOAttributRubriqueBdd("ACT_UNITE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sUnite = "";
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableActivite);
		#endregion BRIDATOEnr

		#region proprietes d accés
		/// <summary>
		/// The history call receives the private field's name as a string literal, so renaming the
		/// field means updating that literal by hand.
		/// </summary>
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idRem { get { return private_idRem; } set { if (value != private_idRem){private_idRem = value;AjouteHistoriqueModification("private_idRem");} } }
		/// <summary>
		/// Null or empty becomes "". A longer value keeps only its first two characters, so "ABC"
		/// is stored as "AB".
		/// </summary>
		public string sType { get { return private_sType; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sType){if (value.Length>2)value = value.Substring(0, 2);private_sType = value;AjouteHistoriqueModification("private_sType");} } }
		[BridatoDsn.Entites.Autres.Dsn.RubriqueDsn("S21.G00.53.002", BridatoDsn.Entites.Autres.Dsn.RubriqueDsnOption.BesoinCalcul)]
		public double rMesureCalc { get { return private_rMesureCalc; } set { if (value != private_rMesureCalc){private_rMesureCalc = value;AjouteHistoriqueModification("private_rMesureCalc");} } }
		/// <summary>
		/// sUnite follows the same rule as sType: "" for null, then a cut to 2 characters before
		/// storing.
		/// </summary>
		public string sUnite { get { return private_sUnite; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sUnite){if (value.Length>2)value = value.Substring(0, 2);private_sUnite = value;AjouteHistoriqueModification("private_sUnite");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrActivite

	#region classe BRIDATOTableActivite
	/// <summary>
	/// Table ACTIVITE de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableActivite : BRIDATOTable<BRIDATOEnrActivite>
	{
		/// <summary>
		/// Gives the base table the record type it builds for each row; it has to agree with
		/// getTypeBRIDATOTable on the record.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrActivite);

		public BRIDATOTableActivite(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

		/// <summary>L'entité que le calcul des regroupements DSN remplit : l'enregistrement, dont les propriétés portent leurs rubriques.</summary>
		public static BRIDATOEnrActivite EnrToEntite(BRIDATOEnrActivite enr) => enr;

		/// <summary>L'enregistrement d'une entité remplie par le calcul des regroupements DSN.</summary>
		public BRIDATOEnrActivite EntiteToEnr(BRIDATOEnrActivite entite) => entite;
	}
	#endregion classe BRIDATOTableActivite
}
