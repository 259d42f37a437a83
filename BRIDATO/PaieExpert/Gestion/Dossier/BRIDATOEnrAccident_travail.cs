/*
 * Maps one row of ACCIDENT_TRAVAIL to an object: each private field is bound to a column by its
 * attribute, and the public properties read and write those fields. Every setter compares first
 * and, only on a real change, stores the value and calls AjouteHistoriqueModification with the
 * field's name, so assigning an unchanged value leaves no trace. String setters turn null into the
 * empty string and cut long values to the length given as the attribute's last argument.
 * getTypeBRIDATOTable ties the record to BRIDATOTableAccident_travail, which loads, counts and
 * deletes these records.
 */
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	[BRIDATOAttributTableBdd("ACCIDENT_TRAVAIL", false, false)]
	public class BRIDATOEnrAccident_travail : BRIDATOEnr
	{
		[BRIDATOAttributRubriqueBdd("AT_ID", true, DefautValeurBdd.NonRenseigne, true, false, 1, 0)]
		private int private_idId = 0;
		[BRIDATOAttributRubriqueBdd("AT_CODE_RISQUE", false, DefautValeurBdd.NonRenseigne, true, false, 39, 6)]
		private string private_sCodeRisque = "";
		[BRIDATOAttributRubriqueBdd("AT_SECTION", false, DefautValeurBdd.NonRenseigne, true, false, 1, 5)]
		private string private_sSection = "";
		[BRIDATOAttributRubriqueBdd("AT_R_TX", false, DefautValeurBdd.NonRenseigne, true, false, 1, 0)]
		private double private_rTx = 0.0;
		[BRIDATOAttributRubriqueBdd("ADH_ID", false, DefautValeurBdd.NonRenseigne, true, false, 4, 0)]
		private int private_idAdh = 0;
		[BRIDATOAttributRubriqueBdd("AT_DATE_DEB", false, DefautValeurBdd.NonRenseigne, true, false, 5, 6)]
		private string private_sDateDeb = "";

		public BRIDATOEnrAccident_travail()
		{
		}

		public override System.Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableAccident_travail);
		}

		/// <summary>
		/// Prints only the key: idId 12 gives "12".
		/// </summary>
		public override string ToString()
		{
			return private_idId.ToString();
		}

		public int idId
		{
			get
			{
				return private_idId;
			}
			set
			{
				// Assigning the current id again logs nothing.
				if (value != private_idId)
				{
					private_idId = value;
					AjouteHistoriqueModification("private_idId");
				}
			}
		}

		public string sCodeRisque
		{
			get
			{
				return private_sCodeRisque;
			}
			set
			{
				// Null becomes "", so this setter never stores null in the field.
				if (string.IsNullOrEmpty(value)) value = "";
				if (value != private_sCodeRisque)
				{
					if (!string.IsNullOrEmpty(value))
					{
						// The comparison runs before the cut, so assigning "ABCDEFGH" while
						// "ABCDEF" is stored still logs a change, even though the stored value
						// stays the same.
						if (value.Length > 6) value = value.Substring(0, 6);
					}
					private_sCodeRisque = value;
					AjouteHistoriqueModification("private_sCodeRisque");
				}
			}
		}

		public string sSection
		{
			get
			{
				return private_sSection;
			}
			set
			{
				if (string.IsNullOrEmpty(value)) value = "";
				if (value != private_sSection)
				{
					if (!string.IsNullOrEmpty(value))
					{
						if (value.Length > 5) value = value.Substring(0, 5);
					}
					private_sSection = value;
					AjouteHistoriqueModification("private_sSection");
				}
			}
		}

		public double rTx
		{
			get
			{
				return private_rTx;
			}
			set
			{
				if (value != private_rTx)
				{
					private_rTx = value;
					AjouteHistoriqueModification("private_rTx");
				}
			}
		}

		public int idAdh
		{
			get
			{
				return private_idAdh;
			}
			set
			{
				if (value != private_idAdh)
				{
					private_idAdh = value;
					AjouteHistoriqueModification("private_idAdh");
				}
			}
		}

		public string sDateDeb
		{
			get
			{
				return private_sDateDeb;
			}
			set
			{
				if (string.IsNullOrEmpty(value)) value = "";
				if (value != private_sDateDeb)
				{
					if (!string.IsNullOrEmpty(value))
					{
						if (value.Length > 6) value = value.Substring(0, 6);
					}
					private_sDateDeb = value;
					AjouteHistoriqueModification("private_sDateDeb");
				}
			}
		}
	}
}
