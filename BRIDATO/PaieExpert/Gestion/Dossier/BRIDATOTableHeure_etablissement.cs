/*
 * Reads and deletes HEURE_ETABLISSEMENT rows. Every query fills the base table's record set, and
 * the hiding enregistrements property returns that set sorted by idId. The Recuperer methods
 * either pass filter records or build an IN (...) condition from integer keys. Every delete path
 * ends in DeleteEnregistrements(array). That method first deletes the Heure_contrat rows keyed by
 * the rows' idId values, then the rows themselves. Lookups made only to find rows to delete run on
 * a second instance from GetTableInterne, so this instance's loaded set is not replaced.
 */
using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal class BRIDATOTableHeure_etablissement : BRIDATOTable<BRIDATOEnrHeure_etablissement>
    {
        #region colonnes
        private const string HE_ID = "HE_ID";
        private const string HP_ID = "HP_ID";
        private const string ETAB_ID = "ETAB_ID";
        private const string HE_I_ORDRE = "HE_I_ORDRE";
        private const string HE_B_VISIBLE = "HE_B_VISIBLE";
        private const string REF_ID = "REF_ID";


        #endregion colonnes

        #region Constructeurs
        /// <summary>
        /// A call with one argument binds to this public constructor, which passes false. The
        /// internal overload is chosen only when barchive is given.
        /// </summary>
        public BRIDATOTableHeure_etablissement(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }

        internal BRIDATOTableHeure_etablissement(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
        #endregion Constructeurs

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrHeure_etablissement);
        }

        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrHeure_etablissement[] enregistrements
        {
            get
            {
                // Builds a new sorted array on each read. Callers get a copy ordered by HE_ID, not
                // the base array itself.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); ;
            }
        }

        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrHeure_etablissement[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        /// <summary>
        /// Loads the whole table into this instance, then returns it ordered by idId.
        /// </summary>
        public BRIDATOEnrHeure_etablissement[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        public BRIDATOEnrHeure_etablissement[] RecupererParFiltre(params BRIDATOEnrHeure_etablissement[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        public BRIDATOEnrHeure_etablissement[] RecupererParFiltre(IEnumerable<BRIDATOEnrHeure_etablissement> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // With a null or empty filter list, no query is run and an empty array comes back.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrHeure_etablissement[0];
            }
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrHeure_etablissement[0];
        }

        /// <summary>
        /// The condition text goes to the SQL select unchanged, so it must already be valid SQL for
        /// this table.
        /// </summary>
        public BRIDATOEnrHeure_etablissement[] RecupererParCondition(string condition)
        {
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        /// <summary>
        /// cles is read twice, once by Any and once by foreach, so a lazy sequence is evaluated
        /// twice.
        /// </summary>
        public BRIDATOEnrHeure_etablissement[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrHeure_etablissement[0];
            }

            // Example: cles {3, 7} gives ",3,7". Substring(1) drops the leading comma, giving
            // "(<table>.HE_ID IN (3,7))". The keys are ints, so only digits and minus signs enter
            // the text.
            var enumIn = "";
            foreach (var cle in cles)
            {
                enumIn += "," + cle;
            }
            return RecupererParCondition("(" + getNomTable() + "." + HE_ID + " IN (" + enumIn.Substring(1) + "))");
        }

        public BRIDATOEnrHeure_etablissement[] RecupererParEtablissements(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrHeure_etablissement[0];
            }

            var enumIn = "";
            foreach (var cle in cles)
            {
                enumIn += "," + cle;
            }
            return RecupererParCondition("(" + getNomTable() + "." + ETAB_ID + " IN (" + enumIn.Substring(1) + "))");
        }

        public BRIDATOEnrHeure_etablissement[] RecupererParEtablissement(int cle)
        {
            return RecupererParEtablissements(new[] { cle });
        }

        public BRIDATOEnrHeure_etablissement[] RecupererParHeure_parametrages(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrHeure_etablissement[0];
            }

            var enumIn = "";
            foreach (var cle in cles)
            {
                enumIn += "," + cle;
            }
            return RecupererParCondition("(" + getNomTable() + "." + HP_ID + " IN (" + enumIn.Substring(1) + "))");
        }

        public BRIDATOEnrHeure_etablissement[] RecupererParHeure_parametrage(int cle)
        {
            return RecupererParHeure_parametrages(new[] { cle });
        }

        /// <summary>
        /// An empty or null key list counts as success. The rows are found through the helper
        /// instance, then deleted with their Heure_contrat details.
        /// </summary>
        public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return true;
            }
            var enrsFiltre = new List<BRIDATOEnrHeure_etablissement>(cles.Count());
            foreach (var cle in cles)
            {
                // The setter records a change only when the value differs. Assigning
                // Int32.MinValue first marks idEtab as modified even when cle is 0, the field's
                // default.
                var enrFiltre = new BRIDATOEnrHeure_etablissement { idEtab = Int32.MinValue };
                enrFiltre.idEtab = cle;
                enrsFiltre.Add(enrFiltre);
            }
            var enregs = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
            if (enregs.Length == 0)
            {
                return true;
            }
            return DeleteEnregistrements(enregs);
        }

        public bool DeleteEnregistrementsParEtablissement(int cle)
        {
            return DeleteEnregistrementsParEtablissements(new[] { cle });
        }

        public bool DeleteEnregistrementsParHeure_parametrages(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return true;
            }
            var enrsFiltre = new List<BRIDATOEnrHeure_etablissement>(cles.Count());
            foreach (var cle in cles)
            {
                var enrFiltre = new BRIDATOEnrHeure_etablissement { idHp = Int32.MinValue };
                enrFiltre.idHp = cle;
                enrsFiltre.Add(enrFiltre);
            }
            var enregs = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
            if (enregs.Length == 0)
            {
                return true;
            }
            return DeleteEnregistrements(enregs);
        }

        public bool DeleteEnregistrementsParHeure_parametrage(int cle)
        {
            return DeleteEnregistrementsParHeure_parametrages(new[] { cle });
        }


        /// <summary>
        /// Deletes the Heure_contrat rows keyed by these idId values. DeleteEnregistrements calls
        /// this before removing the rows themselves.
        /// </summary>
        private void SupprimerDansTablesDetails(BRIDATOEnrHeure_etablissement[] enrs)
        {
            IEnumerable<int> cles = enrs.Select(e => e.idId);
			var heure_contratTable = new BRIDATOTableHeure_contrat(cnx);
            heure_contratTable.DeleteEnregistrementsParHeure_etablissements(cles);
		}

        private BRIDATOTableHeure_etablissement tableInterne = null;

        /// <summary>
        /// The helper table is created once and rebuilt only when this instance's connection has
        /// changed.
        /// </summary>
        private BRIDATOTableHeure_etablissement GetTableInterne()
        {
            if (tableInterne == null || tableInterne.cnx != cnx) { tableInterne = new BRIDATOTableHeure_etablissement(cnx); }
            return tableInterne;
        }



        public override bool DeleteEnregistrement(BRIDATOEnrHeure_etablissement enregistrement)
        {
            if (enregistrement == null)
            {
                return true;
            }
            return DeleteEnregistrements(new[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Loads the row by key on the helper instance. A missing row counts as a successful
            // delete.
            var enregs = GetTableInterne().SelectUnEnregistrement(clePrimaire, default(bool?));
            if (enregs == null)
            {
                return true;
            }
            return DeleteEnregistrement(enregs);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrHeure_etablissement[] enrs)
        {
            if (enrs == null || !enrs.Any())
            {
                return true;
            }
            // The details are deleted first. Only then does the base delete remove these rows.
            SupprimerDansTablesDetails(enrs);
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // This lookup runs on this instance and replaces its loaded set. The matches then go
            // through the cascading delete.
            var enregs = RecupererParCondition(condition);
            if (!enregs.Any())
            {
                return true;
            }
            return DeleteEnregistrements(enregs);
        }

        /// <summary>
        /// Each filter record becomes a parenthesised condition, and the conditions are joined with
        /// OR. A null or empty sequence leaves the condition empty.
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrHeure_etablissement> enrsFiltre = null)
        {
            var condition = "";
            if (enrsFiltre != null)
            {
                foreach (var enrfiltre in enrsFiltre)
                {
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enrfiltre) + ")", "OR");
                }
            }
            return base.SQLCompte(condition);
        }

        public int MaxClePrimaire()
        {
            // The maximum is truncated, then converted. For example, 12.0 gives 12. A value
            // outside the int range makes Convert.ToInt32 throw.
            return Convert.ToInt32(Math.Truncate(base.SQLMaximum(HE_ID, "")));
        }


		/// <summary>
		/// Returns the first match in idId order, or null when none. No Int32.MinValue step is
		/// taken here, so an argument of 0 does not mark its field as modified.
		/// </summary>
		public BRIDATOEnrHeure_etablissement RecupererParEtabEtHeureParam(int hrParamId, int etabId)
		{
			var filt = new BRIDATOEnrHeure_etablissement { idHp = hrParamId, idEtab = etabId };
			return RecupererParFiltre(filt).FirstOrDefault();
		}

    }
}
