/*
 * Maps four database tables to in-memory records: LIGNE_GRILLE, MODELE_PARAM, MODULATION_CHOMAGE
 * and MOTIF_EVT_COURRIER. Each record class keeps one attributed private field per column. Its
 * setters turn null into "", cut strings to the column length and reject non-ISO dates, and they
 * call AjouteHistoriqueModification with the field name only when the value really changes. The
 * MODULATION_CHOMAGE and MOTIF_EVT_COURRIER table classes wrap the base select, count and delete
 * calls. Each Recuperer method runs a base select and then reads enregistrements, which hides the
 * base list and sorts it by idId. Deletes by parent key or by primary key first look the records
 * up through a second table instance on the same connection, then pass them to the overridden
 * DeleteEnregistrements.
 */
using BRIDATO;
using BRIDATO.SQL;
using BRIDATO.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// Declares the LIGNE_GRILLE mapping plus a unique index named CLEUNIQUE over GRI_CODE,
	/// LGR_DATE, LGR_VAL_E1 and LGR_VAL_E2, so no two rows may share the same grid code, date and
	/// pair of entry values.
	/// </summary>
	[BRIDATOAttributTableBdd("LIGNE_GRILLE")]
	[Bridato.UtilsDivers.Kbm.Auto.KbmIndexDefCompletAttribute("CLEUNIQUE", Bridato.UtilsDivers.Kbm.IndexOption.Unique, "GRI_CODE", "LGR_DATE", "LGR_VAL_E1", "LGR_VAL_E2")]
	public class BRIDATOEnrLigne_grille : BRIDATOEnr
	{
		//Liste des champs de la table
		[BRIDATOAttributRubriqueBdd("LGR_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 81, 0)]
		private int private_idId;
		/// <summary>
		/// For the string columns, the last attribute argument matches the length the setter cuts
		/// to: 32 for each entry value, 16 for GRI_CODE and 7 for the fraction. The date's 8 is not
		/// enforced by truncation; its setter applies the ISO check instead.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("LGR_DATE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 81, 8)]
		private string private_dDate = "";
		[BRIDATOAttributRubriqueBdd("LGR_VAL_E1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 81, 32)]
		private string private_sValE1 = "";
		[BRIDATOAttributRubriqueBdd("LGR_VAL_E2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 81, 32)]
		private string private_sValE2 = "";
		/// <summary>
		/// The literal "0" is the only column default in this class; the other columns use
		/// PAS_DE_DEFAUT. The setter compares doubles with !=, so assigning NaN always counts as a
		/// change.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("LGR_R_VAL_SORTIE", false, "0", true, false, 81, 0)]
		private double private_rValSortie;
		[BRIDATOAttributRubriqueBdd("GRI_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 81, 16)]
		private string private_sGriCode = "";
		[BRIDATOAttributRubriqueBdd("LGR_VAL_SORTIE_FRACTION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 81, 7)]
		private string private_sValSortieFraction = "";


		public BRIDATOEnrLigne_grille()
		{
		}

		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableLigne_grille);
		}

		/// <summary>
		/// Gives only the identifier, e.g. a row with idId 42 prints as "42"; no other column
		/// appears.
		/// </summary>
		public override string ToString()
		{
			return idId.ToString();
		}


		//----------------------------------
		// Accesseurs des champs de la table
		//----------------------------------

		public int idId
		{
			get {return private_idId; }
			// The history call runs only on a real change, so reassigning the same id leaves no
			// entry.
			set
			{
				if (value!=private_idId)
				{
					private_idId=value;
					AjouteHistoriqueModification("private_idId");
				}
			}
		}


		public string dDate
		{
			get {return private_dDate; }
			set
			{
				// Null and empty are folded to "" before the comparison, so assigning null to a
				// field that already holds "" records nothing. The ISO check sits after the change
				// test and before the store, so an invalid date throws
				// BRIDATOEnrExceptionDateInvalide and leaves both the previous value and the
				// history untouched.
				if (string.IsNullOrEmpty(value)) value="";
				if (value!=private_dDate)
				{
					if (!String.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.ISO))
					 throw  new BRIDATOEnrExceptionDateInvalide("Date invalide "+" ");
					private_dDate=value;
					AjouteHistoriqueModification("private_dDate");
				}
			}
		}


		public string sValE1
		{
			get {return private_sValE1; }
			set
			{
				if (string.IsNullOrEmpty(value)) value="";
				if (value!=private_sValE1)
				{
					// Truncation happens after the change test, so the comparison uses the full
					// input. A 40-character string whose first 32 characters equal the stored
					// value stores the same 32 characters and still calls
					// AjouteHistoriqueModification.
					if (!string.IsNullOrEmpty(value) && value.Length >32) value = value.Substring(0,32);
					private_sValE1=value;
					AjouteHistoriqueModification("private_sValE1");
				}
			}
		}


		public string sValE2
		{
			get {return private_sValE2; }
			set
			{
				if (string.IsNullOrEmpty(value)) value="";
				if (value!=private_sValE2)
				{
					// Same 32-character cut as sValE1, also applied after the change test.
					if (!string.IsNullOrEmpty(value) && value.Length >32) value = value.Substring(0,32);
					private_sValE2=value;
					AjouteHistoriqueModification("private_sValE2");
				}
			}
		}


		public double rValSortie
		{
			get {return private_rValSortie; }
			set
			{
				if (value!=private_rValSortie)
				{
					private_rValSortie=value;
					AjouteHistoriqueModification("private_rValSortie");
				}
			}
		}


		public string sGriCode
		{
			get {return private_sGriCode; }
			set
			{
				if (string.IsNullOrEmpty(value)) value="";
				if (value!=private_sGriCode)
				{
					// GRI_CODE keeps at most 16 characters, e.g. "ABCDEFGHIJKLMNOPQR" (18) is
					// stored as "ABCDEFGHIJKLMNOP".
					if (!string.IsNullOrEmpty(value) && value.Length >16) value = value.Substring(0,16);
					private_sGriCode=value;
					AjouteHistoriqueModification("private_sGriCode");
				}
			}
		}


		public string sValSortieFraction
		{
			get {return private_sValSortieFraction; }
			set
			{
				if (string.IsNullOrEmpty(value)) value="";
				if (value!=private_sValSortieFraction)
				{
					// The fraction keeps at most 7 characters, the length declared on its column
					// attribute.
					if (!string.IsNullOrEmpty(value) && value.Length >7) value = value.Substring(0,7);
					private_sValSortieFraction=value;
					AjouteHistoriqueModification("private_sValSortieFraction");
				}
			}
		}


	}



	/// <summary> Classe de la table MODELE_PARAM </summary>
	/// <remarks>
	///<summary> Liste des champs de la table MODELE_PARAM</summary> 
	///<para>- MPAR_ID (INTEGER) [LONG]</para> 
	///<para>- MPAR_SECTION (VARCHAR/100) [STRING]</para> 
	///<para>- MPAR_ENTREE (VARCHAR/100) [STRING]</para> 
	///<para>- MPAR_TYPE (VARCHAR/100) [STRING]</para> 
	///<para>- MPAR_VALDEF (VARCHAR/100) [STRING]</para> 
	///<para>- MPAR_B_MODIF (TINYINT/0) [BOOLEAN]</para> 
	///<para>- MPAR_B_COMMUN (TINYINT/0) [BOOLEAN]</para> 
	///<para>- MPAR_AIDE (VARCHAR/100) [STRING]</para> 
	///</remarks>
	internal class BRIDATOTableModele_param : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrModele_param>
	{
		//Constructeurs
		//-------------
		public BRIDATOTableModele_param(BRIDATO.SQL.BRIDATOBddCnx bddcnx) : base(bddcnx,false)
		{
		}

		/// <summary>
		/// A call with only the connection binds to the public constructor, because C# overload
		/// resolution prefers a candidate that needs no default argument. Both paths reach the base
		/// with barchive false unless a caller inside the assembly passes true.
		/// </summary>
		internal BRIDATOTableModele_param(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
		{
		}

		/// <summary>
		/// Tells the generic base which record type this table builds, the BRIDATOEnrModele_param
		/// class that follows.
		/// </summary>
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrModele_param);
		}

	} 

	///  Classe d'enregistrement de la table MODELE_PARAM 
	///<para>- MPAR_ID (INTEGER) [LONG]</para> 
	///<para>- MPAR_SECTION (VARCHAR/100) [STRING]</para> 
	///<para>- MPAR_ENTREE (VARCHAR/100) [STRING]</para> 
	///<para>- MPAR_TYPE (VARCHAR/100) [STRING]</para> 
	///<para>- MPAR_VALDEF (VARCHAR/100) [STRING]</para> 
	///<para>- MPAR_B_MODIF (TINYINT/0) [BOOLEAN]</para> 
	///<para>- MPAR_B_COMMUN (TINYINT/0) [BOOLEAN]</para> 
	///<para>- MPAR_AIDE (VARCHAR/100) [STRING]</para> 
	/// </remarks>
	[BRIDATOAttributTableBdd("MODELE_PARAM")]
	public class BRIDATOEnrModele_param : BRIDATOEnr
	{
		//Liste des champs de la table
		[BRIDATOAttributRubriqueBdd("MPAR_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 1, 0)]
		private long private_idId;
		/// <summary>
		/// Each string column here carries a last argument of 100, the same length its setter
		/// truncates to.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("MPAR_SECTION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 1, 100)]
		private string private_sSection = "";
		[BRIDATOAttributRubriqueBdd("MPAR_ENTREE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 1, 100)]
		private string private_sEntree = "";
		[BRIDATOAttributRubriqueBdd("MPAR_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 1, 100)]
		private string private_sType = "";
		[BRIDATOAttributRubriqueBdd("MPAR_VALDEF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 1, 100)]
		private string private_sValdef = "";
		[BRIDATOAttributRubriqueBdd("MPAR_B_MODIF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 1, 0)]
		private bool private_bModif;
		[BRIDATOAttributRubriqueBdd("MPAR_B_COMMUN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 1, 0)]
		private bool private_bCommun;
		[BRIDATOAttributRubriqueBdd("MPAR_AIDE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 1, 100)]
		private string private_sAide = "";


		public BRIDATOEnrModele_param()
		{
		}

		/// <summary>
		/// Pairs the record with the table class above, which names this record back through
		/// getTypeEnregistrement, so each side of the pair points to the other.
		/// </summary>
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableModele_param);
		}

		/// <summary>
		/// Returns only the long id as text; the other columns do not appear.
		/// </summary>
		public override string ToString()
		{
			return idId.ToString();
		}


		//----------------------------------
		// Accesseurs des champs de la table
		//----------------------------------

		public long idId
		{
			get {return private_idId; }
			set
			{
				if (value!=private_idId)
				{
					private_idId=value;
					AjouteHistoriqueModification("private_idId");
				}
			}
		}


		public string sSection
		{
			get {return private_sSection; }
			set
			{
				if (string.IsNullOrEmpty(value)) value="";
				if (value!=private_sSection)
				{
					// Strings over 100 characters keep their first 100. Null is turned into ""
					// beforehand, so the length test never sees null.
					if (!string.IsNullOrEmpty(value) && value.Length >100) value = value.Substring(0,100);
					private_sSection=value;
					AjouteHistoriqueModification("private_sSection");
				}
			}
		}


		public string sEntree
		{
			get {return private_sEntree; }
			set
			{
				if (string.IsNullOrEmpty(value)) value="";
				if (value!=private_sEntree)
				{
					if (!string.IsNullOrEmpty(value) && value.Length >100) value = value.Substring(0,100);
					private_sEntree=value;
					AjouteHistoriqueModification("private_sEntree");
				}
			}
		}


		public string sType
		{
			get {return private_sType; }
			set
			{
				if (string.IsNullOrEmpty(value)) value="";
				if (value!=private_sType)
				{
					if (!string.IsNullOrEmpty(value) && value.Length >100) value = value.Substring(0,100);
					private_sType=value;
					AjouteHistoriqueModification("private_sType");
				}
			}
		}


		public string sValdef
		{
			get {return private_sValdef; }
			set
			{
				if (string.IsNullOrEmpty(value)) value="";
				if (value!=private_sValdef)
				{
					if (!string.IsNullOrEmpty(value) && value.Length >100) value = value.Substring(0,100);
					private_sValdef=value;
					AjouteHistoriqueModification("private_sValdef");
				}
			}
		}


		public string sAide
		{
			get {return private_sAide; }
			set
			{
				if (string.IsNullOrEmpty(value)) value="";
				if (value!=private_sAide)
				{
					if (!string.IsNullOrEmpty(value) && value.Length >100) value = value.Substring(0,100);
					private_sAide=value;
					AjouteHistoriqueModification("private_sAide");
				}
			}
		}


		/// <summary>
		/// Booleans have no normalizing step; only a changed value reaches the history call.
		/// </summary>
		public bool bModif
		{
			get {return private_bModif; }
			set
			{
				if (value!=private_bModif)
				{
					private_bModif=value;
					AjouteHistoriqueModification("private_bModif");
				}
			}
		}


		public bool bCommun
		{
			get {return private_bCommun; }
			set
			{
				if (value!=private_bCommun)
				{
					private_bCommun=value;
					AjouteHistoriqueModification("private_bCommun");
				}
			}
		}

	}



	/// <summary> Classe de la table MODULATION_CHOMAGE </summary>
	/// <remarks>
	///<summary> Liste des champs de la table MODULATION_CHOMAGE</summary> 
	///<para>- MC_ID (INTEGER) [INT]</para> 
	///<para>- ADH_ID (INTEGER) [INT]</para> 
	///<para>- MC_R_TAUX_MODULE (FLOAT) [DOUBLE]</para> 
	///<para>- MC_DATE_DEBUT (DATE) [STRING]</para> 
	///<para>- MC_DATE_FIN (DATE) [STRING]</para> 
	///</remarks>
	internal class BRIDATOTableModulation_chomage : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrModulation_chomage>
	{
		///<summary>Nom de la colonne correspondant au champs MC_ID</summary>
		private const string MC_ID="MC_ID";

		///<summary>Nom de la colonne correspondant au champs ADH_ID</summary>
		private const string ADH_ID="ADH_ID";

		///<summary>Nom de la colonne correspondant au champs MC_R_TAUX_MODULE</summary>
		private const string MC_R_TAUX_MODULE="MC_R_TAUX_MODULE";

		///<summary>Nom de la colonne correspondant au champs MC_DATE_DEBUT</summary>
		private const string MC_DATE_DEBUT="MC_DATE_DEBUT";

		///<summary>Nom de la colonne correspondant au champs MC_DATE_FIN</summary>
		private const string MC_DATE_FIN="MC_DATE_FIN";


		/// <summary>
		/// Second instance of this same table class, used only through GetTableInterne, so the
		/// lookups made before a delete run on that instance rather than on this one.
		/// </summary>
		private BRIDATOTableModulation_chomage tableInterne;

		//Constructeurs
		//-------------
		public BRIDATOTableModulation_chomage(BRIDATO.SQL.BRIDATOBddCnx bddcnx) : base(bddcnx,false)
		{
		}

		internal BRIDATOTableModulation_chomage(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
		{
		}

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrModulation_chomage);
		}

		/// <summary>
		/// Hides the base list with a copy ordered by idId ascending, e.g. rows loaded as ids 7, 3,
		/// 5 come back as 3, 5, 7. Each read sorts again and builds a new array, so a caller
		/// holding an earlier result keeps its own array.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrModulation_chomage[] enregistrements
		{
			get
			{
				return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
			}
		}

		/// <summary>
		/// Hides the base overload only to mark it obsolete; it forwards every argument unchanged.
		/// </summary>
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrModulation_chomage[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}

		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}

		/// <summary>
		/// Loads every row through the base and returns them sorted by idId through the hiding
		/// property.
		/// </summary>
		public BRIDATOEnrModulation_chomage[] RecupererTous()
		{
			base.recupAll();
			return enregistrements;
		}

		/// <summary>
		/// With no arguments the params array is empty, so this returns an empty array without
		/// querying rather than every row; RecupererTous covers that case.
		/// </summary>
		public BRIDATOEnrModulation_chomage[] RecupererParFiltre(params BRIDATOEnrModulation_chomage[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}

		/// <summary>
		/// A null or empty filter short-circuits to an empty array. Otherwise the filter records go
		/// to the base select with psOrderBy and psLimit. The hiding property then re-sorts the
		/// result by idId, so the returned order follows idId whatever psOrderBy says.
		/// </summary>
		public BRIDATOEnrModulation_chomage[] RecupererParFiltre(IEnumerable<BRIDATOEnrModulation_chomage> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			if (enrsFiltre == null || !enrsFiltre.Any())
				return new BRIDATOEnrModulation_chomage[0];

			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			return enregistrements ?? new BRIDATOEnrModulation_chomage[0];
		}

		/// <summary>
		/// The condition reaches the base as is, with no ordering and no limit. The caller must
		/// supply a valid SQL fragment, and nothing checks it for empty here.
		/// </summary>
		public BRIDATOEnrModulation_chomage[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition, "", "");
			return enregistrements;
		}

		/// <summary>
		/// Builds an IN list from the keys: {4, 9, 12} gives ",4,9,12", Substring(1) drops the
		/// leading comma, and the condition becomes "(TABLE.MC_ID IN (4,9,12))" with TABLE taken
		/// from getNomTable. The empty check matters because Substring(1) on "" throws
		/// ArgumentOutOfRangeException. Duplicate keys stay in the list.
		/// </summary>
		public BRIDATOEnrModulation_chomage[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrModulation_chomage[0];

			string strIn = "";
			foreach (int val in cles)
				strIn += "," + val.ToString();

			return RecupererParCondition("(" + getNomTable() + ".MC_ID" + " IN (" + strIn.Substring(1) + "))");
		}

		/// <summary>
		/// Same IN-list construction on ADH_ID, so one call returns the rows of several parent keys
		/// at once.
		/// </summary>
		public BRIDATOEnrModulation_chomage[] RecupererParAdhesions(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrModulation_chomage[0];

			string strIn = "";
			foreach (int val in cles)
				strIn += "," + val.ToString();

			return RecupererParCondition("(" + getNomTable() + ".ADH_ID" + " IN (" + strIn.Substring(1) + "))");
		}

		/// <summary>
		/// Wraps one key in an array and goes through the list path.
		/// </summary>
		public BRIDATOEnrModulation_chomage[] RecupererParAdhesion(int cle)
		{
			return RecupererParAdhesions(new int[] { cle });
		}

		/// <summary>
		/// Builds one filter record per key with only idAdh set, finds the matching rows and
		/// deletes them through DeleteEnregistrements. Null keys, empty keys or no match return
		/// true without deleting, so true also means nothing was there.
		/// </summary>
		public bool DeleteEnregistrementsParAdhesions(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return true;

			List<BRIDATOEnrModulation_chomage> enrs = new List<BRIDATOEnrModulation_chomage>(cles.Count());
			foreach (int id in cles)
			{
				BRIDATOEnrModulation_chomage enr = new BRIDATOEnrModulation_chomage();
				enr.idAdh = id;
				enrs.Add(enr);
			}
			// The lookup runs through GetTableInterne, on the separate instance; the records it
			// returns are then deleted through this instance.
			BRIDATOEnrModulation_chomage[] enrsAEffacer = GetTableInterne().RecupererParFiltre(enrs.ToArray());
			if (enrsAEffacer.Length == 0)
				return true;

			return DeleteEnregistrements(enrsAEffacer);
		}

		public bool DeleteEnregistrementsParAdhesion(int cle)
		{
			return DeleteEnregistrementsParAdhesions(new int[] { cle });
		}

		/// <summary>
		/// Besides being created on first use, the instance is rebuilt whenever its cnx no longer
		/// matches this table's cnx, so lookups follow a connection change. It is built through the
		/// public constructor, so it always has barchive false.
		/// </summary>
		private BRIDATOTableModulation_chomage GetTableInterne()
		{
			// la table est créée la première fois qu'on en a besoin
			if (tableInterne == null || tableInterne.cnx != cnx)
				tableInterne = new BRIDATOTableModulation_chomage(cnx);
			return tableInterne;
		}

		/// <summary>
		/// A null record counts as success. Otherwise the record is wrapped in a one-element array,
		/// so single and batch deletes go through the same override.
		/// </summary>
		public override bool DeleteEnregistrement(BRIDATOEnrModulation_chomage enregistrement)
		{
			if (enregistrement == null)
				return true;

			return DeleteEnregistrements(new BRIDATOEnrModulation_chomage[] { enregistrement });
		}

		/// <summary>
		/// Détruit les données à partir d'une clé primaire connue
		/// </summary>
		/// <param name="clePrimaire">Clé primaire</param>
		/// <returns></returns>
		public override bool DeleteEnregistrement(Object clePrimaire)
		{
			// A key that finds no row returns true, the same result as a successful delete.
			BRIDATOEnrModulation_chomage enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enr == null)
				return true;
			return DeleteEnregistrement(enr);
		}

		/// <summary>
		/// Effacement d'un enregistrement dans la table à partir de sa clé primaire.
		/// </summary>
		/// <param name="enrs">Enregistrements à effacer</param>
		/// <returns>Résultat de l'effacement</returns>
		public override bool DeleteEnregistrements(BRIDATOEnrModulation_chomage[] enrs)
		{
			// Guards the base call: null or empty input returns true without reaching the base.
			if (enrs == null || !enrs.Any())
				return true;

			return base.DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Loads the rows matching the condition first and then deletes them as records, so the
		/// deletion goes through the record-based override.
		/// </summary>
		public override bool DeleteEnregistrements(string condition)
		{
			BRIDATOEnrModulation_chomage[] enrs = RecupererParCondition(condition);
			if (!enrs.Any())
				return true;
			return DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Each filter record becomes its own parenthesized condition from
		/// cnx.construitConditionFiltre and is joined to the previous ones with OR through
		/// outilSQL.ajouteCondition. With filters A and B, the count covers rows matching A or B. A
		/// null or empty filter leaves the condition "" for SQLCompte.
		/// </summary>
		public int Compter(IEnumerable<BRIDATOEnrModulation_chomage> enrsFiltre = null)
		{
            string condition = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrModulation_chomage enr in enrsFiltre)
                    condition = this.outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
            }
            return SQLCompte(condition);
		}

		/// <summary>
		/// Math.Truncate runs first because Convert.ToInt32 on a floating value rounds, so a
		/// maximum of 17.9 gives 17 rather than 18. A maximum beyond the int range makes
		/// Convert.ToInt32 throw OverflowException.
		/// </summary>
		public int MaxClePrimaire()
		{
			return Convert.ToInt32(Math.Truncate(SQLMaximum(MC_ID, "")));
		}
	} 

	///  Classe d'enregistrement de la table MODULATION_CHOMAGE 
	///<para>- MC_ID (INTEGER) [INT]</para> 
	///<para>- ADH_ID (INTEGER) [INT]</para> 
	///<para>- MC_R_TAUX_MODULE (FLOAT) [DOUBLE]</para> 
	///<para>- MC_DATE_DEBUT (DATE) [STRING]</para> 
	///<para>- MC_DATE_FIN (DATE) [STRING]</para> 
	/// </remarks>
	[BRIDATOAttributTableBdd("MODULATION_CHOMAGE")]
	public class BRIDATOEnrModulation_chomage : BRIDATOEnr
	{
		//Liste des champs de la table
		[BRIDATOAttributRubriqueBdd("MC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 180, 0)]
		private int private_idId;
		/// <summary>
		/// ADH_ID is the parent key that RecupererParAdhesions and
		/// DeleteEnregistrementsParAdhesions filter on.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ADH_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 180, 0)]
		private int private_idAdh;
		[BRIDATOAttributRubriqueBdd("MC_R_TAUX_MODULE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 180, 0)]
		private double private_rTauxModule;
		/// <summary>
		/// Both dates are stored as strings with length 8 on the attribute; their setters check the
		/// ISO format instead of truncating.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("MC_DATE_DEBUT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 180, 8)]
		private string private_dDateDebut = "";
		[BRIDATOAttributRubriqueBdd("MC_DATE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 180, 8)]
		private string private_dDateFin = "";


		public BRIDATOEnrModulation_chomage()
		{
		}

		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableModulation_chomage);
		}

		/// <summary>
		/// Returns only idId as text.
		/// </summary>
		public override string ToString()
		{
			return idId.ToString();
		}


		//----------------------------------
		// Accesseurs des champs de la table
		//----------------------------------

		public int idId
		{
			get {return private_idId; }
			set
			{
				if (value!=private_idId)
				{
					private_idId=value;
					AjouteHistoriqueModification("private_idId");
				}
			}
		}


		public int idAdh
		{
			get {return private_idAdh; }
			set
			{
				if (value!=private_idAdh)
				{
					private_idAdh=value;
					AjouteHistoriqueModification("private_idAdh");
				}
			}
		}


		public double rTauxModule
		{
			get {return private_rTauxModule; }
			set
			{
				if (value!=private_rTauxModule)
				{
					private_rTauxModule=value;
					AjouteHistoriqueModification("private_rTauxModule");
				}
			}
		}


		public string dDateDebut
		{
			get {return private_dDateDebut; }
			set
			{
				// Uses the same normalization and ISO check as the other date setters: null
				// becomes "", and a non-empty string that fails BRIDATODate.DateValide throws
				// before anything is stored. Each date is checked on its own; nothing here
				// compares the start with the end.
				if (string.IsNullOrEmpty(value)) value="";
				if (value!=private_dDateDebut)
				{
					if (!String.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.ISO))
					 throw  new BRIDATOEnrExceptionDateInvalide("Date invalide "+" ");
					private_dDateDebut=value;
					AjouteHistoriqueModification("private_dDateDebut");
				}
			}
		}


		public string dDateFin
		{
			get {return private_dDateFin; }
			set
			{
				// The end date may stay "" while the start is set, since an empty string skips
				// validation.
				if (string.IsNullOrEmpty(value)) value="";
				if (value!=private_dDateFin)
				{
					if (!String.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.ISO))
					 throw  new BRIDATOEnrExceptionDateInvalide("Date invalide "+" ");
					private_dDateFin=value;
					AjouteHistoriqueModification("private_dDateFin");
				}
			}
		}


	}



	/// <summary> Classe de la table MOTIF_EVT_COURRIER </summary>
	/// <remarks>
	///<summary> Liste des champs de la table MOTIF_EVT_COURRIER</summary> 
	///<para>- MEC_ID (INTEGER) [INT]</para> 
	///<para>- ETAB_ID (INTEGER) [INT]</para> 
	///<para>- MEC_B_DECLENCHE_COURRIER (TINYINT/0) [BOOLEAN]</para> 
	///<para>- ET_CODE (VARCHAR/5) [STRING]</para> 
	///</remarks>
	internal class BRIDATOTableMotif_evt_courrier : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrMotif_evt_courrier>
	{
		///<summary>Nom de la colonne correspondant au champs MEC_ID</summary>
		private const string MEC_ID="MEC_ID";

		///<summary>Nom de la colonne correspondant au champs ETAB_ID</summary>
		private const string ETAB_ID="ETAB_ID";

		///<summary>Nom de la colonne correspondant au champs ET_CODE</summary>
		private const string ET_CODE="ET_CODE";

		///<summary>Nom de la colonne correspondant au champs MEC_B_DECLENCHE_COURRIER</summary>
		private const string MEC_B_DECLENCHE_COURRIER="MEC_B_DECLENCHE_COURRIER";


		/// <summary>
		/// Separate instance of this class, used through GetTableInterne for the lookups made
		/// before deletes, as in the MODULATION_CHOMAGE table.
		/// </summary>
		private BRIDATOTableMotif_evt_courrier tableInterne;

		//Constructeurs
		//-------------
		public BRIDATOTableMotif_evt_courrier(BRIDATO.SQL.BRIDATOBddCnx bddcnx) : base(bddcnx,false)
		{
		}

		internal BRIDATOTableMotif_evt_courrier(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
		{
		}

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrMotif_evt_courrier);
		}

		/// <summary>
		/// Returns a copy sorted by idId, built anew on each read.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrMotif_evt_courrier[] enregistrements
		{
			get
			{
				return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
			}
		}

		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrMotif_evt_courrier[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}

		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}

		/// <summary>
		/// Loads every row and returns them ordered by idId.
		/// </summary>
		public BRIDATOEnrMotif_evt_courrier[] RecupererTous()
		{
			base.recupAll();
			return enregistrements;
		}

		/// <summary>
		/// An empty argument list returns an empty array without running a query.
		/// </summary>
		public BRIDATOEnrMotif_evt_courrier[] RecupererParFiltre(params BRIDATOEnrMotif_evt_courrier[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}

		public BRIDATOEnrMotif_evt_courrier[] RecupererParFiltre(IEnumerable<BRIDATOEnrMotif_evt_courrier> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			if (enrsFiltre == null || !enrsFiltre.Any())
				return new BRIDATOEnrMotif_evt_courrier[0];

			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			return enregistrements ?? new BRIDATOEnrMotif_evt_courrier[0];
		}

		public BRIDATOEnrMotif_evt_courrier[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition, "", "");
			return enregistrements;
		}

		/// <summary>
		/// Same IN list on MEC_ID: keys {2, 5} give "(TABLE.MEC_ID IN (2,5))", and the empty guard
		/// keeps Substring(1) from throwing on "".
		/// </summary>
		public BRIDATOEnrMotif_evt_courrier[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrMotif_evt_courrier[0];

			string strIn = "";
			foreach (int val in cles)
				strIn += "," + val.ToString();

			return RecupererParCondition("(" + getNomTable() + ".MEC_ID" + " IN (" + strIn.Substring(1) + "))");
		}

		/// <summary>
		/// Same IN-list construction on ETAB_ID, loading every row of several parent keys in one
		/// query.
		/// </summary>
		public BRIDATOEnrMotif_evt_courrier[] RecupererParEtablissements(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrMotif_evt_courrier[0];

			string strIn = "";
			foreach (int val in cles)
				strIn += "," + val.ToString();

			return RecupererParCondition("(" + getNomTable() + ".ETAB_ID" + " IN (" + strIn.Substring(1) + "))");
		}

		public BRIDATOEnrMotif_evt_courrier[] RecupererParEtablissement(int cle)
		{
			return RecupererParEtablissements(new int[] { cle });
		}

		/// <summary>
		/// The filter records carry only idEtab; the rows found through the internal table are then
		/// deleted here. Returns true on null keys, empty keys or no match.
		/// </summary>
		public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return true;

			List<BRIDATOEnrMotif_evt_courrier> enrs = new List<BRIDATOEnrMotif_evt_courrier>(cles.Count());
			foreach (int id in cles)
			{
				BRIDATOEnrMotif_evt_courrier enr = new BRIDATOEnrMotif_evt_courrier();
				enr.idEtab = id;
				enrs.Add(enr);
			}
			BRIDATOEnrMotif_evt_courrier[] enrsAEffacer = GetTableInterne().RecupererParFiltre(enrs.ToArray());
			if (enrsAEffacer.Length == 0)
				return true;

			return DeleteEnregistrements(enrsAEffacer);
		}

		public bool DeleteEnregistrementsParEtablissement(int cle)
		{
			return DeleteEnregistrementsParEtablissements(new int[] { cle });
		}

		/// <summary>
		/// Rebuilt when the connection changes, and always built without archive mode.
		/// </summary>
		private BRIDATOTableMotif_evt_courrier GetTableInterne()
		{
			// la table est créée la première fois qu'on en a besoin
			if (tableInterne == null || tableInterne.cnx != cnx)
				tableInterne = new BRIDATOTableMotif_evt_courrier(cnx);
			return tableInterne;
		}

		public override bool DeleteEnregistrement(BRIDATOEnrMotif_evt_courrier enregistrement)
		{
			if (enregistrement == null)
				return true;

			return DeleteEnregistrements(new BRIDATOEnrMotif_evt_courrier[] { enregistrement });
		}

		/// <summary>
		/// Détruit les données à partir d'une clé primaire connue
		/// </summary>
		/// <param name="clePrimaire">Clé primaire</param>
		/// <returns></returns>
		public override bool DeleteEnregistrement(Object clePrimaire)
		{
			// A key that finds no row counts as success.
			BRIDATOEnrMotif_evt_courrier enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enr == null)
				return true;
			return DeleteEnregistrement(enr);
		}

		/// <summary>
		/// Effacement d'un enregistrement dans la table à partir de sa clé primaire.
		/// </summary>
		/// <param name="enrs">Enregistrements à effacer</param>
		/// <returns>Résultat de l'effacement</returns>
		public override bool DeleteEnregistrements(BRIDATOEnrMotif_evt_courrier[] enrs)
		{
			if (enrs == null || !enrs.Any())
				return true;

			return base.DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Reads the matching rows first and deletes them as records; no match returns true.
		/// </summary>
		public override bool DeleteEnregistrements(string condition)
		{
			BRIDATOEnrMotif_evt_courrier[] enrs = RecupererParCondition(condition);
			if (!enrs.Any())
				return true;
			return DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Combines one filter condition per record with OR. A null filter passes an empty
		/// condition to SQLCompte.
		/// </summary>
		public int Compter(IEnumerable<BRIDATOEnrMotif_evt_courrier> enrsFiltre = null)
		{
            string condition = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrMotif_evt_courrier enr in enrsFiltre)
                    condition = this.outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
            }
            return SQLCompte(condition);
		}

		/// <summary>
		/// Truncates before Convert.ToInt32, so a maximum of 17.9 yields 17, not 18.
		/// </summary>
		public int MaxClePrimaire()
		{
			return Convert.ToInt32(Math.Truncate(SQLMaximum(MEC_ID, "")));
		}
	} 

	///  Classe d'enregistrement de la table MOTIF_EVT_COURRIER 
	///<para>- MEC_ID (INTEGER) [INT]</para> 
	///<para>- ETAB_ID (INTEGER) [INT]</para> 
	///<para>- MEC_B_DECLENCHE_COURRIER (TINYINT/0) [BOOLEAN]</para> 
	///<para>- ET_CODE (VARCHAR/5) [STRING]</para> 
	/// </remarks>
	[BRIDATOAttributTableBdd("MOTIF_EVT_COURRIER")]
	public class BRIDATOEnrMotif_evt_courrier : BRIDATOEnr
	{
		//Liste des champs de la table
		[BRIDATOAttributRubriqueBdd("MEC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 190, 0)]
		private int private_idId;
		[BRIDATOAttributRubriqueBdd("ETAB_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 190, 0)]
		private int private_idEtab;
		/// <summary>
		/// The literal "false" is this column's default; the other columns here use PAS_DE_DEFAUT.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("MEC_B_DECLENCHE_COURRIER", false, "false", true, false, 190, 0)]
		private bool private_bDeclencheCourrier;
		[BRIDATOAttributRubriqueBdd("ET_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.PAS_DE_DEFAUT, true, false, 190, 5)]
		private string private_sEtCode = "";


		public BRIDATOEnrMotif_evt_courrier()
		{
		}

		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableMotif_evt_courrier);
		}

		public override string ToString()
		{
			return idId.ToString();
		}


		//----------------------------------
		// Accesseurs des champs de la table
		//----------------------------------

		public int idId
		{
			get {return private_idId; }
			set
			{
				if (value!=private_idId)
				{
					private_idId=value;
					AjouteHistoriqueModification("private_idId");
				}
			}
		}


		/// <summary>
		/// Parent key filtered by RecupererParEtablissements and
		/// DeleteEnregistrementsParEtablissements.
		/// </summary>
		public int idEtab
		{
			get {return private_idEtab; }
			set
			{
				if (value!=private_idEtab)
				{
					private_idEtab=value;
					AjouteHistoriqueModification("private_idEtab");
				}
			}
		}


		public string sEtCode
		{
			get {return private_sEtCode; }
			set
			{
				if (string.IsNullOrEmpty(value)) value="";
				if (value!=private_sEtCode)
				{
					// ET_CODE keeps at most 5 characters, e.g. "ABCDEFG" is stored as "ABCDE".
					if (!string.IsNullOrEmpty(value) && value.Length >5) value = value.Substring(0,5);
					private_sEtCode=value;
					AjouteHistoriqueModification("private_sEtCode");
				}
			}
		}


		/// <summary>
		/// Booleans are compared directly; only a changed value reaches the history call.
		/// </summary>
		public bool bDeclencheCourrier
		{
			get {return private_bDeclencheCourrier; }
			set
			{
				if (value!=private_bDeclencheCourrier)
				{
					private_bDeclencheCourrier=value;
					AjouteHistoriqueModification("private_bDeclencheCourrier");
				}
			}
		}

	}

}
