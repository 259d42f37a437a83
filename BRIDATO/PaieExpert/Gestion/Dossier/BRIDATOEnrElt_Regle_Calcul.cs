/*
 * A persisted row of ELT_REGLE_CALCUL, mapped through attributes on private fields, with a
 * property per column. Every setter compares the new value with the old one and calls
 * AjouteHistoriqueModification with the private field's name only when they differ. Three array
 * properties carry child rows that have no column of their own. BRIDATOTableElt_regle_calcul fills
 * them when loading and reads them when saving, so their null or empty state decides what a save
 * does to stored children.
 */
using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// One element of a calculation rule (REG_ID); its components, absence prorations and proration
	/// limits load and save through BRIDATOTableElt_regle_calcul.
	/// </summary>
	[BRIDATOAttributTableBdd("ELT_REGLE_CALCUL")]
	public class BRIDATOEnrElt_regle_calcul : BRIDATOEnr
	{
		#region constructeurs
		
		public BRIDATOEnrElt_regle_calcul() : base()
		{
		}
		#endregion

		#region déclarations

		/// <summary>
		/// Primary key ELT_ID. The value 0 means the element is new: SauvegarderEltRegleCalcul sets
		/// gestionEnr.bFromBDD to false when idId is 0.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ELT_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLClePrimaire)]
		private int private_idId = 0;

		/// <summary>
		/// Owning rule. RecupererParRegles and DeleteEnregistrementsParRegles select rows by this
		/// column.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("REG_ID")]
		private int private_idReg = 0;

		[BRIDATOAttributRubriqueBdd("ELT_I_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLClePrimaire)]
		private int private_iType = 0;

		/// <summary>
		/// Nullable, and mapped with ACDSQLNull, so "no coefficient" stays distinct from a
		/// coefficient of 0.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ELT_R_COEFF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLNull, true, true)]
		private double? private_rCoeff = null;

		/// <summary>
		/// The boolean columns carry the string "false" as their attribute default, matching the
		/// field initialisers.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ELT_B_PRORATA_ES", false, "false")]
		private bool private_bProrataEs = false;

		[BRIDATOAttributRubriqueBdd("ELT_B_PRORATA_ABS", false, "false")]
		private bool private_bProrataAbs = false;

		[BRIDATOAttributRubriqueBdd("ELT_B_PRORATA_TPS_PART", false, "false")]
		private bool private_bProrataTpsPart = false;
		
		/// <summary>
		/// Reference ids for the lower and upper limits. They default to 0.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("REF_ID_LIM_MIN")]
		private int private_idRefLimMin = 0;

		[BRIDATOAttributRubriqueBdd("REF_ID_LIM_MAX")]
		private int private_idRefLimMax = 0;

		[BRIDATOAttributRubriqueBdd("ELT_B_LIMITE_PRORATA_ES", false, "false")]
		private bool private_bLimiteProrataEs = false;

		[BRIDATOAttributRubriqueBdd("ELT_B_LIMITE_PRORATA_ABS", false, "false")]
		private bool private_bLimiteProrataAbs = false;

		[BRIDATOAttributRubriqueBdd("ELT_B_LIMITE_PRORATA_TPS_PART", false, "false")]
		private bool private_bLimiteProrataTpsPart = false;

		[BRIDATOAttributRubriqueBdd("ELT_I_PRORATA_ELEMENT", false, "0", true, false, 215)]
		private int private_iProrataElement = 0;
		#endregion

		#region accesseurs

		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableElt_regle_calcul);
		}

		public override string ToString()
		{
			// Returns the primary key as text, not a description of the element.
			return this.private_idId.ToString();
		}

		public int idId
		{
			get { return private_idId; }
			set
			{
				if (value != private_idId)
				{
					private_idId = value;
					AjouteHistoriqueModification("private_idId");
				}
			}
		}

		public int idReg
		{
			get { return private_idReg; }
			set
			{
				if (value != private_idReg)
				{
					private_idReg = value;
					AjouteHistoriqueModification("private_idReg");
				}
			}
		}

		public int iType
		{
			get { return private_iType; }
			set
			{
				if (value != private_iType)
				{
					private_iType = value;
					AjouteHistoriqueModification("private_iType");
				}
			}
		}

		public double? rCoeff
		{
			get { return private_rCoeff; }
			set
			{
				// Uses lifted nullable comparison. null against null counts as equal, so nothing
				// is recorded. null against 0 counts as different, so clearing a 0 coefficient is
				// recorded as a change.
				if (value != private_rCoeff)
				{
					private_rCoeff = value;
					AjouteHistoriqueModification("private_rCoeff");
				}
			}
		}

		public Boolean bProrataEs
		{
			get { return private_bProrataEs; }
			set
			{
				if (value != private_bProrataEs)
				{
					private_bProrataEs = value;
					AjouteHistoriqueModification("private_bProrataEs");
				}
			}
		}

		public Boolean bProrataAbs
		{
			get { return private_bProrataAbs; }
			set
			{
				if (value != private_bProrataAbs)
				{
					private_bProrataAbs = value;
					AjouteHistoriqueModification("private_bProrataAbs");
				}
			}
		}


		public Boolean bProrataTpsPart
		{
			get { return private_bProrataTpsPart; }
			set
			{
				if (value != private_bProrataTpsPart)
				{
					private_bProrataTpsPart = value;
					AjouteHistoriqueModification("private_bProrataTpsPart");
				}
			}
		}

		public int idRefLimMin
		{
			get { return private_idRefLimMin; }
			set
			{
				if (value != private_idRefLimMin)
				{
					private_idRefLimMin = value;
					AjouteHistoriqueModification("private_idRefLimMin");
				}
			}
		}

		public int idRefLimMax
		{
			get { return private_idRefLimMax; }
			set
			{
				if (value != private_idRefLimMax)
				{
					private_idRefLimMax = value;
					AjouteHistoriqueModification("private_idRefLimMax");
				}
			}
		}

		public Boolean bLimiteProrataEs
		{
			get { return private_bLimiteProrataEs; }
			set
			{
				if (value != private_bLimiteProrataEs)
				{
					private_bLimiteProrataEs = value;
					AjouteHistoriqueModification("private_bLimiteProrataEs");
				}
			}
		}

		public Boolean bLimiteProrataAbs
		{
			get { return private_bLimiteProrataAbs; }
			set
			{
				if (value != private_bLimiteProrataAbs)
				{
					private_bLimiteProrataAbs = value;
					AjouteHistoriqueModification("private_bLimiteProrataAbs");
				}
			}
		}

		public Boolean bLimiteProrataTpsPart
		{
			get { return private_bLimiteProrataTpsPart; }
			set
			{
				if (value != private_bLimiteProrataTpsPart)
				{
					private_bLimiteProrataTpsPart = value;
					AjouteHistoriqueModification("private_bLimiteProrataTpsPart");
				}
			}
		}

		public int iProrataElement
		{
			get { return private_iProrataElement; }
			set
			{
				if (value != private_iProrataElement)
				{
					private_iProrataElement = value;
					AjouteHistoriqueModification("private_iProrataElement");
				}
			}
		}

		/// <summary>
		/// Not mapped columns. Null means "leave stored rows alone" on save. An empty array means
		/// "delete every stored row": the pruning step's All() is true for every stored child when
		/// the list is empty.
		/// </summary>
		public BRIDATOEnrElt_prorata_abs[] eltsProrataAbs {get; set;} 

		public BRIDATOEnrElt_limite_prorata_abs[] eltsLimiteProrataAbs {get; set;} 

		public BRIDATOEnrElt_composant[] eltsComposant {get; set;} 

		#endregion
	}
}
