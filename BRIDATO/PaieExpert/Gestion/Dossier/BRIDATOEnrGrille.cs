/*
 * Holds one row of the GRILLE mapping as an in-memory record. Each private field carries a column
 * attribute, and each public property wraps one field. Setters store a new value only when it
 * differs from the current one, and then pass the field's own name to AjouteHistoriqueModification
 * from the base record. String setters first turn null into "" and then cut the value to the
 * length given as the last number of its attribute (16, 32, 64 or 1). getTypeBRIDATOTable pairs
 * the record with its table class, BRIDATOTableGrille.
 */
using System;
using BRIDATO.SQL;
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	[BRIDATOAttributTableBdd("GRILLE", false, false)]
	public class BRIDATOEnrGrille : BRIDATOEnr
	{
		/// <summary>
		/// GRI_CODE is the only column here whose second attribute argument is true. Its last
		/// argument, 16, is the same length the sCode setter cuts to, so the attribute and the
		/// setter must change together.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("GRI_CODE", true, (BRIDATOAttributRubriqueBdd.ACDSQLConst)0, true, false, 81,16)]
		private string private_sCode = "";
		[BRIDATOAttributRubriqueBdd("GRI_LIB", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)0, true, false, 81,64)]
		private string private_sLib = "";
		/// <summary>
		/// Numeric and boolean fields carry 0 as the last attribute argument, and their setters
		/// apply no length cut.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("GRI_I_TYPE_SORTIE", false, "0", true, false, 81,0)]
		private int private_iTypeSortie;
		/// <summary>
		/// The reference, label and type columns come in E1/E2 pairs with identical attributes and
		/// setters. Edit both members of a pair together so they keep the same limits.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("GRI_REF_VAL_E1", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)0, true, false, 81,32)]
		private string private_sRefValE1 = "";
		[BRIDATOAttributRubriqueBdd("GRI_REF_VAL_E2", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)0, true, false, 81,32)]
		private string private_sRefValE2 = "";
		[BRIDATOAttributRubriqueBdd("GRI_LIB_VAL_E1", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)0, true, false, 81,64)]
		private string private_sLibValE1 = "";
		[BRIDATOAttributRubriqueBdd("GRI_LIB_VAL_E2", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)0, true, false, 81,64)]
		private string private_sLibValE2 = "";
		[BRIDATOAttributRubriqueBdd("GRI_B_SORTIE_BASE_SAL", false, "false", true, false, 81,0)]
		private bool private_bSortieBaseSal;
		[BRIDATOAttributRubriqueBdd("GRI_B_SORTIE_TAUX_SAL", false, "false", true, false, 81,0)]
		private bool private_bSortieTauxSal;
		[BRIDATOAttributRubriqueBdd("GRI_B_SORTIE_MTT_SAL", false, "false", true, false, 81,0)]
		private bool private_bSortieMttSal;
		[BRIDATOAttributRubriqueBdd("GRI_B_SORTIE_BASE_PAT", false, "false", true, false, 81,0)]
		private bool private_bSortieBasePat;
		[BRIDATOAttributRubriqueBdd("GRI_B_SORTIE_TAUX_PAT", false, "false", true, false, 81,0)]
		private bool private_bSortieTauxPat;
		[BRIDATOAttributRubriqueBdd("GRI_B_SORTIE_MTT_PAT", false, "false", true, false, 81,0)]
		private bool private_bSortieMttPat;
		[BRIDATOAttributRubriqueBdd("GRI_I_TYPE", false, "0", true, false, 81,0)]
		private int private_iType;
		/// <summary>
		/// Unlike the other strings, these two have 1 as the last argument, so their setters keep
		/// only the first character: assigning "NX" stores "N".
		/// </summary>
		[BRIDATOAttributRubriqueBdd("GRI_TYP_VAL_E1", false, "N", true, false, 81,1)]
		private string private_sTypValE1 = "";
		[BRIDATOAttributRubriqueBdd("GRI_TYP_VAL_E2", false, "N", true, false, 81,1)]
		private string private_sTypValE2 = "";
		[BRIDATOAttributRubriqueBdd("REF_ID_VAL_E1", false, "0", true, false, 81,0)]
		private int private_idRefValE1;
		[BRIDATOAttributRubriqueBdd("REF_ID_VAL_E2", false, "0", true, false, 81,0)]
		private int private_idRefValE2;
		public BRIDATOEnrGrille() : base()
		{
		}
		/// <summary>
		/// Returns the table class paired with this record type. The table type and the record type
		/// must name each other.
		/// </summary>
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableGrille);
		}
		public override string ToString()
		{
			// private_sCode starts as "" and the setter never stores null, so through this code
			// the call never meets a null reference.
			return private_sCode.ToString();
		}
		public string sCode
		{
			get
			{
				return private_sCode;
			}
			set
			{
				// Null and "" are treated alike, so assigning null to an empty code reports no
				// change.
				if (string.IsNullOrEmpty(value))
					value = "";
				// A value equal to the stored one ends here without calling
				// AjouteHistoriqueModification.
				if (value != private_sCode)
				{
					// Example: a 20-character code keeps only its first 16 characters.
					if ( !string.IsNullOrEmpty(value) && value.Length > 16 )
						value = value.Substring(0, 16);
					private_sCode = value;
					// The literal is the backing field's name, not the property's or the column's,
					// and it must follow any rename of the field.
					AjouteHistoriqueModification("private_sCode");
				}
			}
		}
		public string sLib
		{
			get
			{
				return private_sLib;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != private_sLib)
				{
					// Labels are cut at 64 characters, matching the attribute's last argument: a
					// 70-character label loses its last 6.
					if ( !string.IsNullOrEmpty(value) && value.Length > 64 )
						value = value.Substring(0, 64);
					private_sLib = value;
					AjouteHistoriqueModification("private_sLib");
				}
			}
		}
		public int iTypeSortie
		{
			get
			{
				return private_iTypeSortie;
			}
			set
			{
				// Integers need no normalization; only a value that differs is stored and
				// reported.
				if (value != private_iTypeSortie)
				{
					private_iTypeSortie = value;
					AjouteHistoriqueModification("private_iTypeSortie");
				}
			}
		}
		public string sRefValE1
		{
			get
			{
				return private_sRefValE1;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != private_sRefValE1)
				{
					// References allow 32 characters; a 40-character value is cut to its first 32.
					if ( !string.IsNullOrEmpty(value) && value.Length > 32 )
						value = value.Substring(0, 32);
					private_sRefValE1 = value;
					AjouteHistoriqueModification("private_sRefValE1");
				}
			}
		}
		public string sRefValE2
		{
			get
			{
				return private_sRefValE2;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != private_sRefValE2)
				{
					if ( !string.IsNullOrEmpty(value) && value.Length > 32 )
						value = value.Substring(0, 32);
					private_sRefValE2 = value;
					AjouteHistoriqueModification("private_sRefValE2");
				}
			}
		}
		public string sLibValE1
		{
			get
			{
				return private_sLibValE1;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != private_sLibValE1)
				{
					// Same 64-character cut as sLib, applied to the label of the first value.
					if ( !string.IsNullOrEmpty(value) && value.Length > 64 )
						value = value.Substring(0, 64);
					private_sLibValE1 = value;
					AjouteHistoriqueModification("private_sLibValE1");
				}
			}
		}
		public string sLibValE2
		{
			get
			{
				return private_sLibValE2;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != private_sLibValE2)
				{
					if ( !string.IsNullOrEmpty(value) && value.Length > 64 )
						value = value.Substring(0, 64);
					private_sLibValE2 = value;
					AjouteHistoriqueModification("private_sLibValE2");
				}
			}
		}
		public bool bSortieBaseSal
		{
			get
			{
				return private_bSortieBaseSal;
			}
			set
			{
				// Booleans report only when flipped, so setting true twice in a row reports once.
				if (value != private_bSortieBaseSal)
				{
					private_bSortieBaseSal = value;
					AjouteHistoriqueModification("private_bSortieBaseSal");
				}
			}
		}
		public bool bSortieTauxSal
		{
			get
			{
				return private_bSortieTauxSal;
			}
			set
			{
				if (value != private_bSortieTauxSal)
				{
					private_bSortieTauxSal = value;
					AjouteHistoriqueModification("private_bSortieTauxSal");
				}
			}
		}
		public bool bSortieMttSal
		{
			get
			{
				return private_bSortieMttSal;
			}
			set
			{
				if (value != private_bSortieMttSal)
				{
					private_bSortieMttSal = value;
					AjouteHistoriqueModification("private_bSortieMttSal");
				}
			}
		}
		public bool bSortieBasePat
		{
			get
			{
				return private_bSortieBasePat;
			}
			set
			{
				if (value != private_bSortieBasePat)
				{
					private_bSortieBasePat = value;
					AjouteHistoriqueModification("private_bSortieBasePat");
				}
			}
		}
		public bool bSortieTauxPat
		{
			get
			{
				return private_bSortieTauxPat;
			}
			set
			{
				if (value != private_bSortieTauxPat)
				{
					private_bSortieTauxPat = value;
					AjouteHistoriqueModification("private_bSortieTauxPat");
				}
			}
		}
		public bool bSortieMttPat
		{
			get
			{
				return private_bSortieMttPat;
			}
			set
			{
				if (value != private_bSortieMttPat)
				{
					private_bSortieMttPat = value;
					AjouteHistoriqueModification("private_bSortieMttPat");
				}
			}
		}
		public int iType
		{
			get
			{
				return private_iType;
			}
			set
			{
				// Assigning 0 to a new record reports nothing, since 0 is the field's starting
				// value.
				if (value != private_iType)
				{
					private_iType = value;
					AjouteHistoriqueModification("private_iType");
				}
			}
		}
		public string sTypValE1
		{
			get
			{
				return private_sTypValE1;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != private_sTypValE1)
				{
					if ( !string.IsNullOrEmpty(value) && value.Length > 1 )
						value = value.Substring(0, 1);
					private_sTypValE1 = value;
					AjouteHistoriqueModification("private_sTypValE1");
				}
			}
		}
		public string sTypValE2
		{
			get
			{
				return private_sTypValE2;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != private_sTypValE2)
				{
					// Same one-character cut as sTypValE1; an empty value is kept as "".
					if ( !string.IsNullOrEmpty(value) && value.Length > 1 )
						value = value.Substring(0, 1);
					private_sTypValE2 = value;
					AjouteHistoriqueModification("private_sTypValE2");
				}
			}
		}
		public int idRefValE1
		{
			get
			{
				return private_idRefValE1;
			}
			set
			{
				// The id is stored as given, with no range check; 0 on a new record is not
				// reported as a change.
				if (value != private_idRefValE1)
				{
					private_idRefValE1 = value;
					AjouteHistoriqueModification("private_idRefValE1");
				}
			}
		}
		public int idRefValE2
		{
			get
			{
				return private_idRefValE2;
			}
			set
			{
				// Follows the same rule as idRefValE1, so changes to the two ids are reported
				// separately under their own field names.
				if (value != private_idRefValE2)
				{
					private_idRefValE2 = value;
					AjouteHistoriqueModification("private_idRefValE2");
				}
			}
		}
	}
}
