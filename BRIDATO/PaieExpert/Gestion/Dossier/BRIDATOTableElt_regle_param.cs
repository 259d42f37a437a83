/*
 * Reads and deletes ELT_REGLE_PARAM rows through the BRIDATOTable base, with lookups by primary
 * key, by rule (REG_ID) and by reference (REF_ID). Reads load rows into this instance through
 * recupAll or SQLSelectEnregistrements, then return them through the enregistrements property
 * sorted by idId. Deletes by rule or by reference build filter records, find the matching rows on
 * a second instance from GetTableInterne, and delete them on this one. Null or empty key lists,
 * filters and record arrays give an empty array or true without a database call.
 */
using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;
using Bridato.UtilsDivers;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	internal class BRIDATOTableElt_regle_param : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrElt_regle_param>
	{
		#region Constantes
		private const string ERP_ID = "ERP_ID";
		private const string REG_ID = "REG_ID";
		private const string ERP_R_VALEUR_SAISIE = "ERP_R_VALEUR_SAISIE";
		private const string GRI_CODE = "GRI_CODE";
		private const string REF_ID = "REF_ID";
		private const string ERP_B_UTILE = "ERP_B_UTILE";
		private const string ERP_ELT_VAR = "ERP_ELT_VAR";
		#endregion
		#region Variables membres
		/// <summary>
		/// A second table on the same connection. Lookups run on it so the rows loaded in this
		/// instance are not replaced.
		/// </summary>
		private BRIDATOTableElt_regle_param tableInterne;
		#endregion
		public BRIDATOTableElt_regle_param(BRIDATOBddCnx bddcnx)
            : base(bddcnx,false)
		{ }
		internal BRIDATOTableElt_regle_param(BRIDATOBddCnx bddcnx, bool barchive = false)
			: base(bddcnx, barchive)
		{
		}
		#region Fonctions de base abstraites
		protected override Type getTypeEnregistrement() { return typeof(BRIDATOEnrElt_regle_param); }
        #endregion
        #region Surcharge prélecture
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrElt_regle_param[] enregistrements
        {
            get
            {
                // Because of this sort, results come back in ascending ERP_ID order even when a
                // psOrderBy was given to the select.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(BRIDATOEnrElt_regle_param[] enrsFiltre, string psOrderBy = "", string psLimit = "") { return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit); }
        [Obsolete("Utiliser la méthode RecupererTous")]
        public void recupAll() { base.recupAll(); }
        #endregion
        #region Récupérations
        public BRIDATOEnrElt_regle_param[] RecupererTous()
        {
            base.recupAll();
            //tri par clé primaire
            return enregistrements;
        }
        public BRIDATOEnrElt_regle_param[] RecupererParFiltre(params BRIDATOEnrElt_regle_param[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }
		public BRIDATOEnrElt_regle_param[] RecupererParFiltre(IEnumerable<BRIDATOEnrElt_regle_param> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// A null or empty filter returns an empty array before any select runs.
			if (enrsFiltre == null || !enrsFiltre.Any()) { return new BRIDATOEnrElt_regle_param[] { }; }
			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			return enregistrements ?? new BRIDATOEnrElt_regle_param[] { };
		}
        public BRIDATOEnrElt_regle_param[] RecupererParCondition(string condition)
        {
            base.SQLSelectEnregistrements(condition,"","");
            return enregistrements;
        }
        public BRIDATOEnrElt_regle_param[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) { return new BRIDATOEnrElt_regle_param[] { }; }
            string ls = "";
            foreach (int cle in cles) { ls += "," + cle.ToString(); }
            // Each key gets a leading comma, which Substring(1) then removes. For example, {12,
            // 15} gives "(<table>.ERP_ID IN (12,15))". The empty check above prevents Substring(1)
            // from throwing on "".
            return RecupererParCondition("(" + getNomTable() + ".ERP_ID IN (" + ls.Substring(1) + "))");
        }
        public BRIDATOEnrElt_regle_param[] RecupererParReferences(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) { return new BRIDATOEnrElt_regle_param[] { }; }
            string ls = "";
            foreach (int cle in cles) { ls += "," + cle.ToString(); }
            // Duplicates are kept: {4, 4} gives "IN (4,4)", which matches the same rows as "IN
            // (4)".
            return RecupererParCondition("(" + getNomTable() + ".REF_ID IN (" + ls.Substring(1) + "))");
        }
        public BRIDATOEnrElt_regle_param[] RecupererParReference(int cle)
        {
            return RecupererParReferences(new int[] { cle });
        }
        public BRIDATOEnrElt_regle_param[] RecupererParRegles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) { return new BRIDATOEnrElt_regle_param[] { }; }
            string ls = "";
            foreach (int cle in cles) { ls += "," + cle.ToString(); }
            // Same construction on REG_ID, so all parameters of the listed rules come back in one
            // query.
            return RecupererParCondition("(" + getNomTable() + ".REG_ID IN (" + ls.Substring(1) + "))");
        }
        public BRIDATOEnrElt_regle_param[] RecupererParRegle(int cle)
        {
            return RecupererParRegles(new int[] { cle });
        }
        #endregion
        #region Suppressions
        public bool DeleteEnregistrementsParReferences(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) { return true; }
            List<BRIDATOEnrElt_regle_param> enrsfiltres = new List<BRIDATOEnrElt_regle_param>(cles.Count());
            foreach (int cle in cles)
            {
                // Setting int.MinValue first makes the assignment of cle a real change, so idRef
                // is passed to AjouteHistoriqueModification even for cle 0, the field's default.
                BRIDATOEnrElt_regle_param enr = new BRIDATOEnrElt_regle_param { idRef = int.MinValue };
                enr.idRef = cle;
                enrsfiltres.Add(enr);
            }
            // Each filter record carries one reference. The lookup runs on the internal table, so
            // this instance's loaded rows are only replaced by the deletion call below, not by the
            // search.
            BRIDATOEnrElt_regle_param[] enrs = GetTableInterne().RecupererParFiltre(enrsfiltres.ToArray());
            if (enrs.Length == 0) { return true; }
            return DeleteEnregistrements(enrs);
        }
        public bool DeleteEnregistrementsParReference(int cle)
        {
            return DeleteEnregistrementsParReferences(new int[] { cle });
        }
        public bool DeleteEnregistrementsParRegles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) { return true; }
            List<BRIDATOEnrElt_regle_param> enrsfiltres = new List<BRIDATOEnrElt_regle_param>(cles.Count());
            foreach (int cle in cles)
            {
                // Same int.MinValue step as for references, here so that idReg is reported even
                // when cle is 0.
                BRIDATOEnrElt_regle_param enr = new BRIDATOEnrElt_regle_param { idReg = int.MinValue };
                enr.idReg = cle;
                enrsfiltres.Add(enr);
            }
            BRIDATOEnrElt_regle_param[] enrs = GetTableInterne().RecupererParFiltre(enrsfiltres.ToArray());
            if (enrs.Length == 0) { return true; }
            return DeleteEnregistrements(enrs);
        }
        public bool DeleteEnregistrementsParRegle(int cle)
        {
            return DeleteEnregistrementsParRegles(new int[] { cle });
        }
        #endregion
        #region outils internes
        private BRIDATOTableElt_regle_param GetTableInterne()
        {
            // The internal table is recreated when missing or when this table's cnx has changed.
            // The one-argument constructor gives it barchive false.
            if (tableInterne == null || tableInterne.cnx != cnx) { tableInterne = new BRIDATOTableElt_regle_param(cnx); }
            return tableInterne;
        }
        #endregion
        public override bool DeleteEnregistrement(BRIDATOEnrElt_regle_param enregistrement)
        {
            // A null record counts as nothing to delete and returns true.
            if (enregistrement == null) { return true; }
            return DeleteEnregistrements(new BRIDATOEnrElt_regle_param[] { enregistrement });
        }
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The key is resolved on the internal table. When no row has this key, the method
            // returns true without deleting.
            BRIDATOEnrElt_regle_param enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null) { return true; }
            return DeleteEnregistrement(enr);
        }
        public override bool DeleteEnregistrements(BRIDATOEnrElt_regle_param[] enrs)
        {
            // An empty or null array returns true without calling the base deletion.
            if (enrs == null || !enrs.Any()) { return true; }
			return base.DeleteEnregistrements(enrs);
        }
        public override bool DeleteEnregistrements(string condition)
        {
            // This select runs on this instance itself, so its loaded records become the rows
            // being deleted.
            BRIDATOEnrElt_regle_param[] enrs = RecupererParCondition(condition);
            if (!enrs.Any()) { return true; }
            return DeleteEnregistrements(enrs);
        }
        public int Compter(IEnumerable<BRIDATOEnrElt_regle_param> enrsFiltre = null)
        {
            String ls = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrElt_regle_param enr in enrsFiltre)
                {
                    // Each filter record becomes one parenthesised condition joined to the others
                    // with OR. Without filters, ls stays "" when passed to SQLCompte.
                    ls = outilSQL.ajouteCondition(ls, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
                }
            }
            return base.SQLCompte(ls);
        }
        public int MaxClePrimaire()
        {
            // The maximum ERP_ID is truncated toward zero, then cast to int.
            return (int)Math.Truncate(SQLMaximum(ERP_ID));
        }
	}
}
