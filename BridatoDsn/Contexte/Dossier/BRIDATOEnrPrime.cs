/*
 * Maps a row of PRIME, which holds a 3-character type, an amount and three dates for a VER_ID, to
 * a record, and pairs it with its table class. The setters store and log only changed values, and
 * the text setters also cut to their attribute size. The amount property carries a RubriqueDsn
 * attribute in addition to its column attribute. The table class also has EnrToEntite and
 * EntiteToEnr, which hand back the very instance they receive. The record therefore serves as the
 * entity itself, and changes made through either name show up in both.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrPrime
	/// <summary>enregistrement de la table PRIME de la base DSN du dossier : Prime, gratification, indemnité (S21.G00.52).</summary>
	[BRIDATOAttributTableBdd("PRIME", false, false)]
	public class BRIDATOEnrPrime : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("PRI_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("VER_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idVer = 0;
		/// <summary>
		/// The type is 3 characters wide, so "ABCD" is stored as "ABC".
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PRI_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 3)]
		private string private_sType = "";
		/// <summary>
		/// The amount is a double whose attribute size is 0, and its setter neither rounds nor
		/// bounds the value.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PRI_R_MONTANT_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rMontantCalc = 0;
		[BRIDATOAttributRubriqueBdd("PRI_D_DATE_DEB_RATT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateDebRatt = "";
		[BRIDATOAttributRubriqueBdd("PRI_D_DATE_FIN_RATT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateFinRatt = "";
		[BRIDATOAttributRubriqueBdd("PRI_D_DATE_VERS_ORIGINE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateVersOrigine = "";
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTablePrime);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idVer { get { return private_idVer; } set { if (value != private_idVer){private_idVer = value;AjouteHistoriqueModification("private_idVer");} } }
		public string sType { get { return private_sType; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sType){if (value.Length>3)value = value.Substring(0, 3);private_sType = value;AjouteHistoriqueModification("private_sType");} } }
		/// <summary>
		/// The rubric attribute applies to the property, not to the field, and names S21.G00.52.002
		/// with the BesoinCalcul option.
		/// </summary>
		[BridatoDsn.Entites.Autres.Dsn.RubriqueDsn("S21.G00.52.002", BridatoDsn.Entites.Autres.Dsn.RubriqueDsnOption.BesoinCalcul)]
		public double rMontantCalc { get { return private_rMontantCalc; } set { if (value != private_rMontantCalc){private_rMontantCalc = value;AjouteHistoriqueModification("private_rMontantCalc");} } }
		/// <summary>
		/// The three dates are cut to 8 characters each and are not checked against one another.
		/// </summary>
		public string dDateDebRatt { get { return private_dDateDebRatt; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDebRatt){if (value.Length>8)value = value.Substring(0, 8);private_dDateDebRatt = value;AjouteHistoriqueModification("private_dDateDebRatt");} } }
		public string dDateFinRatt { get { return private_dDateFinRatt; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFinRatt){if (value.Length>8)value = value.Substring(0, 8);private_dDateFinRatt = value;AjouteHistoriqueModification("private_dDateFinRatt");} } }
		public string dDateVersOrigine { get { return private_dDateVersOrigine; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateVersOrigine){if (value.Length>8)value = value.Substring(0, 8);private_dDateVersOrigine = value;AjouteHistoriqueModification("private_dDateVersOrigine");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrPrime

	#region classe BRIDATOTablePrime
	/// <summary>
	/// Table PRIME de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTablePrime : BRIDATOTable<BRIDATOEnrPrime>
	{
		/// <summary>
		/// Must name the record type whose getTypeBRIDATOTable returns this table.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrPrime);

		/// <summary>
		/// The connection is passed to the base unchanged.
		/// </summary>
		public BRIDATOTablePrime(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

		/// <summary>L'entité que le calcul des regroupements DSN remplit : l'enregistrement, dont les propriétés portent leurs rubriques.</summary>
		public static BRIDATOEnrPrime EnrToEntite(BRIDATOEnrPrime enr) => enr;

		/// <summary>L'enregistrement d'une entité remplie par le calcul des regroupements DSN.</summary>
		public BRIDATOEnrPrime EntiteToEnr(BRIDATOEnrPrime entite) => entite;
	}
	#endregion classe BRIDATOTablePrime
}
