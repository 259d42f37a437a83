/*
 * Holds one row of the RUBRIQUE table as private fields, each bound by an attribute to a column
 * name and further settings, and exposes every field through a property. Every setter compares the
 * incoming value with the stored one and acts only when they differ: it stores the value and
 * passes the private field's name to the inherited AjouteHistoriqueModification, so writing back
 * an equal value reports nothing. String setters first turn null into "" and cut the text to the
 * same size that appears as the last number of the field's attribute. getTypeBRIDATOTable pairs
 * the record with BRIDATOTableRubrique, and ToString reduces the record to its number.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun
{
	using System;
	using System.Runtime.ConstrainedExecution;
	using BRIDATO;
	using BRIDATO.SQL;

	/// <summary>
	/// Enregistrements de la table RUBRIQUE.
	/// </summary>
	[BRIDATOAttributTableBdd("RUBRIQUE",false,false)]
	public class BRIDATOEnrRubrique : BRIDATOEnr
	{
		/// <summary>
		/// Numéro de rubrique
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_ID", true, "0", true, false, 1, 0)]
		private int							private_idId;
		/// <summary>
		/// Libellé
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_LIB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 30)]
		private string						private_sLib						= "";
		/// <summary>
		/// Imprimable
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_B_IMPRIMER", false, "true", true, false, 1, 0)]
		private bool						private_bImprimer;
		/// <summary>
		/// Mémoire associée à la rubrique
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_MEMO_NOTE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 65536)]
		private string						private_sNote						= "";
		/// <summary>
		/// Type de saisie du gestionnaire {E/F/V}
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_SAI_TYPE", false, "F", true, false, 1, 1)]
		private string						private_sSaiType					= "";
		/// <summary>
		/// Autoriser la saisie de la base salariale
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_B_SAI_BASE_SAL", false, "true", true, false, 1, 0)]
		private bool						private_bSaiBaseSal;
		/// <summary>
		/// Autoriser la saisie du taux salarial
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_B_SAI_TAUX_SAL", false, "true", true, false, 1, 0)]
		private bool						private_bSaiTauxSal;
		/// <summary>
		/// Autoriser la saisie du montant salarial
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_B_SAI_MT_SAL", false, "true", true, false, 1, 0)]
		private bool						private_bSaiMtSal;
		/// <summary>
		/// Autoriser la saisie de la base patronale
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_B_SAI_BASE_PAT", false, "true", true, false, 1, 0)]
		private bool						private_bSaiBasePat;
		/// <summary>
		/// Autoriser la saisie du taux patronal
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_B_SAI_TAUX_PAT", false, "true", true, false, 1, 0)]
		private bool						private_bSaiTauxPat;
		/// <summary>
		/// Autoriser la saisie du Montant patronal
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_B_SAI_MT_PAT", false, "true", true, false, 1, 0)]
		private bool						private_bSaiMtPat;
		/// <summary>
		/// Métier associé à la rubrique
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_METIER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 24)]
		private string						private_sMetier						= "";
		/// <summary>
		/// Activation de la rubrique
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_B_ACT", false, "false", true, false, 1, 0)]
		private bool						private_bAct;
		/// <summary>
		/// Type de charge de la rubrique {R / E}
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_TYPE_CHARGE", false, "R", true, false, 1, 1)]
		private string						private_sTypeCharge					= "";
		/// <summary>
		/// Contexte rubrique 0-disparue, 1-Utilisée, 2-Non rejetée, 3-forcée
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_I_CONTEXTE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 1, 0)]
		private int? private_iContexte;

		/// <summary>
		/// Mots clés à la rubrique
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_MEMO_MOTS_CLES", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 65536)]
		private string						private_sMotsCles					= "";
		/// <summary>
		/// Trouver la rubrique directement en décalant avec le montant brut
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_B_TROUVER_BRUT", false, "false", true, false, 1, 0)]
		private bool						private_bTrouverBrut;
		/// <summary>
		/// Imprimable en gras
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_B_IMPRIMER_GRAS", false, "false", true, false, 1, 0)]
		private bool						private_bImprimerGras;
		/// <summary>
		/// non personalisée
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_B_NON_PERSO", false, "false", true, false, 1, 0)]
		private bool						private_bNonPerso;
		/// <summary>
		/// non sélectionnable par le gestionnaire
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_B_NON_SELECT", false, "false", true, false, 1, 0)]
		private bool						private_bNonSelect;
		/// <summary>
		/// libellé du champs base salariale
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_LIB_BASE_SAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 32)]
		private string						private_sLibBaseSal					= "";
		/// <summary>
		/// libellé du champs taux salarial
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_LIB_TAUX_SAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 32)]
		private string						private_sLibTauxSal					= "";
		/// <summary>
		/// libellé du champs Montant salarial
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_LIB_MT_SAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 32)]
		private string						private_sLibMtSal					= "";
		/// <summary>
		/// libellé du champs Base patronale
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_LIB_BASE_PAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 32)]
		private string						private_sLibBasePat					= "";
		/// <summary>
		/// libellé du champs taux patronal
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_LIB_TAUX_PAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 32)]
		private string						private_sLibTauxPat					= "";
		/// <summary>
		/// libellé du champs Montant patronal
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_LIB_MT_PAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 32)]
		private string						private_sLibMtPat					= "";
		/// <summary>
		/// Formule de liaison........
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_MEMO_FORMULE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 65536)]
		private string						private_sFormule					= "";
		/// <summary>
		/// Bases salariales autorisées.........
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_MEMO_LISTE_BASE_SAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 65536)]
		private string						private_sListeBaseSal				= "";
		/// <summary>
		/// Taux salarials autorisés
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_MEMO_LISTE_TAUX_SAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 65536)]
		private string						private_sListeTauxSal				= "";

		/// <summary>
		/// Montants salariaux autorisés
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_MEMO_LISTE_MT_SAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 65536)]
		private string						private_sListeMtSal					= "";

		/// <summary>
		/// Bases Patronales autorisées.........
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_MEMO_LISTE_BASE_PAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 65536)]
		private string						private_sListeBasePat				= "";
		/// <summary>
		/// Taux Patronaux autorisés
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_MEMO_LISTE_TAUX_PAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 65536)]
		private string						private_sListeTauxPat				= "";
		/// <summary>
		/// Montants Patronaux autorisés
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_MEMO_LISTE_MT_PAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 65536)]
		private string						private_sListeMtPat					= "";
		/// <summary>
		/// Bases salariales prioritaires autorisées.........
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_B_BASE_SAL_RUB_SELECT", false, "false", true, false, 1, 0)]
		private bool						private_bBaseSalRuselect;
		/// <summary>
		/// Taux salarials prioritaires autorisés
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_B_TAUX_SAL_RUB_SELECT", false, "false", true, false, 1, 0)]
		private bool						private_bTauxSalRuselect;

		/// <summary>
		/// libellé long
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RUB_LIB_LONG", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 100)]
		private string						private_sLibLong					= "";
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public BRIDATOEnrRubrique()
		{
			
		}
		/// <summary>
		/// Hands back the table class as a Type object only, so no table instance is created here.
		/// </summary>
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableRubrique);
		}
		/// <summary>
		/// Conversion de l'enregistrement en chaîne de caractères.
		/// </summary>
		public override string ToString()
		{
			// Only the number is shown, so a new record whose id was never assigned prints as "0",
			// and two records sharing an id print identically.
			return private_idId.ToString();
		}
		/// <summary>
		/// RUB_ID
		/// </summary>
		public int idId
		{
			// No range check: any int, zero or negative included, is stored and reported when it
			// differs from the current id.
			set { if (value != private_idId)  { private_idId = value;  AjouteHistoriqueModification("private_idId");  } }
			get { return private_idId; }
		}
		/// <summary>
		/// RUB_LIB
		/// </summary>
		public string sLib
		{
			// Order matters here: normalise, compare, then truncate. Null or "" becomes "", which
			// matches a record still holding its initial "" and reports nothing. A 35-character
			// label differs, is cut to its first 30 characters, the same 30 as the field's
			// attribute, then stored and reported.
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				// The comparison uses the untruncated text, so a 40-character input whose first 30
				// characters equal the stored label still passes this test, and the same content
				// is stored again and reported.
				if (value != private_sLib) 
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 30)
					{ value = value.Substring(0, 30); }
					private_sLib = value; 
					// The literal is the private field's name, not the property name sLib or the
					// column RUB_LIB. When the field is renamed, keep this string identical to the
					// new name.
					AjouteHistoriqueModification("private_sLib"); 
				} 
			}
			// After any assignment through the setter this is never null and holds at most 30
			// characters.
			get { return private_sLib; }
		}
		/// <summary>
		/// RUB_B_IMPRIMER
		/// </summary>
		public bool bImprimer
		{
			// Booleans need no normalisation. Going from true to false, or back, reports once, and
			// writing the same value again reports nothing.
			set { if (value != private_bImprimer)  { private_bImprimer = value;  AjouteHistoriqueModification("private_bImprimer");  } }
			get { return private_bImprimer; }
		}
		/// <summary>
		/// RUB_MEMO_NOTE
		/// </summary>
		public string sNote
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sNote) 
				{
					// Memo columns are capped at 65536 characters. A 70000-character note keeps
					// characters 0 to 65535, and the remaining 4464 are dropped.
					if (!string.IsNullOrEmpty(value) && value.Length > 65536)
					{ value = value.Substring(0, 65536); }
					private_sNote = value; 
					AjouteHistoriqueModification("private_sNote"); 
				} 
			}
			// Returns the text exactly as stored, so callers see the truncated note, not what they
			// assigned.
			get { return private_sNote; }
		}
		/// <summary>
		/// RUB_SAI_TYPE
		/// </summary>
		public string sSaiType
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sSaiType) 
				{
					// One-character cap: "FX" is stored as "F". Null or "" is stored as "",
					// because the setter applies no default letter.
					if (!string.IsNullOrEmpty(value) && value.Length > 1)
					{ value = value.Substring(0, 1); }
					private_sSaiType = value; 
					AjouteHistoriqueModification("private_sSaiType"); 
				} 
			}
			get { return private_sSaiType; }
		}
		/// <summary>
		/// RUB_B_SAI_BASE_SAL
		/// </summary>
		public bool bSaiBaseSal
		{
			// The six saisie flags, base, taux and montant on the salarial and patronal sides,
			// each have their own field and pass their own name when changed, so toggling one
			// leaves the others untouched.
			set { if (value != private_bSaiBaseSal)  { private_bSaiBaseSal = value;  AjouteHistoriqueModification("private_bSaiBaseSal");  } }
			get { return private_bSaiBaseSal; }
		}
		/// <summary>
		/// RUB_B_SAI_TAUX_SAL
		/// </summary>
		public bool bSaiTauxSal
		{
			set { if (value != private_bSaiTauxSal)  { private_bSaiTauxSal = value;  AjouteHistoriqueModification("private_bSaiTauxSal");  } }
			get { return private_bSaiTauxSal; }
		}
		/// <summary>
		/// RUB_B_SAI_MT_SAL
		/// </summary>
		public bool bSaiMtSal
		{
			set { if (value != private_bSaiMtSal)  { private_bSaiMtSal = value;  AjouteHistoriqueModification("private_bSaiMtSal");  } }
			get { return private_bSaiMtSal; }
		}
		/// <summary>
		/// RUB_B_SAI_BASE_PAT
		/// </summary>
		public bool bSaiBasePat
		{
			set { if (value != private_bSaiBasePat)  { private_bSaiBasePat = value;  AjouteHistoriqueModification("private_bSaiBasePat");  } }
			get { return private_bSaiBasePat; }
		}
		/// <summary>
		/// RUB_B_SAI_TAUX_PAT
		/// </summary>
		public bool bSaiTauxPat
		{
			set { if (value != private_bSaiTauxPat)  { private_bSaiTauxPat = value;  AjouteHistoriqueModification("private_bSaiTauxPat");  } }
			get { return private_bSaiTauxPat; }
		}
		/// <summary>
		/// RUB_B_SAI_MT_PAT
		/// </summary>
		public bool bSaiMtPat
		{
			set { if (value != private_bSaiMtPat)  { private_bSaiMtPat = value;  AjouteHistoriqueModification("private_bSaiMtPat");  } }
			get { return private_bSaiMtPat; }
		}
		/// <summary>
		/// RUB_METIER
		/// </summary>
		public string sMetier
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sMetier) 
				{
					// 24-character cap: a 30-character métier keeps its first 24 characters, and
					// the last 6 are lost without notice.
					if (!string.IsNullOrEmpty(value) && value.Length > 24)
					{ value = value.Substring(0, 24); }
					private_sMetier = value; 
					AjouteHistoriqueModification("private_sMetier"); 
				} 
			}
			get { return private_sMetier; }
		}
		/// <summary>
		/// RUB_B_ACT
		/// </summary>
		public bool bAct
		{
			set { if (value != private_bAct)  { private_bAct = value;  AjouteHistoriqueModification("private_bAct");  } }
			get { return private_bAct; }
		}
		/// <summary>
		/// RUB_I_CONTEXTE
		/// </summary>
		public int? iContexte
		{
			// Nullable comparison: null against null counts as equal and reports nothing, while
			// null against 0 differs. Clearing a stored 0 to null is therefore reported. Any int
			// is accepted here, not only the values listed in the field's comment.
			set { if (value != private_iContexte)  { private_iContexte = value;  AjouteHistoriqueModification("private_iContexte");  } }
			get { return private_iContexte; }
		}
		/// <summary>
		/// RUB_TYPE_CHARGE
		/// </summary>
		public string sTypeCharge
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sTypeCharge) 
				{
					// Same one-character cap as sSaiType: "RE" is stored as "R".
					if (!string.IsNullOrEmpty(value) && value.Length > 1)
					{ value = value.Substring(0, 1); }
					private_sTypeCharge = value; 
					AjouteHistoriqueModification("private_sTypeCharge"); 
				} 
			}
			get { return private_sTypeCharge; }
		}
		/// <summary>
		/// RUB_MEMO_MOTS_CLES
		/// </summary>
		public string sMotsCles
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sMotsCles) 
				{
					// Keywords are kept as one memo string, cut at 65536 characters. The setter
					// does not split, trim or deduplicate them.
					if (!string.IsNullOrEmpty(value) && value.Length > 65536)
					{ value = value.Substring(0, 65536); }
					private_sMotsCles = value; 
					AjouteHistoriqueModification("private_sMotsCles"); 
				} 
			}
			get { return private_sMotsCles; }
		}
		/// <summary>
		/// RUB_B_TROUVER_BRUT
		/// </summary>
		public bool bTrouverBrut
		{
			// Plain flag like the others: only a change from the stored value reaches
			// AjouteHistoriqueModification.
			set { if (value != private_bTrouverBrut)  { private_bTrouverBrut = value;  AjouteHistoriqueModification("private_bTrouverBrut");  } }
			get { return private_bTrouverBrut; }
		}
		/// <summary>
		/// RUB_B_IMPRIMER_GRAS
		/// </summary>
		public bool bImprimerGras
		{
			set { if (value != private_bImprimerGras)  { private_bImprimerGras = value;  AjouteHistoriqueModification("private_bImprimerGras");  } }
			get { return private_bImprimerGras; }
		}
		/// <summary>
		/// RUB_B_NON_PERSO
		/// </summary>
		public bool bNonPerso
		{
			set { if (value != private_bNonPerso)  { private_bNonPerso = value;  AjouteHistoriqueModification("private_bNonPerso");  } }
			get { return private_bNonPerso; }
		}
		/// <summary>
		/// RUB_LIB_BASE_SAL
		/// </summary>
		public string sLibBaseSal
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sLibBaseSal) 
				{
					// The six field labels for base, taux and montant all share a 32-character
					// cap. For example, a 40-character label keeps its first 32 characters.
					if (!string.IsNullOrEmpty(value) && value.Length > 32)
					{ value = value.Substring(0, 32); }
					private_sLibBaseSal = value; 
					AjouteHistoriqueModification("private_sLibBaseSal"); 
				} 
			}
			get { return private_sLibBaseSal; }
		}
		/// <summary>
		/// RUB_LIB_TAUX_SAL
		/// </summary>
		public string sLibTauxSal
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sLibTauxSal) 
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 32)
					{ value = value.Substring(0, 32); }
					private_sLibTauxSal = value; 
					AjouteHistoriqueModification("private_sLibTauxSal"); 
				} 
			}
			get { return private_sLibTauxSal; }
		}
		/// <summary>
		/// RUB_LIB_MT_SAL
		/// </summary>
		public string sLibMtSal
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sLibMtSal) 
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 32)
					{ value = value.Substring(0, 32); }
					private_sLibMtSal = value; 
					AjouteHistoriqueModification("private_sLibMtSal"); 
				} 
			}
			get { return private_sLibMtSal; }
		}
		/// <summary>
		/// RUB_LIB_BASE_PAT
		/// </summary>
		public string sLibBasePat
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sLibBasePat) 
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 32)
					{ value = value.Substring(0, 32); }
					private_sLibBasePat = value; 
					AjouteHistoriqueModification("private_sLibBasePat"); 
				} 
			}
			get { return private_sLibBasePat; }
		}
		/// <summary>
		/// RUB_LIB_TAUX_PAT
		/// </summary>
		public string sLibTauxPat
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sLibTauxPat) 
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 32)
					{ value = value.Substring(0, 32); }
					private_sLibTauxPat = value; 
					AjouteHistoriqueModification("private_sLibTauxPat"); 
				} 
			}
			get { return private_sLibTauxPat; }
		}
		/// <summary>
		/// RUB_LIB_MT_PAT
		/// </summary>
		public string sLibMtPat
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sLibMtPat) 
				{
					// The last of the six 32-character labels. An empty label is stored as "", not
					// null, so callers can read it without a null check.
					if (!string.IsNullOrEmpty(value) && value.Length > 32)
					{ value = value.Substring(0, 32); }
					private_sLibMtPat = value; 
					AjouteHistoriqueModification("private_sLibMtPat"); 
				} 
			}
			get { return private_sLibMtPat; }
		}
		/// <summary>
		/// RUB_MEMO_FORMULE
		/// </summary>
		public string sFormule
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sFormule) 
				{
					// Apart from the 65536-character cut, the formula text is stored as given.
					// Nothing in this setter parses or checks it.
					if (!string.IsNullOrEmpty(value) && value.Length > 65536)
					{ value = value.Substring(0, 65536); }
					private_sFormule = value; 
					AjouteHistoriqueModification("private_sFormule"); 
				} 
			}
			get { return private_sFormule; }
		}
		/// <summary>
		/// RUB_B_NON_SELECT
		/// </summary>
		public bool bNonSelect
		{
			// Independent of bNonPerso and bAct. Each flag is compared and reported on its own.
			set { if (value != private_bNonSelect)  { private_bNonSelect = value;  AjouteHistoriqueModification("private_bNonSelect");  } }
			get { return private_bNonSelect; }
		}
		/// <summary>
		/// RUB_MEMO_LISTE_BASE_SAL
		/// </summary>
		public string sListeBaseSal
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sListeBaseSal) 
				{
					// Each list of allowed values is kept as one memo string. No splitting or
					// validation happens here, and an empty list is stored as "".
					if (!string.IsNullOrEmpty(value) && value.Length > 65536)
					{ value = value.Substring(0, 65536); }
					private_sListeBaseSal = value; 
					AjouteHistoriqueModification("private_sListeBaseSal"); 
				} 
			}
			get { return private_sListeBaseSal; }
		}
		/// <summary>
		/// RUB_MEMO_LISTE_TAUX_SAL
		/// </summary>
		public string sListeTauxSal
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sListeTauxSal) 
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 65536)
					{ value = value.Substring(0, 65536); }
					private_sListeTauxSal = value; 
					AjouteHistoriqueModification("private_sListeTauxSal"); 
				} 
			}
			get { return private_sListeTauxSal; }
		}
		/// <summary>
		/// RUB_MEMO_LISTE_MT_SAL
		/// </summary>
		public string sListeMtSal
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sListeMtSal) 
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 65536)
					{ value = value.Substring(0, 65536); }
					private_sListeMtSal = value; 
					AjouteHistoriqueModification("private_sListeMtSal"); 
				} 
			}
			get { return private_sListeMtSal; }
		}
		/// <summary>
		/// RUB_MEMO_LISTE_BASE_PAT
		/// </summary>
		public string sListeBasePat
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sListeBasePat) 
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 65536)
					{ value = value.Substring(0, 65536); }
					private_sListeBasePat = value; 
					AjouteHistoriqueModification("private_sListeBasePat"); 
				} 
			}
			get { return private_sListeBasePat; }
		}
		/// <summary>
		/// RUB_MEMO_LISTE_TAUX_PAT
		/// </summary>
		public string sListeTauxPat
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sListeTauxPat) 
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 65536)
					{ value = value.Substring(0, 65536); }
					private_sListeTauxPat = value; 
					AjouteHistoriqueModification("private_sListeTauxPat"); 
				} 
			}
			get { return private_sListeTauxPat; }
		}
		/// <summary>
		/// RUB_MEMO_LISTE_MT_PAT
		/// </summary>
		public string sListeMtPat
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sListeMtPat) 
				{
					// Same 65536 cap as the other list memos. A value of exactly 65536 characters
					// is kept whole, because only lengths above the cap are cut.
					if (!string.IsNullOrEmpty(value) && value.Length > 65536)
					{ value = value.Substring(0, 65536); }
					private_sListeMtPat = value; 
					AjouteHistoriqueModification("private_sListeMtPat"); 
				} 
			}
			get { return private_sListeMtPat; }
		}
		/// <summary>
		/// RUB_B_BASE_SAL_RUB_SELECT
		/// </summary>
		public bool bBaseSalRuselect
		{
			// Each of the two priority flags reports its own field name, separate from the list
			// memos it sits beside.
			set { if (value != private_bBaseSalRuselect)  { private_bBaseSalRuselect = value;  AjouteHistoriqueModification("private_bBaseSalRuselect");  } }
			get { return private_bBaseSalRuselect; }
		}
		/// <summary>
		/// RUB_B_TAUX_SAL_RUB_SELECT
		/// </summary>
		public bool bTauxSalRuselect
		{
			set { if (value != private_bTauxSalRuselect)  { private_bTauxSalRuselect = value;  AjouteHistoriqueModification("private_bTauxSalRuselect");  } }
			get { return private_bTauxSalRuselect; }
		}
		/// <summary>
		/// RUB_LIB_LONG
		/// </summary>
		public string sLibLong
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sLibLong) 
				{
					// The 100-character cap is separate from sLib's 30. A 120-character text keeps
					// 100 characters here, but the same text given to sLib would keep only 30.
					if (!string.IsNullOrEmpty(value) && value.Length > 100)
					{ value = value.Substring(0, 100); }
					private_sLibLong = value; 
					AjouteHistoriqueModification("private_sLibLong"); 
				} 
			}
			// Holds at most 100 characters after any assignment through the setter.
			get { return private_sLibLong; }
		}

	}

}
