/*
 * Defines the record for the VARIABLE_CONVENTIONNELLE table and the table class that loads,
 * counts, saves and deletes those records. The record follows the same pattern as the VARIABLE
 * record. Its setters log field names only on real changes, turn null strings into empty strings
 * and cut strings to the column width. The table class wraps the base SQL calls in Recuperer
 * methods that return arrays sorted by id. It checks the five-column unique key (PC_CODE, TB_CODE,
 * VC_I_CODE, year, month) before saving. Single-record lookups used by save and delete run on a
 * second instance of the table, so the records loaded in the calling instance are not replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	[BRIDATOAttributTableBdd("VARIABLE_CONVENTIONNELLE")]
    [KbmIndexDefCompletAttribute("CLEUNIQUE", Bridato.UtilsDivers.Kbm.IndexOption.Unique, "PC_CODE", "TB_CODE", "VC_I_CODE", "VC_I_ANNEE", "VC_I_MOIS")]
	public class BRIDATOEnrVariable_conventionnelle : BRIDATOEnr
	{	
		public BRIDATOEnrVariable_conventionnelle() : base()
		{
		}
		public override System.Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableVariable_conventionnelle);
		}

		public override string ToString()
		{
			return idId.ToString();
		}


		[BRIDATOAttributRubriqueBdd("VC_ID",true,"0",true,false,1,0)]
		private int private_idId = 0;
		public int idId
		{
            get { return private_idId; }
			set
			{
				if (value != private_idId)
				{
					private_idId = value;
					AjouteHistoriqueModification("private_idId");
				}
			}
		}

		/// <summary>
		/// Cut to 20 characters, the width in the attribute; a 25-character code keeps its first
		/// 20.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PC_CODE",false,BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE,true,false,1,20)]
		private string private_sPcCode = "";
 		public string sPcCode
		{
            get { return private_sPcCode; }
			set
			{
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != private_sPcCode)
				{
				    if ((!string.IsNullOrEmpty(value)) && (value.Length > 20))
				        value = value.Substring(0, 20);
					private_sPcCode = value;
					AjouteHistoriqueModification("private_sPcCode");
				}
			}
		}

		/// <summary>
		/// Cut to 10 characters, the width declared in the attribute.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("TB_CODE",false,BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE,true,false,1,10)]
		private string private_sTbCode = "";
 		public string sTbCode
		{
            get { return private_sTbCode; }
			set
			{
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != private_sTbCode)
				{
				    if ((!string.IsNullOrEmpty(value)) && (value.Length > 10))
				        value = value.Substring(0, 10);
					private_sTbCode = value;
					AjouteHistoriqueModification("private_sTbCode");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VC_I_CODE",false,BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE,true,false,1,0)]
		private int private_iCode = 0;
		public int iCode
		{
            get { return private_iCode; }
			set
			{
				if (value != private_iCode)
				{
					private_iCode = value;
					AjouteHistoriqueModification("private_iCode");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VC_I_ANNEE",false,"0",true,false,1,0)]
		private int private_iAnnee = 0;
		public int iAnnee
		{
            get { return private_iAnnee; }
			set
			{
				if (value != private_iAnnee)
				{
					private_iAnnee = value;
					AjouteHistoriqueModification("private_iAnnee");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VC_I_MOIS",false,"0",true,false,1,0)]
		private int private_iMois = 0;
		public int iMois
		{
            get { return private_iMois; }
			set
			{
				if (value != private_iMois)
				{
					private_iMois = value;
					AjouteHistoriqueModification("private_iMois");
				}
			}
		}

		/// <summary>
		/// Unlike the VARIABLE record, these amount columns default to NULL in the attribute, which
		/// matches the null start value of the field.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("VC_R_BASE_SAL",false,BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL,true,true,1,0)]
		private double? private_rBaseSal = null;
		public double? rBaseSal
		{
            get { return private_rBaseSal; }
			set
			{
				if (value !=private_rBaseSal)
				{
					private_rBaseSal = value;
					AjouteHistoriqueModification("private_rBaseSal");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VC_R_TX_SAL",false,BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL,true,true,1,0)]
		private double? private_rTxSal = null;
		public double? rTxSal
		{
            get { return private_rTxSal; }
			set
			{
				if (value !=private_rTxSal)
				{
					private_rTxSal = value;
					AjouteHistoriqueModification("private_rTxSal");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VC_R_MT_SAL",false,BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL,true,true,1,0)]
		private double? private_rMtSal = null;
		public double? rMtSal
		{
            get { return private_rMtSal; }
			set
			{
				if (value !=private_rMtSal)
				{
					private_rMtSal = value;
					AjouteHistoriqueModification("private_rMtSal");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VC_R_BASE_PAT",false,BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL,true,true,1,0)]
		private double? private_rBasePat = null;
		public double? rBasePat
		{
            get { return private_rBasePat; }
			set
			{
				if (value !=private_rBasePat)
				{
					private_rBasePat = value;
					AjouteHistoriqueModification("private_rBasePat");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VC_R_TX_PAT",false,BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL,true,true,1,0)]
		private double? private_rTxPat = null;
		public double? rTxPat
		{
            get { return private_rTxPat; }
			set
			{
				if (value !=private_rTxPat)
				{
					private_rTxPat = value;
					AjouteHistoriqueModification("private_rTxPat");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VC_R_MT_PAT",false,BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL,true,true,1,0)]
		private double? private_rMtPat = null;
		public double? rMtPat
		{
            get { return private_rMtPat; }
			set
			{
				if (value !=private_rMtPat)
				{
					private_rMtPat = value;
					AjouteHistoriqueModification("private_rMtPat");
				}
			}
		}

		[BRIDATOAttributRubriqueBdd("VC_B_CRDS",false,"false",true,false,1,0)]
		private bool private_bCrds = false;
		public bool bCrds
		{
            get { return private_bCrds; }
			set
			{
				if (value !=private_bCrds)
				{
					private_bCrds = value;
					AjouteHistoriqueModification("private_bCrds");
				}
			}
		}
	}
	/// <summary>
	/// Internal table class for the conventional variable records, so it can only be reached from
	/// inside the assembly.
	/// </summary>
	internal class BRIDATOTableVariable_conventionnelle : BRIDATOTable<BRIDATOEnrVariable_conventionnelle>
	{
        /// <summary>
        /// Column names used to build raw SQL text in SauvegardeEnregistrements and MaxClePrimaire;
        /// they must match the names in the record's attributes.
        /// </summary>
        private const string VC_ID = "VC_ID";
        private const string PC_CODE = "PC_CODE";
        private const string TB_CODE = "TB_CODE";
        private const string VC_I_CODE = "VC_I_CODE";
        private const string VC_I_ANNEE = "VC_I_ANNEE";
        private const string VC_I_MOIS = "VC_I_MOIS";
        private const string VC_R_BASE_SAL = "VC_R_BASE_SAL";
        private const string VC_R_TX_SAL = "VC_R_TX_SAL";
        private const string VC_R_MT_SAL = "VC_R_MT_SAL";
        private const string VC_R_BASE_PAT = "VC_R_BASE_PAT";
        private const string VC_R_TX_PAT = "VC_R_TX_PAT";
        private const string VC_R_MT_PAT = "VC_R_MT_PAT";
        private const string VC_B_CRDS = "VC_B_CRDS";
		#region Gets/Sets
        /// <summary>
        /// Each read sorts the base records by idId and builds a new array, so callers get a fresh
        /// copy in id order. The Recuperer methods return their loaded rows through this property.
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrVariable_conventionnelle[] enregistrements
		{
			get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
		}
		#endregion

        /// <summary>
        /// Kept for old callers. Unlike RecupererParFiltre, it passes an empty filter on to the
        /// base select, and it returns the base int result instead of records.
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrVariable_conventionnelle[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
		{
			base.recupAll();
		}

        /// <summary>
        /// Loads every row into this instance, then returns them sorted by idId.
        /// </summary>
        public BRIDATOEnrVariable_conventionnelle[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        public BRIDATOEnrVariable_conventionnelle[] RecupererParFiltre(params BRIDATOEnrVariable_conventionnelle[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        public BRIDATOEnrVariable_conventionnelle[] RecupererParFiltre(IEnumerable<BRIDATOEnrVariable_conventionnelle> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array without querying, so an absent filter
            // never means "all rows".
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrVariable_conventionnelle[0];
            }
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // Guards against a null property result, so callers always get an array.
            return enregistrements != null ? enregistrements : new BRIDATOEnrVariable_conventionnelle[0];
        }
        
        /// <summary>
        /// The condition is raw SQL text passed straight to the base select; the rows it loads
        /// become this instance's records.
        /// </summary>
        public BRIDATOEnrVariable_conventionnelle[] RecupererParCondition(string condition)
        {
            base.SQLSelectEnregistrements(condition);
            return enregistrements;
        }

	    public BRIDATOEnrVariable_conventionnelle[] RecupererParListeCles(IEnumerable<int> cles)
	    {
            if (cles == null || !cles.Any())
		        return new BRIDATOEnrVariable_conventionnelle[0];

	        // Builds the id list with a leading comma that Substring(1) removes. For example, keys
	        // 3 and 7 give ",3,7", then "3,7", then the condition "(TABLE.VC_ID IN (3,7))" with
	        // the real table name.
	        var listeString = string.Empty;
	        foreach (var cle in cles)
	        {
	            listeString += "," + cle;
	        }

	        return RecupererParCondition("(" + getNomTable() + ".VC_ID IN (" + listeString.Substring(1) + "))");
	    }
        public BRIDATOEnrVariable_conventionnelle RecupererParCleUnique(string _sPcCode, string _sTbCode, int _iCode, int _iAnnee, int _iMois)
        {
            // The filter starts with placeholder values that are then overwritten. Each of the
            // five key setters therefore sees a change and logs it, even when the wanted value
            // equals the default "" or 0. The 21-character placeholder is cut to 20 and 10
            // characters, but it still differs from "".
            var enrFiltre = new BRIDATOEnrVariable_conventionnelle() { sPcCode = "VALEUR_TMP_FICHIER_TT", sTbCode = "VALEUR_TMP_FICHIER_TT", iCode = int.MinValue, iAnnee = int.MinValue, iMois = int.MinValue };
            enrFiltre.sPcCode = _sPcCode;
            enrFiltre.sTbCode = _sTbCode;
            enrFiltre.iCode = _iCode;
            enrFiltre.iAnnee = _iAnnee;
            enrFiltre.iMois = _iMois;
            // Returns the first match, or null when no row has this key.
            return RecupererParFiltre(enrFiltre).FirstOrDefault();
        }

        public BRIDATOEnrVariable_conventionnelle[] RecupererParListeCleUnique(IEnumerable<(string _sPcCode, string _sTbCode, int _iCode, int _iAnnee, int _iMois)> liste)
        {
            // liste is enumerated twice, once by Count for the list capacity and once by the loop.
            // A null liste makes Count throw ArgumentNullException. An empty liste ends with
            // RecupererParFiltre returning an empty array.
            var enrsFiltre = new List<BRIDATOEnrVariable_conventionnelle>(liste.Count());
            foreach (var tuple in liste)
            {
                var enrFiltre = new BRIDATOEnrVariable_conventionnelle() { sPcCode = "VALEUR_TMP_FICHIER_TT", sTbCode = "VALEUR_TMP_FICHIER_TT", iCode = int.MinValue, iAnnee = int.MinValue, iMois = int.MinValue };
                enrFiltre.sPcCode = tuple._sPcCode;
                enrFiltre.sTbCode = tuple._sTbCode;
                enrFiltre.iCode = tuple._iCode;
                enrFiltre.iAnnee = tuple._iAnnee;
                enrFiltre.iMois = tuple._iMois;
                enrsFiltre.Add(enrFiltre);
            }
            // Each tuple becomes one filter record, built the same way as in
            // RecupererParCleUnique, and all of them go to the base select together.
            return RecupererParFiltre(enrsFiltre.ToArray());
        }

        /// <summary>
        /// Second table instance, created on first use and rebuilt whenever cnx has changed.
        /// Lookups through it fill that instance, so the records loaded in this instance are left
        /// as they were.
        /// </summary>
        private BRIDATOTableVariable_conventionnelle tableInterne;
        private BRIDATOTableVariable_conventionnelle GetTableInterne()
        {
            if (tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableVariable_conventionnelle(cnx);
            return tableInterne;
        }
        
        
        public override bool DeleteEnregistrement(BRIDATOEnrVariable_conventionnelle enregistrement)
        {
            // A null record counts as nothing to delete and reports success.
            if (enregistrement == null)
                return true;
            return DeleteEnregistrements(new []{ enregistrement });        
        }
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Looks the key up on the internal instance. An unknown key returns true, as if the
            // row had been deleted.
            BRIDATOEnrVariable_conventionnelle enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            
            if (enregistrement == null)
                return true;
            
            return DeleteEnregistrement(enregistrement);
        }
        public override bool DeleteEnregistrements(BRIDATOEnrVariable_conventionnelle[] enrs)
        {
            // An empty or null array needs no SQL and reports success.
            if (enrs == null || !enrs.Any())
                return true;
            return base.DeleteEnregistrements(enrs);
        }
        public override bool DeleteEnregistrements(string condition)
        {
            // Loads the matching rows first, so deletion goes through the record overload. No
            // match returns true. This load replaces the records held by this instance.
            BRIDATOEnrVariable_conventionnelle[] enrs = RecupererParCondition(condition);
            
            if (!enrs.Any())
                return true;
                
            return DeleteEnregistrements(enrs);
        }


        /// <summary>
        /// Each filter record becomes a parenthesised condition joined with OR by
        /// outilSQL.ajouteCondition. With a null filter, the empty condition goes to SQLCompte.
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrVariable_conventionnelle> enrsFiltre = null)
        {
            var filtre = "";

            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrVariable_conventionnelle enrFilter in enrsFiltre)
                {
                    filtre = outilSQL.ajouteCondition(filtre, "(" + cnx.construitConditionFiltre(shema, enrFilter) + ")", "OR");
                }
            }

            return SQLCompte(filtre);
        }

        public int MaxClePrimaire()
        {
            // SQLMaximum's result is truncated toward zero before the int cast; for example, 41.0
            // gives 41.
            return (int)Math.Truncate(SQLMaximum(VC_ID));
        }

		public override BRIDATOEnrVariable_conventionnelle[] SauvegardeEnregistrements(BRIDATOEnrVariable_conventionnelle[] enregistrements)
        {
			// Null entries are removed first. If none remain, an empty array is returned without
			// querying.
			enregistrements = enregistrements.Where(o => o != null).ToArray();
            if (!enregistrements.Any())
                return new BRIDATOEnrVariable_conventionnelle[0];

            // Groups the batch by a key string. For example, PC "A", TB "B", code 5, year 10 and
            // month 3 give "A;B;5;10;3". Two records with the same key in one batch throw before
            // any SQL runs.
            var doublon = enregistrements.GroupBy(o => $"{o.sPcCode};{o.sTbCode};{o.iCode};{o.iAnnee};{o.iMois}").FirstOrDefault(g => g.Count() > 1);
            if (doublon != null)
                throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Variable Conventionnelle\" identiques ({0} / {1} / {2} / {3} / {4})", doublon.First().sPcCode, doublon.First().sTbCode, doublon.First().iCode, doublon.First().iAnnee, doublon.First().iMois);

            // Adds one OR'd clause per record that matches its five key columns but a different
            // VC_ID, so a record clashes only with other rows. A record still at idId 0 clashes
            // with any stored row that has that key.
            var condition = "";
            foreach (BRIDATOEnrVariable_conventionnelle enr in enregistrements)
                condition = outilSQL.ajouteCondition(condition, $"(({getNomTable()}.{PC_CODE} = {outilSQL.Quote(enr.sPcCode)}) AND ({getNomTable()}.{TB_CODE} = {outilSQL.Quote(enr.sTbCode)}) AND ({getNomTable()}.{VC_I_CODE} = {enr.iCode}) AND ({getNomTable()}.{VC_I_ANNEE} = {enr.iAnnee}) AND ({getNomTable()}.{VC_I_MOIS} = {enr.iMois}) AND ({getNomTable()}.{VC_ID}<>{enr.idId}))", "OR");
            var enrs = RecupererParCondition(condition);
            if (enrs.Any())
            {
                // Lists every clashing stored row in the message, not just the first.
                var doublons = "";
                foreach (BRIDATOEnrVariable_conventionnelle enr in enrs)
                    doublons += $"({enr.sPcCode} / {enr.sTbCode} / {enr.iCode} / {enr.iAnnee} / {enr.iMois}) ";
                throw new ViolationCleUniqueException($"\"Variable Conventionnelle\" déjà existants : {doublons}");
            }

			// The base save runs only after both the batch check and the database check have
			// passed.
			return base.SauvegardeEnregistrements(enregistrements);
        }

        public override BRIDATOEnrVariable_conventionnelle SauvegardeEnregistrement(BRIDATOEnrVariable_conventionnelle enregistrement)
        {
            // Checks the key on the internal instance, so this instance's records stay as loaded.
            // A match with the same idId is the record itself being updated, and it is allowed.
            var enr = GetTableInterne().RecupererParCleUnique(enregistrement.sPcCode, enregistrement.sTbCode, enregistrement.iCode, enregistrement.iAnnee, enregistrement.iMois);
            if (enr != null && enr.idId != enregistrement.idId)
                throw new ViolationCleUniqueException("\"Variable Conventionnelle\" déjà existant ({0} / {1} / {2} / {3} / {4})", enregistrement.sPcCode, enregistrement.sTbCode, enregistrement.iCode, enregistrement.iAnnee, enregistrement.iMois);
            
            return base.SauvegardeEnregistrement(enregistrement);
        }


		#region Constructeurs

		/// <summary>
		/// A call with only a connection binds to this public constructor, because C# prefers the
		/// overload that needs no default argument.
		/// </summary>
		public BRIDATOTableVariable_conventionnelle(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
        internal BRIDATOTableVariable_conventionnelle(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

		#endregion
		

		
		/// <summary>
		/// Tells the base table which record type to create for loaded rows.
		/// </summary>
		protected override System.Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrVariable_conventionnelle);
		}
	}
}
