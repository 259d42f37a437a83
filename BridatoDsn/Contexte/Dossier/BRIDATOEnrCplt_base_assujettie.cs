/*
 * Holds one CPLT_BASE_ASSUJETTIE row as a record and declares its table class. Each row carries a
 * two-character type, a nullable entered amount and a calculated amount, and only the calculated
 * amount carries a DSN rubric. Setters store only changed values and report them to
 * AjouteHistoriqueModification. EnrToEntite and EntiteToEnr return the instance passed in.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrCplt_base_assujettie
	/// <summary>enregistrement de la table CPLT_BASE_ASSUJETTIE de la base DSN du dossier : Composant de base assujettie (S21.G00.79).</summary>
	[BRIDATOAttributTableBdd("CPLT_BASE_ASSUJETTIE", false, false)]
	public class BRIDATOEnrCplt_base_assujettie : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("CBA_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		/// <summary>
		/// BA_ID is the same column name that COTISATION_PROPORTIONNELLE uses. The setter stores
		/// any long, including 0, without checking it.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("BA_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idBa = 0;
		/// <summary>
		/// CBA_TYPE holds at most 2 characters, and sType's setter cuts longer input, so "ABC" is
		/// stored as "AB".
		/// </summary>
		[BRIDATOAttributRubriqueBdd("CBA_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sType = "";
		/// <summary>
		/// Starts as null and is the one field here whose fifth attribute argument is true; the
		/// calculated amount below starts at 0.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("CBA_R_MONTANT_SAISI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, true, 46, 0)]
		private double? private_rMontantSaisi = null;
		[BRIDATOAttributRubriqueBdd("CBA_R_MONTANT_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rMontantCalc = 0;
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableCplt_base_assujettie);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idBa { get { return private_idBa; } set { if (value != private_idBa){private_idBa = value;AjouteHistoriqueModification("private_idBa");} } }
		public string sType { get { return private_sType; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sType){if (value.Length>2)value = value.Substring(0, 2);private_sType = value;AjouteHistoriqueModification("private_sType");} } }
		/// <summary>
		/// Comparison on double? means that assigning null while null is stored does nothing,
		/// whereas assigning 0 at that point is a change that is logged.
		/// </summary>
		public double? rMontantSaisi { get { return private_rMontantSaisi; } set { if (value != private_rMontantSaisi){private_rMontantSaisi = value;AjouteHistoriqueModification("private_rMontantSaisi");} } }
		[BridatoDsn.Entites.Autres.Dsn.RubriqueDsn("S21.G00.79.004", BridatoDsn.Entites.Autres.Dsn.RubriqueDsnOption.BesoinCalcul)]
		public double rMontantCalc { get { return private_rMontantCalc; } set { if (value != private_rMontantCalc){private_rMontantCalc = value;AjouteHistoriqueModification("private_rMontantCalc");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrCplt_base_assujettie

	#region classe BRIDATOTableCplt_base_assujettie
	/// <summary>
	/// Table CPLT_BASE_ASSUJETTIE de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableCplt_base_assujettie : BRIDATOTable<BRIDATOEnrCplt_base_assujettie>
	{
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrCplt_base_assujettie);

		public BRIDATOTableCplt_base_assujettie(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

		/// <summary>L'entité que le calcul des regroupements DSN remplit : l'enregistrement, dont les propriétés portent leurs rubriques.</summary>
		public static BRIDATOEnrCplt_base_assujettie EnrToEntite(BRIDATOEnrCplt_base_assujettie enr) => enr;

		/// <summary>L'enregistrement d'une entité remplie par le calcul des regroupements DSN.</summary>
		public BRIDATOEnrCplt_base_assujettie EntiteToEnr(BRIDATOEnrCplt_base_assujettie entite) => entite;
	}
	#endregion classe BRIDATOTableCplt_base_assujettie
}
