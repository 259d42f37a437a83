/*
 * Holds one HEURES_CONTINGENTEES row: an integer key, an establishment id, nullable double limits
 * and rates, and three flags, each wrapped by a property. Every setter stores a value, and reports
 * it through AjouteHistoriqueModification, only when it differs from the current one.
 * getTypeBRIDATOTable pairs the record with BRIDATOTableHeures_contingentees. That class sorts
 * these records by idId, deletes them by establishment, and treats idEtab 0 as the company-wide
 * row.
 */
using BRIDATO.SQL;
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	[BRIDATOAttributTableBdd("HEURES_CONTINGENTEES", false, false)]
	public class BRIDATOEnrHeures_contingentees : BRIDATOEnr
	{
		/// <summary>
		/// HCONT_ID is the field with true as second attribute argument. The table class queries it
		/// with IN lists and takes its maximum through SQLMaximum.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("HCONT_ID", true, (BRIDATOAttributRubriqueBdd.ACDSQLConst)0, true, false, 74,0)]
		private int private_idId;
		[BRIDATOAttributRubriqueBdd("ETAB_ID", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)0, true, false, 74,0)]
		private int private_idEtab;
		/// <summary>
		/// The double? fields are the only ones with true as fifth attribute argument. For them a
		/// null value stays distinct from 0.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("HCONT_R_CONTINGENT", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)2, true, true, 74,0)]
		private double? private_rContingent;
		[BRIDATOAttributRubriqueBdd("HCONT_B_ACCORD_DEPASS", false, "false", true, false, 74,0)]
		private bool private_bAccordDepass;
		[BRIDATOAttributRubriqueBdd("HCONT_R_T1HS_NBMAX", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)2, true, true, 74,0)]
		private double? private_rT1hsNbmax;
		[BRIDATOAttributRubriqueBdd("HCONT_R_T1HS_TAUX", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)2, true, true, 74,0)]
		private double? private_rT1hsTaux;
		[BRIDATOAttributRubriqueBdd("HCONT_R_T2HS_NBMAX", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)2, true, true, 74,0)]
		private double? private_rT2hsNbmax;
		[BRIDATOAttributRubriqueBdd("HCONT_R_T2HS_TAUX", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)2, true, true, 74,0)]
		private double? private_rT2hsTaux;
		[BRIDATOAttributRubriqueBdd("HCONT_R_T3HS_TAUX", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)2, true, true, 74,0)]
		private double? private_rT3hsTaux;
		[BRIDATOAttributRubriqueBdd("HCONT_R_AVENANT", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)2, true, true, 74,0)]
		private double? private_rAvenant;
		[BRIDATOAttributRubriqueBdd("HCONT_R_T1HC_TAUX", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)2, true, true, 74,0)]
		private double? private_rT1hcTaux;
		[BRIDATOAttributRubriqueBdd("HCONT_R_T2HC_TAUX", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)2, true, true, 74,0)]
		private double? private_rT2hcTaux;
		[BRIDATOAttributRubriqueBdd("HCONT_B_NON_MAJO_HRSUPP_JFERIE", false, "true", true, false, 101,0)]
		private bool private_bNonMajoHrsuppJferie;
		[BRIDATOAttributRubriqueBdd("HCONT_B_NON_MAJO_HRSUPP_DIM", false, "true", true, false, 101,0)]
		private bool private_bNonMajoHrsuppDim;
		public BRIDATOEnrHeures_contingentees() : base()
		{
		}
		public override System.Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableHeures_contingentees);
		}
		public override string ToString()
		{
			// Returns the key in decimal form: 42 gives "42", and a new record gives "0".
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
				if (value != private_idId)
				{
					private_idId = value;
					AjouteHistoriqueModification("private_idId");
				}
			}
		}
		public int idEtab
		{
			get
			{
				return private_idEtab;
			}
			set
			{
				// Since the setter reports only on change, assigning 0 to a fresh record reports
				// nothing. The table's delete-by-establishment code therefore first assigns
				// int.MinValue, so that its later assignment of the key is always reported, even
				// for 0.
				if (value != private_idEtab)
				{
					private_idEtab = value;
					AjouteHistoriqueModification("private_idEtab");
				}
			}
		}
		public double? rContingent
		{
			get
			{
				return private_rContingent;
			}
			set
			{
				// The comparison is lifted over nullables. Null to null is no change, while null
				// to 2.5 or 2.5 to null is a change that gets reported.
				if (value != private_rContingent)
				{
					private_rContingent = value;
					AjouteHistoriqueModification("private_rContingent");
				}
			}
		}
		public bool bAccordDepass
		{
			get
			{
				return private_bAccordDepass;
			}
			set
			{
				// A flag reports only when flipped.
				if (value != private_bAccordDepass)
				{
					private_bAccordDepass = value;
					AjouteHistoriqueModification("private_bAccordDepass");
				}
			}
		}
		public double? rT1hsNbmax
		{
			get
			{
				return private_rT1hsNbmax;
			}
			set
			{
				if (value != private_rT1hsNbmax)
				{
					private_rT1hsNbmax = value;
					AjouteHistoriqueModification("private_rT1hsNbmax");
				}
			}
		}
		public double? rT1hsTaux
		{
			get
			{
				return private_rT1hsTaux;
			}
			set
			{
				if (value != private_rT1hsTaux)
				{
					private_rT1hsTaux = value;
					AjouteHistoriqueModification("private_rT1hsTaux");
				}
			}
		}
		public double? rT2hsNbmax
		{
			get
			{
				return private_rT2hsNbmax;
			}
			set
			{
				if (value != private_rT2hsNbmax)
				{
					private_rT2hsNbmax = value;
					AjouteHistoriqueModification("private_rT2hsNbmax");
				}
			}
		}
		public double? rT2hsTaux
		{
			get
			{
				return private_rT2hsTaux;
			}
			set
			{
				if (value != private_rT2hsTaux)
				{
					private_rT2hsTaux = value;
					AjouteHistoriqueModification("private_rT2hsTaux");
				}
			}
		}
		public double? rT3hsTaux
		{
			get
			{
				return private_rT3hsTaux;
			}
			set
			{
				if (value != private_rT3hsTaux)
				{
					private_rT3hsTaux = value;
					AjouteHistoriqueModification("private_rT3hsTaux");
				}
			}
		}
		public double? rAvenant
		{
			get
			{
				return private_rAvenant;
			}
			set
			{
				// Setting 0 over null counts as a change, because a nullable 0 and null are not
				// equal.
				if (value != private_rAvenant)
				{
					private_rAvenant = value;
					AjouteHistoriqueModification("private_rAvenant");
				}
			}
		}
		public double? rT1hcTaux
		{
			get
			{
				return private_rT1hcTaux;
			}
			set
			{
				if (value != private_rT1hcTaux)
				{
					private_rT1hcTaux = value;
					AjouteHistoriqueModification("private_rT1hcTaux");
				}
			}
		}
		public double? rT2hcTaux
		{
			get
			{
				return private_rT2hcTaux;
			}
			set
			{
				if (value != private_rT2hcTaux)
				{
					private_rT2hcTaux = value;
					AjouteHistoriqueModification("private_rT2hcTaux");
				}
			}
		}
		public bool bNonMajoHrsuppJferie
		{
			get
			{
				return private_bNonMajoHrsuppJferie;
			}
			set
			{
				if (value != private_bNonMajoHrsuppJferie)
				{
					private_bNonMajoHrsuppJferie = value;
					AjouteHistoriqueModification("private_bNonMajoHrsuppJferie");
				}
			}
		}
		public bool bNonMajoHrsuppDim
		{
			get
			{
				return private_bNonMajoHrsuppDim;
			}
			set
			{
				// A new column follows the same pattern: a field with its attribute, and a
				// property whose setter reports the field's name as a literal.
				if (value != private_bNonMajoHrsuppDim)
				{
					private_bNonMajoHrsuppDim = value;
					AjouteHistoriqueModification("private_bNonMajoHrsuppDim");
				}
			}
		}
	}
}
