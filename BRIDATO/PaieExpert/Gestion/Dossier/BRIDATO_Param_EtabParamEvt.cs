/*
 * Maps rows of ETAB_PARAM_EVT, each holding an ETAB_ID and a PE_ID, to BRIDATOEnrEtab_param_evt
 * records. BRIDATOTableEtab_param_evt reads and deletes them by their own id, by establishment id
 * or by PE_ID. Setters record a change through AjouteHistoriqueModification only when the value
 * differs. Reads build blank records with one key field set, pass them to SQLSelectEnregistrements
 * and return enregistrements. Deletes by establishment, PE_ID, key or condition first read the
 * matching rows through an inner table on the same connection, and all delete overloads end in the
 * array overload, which returns true at once for null or empty input.
 */
using System;
using System.Collections.Generic;
using BRIDATO.SQL;
using BRIDATO.Util;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// One row of ETAB_PARAM_EVT with three int columns, none of them nullable. getTypeBRIDATOTable
    /// ties it to BRIDATOTableEtab_param_evt.
    /// </summary>
    [BRIDATOAttributTableBdd("ETAB_PARAM_EVT", false)]
    public class BRIDATOEnrEtab_param_evt : BRIDATOEnr
    {
        public override Type getTypeBRIDATOTable() { return typeof(BRIDATOTableEtab_param_evt); }

        [BRIDATOAttributRubriqueBdd("EPE_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.aucun, true, false, 8, 0)]
        private int private_idId = 0;

        [BRIDATOAttributRubriqueBdd("PE_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.aucun, true, false, 8, 0)]
        private int private_idPe = 0;

        [BRIDATOAttributRubriqueBdd("ETAB_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.aucun, true, false, 8, 0)]
        private int private_idEtab = 0;

        public BRIDATOEnrEtab_param_evt() : base() { }

        public override string ToString() { return private_idId.ToString(); }

        public int idId
        {
            get { return private_idId; }
            // The history key is the backing field's name, as in the two setters below, so keep it
            // matching if the field is renamed. Assigning the current value records nothing.
            set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } }
        }

        public int idPe
        {
            get { return private_idPe; }
            set { if (value != private_idPe) { private_idPe = value; AjouteHistoriqueModification("private_idPe"); } }
        }

        public int idEtab
        {
            get { return private_idEtab; }
            set { if (value != private_idEtab) { private_idEtab = value; AjouteHistoriqueModification("private_idEtab"); } }
        }
    }

    class BRIDATOTableEtab_param_evt : BRIDATOTable<BRIDATOEnrEtab_param_evt>
    {
        /// <summary>
        /// A separate table object whose selects fill its own enregistrements, used for the reads
        /// that come before a delete.
        /// </summary>
        private BRIDATOTableEtab_param_evt tableInterne = null;

        public BRIDATOTableEtab_param_evt(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
        /// <summary>
        /// A one-argument call resolves to the public constructor, so archive mode is false unless
        /// barchive is passed explicitly from inside the assembly.
        /// </summary>
        internal BRIDATOTableEtab_param_evt(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
        
        protected override Type getTypeEnregistrement() { return typeof(BRIDATOEnrEtab_param_evt); }

        public BRIDATOEnrEtab_param_evt[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // A null or empty list returns a new empty array without a query.
            if (cles == null || cles.Count() == 0) return new BRIDATOEnrEtab_param_evt[0];
            // Each key becomes a blank record with only idId set. For example, {5} gives one
            // record with idId 5.
            BRIDATOEnrEtab_param_evt[] clesEnregistrements = cles.Select(c => new BRIDATOEnrEtab_param_evt() { idId = c }).ToArray();
            this.SQLSelectEnregistrements(clesEnregistrements, "");
            return this.enregistrements;
        }
        
        public BRIDATOEnrEtab_param_evt[] RecupererParEtablissements(IEnumerable<int> cles)
        {
            if (cles == null || cles.Count() == 0) return new BRIDATOEnrEtab_param_evt[0];
            // cles is enumerated twice, once by Count() and once by the foreach below.
            List<BRIDATOEnrEtab_param_evt> clesEnregistrements = new List<BRIDATOEnrEtab_param_evt>(cles.Count());
            // Each establishment id becomes a blank record with only idEtab set.
            foreach (int cle in cles) { BRIDATOEnrEtab_param_evt enr = new BRIDATOEnrEtab_param_evt(); enr.idEtab = cle; clesEnregistrements.Add(enr); }
            this.SQLSelectEnregistrements(clesEnregistrements.ToArray(), "");
            return this.enregistrements;
        }
        public BRIDATOEnrEtab_param_evt[] RecupererParEtablissement(int cle) { return RecupererParEtablissements(new int[1] { cle }); }
        public BRIDATOEnrEtab_param_evt[] RecupererParParam_evenements(IEnumerable<int> cles)
        {
            if (cles == null || cles.Count() == 0) return new BRIDATOEnrEtab_param_evt[0];
            List<BRIDATOEnrEtab_param_evt> clesEnregistrements = new List<BRIDATOEnrEtab_param_evt>(cles.Count());
            // This is the same as the establishment lookup, except that idPe is set instead of
            // idEtab.
            foreach (int cle in cles) { BRIDATOEnrEtab_param_evt enr = new BRIDATOEnrEtab_param_evt(); enr.idPe = cle; clesEnregistrements.Add(enr); }
            this.SQLSelectEnregistrements(clesEnregistrements.ToArray(), "");
            return this.enregistrements;
        }
        public BRIDATOEnrEtab_param_evt[] RecupererParParam_evenement(int cle) { return RecupererParParam_evenements(new int[1] { cle }); }
        public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
        {
            if (cles == null || cles.Count() == 0) return true;
            List<BRIDATOEnrEtab_param_evt> clesEnregistrements = new List<BRIDATOEnrEtab_param_evt>(cles.Count());
            foreach (int cle in cles) { BRIDATOEnrEtab_param_evt enr = new BRIDATOEnrEtab_param_evt(); enr.idEtab = cle; clesEnregistrements.Add(enr); }
            // The read goes through the inner table. No match returns true, since nothing remains
            // to delete.
            if (GetTableInterne().SQLSelectEnregistrements(clesEnregistrements.ToArray(), "") == 0) return true;
            return DeleteEnregistrements(GetTableInterne().enregistrements);
        }
        public bool DeleteEnregistrementsParEtablissement(int cle) { return DeleteEnregistrementsParEtablissements(new int[1] { cle }); }
        public bool DeleteEnregistrementsParParam_evenements(IEnumerable<int> cles)
        {
            if (cles == null || cles.Count() == 0) return true;
            List<BRIDATOEnrEtab_param_evt> clesEnregistrements = new List<BRIDATOEnrEtab_param_evt>(cles.Count());
            // Same as above, but keyed on idPe.
            foreach (int cle in cles) { BRIDATOEnrEtab_param_evt enr = new BRIDATOEnrEtab_param_evt(); enr.idPe = cle; clesEnregistrements.Add(enr); }
            if (GetTableInterne().SQLSelectEnregistrements(clesEnregistrements.ToArray(), "") == 0) return true;
            return DeleteEnregistrements(GetTableInterne().enregistrements);
        }
        public bool DeleteEnregistrementsParParam_evenement(int cle) { return DeleteEnregistrementsParParam_evenements(new int[1] { cle }); }
        private BRIDATOTableEtab_param_evt GetTableInterne()
        {
            // The inner table is recreated when this table's cnx has changed, so the lookups and
            // deletes share one connection.
            if (tableInterne == null || tableInterne.cnx != cnx) tableInterne = new BRIDATOTableEtab_param_evt(cnx);
            return tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrEtab_param_evt enregistrement)
        {
            // A null record counts as a successful delete.
            if (enregistrement == null) return true;
            return DeleteEnregistrements(new BRIDATOEnrEtab_param_evt[1] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // An unknown key returns true rather than failing.
            BRIDATOEnrEtab_param_evt enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null) return true;
            return DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrEtab_param_evt[] enrs)
        {
            // Every other delete path ends here, so the base delete never receives null or an
            // empty array.
            if (enrs == null || enrs.Count() == 0) return true;
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // The condition goes unchanged to the inner table's select. The rows found are then
            // deleted through the array overload.
            if (GetTableInterne().SQLSelectEnregistrements(condition, "") == 0) return true;
            return DeleteEnregistrements(GetTableInterne().enregistrements);
        }
        
        public int Compter() { return SQLCompte(""); }
        
        public int MaxClePrimaire()
        {
            // The decimal maximum of EPE_ID is truncated and converted, so 12.0 becomes 12.
            // decimal.ToInt32 throws OverflowException if the value exceeds the int range.
            return decimal.ToInt32(Math.Truncate(SQLMaximum("EPE_ID")));
        }
    }
}
