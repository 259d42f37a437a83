/*
 * Maps one row of the MOTIF_EVT_COURRIER table to an object with an integer id, a short code from
 * column ET_CODE and a flag. Setters log through AjouteHistoriqueModification only when the stored
 * value actually changes, and getTypeBRIDATOTable pairs the record with
 * BRIDATOTableMotif_evt_courrier.
 */
using System;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	[BRIDATOAttributTableBdd("MOTIF_EVT_COURRIER", false, false)]
	public class BRIDATOEnrMotif_evt_courrier : BRIDATOEnr
	{
		public BRIDATOEnrMotif_evt_courrier()
			{
			}

		public override Type getTypeBRIDATOTable()
			{
			return typeof(BRIDATOTableMotif_evt_courrier);
			}

		public override string ToString()
			{
			// Returns MEC_ID, the field whose second attribute argument is true.
			return private_idId.ToString();
			}

		#region Rubriques de l'enregistrement

			[BRIDATOAttributRubriqueBdd("MEC_ID", true, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 64, 0)]
			private int private_idId;
		 	public int idId
				{
				get { return private_idId; }
				set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } }
				}

			[BRIDATOAttributRubriqueBdd("ET_CODE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 64, 5)]
			private string private_sEtCode = "";
		 	public string sEtCode
				{
				get { return private_sEtCode; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					if (value != private_sEtCode) { if (!string.IsNullOrEmpty(value) && value.Length > 5) value = value.Substring(0, 5); private_sEtCode = value; AjouteHistoriqueModification("private_sEtCode"); } }
				}

			/// <summary>
			/// MEC_B_DECLENCHE_COURRIER passes the string "false" as third attribute argument.
			/// </summary>
			[BRIDATOAttributRubriqueBdd("MEC_B_DECLENCHE_COURRIER", false, "false", true, false, 64, 0)]
			private bool private_bDeclencheCourrier;
		 	public bool bDeclencheCourrier
				{
				get { return private_bDeclencheCourrier; }
				set { if (value != private_bDeclencheCourrier) { private_bDeclencheCourrier = value; AjouteHistoriqueModification("private_bDeclencheCourrier"); } }
				}

		#endregion	// Rubriques
	}
}
