/*
 * Maps one REVENU_BRUT row, tied to a versement by VER_ID, to a record and declares its table. The
 * table passes records through EnrToEntite and EntiteToEnr unchanged. rMontantCalc is tagged with
 * a DSN rubric code and the BesoinCalcul option, and the two attachment dates are 8-character
 * strings. Setters store and log a change only when the value differs, replacing null strings with
 * "" and truncating overlong ones.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrRevenu_brut
	/// <summary>enregistrement de la table REVENU_BRUT de la base DSN du dossier : Autre élément de revenu brut (S21.G00.54).</summary>
	[BRIDATOAttributTableBdd("REVENU_BRUT", false, false)]
	public class BRIDATOEnrRevenu_brut : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("RB_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		/// <summary>
		/// Same VER_ID column that REMUNERATION and REGULARISATION_PAS use, so rows of all three
		/// can be matched to one VERSEMENT row.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("VER_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idVer = 0;
		/// <summary>
		/// Two characters at most; a three-character code like those of REMUNERATION would lose its
		/// last character.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RB_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sType = "";
		[BRIDATOAttributRubriqueBdd("RB_R_MONTANT_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rMontantCalc = 0;
		/// <summary>
		/// Start and end are separate strings; nothing here checks that the start comes before the
		/// end.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RB_D_DATE_DEB_RATT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateDebRatt = "";
		[BRIDATOAttributRubriqueBdd("RB_D_DATE_FIN_RATT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateFinRatt = "";
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableRevenu_brut);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idVer { get { return private_idVer; } set { if (value != private_idVer){private_idVer = value;AjouteHistoriqueModification("private_idVer");} } }
		public string sType { get { return private_sType; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sType){if (value.Length>2)value = value.Substring(0, 2);private_sType = value;AjouteHistoriqueModification("private_sType");} } }
		/// <summary>
		/// Tagged with rubric S21.G00.54.002 on the property; a value set here goes through the
		/// setter and is logged like any other.
		/// </summary>
		[BridatoDsn.Entites.Autres.Dsn.RubriqueDsn("S21.G00.54.002", BridatoDsn.Entites.Autres.Dsn.RubriqueDsnOption.BesoinCalcul)]
		public double rMontantCalc { get { return private_rMontantCalc; } set { if (value != private_rMontantCalc){private_rMontantCalc = value;AjouteHistoriqueModification("private_rMontantCalc");} } }
		public string dDateDebRatt { get { return private_dDateDebRatt; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDebRatt){if (value.Length>8)value = value.Substring(0, 8);private_dDateDebRatt = value;AjouteHistoriqueModification("private_dDateDebRatt");} } }
		/// <summary>
		/// Setting null when the stored value is "" changes nothing and logs nothing, since null is
		/// turned into "" before the comparison.
		/// </summary>
		public string dDateFinRatt { get { return private_dDateFinRatt; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFinRatt){if (value.Length>8)value = value.Substring(0, 8);private_dDateFinRatt = value;AjouteHistoriqueModification("private_dDateFinRatt");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrRevenu_brut

	#region classe BRIDATOTableRevenu_brut
	/// <summary>
	/// Table REVENU_BRUT de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableRevenu_brut : BRIDATOTable<BRIDATOEnrRevenu_brut>
	{
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrRevenu_brut);

		/// <summary>
		/// Only passes the connection to BRIDATOTable; EnrToEntite and EntiteToEnr below return
		/// their argument, so no copy is made.
		/// </summary>
		public BRIDATOTableRevenu_brut(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

		/// <summary>L'entité que le calcul des regroupements DSN remplit : l'enregistrement, dont les propriétés portent leurs rubriques.</summary>
		public static BRIDATOEnrRevenu_brut EnrToEntite(BRIDATOEnrRevenu_brut enr) => enr;

		/// <summary>L'enregistrement d'une entité remplie par le calcul des regroupements DSN.</summary>
		public BRIDATOEnrRevenu_brut EntiteToEnr(BRIDATOEnrRevenu_brut entite) => entite;
	}
	#endregion classe BRIDATOTableRevenu_brut
}
