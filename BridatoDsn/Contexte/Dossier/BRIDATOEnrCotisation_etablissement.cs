/*
 * Holds one COTISATION_ETABLISSEMENT row as a record and declares its table class. Each property
 * setter ignores a write equal to the stored value; otherwise it stores the value and reports the
 * change to AjouteHistoriqueModification under the backing field's name. getTypeBRIDATOTable and
 * getTypeEnregistrement pair the two types. EnrToEntite and EntiteToEnr hand back the same
 * instance, so filling the entity fills the record.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrCotisation_etablissement
	/// <summary>enregistrement de la table COTISATION_ETABLISSEMENT de la base DSN du dossier : Cotisation établissement (S21.G00.82).</summary>
	[BRIDATOAttributTableBdd("COTISATION_ETABLISSEMENT", false, false)]
	public class BRIDATOEnrCotisation_etablissement : BRIDATOEnr
	{
		#region propriétés
		/// <summary>
		/// CE_ID is the one column here whose second attribute argument is true. The last argument
		/// is 0 for the long and double fields, and for the string fields it equals the setter's
		/// cut-off length (3 and 8).
		/// </summary>
		[BRIDATOAttributRubriqueBdd("CE_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("DCC_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDcc = 0;
		[BRIDATOAttributRubriqueBdd("CE_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 3)]
		private string private_sCode = "";
		[BRIDATOAttributRubriqueBdd("CE_D_DATE_DEB_RATT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateDebRatt = "";
		[BRIDATOAttributRubriqueBdd("CE_D_DATE_FIN_RATT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateFinRatt = "";
		[BRIDATOAttributRubriqueBdd("CE_R_MONTANT_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rMontantCalc = 0;
		#endregion proprietes

		#region BRIDATOEnr
		/// <summary>
		/// Must name the table class below, whose getTypeEnregistrement names this record back.
		/// Together with the table's generic argument, this pairing ties the two types.
		/// </summary>
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableCotisation_etablissement);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDcc { get { return private_idDcc; } set { if (value != private_idDcc){private_idDcc = value;AjouteHistoriqueModification("private_idDcc");} } }
		/// <summary>
		/// Null and empty both become "", so reading sCode after any assignment gives a string,
		/// never null. The inequality test runs before the cut: with "ABC" stored, assigning "ABCD"
		/// is unequal, is cut to "ABC", is stored unchanged and is still logged.
		/// </summary>
		public string sCode { get { return private_sCode; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCode){if (value.Length>3)value = value.Substring(0, 3);private_sCode = value;AjouteHistoriqueModification("private_sCode");} } }
		public string dDateDebRatt { get { return private_dDateDebRatt; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDebRatt){if (value.Length>8)value = value.Substring(0, 8);private_dDateDebRatt = value;AjouteHistoriqueModification("private_dDateDebRatt");} } }
		public string dDateFinRatt { get { return private_dDateFinRatt; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFinRatt){if (value.Length>8)value = value.Substring(0, 8);private_dDateFinRatt = value;AjouteHistoriqueModification("private_dDateFinRatt");} } }
		/// <summary>
		/// Only the calculated amount exists here, and it alone carries a DSN rubric. Because the
		/// test is a plain !=, assigning NaN counts as a change every time, since NaN never equals
		/// itself.
		/// </summary>
		[BridatoDsn.Entites.Autres.Dsn.RubriqueDsn("S21.G00.82.001", BridatoDsn.Entites.Autres.Dsn.RubriqueDsnOption.BesoinCalcul)]
		public double rMontantCalc { get { return private_rMontantCalc; } set { if (value != private_rMontantCalc){private_rMontantCalc = value;AjouteHistoriqueModification("private_rMontantCalc");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrCotisation_etablissement

	#region classe BRIDATOTableCotisation_etablissement
	/// <summary>
	/// Table COTISATION_ETABLISSEMENT de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableCotisation_etablissement : BRIDATOTable<BRIDATOEnrCotisation_etablissement>
	{
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrCotisation_etablissement);

		public BRIDATOTableCotisation_etablissement(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

		/// <summary>L'entité que le calcul des regroupements DSN remplit : l'enregistrement, dont les propriétés portent leurs rubriques.</summary>
		public static BRIDATOEnrCotisation_etablissement EnrToEntite(BRIDATOEnrCotisation_etablissement enr) => enr;

		/// <summary>L'enregistrement d'une entité remplie par le calcul des regroupements DSN.</summary>
		public BRIDATOEnrCotisation_etablissement EntiteToEnr(BRIDATOEnrCotisation_etablissement entite) => entite;
	}
	#endregion classe BRIDATOTableCotisation_etablissement
}
