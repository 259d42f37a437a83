/*
 * Maps one row of the ORGANISME table to an in-memory record: each private field is tied by an
 * attribute to a column and its maximum length, and each public property wraps one field. String
 * setters turn null into an empty string, skip unchanged values, cut values longer than the column
 * maximum, and pass the field name to AjouteHistoriqueModification. getTypeBRIDATOTable links the
 * record to BRIDATOTableOrganisme, which loads and saves it. TypeOrg and OpsId are derived on each
 * read from the stored type code, SIRET and code through extension methods.
 */
using System;
using BRIDATO.SQL;
using BRIDATO.PaieExpert.Gestion.Tous;
using Bridato.UtilsDivers;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	[BRIDATOAttributTableBdd("ORGANISME", false, false)]

	public class BRIDATOEnrOrganisme : BRIDATOEnr
	{
		/// <summary>
		/// Key column; the idId setter stores any int without range checks, and ToString returns
		/// this value as text.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ORG_ID", isCle: true, canWrite: true, isUnique: false, taille: 1, tailleMax: 0)]
		/// <summary>Attribut interne.</summary>
		private int private_idId;

		/// <summary>
		/// BRIDATOTableOrganisme.SauvegardeEnregistrement gives this id to a record not read from
		/// the database when the table has no rows yet, so the first organism saved gets 1000000.
		/// </summary>
		public const int idMinOrgDossier = 1000000;

		/// <summary>
		/// Limited to 64 characters by the sCode setter; this code is also one of the inputs of
		/// OpsId.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ORG_CODE", isCle: false, canWrite: true, isUnique: false, taille: 1, tailleMax: 64)]
		/// <summary>Attribut interne.</summary>
		private string private_sCode = "";
		/// <summary>
		/// SQL : private_sCode
		/// </summary>

		[BRIDATOAttributRubriqueBdd("ORG_TYPE", isCle: false, canWrite: true, isUnique: false, taille: 1, tailleMax: 2)]
		/// <summary>Attribut interne.</summary>
		private string private_sType = "";
		/// <summary>
		/// SQL : private_sType
		/// </summary>
		[Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
		public enum CategorieTypeOrganisme
		{
			/// <summary>
			/// General is pinned to 0, so MSA, ImpotsTaxes and Autres take 1, 2 and 3 by implicit
			/// numbering; inserting a member here shifts the values of those after it.
			/// </summary>
			[System.ComponentModel.Description("Général")]
			General = 0,
			[System.ComponentModel.Description("MSA")]
			MSA,
			[System.ComponentModel.Description("Impôts et Taxes")]
			ImpotsTaxes,
			[System.ComponentModel.Description("Autres")]
			Autres
		}

		/// <summary>
		/// At most 14 characters; the sSiret setter keeps only the first 14 of a longer input, and
		/// OpsId reads it.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ORG_SIRET", isCle: false, canWrite: true, isUnique: false, taille: 1, tailleMax: 14)]
		/// <summary>Attribut interne.</summary>
		private string private_sSiret = "";
		/// <summary>
		/// SQL : private_sSiret
		/// </summary>

		[BRIDATOAttributRubriqueBdd("ORG_LIBELLE", isCle: false, canWrite: true, isUnique: false, taille: 1, tailleMax: 50)]
		/// <summary>Attribut interne.</summary>
		private string private_sLibelle = "";
		/// <summary>
		/// SQL : private_sLibelle
		/// </summary>

		[BRIDATOAttributRubriqueBdd("ORG_ADRESSE_1", isCle: false, canWrite: true, isUnique: false, taille: 1, tailleMax: 45)]
		/// <summary>Attribut interne.</summary>
		private string private_sAdresse1 = "";
		/// <summary>
		/// SQL : private_sAdresse1
		/// </summary>

		[BRIDATOAttributRubriqueBdd("ORG_ADRESSE_2", isCle: false, canWrite: true, isUnique: false, taille: 1, tailleMax: 45)]
		/// <summary>Attribut interne.</summary>
		private string private_sAdresse2 = "";
		/// <summary>
		/// SQL : private_sAdresse2
		/// </summary>

		[BRIDATOAttributRubriqueBdd("ORG_CODE_POSTAL", isCle: false, canWrite: true, isUnique: false, taille: 1, tailleMax: 5)]
		/// <summary>Attribut interne.</summary>
		private string private_sCodePostal = "";
		/// <summary>
		/// SQL : private_sCodePostal
		/// </summary>

		[BRIDATOAttributRubriqueBdd("ORG_VILLE", isCle: false, canWrite: true, isUnique: false, taille: 1, tailleMax: 45)]
		/// <summary>Attribut interne.</summary>
		private string private_sVille = "";
		/// <summary>
		/// SQL : private_sVille
		/// </summary>

		[BRIDATOAttributRubriqueBdd("ORG_CODE_DELEG", isCle: false, canWrite: true, isUnique: false, taille: 1, tailleMax: 6)]
		/// <summary>Attribut interne.</summary>
		private string private_sCodeDeleg = "";
		/// <summary>
		/// SQL : private_sCodeDeleg
		/// </summary>

		[Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
		public enum ListeChoixRemonteeDSN
		{
			/// <summary>
			/// Numbering starts at 1, so the default value 0 of this enum matches no named member.
			/// </summary>
			[System.ComponentModel.Description("Établissement siège")]
			EtabPrincipal = 1,
			[System.ComponentModel.Description("Par établissement")]
			ParEtablissement = 2
		}

		/// <summary>
		/// Constructeur de la classe. Crée un enregistrement correspondant à la table Bdd BRIDATOTableOrganisme
		/// </summary>
		public BRIDATOEnrOrganisme() { }

		#region Gestion enregistrements
		/// <summary>
		/// Retourne le type de la table de cet enregistrement
		/// </summary>
		/// <returns>Le type</returns>
		public override System.Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableOrganisme);
		}
		#endregion
		#region Gestion chaine pour les listbox
		/// <summary>
		/// Retourne la chaîne résumant l'enregistrement (pour les listbox)
		/// </summary>
		/// <returns>La chaîne</returns>
		public override string ToString()
		{
			// Concatenating with an empty string turns the id into text, e.g. 1000000 gives
			// "1000000".
			return "" + private_idId;
		}
		#endregion

		#region Encapsulation attributs obligatoires
		/// <summary>Propriété interne.</summary>
		public int idId
		{
			get { return private_idId; }
			set
			{
				// An equal value returns without touching the field, so no history entry is added.
				if (value != this.private_idId)
				{
					this.private_idId=value;
					// The name passed is the private field name, not the column name, and each
					// property passes its own field.
					AjouteHistoriqueModification("private_idId");
				}
			}
		}

		/// <summary>Propriété interne.</summary>
		public string sCode
		{
			get { return private_sCode; }
			set
			{
				// Null becomes an empty string before the comparison, so this field never holds
				// null and setting null on an empty code counts as no change.
				if (value == null)
					value="";
				if (value != this.private_sCode)
				{
					// Truncation runs after the change check: with "AB" stored, setting a
					// 70-character value starting differently stores its first 64 characters and
					// logs one change.
					if (!string.IsNullOrEmpty(value)) if (value.Length>64) value=value.Substring(0, 64); // ORG_CODE
					this.private_sCode=value;
					AjouteHistoriqueModification("private_sCode");
				}
			}
		}

		/// <summary>Propriété interne.</summary>
		public string sType
		{
			get { return private_sType; }
			set
			{
				if (value == null)
					value="";
				if (value != this.private_sType)
				{
					// The column holds two characters; TypeOrg writes through this setter, so its
					// string form is subject to the same cut.
					if (!string.IsNullOrEmpty(value)) if (value.Length>2) value=value.Substring(0, 2); // ORG_TYPE
					this.private_sType=value;
					AjouteHistoriqueModification("private_sType");
				}
			}
		}

		/// <summary>Propriété interne.</summary>
		public string sSiret
		{
			get { return private_sSiret; }
			set
			{
				if (value == null)
					value="";
				if (value != this.private_sSiret)
				{
					// For example, a 16-character input keeps characters 0 to 13.
					if (!string.IsNullOrEmpty(value)) if (value.Length>14) value=value.Substring(0, 14); // ORG_SIRET
					this.private_sSiret=value;
					AjouteHistoriqueModification("private_sSiret");
				}
			}
		}

		/// <summary>Propriété interne.</summary>
		public string sLibelle
		{
			get { return private_sLibelle; }
			set
			{
				if (value == null)
					value="";
				if (value != this.private_sLibelle)
				{
					// Display label, cut to 50 characters.
					if (!string.IsNullOrEmpty(value)) if (value.Length>50) value=value.Substring(0, 50); // ORG_LIBELLE
					this.private_sLibelle=value;
					AjouteHistoriqueModification("private_sLibelle");
				}
			}
		}

		/// <summary>Propriété interne.</summary>
		public string sAdresse1
		{
			get { return private_sAdresse1; }
			set
			{
				if (value == null)
					value="";
				if (value != this.private_sAdresse1)
				{
					if (!string.IsNullOrEmpty(value)) if (value.Length>45) value=value.Substring(0, 45); // ORG_ADRESSE_1
					this.private_sAdresse1=value;
					AjouteHistoriqueModification("private_sAdresse1");
				}
			}
		}

		/// <summary>Propriété interne.</summary>
		public string sAdresse2
		{
			get { return private_sAdresse2; }
			set
			{
				if (value == null)
					value="";
				if (value != this.private_sAdresse2)
				{
					if (!string.IsNullOrEmpty(value)) if (value.Length>45) value=value.Substring(0, 45); // ORG_ADRESSE_2
					this.private_sAdresse2=value;
					AjouteHistoriqueModification("private_sAdresse2");
				}
			}
		}

		/// <summary>Propriété interne.</summary>
		public string sCodePostal
		{
			get { return private_sCodePostal; }
			set
			{
				if (value == null)
					value="";
				if (value != this.private_sCodePostal)
				{
					// A six-character input such as "750012" is stored as "75001".
					if (!string.IsNullOrEmpty(value)) if (value.Length>5) value=value.Substring(0, 5); // ORG_CODE_POSTAL
					this.private_sCodePostal=value;
					AjouteHistoriqueModification("private_sCodePostal");
				}
			}
		}

		/// <summary>Propriété interne.</summary>
		public string sVille
		{
			get { return private_sVille; }
			set
			{
				if (value == null)
					value="";
				if (value != this.private_sVille)
				{
					if (!string.IsNullOrEmpty(value)) if (value.Length>45) value=value.Substring(0, 45); // ORG_VILLE
					this.private_sVille=value;
					AjouteHistoriqueModification("private_sVille");
				}
			}
		}

		/// <summary>Propriété interne.</summary>
		public string sCodeDeleg
		{
			get { return private_sCodeDeleg; }
			set
			{
				if (value == null)
					value="";
				if (value != this.private_sCodeDeleg)
				{
					// Cut to 6 characters, matching the ORG_CODE_DELEG column size.
					if (!string.IsNullOrEmpty(value)) if (value.Length>6) value=value.Substring(0, 6); // ORG_CODE_DELEG
					this.private_sCodeDeleg=value;
					AjouteHistoriqueModification("private_sCodeDeleg");
				}
			}
		}

		/// <summary>
		/// No field backs this property; each get converts sType again, and each set goes through
		/// the sType setter, so null handling, truncation and the history entry all apply.
		/// </summary>
		public TypeOrganisme TypeOrg
		{
			get { return sType.ToTypeOrganisme(); }
			set { sType = value.EnChaine(); }
		}

		/// <summary>
		/// Recomputed on every read from TypeOrg, sSiret and sCode, so it follows later changes to
		/// any of them; it has no column attribute.
		/// </summary>
		public string OpsId => TypeOrg.TrouverIdentifiantDsn(sSiret, sCode);

		#endregion
	}
}
