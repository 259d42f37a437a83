/*
 * Maps a row of ASSUJETTISSEMENT_FISCAL to a record with change-reporting properties and pairs it
 * with its table class. The table also converts between records and the entities that the DSN
 * grouping calculation fills. Going to an entity makes a new record with every field except
 * rMontantCalc copied, so the entity starts with a computed amount of 0. Coming back returns the
 * entity object itself, with no copy, so the caller gets a different object from the one it passed
 * to EnrToEntite.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrAssujettissement_fiscal
	/// <summary>enregistrement de la table ASSUJETTISSEMENT_FISCAL de la base DSN du dossier : Assujettissement fiscal de l'établissement (S21.G00.44).</summary>
	[BRIDATOAttributTableBdd("ASSUJETTISSEMENT_FISCAL", false, false)]
	public class BRIDATOEnrAssujettissement_fiscal : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("AF_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("DSN_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDsn = 0;
		[BRIDATOAttributRubriqueBdd("AF_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 3)]
		private string private_sCode = "";
		[BRIDATOAttributRubriqueBdd("AF_I_MILLESIME", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iMillesime = 0;
		[BRIDATOAttributRubriqueBdd("AF_MOTIF_NON_ASSUJ", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sMotifNonAssuj = "";
		/// <summary>
		/// This is the only field EnrToEntite leaves out, so an entity always starts here at 0.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("AF_R_MONTANT_CALC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rMontantCalc = 0;
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableAssujettissement_fiscal);
		#endregion BRIDATOEnr

		#region proprietes d accés
		/// <summary>
		/// The setters report only real changes, so a copy built with an object initializer reports
		/// each copied field that differs from its default, for example a nonzero idId.
		/// </summary>
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDsn { get { return private_idDsn; } set { if (value != private_idDsn){private_idDsn = value;AjouteHistoriqueModification("private_idDsn");} } }
		/// <summary>
		/// AF_CODE holds up to 3 characters: "ABCD" is stored as "ABC", and null becomes "".
		/// </summary>
		public string sCode { get { return private_sCode; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCode){if (value.Length>3)value = value.Substring(0, 3);private_sCode = value;AjouteHistoriqueModification("private_sCode");} } }
		public int iMillesime { get { return private_iMillesime; } set { if (value != private_iMillesime){private_iMillesime = value;AjouteHistoriqueModification("private_iMillesime");} } }
		/// <summary>
		/// The same rule applies at 2 characters.
		/// </summary>
		public string sMotifNonAssuj { get { return private_sMotifNonAssuj; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sMotifNonAssuj){if (value.Length>2)value = value.Substring(0, 2);private_sMotifNonAssuj = value;AjouteHistoriqueModification("private_sMotifNonAssuj");} } }
		/// <summary>
		/// Of the properties here, only rMontantCalc carries a DSN rubric tag, with the
		/// BesoinCalcul option.
		/// </summary>
		[BridatoDsn.Entites.Autres.Dsn.RubriqueDsn("S21.G00.44.002", BridatoDsn.Entites.Autres.Dsn.RubriqueDsnOption.BesoinCalcul)]
		public double rMontantCalc { get { return private_rMontantCalc; } set { if (value != private_rMontantCalc){private_rMontantCalc = value;AjouteHistoriqueModification("private_rMontantCalc");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrAssujettissement_fiscal

	#region classe BRIDATOTableAssujettissement_fiscal
	/// <summary>
	/// Table ASSUJETTISSEMENT_FISCAL de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableAssujettissement_fiscal : BRIDATOTable<BRIDATOEnrAssujettissement_fiscal>
	{
		/// <summary>
		/// Names the record type this table builds; paired with getTypeBRIDATOTable above.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrAssujettissement_fiscal);

		/// <summary>
		/// Passes the connection straight to the base table.
		/// </summary>
		public BRIDATOTableAssujettissement_fiscal(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

		/// <summary>L'entité que le calcul des regroupements DSN remplit : une copie de l'enregistrement sans son montant, que le
		/// calcul des assujettissements ajoute ensuite au montant enregistré.</summary>
		public static BRIDATOEnrAssujettissement_fiscal EnrToEntite(BRIDATOEnrAssujettissement_fiscal enr) =>
			new BRIDATOEnrAssujettissement_fiscal { idId = enr.idId, idDsn = enr.idDsn, sCode = enr.sCode, iMillesime = enr.iMillesime, sMotifNonAssuj = enr.sMotifNonAssuj };

		/// <summary>L'enregistrement d'une entité remplie par le calcul des regroupements DSN.</summary>
		public BRIDATOEnrAssujettissement_fiscal EntiteToEnr(BRIDATOEnrAssujettissement_fiscal entite) => entite;
	}
	#endregion classe BRIDATOTableAssujettissement_fiscal
}
