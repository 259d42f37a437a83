/*
 * Maps a row of PREAVIS, which refers to a DSN_ID, a DC_ID and a CT_ID and holds a 2-character
 * type plus start and end dates, to a record, and pairs it with its table class. The dates are
 * text cut to 8 characters. Each setter logs a changed value through AjouteHistoriqueModification
 * under the private field's name.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrPreavis
	/// <summary>enregistrement de la table PREAVIS de la base DSN du dossier : Préavis de fin de contrat (S21.G00.63).</summary>
	[BRIDATOAttributTableBdd("PREAVIS", false, false)]
	public class BRIDATOEnrPreavis : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("PRE_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		/// <summary>
		/// Three separate reference ids are kept. Each starts at 0, and none is checked against the
		/// others.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DSN_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDsn = 0;
		[BRIDATOAttributRubriqueBdd("DC_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDc = 0;
		[BRIDATOAttributRubriqueBdd("CT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idCt = 0;
		[BRIDATOAttributRubriqueBdd("PRE_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sType = "";
		/// <summary>
		/// The start and end dates are set independently; nothing here checks that the end date
		/// falls on or after the start date.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PRE_D_DATE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateDeb = "";
		[BRIDATOAttributRubriqueBdd("PRE_D_DATE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateFin = "";
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTablePreavis);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDsn { get { return private_idDsn; } set { if (value != private_idDsn){private_idDsn = value;AjouteHistoriqueModification("private_idDsn");} } }
		public long idDc { get { return private_idDc; } set { if (value != private_idDc){private_idDc = value;AjouteHistoriqueModification("private_idDc");} } }
		public long idCt { get { return private_idCt; } set { if (value != private_idCt){private_idCt = value;AjouteHistoriqueModification("private_idCt");} } }
		/// <summary>
		/// The type keeps at most 2 characters.
		/// </summary>
		public string sType { get { return private_sType; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sType){if (value.Length>2)value = value.Substring(0, 2);private_sType = value;AjouteHistoriqueModification("private_sType");} } }
		public string dDateDeb { get { return private_dDateDeb; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDeb){if (value.Length>8)value = value.Substring(0, 8);private_dDateDeb = value;AjouteHistoriqueModification("private_dDateDeb");} } }
		/// <summary>
		/// A null or empty end date is stored as "". A longer text is cut to 8 characters, and the
		/// change is logged only when the uncut value differs from the stored one.
		/// </summary>
		public string dDateFin { get { return private_dDateFin; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFin){if (value.Length>8)value = value.Substring(0, 8);private_dDateFin = value;AjouteHistoriqueModification("private_dDateFin");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrPreavis

	#region classe BRIDATOTablePreavis
	/// <summary>
	/// Table PREAVIS de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTablePreavis : BRIDATOTable<BRIDATOEnrPreavis>
	{
		/// <summary>
		/// Pairs this table with BRIDATOEnrPreavis for the generic base.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrPreavis);

		public BRIDATOTablePreavis(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTablePreavis
}
