using System;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// Record of the PARAMETRAGE_REGLE_CONV table: the settings that link one establishment to one
	/// rule.
	/// </summary>
	[BRIDATOAttributTableBdd("PARAMETRAGE_REGLE_CONV", false, false)]

	public class BRIDATOEnrParametrage_regle_conv : BRIDATOEnr
	{
		/// <summary>
		///<para>Code Fonctionnel : PRC_ID</para>
		///<para>Type SQL : int</para>
		///<para>Type XML : entier</para>
		///<para>Requis par accès sql.</para>
		///<para>Non NULL.</para>
		/// Identifiant.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PRC_ID", isCle: true, canWrite: true, isUnique: false, taille: 202, tailleMax: 0)]
		/// <summary>Attribut interne.</summary>
		private int private_idId;
		/// <summary>
		/// SQL : private_idId
		/// </summary>

		/// <summary>
		///<para>Code Fonctionnel : ETAB_ID</para>
		///<para>Type SQL : int</para>
		///<para>Type XML : entier</para>
		///<para>Requis par accès sql.</para>
		///<para>Non NULL.</para>
		/// Identifiant de l'établissement concerné.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ETAB_ID", isCle: false, canWrite: true, isUnique: false, taille: 202, tailleMax: 0)]
		/// <summary>Attribut interne.</summary>
		private int private_idEtab;
		/// <summary>
		/// SQL : private_idEtab
		/// </summary>

		/// <summary>
		///<para>Code Fonctionnel : REG_ID</para>
		///<para>Type SQL : int</para>
		///<para>Type XML : entier</para>
		///<para>Requis par accès sql.</para>
		///<para>Non NULL.</para>
		/// Identifiant du paramètre concerné.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("REG_ID", isCle: false, canWrite: true, isUnique: false, taille: 202, tailleMax: 0)]
		/// <summary>Attribut interne.</summary>
		private int private_idReg;
		/// <summary>
		/// SQL : private_idReg
		/// </summary>

		/// <summary>
		///<para>Code Fonctionnel : PRC_B_DANS_CALCUL_HS</para>
		///<para>Type SQL : boolean</para>
		///<para>Type XML : logique</para>
		///<para>Requis par accès sql.</para>
		///<para>Non NULL.</para>
		/// Heures supplémentaires.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PRC_B_DANS_CALCUL_HS", defaultValue: "false", isCle: false, canWrite: true, isUnique: false, taille: 202, tailleMax: 0)]
		/// <summary>Attribut interne.</summary>
		private bool private_bDansCalculHs;
		/// <summary>
		/// SQL : private_bDansCalculHs
		/// </summary>

		/// <summary>
		///<para>Code Fonctionnel : PRC_B_PROV_CP</para>
		///<para>Type SQL : boolean</para>
		///<para>Type XML : logique</para>
		///<para>Requis par accès sql.</para>
		///<para>Non NULL.</para>
		/// Provision pour congés payés.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PRC_B_PROV_CP", defaultValue: "false", isCle: false, canWrite: true, isUnique: false, taille: 202, tailleMax: 0)]
		/// <summary>Attribut interne.</summary>
		private bool private_bProvCp;
		/// <summary>
		/// SQL : private_bProvCp
		/// </summary>

		/// <summary>
		///<para>Code Fonctionnel : PRC_B_MAINTIEN</para>
		///<para>Type SQL : boolean</para>
		///<para>Type XML : logique</para>
		///<para>Requis par accès sql.</para>
		///<para>Non NULL.</para>
		/// Maintien des cotisations salariales.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PRC_B_MAINTIEN", defaultValue: "false", isCle: false, canWrite: true, isUnique: false, taille: 202, tailleMax: 0)]
		/// <summary>Attribut interne.</summary>
		private bool private_bMaintien;
		/// <summary>
		/// SQL : private_bMaintien
		/// </summary>

		/// <summary>
		///<para>Code Fonctionnel : PRC_B_SOUMIS_COT</para>
		///<para>Type SQL : boolean</para>
		///<para>Type XML : logique</para>
		///<para>Requis par accès sql.</para>
		///<para>Non NULL.</para>
		/// Soumis à cotisations.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PRC_B_SOUMIS_COT", defaultValue: "false", isCle: false, canWrite: true, isUnique: false, taille: 202, tailleMax: 0)]
		/// <summary>Attribut interne.</summary>
		private bool private_bSoumisCot;
		/// <summary>
		/// SQL : private_bSoumisCot
		/// </summary>

		/// <summary>
		/// Constructeur de la classe. Crée un enregistrement correspondant à la table Bdd BRIDATOTableParametrage_regle_conv
		/// </summary>
		public BRIDATOEnrParametrage_regle_conv() { }

		#region Gestion enregistrements
		/// <summary>
		/// Retourne le type de la table de cet enregistrement
		/// </summary>
		/// <returns>Le type</returns>
		public override System.Type getTypeBRIDATOTable()
		{
			// Links this record type to its table class.
			return typeof(BRIDATOTableParametrage_regle_conv);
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
		public int idId
		{
			get { return private_idId; }
			set
			{
				// The history is updated only on an actual change, so assigning the same value is
				// not recorded as a modification.
				if (value != this.private_idId)
				{
					this.private_idId=value;
					AjouteHistoriqueModification("private_idId");
				}
			}
		}

		/// <summary>Propriété interne.</summary>
		public int idEtab
		{
			get { return private_idEtab; }
			set
			{
				// Assigning the same establishment id again records no change.
				if (value != this.private_idEtab)
				{
					this.private_idEtab=value;
					AjouteHistoriqueModification("private_idEtab");
				}
			}
		}

		/// <summary>Propriété interne.</summary>
		public int idReg
		{
			get { return private_idReg; }
			set
			{
				// The history entry is added only when the rule id differs from the current one.
				if (value != this.private_idReg)
				{
					this.private_idReg=value;
					AjouteHistoriqueModification("private_idReg");
				}
			}
		}

		/// <summary>Propriété interne.</summary>
		public bool bDansCalculHs
		{
			get { return private_bDansCalculHs; }
			set
			{
				// The boolean flags follow the same rule: only a real change goes into the
				// history.
				if (value != this.private_bDansCalculHs)
				{
					this.private_bDansCalculHs=value;
					AjouteHistoriqueModification("private_bDansCalculHs");
				}
			}
		}

		/// <summary>Propriété interne.</summary>
		public bool bProvCp
		{
			get { return private_bProvCp; }
			set
			{
				// An entry is recorded only when the flag actually changes.
				if (value != this.private_bProvCp)
				{
					this.private_bProvCp=value;
					AjouteHistoriqueModification("private_bProvCp");
				}
			}
		}

		/// <summary>Propriété interne.</summary>
		public bool bMaintien
		{
			get { return private_bMaintien; }
			set
			{
				// The history is left unchanged when the value is the same.
				if (value != this.private_bMaintien)
				{
					this.private_bMaintien=value;
					AjouteHistoriqueModification("private_bMaintien");
				}
			}
		}

		/// <summary>Propriété interne.</summary>
		public bool bSoumisCot
		{
			get { return private_bSoumisCot; }
			set
			{
				// The flag is only recorded as modified when it changes.
				if (value != this.private_bSoumisCot)
				{
					this.private_bSoumisCot=value;
					AjouteHistoriqueModification("private_bSoumisCot");
				}
			}
		}

		#endregion
	}
}
