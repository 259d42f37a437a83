/*
 * Serves RTT_SUIVI records from the database through a typed wrapper over BRIDATOTable. Each
 * lookup loads rows into the table's in-memory set and returns them as a new array sorted by idId.
 * The filter, key-list and contract lookups return an empty array without querying when given
 * nothing. Deletion by contract and deletion by primary key first select the matching rows on a
 * second instance kept for the same connection, so this instance's loaded set is not replaced. The
 * rows then go to the base delete, and every delete path returns true when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal class BRIDATOTableRtt_suivi:BRIDATO.SQL.BRIDATOTable<Gestion.Dossier.BRIDATOEnrRtt_suivi>
    {
        #region Constructeurs
        public BRIDATOTableRtt_suivi(BRIDATO.SQL.BRIDATOBddCnx bddcnx):base(bddcnx)
        {
        }
        
        internal BRIDATOTableRtt_suivi(BRIDATO.SQL.BRIDATOBddCnx bddcnx,bool barchive=false):base(bddcnx,barchive)
        {
        }
        #endregion
        
        #region BRIDATOTable abstract implementation
        /// <summary>
        /// Retourne le type d'instance de BRIDATOEnregistrement géré par cette table.
        /// </summary>
        /// <returns></returns>
        protected override Type getTypeEnregistrement()
        {
            return typeof(Gestion.Dossier.BRIDATOEnrRtt_suivi);
        }
        #endregion
        
        #region Enregistrements chargés
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public BRIDATOEnrRtt_suivi[] enregistrements
        {
            get
            {
                // Hides the base property: each read builds a fresh array ordered by idId, so
                // results inside the class are always sorted, and reordering or replacing elements
                // of the returned array leaves the loaded set as it was.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }
        
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(Gestion.Dossier.BRIDATOEnrRtt_suivi[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }
        #endregion
        
        #region Touts les enregistrements
        [Obsolete("Utiliser la méthode RecupererTous")]
        public void recupAll()
        {
            base.recupAll();
        }

        public BRIDATOEnrRtt_suivi[] RecupererTous()
        {
            // recupAll fills the loaded set; what comes back is the sorted copy of it.
            base.recupAll();
            return this.enregistrements;
        }
        #endregion
        
        #region Enregistrements par clé
        public BRIDATOEnrRtt_suivi[] RecupererParFiltre(params BRIDATOEnrRtt_suivi[] enrsFiltre)
        {
            return this.RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        public BRIDATOEnrRtt_suivi[] RecupererParFiltre(IEnumerable<BRIDATOEnrRtt_suivi> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns at once, so no select runs and the set loaded by an
            // earlier call stays as it was.
            if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrRtt_suivi[0];
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return this.enregistrements ?? new BRIDATOEnrRtt_suivi[0];
        }
        #endregion

        #region Enregistrements par condition
        public BRIDATOEnrRtt_suivi[] RecupererParCondition(string condition)
        {
            // This resolves to the inherited string overload, and the condition text is used
            // unchanged, so callers must pass valid SQL with table-qualified columns.
            this.SQLSelectEnregistrements(condition, "", "");
            return this.enregistrements;
        }
        #endregion
        
        #region Enregistrements par liste de clés
        public BRIDATOEnrRtt_suivi[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // The guard also protects Substring(1) below, which throws on an empty string.
            if (cles == null || !cles.Any()) return new BRIDATOEnrRtt_suivi[0];

            string sCles = "";
            foreach (int cle in cles)
            {
                sCles = sCles + "," + cle;
            }
        
            // Keys 3, 7 and 9 build ",3,7,9", and dropping the leading comma gives (<table>.RS_ID
            // IN (3,7,9)), with the table name taken from getNomTable. Duplicate keys stay in the
            // list.
            return this.RecupererParCondition($"({this.getNomTable()}.RS_ID IN ({sCles.Substring(1)}))");
        }

        #endregion
        
        #region Enregistrements par liste de contrats
        public BRIDATOEnrRtt_suivi[] RecupererParContrats(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) return new BRIDATOEnrRtt_suivi[0];
            
            string sCles = "";
            foreach (int cle in cles)
            {
                sCles = sCles + "," + cle;
            }
        
            // Builds the list the same way as RecupererParListeCles but matches it against CTT_ID,
            // returning every row whose contract id is listed.
            return this.RecupererParCondition($"({this.getNomTable()}.CTT_ID IN ({sCles.Substring(1)}))");
        }

        public BRIDATOEnrRtt_suivi[] RecupererParContrat(int cle)
        {
            return this.RecupererParContrats(new[] { cle });
        }
        #endregion
        
        #region Suppression de tous les enregistrements d'un critere par liste de contrats
        
        public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) return true;
            
            var enrs = new List<BRIDATOEnrRtt_suivi>(cles.Count());
            foreach (int cle in cles)
            {
                // Starting idCtt at Int32.MinValue makes the next assignment a real change even
                // when cle is 0. Otherwise 0 would equal the field's default, and the setter would
                // skip the AjouteHistoriqueModification call.
                var enr = new BRIDATOEnrRtt_suivi { idCtt = Int32.MinValue };
                enr.idCtt = cle;
                enrs.Add(enr);
            }
            // The select runs on the internal table, so the rows already loaded into this instance
            // are not touched by the lookup.
            BRIDATOEnrRtt_suivi[] enrsASupprimer = this.GetTableInterne().RecupererParFiltre(enrs.ToArray());
            if (enrsASupprimer.Length == 0)return true;
            return this.DeleteEnregistrements(enrsASupprimer);
        }

        public bool DeleteEnregistrementsParContrat(int cle)
        {
            return this.DeleteEnregistrementsParContrats(new []{cle});
        }
        #endregion
        
        #region Table interne
        private BRIDATOTableRtt_suivi tableInterne;
        /// <summary>
        /// Retourne une instance de la table interne en utilisant la cnx principale si celle utilise par la table est différente de la cnx courante
        /// </summary>
        /// <returns></returns>
        private BRIDATOTableRtt_suivi GetTableInterne()
        {
            // A new instance is built on first use and again whenever this table's cnx has
            // changed, so lookups always run on the current connection.
            if (this.tableInterne == null || (this.tableInterne.cnx != this.cnx))
            {
                this.tableInterne = new BRIDATOTableRtt_suivi(this.cnx);
            }
            return this.tableInterne;
        }
        #endregion
        
        #region Suppression
        public override bool DeleteEnregistrement(Gestion.Dossier.BRIDATOEnrRtt_suivi enregistrement)
        {
            if (enregistrement == null) return true;
            return this.DeleteEnregistrements(new []{enregistrement});
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // A missing key returns true, so having nothing to delete counts as success.
            var enr = this.GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null) return true;
            return this.DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(Gestion.Dossier.BRIDATOEnrRtt_suivi[] enrs)
        {
            if (enrs == null || !enrs.Any()) return true;
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Unlike the contract path, this lookup runs on this instance, so its loaded set is
            // replaced by the rows about to be deleted.
            BRIDATOEnrRtt_suivi[] enrs = this.RecupererParCondition(condition);
            if (!enrs.Any()) return true;
            return this.DeleteEnregistrements(enrs);
        }
        #endregion
        
        #region Compteur d'enregistrements
        public int Compter(IEnumerable<BRIDATOEnrRtt_suivi> enrsFiltre = null)
        {
            string sCondition = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrRtt_suivi enr in enrsFiltre)
                {
                    // Each filter record becomes a parenthesised condition from
                    // construitConditionFiltre, joined to the previous ones with OR. A null or
                    // empty sequence leaves the condition empty for SQLCompte.
                    sCondition = this.outilSQL.ajouteCondition(sCondition, "(" + this.cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");
                }
            }
            return base.SQLCompte(sCondition);
        }
        #endregion
    
        #region Code ajouté à la génération
        /// <summary>
        /// Only RS_ID is used in this class; the other constants name the remaining columns.
        /// </summary>
        private const string RS_ID = "RS_ID";
        private const string RS_PERIODE = "RS_PERIODE";
        private const string CTT_ID = "CTT_ID";
        private const string RS_R_JOURS_TRAVAILLES = "RS_R_JOURS_TRAVAILLES";
        private const string RS_R_FERIE_TRAVAILLE = "RS_R_FERIE_TRAVAILLE";
        private const string RS_R_CP_PRIS = "RS_R_CP_PRIS";
        private const string RS_R_ABS = "RS_R_ABS";
        private const string RS_R_REPOS_ACQUIS = "RS_R_REPOS_ACQUIS";
        private const string RS_R_REPOS_PRIS = "RS_R_REPOS_PRIS";
        private const string RS_R_JR_RENONCE_T1 = "RS_R_JR_RENONCE_T1";
        private const string RS_R_JR_RENONCE_T2 = "RS_R_JR_RENONCE_T2";
        private const string RS_R_VAL_JR_HORS_MAJO = "RS_R_VAL_JR_HORS_MAJO";
        private const string RS_R_MODIF_REPOS_ACQUIS = "RS_R_MODIF_REPOS_ACQUIS";
        private const string RS_R_JR_REPOS_AVANT_RACHAT = "RS_R_JR_REPOS_AVANT_RACHAT";

        /// <summary>
        /// retourne le max pour ID
        /// </summary>
        /// <returns></returns>
        public int MaxClePrimaire()
        {
            // The result of SQLMaximum is unboxed to decimal, truncated toward zero and converted,
            // so a maximum of 42 gives 42; a value outside the Int32 range throws
            // OverflowException.
            return decimal.ToInt32(Math.Truncate((decimal)base.SQLMaximum(RS_ID, "")));
        }

        #endregion
    }
}
