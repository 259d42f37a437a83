/*
 * Holds one row of the FORMULE_BORDEREAU table as a change-tracked record. Each attribute maps a
 * field to its column. Each property setter stores a new value only when it differs from the
 * current one, then passes the field's name to AjouteHistoriqueModification. String setters also
 * turn null into an empty string and cut the value to the length given as the last attribute
 * argument. getTypeBRIDATOTable ties the record to BRIDATOTableFormule_bordereau, which rejects
 * saves that would repeat the FB_CTP and FB_QUALIFIANT pair declared unique here.
 */
using BRIDATO.SQL;
using System;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	/// <summary>
	/// The table class enforces this unique pair before saving, both within one batch and against
	/// rows already stored.
	/// </summary>
	[KbmIndexDefCompletAttribute("CLEUNIQUE", Bridato.UtilsDivers.Kbm.IndexOption.Unique, "FB_CTP", "FB_QUALIFIANT" )]
	[BRIDATOAttributTableBdd("FORMULE_BORDEREAU")]
	public class BRIDATOEnrFormule_bordereau : BRIDATOEnr
	{
		// FB_ID
		[BRIDATOAttributRubriqueBdd("FB_ID", true, (BRIDATOAttributRubriqueBdd.ACDSQLConst)0, true, false, 28, 0)]
		int private_idId;
		// FB_CTP
		[BRIDATOAttributRubriqueBdd("FB_CTP", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)0, true, false, 28, 3)]
		string private_sCtp = "";
		// FB_QUALIFIANT
		[BRIDATOAttributRubriqueBdd("FB_QUALIFIANT", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)0, true, false, 28, 3)]
		string private_sQualifiant = "";
		// FB_MEMO_FORMULE
		[BRIDATOAttributRubriqueBdd("FB_MEMO_FORMULE", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)0, true, false, 28, 65536)]
		string private_sFormule = "";
		// FB_LIBELLE
		[BRIDATOAttributRubriqueBdd("FB_LIBELLE", false, (BRIDATOAttributRubriqueBdd.ACDSQLConst)0, true, false, 28, 100)]
		string private_sLibelle = "";


		public BRIDATOEnrFormule_bordereau() : base()
		{
		}
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableFormule_bordereau);
		}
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
				if (value != private_idId)
				{
					private_idId = value;
					AjouteHistoriqueModification("private_idId");
				}
			}
		}
		public string sCtp
		{
			get
			{
				return private_sCtp;
			}
			set
			{
				if (value == null) { value = ""; }
				if (value != private_sCtp)
				{ 
					// The inequality test runs before truncation. With a current value of "ABC",
					// assigning "ABCD" passes the test, is cut back to "ABC", and still records a
					// modification.
					if (!string.IsNullOrEmpty(value) && value.Length > 3) value = value.Substring(0, 3);
					private_sCtp = value;
					AjouteHistoriqueModification("private_sCtp");
				}
			}
		}
		public string sQualifiant
		{
			get
			{
				return private_sQualifiant;
			}
			set
			{
				if (value == null) { value = ""; }
				if (value != private_sQualifiant)
				{ 
					if (!string.IsNullOrEmpty(value) && value.Length > 3) value = value.Substring(0, 3);
					private_sQualifiant = value;
					AjouteHistoriqueModification("private_sQualifiant");
				}
			}
		}
		public string sFormule
		{
			get
			{
				return private_sFormule;
			}
			set
			{
				if (value == null) { value = ""; }
				if (value != private_sFormule)
				{ 
					// The cut uses the same 65536 as the last attribute argument, so the value
					// kept never exceeds that length.
					if (!string.IsNullOrEmpty(value) && value.Length > 65536) value = value.Substring(0, 65536);
					private_sFormule = value;
					AjouteHistoriqueModification("private_sFormule");
				}
			}
		}
		public string sLibelle
		{
			get
			{
				return private_sLibelle;
			}
			set
			{
				if (value == null) { value = ""; }
				if (value != private_sLibelle)
				{ 
					if (!string.IsNullOrEmpty(value) && value.Length > 100) value = value.Substring(0, 100);
					private_sLibelle = value;
					AjouteHistoriqueModification("private_sLibelle");
				}
			}
		}
	}
}
