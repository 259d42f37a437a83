/*
 * Maps one row of the MODELE_PARAM table to an object: a long identifier, two flags and six text
 * columns, each wrapped by a property. Each setter compares against the stored value and calls
 * AjouteHistoriqueModification with the private field name only on a real change. The six string
 * setters all normalise null to "" and cut input at 100 characters, the attribute's last argument.
 * getTypeBRIDATOTable pairs the record with BRIDATOTableModele_param.
 */
using System;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	[BRIDATOAttributTableBdd("MODELE_PARAM", false, false)]
	public class BRIDATOEnrModele_param : BRIDATOEnr
	{
		public BRIDATOEnrModele_param()
			{
			}

		public override Type getTypeBRIDATOTable()
			{
			return typeof(BRIDATOTableModele_param);
			}

		public override string ToString()
			{
			// Returns MPAR_ID as text, the one field whose second attribute argument is true; an
			// id of 1234567890123 prints as "1234567890123".
			return private_idId.ToString();
			}

		#region Rubriques de l'enregistrement

			/// <summary>
			/// The identifier is a long here, while the other records in this folder use int for
			/// their id fields.
			/// </summary>
			[BRIDATOAttributRubriqueBdd("MPAR_ID", true, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 0)]
			private long private_idId;
		 	public long idId
				{
				get { return private_idId; }
				set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } }
				}

			[BRIDATOAttributRubriqueBdd("MPAR_B_MODIF", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 0)]
			private bool private_bModif;
		 	public bool bModif
				{
				get { return private_bModif; }
				set { if (value != private_bModif) { private_bModif = value; AjouteHistoriqueModification("private_bModif"); } }
				}

			[BRIDATOAttributRubriqueBdd("MPAR_B_COMMUN", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 0)]
			private bool private_bCommun;
		 	public bool bCommun
				{
				get { return private_bCommun; }
				set { if (value != private_bCommun) { private_bCommun = value; AjouteHistoriqueModification("private_bCommun"); } }
				}

			[BRIDATOAttributRubriqueBdd("MPAR_SECTION", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 100)]
			private string private_sSection = "";
		 	public string sSection
				{
				get { return private_sSection; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					// A 150-character section is stored as its first 100 characters; null or "" is
					// stored as "".
					if (value != private_sSection) { if (!string.IsNullOrEmpty(value) && value.Length > 100) value = value.Substring(0, 100); private_sSection = value; AjouteHistoriqueModification("private_sSection"); } }
				}

			[BRIDATOAttributRubriqueBdd("MPAR_ENTREE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 100)]
			private string private_sEntree = "";
		 	public string sEntree
				{
				get { return private_sEntree; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					if (value != private_sEntree) { if (!string.IsNullOrEmpty(value) && value.Length > 100) value = value.Substring(0, 100); private_sEntree = value; AjouteHistoriqueModification("private_sEntree"); } }
				}

			[BRIDATOAttributRubriqueBdd("MPAR_TYPE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 100)]
			private string private_sType = "";
		 	public string sType
				{
				get { return private_sType; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					if (value != private_sType) { if (!string.IsNullOrEmpty(value) && value.Length > 100) value = value.Substring(0, 100); private_sType = value; AjouteHistoriqueModification("private_sType"); } }
				}

			[BRIDATOAttributRubriqueBdd("MPAR_VALDEF", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 100)]
			private string private_sValdef = "";
		 	public string sValdef
				{
				get { return private_sValdef; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					if (value != private_sValdef) { if (!string.IsNullOrEmpty(value) && value.Length > 100) value = value.Substring(0, 100); private_sValdef = value; AjouteHistoriqueModification("private_sValdef"); } }
				}

			[BRIDATOAttributRubriqueBdd("MPAR_AIDE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 100)]
			private string private_sAide = "";
		 	public string sAide
				{
				get { return private_sAide; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					if (value != private_sAide) { if (!string.IsNullOrEmpty(value) && value.Length > 100) value = value.Substring(0, 100); private_sAide = value; AjouteHistoriqueModification("private_sAide"); } }
				}

		#endregion	// Rubriques
	}
}
