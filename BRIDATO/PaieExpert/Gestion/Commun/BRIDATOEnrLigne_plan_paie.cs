/*
 * Holds one pay-plan line row as an in-memory record, with each private field carrying a column
 * attribute and each public property wrapping one field. String setters turn null into an empty
 * string and cut the value to the length given as the attribute's last number. They store the
 * value and pass the field's name to the inherited AjouteHistoriqueModification only when it
 * differs from the current text. The two date setters check the text with BRIDATODate.DateValide
 * instead of cutting it, and throw on a bad date. Integer setters store any value and record the
 * change the same way.
 */
using System;
using BRIDATO.Util;
using BRIDATO.SQL;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    /// <summary>
    /// The index definition lists PP_CODE and RUB_ID, which are also the names given in the
    /// attributes on private_sPpCode and private_idRub.
    /// </summary>
    [BRIDATOAttributTableBdd("LIGNE_PLAN_PAIE", false, false)]
    [KbmIndexDefComplet("PP_RUB", IndexOption.None,
                        "PP_CODE", new string[] {"RUB_ID"})]
    public class BRIDATOEnrLigne_plan_paie : BRIDATOEnr {
		// Only this field's attribute has true as its second argument and no trailing length; its
		// value is also what ToString returns.
		[BRIDATOAttributRubriqueBdd("LPP_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.BDDNULL, true, false,1)]
		int private_idId;
		// RUB_ID carries "0" as third argument where the other fields carry BDDNULL; the field
		// itself starts at 0 like any int.
		[BRIDATOAttributRubriqueBdd("RUB_ID", false, "0", true, false,1)]
		int private_idRub;
		// The trailing 13 matches the Substring(0, 13) cut in sCptSalDeb, and every string field
		// below pairs its trailing number with its setter's cut the same way, so changing one
		// number without the other lets the two limits drift apart.
		[BRIDATOAttributRubriqueBdd("LPP_CPT_SAL_DEB",  false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BDDNULL, true, false,1,13)]
		string private_sCptSalDeb = "";
		[BRIDATOAttributRubriqueBdd("LPP_CPT_SAL_CRE",  false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BDDNULL, true, false,1,13)]
		string private_sCptSalCre = "";
		[BRIDATOAttributRubriqueBdd("LPP_CPT_PAT_DEB",  false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BDDNULL, true, false,1,13)]
		string private_sCptPatDeb = "";
		[BRIDATOAttributRubriqueBdd("LPP_CPT_PAT_CRE",  false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BDDNULL, true, false,1,13)]
		string private_sCptPatCre = "";
		[BRIDATOAttributRubriqueBdd("LPP_NAT_ASS",  false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BDDNULL, true, false,1,3)]
		string private_sNatAss = "";
		[BRIDATOAttributRubriqueBdd("LPP_CODE_ORG",  false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BDDNULL, true, false,1,3)]
		string private_sCodeOrg = "";
		[BRIDATOAttributRubriqueBdd("LPP_CODE_INST",  false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BDDNULL, true, false,1,5)]
		string private_sCodeInst = "";
		[BRIDATOAttributRubriqueBdd("TB_CODE",  false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BDDNULL, true, false,1,10)]
		string private_sTbCode = "";
		[BRIDATOAttributRubriqueBdd("LD_CODE",  false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BDDNULL, true, false,1,7)]
		string private_sLdCode = "";
		[BRIDATOAttributRubriqueBdd("PP_CODE",  false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BDDNULL, true, false,1,4)]
		string private_sPpCode = "";
		[BRIDATOAttributRubriqueBdd("LPP_CODE_SPEC",  false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BDDNULL, true, false,1,3)]
		string private_sCodeSpec = "";
		[BRIDATOAttributRubriqueBdd("LPP_CODE_QUAL",  false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BDDNULL, true, false,1,3)]
		string private_sCodeQual = "";
		// Dates are kept as text, empty when unset; the trailing 8 is not applied by a cut in the
		// setter, only through what DateValide accepts.
		[BRIDATOAttributRubriqueBdd("LPP_DATE_PER_DEB_VAL",  false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BDDNULL, true, false,1,8)]
		string private_dDatePerDebVal = "";
		[BRIDATOAttributRubriqueBdd("LPP_DATE_PER_FIN_VAL",  false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BDDNULL, true, false,1,8)]
		string private_dDatePerFinVal = "";
		// Links this record type to its companion table type BRIDATOTableLigne_plan_paie.
		public override System.Type getTypeBRIDATOTable(){ return typeof(BRIDATOTableLigne_plan_paie);}
		// Shows only the id, so two lines with the same id print the same even if every other
		// field differs.
		public override string ToString() { return private_idId.ToString(); }
		// Setting the same id again does nothing; only a different value is stored and recorded.
		public Int32 idId {
			get { return private_idId;}
			set { if(value!=private_idId) { private_idId=value; AjouteHistoriqueModification("private_idId"); }}
		}

		public string sCptSalDeb {
			get { return private_sCptSalDeb;}
			// Example: null and "" both become "", and a 15-character account such as
			// "411000000000012" is stored as its first 13 characters "4110000000000"; a value
			// equal to the current text after the null-to-empty step is ignored and not recorded.
			set { if (string.IsNullOrEmpty(value)) value = "";
				  if(value!=private_sCptSalDeb) { if (!string.IsNullOrEmpty(value) && value.Length > 13) value = value.Substring(0, 13);
																																								   this.private_sCptSalDeb = value; AjouteHistoriqueModification("private_sCptSalDeb"); }}
		}
        public string sCptSalCre {
			get { return private_sCptSalCre;}
			set { if (string.IsNullOrEmpty(value)) value = "";
				  if(value!=private_sCptSalCre) { if (!string.IsNullOrEmpty(value) && value.Length > 13) value = value.Substring(0, 13);
																																								   this.private_sCptSalCre = value; AjouteHistoriqueModification("private_sCptSalCre"); }}
		}
        public string sCptPatDeb {
			get { return private_sCptPatDeb;}
			set { if (string.IsNullOrEmpty(value)) value = "";
				  if(value!=private_sCptPatDeb) { if (!string.IsNullOrEmpty(value) && value.Length > 13) value = value.Substring(0, 13);
																																								   this.private_sCptPatDeb = value; AjouteHistoriqueModification("private_sCptPatDeb"); }}
		}
        public string sCptPatCre {
			get { return private_sCptPatCre;}
			set { if (string.IsNullOrEmpty(value)) value = "";
				  if(value!=private_sCptPatCre) { if (!string.IsNullOrEmpty(value) && value.Length > 13) value = value.Substring(0, 13);
																																								   this.private_sCptPatCre = value; AjouteHistoriqueModification("private_sCptPatCre"); }}
		}
        public string sNatAss {
			get { return private_sNatAss;}
			set { if (string.IsNullOrEmpty(value)) value = "";
				  if(value!=private_sNatAss) { if (!string.IsNullOrEmpty(value) && value.Length > 3) value = value.Substring(0, 3);
																																								   this.private_sNatAss = value; AjouteHistoriqueModification("private_sNatAss"); }}
		}
        public string sCodeOrg {
			get { return private_sCodeOrg;}
			set { if (string.IsNullOrEmpty(value)) value = "";
				  if(value!=private_sCodeOrg) { if (!string.IsNullOrEmpty(value) && value.Length > 3) value = value.Substring(0, 3);
																																								   this.private_sCodeOrg = value; AjouteHistoriqueModification("private_sCodeOrg"); }}
		}
        public string sCodeInst {
			get { return private_sCodeInst;}
			set { if (string.IsNullOrEmpty(value)) value = "";
				  if(value!=private_sCodeInst) { if (!string.IsNullOrEmpty(value) && value.Length > 5) value = value.Substring(0, 5);
																																								   this.private_sCodeInst = value; AjouteHistoriqueModification("private_sCodeInst"); }}
		}
        public string sTbCode {
			get { return private_sTbCode;}
			set { if (string.IsNullOrEmpty(value)) value = "";
				  if(value!=private_sTbCode) { if (!string.IsNullOrEmpty(value) && value.Length > 10) value = value.Substring(0, 10);
																																								   this.private_sTbCode = value; AjouteHistoriqueModification("private_sTbCode"); }}
		}
        public string sLdCode {
			get { return private_sLdCode;}
			set { if (string.IsNullOrEmpty(value)) value = "";
				  if(value!=private_sLdCode) { if (!string.IsNullOrEmpty(value) && value.Length > 7) value = value.Substring(0, 7);
																																								   this.private_sLdCode = value; AjouteHistoriqueModification("private_sLdCode"); }}
		}
        public string sPpCode {
			get { return private_sPpCode;}
			set { if (string.IsNullOrEmpty(value)) value = "";
				  if(value!=private_sPpCode) { if (!string.IsNullOrEmpty(value) && value.Length > 4) value = value.Substring(0, 4);
																																								   this.private_sPpCode = value; AjouteHistoriqueModification("private_sPpCode"); }}
		}
		// Unlike the string properties, no range or sign check applies here; zero and negative
		// idRub values are stored as given.
		public Int32 idRub {
			get { return private_idRub;}
			set { if(value!=private_idRub) { private_idRub=value; AjouteHistoriqueModification("private_idRub"); }}
		}

		public string sCodeSpec {
			get { return private_sCodeSpec;}
			set { if (string.IsNullOrEmpty(value)) value = "";
				  if(value!=private_sCodeSpec) { if (!string.IsNullOrEmpty(value) && value.Length > 3) value = value.Substring(0, 3);
																																								   this.private_sCodeSpec = value; AjouteHistoriqueModification("private_sCodeSpec"); }}
		}
		public string sCodeQual {
			get { return private_sCodeQual;}
			set { if (string.IsNullOrEmpty(value)) value = "";
				  if(value!=private_sCodeQual) { if (!string.IsNullOrEmpty(value) && value.Length > 3) value = value.Substring(0, 3);
																																								   this.private_sCodeQual = value; AjouteHistoriqueModification("private_sCodeQual"); }}
		}
		// An empty or null value clears the date without validation; a non-empty one must pass
		// BRIDATODate.DateValide in format JJMMMMAAAA.
		public string dDatePerDebVal {
			get { return private_dDatePerDebVal;}
			set { if (string.IsNullOrEmpty(value)) value = "";
				  // The throw comes before the assignment, so a rejected date leaves
				  // private_dDatePerDebVal and the modification history as they were.
				  if(value!=private_dDatePerDebVal) { if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.JJMMMMAAAA)) throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
																																								   private_dDatePerDebVal = value; AjouteHistoriqueModification("private_dDatePerDebVal"); }}
		}
        // Same rule as dDatePerDebVal; nothing here compares the two dates, so an end before the
        // start is accepted.
        public string dDatePerFinVal {
			get { return private_dDatePerFinVal;}
			set { if (string.IsNullOrEmpty(value)) value = "";
				  if(value!=private_dDatePerFinVal) { if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.JJMMMMAAAA)) throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
																																								   private_dDatePerFinVal = value; AjouteHistoriqueModification("private_dDatePerFinVal"); }}
		}
    } 
}
