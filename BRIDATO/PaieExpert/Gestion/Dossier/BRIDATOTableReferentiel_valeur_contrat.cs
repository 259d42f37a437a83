/*
 * Reads, counts and deletes REFERENTIEL_VALEUR_CONTRAT rows on a given connection, using the same
 * typed-wrapper layout over BRIDATOTable as the reference table. Besides reads by filter, by
 * condition and by key list, it reads and deletes rows by contract through the CTT_ID column.
 * Every read returns the base's loaded records as a new array sorted by idId. Deletes here remove
 * only rows of this table, with no detail-table cleanup. There is no save override, so key
 * assignment is left to the base class.
 */
using System;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal class BRIDATOTableReferentiel_valeur_contrat : BRIDATOTable<BRIDATOEnrReferentiel_valeur_contrat>
    {
		/// <summary>
		/// Column names; RVC_ID feeds MaxClePrimaire.
		/// </summary>
		private const string RVC_ID = "RVC_ID";
		private const string RV_VALEUR_BRIDATO = "RV_VALEUR_BRIDATO";
		private const string CTT_ID = "CTT_ID";
		private const string RA_CODE_2 = "RA_CODE_2";
		private const string RA_CODE_1 = "RA_CODE_1";
		private const string RA_VALEUR = "RA_VALEUR";

		public BRIDATOTableReferentiel_valeur_contrat(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
		internal BRIDATOTableReferentiel_valeur_contrat(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrReferentiel_valeur_contrat);
        }

        /// <summary>
        /// Sorted copy of the records the last read loaded; each Recuperer method returns it.
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrReferentiel_valeur_contrat[] enregistrements => base.enregistrements.OrderBy(enr => enr.idId).ToArray();


        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrReferentiel_valeur_contrat[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre,psOrderBy,psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        public BRIDATOEnrReferentiel_valeur_contrat[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        public BRIDATOEnrReferentiel_valeur_contrat[] RecupererParFiltre(params BRIDATOEnrReferentiel_valeur_contrat[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        public BRIDATOEnrReferentiel_valeur_contrat[] RecupererParFiltre(System.Collections.Generic.IEnumerable<BRIDATOEnrReferentiel_valeur_contrat> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // An empty filter gives an empty result rather than all rows.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrReferentiel_valeur_contrat[0];
            }
           
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements??new BRIDATOEnrReferentiel_valeur_contrat[0];
        }

        public BRIDATOEnrReferentiel_valeur_contrat[] RecupererParCondition(string condition)
        {
            base.SQLSelectEnregistrements(condition);
            return enregistrements;
        }

        public BRIDATOEnrReferentiel_valeur_contrat[] RecupererParListeCles(System.Collections.Generic.IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrReferentiel_valeur_contrat[0];
            }
            // Builds the list the same way as RecupererParListeCles: {12, 15} yields
            // (<table>.CTT_ID IN (12,15)).
            string liste = "";
            foreach (int cle in cles)
            {
                liste += "," + cle.ToString();
            }

            // Looks up by RVC_ID, the row key, not by contract.
            return RecupererParCondition("(" + getNomTable() + ".RVC_ID IN (" + liste.Substring(1) + "))");
        }

        public BRIDATOEnrReferentiel_valeur_contrat[] RecupererParContrats(System.Collections.Generic.IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrReferentiel_valeur_contrat[0];
            }
            string liste = "";
            foreach (int cle in cles)
            {
                liste += "," + cle.ToString();
            }

            return RecupererParCondition("(" + getNomTable() + ".CTT_ID IN (" + liste.Substring(1) + "))");
        }

        /// <summary>
        /// Shortcut for a single contract id.
        /// </summary>
        public BRIDATOEnrReferentiel_valeur_contrat[] RecupererParContrat(int cle)
        {
            return RecupererParContrats(new[] { cle });
        }

        /// <summary>
        /// Finds rows by contract through filter records, then deletes them; returns true when
        /// there is nothing to delete.
        /// </summary>
        public bool DeleteEnregistrementsParContrats(System.Collections.Generic.IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return true;
            }

            // cles is enumerated again here and in the loop, after Any above, so a lazy sequence
            // is evaluated several times.
            System.Collections.Generic.List<BRIDATOEnrReferentiel_valeur_contrat> list = new System.Collections.Generic.List<BRIDATOEnrReferentiel_valeur_contrat>(cles.Count());
            foreach (int cle in cles)
            {
                // Creates one filter record per contract id, with only idCtt assigned, so a
                // contract id listed twice gives two identical filters. Example: {5, 9} gives two
                // filters with idCtt 5 and 9, and the read returns rows with either value.
                var enr = new BRIDATOEnrReferentiel_valeur_contrat { idCtt = int.MinValue };
                enr.idCtt = cle;
                list.Add(enr);
            }

            var table = GetTableInterne();
            // The read runs on the second instance from GetTableInterne; the rows found are then
            // deleted on this one.
            var enrs = table.RecupererParFiltre(list.ToArray());
            if (enrs.Length == 0)
            {
                return true;
            }
            return DeleteEnregistrements(enrs);
            
        }

        public bool DeleteEnregistrementsParContrat(int cle)
        {
            return DeleteEnregistrementsParContrats(new[] { cle });
        }

        /// <summary>
        /// Second instance on the same connection, rebuilt when cnx changes; it serves lookups by
        /// key and by contract.
        /// </summary>
        private BRIDATOTableReferentiel_valeur_contrat tableInterne;
        private BRIDATOTableReferentiel_valeur_contrat GetTableInterne()
        {
            if (tableInterne == null || tableInterne.cnx != cnx)
            {
                tableInterne = new BRIDATOTableReferentiel_valeur_contrat(cnx);
            }
            return tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrReferentiel_valeur_contrat enregistrement)
        {
            if (enregistrement == null)
            {
                return true;
            }
            return DeleteEnregistrements(new BRIDATOEnrReferentiel_valeur_contrat[] { enregistrement });
        }

        /// <summary>
        /// A key with no matching row counts as success.
        /// </summary>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            BRIDATOEnrReferentiel_valeur_contrat enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null)
            {
                return true;
            }
            return DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrReferentiel_valeur_contrat[] enrs)
        {
            if (enrs == null || !enrs.Any())
            {
                return true;
            }

            // Unlike the reference table, no dependent rows are removed first.
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Rows matching the condition are read, then deleted by record; if none are found, it
            // returns true.
            BRIDATOEnrReferentiel_valeur_contrat[] enrs = RecupererParCondition(condition);
            if (!enrs.Any())
            {
                return true;
            }
            return DeleteEnregistrements(enrs);
        }

        public int Compter(System.Collections.Generic.IEnumerable<BRIDATOEnrReferentiel_valeur_contrat> enrsFiltre = null)
        {
            string condition = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrReferentiel_valeur_contrat enr in enrsFiltre)
                {
                    // Each filter becomes one bracketed condition, and the filters are joined with
                    // OR.
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
                }
            }
            return SQLCompte(condition);
        }

        public int MaxClePrimaire()
        {
            // The fraction of SQLMaximum's value is dropped; no key assignment in this class uses
            // the result.
            return (int)Math.Truncate(SQLMaximum(RVC_ID));
        }
    }
}
