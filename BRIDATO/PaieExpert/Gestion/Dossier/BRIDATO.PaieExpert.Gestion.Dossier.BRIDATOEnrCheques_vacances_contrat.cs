/*
 * Maps the CHEQUES_VACANCES_CONTRAT table, whose rows link a CV_ID to a CTT_ID under the CVC_ID
 * key, and offers typed reads, counts and deletes over it. Each read runs a select on the instance
 * and then returns that instance's records sorted by idId. Deletes by CV_ID first find the
 * matching rows through a second, lazily built instance of the same table, then pass them to the
 * array delete that calls the base. Null or empty inputs stop before any SQL: reads return an
 * empty array and deletes return true.
 */
using System;
using BRIDATO.SQL;
using System.Linq;
using System.Collections.Generic;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    

	
	internal class BRIDATOTableCheques_vacances_contrat : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrCheques_vacances_contrat>
	{
		
		
		private const string CVC_ID = "CVC_ID";		
		
		
		private const string CV_ID = "CV_ID";		
		
		
		private const string CTT_ID = "CTT_ID";		
		
		
		/// <summary>
		/// Second instance used only for the lookups inside deletes, so that those selects run on
		/// it rather than on this one; built and rebuilt by GetTableInterne.
		/// </summary>
		private BRIDATOTableCheques_vacances_contrat tableInterne;		
		
	    /// <summary>
	    /// A one-argument call binds to this constructor rather than the internal one, because C#
	    /// prefers the overload that needs no default value, so it always passes an archive flag of
	    /// false.
	    /// </summary>
	    public BRIDATOTableCheques_vacances_contrat(BRIDATO.SQL.BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
        internal BRIDATOTableCheques_vacances_contrat(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
	
		
	    protected override System.Type getTypeEnregistrement() { return typeof(BRIDATOEnrCheques_vacances_contrat); }
        
		
		/// <summary>
		/// Hides the base list and returns a new array sorted by idId, so every Recuperer method
		/// hands back rows in key order.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public BRIDATOEnrCheques_vacances_contrat[] enregistrements { get => base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
		
		
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrCheques_vacances_contrat[] enrsFiltre, string psOrderBy = "", string psLimit = "") => base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);

		
		[Obsolete("Utiliser la méthode RecupererTous")]
		public void recupAll() => base.recupAll();
		
        public BRIDATOEnrCheques_vacances_contrat[] RecupererTous()
        {
            recupAll();
            return enregistrements;
        }
		public BRIDATOEnrCheques_vacances_contrat[] RecupererParFiltre(params BRIDATOEnrCheques_vacances_contrat[] enrsFiltre)
			=> RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);

		
		/// <summary>
		/// A null or empty filter returns an empty array without querying, rather than every row.
		/// The filter records go to the base select, and the result is read back from this
		/// instance's records.
		/// </summary>
		public BRIDATOEnrCheques_vacances_contrat[] RecupererParFiltre(IEnumerable<BRIDATOEnrCheques_vacances_contrat> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			if (enrsFiltre == null || !enrsFiltre.Any()) { return new BRIDATOEnrCheques_vacances_contrat[0]; }

            SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrCheques_vacances_contrat[0];
		}
        /// <summary>
        /// The condition string goes to the base select as given, with no empty check.
        /// </summary>
        public BRIDATOEnrCheques_vacances_contrat[] RecupererParCondition(string condition)
        {
            SQLSelectEnregistrements(condition);
            return enregistrements;
        }
        
        /// <summary>
        /// Builds an IN list: keys {3, 7} make cds ",3,7", Substring(1) drops the leading comma,
        /// and the condition becomes "(&lt;table&gt;.CVC_ID IN (3,7))" with the name from
        /// getNomTable. The empty check comes first because Substring(1) would throw on an empty
        /// string.
        /// </summary>
        public BRIDATOEnrCheques_vacances_contrat[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) { return new BRIDATOEnrCheques_vacances_contrat[0]; }

            string cds = "";
            foreach (int cleP in cles) { cds += "," + cleP; }
            return RecupererParCondition("(" + getNomTable() + ".CVC_ID IN (" + cds.Substring(1) + "))");
        }
        
        
        public BRIDATOEnrCheques_vacances_contrat[] RecupererParCheques_vacancess(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) { return new BRIDATOEnrCheques_vacances_contrat[0]; }

            string cds = "";
            foreach (int cleP in cles) { cds += "," + cleP; }
            return RecupererParCondition("(" + getNomTable() + ".CV_ID IN (" + cds.Substring(1) + "))");
        }
        public BRIDATOEnrCheques_vacances_contrat[] RecupererParCheques_vacances(int cle) => RecupererParCheques_vacancess(new int[] { cle });
        
		
		
		/// <summary>
		/// Returns true when there is nothing to delete, both for null or empty keys and when no
		/// row matches.
		/// </summary>
		public bool DeleteEnregistrementsParCheques_vacancess(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) { return true; }

            List<BRIDATOEnrCheques_vacances_contrat> ls = new List<BRIDATOEnrCheques_vacances_contrat>(cles.Count());
            foreach (int cleP in cles)
            {
                // The setter records a change only when the value differs, so idCv is set to
                // Int32.MinValue first; the next assignment then counts as a change even for key
                // 0, the field's default.
                BRIDATOEnrCheques_vacances_contrat enrFiltre = new BRIDATOEnrCheques_vacances_contrat { idCv = Int32.MinValue };
                enrFiltre.idCv = cleP;

                ls.Add(enrFiltre);
            }
			
            BRIDATOEnrCheques_vacances_contrat[] enrs = GetTableInterne().RecupererParFiltre(ls.ToArray());
            return enrs.Length == 0 ? true : DeleteEnregistrements(enrs);
        }
        public bool DeleteEnregistrementsParCheques_vacances(int cle) => DeleteEnregistrementsParCheques_vacancess(new int[] { cle });
		
		
		/// <summary>
		/// Reuses the cached instance while it holds the same connection object as this one; a new
		/// one is made on first use or after cnx has been replaced.
		/// </summary>
		private BRIDATOTableCheques_vacances_contrat GetTableInterne()
		{
			if (tableInterne == null || tableInterne.cnx != cnx) { tableInterne = new BRIDATOTableCheques_vacances_contrat(cnx); }
			return tableInterne;
		}
		
		
		public override bool DeleteEnregistrement(BRIDATOEnrCheques_vacances_contrat enregistrement)
		{
			if (enregistrement == null) { return true; }
            return DeleteEnregistrements(new BRIDATOEnrCheques_vacances_contrat[] { enregistrement });
		}

		
		/// <summary>
		/// Looks the key up on the internal instance; a key with no row counts as a successful
		/// delete.
		/// </summary>
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			BRIDATOEnrCheques_vacances_contrat e = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (e == null) { return true; }

			return DeleteEnregistrement(e);
		}

		
		/// <summary>
		/// Every delete path in this class ends here; a null or empty array returns true without
		/// calling the base.
		/// </summary>
		public override bool DeleteEnregistrements(BRIDATOEnrCheques_vacances_contrat[] enrs)
		{
			if (enrs == null || !enrs.Any()) { return true; }
			return base.DeleteEnregistrements(enrs);
		}
		
		
		/// <summary>
		/// Unlike the key-based deletes, the rows are selected on this instance itself, through
		/// RecupererParCondition.
		/// </summary>
		public override bool DeleteEnregistrements(string condition)
		{
			BRIDATOEnrCheques_vacances_contrat[] enrs = RecupererParCondition(condition);
			if (!enrs.Any()) { return true; }
			
			return DeleteEnregistrements(enrs);
		}

		
        /// <summary>
        /// Each filter record becomes a condition from cnx.construitConditionFiltre, and the
        /// conditions are joined with OR, so a row is counted if it matches any record. A null or
        /// empty filter leaves the condition as an empty string.
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrCheques_vacances_contrat> enrsFiltre = null)
        {
            string cond = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrCheques_vacances_contrat enr in enrsFiltre)
                { cond = outilSQL.ajouteCondition(cond, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR"); }
            }
            return SQLCompte(cond);
        }
		
		
		/// <summary>
		/// SQLMaximum returns a decimal, which is truncated toward zero and converted, e.g. 42
		/// gives 42. decimal.ToInt32 throws OverflowException if the value lies outside the int
		/// range.
		/// </summary>
		public int MaxClePrimaire() => decimal.ToInt32(System.Math.Truncate(SQLMaximum(CVC_ID)));
		
	}

	
	/// <summary>
	/// Each attribute ties a private field to the column it names; CVC_ID is the column that the
	/// key lookups and MaxClePrimaire use.
	/// </summary>
	[BRIDATO.SQL.BRIDATOAttributTableBdd("CHEQUES_VACANCES_CONTRAT", false, false)]
	public class BRIDATOEnrCheques_vacances_contrat : BRIDATO.SQL.BRIDATOEnr
	{
	
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CVC_ID", true, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NonDisponible, true, false, 136, 0)]
		private int private_idId;
	
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CV_ID", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NonDisponible, true, false, 136, 0)]
		private int private_idCv;
	
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NonDisponible, true, false, 136, 0)]
		private int private_idCtt;
	
			
		
		public BRIDATOEnrCheques_vacances_contrat() { }

	
		public override Type getTypeBRIDATOTable() { return typeof(BRIDATOTableCheques_vacances_contrat); }
	
		public override string ToString() { return private_idId.ToString(); }

		/// <summary>
		/// Each setter writes the field and calls AjouteHistoriqueModification with the field's
		/// name only when the value actually changes; assigning the current value leaves the
		/// history as it was.
		/// </summary>
		public int idId { get => private_idId; set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } } }
		public int idCv { get => private_idCv; set { if (value != private_idCv) { private_idCv = value; AjouteHistoriqueModification("private_idCv"); } } }
		public int idCtt { get => private_idCtt; set { if (value != private_idCtt) { private_idCtt = value; AjouteHistoriqueModification("private_idCtt"); } } }
	}
}
