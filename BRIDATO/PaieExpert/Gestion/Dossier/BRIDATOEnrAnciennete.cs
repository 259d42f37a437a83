/*
 * Holds one row of the ANCIENNETE table as typed properties, each backed by a private field that
 * carries its column mapping attribute. Every setter compares the incoming value with the stored
 * one and calls AjouteHistoriqueModification with the private field's name only when they differ,
 * so assigning an equal value skips that call. String setters turn null into "" and then either
 * cut the text to a fixed width or check it as a date. The class-level index declares SAL_ID,
 * ANC_TYPE and CTT_ID unique as a combination.
 */
using System;
using BRIDATO.SQL;
using BRIDATO.Util;
using Bridato.UtilsDivers;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Gestion.Dossier {
	/// <summary>
	/// Enregistrement de la table ANCIENNETE.
	///</summary>
	[BRIDATOAttributTableBdd("ANCIENNETE", false, false)]
	[KbmIndexDefCompletAttribute("CLEUNIQUE", IndexOption.Unique, "SAL_ID", "ANC_TYPE", "CTT_ID")]
	public class BRIDATOEnrAnciennete : BRIDATOEnr {
		[BRIDATOAttributRubriqueBdd("ANC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AutoIncrement, true, false, 1, 0)]
		int private_idId;
		
		public int idId {
			get { return private_idId; }
			set {
				if (value != private_idId) {
					private_idId = value;
					AjouteHistoriqueModification("private_idId");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("SAL_ID", false, "0", true, false, 1, 0)]
		int private_idSal;
		
		public int idSal {
			get { return private_idSal; }
			set {
				if (value != private_idSal) {
					private_idSal = value;
					AjouteHistoriqueModification("private_idSal");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("ANC_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Zero, true, false, 1, 2)]
		string private_sType = "";
		
		/// <summary>
		/// The change test runs before truncation, so assigning "ABC" while "AB" is stored counts
		/// as a change, even though the stored value ends up as "AB" again.
		/// </summary>
		public string sType {
			get { return private_sType; }
			set {
				if (string.IsNullOrEmpty(value)) {
					value = "";
				}
				if (value != private_sType) {
					if (!string.IsNullOrEmpty(value) &&  value.Length > 2) {
						value = value.Substring(0, 2);
					}
					private_sType = value;
					AjouteHistoriqueModification("private_sType");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("ANC_DATE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Zero, true, false, 1, 8)]
		string private_dDate = "";
		
		/// <summary>
		/// A non-empty value that is not a valid AAAAMMJJ string throws
		/// BRIDATOEnrExceptionDateInvalide before the field is touched, so the previous date stays
		/// in place. Null or empty clears the date without validation.
		/// </summary>
		public string dDate {
			get { return private_dDate; }
			set {
				if (string.IsNullOrEmpty(value)) {
					value = "";
				}
				if (value != private_dDate) {
					if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.AAAAMMJJ)) {
						throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
					}
					private_dDate = value;
					AjouteHistoriqueModification("private_dDate");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("ANC_R_MOIS_ANT_DEDUIRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Zero, true, false, 67, 0)]
		double private_rMoisAntDeduire;
		
		public double rMoisAntDeduire {
			get { return private_rMoisAntDeduire; }
			set {
				if (value != private_rMoisAntDeduire) {
					private_rMoisAntDeduire = value;
					AjouteHistoriqueModification("private_rMoisAntDeduire");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Zero, true, false, 218, 0)]
		int private_idCtt;
		
		public int idCtt {
			get { return private_idCtt; }
			set {
				if (value != private_idCtt) {
					private_idCtt = value;
					AjouteHistoriqueModification("private_idCtt");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("ANC_R_NB_MOIS", false, "0", true, false, 218, 0)]
		double private_rNbMois;
		
		public double rNbMois {
			get { return private_rNbMois; }
			set {
				if (value != private_rNbMois) {
					private_rNbMois = value;
					AjouteHistoriqueModification("private_rNbMois");
				}
			}
		}
		public BRIDATOEnrAnciennete() {
		}

		public override Type getTypeBRIDATOTable() {
            return typeof(BRIDATOTableAnciennete);
		}
		/// <summary>
		/// Returns only the primary key, so every unsaved record shows 0 here.
		/// </summary>
		public override string ToString() {
			return private_idId.ToString();
		}
		/// <summary>
		/// Typed view over dDate: the getter parses the stored AAAAMMJJ text, and the setter
		/// formats the DateTime and assigns it through dDate, so that setter's validation and
		/// change tracking apply.
		/// </summary>
		public DateTime Date
		{
			get { return BRIDATODate.DateChaineVersDateTime(dDate, BRIDATODate.Format.AAAAMMJJ); }
			set { dDate = BRIDATODate.DateTimeVersDateChaine(value, BRIDATODate.Format.AAAAMMJJ); }
		}
	}
}
