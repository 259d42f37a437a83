/*
 * Maps one row of the ORGANISME table to an object: an integer id plus code, type, SIRET, label,
 * two address lines, postal code, city and another code, all as text. Every setter compares the
 * incoming value against the stored field and only on a difference stores it and calls
 * AjouteHistoriqueModification with the private field name. String setters turn null into "" and
 * then cut input to the column's length, which is the attribute's last argument and differs per
 * column (64, 2, 14, 50, 45, 5, 6). getTypeBRIDATOTable pairs the record with
 * BRIDATOTableOrganisme.
 */
using System;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	[BRIDATOAttributTableBdd("ORGANISME", false, false)]
	public class BRIDATOEnrOrganisme : BRIDATOEnr
	{
		public BRIDATOEnrOrganisme()
			{
			}

		public override Type getTypeBRIDATOTable()
			{
			return typeof(BRIDATOTableOrganisme);
			}

		public override string ToString()
			{
			// Returns ORG_ID, the one field whose second attribute argument is true.
			return private_idId.ToString();
			}

		#region Rubriques de l'enregistrement

			[BRIDATOAttributRubriqueBdd("ORG_ID", true, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 7, 0)]
			private int private_idId;
		 	public int idId
				{
				get { return private_idId; }
				set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } }
				}

			[BRIDATOAttributRubriqueBdd("ORG_CODE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 7, 64)]
			private string private_sCode = "";
		 	public string sCode
				{
				get { return private_sCode; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					if (value != private_sCode) { if (!string.IsNullOrEmpty(value) && value.Length > 64) value = value.Substring(0, 64); private_sCode = value; AjouteHistoriqueModification("private_sCode"); } }
				}

			[BRIDATOAttributRubriqueBdd("ORG_TYPE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 7, 2)]
			private string private_sType = "";
		 	public string sType
				{
				get { return private_sType; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					if (value != private_sType) { if (!string.IsNullOrEmpty(value) && value.Length > 2) value = value.Substring(0, 2); private_sType = value; AjouteHistoriqueModification("private_sType"); } }
				}

			[BRIDATOAttributRubriqueBdd("ORG_SIRET", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 7, 14)]
			private string private_sSiret = "";
		 	public string sSiret
				{
				get { return private_sSiret; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					if (value != private_sSiret) { if (!string.IsNullOrEmpty(value) && value.Length > 14) value = value.Substring(0, 14); private_sSiret = value; AjouteHistoriqueModification("private_sSiret"); } }
				}

			[BRIDATOAttributRubriqueBdd("ORG_LIBELLE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 7, 50)]
			private string private_sLibelle = "";
		 	public string sLibelle
				{
				get { return private_sLibelle; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					if (value != private_sLibelle) { if (!string.IsNullOrEmpty(value) && value.Length > 50) value = value.Substring(0, 50); private_sLibelle = value; AjouteHistoriqueModification("private_sLibelle"); } }
				}

			[BRIDATOAttributRubriqueBdd("ORG_ADRESSE_1", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 7, 45)]
			private string private_sAdresse1 = "";
		 	public string sAdresse1
				{
				get { return private_sAdresse1; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					if (value != private_sAdresse1) { if (!string.IsNullOrEmpty(value) && value.Length > 45) value = value.Substring(0, 45); private_sAdresse1 = value; AjouteHistoriqueModification("private_sAdresse1"); } }
				}

			[BRIDATOAttributRubriqueBdd("ORG_ADRESSE_2", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 7, 45)]
			private string private_sAdresse2 = "";
		 	public string sAdresse2
				{
				get { return private_sAdresse2; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					if (value != private_sAdresse2) { if (!string.IsNullOrEmpty(value) && value.Length > 45) value = value.Substring(0, 45); private_sAdresse2 = value; AjouteHistoriqueModification("private_sAdresse2"); } }
				}

			[BRIDATOAttributRubriqueBdd("ORG_CODE_POSTAL", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 7, 5)]
			private string private_sCodePostal = "";
		 	public string sCodePostal
				{
				get { return private_sCodePostal; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					if (value != private_sCodePostal) { if (!string.IsNullOrEmpty(value) && value.Length > 5) value = value.Substring(0, 5); private_sCodePostal = value; AjouteHistoriqueModification("private_sCodePostal"); } }
				}

			[BRIDATOAttributRubriqueBdd("ORG_VILLE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 7, 45)]
			private string private_sVille = "";
		 	public string sVille
				{
				get { return private_sVille; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					if (value != private_sVille) { if (!string.IsNullOrEmpty(value) && value.Length > 45) value = value.Substring(0, 45); private_sVille = value; AjouteHistoriqueModification("private_sVille"); } }
				}

			[BRIDATOAttributRubriqueBdd("ORG_CODE_DELEG", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 7, 6)]
			private string private_sCodeDeleg = "";
		 	public string sCodeDeleg
				{
				get { return private_sCodeDeleg; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					if (value != private_sCodeDeleg) { if (!string.IsNullOrEmpty(value) && value.Length > 6) value = value.Substring(0, 6); private_sCodeDeleg = value; AjouteHistoriqueModification("private_sCodeDeleg"); } }
				}

		#endregion	// Rubriques
	}
}
