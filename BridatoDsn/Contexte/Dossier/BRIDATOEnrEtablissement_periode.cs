/*
 * Maps a row of ETABLISSEMENT_PERIODE to a record holding a month date, a count and an accounting
 * close date for an ETA_ID, and pairs it with its table class. The dates are text cut to 8
 * characters, with null stored as "". Each changed value is logged by field name through
 * AjouteHistoriqueModification.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrEtablissement_periode
	/// <summary>enregistrement de la table ETABLISSEMENT_PERIODE de la base DSN du dossier : Données mensuelles de l'établissement (effectif de fin de période).</summary>
	[BRIDATOAttributTableBdd("ETABLISSEMENT_PERIODE", false, false)]
	public class BRIDATOEnrEtablissement_periode : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("EP_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("ETA_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idEta = 0;
		/// <summary>
		/// The month and close dates are separate texts; nothing here ties one to the other or
		/// checks their content.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EP_D_DATE_MOIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateMois = "";
		/// <summary>
		/// The headcount is a plain int, and its setter accepts any value, including 0 or a
		/// negative one.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EP_I_EFFECTIF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iEffectif = 0;
		[BRIDATOAttributRubriqueBdd("EP_D_DATE_CLOTURE_COMPTABLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateClotureComptable = "";
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableEtablissement_periode);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idEta { get { return private_idEta; } set { if (value != private_idEta){private_idEta = value;AjouteHistoriqueModification("private_idEta");} } }
		/// <summary>
		/// A 9-character text is cut to its first 8 characters before it is stored and logged, and
		/// an empty or null value clears the date to "".
		/// </summary>
		public string dDateMois { get { return private_dDateMois; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateMois){if (value.Length>8)value = value.Substring(0, 8);private_dDateMois = value;AjouteHistoriqueModification("private_dDateMois");} } }
		public int iEffectif { get { return private_iEffectif; } set { if (value != private_iEffectif){private_iEffectif = value;AjouteHistoriqueModification("private_iEffectif");} } }
		public string dDateClotureComptable { get { return private_dDateClotureComptable; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateClotureComptable){if (value.Length>8)value = value.Substring(0, 8);private_dDateClotureComptable = value;AjouteHistoriqueModification("private_dDateClotureComptable");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrEtablissement_periode

	#region classe BRIDATOTableEtablissement_periode
	/// <summary>
	/// Table ETABLISSEMENT_PERIODE de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableEtablissement_periode : BRIDATOTable<BRIDATOEnrEtablissement_periode>
	{
		/// <summary>
		/// Pairs this table with BRIDATOEnrEtablissement_periode for the generic base.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrEtablissement_periode);

		public BRIDATOTableEtablissement_periode(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableEtablissement_periode
}
