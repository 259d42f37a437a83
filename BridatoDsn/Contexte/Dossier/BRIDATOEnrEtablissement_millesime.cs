/*
 * Maps a row of ETABLISSEMENT_MILLESIME, which holds a year and an int from EMI_I_DECAL_FISCAL for
 * an ETA_ID, to a record, and pairs it with its table class. Each setter stores a new value only
 * when it differs from the current one, then logs the field's name through
 * AjouteHistoriqueModification.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrEtablissement_millesime
	/// <summary>enregistrement de la table ETABLISSEMENT_MILLESIME de la base DSN du dossier : Données annuelles de l'établissement.</summary>
	[BRIDATOAttributTableBdd("ETABLISSEMENT_MILLESIME", false, false)]
	public class BRIDATOEnrEtablissement_millesime : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("EMI_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("ETA_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idEta = 0;
		/// <summary>
		/// Both int columns have 0 as their attribute size, and their setters take any int,
		/// negatives included, with no range check.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EMI_I_ANNEE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iAnnee = 0;
		[BRIDATOAttributRubriqueBdd("EMI_I_DECAL_FISCAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iDecalFiscal = 0;
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableEtablissement_millesime);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idEta { get { return private_idEta; } set { if (value != private_idEta){private_idEta = value;AjouteHistoriqueModification("private_idEta");} } }
		/// <summary>
		/// Setting the same year again adds no history entry.
		/// </summary>
		public int iAnnee { get { return private_iAnnee; } set { if (value != private_iAnnee){private_iAnnee = value;AjouteHistoriqueModification("private_iAnnee");} } }
		public int iDecalFiscal { get { return private_iDecalFiscal; } set { if (value != private_iDecalFiscal){private_iDecalFiscal = value;AjouteHistoriqueModification("private_iDecalFiscal");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrEtablissement_millesime

	#region classe BRIDATOTableEtablissement_millesime
	/// <summary>
	/// Table ETABLISSEMENT_MILLESIME de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableEtablissement_millesime : BRIDATOTable<BRIDATOEnrEtablissement_millesime>
	{
		/// <summary>
		/// Must name the record type whose getTypeBRIDATOTable returns this table.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrEtablissement_millesime);

		public BRIDATOTableEtablissement_millesime(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableEtablissement_millesime
}
