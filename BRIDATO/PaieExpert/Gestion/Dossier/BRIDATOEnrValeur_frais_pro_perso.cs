/*
 * Record type for one row of VALEUR_FRAIS_PRO_PERSO, with its six fields mapped to columns by
 * attributes and BRIDATOTableValeur_frais_pro_perso named as its table class. Each setter writes
 * the field and calls AjouteHistoriqueModification only when the value differs from the stored
 * one. The string setters turn null into "" and then cut the text to the length given as the last
 * attribute argument of its column: 50 for VFP_CODE, 100 for the two others.
 */
using System;
using BRIDATO.SQL;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	[BRIDATOAttributTableBdd("VALEUR_FRAIS_PRO_PERSO", false, false)]
	public class BRIDATOEnrValeur_frais_pro_perso :BRIDATOEnr 
	{
		/// <summary>
		/// VFP_ID is the only field whose second attribute argument is true; ToString returns its
		/// value.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("VFP_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLConstNonNull, true, false, 155, 0)]
		private System.Int32 private_idId;
		[BRIDATOAttributRubriqueBdd("VFP_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLConstNonNull, true, false, 155, 50)]
		private String private_sCode = "";
		[BRIDATOAttributRubriqueBdd("VFP_CODE_COLONNE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLConstNonNull, true, false, 155, 100)]
		private String private_sCodeColonne = "";
		[BRIDATOAttributRubriqueBdd("VFP_TYPE_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLConstNonNull, true, false, 155, 100)]
		private String private_sTypeCode = "";
		[BRIDATOAttributRubriqueBdd("VFP_R_VALEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLConstNonNull, true, false, 155, 0)]
		private System.Double private_rValeur;
		/// <summary>
		/// REG_ID is the column that the table class filters on in RecupererParRegles and
		/// DeleteEnregistrementsParRegles.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("REG_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLConstNonNull, true, false, 155, 0)]
		private System.Int32 private_idReg;

		public override System.Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableValeur_frais_pro_perso);
		}
		
		public override string ToString()
		{
			return private_idId.ToString();
		}

		#region Propriétés
		public System.Int32 idId
		{
			get
			{
				return this.private_idId;
			}
			set
			{
				bool changement = (value != this.private_idId);
				if (changement)
				{
					this.private_idId = value;
					AjouteHistoriqueModification("private_idId");
				}
			}
		}	
	
		public System.String sCode
		{
			get
			{
				return this.private_sCode;
			}
			set
			{
				// Null is turned into "" before the comparison, so setting null on an empty code
				// records nothing.
				if (String.IsNullOrEmpty(value)) value = "";
				bool changement = (value != this.private_sCode);
				if (changement)
				{
					// The cut comes after the change test, so a 60-character value whose first 50
					// characters equal the stored code is still counted as a change and rewrites
					// the same text.
					if (!String.IsNullOrEmpty(value) && value.Length > 50) value = value.Substring(0, 50);
					this.private_sCode = value;
					AjouteHistoriqueModification("private_sCode");
				}
			}
		}	
	
		public System.String sCodeColonne
		{
			get
			{
				return this.private_sCodeColonne;
			}
			set
			{
				if (String.IsNullOrEmpty(value)) value = "";
				bool changement = (value != this.private_sCodeColonne);
				if (changement)
				{
					if (!String.IsNullOrEmpty(value) && value.Length > 100) value = value.Substring(0, 100);
					this.private_sCodeColonne = value;
					AjouteHistoriqueModification("private_sCodeColonne");
				}
			}
		}	
	
		public System.String sTypeCode
		{
			get
			{
				return this.private_sTypeCode;
			}
			set
			{
				if (String.IsNullOrEmpty(value)) value = "";
				bool changement = (value != this.private_sTypeCode);
				if (changement)
				{
					if (!String.IsNullOrEmpty(value) && value.Length > 100) value = value.Substring(0, 100);
					this.private_sTypeCode = value;
					AjouteHistoriqueModification("private_sTypeCode");
				}
			}
		}	
	
		public System.Double rValeur
		{
			get
			{
				return this.private_rValeur;
			}
			set
			{
				// Double comparison is exact, so 0.1 + 0.2 assigned over a stored 0.3 counts as a
				// change.
				bool changement = (value != this.private_rValeur);
				if (changement)
				{
					this.private_rValeur = value;
					AjouteHistoriqueModification("private_rValeur");
				}
			}
		}	
	
		public System.Int32 idReg
		{
			get
			{
				return this.private_idReg;
			}
			set
			{
				bool changement = (value != this.private_idReg);
				if (changement)
				{
					this.private_idReg = value;
					AjouteHistoriqueModification("private_idReg");
				}
			}
		}	
		#endregion
	}
}
