/*
 * Maps one row of the MOTIF_ABS table to an object: two integer colour values, a code, a long and
 * a short label, ordering and other integers, a text column and three flags. Each property setter
 * stores a new value only when it differs from the old one and then logs the private field name
 * through AjouteHistoriqueModification. String setters replace null with "" and cut input at the
 * length given as the attribute's last argument, which differs by column: 20, 100 or 10.
 * getTypeBRIDATOTable pairs this record with BRIDATOTableMotif_abs.
 */
using System;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	[BRIDATOAttributTableBdd("MOTIF_ABS", false, false)]
	public class BRIDATOEnrMotif_abs : BRIDATOEnr
	{
		public BRIDATOEnrMotif_abs()
			{
			}

		public override Type getTypeBRIDATOTable()
			{
			return typeof(BRIDATOTableMotif_abs);
			}

		public override string ToString()
			{
			// Returns MA_CODE, the field whose second attribute argument is true, rather than an
			// integer id as in most records here.
			return private_sCode.ToString();
			}

		#region Rubriques de l'enregistrement

			/// <summary>
			/// The two colour columns are plain ints, with no range check in the setter.
			/// </summary>
			[BRIDATOAttributRubriqueBdd("MA_I_COULEUR_FOND", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 3, 0)]
			private int private_iCouleurFond;
		 	public int iCouleurFond
				{
				get { return private_iCouleurFond; }
				set { if (value != private_iCouleurFond) { private_iCouleurFond = value; AjouteHistoriqueModification("private_iCouleurFond"); } }
				}

			[BRIDATOAttributRubriqueBdd("MA_I_COULEUR_STYLO", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 3, 0)]
			private int private_iCouleurStylo;
		 	public int iCouleurStylo
				{
				get { return private_iCouleurStylo; }
				set { if (value != private_iCouleurStylo) { private_iCouleurStylo = value; AjouteHistoriqueModification("private_iCouleurStylo"); } }
				}

			[BRIDATOAttributRubriqueBdd("MA_CODE", true, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 3, 20)]
			private string private_sCode = "";
		 	public string sCode
				{
				get { return private_sCode; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					if (value != private_sCode) { if (!string.IsNullOrEmpty(value) && value.Length > 20) value = value.Substring(0, 20); private_sCode = value; AjouteHistoriqueModification("private_sCode"); } }
				}

			[BRIDATOAttributRubriqueBdd("MA_LIBELLE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 3, 100)]
			private string private_sLibelle = "";
		 	public string sLibelle
				{
				get { return private_sLibelle; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					if (value != private_sLibelle) { if (!string.IsNullOrEmpty(value) && value.Length > 100) value = value.Substring(0, 100); private_sLibelle = value; AjouteHistoriqueModification("private_sLibelle"); } }
				}

			[BRIDATOAttributRubriqueBdd("MA_LIBCOUR", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 3, 10)]
			private string private_sLibcour = "";
		 	public string sLibcour
				{
				get { return private_sLibcour; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					if (value != private_sLibcour) { if (!string.IsNullOrEmpty(value) && value.Length > 10) value = value.Substring(0, 10); private_sLibcour = value; AjouteHistoriqueModification("private_sLibcour"); } }
				}

			/// <summary>
			/// MA_I_ORDRE is an int with no bounds enforced by the setter.
			/// </summary>
			[BRIDATOAttributRubriqueBdd("MA_I_ORDRE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 3, 0)]
			private int private_iOrdre;
		 	public int iOrdre
				{
				get { return private_iOrdre; }
				set { if (value != private_iOrdre) { private_iOrdre = value; AjouteHistoriqueModification("private_iOrdre"); } }
				}

			/// <summary>
			/// The boolean columns pass the string "false" as third attribute argument, while the
			/// integer and string columns here pass default(ACDSQLConst).
			/// </summary>
			[BRIDATOAttributRubriqueBdd("MA_B_DECOMPTE", false, "false", true, false, 3, 0)]
			private bool private_bDecompte;
		 	public bool bDecompte
				{
				get { return private_bDecompte; }
				set { if (value != private_bDecompte) { private_bDecompte = value; AjouteHistoriqueModification("private_bDecompte"); } }
				}

			[BRIDATOAttributRubriqueBdd("MA_CAISSE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 3, 20)]
			private string private_sCaisse = "";
		 	public string sCaisse
				{
				get { return private_sCaisse; }
				set { if (string.IsNullOrEmpty(value)) value = "";
					if (value != private_sCaisse) { if (!string.IsNullOrEmpty(value) && value.Length > 20) value = value.Substring(0, 20); private_sCaisse = value; AjouteHistoriqueModification("private_sCaisse"); } }
				}

			/// <summary>
			/// MA_B_INVISIBLE is another boolean column with "false" as third attribute argument.
			/// </summary>
			[BRIDATOAttributRubriqueBdd("MA_B_INVISIBLE", false, "false", true, false, 3, 0)]
			private bool private_bInvisible;
		 	public bool bInvisible
				{
				get { return private_bInvisible; }
				set { if (value != private_bInvisible) { private_bInvisible = value; AjouteHistoriqueModification("private_bInvisible"); } }
				}

			[BRIDATOAttributRubriqueBdd("MA_I_PDC", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 3, 0)]
			private int private_iPdc;
		 	public int iPdc
				{
				get { return private_iPdc; }
				set { if (value != private_iPdc) { private_iPdc = value; AjouteHistoriqueModification("private_iPdc"); } }
				}

			/// <summary>
			/// MA_B_ALERTE is the last boolean column and follows the same change-only rule.
			/// </summary>
			[BRIDATOAttributRubriqueBdd("MA_B_ALERTE", false, "false", true, false, 3, 0)]
			private bool private_bAlerte;
		 	public bool bAlerte
				{
				get { return private_bAlerte; }
				set { if (value != private_bAlerte) { private_bAlerte = value; AjouteHistoriqueModification("private_bAlerte"); } }
				}

		#endregion	// Rubriques
	}
}
