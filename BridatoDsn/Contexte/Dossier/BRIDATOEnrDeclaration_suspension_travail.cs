/*
 * Maps one row of the DECLARATION_SUSPENSION_TRAVAIL table onto a BRIDATOEnr record, and pairs
 * that record with a BRIDATOTable subclass for the same table. Each column is a private field
 * whose BRIDATOAttributRubriqueBdd names the column. Public properties wrap the fields and call
 * AjouteHistoriqueModification with the private field's name only when the assigned value differs
 * from the stored one. The record and table classes return each other's type through
 * getTypeBRIDATOTable and getTypeEnregistrement, so the base classes can go from one to the other.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrDeclaration_suspension_travail
	/// <summary>enregistrement de la table DECLARATION_SUSPENSION_TRAVAIL de la base DSN du dossier : Suspension de contrat déclarée (S21.G00.65).</summary>
	[BRIDATOAttributTableBdd("DECLARATION_SUSPENSION_TRAVAIL", false, false)]
	public class BRIDATOEnrDeclaration_suspension_travail : BRIDATOEnr
	{
		#region propriétés
		/// <summary>
		/// Only this field has true as its second attribute argument; DSN_ID and CT_ID are plain
		/// long columns, and DSN_ID has the same name as the key column of BRIDATOEnrDsn.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DST_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("DSN_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDsn = 0;
		[BRIDATOAttributRubriqueBdd("CT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idCt = 0;
		/// <summary>
		/// For string columns the last attribute argument is the length the setter truncates to: 3
		/// here, and 8 for both dates.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DST_MOTIF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 3)]
		private string private_sMotif = "";
		[BRIDATOAttributRubriqueBdd("DST_D_DATE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateDeb = "";
		[BRIDATOAttributRubriqueBdd("DST_D_DATE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateFin = "";
		[BRIDATOAttributRubriqueBdd("DST_R_NB_JOUSUS_FRAC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rNbJoususFrac = 0;
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableDeclaration_suspension_travail);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDsn { get { return private_idDsn; } set { if (value != private_idDsn){private_idDsn = value;AjouteHistoriqueModification("private_idDsn");} } }
		public long idCt { get { return private_idCt; } set { if (value != private_idCt){private_idCt = value;AjouteHistoriqueModification("private_idCt");} } }
		/// <summary>
		/// Null or empty becomes "", and the comparison runs before truncation, so setting "ABCDE"
		/// while "ABC" is stored puts "ABC" back and still records a modification.
		/// </summary>
		public string sMotif { get { return private_sMotif; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sMotif){if (value.Length>3)value = value.Substring(0, 3);private_sMotif = value;AjouteHistoriqueModification("private_sMotif");} } }
		public string dDateDeb { get { return private_dDateDeb; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDeb){if (value.Length>8)value = value.Substring(0, 8);private_dDateDeb = value;AjouteHistoriqueModification("private_dDateDeb");} } }
		public string dDateFin { get { return private_dDateFin; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFin){if (value.Length>8)value = value.Substring(0, 8);private_dDateFin = value;AjouteHistoriqueModification("private_dDateFin");} } }
		/// <summary>
		/// The field is a double compared with !=, and NaN never equals itself, so assigning NaN
		/// records a modification every time.
		/// </summary>
		public double rNbJoususFrac { get { return private_rNbJoususFrac; } set { if (value != private_rNbJoususFrac){private_rNbJoususFrac = value;AjouteHistoriqueModification("private_rNbJoususFrac");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrDeclaration_suspension_travail

	#region classe BRIDATOTableDeclaration_suspension_travail
	/// <summary>
	/// Table DECLARATION_SUSPENSION_TRAVAIL de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableDeclaration_suspension_travail : BRIDATOTable<BRIDATOEnrDeclaration_suspension_travail>
	{
		/// <summary>
		/// Returns the record type whose getTypeBRIDATOTable points to this class, closing the
		/// pair.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrDeclaration_suspension_travail);

		public BRIDATOTableDeclaration_suspension_travail(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
	}
	#endregion classe BRIDATOTableDeclaration_suspension_travail
}
