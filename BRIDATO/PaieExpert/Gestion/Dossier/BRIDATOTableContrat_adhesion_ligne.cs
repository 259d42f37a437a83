/*
 * Reads, counts and deletes rows of CONTRAT_ADHESION_LIGNE, where each record holds a key CAL_ID
 * and two links, CTT_ID and AL_ID. Every read first fills this instance's record set through a
 * base select. It then returns that set through the hiding enregistrements property, sorted
 * ascending by idId. Deletes by CTT_ID or AL_ID look the rows up through a second table instance
 * on the same connection and pass them down the DeleteEnregistrements overrides to the base
 * delete. Null or empty inputs return an empty array on reads, or true on deletes, without
 * querying.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    //**************************************************************
    class BRIDATOTableContrat_adhesion_ligne : BRIDATOTable<BRIDATOEnrContrat_adhesion_ligne>
    {
        /// <summary>
        /// Column names that are spliced into the IN conditions and read by MaxClePrimaire; they
        /// must match the column attributes on the record fields below.
        /// </summary>
        const string CAL_ID = "CAL_ID";
        const string CTT_ID = "CTT_ID";
        const string AL_ID = "AL_ID";

        /// <summary>
        /// Second instance used for lookups before deletes, so loading the rows to delete leaves
        /// this instance's record set as it was.
        /// </summary>
        private BRIDATOTableContrat_adhesion_ligne tableInterne;
        //----------------------------------------------------------
        public BRIDATOTableContrat_adhesion_ligne(BRIDATOBddCnx bddcnx)
            : base(bddcnx, false)
        {
        }

        //----------------------------------------------------------
        internal BRIDATOTableContrat_adhesion_ligne(BRIDATOBddCnx bddcnx, bool barchive = false)
            :base(bddcnx, barchive)
        {
        }

        //----------------------------------------------------------
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrContrat_adhesion_ligne);
        }

        //----------------------------------------------------------
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrContrat_adhesion_ligne[] enregistrements
        {
            get {
                // Sorting on the key puts every Recuperer result in CAL_ID order whatever order
                // the select produced; for example, keys loaded as 9, 2, 5 come back as 2, 5, 9.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        //**********************************************************
#pragma warning disable CS0109 // Le membre n'a pas besoin de masquer un membre hérité
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrContrat_adhesion_ligne[] enrsFiltre,string psOrderBy = "",string psLimit="")
        {
            // Hides the base method so that outside callers get the obsolete warning, while this
            // class's own code calls base directly.
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }
#pragma warning restore CS0109 // Le membre n'a pas besoin de masquer un membre hérité

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        //-----------------------------------------------------------
        public BRIDATOEnrContrat_adhesion_ligne[] RecupererTous()
        {
            this.recupAll();
            return this.enregistrements;
        }

        //-----------------------------------------------------------
        public BRIDATOEnrContrat_adhesion_ligne[] RecupererParFiltre(params BRIDATOEnrContrat_adhesion_ligne[] enrsFiltre)
        {
            // With no arguments, the params array is empty and the call returns an empty array
            // without querying.
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        //-----------------------------------------------------------
        public BRIDATOEnrContrat_adhesion_ligne[] RecupererParFiltre(IEnumerable<BRIDATOEnrContrat_adhesion_ligne> enrsFiltre,string psOrderBy,string psLimit = "")
        {
            // An absent or empty filter gives an empty result, never all rows; RecupererTous is
            // the way to read the whole table.
            if (enrsFiltre == null || !enrsFiltre.Any())
                return new BRIDATOEnrContrat_adhesion_ligne[] { };
            
            // The count returned by the select is ignored; the rows are read back from the record
            // set it fills.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            
            return this.enregistrements ?? new BRIDATOEnrContrat_adhesion_ligne[] { };
        }

        //-----------------------------------------------------------
        public BRIDATOEnrContrat_adhesion_ligne[] RecupererParCondition(string condition)
        {
            // The condition goes to the select as raw SQL text, with empty ordering and limit
            // strings; the key-list methods below build it for the caller.
            base.SQLSelectEnregistrements(condition,"","");
            return this.enregistrements;
        }

        //-----------------------------------------------------------
        public BRIDATOEnrContrat_adhesion_ligne[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrContrat_adhesion_ligne[] { };

            // Builds the IN list by prefixing each key with a comma and dropping the first
            // character. For example, keys 4 and 7 give ",4,7", then "4,7", then (TABLE.CAL_ID IN
            // (4,7)), with TABLE taken from getNomTable. The empty check above guarantees a
            // leading comma for Substring(1) to remove.
            string strIns = "";
            foreach (var cle in cles)
                strIns += "," + cle.ToString();

            return RecupererParCondition("(" + getNomTable() + "." + CAL_ID + " IN (" + strIns.Substring(1) + "))");
        }

        //-----------------------------------------------------------
        public BRIDATOEnrContrat_adhesion_ligne[] RecupererParAdhesion_lignes(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrContrat_adhesion_ligne[] { };

            // Same comma-joined IN list as RecupererParListeCles, built here on the AL_ID column.
            string strIns = "";
            foreach (var cle in cles)
                strIns += "," + cle.ToString();

            return RecupererParCondition("(" + getNomTable() + "." + AL_ID + " IN (" + strIns.Substring(1) + "))");
        }

        //-----------------------------------------------------------
        public BRIDATOEnrContrat_adhesion_ligne[] RecupererParAdhesion_ligne(int cle)
        {
            // One-element array, so the condition becomes AL_ID IN (cle).
            return  RecupererParAdhesion_lignes(new int[] { cle });
        }

        //-----------------------------------------------------------
        public BRIDATOEnrContrat_adhesion_ligne[] RecupererParContrats(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrContrat_adhesion_ligne[] { };

            // Same IN list, built here on CTT_ID.
            string strIns = "";
            foreach (var cle in cles)
                strIns += "," + cle.ToString();

            return RecupererParCondition("(" + getNomTable() + "." + CTT_ID + " IN (" + strIns.Substring(1) + "))");
        }

        //-----------------------------------------------------------
        public BRIDATOEnrContrat_adhesion_ligne[] RecupererParContrat(int cle)
        {
            return  RecupererParContrats(new int[] { cle });
        }

        //**********  destructions d'enregistrements en cascade ***********
        //-----------------------------------------------------------
        public bool DeleteEnregistrementsParAdhesion_lignes(IEnumerable<int> cles)
        {
            // Having nothing to delete counts as success.
            if (cles == null || !cles.Any())
                return true;

            var lstFiltre = new List<BRIDATOEnrContrat_adhesion_ligne>(cles.Count());
            foreach (var cle in cles)
            {
                // The setter stores and logs only a value that differs from the current one.
                // Passing through Int32.MinValue first makes the key always logged under
                // private_idAl; for example, key 0 goes default 0, then MinValue, then 0, whereas
                // assigning 0 over the default 0 would log nothing.
                var enr = new BRIDATOEnrContrat_adhesion_ligne { idAl = Int32.MinValue };
                enr.idAl = cle;
                lstFiltre.Add(enr);
            }
            // The lookup runs on the internal instance so that this instance's loaded records stay
            // as they were; the rows it finds are then deleted through this instance.
            var enrs = this.GetTableInterne().RecupererParFiltre(lstFiltre.ToArray());
            if (enrs.Length == 0)
                return true;

            return this.DeleteEnregistrements(enrs);
        }

        //-----------------------------------------------------------
        public bool DeleteEnregistrementsParAdhesion_ligne(int cle)
        {
            return  this.DeleteEnregistrementsParAdhesion_lignes(new int[] { cle });
        }

        //-----------------------------------------------------------
        public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return true;

            var lstFiltre = new List<BRIDATOEnrContrat_adhesion_ligne>(cles.Count());
            foreach (var cle in cles)
            {
                // Same Int32.MinValue step as for idAl, so a contract key of 0 still logs idCtt.
                var enr = new BRIDATOEnrContrat_adhesion_ligne { idCtt = Int32.MinValue };
                enr.idCtt = cle;
                lstFiltre.Add(enr);
            }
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



#pragma warning restore CS0109 // Le membre n'a pas besoin de masquer un membre hérité

        //**********************************************************
        private BRIDATOTableContrat_adhesion_ligne GetTableInterne()
        {
            // Builds the internal instance on first use and rebuilds it when this instance's cnx
            // no longer matches, so lookups run on the connection the delete uses.
            if (this.tableInterne == null || this.tableInterne.cnx != this.cnx)
                this.tableInterne = new BRIDATOTableContrat_adhesion_ligne(this.cnx);

            return this.tableInterne;
        }

        //-----------------------------------------------------------
        public override bool DeleteEnregistrement(BRIDATOEnrContrat_adhesion_ligne enregistrement)
        {
            // A null record is treated as already deleted.
            if (enregistrement == null)
                return true;
            
            // Funnels the single record into the array overload, so every delete path ends in the
            // same base call.
            return this.DeleteEnregistrements(new BRIDATOEnrContrat_adhesion_ligne[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Looks the key up through the internal instance; a missing row returns true, and
            // otherwise the record found goes through the record overload.
            var enr = GetTableInterne().SelectUnEnregistrement(clePrimaire, null);
            if (enr == null)
                return true;
            
            return this.DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrContrat_adhesion_ligne[] enrs)
        {
            // The single place that calls base.DeleteEnregistrements; null or empty arrays stop
            // here with true.
            if (enrs == null || !enrs.Any())
                return true;

            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Unlike the other deletes, this lookup runs on this instance, so its record set is
            // replaced by the matching rows before they are deleted.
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
        public int Compter(IEnumerable<BRIDATOEnrContrat_adhesion_ligne> enrsFiltre = null)
        {
            string strCondition = "";
            if (enrsFiltre != null)
            {
                foreach (var enr in enrsFiltre)
                {
                    // The connection turns each filter record into a condition, which is OR-ed
                    // into the total, so a row counts if it matches any filter record. With a null
                    // or empty filter the condition stays empty.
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
            decimal val = SQLMaximum(CAL_ID, "");
            // SQLMaximum returns a decimal; Math.Truncate drops any fraction and Decimal.ToInt32
            // throws OverflowException outside the int range. For example, 42 gives 42.
            return Decimal.ToInt32(Math.Truncate(val));
        }
        #endregion MaxClePrimaire
    }

    //**************************************************************
    [BRIDATOAttributTableBdd("CONTRAT_ADHESION_LIGNE", false, false)]
    public class BRIDATOEnrContrat_adhesion_ligne : BRIDATOEnr
    {
        /// <summary>
        /// The second attribute argument is true on this field only, the CAL_ID column used as the
        /// key elsewhere in this file.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CAL_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AC_NONE, true, false, 162, 0)]
        int private_idId;
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AC_NONE, true, false, 162, 0)]
        int private_idCtt;
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("AL_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AC_NONE, true, false, 162, 0)]
        int private_idAl;
        /// <summary>
        /// CONSTRUCTEUR 
        /// Initialise l'enregistrement a partir de ses valeurs par defaut
        /// </summary>
        public BRIDATOEnrContrat_adhesion_ligne()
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
            return typeof(BRIDATOTableContrat_adhesion_ligne);
        }

        //-----------------------------------------------------------
        public override string ToString()
        {
            // Shows only the key; for example, CAL_ID 15 gives "15".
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
                // Reassigning the current value neither stores nor logs anything, so
                // AjouteHistoriqueModification sees only real changes.
                if (value != this.private_idId)
                {
                    this.private_idId = value;
                    this.AjouteHistoriqueModification("private_idId");
                }
            }
            #endregion Mutateur de la propriété idId 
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
                if (value != this.private_idCtt)
                {
                    this.private_idCtt = value;
                    this.AjouteHistoriqueModification("private_idCtt");
                }
            }
            #endregion Mutateur de la propriété idCtt 
        }
        
        
        public int idAl
        {
            #region Accesseur de la propriété idAl 
            get
            {
                return this.private_idAl;
            }
            #endregion Accesseur de la propriété idAl 
            #region Mutateur de la propriété idAl

            set
            {
                // Same change-only logging under private_idAl; the cascade deletes depend on it
                // through their Int32.MinValue step.
                if (value != this.private_idAl)
                {
                    this.private_idAl = value;
                    this.AjouteHistoriqueModification("private_idAl");
                }
            }
            #endregion Mutateur de la propriété idAl 
        }


        // Noms employés par le calcul de la DSN (partie 003). CONTRAT_ADHESION_LIGNE ne tient que le contrat et la
        // ligne d'adhésion : elle ne porte ni l'adhésion de cette ligne (idAdhesion), ni prestation d'un organisme
        // complémentaire, ni référence de son contrat.
        public int idCt => idCtt;
        /// <summary>
        /// Read-only; each returns the same fixed value for every record, 0 for the ids and an
        /// empty string for the texts.
        /// </summary>
        public int idDos => 0;
        public int idAdhesion => 0;
        public string sTypePrestationPMO => "";
        public string sReference => "";
        public int iIdOrgofc => 0;
    }
}
