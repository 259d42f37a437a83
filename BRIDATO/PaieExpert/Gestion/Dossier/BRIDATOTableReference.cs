/*
 * Reads, counts, saves and deletes REFERENCE rows on a given connection, wrapping the generic
 * BRIDATOTable base with typed methods and marking the older base entry points obsolete. Each read
 * fills the base's loaded records and returns them as a new array sorted by idId. Deleting a
 * reference first deletes rows keyed by the same REF_ID in five detail tables, then deletes the
 * references themselves. Delete by record, by key or by condition all go through
 * DeleteEnregistrements(array), so this cleanup runs on each path. Saving gives records without a
 * key one of at least idMinRefDossier.
 */
using System;
using System.Linq;
using BRIDATO.SQL;


namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal class BRIDATOTableReference : BRIDATOTable<BRIDATOEnrReference>
    {
		/// <summary>
		/// Column names; only REF_ID is used, by MaxClePrimaire.
		/// </summary>
		private const string REF_ID = "REF_ID";
		private const string REF_LIBELLE = "REF_LIBELLE";
		private const string REF_I_NIVEAU = "REF_I_NIVEAU";
		private const string REF_DESCRIPTION = "REF_DESCRIPTION";
		private const string REF_I_TYPE = "REF_I_TYPE";
		private const string REF_B_DANS_CONDITION = "REF_B_DANS_CONDITION";
		private const string REF_B_DANS_BASE = "REF_B_DANS_BASE";
		private const string REF_B_DANS_VALEUR = "REF_B_DANS_VALEUR";
		private const string REF_B_DANS_MONTANT = "REF_B_DANS_MONTANT";
		private const string REF_I_DONNEE_TYPE = "REF_I_DONNEE_TYPE";

		public BRIDATOTableReference(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
		internal BRIDATOTableReference(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrReference);
        }

        /// <summary>
        /// Returns a sorted copy of what the last read loaded; the Recuperer methods return this.
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrReference[] enregistrements => base.enregistrements.OrderBy(enr => enr.idId).ToArray();


        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrReference[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre,psOrderBy,psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        public BRIDATOEnrReference[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        public BRIDATOEnrReference[] RecupererParFiltre(params BRIDATOEnrReference[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        public BRIDATOEnrReference[] RecupererParFiltre(System.Collections.Generic.IEnumerable<BRIDATOEnrReference> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // An empty filter returns nothing instead of reading the whole table.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrReference[0];
            }
           
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // Keeps callers from getting null back.
            return enregistrements??new BRIDATOEnrReference[0];
        }

        public BRIDATOEnrReference[] RecupererParCondition(string condition)
        {
            base.SQLSelectEnregistrements(condition);
            return enregistrements;
        }

        public BRIDATOEnrReference[] RecupererParListeCles(System.Collections.Generic.IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrReference[0];
            }
            // Example: keys {3, 7} build ",3,7". The leading comma is dropped, and the condition
            // reads (<table>.REF_ID IN (3,7)).
            string liste = "";
            foreach (int cle in cles)
            {
                liste += "," + cle.ToString();
            }

            return RecupererParCondition("(" + getNomTable() + ".REF_ID IN (" + liste.Substring(1) + "))");
        }

        
        /// <summary>
        /// Deletes the rows in the detail tables that point to these references, using the same
        /// connection.
        /// </summary>
        private void SupprimerDansTablesDetails(BRIDATOEnrReference[] enrs)
        {
            // Select is lazy, so each of the five calls below enumerates enrs again.
            var cles = enrs.Select(e => e.idId);
            new BRIDATOTableElt_composant(cnx).DeleteEnregistrementsParReferences(cles);
            new BRIDATOTableCondition_critere(cnx).DeleteEnregistrementsParReferences(cles);
            new BRIDATOTableValeur_reference(cnx).DeleteEnregistrementsParReferences(cles);
            new BRIDATOTableColonne_traitements_mensuels(cnx).DeleteEnregistrementsParReferences(cles);
            new BRIDATOTableElt_regle_param(cnx).DeleteEnregistrementsParReferences(cles);
        }

        /// <summary>
        /// Second instance, reused while cnx stays the same and rebuilt when it changes; lookups by
        /// primary key run on it instead of on this instance.
        /// </summary>
        private BRIDATOTableReference tableInterne;
        private BRIDATOTableReference GetTableInterne()
        {
            if (tableInterne == null || tableInterne.cnx != cnx)
            {
                tableInterne = new BRIDATOTableReference(cnx);
            }
            return tableInterne;
        }
        public override bool DeleteEnregistrement(BRIDATOEnrReference enregistrement)
        {
            if (enregistrement == null)
            {
                return true;
            }
            return DeleteEnregistrements(new BRIDATOEnrReference[] { enregistrement });
        }

        /// <summary>
        /// A key that matches no row counts as success; otherwise the record goes through the same
        /// path as a delete by record.
        /// </summary>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            BRIDATOEnrReference enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null)
            {
                return true;
            }
            return DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrReference[] enrs)
        {
            if (enrs == null || !enrs.Any())
            {
                return true;
            }

            // Detail rows go first, before the references they point to are removed.
            SupprimerDansTablesDetails(enrs);

            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Rows are read first so that detail cleanup runs for each of them; no match returns
            // true.
            BRIDATOEnrReference[] enrs = RecupererParCondition(condition);
            if (!enrs.Any())
            {
                return true;
            }
            return DeleteEnregistrements(enrs);
        }

        public int Compter(System.Collections.Generic.IEnumerable<BRIDATOEnrReference> enrsFiltre = null)
        {
            string condition = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrReference enr in enrsFiltre)
                {
                    // Each filter record becomes one bracketed condition, joined to the others
                    // with OR. With two filters, rows matching either one are counted.
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
                }
            }
            return SQLCompte(condition);
        }

        public int MaxClePrimaire()
        {
            // SQLMaximum returns a floating value; its fraction is dropped before the cast.
            return (int)Math.Truncate(SQLMaximum(REF_ID));
        }

        public override BRIDATOEnrReference SauvegardeEnregistrement(BRIDATOEnrReference reference)
        {
            if (reference == null)
            {
                return reference;
            }
            // Keys of 0 or less mean unsaved. Example: if the largest REF_ID is 1000010, the
            // record gets 1000011; if it is 500, it gets 1000000.
            if (reference.idId <= 0)
            {
                reference.idId = Math.Max(BRIDATOEnrReference.idMinRefDossier, MaxClePrimaire() + 1);
            }
            return base.SauvegardeEnregistrement(reference);
        }

    }
}
