/*
 * Maps a row of ELT_REVENU_NET onto a BRIDATOEnr record paired with BRIDATOTableElt_revenu_net,
 * with the same private-field and guarded-setter layout as the other records in this document. One
 * property, rMttCalc, also carries a RubriqueDsn attribute naming S21.G00.58.004 with the
 * BesoinCalcul option. The table class adds EnrToEntite and EntiteToEnr, which return their
 * argument itself. As a result, the entity a calculation fills and the record that gets saved are
 * the same object, and no copy is made.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrElt_revenu_net
	/// <summary>enregistrement de la table ELT_REVENU_NET de la base DSN du dossier : Élément de revenu net (S21.G00.58).</summary>
	[BRIDATOAttributTableBdd("ELT_REVENU_NET", false, false)]
	public class BRIDATOEnrElt_revenu_net : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("ERN_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("VER_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idVer = 0;
		[BRIDATOAttributRubriqueBdd("ERN_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sType = "";
		/// <summary>
		/// ERN_R_MTT_CALC is the only double column of this record and, unlike the string columns,
		/// has 0 as its last attribute argument.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ERN_R_MTT_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rMttCalc = 0;
		[BRIDATOAttributRubriqueBdd("ERN_D_DATE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateDeb = "";
		[BRIDATOAttributRubriqueBdd("ERN_D_DATE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateFin = "";
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableElt_revenu_net);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idVer { get { return private_idVer; } set { if (value != private_idVer){private_idVer = value;AjouteHistoriqueModification("private_idVer");} } }
		/// <summary>
		/// Two characters at most: "ABC" is stored as "AB", and null is stored as "".
		/// </summary>
		public string sType { get { return private_sType; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sType){if (value.Length>2)value = value.Substring(0, 2);private_sType = value;AjouteHistoriqueModification("private_sType");} } }
		/// <summary>
		/// The RubriqueDsn tag sits on the public property, whereas the column attribute for the
		/// same value sits on private_rMttCalc.
		/// </summary>
		[BridatoDsn.Entites.Autres.Dsn.RubriqueDsn("S21.G00.58.004", BridatoDsn.Entites.Autres.Dsn.RubriqueDsnOption.BesoinCalcul)]
		public double rMttCalc { get { return private_rMttCalc; } set { if (value != private_rMttCalc){private_rMttCalc = value;AjouteHistoriqueModification("private_rMttCalc");} } }
		/// <summary>
		/// Both dates are cut to 8 characters; nothing compares them with each other, so an end
		/// before a start is accepted.
		/// </summary>
		public string dDateDeb { get { return private_dDateDeb; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDeb){if (value.Length>8)value = value.Substring(0, 8);private_dDateDeb = value;AjouteHistoriqueModification("private_dDateDeb");} } }
		public string dDateFin { get { return private_dDateFin; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFin){if (value.Length>8)value = value.Substring(0, 8);private_dDateFin = value;AjouteHistoriqueModification("private_dDateFin");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrElt_revenu_net

	#region classe BRIDATOTableElt_revenu_net
	/// <summary>
	/// Table ELT_REVENU_NET de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableElt_revenu_net : BRIDATOTable<BRIDATOEnrElt_revenu_net>
	{
		/// <summary>
		/// Returns the record type whose getTypeBRIDATOTable points back to this class.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrElt_revenu_net);

		/// <summary>
		/// Passes the connection to the generic base. EnrToEntite is static and needs no instance,
		/// whereas EntiteToEnr needs a table built here.
		/// </summary>
		public BRIDATOTableElt_revenu_net(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

		/// <summary>L'entité que le calcul des regroupements DSN remplit : l'enregistrement, dont les propriétés portent leurs rubriques.</summary>
		public static BRIDATOEnrElt_revenu_net EnrToEntite(BRIDATOEnrElt_revenu_net enr) => enr;

		/// <summary>L'enregistrement d'une entité remplie par le calcul des regroupements DSN.</summary>
		public BRIDATOEnrElt_revenu_net EntiteToEnr(BRIDATOEnrElt_revenu_net entite) => entite;
	}
	#endregion classe BRIDATOTableElt_revenu_net
}
