/*
 * Holds one row of the AYANT_DROIT table, keyed by the auto-increment AYD_ID and linked through
 * SAL_ID. Each property writes a private field carrying its column attribute, and calls
 * AjouteHistoriqueModification with that field's name only when the value differs from the stored
 * one. Every field other than the two int ids is a string. Null becomes "", text is cut to a fixed
 * width, and the three date fields throw BRIDATOEnrExceptionDateInvalide for non-empty values that
 * are not valid AAAAMMJJ strings. Fields prefixed with b are kept as one-character strings, not
 * booleans.
 */
using BRIDATO.SQL;
using BRIDATO.Util;
using Bridato.UtilsDivers;

namespace BRIDATO.PaieExpert.Gestion.Dossier {
	/// <summary>
	/// Enregistrement de la table AYANT_DROIT.
	///</summary>
	[BRIDATOAttributTableBdd("AYANT_DROIT", false, false)]
	public class BRIDATOEnrAyant_droit : BRIDATOEnr {
		[BRIDATOAttributRubriqueBdd("AYD_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AutoIncrement, true, false, 58, 0)]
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
		[BRIDATOAttributRubriqueBdd("SAL_ID", false, "0", true, false, 58, 0)]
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
		/// <summary>
		/// This column attribute uses the shorter form, with no default value argument.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("AYD_NOM", false, true, false, 58, 0)]
		string private_sNom = "";
		
		/// <summary>
		/// Names over 38 characters keep their first 38. The change test runs before the cut, so a
		/// 40-character name whose first 38 characters match the stored value still triggers the
		/// history call.
		/// </summary>
		public string sNom {
			get { return private_sNom; }
			set {
				if (string.IsNullOrEmpty(value)) {
					value = "";
				}
				if (value != private_sNom) {
					if (!string.IsNullOrEmpty(value) &&  value.Length > 38) {
						value = value.Substring(0, 38);
					}
					private_sNom = value;
					AjouteHistoriqueModification("private_sNom");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("AYD_PRENOM", false, true, false, 58, 0)]
		string private_sPrenom = "";
		
		public string sPrenom {
			get { return private_sPrenom; }
			set {
				if (string.IsNullOrEmpty(value)) {
					value = "";
				}
				if (value != private_sPrenom) {
					if (!string.IsNullOrEmpty(value) &&  value.Length > 38) {
						value = value.Substring(0, 38);
					}
					private_sPrenom = value;
					AjouteHistoriqueModification("private_sPrenom");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("AYD_SEXE", false, true, false, 58, 0)]
		string private_sSexe = "";
		
		/// <summary>
		/// Keeps a single character: assigning "XY" stores "X".
		/// </summary>
		public string sSexe {
			get { return private_sSexe; }
			set {
				if (string.IsNullOrEmpty(value)) {
					value = "";
				}
				if (value != private_sSexe) {
					if (!string.IsNullOrEmpty(value) &&  value.Length > 1) {
						value = value.Substring(0, 1);
					}
					private_sSexe = value;
					AjouteHistoriqueModification("private_sSexe");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("AYD_DATE_NAISSANCE", false, true, false, 58, 0)]
		string private_dDateNaissance = "";
		
		/// <summary>
		/// Validation runs only when the value differs from the stored one. An invalid value throws
		/// before assignment, leaving the old date in place. Null or empty clears the date without
		/// any check.
		/// </summary>
		public string dDateNaissance {
			get { return private_dDateNaissance; }
			set {
				if (string.IsNullOrEmpty(value)) {
					value = "";
				}
				if (value != private_dDateNaissance) {
					if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.AAAAMMJJ)) {
						throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
					}
					private_dDateNaissance = value;
					AjouteHistoriqueModification("private_dDateNaissance");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("AYD_NIR_RATTACHEMENT", false, true, false, 58, 15)]
		string private_sNirRattachement = "";
		
		/// <summary>
		/// Keeps at most 15 characters; no format check is applied to the content.
		/// </summary>
		public string sNirRattachement {
			get { return private_sNirRattachement; }
			set {
				if (string.IsNullOrEmpty(value)) {
					value = "";
				}
				if (value != private_sNirRattachement) {
					if (!string.IsNullOrEmpty(value) &&  value.Length > 15) {
						value = value.Substring(0, 15);
					}
					private_sNirRattachement = value;
					AjouteHistoriqueModification("private_sNirRattachement");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("AYD_NIR_OUVRANT_DROIT", false, true, false, 58, 15)]
		string private_sNirOuvrantDroit = "";
		
		public string sNirOuvrantDroit {
			get { return private_sNirOuvrantDroit; }
			set {
				if (string.IsNullOrEmpty(value)) {
					value = "";
				}
				if (value != private_sNirOuvrantDroit) {
					if (!string.IsNullOrEmpty(value) &&  value.Length > 15) {
						value = value.Substring(0, 15);
					}
					private_sNirOuvrantDroit = value;
					AjouteHistoriqueModification("private_sNirOuvrantDroit");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("AYD_B_A_CHARGE", false, true, false, 58, 1)]
		string private_bACharge = "";
		
		/// <summary>
		/// Stored as text, so any character is accepted. A longer value keeps only its first
		/// character, so the set of allowed codes is left to the caller.
		/// </summary>
		public string bACharge {
			get { return private_bACharge; }
			set {
				if (string.IsNullOrEmpty(value)) {
					value = "";
				}
				if (value != private_bACharge) {
					if (!string.IsNullOrEmpty(value) &&  value.Length > 1) {
						value = value.Substring(0, 1);
					}
					private_bACharge = value;
					AjouteHistoriqueModification("private_bACharge");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("AYD_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Zero, true, false, 58, 2)]
		string private_sType = "";
		
		/// <summary>
		/// Two-character code: "ABC" is stored as "AB".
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
		[BRIDATOAttributRubriqueBdd("AYD_OPTION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Zero, true, false, 58, 4)]
		string private_sOption = "";
		
		/// <summary>
		/// AYD_OPTION keeps at most four characters.
		/// </summary>
		public string sOption {
			get { return private_sOption; }
			set {
				if (string.IsNullOrEmpty(value)) {
					value = "";
				}
				if (value != private_sOption) {
					if (!string.IsNullOrEmpty(value) &&  value.Length > 4) {
						value = value.Substring(0, 4);
					}
					private_sOption = value;
					AjouteHistoriqueModification("private_sOption");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("AYD_ORGANISME", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Zero, true, false, 58, 12)]
		string private_sOrganisme = "";
		
		/// <summary>
		/// Cut to its first 12 characters.
		/// </summary>
		public string sOrganisme {
			get { return private_sOrganisme; }
			set {
				if (string.IsNullOrEmpty(value)) {
					value = "";
				}
				if (value != private_sOrganisme) {
					if (!string.IsNullOrEmpty(value) &&  value.Length > 12) {
						value = value.Substring(0, 12);
					}
					private_sOrganisme = value;
					AjouteHistoriqueModification("private_sOrganisme");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("AYD_DATE_DEBUT_RATT", false, true, false, 58, 0)]
		string private_dDateDebutRatt = "";
		
		/// <summary>
		/// Follows the same date rule as dDateNaissance. Nothing here compares it with
		/// dDateFinRatt, so a start later than the end is accepted.
		/// </summary>
		public string dDateDebutRatt {
			get { return private_dDateDebutRatt; }
			set {
				if (string.IsNullOrEmpty(value)) {
					value = "";
				}
				if (value != private_dDateDebutRatt) {
					if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.AAAAMMJJ)) {
						throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
					}
					private_dDateDebutRatt = value;
					AjouteHistoriqueModification("private_dDateDebutRatt");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("AYD_DATE_FIN_RATT", false, true, false, 58, 0)]
		string private_dDateFinRatt = "";
		
		public string dDateFinRatt {
			get { return private_dDateFinRatt; }
			set {
				if (string.IsNullOrEmpty(value)) {
					value = "";
				}
				if (value != private_dDateFinRatt) {
					if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.AAAAMMJJ)) {
						throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
					}
					private_dDateFinRatt = value;
					AjouteHistoriqueModification("private_dDateFinRatt");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("AYD_B_ALSACE_MOSELLE", false, true, false, 58, 1)]
		string private_bAlsaceMoselle = "";
		
		public string bAlsaceMoselle {
			get { return private_bAlsaceMoselle; }
			set {
				if (string.IsNullOrEmpty(value)) {
					value = "";
				}
				if (value != private_bAlsaceMoselle) {
					if (!string.IsNullOrEmpty(value) &&  value.Length > 1) {
						value = value.Substring(0, 1);
					}
					private_bAlsaceMoselle = value;
					AjouteHistoriqueModification("private_bAlsaceMoselle");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("AYD_B_ENFANT_SITU_HANDICAP", false, true, false, 217, 1)]
		string private_bEnfantSituHandicap = "";
		
		/// <summary>
		/// Another one-character flag. Like bACharge and bAlsaceMoselle, it is stored as text, so
		/// callers compare strings rather than booleans.
		/// </summary>
		public string bEnfantSituHandicap {
			get { return private_bEnfantSituHandicap; }
			set {
				if (string.IsNullOrEmpty(value)) {
					value = "";
				}
				if (value != private_bEnfantSituHandicap) {
					if (!string.IsNullOrEmpty(value) &&  value.Length > 1) {
						value = value.Substring(0, 1);
					}
					private_bEnfantSituHandicap = value;
					AjouteHistoriqueModification("private_bEnfantSituHandicap");
				}
			}
		}
		/// <summary>
		/// The field initialisers already set every string to "" and the ints default to 0, so
		/// constructing a record makes no history call.
		/// </summary>
		public BRIDATOEnrAyant_droit() {
		}
	}
}
