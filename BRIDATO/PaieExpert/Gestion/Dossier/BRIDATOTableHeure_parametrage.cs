/*
 * Reads and deletes HEURE_PARAMETRAGE rows, using the same pattern as
 * BRIDATOTableHeure_etablissement. Queries fill this instance's record set, which is returned
 * sorted by idId. Deleting a row starts a cascade: first the Heure_etablissement rows whose HP_ID
 * matches are deleted, and that table in turn deletes their Heure_contrat rows. Only then are
 * these rows deleted. A helper instance from GetTableInterne handles key lookups, so this
 * instance's loaded set stays as it was.
 */
using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal class BRIDATOTableHeure_parametrage : BRIDATOTable<BRIDATOEnrHeure_parametrage>
    {
        #region colonnes
        private const string HP_ID = "HP_ID";
        private const string HP_R_MAJORATION = "HP_R_MAJORATION";
        private const string HT_ID = "HT_ID";
        private const string HP_R_CONTINGENT = "HP_R_CONTINGENT";
        private const string HP_I_BASE_CALCUL = "HP_I_BASE_CALCUL";
        private const string HP_I_CHOIX_REPOS = "HP_I_CHOIX_REPOS";
        private const string HP_I_VENTIL = "HP_I_VENTIL";
        private const string HP_R_HEURES_VENTIL = "HP_R_HEURES_VENTIL";
        private const string HP_R_MAXIMUM = "HP_R_MAXIMUM";
        private const string HP_B_INCLUS_CALCUL = "HP_B_INCLUS_CALCUL";
        private const string HP_B_ALIM_PROVISION = "HP_B_ALIM_PROVISION";
        private const string HP_B_ALIM_ABS_MAINTIEN = "HP_B_ALIM_ABS_MAINTIEN";
        private const string HP_LIBELLE_BUL = "HP_LIBELLE_BUL";
        #endregion colonnes

        #region Constructeurs
        public BRIDATOTableHeure_parametrage(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }

        internal BRIDATOTableHeure_parametrage(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
        #endregion Constructeurs

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrHeure_parametrage);
        }

        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrHeure_parametrage[] enregistrements
        {
            get
            {
                // Returns a new array sorted by HP_ID on each read.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); ;
            }
        }

        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrHeure_parametrage[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        public BRIDATOEnrHeure_parametrage[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        public BRIDATOEnrHeure_parametrage[] RecupererParFiltre(params BRIDATOEnrHeure_parametrage[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        /// A null or empty filter list returns an empty array with no query. Otherwise each filter
        /// record is passed to the base select.
        /// </summary>
        public BRIDATOEnrHeure_parametrage[] RecupererParFiltre(IEnumerable<BRIDATOEnrHeure_parametrage> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrHeure_parametrage[0];
            }
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrHeure_parametrage[0];
        }

        public BRIDATOEnrHeure_parametrage[] RecupererParCondition(string condition)
        {
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        public BRIDATOEnrHeure_parametrage[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrHeure_parametrage[0];
            }

            var enumIn = "";
            foreach (var cle in cles)
            {
                enumIn += "," + cle;
            }
            // Example: keys {2, 5} give "(<table>.HP_ID IN (2,5))". The leading comma from the
            // loop is dropped by Substring(1).
            return RecupererParCondition("(" + getNomTable() + "." + HP_ID + " IN (" + enumIn.Substring(1) + "))");
        }

        /// <summary>
        /// The idId values are matched against HP_ID in Heure_etablissement. Deleting those rows
        /// there also deletes their Heure_contrat rows.
        /// </summary>
        private void SupprimerDansTablesDetails(BRIDATOEnrHeure_parametrage[] enrs)
        {
            IEnumerable<int> cles = enrs.Select(e => e.idId);
			var heure_etablissementTable = new BRIDATOTableHeure_etablissement(cnx);
            heure_etablissementTable.DeleteEnregistrementsParHeure_parametrages(cles);
		}

        private BRIDATOTableHeure_parametrage tableInterne = null;

        private BRIDATOTableHeure_parametrage GetTableInterne()
        {
            // The helper is cached and rebuilt only if the connection has changed.
            if (tableInterne == null || tableInterne.cnx != cnx) { tableInterne = new BRIDATOTableHeure_parametrage(cnx); }
            return tableInterne;
        }



        public override bool DeleteEnregistrement(BRIDATOEnrHeure_parametrage enregistrement)
        {
            if (enregistrement == null)
            {
                return true;
            }
            return DeleteEnregistrements(new[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // A key with no matching row counts as a successful delete.
            var enregs = GetTableInterne().SelectUnEnregistrement(clePrimaire, default(bool?));
            if (enregs == null)
            {
                return true;
            }
            return DeleteEnregistrement(enregs);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrHeure_parametrage[] enrs)
        {
            if (enrs == null || !enrs.Any())
            {
                return true;
            }
            // Heure_etablissement rows go first, then these rows. Reversing the order would leave
            // Heure_etablissement rows that carry HP_ID values no longer present here.
            SupprimerDansTablesDetails(enrs);
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // The condition is evaluated on this instance, so its loaded set is replaced by the
            // rows about to be deleted.
            var enregs = RecupererParCondition(condition);
            if (!enregs.Any())
            {
                return true;
            }
            return DeleteEnregistrements(enregs);
        }

        public int Compter(IEnumerable<BRIDATOEnrHeure_parametrage> enrsFiltre = null)
        {
            var condition = "";
            if (enrsFiltre != null)
            {
                foreach (var enrfiltre in enrsFiltre)
                {
                    // Each filter record is turned into a parenthesised condition, and the
                    // conditions are joined with OR before counting.
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enrfiltre) + ")", "OR");
                }
            }
            return base.SQLCompte(condition);
        }

        public int MaxClePrimaire()
        {
            // Truncates the maximum HP_ID and converts it to int. A value beyond the int range
            // throws.
            return Convert.ToInt32(Math.Truncate(base.SQLMaximum(HP_ID, "")));
        }

        public BRIDATOEnrHeure_parametrage[] RecupererParType(int idType)
		{
			// Assigning int.MinValue first makes the next assignment a change, so idHt is marked
			// as modified even when idType is 0.
			var filter = new BRIDATOEnrHeure_parametrage { idHt = int.MinValue };
			filter.idHt = idType;
			return RecupererParFiltre(filter);
		}

    }
}
