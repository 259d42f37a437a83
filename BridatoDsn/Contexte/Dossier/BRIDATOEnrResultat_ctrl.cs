/*
 * Maps one RESULTAT_CTRL row, a message keyed to DSN_ID, to a record and declares its table.
 * Message type and line number are plain ints with no range check, and the two strings are bounded
 * by truncation in their setters. Each changed property is logged through
 * AjouteHistoriqueModification under its private field name.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrResultat_ctrl
	/// <summary>enregistrement de la table RESULTAT_CTRL de la base DSN du dossier : Résultat du contrôle d'une déclaration : 0 = erreur bloquante, 1 = avertissement.</summary>
	[BRIDATOAttributTableBdd("RESULTAT_CTRL", false, false)]
	public class BRIDATOEnrResultat_ctrl : BRIDATOEnr
	{
		#region propriétés
		[BRIDATOAttributRubriqueBdd("RC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		/// <summary>
		/// DSN_ID is also the column BRIDATOEnrVersement maps to idDsn, so results and versements
		/// can be matched on it.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DSN_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDsn = 0;
		/// <summary>
		/// Any int is accepted; the setter does not restrict it to the values listed in the class
		/// summary.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RC_I_TYPE_MSG", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iTypeMsg = 0;
		[BRIDATOAttributRubriqueBdd("RC_RUBRIQUE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 14)]
		private string private_sRubrique = "";
		/// <summary>
		/// Messages over 1000 characters are cut without notice by the sMessage setter, so only the
		/// first 1000 are kept.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RC_MESSAGE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 1000)]
		private string private_sMessage = "";
		[BRIDATOAttributRubriqueBdd("RC_I_LIGNE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iLigne = 0;
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableResultat_ctrl);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDsn { get { return private_idDsn; } set { if (value != private_idDsn){private_idDsn = value;AjouteHistoriqueModification("private_idDsn");} } }
		public int iTypeMsg { get { return private_iTypeMsg; } set { if (value != private_iTypeMsg){private_iTypeMsg = value;AjouteHistoriqueModification("private_iTypeMsg");} } }
		public string sRubrique { get { return private_sRubrique; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sRubrique){if (value.Length>14)value = value.Substring(0, 14);private_sRubrique = value;AjouteHistoriqueModification("private_sRubrique");} } }
		/// <summary>
		/// Null and "" both end as "". Because the comparison comes before truncation, a
		/// 1200-character text is first found different, then stored as its first 1000 characters.
		/// </summary>
		public string sMessage { get { return private_sMessage; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sMessage){if (value.Length>1000)value = value.Substring(0, 1000);private_sMessage = value;AjouteHistoriqueModification("private_sMessage");} } }
		public int iLigne { get { return private_iLigne; } set { if (value != private_iLigne){private_iLigne = value;AjouteHistoriqueModification("private_iLigne");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrResultat_ctrl

	#region classe BRIDATOTableResultat_ctrl
	/// <summary>
	/// Table RESULTAT_CTRL de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableResultat_ctrl : BRIDATOTable<BRIDATOEnrResultat_ctrl>
	{
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrResultat_ctrl);

		/// <summary>
		/// Only passes the connection to BRIDATOTable; unlike the versement and remuneration
		/// tables, this one has no entity conversion.
		/// </summary>
		public BRIDATOTableResultat_ctrl(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableResultat_ctrl
}
