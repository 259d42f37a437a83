/*
 * Reads and deletes ELT_REGLE_DONNEES rows through the BRIDATOTable base and returns
 * BRIDATOEnrElt_regle_donnees arrays. Reads load rows into this instance through recupAll or
 * SQLSelectEnregistrements, then hand them back through the enregistrements property sorted by
 * idId. Key lists become SQL IN conditions. Deletes by rule first look the rows up on a second
 * instance from GetTableInterne and then delete them on this one. Null or empty key lists, filters
 * and record arrays return an empty array or true without any database call.
 */
using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;
using Bridato.UtilsDivers;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	internal class BRIDATOTableElt_regle_donnees : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrElt_regle_donnees>
	{
		#region Constantes
		private const string ERD_ID = "ERD_ID";
		private const string ERD_CODE = "ERD_CODE";
		private const string ERD_VALEUR = "ERD_VALEUR";
		private const string REG_ID = "REG_ID";
		#endregion
		#region Variables membres
		/// <summary>
		/// A second table on the same connection. Lookups run on it so they do not replace the
		/// records loaded in this instance.
		/// </summary>
		private BRIDATOTableElt_regle_donnees tableInterne;
		#endregion
		public BRIDATOTableElt_regle_donnees(BRIDATOBddCnx bddcnx)
            : base(bddcnx,false)
		{ }
		internal BRIDATOTableElt_regle_donnees(BRIDATOBddCnx bddcnx, bool barchive = false)
			: base(bddcnx, barchive)
		{
		}
		#region Fonctions de base abstraites
		protected override Type getTypeEnregistrement() { return typeof(BRIDATOEnrElt_regle_donnees); }
        #endregion
        #region Surcharge prélecture
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrElt_regle_donnees[] enregistrements
        {
            get
            {
                // Because of this sort, every Recuperer method returns rows in ascending ERD_ID
                // order, whatever psOrderBy was passed.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(BRIDATOEnrElt_regle_donnees[] enrsFiltre, string psOrderBy = "", string psLimit = "") { return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit); }
        [Obsolete("Utiliser la méthode RecupererTous")]
        public void recupAll() { base.recupAll(); }
        #endregion
        #region Récupérations
        public BRIDATOEnrElt_regle_donnees[] RecupererTous()
        {
            base.recupAll();
            //tri par clé primaire
            return enregistrements;
        }
        public BRIDATOEnrElt_regle_donnees[] RecupererParFiltre(params BRIDATOEnrElt_regle_donnees[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }
		public BRIDATOEnrElt_regle_donnees[] RecupererParFiltre(IEnumerable<BRIDATOEnrElt_regle_donnees> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// A null or empty filter returns an empty array and no select runs.
			if (enrsFiltre == null || !enrsFiltre.Any()) { return new BRIDATOEnrElt_regle_donnees[] { }; }
			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			return enregistrements ?? new BRIDATOEnrElt_regle_donnees[] { };
		}
        public BRIDATOEnrElt_regle_donnees[] RecupererParCondition(string condition)
        {
            base.SQLSelectEnregistrements(condition,"","");
            return enregistrements;
        }
        public BRIDATOEnrElt_regle_donnees[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) { return new BRIDATOEnrElt_regle_donnees[] { }; }
            string ls = "";
            // Each key gets a leading comma, and Substring(1) drops the first one. For example,
            // keys {3, 7} give ",3,7" and then "(<table>.ERD_ID IN (3,7))". The empty check above
            // is required because Substring(1) on "" throws.
            foreach (int cle in cles) { ls += "," + cle.ToString(); }
            return RecupererParCondition("(" + getNomTable() + ".ERD_ID IN (" + ls.Substring(1) + "))");
        }
        public BRIDATOEnrElt_regle_donnees[] RecupererParRegles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) { return new BRIDATOEnrElt_regle_donnees[] { }; }
            string ls = "";
            foreach (int cle in cles) { ls += "," + cle.ToString(); }
            // Same construction on REG_ID, so one query returns the data rows of all the given
            // rules.
            return RecupererParCondition("(" + getNomTable() + ".REG_ID IN (" + ls.Substring(1) + "))");
        }
        public BRIDATOEnrElt_regle_donnees[] RecupererParRegle(int cle)
        {
            return RecupererParRegles(new int[] { cle });
        }
        #endregion
        #region Suppressions
        public bool DeleteEnregistrementsParRegles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) { return true; }
            List<BRIDATOEnrElt_regle_donnees> enrsfiltres = new List<BRIDATOEnrElt_regle_donnees>(cles.Count());
            foreach (int cle in cles)
            {
                // Starting from int.MinValue makes the next assignment differ from the stored
                // value. This way idReg reaches AjouteHistoriqueModification even when cle is 0,
                // the field's default. When cle is int.MinValue, the first assignment has already
                // reported it.
                BRIDATOEnrElt_regle_donnees enr = new BRIDATOEnrElt_regle_donnees { idReg = int.MinValue };
                enr.idReg = cle;
                enrsfiltres.Add(enr);
            }
            // The lookup runs on the internal table, so the records loaded in this instance stay
            // as they were.
            BRIDATOEnrElt_regle_donnees[] enrs = GetTableInterne().RecupererParFiltre(enrsfiltres.ToArray());
            if (enrs.Length == 0) { return true; }
            return DeleteEnregistrements(enrs);
        }
        public bool DeleteEnregistrementsParRegle(int cle)
        {
            return DeleteEnregistrementsParRegles(new int[] { cle });
        }
        #endregion
        #region outils internes
        private BRIDATOTableElt_regle_donnees GetTableInterne()
        {
            // The internal table is rebuilt whenever this table's connection has changed, so
            // lookups follow the current cnx. It is created with the one-argument constructor, so
            // barchive is false.
            if (tableInterne == null || tableInterne.cnx != cnx) { tableInterne = new BRIDATOTableElt_regle_donnees(cnx); }
            return tableInterne;
        }
        #endregion
        public override bool DeleteEnregistrement(BRIDATOEnrElt_regle_donnees enregistrement)
        {
            if (enregistrement == null) { return true; }
            return DeleteEnregistrements(new BRIDATOEnrElt_regle_donnees[] { enregistrement });
        }
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The key is resolved on the internal table. A key with no matching row counts as
            // success and returns true.
            BRIDATOEnrElt_regle_donnees enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null) { return true; }
            return DeleteEnregistrement(enr);
        }
        public override bool DeleteEnregistrements(BRIDATOEnrElt_regle_donnees[] enrs)
        {
            if (enrs == null || !enrs.Any()) { return true; }
			return base.DeleteEnregistrements(enrs);
        }
        public override bool DeleteEnregistrements(string condition)
        {
            // Unlike the other deletions, this select runs on this instance and replaces its
            // loaded records.
            BRIDATOEnrElt_regle_donnees[] enrs = RecupererParCondition(condition);
            if (!enrs.Any()) { return true; }
            return DeleteEnregistrements(enrs);
        }
        public int Compter(IEnumerable<BRIDATOEnrElt_regle_donnees> enrsFiltre = null)
        {
            String ls = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrElt_regle_donnees enr in enrsFiltre)
                {
                    // Each filter record becomes a parenthesised condition OR-ed onto the previous
                    // ones. A null or empty filter leaves ls as "" when it is passed to SQLCompte.
                    ls = outilSQL.ajouteCondition(ls, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
                }
            }
            return base.SQLCompte(ls);
        }
        public int MaxClePrimaire()
        {
            // The maximum ERD_ID is truncated toward zero before the cast to int.
            return (int)Math.Truncate(SQLMaximum(ERD_ID));
        }
	}
}
