/*
 * Reads, counts, saves and deletes rows of CONTRAT_PARAM_EVT, where each record links a PE_ID to a
 * CTT_ID under the key CPE_ID. Reads fill this instance's record set through the base select and
 * return it sorted by idId. Deletes by link column look the rows up through a second instance on
 * the same connection and end in the base delete. SauvegarderContratParamEvt and
 * SupprimerContratParamEvtDuContrat look up a PE_ID and CTT_ID pair with RecupererParFiltre, then
 * save or delete the first match, so calling them replaces this instance's loaded records. Null or
 * empty inputs to the read and cascade helpers return an empty array or true without querying.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    //**************************************************************
    class BRIDATOTableContrat_param_evt : BRIDATOTable<BRIDATOEnrContrat_param_evt>
    {
        /// <summary>
        /// Column names used by the IN conditions and by MaxClePrimaire; they must match the field
        /// attributes of BRIDATOEnrContrat_param_evt.
        /// </summary>
        const string CPE_ID = "CPE_ID";
        const string PE_ID = "PE_ID";
        const string CTT_ID = "CTT_ID";

        /// <summary>
        /// Second instance used for lookups before deletes, so finding the rows to delete does not
        /// overwrite this instance's record set.
        /// </summary>
        private BRIDATOTableContrat_param_evt tableInterne;
        //----------------------------------------------------------
        public BRIDATOTableContrat_param_evt(BRIDATOBddCnx bddcnx)
            : base(bddcnx, false)
        {
        }

        //----------------------------------------------------------
        internal BRIDATOTableContrat_param_evt(BRIDATOBddCnx bddcnx, bool barchive = false)
            :base(bddcnx, barchive)
        {
        }

        //----------------------------------------------------------
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrContrat_param_evt);
        }

        //----------------------------------------------------------
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrContrat_param_evt[] enregistrements
        {
            get {
                // Every Recuperer result comes back in CPE_ID order; FirstOrDefault on a result
                // therefore yields the lowest key among the matches.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        //**********************************************************
#pragma warning disable CS0109 // Le membre n'a pas besoin de masquer un membre hérité
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrContrat_param_evt[] enrsFiltre,string psOrderBy = "",string psLimit="")
        {
            // Hides the base method so that outside callers get the obsolete warning; this class
            // itself calls base directly.
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }
#pragma warning restore CS0109 // Le membre n'a pas besoin de masquer un membre hérité

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        //-----------------------------------------------------------
        public BRIDATOEnrContrat_param_evt[] RecupererTous()
        {
            // Loads the whole table into this instance, then returns the sorted copy.
            this.recupAll();
            return this.enregistrements;
        }

        //-----------------------------------------------------------
        public BRIDATOEnrContrat_param_evt[] RecupererParFiltre(params BRIDATOEnrContrat_param_evt[] enrsFiltre)
        {
            // Called with a single record by the save and remove methods below; called with none,
            // it returns an empty array without querying.
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        //-----------------------------------------------------------
        public BRIDATOEnrContrat_param_evt[] RecupererParFiltre(IEnumerable<BRIDATOEnrContrat_param_evt> enrsFiltre,string psOrderBy,string psLimit = "")
        {
            // An absent or empty filter gives an empty result rather than all rows.
            if (enrsFiltre == null || !enrsFiltre.Any())
                return new BRIDATOEnrContrat_param_evt[] { };
            
            // The select's count is ignored; the rows are read back from the record set it fills.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            
            return this.enregistrements ?? new BRIDATOEnrContrat_param_evt[] { };
        }

        //-----------------------------------------------------------
        public BRIDATOEnrContrat_param_evt[] RecupererParCondition(string condition)
        {
            // Raw SQL condition with no ordering or limit, as built by the key-list methods.
            base.SQLSelectEnregistrements(condition,"","");
            return this.enregistrements;
        }

        //-----------------------------------------------------------
        public BRIDATOEnrContrat_param_evt[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrContrat_param_evt[] { };

            // Comma-prefix join with the first comma dropped. For example, keys 3, 8 and 11 give
            // (TABLE.CPE_ID IN (3,8,11)), with TABLE from getNomTable. The empty check above
            // ensures Substring(1) has a comma to remove.
            string strIns = "";
            foreach (var cle in cles)
                strIns += "," + cle.ToString();

            return RecupererParCondition("(" + getNomTable() + "." + CPE_ID + " IN (" + strIns.Substring(1) + "))");
        }

        //-----------------------------------------------------------
        public BRIDATOEnrContrat_param_evt[] RecupererParContrats(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrContrat_param_evt[] { };

            // Same IN list as RecupererParListeCles, built on CTT_ID.
            string strIns = "";
            foreach (var cle in cles)
                strIns += "," + cle.ToString();

            return RecupererParCondition("(" + getNomTable() + "." + CTT_ID + " IN (" + strIns.Substring(1) + "))");
        }

        //-----------------------------------------------------------
        public BRIDATOEnrContrat_param_evt[] RecupererParContrat(int cle)
        {
            // One-element array, giving CTT_ID IN (cle).
            return  RecupererParContrats(new int[] { cle });
        }

        //-----------------------------------------------------------
        public BRIDATOEnrContrat_param_evt[] RecupererParParam_evenements(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrContrat_param_evt[] { };

            // Same IN list, built on PE_ID.
            string strIns = "";
            foreach (var cle in cles)
                strIns += "," + cle.ToString();

            return RecupererParCondition("(" + getNomTable() + "." + PE_ID + " IN (" + strIns.Substring(1) + "))");
        }

        //-----------------------------------------------------------
        public BRIDATOEnrContrat_param_evt[] RecupererParParam_evenement(int cle)
        {
            return  RecupererParParam_evenements(new int[] { cle });
        }

        //**********  destructions d'enregistrements en cascade ***********
        //-----------------------------------------------------------
        public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
        {
            // Having nothing to delete counts as success.
            if (cles == null || !cles.Any())
                return true;

            var lstFiltre = new List<BRIDATOEnrContrat_param_evt>(cles.Count());
            foreach (var cle in cles)
            {
                // Setters log only differing values; going through Int32.MinValue first makes the
                // key logged even when it is 0, which is the field's default.
                var enr = new BRIDATOEnrContrat_param_evt { idCtt = Int32.MinValue };
                enr.idCtt = cle;
                lstFiltre.Add(enr);
            }
            // The lookup uses the internal instance so this instance's loaded records stay as they
            // were; the rows found are then deleted through this instance.
            var enrs = this.GetTableInterne().RecupererParFiltre(lstFiltre.ToArray());
            if (enrs.Length == 0)
                return true;

            return this.DeleteEnregistrements(enrs);
        }

        //-----------------------------------------------------------
        public bool DeleteEnregistrementsParContrat(int cle)
        {
            return  this.DeleteEnregistrementsParContrats(new int[] { cle });
        }

        //-----------------------------------------------------------
        public bool DeleteEnregistrementsParParam_evenements(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return true;

            var lstFiltre = new List<BRIDATOEnrContrat_param_evt>(cles.Count());
            foreach (var cle in cles)
            {
                // Same Int32.MinValue step, so a PE_ID of 0 still logs idPe.
                var enr = new BRIDATOEnrContrat_param_evt { idPe = Int32.MinValue };
                enr.idPe = cle;
                lstFiltre.Add(enr);
            }
            var enrs = this.GetTableInterne().RecupererParFiltre(lstFiltre.ToArray());
            if (enrs.Length == 0)
                return true;

            return this.DeleteEnregistrements(enrs);
        }

        //-----------------------------------------------------------
        public bool DeleteEnregistrementsParParam_evenement(int cle)
        {
            return  this.DeleteEnregistrementsParParam_evenements(new int[] { cle });
        }



#pragma warning restore CS0109 // Le membre n'a pas besoin de masquer un membre hérité

        //**********************************************************
        private BRIDATOTableContrat_param_evt GetTableInterne()
        {
            // Created on first use, and rebuilt when this instance's cnx no longer matches, so
            // lookups run on the connection the delete uses.
            if (this.tableInterne == null || this.tableInterne.cnx != this.cnx)
                this.tableInterne = new BRIDATOTableContrat_param_evt(this.cnx);

            return this.tableInterne;
        }

        //-----------------------------------------------------------
        public override bool DeleteEnregistrement(BRIDATOEnrContrat_param_evt enregistrement)
        {
            // A null record is treated as already deleted.
            if (enregistrement == null)
                return true;
            
            return this.DeleteEnregistrements(new BRIDATOEnrContrat_param_evt[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Looks the key up through the internal instance; a missing row returns true, and a
            // found row is deleted through the record overload, then the array overload.
            var enr = GetTableInterne().SelectUnEnregistrement(clePrimaire, null);
            if (enr == null)
                return true;
            
            return this.DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrContrat_param_evt[] enrs)
        {
            // The single call into base.DeleteEnregistrements; null or empty arrays stop here with
            // true.
            if (enrs == null || !enrs.Any())
                return true;

            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // This lookup uses this instance itself, so its record set becomes the rows matching
            // the condition before they are deleted.
            var enrs = RecupererParCondition(condition);
            if (!enrs.Any())
                return true;

            return this.DeleteEnregistrements(enrs);
        }

        #region compter
        /// <summary>
        /// Compte le nombre d'enregistrement de la table
        /// </summary>
        /// <returns>Le nombre d'enregistrement</returns>
        public int Compter(IEnumerable<BRIDATOEnrContrat_param_evt> enrsFiltre = null)
        {
            string strCondition = "";
            if (enrsFiltre != null)
            {
                foreach (var enr in enrsFiltre)
                {
                    // The connection turns each filter record into a condition, which is OR-ed
                    // into the total, so a row counts if it matches any of them. With a null or
                    // empty filter the condition stays empty.
                    strCondition = outilSQL.ajouteCondition(strCondition, "(" + cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");
                }
            }

            return base.SQLCompte(strCondition);
        }
        #endregion compter

        #region MaxClePrimaire
        /// <summary>
        /// Retourne la valeur maximum de la clé primaire de cette table
        /// </summary>
        /// <returns>MaxClePrimaire</returns>
        public int MaxClePrimaire()
        {
            decimal val = SQLMaximum(CPE_ID, "");
            // Math.Truncate drops any fraction of the decimal maximum, and Decimal.ToInt32 throws
            // OverflowException outside the int range. For example, 57 gives 57.
            return Decimal.ToInt32(Math.Truncate(val));
        }
        #endregion MaxClePrimaire

        #region Méthodes
        public void SauvegarderContratParamEvt(int idParamEvt,int idCtt)
        {
            // Filter record carrying both the event parameter id and the contract id to look for.
            var enrFiltre = new BRIDATOEnrContrat_param_evt();
            enrFiltre.idPe = idParamEvt;
            enrFiltre.idCtt = idCtt;
            // This lookup runs on this instance and replaces its record set. Because results are
            // sorted by idId, when several rows match, the one with the lowest CPE_ID is used.
            var enr = RecupererParFiltre(enrFiltre).FirstOrDefault();
            if (enr == null)
            {
                enr = new BRIDATOEnrContrat_param_evt();
                // A new record starts with key 0 and the two link ids; when a match was found it
                // is saved as read, without changes here.
                enr.idId = 0;
                enr.idPe = idParamEvt;
                enr.idCtt = idCtt;
            }
            // Both branches reach the save: the existing row, or the new record built above.
            SauvegardeEnregistrement(enr);
        }

        public void SauvegarderContratParamEvtPourContrats(int idParamEvt, int[] idCtts)
        {
            // One lookup and one save per contract id, in array order; a repeated id repeats the
            // work for the same pair.
            foreach (var idCtt in idCtts)
            {
                SauvegarderContratParamEvt(idParamEvt, idCtt);
            }
        }

        public void SupprimerContratParamEvtDuContrat(int idParamEvt, int idCtt)
        {
            var enrFiltre = new BRIDATOEnrContrat_param_evt();
            enrFiltre.idPe = idParamEvt;
            enrFiltre.idCtt = idCtt;
            var enr = RecupererParFiltre(enrFiltre).FirstOrDefault();
            if (enr != null)
            {
                // The cast picks the key overload, which re-reads the row through the internal
                // instance before deleting. If several rows match the pair, only the one with the
                // lowest CPE_ID is removed.
                DeleteEnregistrement((object)enr.idId);
            }
        }
        #endregion Méthodes
    }

    //**************************************************************
    [BRIDATOAttributTableBdd("CONTRAT_PARAM_EVT", false, false)]
    public class BRIDATOEnrContrat_param_evt : BRIDATOEnr
    {
        /// <summary>
        /// The second attribute argument is true on this field only, the CPE_ID column that
        /// MaxClePrimaire and RecupererParListeCles use.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CPE_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AC_NONE, true, false, 8, 0)]
        int private_idId;
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("PE_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AC_NONE, true, false, 8, 0)]
        int private_idPe;
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AC_NONE, true, false, 8, 0)]
        int private_idCtt;
        /// <summary>
        /// CONSTRUCTEUR 
        /// Initialise l'enregistrement a partir de ses valeurs par defaut
        /// </summary>
        public BRIDATOEnrContrat_param_evt()
            : base()
        {
        }

        //-----------------------------------------------------------
        /// <summary>
        /// Lecture du type de la table
        /// </summary>
        /// <returns>type de la table</returns>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableContrat_param_evt);
        }

        //-----------------------------------------------------------
        public override string ToString()
        {
            // Shows only the key; for example, CPE_ID 15 gives "15".
            return private_idId.ToString();
        }

        public int idId
        {
            #region Accesseur de la propriété idId 
            get
            {
                return this.private_idId;
            }
            #endregion Accesseur de la propriété idId 
            #region Mutateur de la propriété idId

            set
            {
                // Reassigning the current value neither stores nor logs anything, so the
                // modification history holds only real changes.
                if (value != this.private_idId)
                {
                    this.private_idId = value;
                    this.AjouteHistoriqueModification("private_idId");
                }
            }
            #endregion Mutateur de la propriété idId 
        }

        public int idPe
        {
            #region Accesseur de la propriété idPe 
            get
            {
                return this.private_idPe;
            }
            #endregion Accesseur de la propriété idPe 
            #region Mutateur de la propriété idPe

            set
            {
                // Same change-only logging under private_idPe; the cascade delete by event
                // parameter relies on it through its Int32.MinValue step.
                if (value != this.private_idPe)
                {
                    this.private_idPe = value;
                    this.AjouteHistoriqueModification("private_idPe");
                }
            }
            #endregion Mutateur de la propriété idPe 
        }
        
        
        public int idCtt
        {
            #region Accesseur de la propriété idCtt 
            get
            {
                return this.private_idCtt;
            }
            #endregion Accesseur de la propriété idCtt 
            #region Mutateur de la propriété idCtt

            set
            {
                // Same change-only logging under private_idCtt.
                if (value != this.private_idCtt)
                {
                    this.private_idCtt = value;
                    this.AjouteHistoriqueModification("private_idCtt");
                }
            }
            #endregion Mutateur de la propriété idCtt 
        }

    }
}
