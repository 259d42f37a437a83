/*
 * Maps a row of PENIBILITE, which holds a 2-character factor, a year and a 2-character code for a
 * DC_ID, to a record, and pairs it with its table class. The text setters turn null into "" and
 * cut to 2 characters. Every setter logs a changed value by the field's name.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrPenibilite
	/// <summary>enregistrement de la table PENIBILITE de la base DSN du dossier : Facteur de pénibilité d'un contrat (S21.G00.34).</summary>
	[BRIDATOAttributTableBdd("PENIBILITE", false, false)]
	public class BRIDATOEnrPenibilite : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("PEN_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("DC_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDc = 0;
		/// <summary>
		/// The factor and the code are both cut to 2 characters, the size in their attributes.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PEN_FACTEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sFacteur = "";
		/// <summary>
		/// The year is an int with no range check.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PEN_I_ANNEE_RATT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iAnneeRatt = 0;
		[BRIDATOAttributRubriqueBdd("PEN_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sCode = "";
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTablePenibilite);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDc { get { return private_idDc; } set { if (value != private_idDc){private_idDc = value;AjouteHistoriqueModification("private_idDc");} } }
		/// <summary>
		/// Setting "123" stores "12"; setting null over "12" stores "" and logs the change.
		/// </summary>
		public string sFacteur { get { return private_sFacteur; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sFacteur){if (value.Length>2)value = value.Substring(0, 2);private_sFacteur = value;AjouteHistoriqueModification("private_sFacteur");} } }
		public int iAnneeRatt { get { return private_iAnneeRatt; } set { if (value != private_iAnneeRatt){private_iAnneeRatt = value;AjouteHistoriqueModification("private_iAnneeRatt");} } }
		public string sCode { get { return private_sCode; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCode){if (value.Length>2)value = value.Substring(0, 2);private_sCode = value;AjouteHistoriqueModification("private_sCode");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrPenibilite

	#region classe BRIDATOTablePenibilite
	/// <summary>
	/// Table PENIBILITE de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTablePenibilite : BRIDATOTable<BRIDATOEnrPenibilite>
	{
		/// <summary>
		/// Must name the record type whose getTypeBRIDATOTable returns this table.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrPenibilite);

		public BRIDATOTablePenibilite(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTablePenibilite
}
