/*
 * Defines the persisted record for the VARIABLE table. Each public property wraps a private field
 * tagged with its column. Each setter passes the field name to AjouteHistoriqueModification only
 * when the new value differs from the stored one. String setters turn null into an empty string
 * and cut values to the width given as the last attribute argument. getTypeBRIDATOTable links the
 * record to its table type, and the class-level index makes VAR_I_CODE, VAR_I_ANNEE and VAR_I_MOIS
 * a unique key.
 */
using System;
using BRIDATO.SQL;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	[BRIDATOAttributTableBdd("VARIABLE")]
    [KbmIndexDefCompletAttribute("CLEUNIQUE", Bridato.UtilsDivers.Kbm.IndexOption.Unique, "VAR_I_CODE", "VAR_I_ANNEE", "VAR_I_MOIS")]
	public class BRIDATOEnrVariable : BRIDATOEnr
	{	
		public BRIDATOEnrVariable() : base()
		{
		}
		/// <summary>
		/// Pairs this record with BRIDATOTableVariable as its table type.
		/// </summary>
		public override System.Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableVariable);
		}

		/// <summary>
		/// Shows only the VAR_ID key, so two records with the same id print the same whatever their
		/// other fields hold.
		/// </summary>
		public override string ToString()
		{
			return idId.ToString();
		}


		/// <summary>
		/// VAR_ID is the only column in this record whose second attribute argument is true;
		/// ToString reads it.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("VAR_ID",true,"0",true,false,1,0)]
		private int private_idId = 0;
		public int idId
		{
            get { return private_idId; }
			set
			{
				// The equality guard means that assigning the value already held adds no history
				// entry. The name logged is the private field name, not the column name.
				if (value != private_idId)
				{
					private_idId = value;
					AjouteHistoriqueModification("private_idId");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VAR_I_ANNEE",false,"0",true,false,1,0)]
		private int private_iAnnee = 0;
		public int iAnnee
		{
            get { return private_iAnnee; }
			set
			{
				if (value != private_iAnnee)
				{
					private_iAnnee = value;
					AjouteHistoriqueModification("private_iAnnee");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VAR_I_MOIS",false,"0",true,false,1,0)]
		private int private_iMois = 0;
		public int iMois
		{
            get { return private_iMois; }
			set
			{
				if (value != private_iMois)
				{
					private_iMois = value;
					AjouteHistoriqueModification("private_iMois");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VAR_NAT",false,BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE,true,false,1,1)]
		private string private_sNat = "";
 		public string sNat
		{
            get { return private_sNat; }
			set
			{
				// A null input is stored as an empty string, so sNat never returns null.
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != private_sNat)
				{
				    // Only the first character is kept, matching the width 1 in the attribute; for
				    // example "AB" is stored as "A".
				    if ((!string.IsNullOrEmpty(value)) && (value.Length > 1))
				        value = value.Substring(0, 1);
					private_sNat = value;
					AjouteHistoriqueModification("private_sNat");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VAR_LIB",false,BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE,true,false,1,32)]
		private string private_sLib = "";
 		public string sLib
		{
            get { return private_sLib; }
			set
			{
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != private_sLib)
				{
				    // Labels over 32 characters are cut to the 32 declared in the attribute; a
				    // 40-character label keeps its first 32.
				    if ((!string.IsNullOrEmpty(value)) && (value.Length > 32))
				        value = value.Substring(0, 32);
					private_sLib = value;
					AjouteHistoriqueModification("private_sLib");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VAR_B_CRDS",false,"false",true,false,3,0)]
		private bool private_bCrds = false;
		public bool bCrds
		{
            get { return private_bCrds; }
			set
			{
				if (value !=private_bCrds)
				{
					private_bCrds = value;
					AjouteHistoriqueModification("private_bCrds");
				}
			}
		}

		/// <summary>
		/// Nullable amount: the lifted != treats null and 0 as different, so going from null to 0
		/// records a change, while null to null does not.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("VAR_R_BASE_SAL",false,"0",true,true,7,0)]
		private double? private_rBaseSal = null;
		public double? rBaseSal
		{
            get { return private_rBaseSal; }
			set
			{
				if (value !=private_rBaseSal)
				{
					private_rBaseSal = value;
					AjouteHistoriqueModification("private_rBaseSal");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VAR_R_TX_SAL",false,"0",true,true,7,0)]
		private double? private_rTxSal = null;
		public double? rTxSal
		{
            get { return private_rTxSal; }
			set
			{
				if (value !=private_rTxSal)
				{
					private_rTxSal = value;
					AjouteHistoriqueModification("private_rTxSal");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VAR_R_MT_SAL",false,"0",true,true,7,0)]
		private double? private_rMtSal = null;
		public double? rMtSal
		{
            get { return private_rMtSal; }
			set
			{
				if (value !=private_rMtSal)
				{
					private_rMtSal = value;
					AjouteHistoriqueModification("private_rMtSal");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VAR_R_BASE_PAT",false,"0",true,true,7,0)]
		private double? private_rBasePat = null;
		public double? rBasePat
		{
            get { return private_rBasePat; }
			set
			{
				if (value !=private_rBasePat)
				{
					private_rBasePat = value;
					AjouteHistoriqueModification("private_rBasePat");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VAR_R_TX_PAT",false,"0",true,true,7,0)]
		private double? private_rTxPat = null;
		public double? rTxPat
		{
            get { return private_rTxPat; }
			set
			{
				if (value !=private_rTxPat)
				{
					private_rTxPat = value;
					AjouteHistoriqueModification("private_rTxPat");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VAR_R_MT_PAT",false,"0",true,true,7,0)]
		private double? private_rMtPat = null;
		public double? rMtPat
		{
            get { return private_rMtPat; }
			set
			{
				if (value !=private_rMtPat)
				{
					private_rMtPat = value;
					AjouteHistoriqueModification("private_rMtPat");
				}
			}
		}

		/// <summary>
		/// The attribute default is "3" while the field starts at 0, so a record built in memory
		/// holds 0 until it is set or loaded.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("VAR_I_EXCEDENT_RETPREV",false,"3",true,false,1,0)]
		private int private_iExcedentRetprev = 0;
		public int iExcedentRetprev
		{
            get { return private_iExcedentRetprev; }
			set
			{
				if (value != private_iExcedentRetprev)
				{
					private_iExcedentRetprev = value;
					AjouteHistoriqueModification("private_iExcedentRetprev");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VAR_B_FORF_SOC",false,"false",true,false,1,0)]
		private bool private_bForfSoc = false;
		public bool bForfSoc
		{
            get { return private_bForfSoc; }
			set
			{
				if (value !=private_bForfSoc)
				{
					private_bForfSoc = value;
					AjouteHistoriqueModification("private_bForfSoc");
				}
			}
		}

		/// <summary>
		/// With year and month this forms the unique key declared on the class, so two rows may
		/// share a code only in different periods.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("VAR_I_CODE",false,"0",true,false,1,0)]
		private int private_iCode = 0;
		public int iCode
		{
            get { return private_iCode; }
			set
			{
				if (value != private_iCode)
				{
					private_iCode = value;
					AjouteHistoriqueModification("private_iCode");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VAR_B_DANS_CALCUL_HS",false,"false",true,false,16,0)]
		private bool private_bDansCalculHs = false;
		public bool bDansCalculHs
		{
            get { return private_bDansCalculHs; }
			set
			{
				if (value !=private_bDansCalculHs)
				{
					private_bDansCalculHs = value;
					AjouteHistoriqueModification("private_bDansCalculHs");
				}
			}
		}
	}
}
