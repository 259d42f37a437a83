/*
 * Describes one row of the REFERENCE table. The attributes bind each private field to a column,
 * and each public property guards its field so that an assignment reaches
 * AjouteHistoriqueModification only when the stored value really changes. String setters turn null
 * into "" and cut text to the column length before storing it. getTypeBRIDATOTable ties the record
 * to BRIDATOTableReference, which reads, counts, deletes and saves these records. That table also
 * gives an unsaved record (idId of 0 or less) its key.
 */
using BRIDATO.SQL;


namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	[BRIDATOAttributTableBdd("REFERENCE", false, false)]
	public class BRIDATOEnrReference : BRIDATOEnr
	{
		/// <summary>
		/// Lowest key that BRIDATOTableReference.SauvegardeEnregistrement hands out. With a current
		/// maximum REF_ID of 42 the new key is 1000000; with 1000005 it is 1000006.
		/// </summary>
		public const int idMinRefDossier = 1000000;

		/// <summary>
		/// Key column; it stays 0 on a new record until the table assigns it on save.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("REF_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.auto, true, false, 1, 0)]
		private int private_idId;

		/// <summary>
		/// The 45 here matches the cut made in the sLibelle setter; the description column uses 255
		/// the same way.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("REF_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.aucun, true, false, 1, 45)]
		private string private_sLibelle = "";

		[BRIDATOAttributRubriqueBdd("REF_I_NIVEAU", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.aucun, true, false, 1, 0)]
		private int private_iNiveau;

		[BRIDATOAttributRubriqueBdd("REF_DESCRIPTION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.aucun, true, false, 53, 255)]
		private string private_sDescription = "";

		[BRIDATOAttributRubriqueBdd("REF_I_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.aucun, true, false, 1, 0)]
		private int private_iType;

		/// <summary>
		/// The four flags start as false both in the field and in the column default, which is
		/// given as the string "false".
		/// </summary>
		[BRIDATOAttributRubriqueBdd("REF_B_DANS_CONDITION", false, "false", true, false, 1, 0)]
		private bool private_bDansCondition;

		[BRIDATOAttributRubriqueBdd("REF_B_DANS_BASE", false, "false", true, false, 1, 0)]
		private bool private_bDansBase;

		[BRIDATOAttributRubriqueBdd("REF_B_DANS_VALEUR", false, "false", true, false, 1, 0)]
		private bool private_bDansValeur;

		[BRIDATOAttributRubriqueBdd("REF_B_DANS_MONTANT", false, "false", true, false, 1, 0)]
		private bool private_bDansMontant;

		[BRIDATOAttributRubriqueBdd("REF_I_DONNEE_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.aucun, true, false, 1, 0)]
		private int private_iDonneeType;

		/// <summary>
		/// Codes 0 to 6, each with its display label. iDonneeType stores a plain int and its setter
		/// accepts any value, so nothing here ties it to this range.
		/// </summary>
		public enum ListeTypeDonneeReference
		{
			[System.ComponentModel.Description("Aucune")]
			Aucune = 0,
			[System.ComponentModel.Description("Double")]
			Double = 1,
			[System.ComponentModel.Description("Date")]
			Date = 2,
			[System.ComponentModel.Description("Ancienneté")]
			Anciennete = 3,
			[System.ComponentModel.Description("Booléen")]
			Booleen = 4,
			[System.ComponentModel.Description("Chaîne")]
			Chaine = 5,
			[System.ComponentModel.Description("Age")]
			Age = 6
		}

		public BRIDATOEnrReference()
		{
		}

		public override System.Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableReference);
		}

		/// <summary>
		/// Returns only the key, so every unsaved record prints as "0".
		/// </summary>
		public override string ToString()
		{
			return idId.ToString();
		}

		public int idId
		{
			get
			{
				return private_idId;
			}
			// Every setter below follows this pattern. The string handed to
			// AjouteHistoriqueModification is the backing field name, so renaming a field means
			// changing that literal too.
			set
			{
				if (value != private_idId)
				{
					private_idId = value;
					AjouteHistoriqueModification("private_idId");
				}
			}
		}


		public string sLibelle
		{
			get
			{
				return private_sLibelle;
			}
			// The comparison runs before the cut. If the stored value is a 45-character text and a
			// 50-character text starting with it is assigned, the two differ, the cut gives back
			// the same 45 characters, and a modification is still recorded.
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					value = "";
				}
				if (value != private_sLibelle)
				{
					if (!string.IsNullOrEmpty(value) && (value.Length > 45))
					{
						value = value.Substring(0, 45);
					}
					private_sLibelle = value;
					AjouteHistoriqueModification("private_sLibelle");
				}
			}
		}

		public int iNiveau
		{
			get
			{
				return private_iNiveau;
			}
			set
			{
				if (value != private_iNiveau)
				{
					private_iNiveau = value;
					AjouteHistoriqueModification("private_iNiveau");
				}
			}
		}

		public string sDescription
		{
			get
			{
				return private_sDescription;
			}
			// Same order as sLibelle, with a 255-character cut: a 300-character text is stored as
			// its first 255 characters.
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					value = "";
				}
				if (value != private_sDescription)
				{
					if (!string.IsNullOrEmpty(value) && (value.Length > 255))
					{
						value = value.Substring(0, 255);
					}
					private_sDescription = value;
					AjouteHistoriqueModification("private_sDescription");
				}
			}
		}

		public int iType
		{
			get
			{
				return private_iType;
			}
			set
			{
				if (value != private_iType)
				{
					private_iType = value;
					AjouteHistoriqueModification("private_iType");
				}
			}
		}

		public bool bDansCondition
		{
			get
			{
				return private_bDansCondition;
			}
			set
			{
				if (value != private_bDansCondition)
				{
					private_bDansCondition = value;
					AjouteHistoriqueModification("private_bDansCondition");
				}
			}
		}

		public bool bDansBase
		{
			get
			{
				return private_bDansBase;
			}
			set
			{
				if (value != private_bDansBase)
				{
					private_bDansBase = value;
					AjouteHistoriqueModification("private_bDansBase");
				}
			}
		}

		public bool bDansValeur
		{
			get
			{
				return private_bDansValeur;
			}
			set
			{
				if (value != private_bDansValeur)
				{
					private_bDansValeur = value;
					AjouteHistoriqueModification("private_bDansValeur");
				}
			}
		}

		public bool bDansMontant
		{
			get
			{
				return private_bDansMontant;
			}
			set
			{
				if (value != private_bDansMontant)
				{
					private_bDansMontant = value;
					AjouteHistoriqueModification("private_bDansMontant");
				}
			}
		}

		public int iDonneeType
		{
			get
			{
				return private_iDonneeType;
			}
			set
			{
				if (value != private_iDonneeType)
				{
					private_iDonneeType = value;
					AjouteHistoriqueModification("private_iDonneeType");
				}
			}
		}

	}
}
