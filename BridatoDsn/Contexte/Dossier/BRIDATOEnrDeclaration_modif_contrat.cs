/*
 * Maps one row of the DECLARATION_MODIF_CONTRAT table, which ties a change to a row through DC_ID
 * and holds a date string, an old value and a rubric code. It also pairs the record with its table
 * type. Setters store only changed values, cut strings to the length given in each column
 * attribute, and report each change through AjouteHistoriqueModification. The table class passes
 * its connection to the generic base and adds a static helper that returns a new entity object.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrDeclaration_modif_contrat
	/// <summary>enregistrement de la table DECLARATION_MODIF_CONTRAT de la base DSN du dossier : Changement de contrat déclaré (S21.G00.41).</summary>
	[BRIDATOAttributTableBdd("DECLARATION_MODIF_CONTRAT", false, false)]
	public class BRIDATOEnrDeclaration_modif_contrat : BRIDATOEnr
	{
		#region propriétés
		/// <summary>
		/// Only this column has true as the second attribute argument; all the other fields have
		/// false.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DMC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		[BRIDATOAttributRubriqueBdd("DC_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDc = 0;
		/// <summary>
		/// The date is kept as a string of at most 8 characters. Its setter truncates the value but
		/// does not parse or validate it, so any text up to that length is accepted.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DMC_D_DATE_MODIF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateModif = "";
		[BRIDATOAttributRubriqueBdd("DMC_ANCIENNE_VALEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 120)]
		private string private_sAncienneValeur = "";
		[BRIDATOAttributRubriqueBdd("DMC_RUBRIQUE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 14)]
		private string private_sRubrique = "";
		#endregion proprietes

		#region BRIDATOEnr
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableDeclaration_modif_contrat);
		#endregion BRIDATOEnr

		#region proprietes d accés
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDc { get { return private_idDc; } set { if (value != private_idDc){private_idDc = value;AjouteHistoriqueModification("private_idDc");} } }
		public string dDateModif { get { return private_dDateModif; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateModif){if (value.Length>8)value = value.Substring(0, 8);private_dDateModif = value;AjouteHistoriqueModification("private_dDateModif");} } }
		/// <summary>
		/// A 130-character old value is stored as its first 120 characters, and null is stored as
		/// an empty string.
		/// </summary>
		public string sAncienneValeur { get { return private_sAncienneValeur; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sAncienneValeur){if (value.Length>120)value = value.Substring(0, 120);private_sAncienneValeur = value;AjouteHistoriqueModification("private_sAncienneValeur");} } }
		/// <summary>
		/// Rubric codes are cut to 14 characters. The comparison with the stored value runs before
		/// the cut, on the full input.
		/// </summary>
		public string sRubrique { get { return private_sRubrique; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sRubrique){if (value.Length>14)value = value.Substring(0, 14);private_sRubrique = value;AjouteHistoriqueModification("private_sRubrique");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrDeclaration_modif_contrat

	#region classe BRIDATOTableDeclaration_modif_contrat
	/// <summary>
	/// Table DECLARATION_MODIF_CONTRAT de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableDeclaration_modif_contrat : BRIDATOTable<BRIDATOEnrDeclaration_modif_contrat>
	{
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrDeclaration_modif_contrat);

		/// <summary>
		/// Passes the connection to the generic base unchanged.
		/// </summary>
		public BRIDATOTableDeclaration_modif_contrat(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

		/// <summary>Les rubriques qu'un changement de contrat peut tenir (un enregistrement n'en tient qu'une).</summary>
		public static Entites.Dossier.DeclarationModifContrat EnrToEntite(BRIDATOEnrDeclaration_modif_contrat enr) => new Entites.Dossier.DeclarationModifContrat();
	}
	#endregion classe BRIDATOTableDeclaration_modif_contrat
}
