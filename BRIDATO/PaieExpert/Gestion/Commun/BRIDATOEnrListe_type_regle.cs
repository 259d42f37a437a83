/*
 * Maps one row of the LISTE_TYPE_REGLE table to an object: each private field carries an attribute
 * naming its column, and a public property wraps that field. Every setter stores a value only when
 * it differs from the current one and then calls AjouteHistoriqueModification with the private
 * field's name. Because of this, assigning the same value twice records one change, not two.
 * getTypeBRIDATOTable pairs the record with BRIDATOTableListe_type_regle, whose
 * getTypeEnregistrement points back to this class.
 */
using System;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	[BRIDATOAttributTableBdd("LISTE_TYPE_REGLE", false, false)]
	public class BRIDATOEnrListe_type_regle : BRIDATOEnr
	{
		public BRIDATOEnrListe_type_regle()
			{
			}

		public override Type getTypeBRIDATOTable()
			{
			return typeof(BRIDATOTableListe_type_regle);
			}

		public override string ToString()
			{
			// Returns LTR_ID, the one field whose second attribute argument is true; an idId of 42
			// gives "42".
			return private_idId.ToString();
			}

		#region Rubriques de l'enregistrement

			[BRIDATOAttributRubriqueBdd("LTR_ID", true, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 3, 0)]
			private int private_idId;
		 	/// <summary>
		 	/// The history call is passed the private field name "private_idId", not the property
		 	/// or column name, and each setter below follows the same pattern.
		 	/// </summary>
		 	public int idId
				{
				get { return private_idId; }
				set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } }
				}

			[BRIDATOAttributRubriqueBdd("LTR_I_TYPE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 3, 0)]
			private int private_iType;
		 	public int iType
				{
				get { return private_iType; }
				set { if (value != private_iType) { private_iType = value; AjouteHistoriqueModification("private_iType"); } }
				}

			[BRIDATOAttributRubriqueBdd("LTR_I_VALEUR", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 3, 0)]
			private int private_iValeur;
		 	public int iValeur
				{
				get { return private_iValeur; }
				set { if (value != private_iValeur) { private_iValeur = value; AjouteHistoriqueModification("private_iValeur"); } }
				}

			[BRIDATOAttributRubriqueBdd("LTR_LIBELLE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 39, 100)]
			private string private_sLibelle = "";
		 	public string sLibelle
				{
				get { return private_sLibelle; }
				// Null and empty input both become "", so assigning null to an already empty label
				// records nothing. Input longer than 100 characters (the attribute's last
				// argument) is cut, so a 130-character label keeps its first 100.
				set { if (string.IsNullOrEmpty(value)) value = "";
					if (value != private_sLibelle) { if (!string.IsNullOrEmpty(value) && value.Length > 100) value = value.Substring(0, 100); private_sLibelle = value; AjouteHistoriqueModification("private_sLibelle"); } }
				}

			/// <summary>
			/// From here on the integer columns pass the string "0" as third attribute argument,
			/// where LTR_ID, LTR_I_TYPE and LTR_I_VALEUR pass default(ACDSQLConst).
			/// </summary>
			[BRIDATOAttributRubriqueBdd("LTR_ID_PARENT", false, "0", true, false, 3, 0)]
			private int private_idIdParent;
		 	public int idIdParent
				{
				get { return private_idIdParent; }
				set { if (value != private_idIdParent) { private_idIdParent = value; AjouteHistoriqueModification("private_idIdParent"); } }
				}

			[BRIDATOAttributRubriqueBdd("LTR_I_TYPE_RGCP", false, "0", true, false, 18, 0)]
			private int private_iTypeRgcp;
		 	public int iTypeRgcp
				{
				get { return private_iTypeRgcp; }
				set { if (value != private_iTypeRgcp) { private_iTypeRgcp = value; AjouteHistoriqueModification("private_iTypeRgcp"); } }
				}

			[BRIDATOAttributRubriqueBdd("LTR_I_INVISIBLE", false, "0", true, false, 32, 0)]
			private int private_iNepasutiliser;
		 	public int iNepasutiliser
				{
				get { return private_iNepasutiliser; }
				set { if (value != private_iNepasutiliser) { private_iNepasutiliser = value; AjouteHistoriqueModification("private_iNepasutiliser"); } }
				}

		#endregion	// Rubriques
	}
}
