/*
 * Maps one row of the ANCIENNETE table to a record object and pairs it with a table class for rows
 * of that type. Each column sits in a private field tagged with its column name. A public property
 * exposes each field, and its setter normalizes the value and calls AjouteHistoriqueModification
 * with the backing field's name only when the value really changes. The record and the table name
 * each other's type through overrides.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrAnciennete
	/// <summary>enregistrement de la table ANCIENNETE de la base DSN du dossier : Ancienneté d'un contrat (S21.G00.86).</summary>
	[BRIDATOAttributTableBdd("ANCIENNETE", false, false)]
	public class BRIDATOEnrAnciennete : BRIDATOEnr
	{
		#region propriétés
		/// <summary>
		/// For string columns, the last attribute argument matches the length the setter cuts to,
		/// such as 2 for ANC_TYPE and ANC_UNITE; it is 0 for numeric columns.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ANC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("DC_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDc = 0;
		[BRIDATOAttributRubriqueBdd("ANC_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sType = "";
		[BRIDATOAttributRubriqueBdd("ANC_UNITE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sUnite = "";
		[BRIDATOAttributRubriqueBdd("ANC_I_VALEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iValeur = 0;
		#endregion proprietes

		#region BRIDATOEnr
		/// <summary>
		/// Returns the table type that owns this record; it is kept in step with
		/// getTypeEnregistrement in BRIDATOTableAnciennete.
		/// </summary>
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableAnciennete);
		#endregion BRIDATOEnr

		#region proprietes d accés
		/// <summary>
		/// Numeric setters compare with the stored value first, so assigning the same value, such
		/// as 0 on a new record, stores nothing and reports no change.
		/// </summary>
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDc { get { return private_idDc; } set { if (value != private_idDc){private_idDc = value;AjouteHistoriqueModification("private_idDc");} } }
		/// <summary>
		/// Null and empty both become "", then a differing value is cut to its first 2 characters:
		/// "ABCD" is stored as "AB".
		/// </summary>
		public string sType { get { return private_sType; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sType){if (value.Length>2)value = value.Substring(0, 2);private_sType = value;AjouteHistoriqueModification("private_sType");} } }
		public string sUnite { get { return private_sUnite; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sUnite){if (value.Length>2)value = value.Substring(0, 2);private_sUnite = value;AjouteHistoriqueModification("private_sUnite");} } }
		public int iValeur { get { return private_iValeur; } set { if (value != private_iValeur){private_iValeur = value;AjouteHistoriqueModification("private_iValeur");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrAnciennete

	#region classe BRIDATOTableAnciennete
	/// <summary>
	/// Table ANCIENNETE de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableAnciennete : BRIDATOTable<BRIDATOEnrAnciennete>
	{
		/// <summary>
		/// Returns the record type the base table builds for rows; the counterpart of
		/// getTypeBRIDATOTable above.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrAnciennete);

		/// <summary>
		/// Hands the database connection to the base table unchanged.
		/// </summary>
		public BRIDATOTableAnciennete(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableAnciennete
}
