using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// Record of the PARAMETRE table. It is looked up by section and entry, and can be scoped to a
	/// company or a collaborator code.
	/// </summary>
	[BRIDATOAttributTableBdd("PARAMETRE", false, false)]

	public class BRIDATOEnrParametre : BRIDATOEnr
	{
		/// <summary>
		///<para>Code Fonctionnel : PAR_ID</para>
		///<para>Type SQL : bigint</para>
		///<para>Type XML : entier</para>
		///<para>Requis par accès sql.</para>
		///<para>Non NULL.</para>
		/// Identifiant
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PAR_ID", isCle: true, canWrite: true, isUnique: false, taille: 202, tailleMax: 0)]
		/// <summary>Attribut interne.</summary>
		private long private_idId;
		/// <summary>
		/// SQL : private_idId
		/// </summary>

		/// <summary>
		///<para>Code Fonctionnel : PAR_SECTION</para>
		///<para>Type SQL : char(64)</para>
		///<para>Type XML : string</para>
		///<para>Lit de 64 en 64 caractères</para>
		///<para>Requis par accès sql.</para>
		///<para>64 caractere au maximum.</para>
		///<para>Non NULL.</para>
		/// Section ou rubrique du paramétrage
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PAR_SECTION", defaultValue: "", isCle: false, canWrite: true, isUnique: false, taille: 1, tailleMax: 64)]
		/// <summary>Attribut interne.</summary>
		private string private_sSection = "";
		/// <summary>
		/// SQL : private_sSection
		/// </summary>

		/// <summary>
		///<para>Code Fonctionnel : PAR_ENTREE</para>
		///<para>Type SQL : char(64)</para>
		///<para>Type XML : string</para>
		///<para>Lit de 64 en 64 caractères</para>
		///<para>Requis par accès sql.</para>
		///<para>64 caractere au maximum.</para>
		///<para>Non NULL.</para>
		/// Code pour Section
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PAR_ENTREE", defaultValue: "", isCle: false, canWrite: true, isUnique: false, taille: 1, tailleMax: 64)]
		/// <summary>Attribut interne.</summary>
		private string private_sEntree = "";
		/// <summary>
		/// SQL : private_sEntree
		/// </summary>

		/// <summary>
		///<para>Code Fonctionnel : PAR_VAL</para>
		///<para>Type SQL : char(254)</para>
		///<para>Type XML : string</para>
		///<para>Lit de 254 en 254 caractères</para>
		///<para>Requis par accès sql.</para>
		///<para>254 caractere au maximum.</para>
		///<para>Non NULL.</para>
		/// Valeur
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PAR_VAL", defaultValue: "", isCle: false, canWrite: true, isUnique: false, taille: 1, tailleMax: 254)]
		/// <summary>Attribut interne.</summary>
		private string private_sVal = "";
		/// <summary>
		/// SQL : private_sVal
		/// </summary>

		/// <summary>
		///<para>Code Fonctionnel : PAR_MEMO</para>
		///<para>Type SQL : text</para>
		///<para>Type XML : string</para>
		///<para>Lit de 254 en 254 caractères</para>
		///<para>Non requis par accès sql.</para>
		///<para>Valeur NULL possible.</para>
		/// Valeur mémo
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PAR_MEMO", isCle: false, canWrite: true, isUnique: false, taille: 1, tailleMax: 0)]
		/// <summary>Attribut interne.</summary>
		private string private_sMemo;
		/// <summary>
		/// SQL : private_sMemo
		/// </summary>

		/// <summary>
		///<para>Code Fonctionnel : SOC_CODE</para>
		///<para>Type SQL : char(64)</para>
		///<para>Type XML : string</para>
		///<para>Lit de 64 en 64 caractères</para>
		///<para>Non requis par accès sql.</para>
		///<para>64 caractere au maximum.</para>
		///<para>Valeur NULL possible.</para>
		/// Code de la société concernée.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("SOC_CODE", isCle: false, canWrite: true, isUnique: false, taille: 1, tailleMax: 64)]
		/// <summary>Attribut interne.</summary>
		private string private_sSocCode;
		/// <summary>
		/// SQL : private_sSocCode
		/// </summary>

		/// <summary>
		///<para>Code Fonctionnel : COL_CODE</para>
		///<para>Type SQL : char(64)</para>
		///<para>Type XML : string</para>
		///<para>Lit de 64 en 64 caractères</para>
		///<para>Non requis par accès sql.</para>
		///<para>64 caractere au maximum.</para>
		///<para>Valeur NULL possible.</para>
		/// Le code du collaborateur
		/// </summary>
		[BRIDATOAttributRubriqueBdd("COL_CODE", isCle: false, canWrite: true, isUnique: false, taille: 1, tailleMax: 64)]
		/// <summary>Attribut interne.</summary>
		private string private_sColCode;
		/// <summary>
		/// SQL : private_sColCode
		/// </summary>

		/// <summary>
		/// Constructeur de la classe. Crée un enregistrement correspondant à la table Bdd BRIDATOTableParametre
		/// </summary>
		public BRIDATOEnrParametre() { }

		#region Gestion enregistrements
		/// <summary>
		/// Retourne le type de la table de cet enregistrement
		/// </summary>
		/// <returns>Le type</returns>
		public override System.Type getTypeBRIDATOTable()
		{
			// Links this record type to its table class.
			return typeof(BRIDATOTableParametre);
		}
		#endregion
		#region Gestion chaine pour les listbox
		/// <summary>
		/// Retourne la chaîne résumant l'enregistrement (pour les listbox)
		/// </summary>
		/// <returns>La chaîne</returns>
		public override string ToString()
		{
			// Displays the id only.
			return "" + private_idId;
		}
		#endregion

		#region Encapsulation attributs obligatoires
		/// <summary>Propriété interne.</summary>
		public long idId
		{
			get { return private_idId; }
			set
			{
				// The history is recorded only when the id changes.
				if (value != this.private_idId)
				{
					this.private_idId=value;
					AjouteHistoriqueModification("private_idId");
				}
			}
		}

		/// <summary>Propriété interne.</summary>
		public string sSection
		{
			get { return private_sSection; }
			set
			{
				// Null becomes an empty string for this required column.
				if (value == null)
					value="";
				if (value != this.private_sSection)
				{
					// Cut to 64 characters; a 100-character section keeps its first 64.
					if (!string.IsNullOrEmpty(value)) if (value.Length>64) value=value.Substring(0, 64); // PAR_SECTION
					this.private_sSection=value;
					AjouteHistoriqueModification("private_sSection");
				}
			}
		}

		/// <summary>Propriété interne.</summary>
		public string sEntree
		{
			get { return private_sEntree; }
			set
			{
				if (value == null)
					value="";
				if (value != this.private_sEntree)
				{
					// Truncated at 64 characters.
					if (!string.IsNullOrEmpty(value)) if (value.Length>64) value=value.Substring(0, 64); // PAR_ENTREE
					this.private_sEntree=value;
					AjouteHistoriqueModification("private_sEntree");
				}
			}
		}

		/// <summary>Propriété interne.</summary>
		public string sVal
		{
			get { return private_sVal; }
			set
			{
				if (value == null)
					value="";
				if (value != this.private_sVal)
				{
					// Cut to 254 characters; the free text in sMemo has no such limit.
					if (!string.IsNullOrEmpty(value)) if (value.Length>254) value=value.Substring(0, 254); // PAR_VAL
					this.private_sVal=value;
					AjouteHistoriqueModification("private_sVal");
				}
			}
		}
		#endregion
		#region Encapsulation attributs optionnels

		/// <summary>Propriété interne.</summary>
		public string sMemo
		{
			get { return private_sMemo; }
			set
			{
				// Optional column: null is kept as null and is never replaced by an empty string.
				if (value != this.private_sMemo)
				{
					this.private_sMemo=value;
					AjouteHistoriqueModification("private_sMemo");
				}
			}
		}

		/// <summary>Propriété interne.</summary>
		public string sSocCode
		{
			get { return private_sSocCode; }
			set
			{
				if (value != this.private_sSocCode)
				{
					// Null is allowed and is stored as it is; only non-null values are cut to 64
					// characters.
					if (value!=null && value.Length>64) value=value.Substring(0, 64); // SOC_CODE
					this.private_sSocCode=value;
					AjouteHistoriqueModification("private_sSocCode");
				}
			}
		}

		/// <summary>Propriété interne.</summary>
		public string sColCode
		{
			get { return private_sColCode; }
			set
			{
				if (value != this.private_sColCode)
				{
					// Same as SOC_CODE: null stays null, and longer text is cut at 64.
					if (value!=null && value.Length>64) value=value.Substring(0, 64); // COL_CODE
					this.private_sColCode=value;
					AjouteHistoriqueModification("private_sColCode");
				}
			}
		}

		#endregion
	}
}
