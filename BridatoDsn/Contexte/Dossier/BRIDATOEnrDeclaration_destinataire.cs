/*
 * Maps one row of the DECLARATION_DESTINATAIRE table, a declaration id plus a code of up to 20
 * characters, and pairs the record with its table type. Setters report each real change through
 * AjouteHistoriqueModification, keyed by the name of the backing field.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrDeclaration_destinataire
	/// <summary>enregistrement de la table DECLARATION_DESTINATAIRE de la base DSN du dossier : Destinataire d'une déclaration (S20.G00.08).</summary>
	[BRIDATOAttributTableBdd("DECLARATION_DESTINATAIRE", false, false)]
	public class BRIDATOEnrDeclaration_destinataire : BRIDATOEnr
	{
		#region propriétés
		/// <summary>
		/// Only this column has true as the second attribute argument; the last argument is the
		/// string length, or 0 for numeric columns.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DD_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("DSN_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDsn = 0;
		[BRIDATOAttributRubriqueBdd("DD_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sCode = "";
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableDeclaration_destinataire);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDsn { get { return private_idDsn; } set { if (value != private_idDsn){private_idDsn = value;AjouteHistoriqueModification("private_idDsn");} } }
		/// <summary>
		/// Null becomes an empty string, and a value longer than 20 characters keeps only its first
		/// 20. Assigning the value already stored records nothing.
		/// </summary>
		public string sCode { get { return private_sCode; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCode){if (value.Length>20)value = value.Substring(0, 20);private_sCode = value;AjouteHistoriqueModification("private_sCode");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrDeclaration_destinataire

	#region classe BRIDATOTableDeclaration_destinataire
	/// <summary>
	/// Table DECLARATION_DESTINATAIRE de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableDeclaration_destinataire : BRIDATOTable<BRIDATOEnrDeclaration_destinataire>
	{
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrDeclaration_destinataire);

		/// <summary>
		/// Passes the connection to the generic base; this part of the partial class holds no
		/// state.
		/// </summary>
		public BRIDATOTableDeclaration_destinataire(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableDeclaration_destinataire
}
