/*
 * Reads, counts, deletes and saves CONDITION_REGLE rows, the top level of a three-level chain:
 * rule conditions own criterion conditions through CR_ID, which in turn own criteria values.
 * Deleting rule conditions calls BRIDATOTableCondition_critere to delete their criteria, which
 * removes those criteria's values before their own rows, so one delete clears all three levels.
 * Loading attaches each condition's criteria, each already carrying its values, and saving walks
 * down the same chain and removes stored children missing from the in-memory arrays.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Classe de base des accès à la table CONDITION_REGLE
    /// </summary>
    internal class BRIDATOTableCondition_regle : BRIDATOTable<BRIDATOEnrCondition_regle>
    {
        private const string CR_ID = "CR_ID";
        private const string REG_ID = "REG_ID";
        private const string CR_LIBELLE = "CR_LIBELLE";

        public BRIDATOTableCondition_regle(BRIDATOBddCnx bddcnx)
            : base(bddcnx, false)
        {
        }

        internal BRIDATOTableCondition_regle(BRIDATOBddCnx bddcnx, bool barchive = false)
            : base(bddcnx, barchive)
        {
        }

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrCondition_regle);
        }

        /// <summary>
        /// Espace de stockage des enregistrements. Mis en cache ici.
        /// On utilise une méthode de type get pour simplifier l'accès à cette variable.
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrCondition_regle[] enregistrements
        {
            get
            {
                // A new array sorted by idId on each read; the records themselves are those held
                // by the base.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        #region gestion enregistrements

        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(BRIDATOEnrCondition_regle[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        public BRIDATOEnrCondition_regle[] RecupererTous()
        {
            // Loads every row via the base recupAll and returns the sorted view.
            base.recupAll();
            return this.enregistrements;
        }

        public BRIDATOEnrCondition_regle[] RecupererParFiltre(params BRIDATOEnrCondition_regle[] enrsFiltre)
        {
            return this.RecupererParFiltre(enrsFiltre, String.Empty, String.Empty);
        }

        public BRIDATOEnrCondition_regle[] RecupererParFiltre(IEnumerable<BRIDATOEnrCondition_regle> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // An empty filter returns at once and issues no select.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrCondition_regle[0];
            }

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);

            return this.enregistrements ?? new BRIDATOEnrCondition_regle[0];
        }

        public BRIDATOEnrCondition_regle[] RecupererParCondition(string condition)
        {
            // The SQL text goes to the base select as is.
            base.SQLSelectEnregistrements(condition, "", "");

            return this.enregistrements;
        }

        public BRIDATOEnrCondition_regle[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // Without the empty check Substring(1) would throw on an empty list; keys 12 and 15
            // give "(<table>.CR_ID IN (12,15))".
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrCondition_regle[0];
            }

            string sListe = "";

            foreach (int cle in cles)
            {
                sListe = sListe + "," + cle.ToString();
            }

            return this.RecupererParCondition("(" + this.getNomTable() + ".CR_ID IN (" + sListe.Substring(1) + "))");
        }

        /// <summary>
        /// Same list building, on REG_ID, the rule a condition belongs to.
        /// </summary>
        public BRIDATOEnrCondition_regle[] RecupererParRegles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrCondition_regle[0];
            }

            string sListe = "";

            foreach (int cle in cles)
            {
                sListe = sListe + "," + cle.ToString();
            }

            return this.RecupererParCondition("(" + this.getNomTable() + ".REG_ID IN (" + sListe.Substring(1) + "))");
        }


        public BRIDATOEnrCondition_regle[] RecupererParRegle(int cle)
        {
            return this.RecupererParRegles(new[] { cle });
        }


        public bool DeleteEnregistrementsParRegles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return true;
            }

            List<BRIDATOEnrCondition_regle> enrsFiltre = new List<BRIDATOEnrCondition_regle>(cles.Count());

            foreach (int cle in cles)
            {
                // Starting from int.MinValue makes the following assignment a real change, so
                // idReg is recorded as modified even when the key is 0.
                BRIDATOEnrCondition_regle enrFiltre = new BRIDATOEnrCondition_regle { idReg = int.MinValue };
                enrFiltre.idReg = cle;
                enrsFiltre.Add(enrFiltre);
            }

            // The lookup uses the inner table, leaving this instance's records in place, and the
            // delete then cascades to criteria and their values.
            BRIDATOEnrCondition_regle[] enrsATraiter = this.GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());

            if (enrsATraiter.Length == 0)
            {
                return true;
            }

            return this.DeleteEnregistrements(enrsATraiter);
        }


        public bool DeleteEnregistrementsParRegle(int cle)
        {
            return this.DeleteEnregistrementsParRegles(new[] { cle });
        }
  

        private void SupprimerDansTablesDetails(BRIDATOEnrCondition_regle[] enrs)
        {
            // Each record's idId is a CR_ID on the criterion table, whose delete removes matching
            // criteria and, through its own override, their values.
            IEnumerable<int> clesASupprimer = enrs.Select(e => e.idId);
            new BRIDATOTableCondition_critere(this.cnx).DeleteEnregistrementsParCondition_regles(clesASupprimer);      
        }

        #endregion gestion enregistrements

        #region surcharge gestion enregistrements

        /// <summary>
        /// Lookup-only instance on the same connection, rebuilt when missing or when cnx changes.
        /// </summary>
        private BRIDATOTableCondition_regle tableInterne;

        private BRIDATOTableCondition_regle GetTableInterne()
        {
            if (this.tableInterne == null || this.tableInterne.cnx != this.cnx)
            {
                this.tableInterne = new BRIDATOTableCondition_regle(this.cnx);
            }

            return this.tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrCondition_regle enregistrement)
        {
            // Null counts as success; the array overload is used so the cascade runs.
            if (enregistrement == null)
            {
                return true;
            }

            return this.DeleteEnregistrements(new[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // A key with no row counts as success.
            BRIDATOEnrCondition_regle enr = this.GetTableInterne().SelectUnEnregistrement(clePrimaire);

            if (enr == null)
            {
                return true;
            }

            return this.DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrCondition_regle[] enrs)
        {
            if (enrs == null || !enrs.Any())
            {
                return true;
            }

            // Children are removed before the rule-condition rows; the returned value is that of
            // the base delete.
            this.SupprimerDansTablesDetails(enrs);

            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Selecting first turns the condition into records so their keys can drive the
            // cascade.
            BRIDATOEnrCondition_regle[] enrsATraiter = this.RecupererParCondition(condition);

            if (!enrsATraiter.Any())
            {
                return true;
            }

            return this.DeleteEnregistrements(enrsATraiter);
        }

        #endregion surcharge gestion enregistrements

        #region compte et max
        public int Compter(IEnumerable<BRIDATOEnrCondition_regle> enrsFiltre = null)
        {
            string sCondition = "";

            // Filters are joined with OR as parenthesised conditions; null gives an empty
            // condition.
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrCondition_regle enrFiltre in enrsFiltre)
                {
                    sCondition = this.outilSQL.ajouteCondition(sCondition, "(" + this.cnx.construitConditionFiltre(this.shema, enrFiltre) + ")", "OR");
                }
            }

            return this.SQLCompte(sCondition);
        }

        public int MaxClePrimaire()
        {
            // The maximum key comes back as a number and is truncated before the cast to int.
            return (int)Math.Truncate(this.SQLMaximum(CR_ID, ""));
        }
        #endregion compte et max

        #region Cascade & Sauvegarde

        public BRIDATOEnrCondition_regle[] RecupererConditionsRegleDuDossier()
        {
            base.SQLSelectEnregistrements("", "", "");

            BRIDATOEnrCondition_regle[] conditionsRegle = this.enregistrements;
            this.RecupererCascadeConditionRegle(conditionsRegle);

            // The cascade loads criteria through another table instance, so this array holds the
            // same records, now carrying criteres.
            return this.enregistrements;
        }

        public BRIDATOEnrCondition_regle[] RecupererConditionsRegleDuneRegle(int regleID)
        {
            BRIDATOEnrCondition_regle enrFiltre = new BRIDATOEnrCondition_regle();
            enrFiltre.idReg = regleID;

            // Filters on idReg only; the result replaces this instance's buffer before the
            // cascade.
            BRIDATOEnrCondition_regle[] conditionsRegle = this.RecupererParFiltre(enrFiltre);
            this.RecupererCascadeConditionRegle(conditionsRegle);

            return this.enregistrements;
        }

        private void RecupererCascadeConditionRegle(BRIDATOEnrCondition_regle[] conditionsRegle)
        {
            // One criterion table serves the whole loop; each call reloads its buffer but returns
            // a new array, so criteria given to earlier conditions stay as they were. Each rule
            // condition costs two queries: its criteria, then their values.
            BRIDATOTableCondition_critere tableRecupererConditionsCritere = new BRIDATOTableCondition_critere(this.cnx);

            foreach (BRIDATOEnrCondition_regle conditionRegle in conditionsRegle)
            {
                // Les criteres sont toujours chargés par cascader !
                conditionRegle.criteres = tableRecupererConditionsCritere.RecupererConditionsCritereDuneConditionRegle(conditionRegle.idId);
            }
        }

        public void SauvegarderConditionRegle(BRIDATOEnrCondition_regle conditionRegle)
        {
            if (conditionRegle == null)
            {
                throw new BRIDATO.Util.BRIDATOException("Condition règle invalide");
            }

            // Only a non-zero idId marks the record as coming from the database before
            // SauvegardeEnregistrement writes it on a fresh table instance.
            conditionRegle.gestionEnr.bFromBDD = conditionRegle.idId != 0;

            BRIDATOEnrCondition_regle enrConditionRegleSauvegarde = new BRIDATOTableCondition_regle(this.cnx).SauvegardeEnregistrement(conditionRegle);

            BRIDATOTableCondition_critere tableConditionsCritere = new BRIDATOTableCondition_critere(this.cnx);

            // Children are saved only when there is at least one, while the orphan check below
            // also runs for an empty array.
            if (conditionRegle.criteres != null && conditionRegle.criteres.Count() > 0)
            {
                foreach (BRIDATOEnrCondition_critere conditionsCritere in conditionRegle.criteres)
                {
                    // Children get the saved record's key before being saved;
                    // SauvegarderConditionCriteres then saves each criterion with its own values.
                    conditionsCritere.idCr = enrConditionRegleSauvegarde.idId;
                }
                tableConditionsCritere.SauvegarderConditionCriteres(conditionRegle.criteres);
            }

            if (conditionRegle.criteres != null)
            {
                // Orphan removal: stored criteria of this rule condition whose idId is not in
                // criteres are deleted along with their values. This reload also fetches values
                // for each stored criterion, though only idId is compared.
                BRIDATOEnrCondition_critere[] conditionsCriteresCorrespondantes = tableConditionsCritere.RecupererConditionsCritereDuneConditionRegle(conditionRegle.idId);
                if (conditionsCriteresCorrespondantes != null)
                {
                    BRIDATOEnrCondition_critere[] enrsASupprimer = conditionsCriteresCorrespondantes.Where(b => conditionRegle.criteres.All(o => o.idId != b.idId)).ToArray();
                    tableConditionsCritere.DeleteEnregistrements(enrsASupprimer);
                }
            }
        }

        public void SauvegarderConditionRegles(BRIDATOEnrCondition_regle[] conditionRegles)
        {
            foreach (BRIDATOEnrCondition_regle conditionRegle in conditionRegles)
            {
                this.SauvegarderConditionRegle(conditionRegle);
            }
        }

        #endregion
    }
}
