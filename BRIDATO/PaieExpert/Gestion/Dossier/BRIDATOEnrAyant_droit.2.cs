/*
 * Holds one AYANT_DROIT row as a change-tracked record. Each private field carries a column
 * attribute, and each property setter stores the value and passes the private field's name to the
 * base class's modification history, but only when the value changes. String setters turn null
 * into an empty string and cut text to the column width. Date setters reject text that is not a
 * valid JJMMAAAA date. The Type property converts between the two-digit sType code and the
 * TypeAyantDroit enum, and getTypeBRIDATOTable pairs the record with BRIDATOTableAyant_droit.
 */
using System;
using System.Runtime.CompilerServices;
using BRIDATO.SQL;
using BRIDATO.Util;
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	[BRIDATOAttributTableBdd("AYANT_DROIT", false, false)]
	public class BRIDATOEnrAyant_droit : BRIDATO.SQL.BRIDATOEnr
	{
		/// <summary>
		/// The numeric values are the ones the Type property writes as two-digit AYD_TYPE codes, so
		/// Enfant (2) is stored as "02". NonDefini stands for an empty or unknown code.
		/// </summary>
		public enum TypeAyantDroit : int
		{
			NonDefini = 0,
			Adulte = 1,
			Enfant = 2,
			Autre = 3,
			// Noms employés par le calcul de la DSN (partie 003) pour les mêmes valeurs
			Conjoint = Adulte, EnfantAyantDroit = Enfant, AutreAyantDroit = Autre
		}
		/// <summary>
		/// The history calls in the setters name these private fields, not the properties. A
		/// renamed field must also be renamed in its setter's string.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("AYD_ID", true, (object)default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 0)]
		private int private_idId;
		/// <summary>
		/// Unlike the identifier, this column's attribute gives "0" as its default text, and the
		/// bool columns below give "false".
		/// </summary>
		[BRIDATOAttributRubriqueBdd("SAL_ID", false, (object)"0", true, false, 1, 0)]
		private int private_idSal;
		[BRIDATOAttributRubriqueBdd("AYD_NOM", false, (object)default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 80)]
		private string private_sNom = "";
		[BRIDATOAttributRubriqueBdd("AYD_PRENOM", false, (object)default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 80)]
		private string private_sPrenom = "";
		[BRIDATOAttributRubriqueBdd("AYD_SEXE", false, (object)default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 2)]
		private string private_sSexe = "";
		[BRIDATOAttributRubriqueBdd("AYD_DATE_NAISSANCE", false, (object)default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 8)]
		private string private_dDateNaissance = "";
		[BRIDATOAttributRubriqueBdd("AYD_NIR_RATTACHEMENT", false, (object)default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 15)]
		private string private_sNirRattachement = "";
		[BRIDATOAttributRubriqueBdd("AYD_NIR_OUVRANT_DROIT", false, (object)default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 15)]
		private string private_sNirOuvrantDroit = "";
		[BRIDATOAttributRubriqueBdd("AYD_B_A_CHARGE", false, (object)"false", true, false, 1, 0)]
		private bool private_bACharge = false;
		[BRIDATOAttributRubriqueBdd("AYD_TYPE", false, (object)default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 2)]
		private string private_sType = "";
		[BRIDATOAttributRubriqueBdd("AYD_OPTION", false, (object)default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 30)]
		private string private_sOption = "";
		[BRIDATOAttributRubriqueBdd("AYD_ORGANISME", false, (object)default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 30)]
		private string private_sOrganisme = "";
		[BRIDATOAttributRubriqueBdd("AYD_DATE_DEBUT_RATT", false, (object)default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 8)]
		private string private_dDateDebutRatt = "";
		[BRIDATOAttributRubriqueBdd("AYD_DATE_FIN_RATT", false, (object)default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 8)]
		private string private_dDateFinRatt = "";
		[BRIDATOAttributRubriqueBdd("AYD_B_ALSACE_MOSELLE", false, (object)"false", true, false, 1, 0)]
		private bool private_bAlsaceMoselle = false;
		[BRIDATOAttributRubriqueBdd("AYD_B_ENFANT_SITU_HANDICAP", false, (object)default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 136, 0)]
		private bool private_bEnfantSituHandicap = false;
		public int idId
		{
			get
			{
				return this.private_idId;
			}
			set
			{
				// The equality check means writing back the same id adds no history entry.
				if (value != this.private_idId)
				{
					this.private_idId = value;
					base.AjouteHistoriqueModification("private_idId");
				}
			}
		}
		public int idSal
		{
			get
			{
				return this.private_idSal;
			}
			set
			{
				if (value != this.private_idSal)
				{
					this.private_idSal = value;
					base.AjouteHistoriqueModification("private_idSal");
				}
			}
		}
		public string sNom
		{
			get
			{
				return this.private_sNom;
			}
			set
			{
				// Null and empty are both stored as "", so the getter never returns null, and
				// setting null over an empty name records no change.
				if (string.IsNullOrEmpty(value))
				{
					value = "";
				}
				if (value != this.private_sNom)
				{
					// The comparison uses the text before it is cut. A 90-character value whose
					// first 80 characters equal the stored name still writes the same text and
					// adds a history entry.
					if (!string.IsNullOrEmpty(value) && value.Length > 80)
					{
						value = value.Substring(0, 80);
					}
					this.private_sNom = value;
					base.AjouteHistoriqueModification("private_sNom");
				}
			}
		}
		public string sPrenom
		{
			get
			{
				return this.private_sPrenom;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					value = "";
				}
				if (value != this.private_sPrenom)
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 80)
					{
						value = value.Substring(0, 80);
					}
					this.private_sPrenom = value;
					base.AjouteHistoriqueModification("private_sPrenom");
				}
			}
		}
		public string sSexe
		{
			get
			{
				return this.private_sSexe;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					value = "";
				}
				if (value != this.private_sSexe)
				{
					// Limited to the 2-character column width, so "ABC" is stored as "AB".
					if (!string.IsNullOrEmpty(value) && value.Length > 2)
					{
						value = value.Substring(0, 2);
					}
					this.private_sSexe = value;
					base.AjouteHistoriqueModification("private_sSexe");
				}
			}
		}
		public string dDateNaissance
		{
			get
			{
				return this.private_dDateNaissance;
			}
			set
			{
				// Dates are kept as strings in JJMMAAAA form. An empty value clears the date; any
				// other text must pass BRIDATODate.DateValide.
				if (string.IsNullOrEmpty(value))
				{
					value = "";
				}
				if (value != this.private_dDateNaissance)
				{
					// An invalid date throws BRIDATOEnrExceptionDateInvalide before the field is
					// touched, so the previous value and the modification history stay unchanged.
					if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.JJMMAAAA))
					{
						throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
					}
					this.private_dDateNaissance = value;
					base.AjouteHistoriqueModification("private_dDateNaissance");
				}
			}
		}
		public string sNirRattachement
		{
			get
			{
				return this.private_sNirRattachement;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					value = "";
				}
				if (value != this.private_sNirRattachement)
				{
					// Only the length is enforced here, at 15 characters; the setter makes no
					// format check on the content.
					if (!string.IsNullOrEmpty(value) && value.Length > 15)
					{
						value = value.Substring(0, 15);
					}
					this.private_sNirRattachement = value;
					base.AjouteHistoriqueModification("private_sNirRattachement");
				}
			}
		}
		public string sNirOuvrantDroit
		{
			get
			{
				return this.private_sNirOuvrantDroit;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					value = "";
				}
				if (value != this.private_sNirOuvrantDroit)
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 15)
					{
						value = value.Substring(0, 15);
					}
					this.private_sNirOuvrantDroit = value;
					base.AjouteHistoriqueModification("private_sNirOuvrantDroit");
				}
			}
		}
		public bool bACharge
		{
			get
			{
				return this.private_bACharge;
			}
			set
			{
				// Bool setters skip the null and length steps but keep the same change check
				// before recording history.
				if (value != this.private_bACharge)
				{
					this.private_bACharge = value;
					base.AjouteHistoriqueModification("private_bACharge");
				}
			}
		}
		public string sType
		{
			get
			{
				return this.private_sType;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					value = "";
				}
				if (value != this.private_sType)
				{
					// Codes longer than 2 characters are cut, so "012" becomes "01", which the
					// Type getter then reads as Adulte.
					if (!string.IsNullOrEmpty(value) && value.Length > 2)
					{
						value = value.Substring(0, 2);
					}
					this.private_sType = value;
					base.AjouteHistoriqueModification("private_sType");
				}
			}
		}
		public string sOption
		{
			get
			{
				return this.private_sOption;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					value = "";
				}
				if (value != this.private_sOption)
				{
					// Cut at 30 characters to match the AYD_OPTION column width; sOrganisme below
					// uses the same limit.
					if (!string.IsNullOrEmpty(value) && value.Length > 30)
					{
						value = value.Substring(0, 30);
					}
					this.private_sOption = value;
					base.AjouteHistoriqueModification("private_sOption");
				}
			}
		}
		public string sOrganisme
		{
			get
			{
				return this.private_sOrganisme;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					value = "";
				}
				if (value != this.private_sOrganisme)
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 30)
					{
						value = value.Substring(0, 30);
					}
					this.private_sOrganisme = value;
					base.AjouteHistoriqueModification("private_sOrganisme");
				}
			}
		}
		public string dDateDebutRatt
		{
			get
			{
				return this.private_dDateDebutRatt;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					value = "";
				}
				if (value != this.private_dDateDebutRatt)
				{
					// Same rule as the birth date: an invalid date throws before the field or
					// history changes.
					if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.JJMMAAAA))
					{
						throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
					}
					this.private_dDateDebutRatt = value;
					base.AjouteHistoriqueModification("private_dDateDebutRatt");
				}
			}
		}
		public string dDateFinRatt
		{
			get
			{
				return this.private_dDateFinRatt;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					value = "";
				}
				if (value != this.private_dDateFinRatt)
				{
					// The end date is validated on its own and is not compared with
					// dDateDebutRatt.
					if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.JJMMAAAA))
					{
						throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
					}
					this.private_dDateFinRatt = value;
					base.AjouteHistoriqueModification("private_dDateFinRatt");
				}
			}
		}
		public bool bAlsaceMoselle
		{
			get
			{
				return this.private_bAlsaceMoselle;
			}
			set
			{
				if (value != this.private_bAlsaceMoselle)
				{
					this.private_bAlsaceMoselle = value;
					base.AjouteHistoriqueModification("private_bAlsaceMoselle");
				}
			}
		}
		public bool bEnfantSituHandicap
		{
			get
			{
				return this.private_bEnfantSituHandicap;
			}
			set
			{
				if (value != this.private_bEnfantSituHandicap)
				{
					this.private_bEnfantSituHandicap = value;
					base.AjouteHistoriqueModification("private_bEnfantSituHandicap");
				}
			}
		}
		public BRIDATOEnrAyant_droit.TypeAyantDroit Type
		{
			get
			{
				// Only the exact codes "01", "02" and "03" map to a type; "", "1" or any other
				// text yields NonDefini.
				string code = this.sType;
				if (code != null)
				{
					if (code == "01")
					{
						return BRIDATOEnrAyant_droit.TypeAyantDroit.Adulte;
					}
					if (code == "02")
					{
						return BRIDATOEnrAyant_droit.TypeAyantDroit.Enfant;
					}
					if (code == "03")
					{
						return BRIDATOEnrAyant_droit.TypeAyantDroit.Autre;
					}
				}
				return BRIDATOEnrAyant_droit.TypeAyantDroit.NonDefini;
			}
			set
			{
				// Formats the enum number on two digits: Autre (3) gives "03", and NonDefini gives
				// "00", which the getter reads back as NonDefini. Aliases such as Conjoint give
				// the same codes as Adulte, Enfant and Autre. The write goes through sType, so it
				// is truncated and tracked like a direct sType assignment.
				this.sType = ((int)value).ToString("00");
			}
		}
		public BRIDATOEnrAyant_droit()
		{
		}
		/// <summary>
		/// Returns the table class paired with this record type.
		/// </summary>
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableAyant_droit);
		}
		/// <summary>
		/// Shows only the primary key, so a record whose id was never set prints "0" whatever its
		/// names.
		/// </summary>
		public override string ToString()
		{
			return this.private_idId.ToString();
		}
	}
}
