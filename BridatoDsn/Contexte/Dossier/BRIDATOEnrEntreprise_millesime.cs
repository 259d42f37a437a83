/*
 * Maps a row of ENTREPRISE_MILLESIME onto a BRIDATOEnr record paired with
 * BRIDATOTableEntreprise_millesime. Each row stores a long under ENT_ID, two int columns,
 * EM_I_MILLESIME and EM_I_EFFECTIF, and two 8-character date strings. The properties follow the
 * same guarded-setter rule as the other records: compare, store, then record the private field's
 * name.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrEntreprise_millesime
	/// <summary>enregistrement de la table ENTREPRISE_MILLESIME de la base DSN du dossier : Données annuelles de l'entreprise (effectif, CVAE).</summary>
	[BRIDATOAttributTableBdd("ENTREPRISE_MILLESIME", false, false)]
	public class BRIDATOEnrEntreprise_millesime : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("EM_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		/// <summary>
		/// ENT_ID has the same name as the key column of BRIDATOEnrEntreprise; the record keeps it
		/// as a plain long.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ENT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idEnt = 0;
		[BRIDATOAttributRubriqueBdd("EM_I_MILLESIME", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iMillesime = 0;
		[BRIDATOAttributRubriqueBdd("EM_I_EFFECTIF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iEffectif = 0;
		[BRIDATOAttributRubriqueBdd("EM_D_DATE_DEB_CVAE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateDebCvae = "";
		[BRIDATOAttributRubriqueBdd("EM_D_DATE_FIN_CVAE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateFinCvae = "";
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableEntreprise_millesime);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idEnt { get { return private_idEnt; } set { if (value != private_idEnt){private_idEnt = value;AjouteHistoriqueModification("private_idEnt");} } }
		/// <summary>
		/// iMillesime and iEffectif accept any int, including 0 and negative values; 0 is also the
		/// starting value, so assigning 0 to a new record records nothing.
		/// </summary>
		public int iMillesime { get { return private_iMillesime; } set { if (value != private_iMillesime){private_iMillesime = value;AjouteHistoriqueModification("private_iMillesime");} } }
		public int iEffectif { get { return private_iEffectif; } set { if (value != private_iEffectif){private_iEffectif = value;AjouteHistoriqueModification("private_iEffectif");} } }
		/// <summary>
		/// Cut to 8 characters after the comparison; the two dates are not checked against each
		/// other, so an end before a start is stored as given.
		/// </summary>
		public string dDateDebCvae { get { return private_dDateDebCvae; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDebCvae){if (value.Length>8)value = value.Substring(0, 8);private_dDateDebCvae = value;AjouteHistoriqueModification("private_dDateDebCvae");} } }
		public string dDateFinCvae { get { return private_dDateFinCvae; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFinCvae){if (value.Length>8)value = value.Substring(0, 8);private_dDateFinCvae = value;AjouteHistoriqueModification("private_dDateFinCvae");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrEntreprise_millesime

	#region classe BRIDATOTableEntreprise_millesime
	/// <summary>
	/// Table ENTREPRISE_MILLESIME de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableEntreprise_millesime : BRIDATOTable<BRIDATOEnrEntreprise_millesime>
	{
		/// <summary>
		/// Returns the record type that BRIDATOEnrEntreprise_millesime.getTypeBRIDATOTable points
		/// back from.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrEntreprise_millesime);

		/// <summary>
		/// Forwards the connection to the generic base table.
		/// </summary>
		public BRIDATOTableEntreprise_millesime(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableEntreprise_millesime
}
