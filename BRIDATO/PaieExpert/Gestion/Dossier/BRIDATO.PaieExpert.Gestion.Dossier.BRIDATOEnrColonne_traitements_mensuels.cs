/*
 * Maps the COLONNE_TRAITEMENTS_MENSUELS table, keyed by CTM_ID, whose rows carry an ETAB_ID, a
 * REF_ID, an order, an int salary-element value, a boolean and a PC_CODE. The table class offers
 * reads by CTM_ID, ETAB_ID or REF_ID, counts, the highest key and deletes; each read selects on
 * the instance and returns its records sorted by idId. Deletes by ETAB_ID or REF_ID find their
 * rows through a second, lazily built instance and hand them to the one array delete that calls
 * the base. The record class logs changes per field, cuts PC_CODE to 20 characters and accepts
 * only three EltSalBase values.
 */
using System;
using BRIDATO.SQL;
using System.Linq;
using System.Collections.Generic;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    

	
	internal class BRIDATOTableColonne_traitements_mensuels : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrColonne_traitements_mensuels>
	{
		
		
		private const string CTM_ID = "CTM_ID";		
		
		
		private const string ETAB_ID = "ETAB_ID";		
		
		
		private const string CTM_I_ORDRE = "CTM_I_ORDRE";		
		
		
		private const string CTM_I_ELT_SAL_BASE = "CTM_I_ELT_SAL_BASE";		
		
		
		private const string CTM_B_COMMENTAIRE_BUL = "CTM_B_COMMENTAIRE_BUL";		
		
		
		private const string REF_ID = "REF_ID";		
		
		
		private const string PC_CODE = "PC_CODE";		
		
		
		/// <summary>
		/// Second instance used only for the lookups done inside deletes, so those selects run on
		/// it and not on this one; GetTableInterne builds and rebuilds it.
		/// </summary>
		private BRIDATOTableColonne_traitements_mensuels tableInterne;		
		
	    /// <summary>
	    /// A one-argument call binds here rather than to the internal constructor, since C# prefers
	    /// the overload needing no default value, so it always passes an archive flag of false.
	    /// </summary>
	    public BRIDATOTableColonne_traitements_mensuels(BRIDATO.SQL.BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
        internal BRIDATOTableColonne_traitements_mensuels(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
	
		
	    protected override System.Type getTypeEnregistrement() { return typeof(BRIDATOEnrColonne_traitements_mensuels); }
        
		
		/// <summary>
		/// Hides the base list and returns a new array ordered by idId, which gives every Recuperer
		/// method its key-ordered result.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public BRIDATOEnrColonne_traitements_mensuels[] enregistrements { get => base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
		
		
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrColonne_traitements_mensuels[] enrsFiltre, string psOrderBy = "", string psLimit = "") => base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);

		
		[Obsolete("Utiliser la méthode RecupererTous")]
		public void recupAll() => base.recupAll();
		
        /// <summary>
        /// Loads all rows, then returns them through the sorted view.
        /// </summary>
        public BRIDATOEnrColonne_traitements_mensuels[] RecupererTous()
        {
            recupAll();
            return enregistrements;
        }
		/// <summary>
		/// Calling this with no arguments gives an empty array, not all rows, because the overload
		/// below stops on an empty filter.
		/// </summary>
		public BRIDATOEnrColonne_traitements_mensuels[] RecupererParFiltre(params BRIDATOEnrColonne_traitements_mensuels[] enrsFiltre)
			=> RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);

		
		/// <summary>
		/// Null or empty filters return an empty array before any SQL. Otherwise the filter
		/// records, order and limit go to the base select and the rows are read back from this
		/// instance.
		/// </summary>
		public BRIDATOEnrColonne_traitements_mensuels[] RecupererParFiltre(IEnumerable<BRIDATOEnrColonne_traitements_mensuels> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			if (enrsFiltre == null || !enrsFiltre.Any()) { return new BRIDATOEnrColonne_traitements_mensuels[0]; }

            SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrColonne_traitements_mensuels[0];
		}
        /// <summary>
        /// The condition text reaches the base select exactly as given; an empty string is not
        /// checked here.
        /// </summary>
        public BRIDATOEnrColonne_traitements_mensuels[] RecupererParCondition(string condition)
        {
            SQLSelectEnregistrements(condition);
            return enregistrements;
        }
        
        /// <summary>
        /// Builds an IN list: keys {4, 9} give cds ",4,9", Substring(1) strips the first comma, and
        /// the condition is "(&lt;table&gt;.CTM_ID IN (4,9))". The early return matters because
        /// Substring(1) throws on an empty string.
        /// </summary>
        public BRIDATOEnrColonne_traitements_mensuels[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) { return new BRIDATOEnrColonne_traitements_mensuels[0]; }

            string cds = "";
            foreach (int cleP in cles) { cds += "," + cleP; }
            return RecupererParCondition("(" + getNomTable() + ".CTM_ID IN (" + cds.Substring(1) + "))");
        }
        
        
        /// <summary>
        /// Same IN list on ETAB_ID; RecupererParEtablissement(5) wraps 5 in a one-element array,
        /// giving "(&lt;table&gt;.ETAB_ID IN (5))".
        /// </summary>
        public BRIDATOEnrColonne_traitements_mensuels[] RecupererParEtablissements(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) { return new BRIDATOEnrColonne_traitements_mensuels[0]; }

            string cds = "";
            foreach (int cleP in cles) { cds += "," + cleP; }
            return RecupererParCondition("(" + getNomTable() + ".ETAB_ID IN (" + cds.Substring(1) + "))");
        }
        public BRIDATOEnrColonne_traitements_mensuels[] RecupererParEtablissement(int cle) => RecupererParEtablissements(new int[] { cle });
        
        
        /// <summary>
        /// Same IN list on REF_ID, with the single-key form below.
        /// </summary>
        public BRIDATOEnrColonne_traitements_mensuels[] RecupererParReferences(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) { return new BRIDATOEnrColonne_traitements_mensuels[0]; }

            string cds = "";
            foreach (int cleP in cles) { cds += "," + cleP; }
            return RecupererParCondition("(" + getNomTable() + ".REF_ID IN (" + cds.Substring(1) + "))");
        }
        public BRIDATOEnrColonne_traitements_mensuels[] RecupererParReference(int cle) => RecupererParReferences(new int[] { cle });
        
		
		
		/// <summary>
		/// Returns true when nothing needs deleting, whether the keys are null or empty or no row
		/// carries any of them.
		/// </summary>
		public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) { return true; }

            List<BRIDATOEnrColonne_traitements_mensuels> ls = new List<BRIDATOEnrColonne_traitements_mensuels>(cles.Count());
            foreach (int cleP in cles)
            {
                // Setters log a change only when the value differs from the current one, so idEtab
                // is first set to Int32.MinValue; the real key, even 0, then counts as a change.
                BRIDATOEnrColonne_traitements_mensuels enrFiltre = new BRIDATOEnrColonne_traitements_mensuels { idEtab = Int32.MinValue };
                enrFiltre.idEtab = cleP;

                ls.Add(enrFiltre);
            }
			
            // One filter record per key; the select runs on the internal instance, and the matches
            // go to the array delete only when there is at least one.
            BRIDATOEnrColonne_traitements_mensuels[] enrs = GetTableInterne().RecupererParFiltre(ls.ToArray());
            return enrs.Length == 0 ? true : DeleteEnregistrements(enrs);
        }
		public bool DeleteEnregistrementsParEtablissement(int cle) => DeleteEnregistrementsParEtablissements(new int[] { cle });
		
		
		
		/// <summary>
		/// Mirrors the ETAB_ID delete on REF_ID, with the same true result for an empty key list or
		/// no matching row.
		/// </summary>
		public bool DeleteEnregistrementsParReferences(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) { return true; }

            List<BRIDATOEnrColonne_traitements_mensuels> ls = new List<BRIDATOEnrColonne_traitements_mensuels>(cles.Count());
            foreach (int cleP in cles)
            {
                // Same Int32.MinValue step as for idEtab, so a REF_ID of 0, the field's default,
                // still counts as a change.
                BRIDATOEnrColonne_traitements_mensuels enrFiltre = new BRIDATOEnrColonne_traitements_mensuels { idRef = Int32.MinValue };
                enrFiltre.idRef = cleP;

                ls.Add(enrFiltre);
            }
			
            BRIDATOEnrColonne_traitements_mensuels[] enrs = GetTableInterne().RecupererParFiltre(ls.ToArray());
            return enrs.Length == 0 ? true : DeleteEnregistrements(enrs);
        }
		public bool DeleteEnregistrementsParReference(int cle) => DeleteEnregistrementsParReferences(new int[] { cle });
		
		
		/// <summary>
		/// Kept while it shares this instance's connection object; replaced on first use or once
		/// cnx points to another connection.
		/// </summary>
		private BRIDATOTableColonne_traitements_mensuels GetTableInterne()
		{
			if (tableInterne == null || tableInterne.cnx != cnx) { tableInterne = new BRIDATOTableColonne_traitements_mensuels(cnx); }
			return tableInterne;
		}
		
		
		public override bool DeleteEnregistrement(BRIDATOEnrColonne_traitements_mensuels enregistrement)
		{
			if (enregistrement == null) { return true; }
            return DeleteEnregistrements(new BRIDATOEnrColonne_traitements_mensuels[] { enregistrement });
		}

		
		/// <summary>
		/// The lookup runs on the internal instance; a key with no row returns true as if deleted.
		/// </summary>
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			BRIDATOEnrColonne_traitements_mensuels e = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (e == null) { return true; }

			return DeleteEnregistrement(e);
		}

		
		/// <summary>
		/// All delete paths here end in this method, which returns true for a null or empty array
		/// and calls the base otherwise.
		/// </summary>
		public override bool DeleteEnregistrements(BRIDATOEnrColonne_traitements_mensuels[] enrs)
		{
			if (enrs == null || !enrs.Any()) { return true; }
			return base.DeleteEnregistrements(enrs);
		}
		
		
		/// <summary>
		/// Selects the matching rows on this instance through RecupererParCondition, then deletes
		/// them as an array; no match returns true.
		/// </summary>
		public override bool DeleteEnregistrements(string condition)
		{
			BRIDATOEnrColonne_traitements_mensuels[] enrs = RecupererParCondition(condition);
			if (!enrs.Any()) { return true; }
			
			return DeleteEnregistrements(enrs);
		}

		
        /// <summary>
        /// Joins one condition per filter record with OR, so the count covers rows matching any
        /// record; a null or empty filter leaves an empty condition for SQLCompte.
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrColonne_traitements_mensuels> enrsFiltre = null)
        {
            string cond = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrColonne_traitements_mensuels enr in enrsFiltre)
                { cond = outilSQL.ajouteCondition(cond, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR"); }
            }
            return SQLCompte(cond);
        }
		
		
		/// <summary>
		/// Truncates the decimal maximum of CTM_ID toward zero before converting; decimal.ToInt32
		/// throws OverflowException beyond the int range.
		/// </summary>
		public int MaxClePrimaire() => decimal.ToInt32(System.Math.Truncate(SQLMaximum(CTM_ID)));
		
	}

	
	[BRIDATO.SQL.BRIDATOAttributTableBdd("COLONNE_TRAITEMENTS_MENSUELS", false, false)]
	public class BRIDATOEnrColonne_traitements_mensuels : BRIDATO.SQL.BRIDATOEnr
	{
	
		/// <summary>
		/// These numbers are what iEltSalBase stores in CTM_I_ELT_SAL_BASE, so renumbering them
		/// changes the meaning of rows already saved.
		/// </summary>
		public enum EltSalaireDeBase
		{
			NonConcerne = 0,
			Base = 1,
			Taux = 2,
			Montant = 3,
			CommissionMontant = 4,
			CommissionBaseValeur = 5,
			FraisPro = 6,
			AvantageNature = 7
		}


		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CTM_ID", true, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NonDisponible, true, false, 24, 0)]
		private int private_idId;
	
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_ID", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NonDisponible, true, false, 24, 0)]
		private int private_idEtab;
	
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CTM_I_ORDRE", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NonDisponible, true, false, 24, 0)]
		private int private_iOrdre;
	
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CTM_I_ELT_SAL_BASE", false, "0", true, false, 24, 0)]
		private int private_iEltSalBase;
	
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CTM_B_COMMENTAIRE_BUL", false, "false", true, false, 24, 0)]
		private bool private_bCommentaireBul;
	
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("REF_ID", false, "0", true, false, 24, 0)]
		private int private_idRef;
	
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("PC_CODE", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NonDisponible, true, false, 45, 20)]
		private string private_sPcCode = "";
			
		
		public BRIDATOEnrColonne_traitements_mensuels() { }

	
		public override Type getTypeBRIDATOTable() { return typeof(BRIDATOTableColonne_traitements_mensuels); }
	
		public override string ToString() { return private_idId.ToString(); }

		/// <summary>
		/// Every setter writes its field and logs the field's name through
		/// AjouteHistoriqueModification only on a real change.
		/// </summary>
		public int idId { get => private_idId; set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } } }
		public int idEtab { get => private_idEtab; set { if (value != private_idEtab) { private_idEtab = value; AjouteHistoriqueModification("private_idEtab"); } } }
		public int iOrdre { get => private_iOrdre; set { if (value != private_iOrdre) { private_iOrdre = value; AjouteHistoriqueModification("private_iOrdre"); } } }
		public int iEltSalBase { get => private_iEltSalBase; set { if (value != private_iEltSalBase) { private_iEltSalBase = value; AjouteHistoriqueModification("private_iEltSalBase"); } } }
		public bool bCommentaireBul { get => private_bCommentaireBul; set { if (value != private_bCommentaireBul) { private_bCommentaireBul = value; AjouteHistoriqueModification("private_bCommentaireBul"); } } }
		public int idRef { get => private_idRef; set { if (value != private_idRef) { private_idRef = value; AjouteHistoriqueModification("private_idRef"); } } }
		/// <summary>
		/// Null and empty both become ""; a longer value is cut to its first 20 characters, e.g. a
		/// 25-character code keeps characters 1 to 20. The cut happens after the comparison with
		/// the current value, and the history entry is logged after the cut.
		/// </summary>
		public string sPcCode { get => private_sPcCode; set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sPcCode) 									{
					if (!string.IsNullOrEmpty(value) && value.Length > 20) { value = value.Substring(0, 20); }
					private_sPcCode = value; AjouteHistoriqueModification("private_sPcCode"); } } }

        /// <summary>
        /// The getter casts whatever int is stored, so a value outside the enum comes back
        /// unchanged as an unnamed member. The setter keeps only Base, Taux and Montant; any other
        /// value, e.g. FraisPro (6), is stored as NonConcerne (0), so reading it back gives
        /// NonConcerne.
        /// </summary>
        public EltSalaireDeBase EltSalBase
        {
            get => (EltSalaireDeBase)iEltSalBase;
            set {
                if (value != EltSalaireDeBase.Base
                    && value != EltSalaireDeBase.Taux
                    && value != EltSalaireDeBase.Montant)
                { iEltSalBase = (int)EltSalaireDeBase.NonConcerne; }
                else
                { iEltSalBase = (int)value; } }
        }
	}
}
