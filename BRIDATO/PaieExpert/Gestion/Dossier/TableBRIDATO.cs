/*
 * Maps database tables to objects for rights, functional rights, and annual and monthly headcounts
 * per establishment. Each record class keeps one row in private fields tagged with column
 * attributes, and each table class loads, deletes and saves those records through a shared generic
 * base. Every property setter ignores an unchanged value; otherwise it stores the value and calls
 * AjouteHistoriqueModification with the private field name. String setters first turn null into an
 * empty string and then cut the value to a fixed length. The monthly headcount table wraps the
 * base select, delete and save calls, runs some lookups through a second table instance on the
 * same connection, and refuses to save two records that share an establishment and a period, the
 * same pair its record class declares as a unique index.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using BRIDATO;
using BRIDATO.SQL;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// classe representant la table DROIT dans la BDD
	///</summary>
	[BRIDATOAttributTableBdd("DROIT", false, false)]
	public class BRIDATOEnrDroit : BRIDATOEnr
	{
		/// <summary>
		/// classe representant la table DROIT dans la BDD
		///</summary>
		public BRIDATOEnrDroit()
		{
			
		}
		/// <summary>
		/// Names the table class that goes with this record; it is the counterpart of
		/// getTypeEnregistrement on a table class.
		/// </summary>
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableDroit);
		}
		/// <summary>
		/// Renders the record by its DR_ID value, so an idId of 42 gives "42".
		/// </summary>
		public override String ToString()
		{
			return private_idId.ToString();
		}
				/// <summary>
		///Identifiant du dossier client
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DR_ID", true, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 36, 0)]
		private int private_idId;
		
		/// <summary>
		///Id de su contrat
		/// </summary>
		[BRIDATOAttributRubriqueBdd("CTT_ID", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 36, 0)]
		private int private_idCtt;
		
		/// <summary>
		///Id de l'établissement
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ETAB_ID", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 36, 0)]
		private int private_idEtab;
		
		/// <summary>
		///Id du dossier uticlient
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DR_I_ID", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 36, 0)]
		private int private_iId;
		
		/// <summary>
		///Type de dossier slient ( 1= Dos, 2= salarié, 3 =établissement )
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DR_I_TYPE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 36, 0)]
		private int private_iType;
		
		/// <summary>
		///Identifiant du dossier client
		/// </summary>
		public int idId
		{
			get
			{
				return private_idId;
			}
			// Assigning the value already held does nothing, so only a real change reaches
			// AjouteHistoriqueModification. It receives the private field name, not the property
			// name, and every other setter in this document follows the same pattern.
			set
			{
				if (value != private_idId)
				{
					private_idId = value;
					this.AjouteHistoriqueModification("private_idId");
				}
			}
		}
		
		/// <summary>
		///Id de su contrat
		/// </summary>
		public int idCtt
		{
			get
			{
				return private_idCtt;
			}
			set
			{
				if (value != private_idCtt)
				{
					private_idCtt = value;
					this.AjouteHistoriqueModification("private_idCtt");
				}
			}
		}
		
		/// <summary>
		///Id de l'établissement
		/// </summary>
		public int idEtab
		{
			get
			{
				return private_idEtab;
			}
			set
			{
				if (value != private_idEtab)
				{
					private_idEtab = value;
					this.AjouteHistoriqueModification("private_idEtab");
				}
			}
		}
		
		/// <summary>
		///Id du dossier uticlient
		/// </summary>
		public int iId
		{
			get
			{
				return private_iId;
			}
			set
			{
				if (value != private_iId)
				{
					private_iId = value;
					this.AjouteHistoriqueModification("private_iId");
				}
			}
		}
		
		/// <summary>
		///Type de dossier slient ( 1= Dos, 2= salarié, 3 =établissement )
		/// </summary>
		public int iType
		{
			get
			{
				return private_iType;
			}
			// The setter accepts any int, including values outside the codes listed in the comment
			// above.
			set
			{
				if (value != private_iType)
				{
					private_iType = value;
					this.AjouteHistoriqueModification("private_iType");
				}
			}
		}
		
	}

}
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// classe permettant l'accès a la table DROIT_FONCTIONNEL dans la BDD
	///</summary>
	internal class BRIDATOTableDroit_fonctionnel : BRIDATOTable<BRIDATOEnrDroit_fonctionnel>
	{
		/// <summary>
		/// classe permettant l'accès a la table DROIT_FONCTIONNEL dans la BDD
		///</summary>
		public BRIDATOTableDroit_fonctionnel(BRIDATO.SQL.BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
		/// <summary>
		/// A call that passes only a connection binds to the public constructor, because C# prefers
		/// the overload that needs no default argument; barchive is sent to the base only through
		/// this internal overload.
		/// </summary>
		internal BRIDATOTableDroit_fonctionnel(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
		
		/// <summary>
		/// Returns the record type this table handles, which is the same type as the generic
		/// argument of the base.
		/// </summary>
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrDroit_fonctionnel);
		}
		
	}
}
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// classe representant la table DROIT_FONCTIONNEL dans la BDD
	///</summary>
	[BRIDATOAttributTableBdd("DROIT_FONCTIONNEL", false, false)]
	public class BRIDATOEnrDroit_fonctionnel : BRIDATOEnr
	{
		/// <summary>
		/// classe representant la table DROIT_FONCTIONNEL dans la BDD
		///</summary>
		public BRIDATOEnrDroit_fonctionnel()
		{
			
		}
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableDroit_fonctionnel);
		}
		/// <summary>
		/// Renders the record by its code; a record whose code was never set renders as an empty
		/// string.
		/// </summary>
		public override String ToString()
		{
			return private_sCode.ToString();
		}
				/// <summary>
		///Code du dossier client
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DROITFCT_CODE", true, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 10)]
		private string private_sCode = ""; 
		
		/// <summary>
		///type de menu
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DROITFCT_I_TYPE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 0)]
		private int private_iType;
		
		/// <summary>
		///Titre du dossier client
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DROITFCT_TITRE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 100)]
		private string private_sTitre = ""; 
		
		/// <summary>
		///Identifiant du droit parent
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DROITFCT_I_OPTION", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 0)]
		private int private_idIOption;
		
		/// <summary>
		///indique si le droit est accessible en nomade
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DROITFCT_B_NOMADE", false, "false", true, false, 1, 0)]
		private bool private_bNomade;
		
		/// <summary>
		///indique si l'option est accessible par defaut
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DROITFCT_B_DEFAULT", false, "false", true, false, 1, 0)]
		private bool private_bDefault;
		
		/// <summary>
		///libéllé et descriptifdu dossier client
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DROITFCT_LIB", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 100)]
		private string private_sLib = ""; 
		
		/// <summary>
		///Code du dossier client
		/// </summary>
		public string sCode
		{
			get
			{
				return private_sCode;
			}
			
			// Null is stored as "", so the getter never returns null. For example, setting
			// "ABCDEFGHIJKL" stores "ABCDEFGHIJ", the first 10 characters, which is the same
			// length as the last argument of the DROITFCT_CODE attribute.
			set
			{
				if (value == null)
					value = ""; 
				if (value != private_sCode)
				{
					// The cut happens after the change test. If the field already holds
					// "ABCDEFGHIJ" and "ABCDEFGHIJKL" is assigned, the values differ, the stored
					// value ends up unchanged, and the history call still runs.
					if ((value != ""))
						if (value.Length > 10)
							value = value.Substring(0, 10);
					private_sCode = value;
					this.AjouteHistoriqueModification("private_sCode");
				}
			}
		}
		
		/// <summary>
		///Titre du dossier client
		/// </summary>
		public string sTitre
		{
			get
			{
				return private_sTitre;
			}
			
			// Same null and truncation handling as sCode, with a 100-character limit that matches
			// the DROITFCT_TITRE attribute.
			set
			{
				if (value == null)
					value = ""; 
				if (value != private_sTitre)
				{
					if ((value != ""))
						if (value.Length > 100)
							value = value.Substring(0, 100);
					private_sTitre = value;
					this.AjouteHistoriqueModification("private_sTitre");
				}
			}
		}
		
		/// <summary>
		///libéllé et descriptifdu dossier client
		/// </summary>
		public string sLib
		{
			get
			{
				return private_sLib;
			}
			
			// Same handling again, cutting to 100 characters like the DROITFCT_LIB attribute.
			set
			{
				if (value == null)
					value = ""; 
				if (value != private_sLib)
				{
					if ((value != ""))
						if (value.Length > 100)
							value = value.Substring(0, 100);
					private_sLib = value;
					this.AjouteHistoriqueModification("private_sLib");
				}
			}
		}
		
		/// <summary>
		///type de menu
		/// </summary>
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
					this.AjouteHistoriqueModification("private_iType");
				}
			}
		}
		
		/// <summary>
		///Identifiant du droit parent
		/// </summary>
		public int idIOption
		{
			get
			{
				return private_idIOption;
			}
			set
			{
				if (value != private_idIOption)
				{
					private_idIOption = value;
					this.AjouteHistoriqueModification("private_idIOption");
				}
			}
		}
		
		/// <summary>
		///indique si le droit est accessible en nomade
		/// </summary>
		public bool bNomade
		{
			get
			{
				return private_bNomade;
			}
			set
			{
				if (value != private_bNomade)
				{
					private_bNomade = value;
					this.AjouteHistoriqueModification("private_bNomade");
				}
			}
		}
		
		/// <summary>
		///indique si l'option est accessible par defaut
		/// </summary>
		public bool bDefault
		{
			get
			{
				return private_bDefault;
			}
			set
			{
				if (value != private_bDefault)
				{
					private_bDefault = value;
					this.AjouteHistoriqueModification("private_bDefault");
				}
			}
		}
		
	}

}
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// Maps EFFECTIF_ANNUEL. The index attribute declares a unique index named CLEUNIQUE over
	/// ETAB_ID and EFFANN_DATE_ANNEE, so each establishment has at most one row per year value.
	/// </summary>
	[BRIDATOAttributTableBdd("EFFECTIF_ANNUEL", false, false)]
	[KbmIndexDefCompletAttribute("CLEUNIQUE", IndexOption.Unique, "ETAB_ID", new string[] {"EFFANN_DATE_ANNEE"})]
	public class BRIDATOEnrEffectif_annuel : BRIDATOEnr
	{
		public BRIDATOEnrEffectif_annuel()
		{
			
		}
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableEffectif_annuel);
		}
		// Renders the record by its EFFANN_ID value.
		public override String ToString()
		{
			return private_idId.ToString();
		}
				/// <summary>
		///Identifiant de l'effectif
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EFFANN_ID", true, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 44, 0)]
		private int private_idId;
		
		/// <summary>
		///Id de l'établissement
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ETAB_ID", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 44, 0)]
		private int private_idEtab;
		
		/// <summary>
		///date de l'effectif
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EFFANN_DATE_ANNEE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 44, 4)]
		private string private_sDateAnnee = ""; 
		
		/// <summary>
		///Valeur du SS calculée
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EFFANN_R_VAL_SS_CALCUL", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 44, 0)]
		private double private_rValSsCalcul;
		
		/// <summary>
		///Valeur du SS saisie
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EFFANN_R_VAL_SS_SAISIE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 44, 0)]
		private double private_rValSsSaisie;
		
		/// <summary>
		///Valeur globale calculée
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EFFANN_R_VAL_GLOBAL_CALCUL", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 44, 0)]
		private double private_rValGlobalCalcul;
		
		/// <summary>
		///Valeur globale saisie
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EFFANN_R_VAL_GLOBAL_SAISIE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 44, 0)]
		private double private_rValGlobalSaisie;
		
		/// <summary>
		///code aot
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EFFANN_CODE_AOT", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 44, 50)]
		private string private_sCodeAot = ""; 
		
		/// <summary>
		///Identifiant de l'effectif
		/// </summary>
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
					this.AjouteHistoriqueModification("private_idId");
				}
			}
		}
		
		/// <summary>
		///Id de l'établissement
		/// </summary>
		public int idEtab
		{
			get
			{
				return private_idEtab;
			}
			set
			{
				if (value != private_idEtab)
				{
					private_idEtab = value;
					this.AjouteHistoriqueModification("private_idEtab");
				}
			}
		}
		
		/// <summary>
		///date de l'effectif
		/// </summary>
		public string sDateAnnee
		{
			get
			{
				return private_sDateAnnee;
			}
			
			// Cuts the value to 4 characters, so "202412" is stored as "2024". Shorter values are
			// kept as given, because the setter checks only the length and not the format.
			set
			{
				if (value == null)
					value = ""; 
				if (value != private_sDateAnnee)
				{
					if ((value != ""))
						if (value.Length > 4)
							value = value.Substring(0, 4);
					private_sDateAnnee = value;
					this.AjouteHistoriqueModification("private_sDateAnnee");
				}
			}
		}
		
		/// <summary>
		///Valeur du SS calculée
		/// </summary>
		public double rValSsCalcul
		{
			get
			{
				return private_rValSsCalcul;
			}
			set
			{
				if (value != private_rValSsCalcul)
				{
					private_rValSsCalcul = value;
					this.AjouteHistoriqueModification("private_rValSsCalcul");
				}
			}
		}
		
		/// <summary>
		///Valeur du SS saisie
		/// </summary>
		public double rValSsSaisie
		{
			get
			{
				return private_rValSsSaisie;
			}
			set
			{
				if (value != private_rValSsSaisie)
				{
					private_rValSsSaisie = value;
					this.AjouteHistoriqueModification("private_rValSsSaisie");
				}
			}
		}
		
		/// <summary>
		///Valeur globale calculée
		/// </summary>
		public double rValGlobalCalcul
		{
			get
			{
				return private_rValGlobalCalcul;
			}
			set
			{
				if (value != private_rValGlobalCalcul)
				{
					private_rValGlobalCalcul = value;
					this.AjouteHistoriqueModification("private_rValGlobalCalcul");
				}
			}
		}
		
		/// <summary>
		///Valeur globale saisie
		/// </summary>
		public double rValGlobalSaisie
		{
			get
			{
				return private_rValGlobalSaisie;
			}
			set
			{
				if (value != private_rValGlobalSaisie)
				{
					private_rValGlobalSaisie = value;
					this.AjouteHistoriqueModification("private_rValGlobalSaisie");
				}
			}
		}
		
		/// <summary>
		///code aot
		/// </summary>
		public string sCodeAot
		{
			get
			{
				return private_sCodeAot;
			}
			
			// Cuts the value to 50 characters, the same length as the EFFANN_CODE_AOT attribute.
			set
			{
				if (value == null)
					value = ""; 
				if (value != private_sCodeAot)
				{
					if ((value != ""))
						if (value.Length > 50)
							value = value.Substring(0, 50);
					private_sCodeAot = value;
					this.AjouteHistoriqueModification("private_sCodeAot");
				}
			}
		}
		
		// The entered value wins only when it is strictly positive. With rValGlobalSaisie 0 and
		// rValGlobalCalcul 12.5, the result is 12.5; with 8 entered, the result is 8. A negative
		// entered value also falls back to the computed one.
		public double ValEffectifGlobal
		{
			get { return rValGlobalSaisie > 0 ? rValGlobalSaisie : rValGlobalCalcul; }
		}
		
		// Same choice for the SS pair: rValSsSaisie if it is above 0, otherwise rValSsCalcul.
		public double ValEffectifSS
		{
			get { return rValSsSaisie > 0 ? rValSsSaisie : rValSsCalcul; }
		}
		
		// Copies every column, including the identifier and the establishment and year key, by
		// going through the setters. Only fields that actually change get a history call, and the
		// method returns this so calls can be chained.
		public BRIDATOEnrEffectif_annuel CopierEnr(BRIDATOEnrEffectif_annuel enr)
		{
			idId = enr.idId; 
			idEtab = enr.idEtab; 
			sDateAnnee = enr.sDateAnnee; 
			rValSsCalcul = enr.rValSsCalcul; 
			rValSsSaisie = enr.rValSsSaisie; 
			rValGlobalCalcul = enr.rValGlobalCalcul; 
			rValGlobalSaisie = enr.rValGlobalSaisie; 
			sCodeAot = enr.sCodeAot; 
			return this;
		}
		
		// Copies only the four figures and the code, and leaves idId, idEtab and sDateAnnee
		// untouched. This lets another record's values overwrite this one without moving it to a
		// different key.
		public BRIDATOEnrEffectif_annuel CopierValeurEnr(BRIDATOEnrEffectif_annuel enr)
		{
			rValSsCalcul = enr.rValSsCalcul; 
			rValSsSaisie = enr.rValSsSaisie; 
			rValGlobalCalcul = enr.rValGlobalCalcul; 
			rValGlobalSaisie = enr.rValGlobalSaisie; 
			sCodeAot = enr.sCodeAot; 
			return this;
		}
		
	}

}
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// classe permettant l'accès a la table EFFECTIF_MENSUEL dans la BDD
	///</summary>
	internal class BRIDATOTableEffectif_mensuel : BRIDATOTable<BRIDATOEnrEffectif_mensuel>
	{ 
	    /// <summary>
	    /// Second table instance that GetTableInterne creates when needed. Lookups made during
	    /// single-record save and during deletes run through it and read their results from its own
	    /// enregistrements.
	    /// </summary>
	    private BRIDATOTableEffectif_mensuel tableInterne;
		/// <summary>
		/// classe permettant l'accès a la table EFFECTIF_MENSUEL dans la BDD
		///</summary>
		public BRIDATOTableEffectif_mensuel(BRIDATO.SQL.BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
		/// <summary>
		/// As in the other table class, passing only a connection selects the public constructor,
		/// which sets barchive to false.
		/// </summary>
		internal BRIDATOTableEffectif_mensuel(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
		
		
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrEffectif_mensuel);
		}
		#region Constantes
		/// <summary>
		///Identifiant de l'effectif
		/// </summary>
		private const string EFFMEN_ID = "EFFMEN_ID"; 
		/// <summary>
		///Id de l'établissement
		/// </summary>
		private const string ETAB_ID = "ETAB_ID"; 
		/// <summary>
		///date de l'effectif
		/// </summary>
		private const string EFFMEN_DATE_PERIODE = "EFFMEN_DATE_PERIODE"; 
		/// <summary>
		///Valeur calculée
		/// </summary>
		private const string EFFMEN_VAL_CALCUL = "EFFMEN_VAL_CALCUL"; 
		/// <summary>
		///Valeur saisie
		/// </summary>
		private const string EFFMEN_VAL_SAISIE = "EFFMEN_VAL_SAISIE"; 
		#endregion
		 
		#region SELECT
		/// <summary>
		/// Hides the base property and returns a new array sorted by ascending idId. Every
		/// Recuperer method below returns this sorted view and not the base order.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public BRIDATOEnrEffectif_mensuel[] enregistrements { 
			get { 
				return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
			}
		}
		
		/// <summary>
		/// Passes straight through to the base select and returns its int result unchanged.
		/// </summary>
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrEffectif_mensuel[] enrsFiltre, string psOrderBy="", string psLimit="")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit); 
		}
				
		[Obsolete("Utiliser la méthode RecupererTous")]
		public void recupAll()
		{
			base.recupAll(); 
		}
		/// <summary>
		/// Loads every row through the base and then returns them sorted by idId.
		/// </summary>
		public BRIDATOEnrEffectif_mensuel[] RecupererTous()
		{
			base.recupAll(); 
			return this.enregistrements;
		}
		
		/// <summary>
		/// Wraps the filters with no ordering and no limit; calling it with no arguments gives an
		/// empty array.
		/// </summary>
		public BRIDATOEnrEffectif_mensuel[] RecupererParFiltre(params BRIDATOEnrEffectif_mensuel[] enrsFiltre)
		{
			return this.RecupererParFiltre(enrsFiltre, string.Empty, string.Empty); 
		}
		/// <summary>
		/// A null or empty filter list returns an empty array and sends no query to the base. After
		/// the select, a null result is also turned into an empty array.
		/// </summary>
		public BRIDATOEnrEffectif_mensuel[] RecupererParFiltre(IEnumerable<BRIDATOEnrEffectif_mensuel> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			if (enrsFiltre == null || !enrsFiltre.Any())
				return new BRIDATOEnrEffectif_mensuel[0]; 
			
			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit); 
			return this.enregistrements ?? new BRIDATOEnrEffectif_mensuel[0];
		}
		
		/// <summary>
		/// The condition text is passed to the base select as given, with empty ordering and limit
		/// strings, and the loaded rows come back sorted by idId.
		/// </summary>
		public BRIDATOEnrEffectif_mensuel[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition, "", ""); 
			return this.enregistrements;
		}
		
		
		/// <summary>
		/// Builds an IN list from the keys. For keys 3 and 7, orCond becomes ",3,7", Substring(1)
		/// gives "3,7", and the condition is "(&lt;table&gt;.EFFMEN_ID IN (3,7))".
		/// </summary>
		public BRIDATOEnrEffectif_mensuel[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrEffectif_mensuel[0]; 
			
			// The Any check above guarantees at least one key, so orCond is never empty when
			// Substring(1) runs.
			string orCond = "";
			foreach (var _key in cles)
				orCond += "," + _key;
			return this.RecupererParCondition("(" + getNomTable() + ".EFFMEN_ID IN (" + orCond.Substring(1) + "))");
		}
		
		/// <summary>
		/// Same IN-list building as RecupererParListeCles, applied to ETAB_ID; it returns every
		/// monthly row of the listed establishments.
		/// </summary>
		public BRIDATOEnrEffectif_mensuel[] RecupererParEtablissements(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrEffectif_mensuel[0]; 
			
			string orCond = "";
			foreach (var _key in cles)
				orCond += "," + _key;
			return this.RecupererParCondition("(" + getNomTable() + ".ETAB_ID IN (" + orCond.Substring(1) + "))");
		}
		public BRIDATOEnrEffectif_mensuel[] RecupererParEtablissement(int cle)
		{
			return this.RecupererParEtablissements(new [] { cle });
		}
		
		/// <summary>
		/// The initializer sets placeholder values before the real ones. Each field is therefore
		/// changed from its default at least once and gets its history call, even when _idEtab is 0
		/// or _sDatePeriode is empty, values a direct assignment on a new record would skip. The
		/// first match found, or null, is returned.
		/// </summary>
		public BRIDATOEnrEffectif_mensuel RecupererParCleUnique(int _idEtab, string _sDatePeriode)
		{
			var recup = new BRIDATOEnrEffectif_mensuel {
				idEtab = int.MinValue, 
				sDatePeriode = "VALEUR_TMP_FICHIER_TT"
			};
			recup.idEtab = _idEtab; 
			recup.sDatePeriode = _sDatePeriode; 
			return this.RecupererParFiltre(recup).FirstOrDefault();
		}
		
		/// <summary>
		/// Builds one filter record per (idEtab, sDatePeriode) pair, using the same placeholder
		/// step as RecupererParCleUnique, and sends them all in a single RecupererParFiltre call.
		/// An empty list returns an empty array, and a null list makes Count throw
		/// ArgumentNullException.
		/// </summary>
		public BRIDATOEnrEffectif_mensuel[] RecupererParListeCleUnique(IEnumerable<(int idEtab, string sDatePeriode)> liste)
		{
			var recup = new List<BRIDATOEnrEffectif_mensuel>(liste.Count()); 
			foreach (var e in liste)
			{
				BRIDATOEnrEffectif_mensuel recup_e = new BRIDATOEnrEffectif_mensuel {
					idEtab = int.MinValue, 
					sDatePeriode = "VALEUR_TMP_FICHIER_TT"
				};
				recup_e.idEtab = e.idEtab; 
				recup_e.sDatePeriode = e.sDatePeriode; 
				recup.Add(recup_e); 
			}
			return this.RecupererParFiltre(recup.ToArray());
		}
		#endregion
		
		#region DELETE
		/// <summary>
		/// Returns true when there are no keys or no matching rows, so "nothing to delete" counts
		/// as success. Otherwise it finds the rows of each establishment through the second
		/// instance and deletes them by record.
		/// </summary>
		public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return true; 
			
			var enrsFiltre = new List<BRIDATOEnrEffectif_mensuel>(cles.Count()); 
			foreach (var _key in cles)
			{
				// Here idEtab is assigned directly on a new record with no placeholder first, so a
				// key of 0 equals the default and the setter makes no history call for it.
				var recup = new BRIDATOEnrEffectif_mensuel();
				recup.idEtab = _key;
				enrsFiltre.Add(recup);
			}
			var recupFils = this.GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
			if (recupFils.Length <= 0)
				return true; 
			
			return this.DeleteEnregistrements(recupFils);
		}
		public bool DeleteEnregistrementsParEtablissement(int cle)
		{
			return this.DeleteEnregistrementsParEtablissements(new [] { cle });
		}
		
		/// <summary>
		/// Reuses the second instance while it exists and shares this table's connection. It builds
		/// a new one when the field is null or the connection has changed, so lookups always run on
		/// the current connection.
		/// </summary>
		private BRIDATOTableEffectif_mensuel GetTableInterne()
		{
			if (tableInterne == null || tableInterne.cnx != cnx)
				tableInterne = new BRIDATOTableEffectif_mensuel(cnx); 
			return tableInterne;
		}
		
		/// <summary>
		/// A null record returns true. A single record is wrapped in an array so that every delete
		/// path ends in the array override below.
		/// </summary>
		public override bool DeleteEnregistrement(BRIDATOEnrEffectif_mensuel enregistrement)
		{
			if (enregistrement == null)
				return true; 
			
			return DeleteEnregistrements(new [] { enregistrement });
		}
		/// <summary>
		/// Loads the row by primary key through the second instance. A key with no row returns true
		/// without deleting anything.
		/// </summary>
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			var recupFils = GetTableInterne().SelectUnEnregistrement(clePrimaire); 
			if (recupFils == null)
				return true;
			return DeleteEnregistrement(recupFils);
		}
		/// <summary>
		/// A null or empty array returns true without calling the base delete.
		/// </summary>
		public override bool DeleteEnregistrements(BRIDATOEnrEffectif_mensuel[] enrs)
		{
			if (enrs == null || !enrs.Any())
				return true; 
			return base.DeleteEnregistrements(enrs);
		}
		/// <summary>
		/// Loads the matching rows first and then deletes them by record, so a condition-based
		/// delete also goes through the array override. No match returns true.
		/// </summary>
		public override bool DeleteEnregistrements(string condition)
		{
			var recupFils = this.RecupererParCondition(condition); 
			if (!recupFils.Any())
				return true; 
			
			return DeleteEnregistrements(recupFils);
		}
		#endregion
		
		#region AUTRES METHODES
		/// <summary>
		/// Joins one condition per filter record with OR through outilSQL.ajouteCondition, so two
		/// filters give "(first) OR (second)". A null filter list sends an empty condition string
		/// to SQLCompte.
		/// </summary>
		public int Compter(IEnumerable<BRIDATOEnrEffectif_mensuel> enrsFiltre=null)
		{
			string strWhereLargeRequestFilter = "";
			if (enrsFiltre != null)
				foreach (BRIDATOEnrEffectif_mensuel multiSearchItem in enrsFiltre)
					strWhereLargeRequestFilter = outilSQL.ajouteCondition (
						strWhereLargeRequestFilter,
						"(" + cnx.construitConditionFiltre(shema, multiSearchItem) + ")",
						"OR"
					);
			return SQLCompte(strWhereLargeRequestFilter);
		}
		
		/// <summary>
		/// Truncates the decimal maximum toward zero before converting it, so 41.9 gives 41.
		/// decimal.ToInt32 throws OverflowException if the value is outside the int range.
		/// </summary>
		public int MaxClePrimaire()
		{
			return decimal.ToInt32(decimal.Truncate(SQLMaximum(EFFMEN_ID, "")));
		}
	
		#endregion

		#region Sauvegarde
		/// <summary>
		/// Null entries are dropped first, so an array holding only nulls returns an empty array. A
		/// null array itself makes Where throw ArgumentNullException.
		/// </summary>
		public override BRIDATOEnrEffectif_mensuel[] SauvegardeEnregistrements(BRIDATOEnrEffectif_mensuel[] enregistrements)
		{
			enregistrements = enregistrements.Where(o => o != null).ToArray();
			if (!enregistrements.Any())
				return new BRIDATOEnrEffectif_mensuel[0];
			
			// Groups the batch by "idEtab;sDatePeriode". Two records for establishment 12 and
			// period "202401" both give the key "12;202401", the group count is 2, and the save
			// throws before any database check.
			var v1 = enregistrements.GroupBy(o => o.idEtab.ToString() + ";" + o.sDatePeriode)
				.FirstOrDefault(g => g.Count() > 1);
			if (v1 != null)
				throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Effectif Mensuel\" identiques ({0} / {1})", v1.First().idEtab, v1.First().sDatePeriode);
			

			
			// For each record, matches stored rows with the same establishment and period but a
			// different EFFMEN_ID. For example, etab 12, period "202401" and id 0 give
			// "((<table>.ETAB_ID = 12) AND (<table>.EFFMEN_DATE_PERIODE = <quoted period>) AND
			// (<table>.EFFMEN_ID<>0))". Because of the id test, a record updating its own row is
			// not reported as a clash.
			string strWhereLargeRequestFilter = "";
			foreach (BRIDATOEnrEffectif_mensuel _enr in enregistrements)
				strWhereLargeRequestFilter = outilSQL.ajouteCondition (
					strWhereLargeRequestFilter,
					string.Format("(({0}.{1} = {2}) AND ({3}.{4} = {5}) AND ({6}.{7}<>{8}))", 
				        base.getNomTable(), ETAB_ID, _enr.idEtab,
				        base.getNomTable(), EFFMEN_DATE_PERIODE, outilSQL.Quote(_enr.sDatePeriode),
				        base.getNomTable(), EFFMEN_ID, _enr.idId),
					"OR"
				);
			
			// les nouveaux enregistrements doivent respecter la clé unique
			var doublons = this.RecupererParCondition(strWhereLargeRequestFilter);
			// The message lists every clashing stored row as "(etab / period)" and not just the
			// first one.
			if (doublons.Any())
			{
				string strDoublons = "";
				foreach (var doublon in doublons)
					strDoublons += string.Format("({0} / {1}) ", doublon.idEtab, doublon.sDatePeriode);
				throw new ViolationCleUniqueException("\"Effectif Mensuel\" déjà existants : " + strDoublons);
			}			
			// The base save runs only after both the in-batch check and the stored-row check have
			// passed.
			return base.SauvegardeEnregistrements(enregistrements);
		}
        	
		/// <summary>
		/// Looks up the stored row with the same establishment and period through the second
		/// instance. A match with the same idId is this record itself and is allowed, as an update;
		/// any other match throws before the base save.
		/// </summary>
		public override BRIDATOEnrEffectif_mensuel SauvegardeEnregistrement(BRIDATOEnrEffectif_mensuel enregistrement)
		{
			var doublon = this.GetTableInterne().RecupererParCleUnique(enregistrement.idEtab, enregistrement.sDatePeriode); 
			if (doublon != null && doublon.idId != enregistrement.idId)
				throw new ViolationCleUniqueException("\"Effectif Mensuel\" déjà existant ({0} / {1})", enregistrement.idEtab, enregistrement.sDatePeriode); 
			
			return base.SauvegardeEnregistrement(enregistrement);
		}
		#endregion
	}

}
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// Maps EFFECTIF_MENSUEL and declares a unique index over ETAB_ID and EFFMEN_DATE_PERIODE. The
	/// table class checks this same pair before saving.
	/// </summary>
	[BRIDATOAttributTableBdd("EFFECTIF_MENSUEL", false, false)]
	[KbmIndexDefCompletAttribute("CLEUNIQUE", IndexOption.Unique, "ETAB_ID", new string[] {"EFFMEN_DATE_PERIODE"})]
	public class BRIDATOEnrEffectif_mensuel : BRIDATOEnr
	{
		public BRIDATOEnrEffectif_mensuel()
		{
			
		}
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableEffectif_mensuel);
		}
		// Renders the record by its EFFMEN_ID value.
		public override String ToString()
		{
			return private_idId.ToString();
		}
				/// <summary>
		///Identifiant de l'effectif
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EFFMEN_ID", true, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 44, 0)]
		private int private_idId;
		
		/// <summary>
		///Id de l'établissement
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ETAB_ID", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 44, 0)]
		private int private_idEtab;
		
		/// <summary>
		///date de l'effectif
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EFFMEN_DATE_PERIODE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 44, 6)]
		private string private_sDatePeriode = ""; 
		
		/// <summary>
		///Valeur calculée
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EFFMEN_VAL_CALCUL", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 44, 0)]
		private double private_rValCalcul;
		
		/// <summary>
		///Valeur saisie
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EFFMEN_VAL_SAISIE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 44, 0)]
		private double private_rValSaisie;
		
		/// <summary>
		///Identifiant de l'effectif
		/// </summary>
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
					this.AjouteHistoriqueModification("private_idId");
				}
			}
		}
		
		/// <summary>
		///Id de l'établissement
		/// </summary>
		public int idEtab
		{
			get
			{
				return private_idEtab;
			}
			set
			{
				if (value != private_idEtab)
				{
					private_idEtab = value;
					this.AjouteHistoriqueModification("private_idEtab");
				}
			}
		}
		
		/// <summary>
		///date de l'effectif
		/// </summary>
		public string sDatePeriode
		{
			get
			{
				return private_sDatePeriode;
			}
			
			// Cuts the value to 6 characters, so "2024015" is stored as "202401". The save checks
			// compare this stored, truncated value.
			set
			{
				if (value == null)
					value = ""; 
				if (value != private_sDatePeriode)
				{
					if ((value != ""))
						if (value.Length > 6)
							value = value.Substring(0, 6);
					private_sDatePeriode = value;
					this.AjouteHistoriqueModification("private_sDatePeriode");
				}
			}
		}
		
		/// <summary>
		///Valeur calculée
		/// </summary>
		public double rValCalcul
		{
			get
			{
				return private_rValCalcul;
			}
			set
			{
				if (value != private_rValCalcul)
				{
					private_rValCalcul = value;
					this.AjouteHistoriqueModification("private_rValCalcul");
				}
			}
		}
		
		/// <summary>
		///Valeur saisie
		/// </summary>
		public double rValSaisie
		{
			get
			{
				return private_rValSaisie;
			}
			set
			{
				if (value != private_rValSaisie)
				{
					private_rValSaisie = value;
					this.AjouteHistoriqueModification("private_rValSaisie");
				}
			}
		}
		
		// Copies all columns, key fields included, through the setters and returns this. A copy
		// made from a stored record therefore carries that record's idId, which the save checks
		// treat as the same row.
		public BRIDATOEnrEffectif_mensuel CopierEnr(BRIDATOEnrEffectif_mensuel enr)
		{
			idId = enr.idId; 
			idEtab = enr.idEtab; 
			sDatePeriode = enr.sDatePeriode; 
			rValCalcul = enr.rValCalcul; 
			rValSaisie = enr.rValSaisie; 
			return this;
		}
		
		// Copies only the computed and entered values, and leaves the identifier, establishment
		// and period as they are.
		public BRIDATOEnrEffectif_mensuel CopierValeurEnr(BRIDATOEnrEffectif_mensuel enr)
		{
			rValCalcul = enr.rValCalcul; 
			rValSaisie = enr.rValSaisie; 
			return this;
		}
		
	}

}
