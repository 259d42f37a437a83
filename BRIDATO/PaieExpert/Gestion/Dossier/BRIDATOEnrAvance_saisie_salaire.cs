/*
 * Holds one row of the AVANCE_SAISIE_SALAIRE table, keyed by ASS_ID and linked through CTT_ID.
 * Each setter writes its private mapped field and calls AjouteHistoriqueModification with that
 * field's name only when the value changes. String setters replace null with "" and truncate to a
 * fixed length. Two nullable amounts map to columns declared with a Null default. Two
 * six-character period strings are also exposed as DateTime? wrappers in AAAAMM format. The class
 * also carries one-letter type codes and an enum of deduction kinds with display descriptions.
 */
using System;
using BRIDATO.SQL;
using BRIDATO.Util;
using Bridato.UtilsDivers;
using System.ComponentModel;

namespace BRIDATO.PaieExpert.Gestion.Dossier {
	/// <summary>
	/// Enregistrement de la table AVANCE_SAISIE_SALAIRE.
	///</summary>
	[BRIDATOAttributTableBdd("AVANCE_SAISIE_SALAIRE", false, false)]
	public class BRIDATOEnrAvance_saisie_salaire : BRIDATOEnr {
		[BRIDATOAttributRubriqueBdd("ASS_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AutoIncrement, true, false, 57, 0)]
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
		[BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Zero, true, false, 57, 0)]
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
		/// <summary>
		/// Each code is one character long, which is the length sType keeps after truncation.
		/// </summary>
		public const string Avance = "A";
		public const string Saisie = "S";
		public const string AvanceCommission = "C";

		/// <summary>
		/// Each member's Description attribute carries its French display label. The values 0 to 3
		/// are set explicitly, so reordering the members does not renumber them.
		/// </summary>
		[TailleEnChaineAttribute(1)]
		public enum TypeSaisie
		{
			[Description("Saisie sur salaire")]
			SaisieSurSalaire = 0,

			[Description("Cession de salaire")]
			CessionDeSalaire = 1,

			[Description("Saisie administrative à un tiers détenteur")]
			SaisieAdmin = 2,

			[Description("Paiement d'une pension alimentaire")]
			PaiementPensionAlim = 3
		}

		[BRIDATOAttributRubriqueBdd("ASS_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Zero, true, false, 57, 1)]
		string private_sType = "";
		
		/// <summary>
		/// Only the first character is kept: assigning "AB" stores "A". Because the change test
		/// runs on the untruncated value, assigning "AB" over a stored "A" still reaches the
		/// history call.
		/// </summary>
		public string sType {
			get { return private_sType; }
			set {
				if (string.IsNullOrEmpty(value)) {
					value = "";
				}
				if (value != private_sType) {
					if (!string.IsNullOrEmpty(value) &&  value.Length > 1) {
						value = value.Substring(0, 1);
					}
					private_sType = value;
					AjouteHistoriqueModification("private_sType");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("ASS_R_MONTANT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Zero, true, false, 57, 0)]
		double private_rMontant;
		
		public double rMontant {
			get { return private_rMontant; }
			set {
				if (value != private_rMontant) {
					private_rMontant = value;
					AjouteHistoriqueModification("private_rMontant");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("ASS_R_TX_RETENU", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 57, 0)]
		double? private_rTxRetenu;
		
		/// <summary>
		/// Nullable comparison applies here. Null against null is equal and skips the history call.
		/// Null against a number, or a number against null, counts as a change.
		/// </summary>
		public double? rTxRetenu {
			get { return private_rTxRetenu; }
			set {
				if (value != private_rTxRetenu) {
					private_rTxRetenu = value;
					AjouteHistoriqueModification("private_rTxRetenu");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("ASS_R_MTT_RETENU", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 57, 0)]
		double? private_rMttRetenu;
		
		public double? rMttRetenu {
			get { return private_rMttRetenu; }
			set {
				if (value != private_rMttRetenu) {
					private_rMttRetenu = value;
					AjouteHistoriqueModification("private_rMttRetenu");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("ASS_PERIODE_DEBUT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Zero, true, false, 57, 6)]
		string private_sPeriodeDebut = "";
		
		/// <summary>
		/// Keeps at most six characters, the length of the AAAAMM text that PeriodeDebut writes. A
		/// longer input, such as an eight-character AAAAMMJJ string, is cut to its first six
		/// characters. No format check is made, so any text up to six characters is accepted.
		/// </summary>
		public string sPeriodeDebut {
			get { return private_sPeriodeDebut; }
			set {
				if (string.IsNullOrEmpty(value)) {
					value = "";
				}
				if (value != private_sPeriodeDebut) {
					if (!string.IsNullOrEmpty(value) &&  value.Length > 6) {
						value = value.Substring(0, 6);
					}
					private_sPeriodeDebut = value;
					AjouteHistoriqueModification("private_sPeriodeDebut");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("ASS_R_MTT_REMBOURSE", false, "0", true, false, 57, 0)]
		double private_rMttRembourse;
		
		public double rMttRembourse {
			get { return private_rMttRembourse; }
			set {
				if (value != private_rMttRembourse) {
					private_rMttRembourse = value;
					AjouteHistoriqueModification("private_rMttRembourse");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("ASS_I_TYPE_SAISIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Zero, true, false, 57, 0)]
		int private_iTypeSaisie;
		
		public int iTypeSaisie {
			get { return private_iTypeSaisie; }
			set {
				if (value != private_iTypeSaisie) {
					private_iTypeSaisie = value;
					AjouteHistoriqueModification("private_iTypeSaisie");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("ASS_I_NB_A_CHARGE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Zero, true, false, 57, 0)]
		int private_iNbACharge;
		
		public int iNbACharge {
			get { return private_iNbACharge; }
			set {
				if (value != private_iNbACharge) {
					private_iNbACharge = value;
					AjouteHistoriqueModification("private_iNbACharge");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("ASS_PERIODE_BULLETIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Zero, true, false, 172, 6)]
		string private_sPeriodeBulletin = "";
		
		public string sPeriodeBulletin {
			get { return private_sPeriodeBulletin; }
			set {
				if (string.IsNullOrEmpty(value)) {
					value = "";
				}
				if (value != private_sPeriodeBulletin) {
					if (!string.IsNullOrEmpty(value) &&  value.Length > 6) {
						value = value.Substring(0, 6);
					}
					private_sPeriodeBulletin = value;
					AjouteHistoriqueModification("private_sPeriodeBulletin");
				}
			}
		}
		[BRIDATOAttributRubriqueBdd("ASS_REFERENCE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Zero, true, false, 192, 20)]
		string private_sReference = "";
		
		/// <summary>
		/// References longer than 20 characters keep only their first 20.
		/// </summary>
		public string sReference {
			get { return private_sReference; }
			set {
				if (string.IsNullOrEmpty(value)) {
					value = "";
				}
				if (value != private_sReference) {
					if (!string.IsNullOrEmpty(value) &&  value.Length > 20) {
						value = value.Substring(0, 20);
					}
					private_sReference = value;
					AjouteHistoriqueModification("private_sReference");
				}
			}
		}
		public BRIDATOEnrAvance_saisie_salaire() {
		}

		public override Type getTypeBRIDATOTable() {
            return typeof(BRIDATOTableAvance_saisie_salaire);
		}
		/// <summary>
		/// Returns only the ASS_ID value.
		/// </summary>
		public override string ToString() {
			return private_idId.ToString();
		}
		/// <summary>
		/// An empty sPeriodeDebut reads as null instead of being parsed. Writing null stores
		/// string.Empty. A date is written as its AAAAMM text, so the day and time are dropped, and
		/// reading back gives whatever DateChaineVersDateTime builds from year and month.
		/// </summary>
		public DateTime? PeriodeDebut
		{
			get
			{
				if (!string.IsNullOrEmpty(sPeriodeDebut))
				{
					return BRIDATODate.DateChaineVersDateTime(sPeriodeDebut, BRIDATODate.Format.AAAAMM);
				}
				return null;
			}
			set { sPeriodeDebut = value == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATODate.Format.AAAAMM); }
		}
		/// <summary>
		/// Uses the same mapping as PeriodeDebut, applied to sPeriodeBulletin. Going through the
		/// string property keeps the six-character cut and the change tracking.
		/// </summary>
		public DateTime? PeriodeBulletin
		{
			get
			{
				if (!string.IsNullOrEmpty(sPeriodeBulletin))
				{
					return BRIDATODate.DateChaineVersDateTime(sPeriodeBulletin, BRIDATODate.Format.AAAAMM);
				}
				return null;
			}
			set { sPeriodeBulletin = value == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATODate.Format.AAAAMM); }
		}
	}
}
