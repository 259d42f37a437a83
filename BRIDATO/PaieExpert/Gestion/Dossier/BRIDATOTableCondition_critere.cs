/*
 * Reads, counts, deletes and saves CONDITION_CRITERE rows, which sit between rule conditions
 * (CR_ID) and criteria values (BRIDATOTableCritere_valeurs, linked by the values' idCri). Selects
 * go through the base class and the result is read back from the sorted enregistrements property,
 * so a query reloads this instance's buffer; lookups made only to find rows to delete run on a
 * separate inner instance. Each delete path here removes the matching criteria values first, and
 * saving a record writes it, copies its key into its values, saves them and removes stored values
 * missing from its array.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Classe de base des accès à la table CONDITION_CRITERE
    /// </summary>
    internal class BRIDATOTableCondition_critere : BRIDATOTable<BRIDATOEnrCondition_critere>
    {
        private const string CRI_ID = "CRI_ID";
        private const string CR_ID = "CR_ID";
        private const string REF_ID = "REF_ID";

        public BRIDATOTableCondition_critere(BRIDATOBddCnx bddcnx)
            : base(bddcnx, false)
        {
        }

        internal BRIDATOTableCondition_critere(BRIDATOBddCnx bddcnx, bool barchive = false)
            : base(bddcnx, barchive)
        {
        }

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrCondition_critere);
        }

        /// <summary>
        /// Espace de stockage des enregistrements. Mis en cache ici.
        /// On utilise une méthode de type get pour simplifier l'accès à cette variable.
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrCondition_critere[] enregistrements
        {
            get
            {
                // Sorts by idId ascending on every read and returns a new array, so callers may
                // keep it while later queries reload the buffer; the records inside are the same
                // objects held by the base.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        #region gestion enregistrements

        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(BRIDATOEnrCondition_critere[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        public BRIDATOEnrCondition_critere[] RecupererTous()
        {
            // Loads every row through the base recupAll, then returns the sorted view.
            base.recupAll();
            return this.enregistrements;
        }

        public BRIDATOEnrCondition_critere[] RecupererParFiltre(params BRIDATOEnrCondition_critere[] enrsFiltre)
        {
            return this.RecupererParFiltre(enrsFiltre, String.Empty, String.Empty);
        }

        public BRIDATOEnrCondition_critere[] RecupererParFiltre(IEnumerable<BRIDATOEnrCondition_critere> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // Returning early avoids a select with no filter records, and the buffer keeps
            // whatever it held before.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrCondition_critere[0];
            }

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);

            return this.enregistrements ?? new BRIDATOEnrCondition_critere[0];
        }

        public BRIDATOEnrCondition_critere[] RecupererParCondition(string condition)
        {
            // The condition is SQL text sent as is to the base select; the key-list methods below
            // build it.
            base.SQLSelectEnregistrements(condition, "", "");

            return this.enregistrements;
        }

        public BRIDATOEnrCondition_critere[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // The empty check is required: with no key sListe stays empty and Substring(1) would
            // throw. For keys 3 and 7 the loop gives ",3,7", Substring(1) drops the leading comma
            // and the condition becomes "(<table>.CRI_ID IN (3,7))".
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrCondition_critere[0];
            }

            string sListe = "";

            foreach (int cle in cles)
            {
                sListe = sListe + "," + cle.ToString();
            }

            return this.RecupererParCondition("(" + this.getNomTable() + ".CRI_ID IN (" + sListe.Substring(1) + "))");
        }

        /// <summary>
        /// Same list building as RecupererParListeCles, but on CR_ID, the rule condition a
        /// criterion belongs to.
        /// </summary>
        public BRIDATOEnrCondition_critere[] RecupererParCondition_regles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrCondition_critere[0];
            }

            string sListe = "";

            foreach (int cle in cles)
            {
                sListe = sListe + "," + cle.ToString();
            }

            return this.RecupererParCondition("(" + this.getNomTable() + ".CR_ID IN (" + sListe.Substring(1) + "))");
        }


        public BRIDATOEnrCondition_critere[] RecupererParCondition_regle(int cle)
        {
            return this.RecupererParCondition_regles(new[] { cle });
        }


        /// <summary>
        /// Same list building, on REF_ID.
        /// </summary>
        public BRIDATOEnrCondition_critere[] RecupererParReferences(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrCondition_critere[0];
            }

            string sListe = "";

            foreach (int cle in cles)
            {
                sListe = sListe + "," + cle.ToString();
            }

            return this.RecupererParCondition("(" + this.getNomTable() + ".REF_ID IN (" + sListe.Substring(1) + "))");
        }


        public BRIDATOEnrCondition_critere[] RecupererParReference(int cle)
        {
            return this.RecupererParReferences(new[] { cle });
        }


        public bool DeleteEnregistrementsParCondition_regles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return true;
            }

            List<BRIDATOEnrCondition_critere> enrsFiltre = new List<BRIDATOEnrCondition_critere>(cles.Count());

            // Each filter record is first set to int.MinValue so that assigning the key always
            // changes the field and records idCr in the modification history, even for key 0,
            // which equals the default value.
            foreach (int cle in cles)
            {
                BRIDATOEnrCondition_critere enrFiltre = new BRIDATOEnrCondition_critere { idCr = int.MinValue };
                enrFiltre.idCr = cle;
                enrsFiltre.Add(enrFiltre);
            }

            // The lookup runs on the inner table so this instance's buffer is not reloaded; the
            // delete then goes through the overridden DeleteEnregistrements, which also removes
            // the criteria values.
            BRIDATOEnrCondition_critere[] enrsATraiter = this.GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());

            if (enrsATraiter.Length == 0)
            {
                return true;
            }

            return this.DeleteEnregistrements(enrsATraiter);
        }


        public bool DeleteEnregistrementsParCondition_regle(int cle)
        {
            return this.DeleteEnregistrementsParCondition_regles(new[] { cle });
        }


        public bool DeleteEnregistrementsParReferences(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return true;
            }

            List<BRIDATOEnrCondition_critere> enrsFiltre = new List<BRIDATOEnrCondition_critere>(cles.Count());

            foreach (int cle in cles)
            {
                // Same forcing through int.MinValue, here on idRef.
                BRIDATOEnrCondition_critere enrFiltre = new BRIDATOEnrCondition_critere { idRef = int.MinValue };
                enrFiltre.idRef = cle;
                enrsFiltre.Add(enrFiltre);
            }

            BRIDATOEnrCondition_critere[] enrsATraiter = this.GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());

            if (enrsATraiter.Length == 0)
            {
                return true;
            }

            return this.DeleteEnregistrements(enrsATraiter);
        }


        public bool DeleteEnregistrementsParReference(int cle)
        {
            return this.DeleteEnregistrementsParReferences(new[] { cle });
        }
  

        private void SupprimerDansTablesDetails(BRIDATOEnrCondition_critere[] enrs)
        {
            // The records' idId keys, as a lazy sequence over enrs, are handed to the
            // criteria-values table, which deletes values by their condition-critère key.
            IEnumerable<int> clesASupprimer = enrs.Select(e => e.idId);
            new BRIDATOTableCritere_valeurs(this.cnx).DeleteEnregistrementsParCondition_criteres(clesASupprimer);     
        }

        #endregion gestion enregistrements

        #region surcharge gestion enregistrements

        /// <summary>
        /// Secondary instance on the same connection, used for lookups that must not overwrite this
        /// instance's records; built on first use and rebuilt when cnx differs.
        /// </summary>
        private BRIDATOTableCondition_critere tableInterne;

        private BRIDATOTableCondition_critere GetTableInterne()
        {
            if (this.tableInterne == null || this.tableInterne.cnx != this.cnx)
            {
                this.tableInterne = new BRIDATOTableCondition_critere(this.cnx);
            }

            return this.tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrCondition_critere enregistrement)
        {
            // A null record counts as success; a single record goes through the array overload so
            // its criteria values are removed too.
            if (enregistrement == null)
            {
                return true;
            }

            return this.DeleteEnregistrements(new[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The key is resolved on the inner table; a key with no row counts as success.
            BRIDATOEnrCondition_critere enr = this.GetTableInterne().SelectUnEnregistrement(clePrimaire);

            if (enr == null)
            {
                return true;
            }

            return this.DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrCondition_critere[] enrs)
        {
            if (enrs == null || !enrs.Any())
            {
                return true;
            }

            // Details go first, so criteria values are removed before the rows that own them; only
            // the base delete decides the returned value.
            this.SupprimerDansTablesDetails(enrs);

            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // The condition is turned into records first so the cascade can run on their keys;
            // this reloads this instance's buffer.
            BRIDATOEnrCondition_critere[] enrsATraiter = this.RecupererParCondition(condition);

            if (!enrsATraiter.Any())
            {
                return true;
            }

            return this.DeleteEnregistrements(enrsATraiter);
        }

        #endregion surcharge gestion enregistrements

        #region compte et max
        public int Compter(IEnumerable<BRIDATOEnrCondition_critere> enrsFiltre = null)
        {
            // Each filter record becomes a parenthesised condition built by the connection, joined
            // to the others with OR; with null or no filter the empty condition is passed to
            // SQLCompte.
            string sCondition = "";

            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrCondition_critere enrFiltre in enrsFiltre)
                {
                    sCondition = this.outilSQL.ajouteCondition(sCondition, "(" + this.cnx.construitConditionFiltre(this.shema, enrFiltre) + ")", "OR");
                }
            }

            return this.SQLCompte(sCondition);
        }

        public int MaxClePrimaire()
        {
            // SQLMaximum returns a non-integer number, truncated toward zero before the cast to
            // int.
            return (int)Math.Truncate(this.SQLMaximum(CRI_ID, ""));
        }
        #endregion compte et max

        #region Cascade & Sauvegardes

        public BRIDATOEnrCondition_critere[] RecupererConditionsCritereDuDossier()
        {
            // Selects with an empty condition, then attaches each record's criteria values.
            base.SQLSelectEnregistrements("", "", "");

            BRIDATOEnrCondition_critere[] conditionsCritere = this.enregistrements;
            this.RecupererCascadeConditionCritere(conditionsCritere);

            // Rereading enregistrements yields a new sorted array of the same records, now
            // carrying criteres_valeurs, because the cascade uses its own criteria-values table
            // and leaves this buffer alone.
            return this.enregistrements;
        }

        public BRIDATOEnrCondition_critere[] RecupererConditionsCritereDuneConditionRegle(int conditionRegleID)
        {
            BRIDATOEnrCondition_critere enrFiltre = new BRIDATOEnrCondition_critere();
            enrFiltre.idCr = conditionRegleID;

            BRIDATOEnrCondition_critere[] conditionsCritere = this.RecupererParFiltre(enrFiltre);
            this.RecupererCascadeConditionCritere(conditionsCritere);

            return this.enregistrements;
        }

        public BRIDATOEnrCondition_critere[] RecupererConditionsCritereDuneReference(int referenceID)
        {
            BRIDATOEnrCondition_critere enrFiltre = new BRIDATOEnrCondition_critere();
            enrFiltre.idRef = referenceID;

            BRIDATOEnrCondition_critere[] conditionsCritere = this.RecupererParFiltre(enrFiltre);
            this.RecupererCascadeConditionCritere(conditionsCritere);

            return this.enregistrements;
        }

        private void RecupererCascadeConditionCritere(BRIDATOEnrCondition_critere[] conditionsCritere)
        {
            // Les valeurs des critères sont toujours chargés par cascader !
            BRIDATOTableCritere_valeurs tableCriteresValeurs = new BRIDATOTableCritere_valeurs(this.cnx);
            // One query fetches the values of all given criteria; they are then split in memory by
            // idCri, so a criterion without values gets an empty array rather than null.
            BRIDATOEnrCritere_valeurs[] criteresValeurs = tableCriteresValeurs.RecupererParCondition_criteres(conditionsCritere.Select(condCrit => condCrit.idId));

            foreach (BRIDATOEnrCondition_critere conditionCritere in conditionsCritere)
            {
                conditionCritere.criteres_valeurs = criteresValeurs.Where(critVal => critVal.idCri == conditionCritere.idId).ToArray();
            }
        }

        public void SauvegarderConditionCritere(BRIDATOEnrCondition_critere conditionCritere)
        {
            if (conditionCritere == null)
            {
                throw new BRIDATO.Util.BRIDATOException("Condition critère invalide");
            }

            // bFromBDD is true only for a non-zero idId, so a record with key 0 is given to
            // SauvegardeEnregistrement as not coming from the database.
            conditionCritere.gestionEnr.bFromBDD = conditionCritere.idId != 0;

            // The save runs on a fresh instance so this instance's buffer is untouched; the record
            // it returns supplies the key for the children.
            BRIDATOEnrCondition_critere enrConditionCritereSauvegarde = new BRIDATOTableCondition_critere(this.cnx).SauvegardeEnregistrement(conditionCritere);

            BRIDATOTableCritere_valeurs tableCriteresValeurs = new BRIDATOTableCritere_valeurs(this.cnx);
            if (conditionCritere.criteres_valeurs != null && conditionCritere.criteres_valeurs.Any())
            {
                foreach (BRIDATOEnrCritere_valeurs criteresValeurs in conditionCritere.criteres_valeurs)
                {
                    // Each value is pointed at the saved key before the batch save, so values of a
                    // newly written criterion link to it.
                    criteresValeurs.idCri = enrConditionCritereSauvegarde.idId;
                }
                tableCriteresValeurs.SauvegarderCriteresValeurs(conditionCritere.criteres_valeurs);
            }

            if (conditionCritere.criteres_valeurs != null)
            {
                // Orphan removal: stored values of this criterion whose idId is absent from the
                // array are deleted; for stored ids 4, 5 and 6 and in-memory ids 4 and 6, only 5
                // goes.
                BRIDATOEnrCritere_valeurs[] criteresValeursCorrespondants = tableCriteresValeurs.RecupererParCondition_critere(conditionCritere.idId);
                if (criteresValeursCorrespondants != null)
                {
                    BRIDATOEnrCritere_valeurs[] enrsASupprimer = criteresValeursCorrespondants.Where(b => conditionCritere.criteres_valeurs.All(o => o.idId != b.idId)).ToArray();
                    tableCriteresValeurs.DeleteEnregistrements(enrsASupprimer);
                }
            }
        }

        public void SauvegarderConditionCriteres(BRIDATOEnrCondition_critere[] conditionCriteres)
        {
            foreach (BRIDATOEnrCondition_critere conditionCritere in conditionCriteres)
            {
                this.SauvegarderConditionCritere(conditionCritere);
            }
        }

        #endregion

    }
}
