/*
 * Gives typed access to RU_PRORATA_ABS rows, following the same pattern as the RTT_SUIVI wrapper.
 * Lookups load rows into the in-memory set and return a new array sorted by idId. Empty inputs
 * return an empty array or true at once, and deletes by REG_ID select through a separate instance
 * kept on the current connection. SauvegarderRuProrataAbs refuses a null record or a changed key
 * on a database-loaded record, then saves through a fresh table on the same connection.
 * SauvegarderRubsProrataAbs applies it to each array element in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal class BRIDATOTableRu_prorata_abs:BRIDATO.SQL.BRIDATOTable<Gestion.Dossier.BRIDATOEnrRu_prorata_abs>
    {
        #region Constructeurs
        public BRIDATOTableRu_prorata_abs(BRIDATO.SQL.BRIDATOBddCnx bddcnx) : base(bddcnx)
        {
        }
        
        internal BRIDATOTableRu_prorata_abs(BRIDATO.SQL.BRIDATOBddCnx bddcnx,bool barchive=false):base(bddcnx,barchive)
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
            return typeof(Gestion.Dossier.BRIDATOEnrRu_prorata_abs);
        }
        #endregion
        
        #region Enregistrements chargés
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public BRIDATOEnrRu_prorata_abs[] enregistrements
        {
            get
            {
                // Sorting by idId here is what puts every Recuperer result in key order, whatever
                // order the query returned.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }
        
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(Gestion.Dossier.BRIDATOEnrRu_prorata_abs[] enrsFiltre, string psOrderBy = "", string psLimit = "")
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

        public BRIDATOEnrRu_prorata_abs[] RecupererTous()
        {
            base.recupAll();
            return this.enregistrements;
        }
        #endregion
        
        #region Enregistrements par clé
        public BRIDATOEnrRu_prorata_abs[] RecupererParFiltre(params BRIDATOEnrRu_prorata_abs[] enrsFiltre)
        {
            return this.RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        public BRIDATOEnrRu_prorata_abs[] RecupererParFiltre(IEnumerable<BRIDATOEnrRu_prorata_abs> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter gives a fresh empty array without querying.
            if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrRu_prorata_abs[0];
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return this.enregistrements ?? new BRIDATOEnrRu_prorata_abs[0];
        }
        #endregion

        #region Enregistrements par condition
        public BRIDATOEnrRu_prorata_abs[] RecupererParCondition(string condition)
        {
            // Resolves to the inherited string overload; the condition text becomes the query's
            // filter unchanged.
            this.SQLSelectEnregistrements(condition, "", "");
            return this.enregistrements;
        }
        #endregion
        
        #region Enregistrements par liste de clés
        public BRIDATOEnrRu_prorata_abs[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // Without this guard, sCles would stay empty and Substring(1) would throw
            // ArgumentOutOfRangeException.
            if (cles == null || !cles.Any()) return new BRIDATOEnrRu_prorata_abs[0];

            string sCles = "";
            foreach (int cle in cles)
            {
                sCles = sCles + "," + cle;
            }

            // For keys 12 and 5, sCles is ",12,5" and the condition reads (<table>.RPA_ID IN
            // (12,5)); the result is still sorted by idId, not in the order the keys were given.
            return this.RecupererParCondition($"({this.getNomTable()}.RPA_ID IN ({sCles.Substring(1)}))");
        }

        #endregion
        
        #region Enregistrements par liste de règles
        public BRIDATOEnrRu_prorata_abs[] RecupererParRegles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) return new BRIDATOEnrRu_prorata_abs[0];
            
            string sCles = "";
            foreach (int cle in cles)
            {
                sCles = sCles + "," + cle;
            }
        
            // Same as the key list except that it matches REG_ID.
            return this.RecupererParCondition($"({this.getNomTable()}.REG_ID IN ({sCles.Substring(1)}))");
        }

        public BRIDATOEnrRu_prorata_abs[] RecupererParRegle(int cle)
        {
            // Passing 0 searches for rows whose REG_ID is 0, which is the column's declared
            // default.
            return this.RecupererParRegles(new[] { cle });
        }
        #endregion
        
        #region Suppression de tous les enregistrements d'un critere par liste de règles
        
        public bool DeleteEnregistrementsParRegles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) return true;
            
            var enrs = new List<BRIDATOEnrRu_prorata_abs>(cles.Count());
            foreach (int cle in cles)
            {
                // The Int32.MinValue start ensures that assigning cle, including 0, passes the
                // setter's inequality test and reaches AjouteHistoriqueModification; idId and idMa
                // stay at their defaults.
                var enr = new BRIDATOEnrRu_prorata_abs { idReg = Int32.MinValue };
                enr.idReg = cle;
                enrs.Add(enr);
            }
            BRIDATOEnrRu_prorata_abs[] enrsASupprimer = this.GetTableInterne().RecupererParFiltre(enrs.ToArray());
            // When nothing matched there is nothing to delete, and this is reported as success.
            if (enrsASupprimer.Length == 0)return true;
            return this.DeleteEnregistrements(enrsASupprimer);
        }

        public bool DeleteEnregistrementsParRegle(int cle)
        {
            return this.DeleteEnregistrementsParRegles(new []{cle});
        }
        #endregion
        
        #region Table interne
        private BRIDATOTableRu_prorata_abs tableInterne;
        /// <summary>
        /// Retourne une instance de la table interne en utilisant la cnx principale si celle utilise par la table est différente de la cnx courante
        /// </summary>
        /// <returns></returns>
        private BRIDATOTableRu_prorata_abs GetTableInterne()
        {
            // The cached instance is dropped and rebuilt when its cnx no longer matches this
            // table's cnx.
            if (this.tableInterne == null || (this.tableInterne.cnx != this.cnx))
            {
                this.tableInterne = new BRIDATOTableRu_prorata_abs(this.cnx);
            }
            return this.tableInterne;
        }
        #endregion
        
        #region Suppression
        public override bool DeleteEnregistrement(Gestion.Dossier.BRIDATOEnrRu_prorata_abs enregistrement)
        {
            if (enregistrement == null) return true;
            return this.DeleteEnregistrements(new []{enregistrement});
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The key lookup goes through the internal table, so this instance's loaded set is
            // kept; a missing row returns true.
            var enr = this.GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null) return true;
            return this.DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(Gestion.Dossier.BRIDATOEnrRu_prorata_abs[] enrs)
        {
            // Null or empty input returns true before reaching the base delete.
            if (enrs == null || !enrs.Any()) return true;
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // The matching rows are first loaded into this instance, replacing whatever it held,
            // and then deleted.
            BRIDATOEnrRu_prorata_abs[] enrs = this.RecupererParCondition(condition);
            if (!enrs.Any()) return true;
            return this.DeleteEnregistrements(enrs);
        }
        #endregion
        
        #region Compteur d'enregistrements
        public int Compter(IEnumerable<BRIDATOEnrRu_prorata_abs> enrsFiltre = null)
        {
            string sCondition = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrRu_prorata_abs enr in enrsFiltre)
                {
                    // Filter records are joined with OR, so the count covers rows matching any of
                    // them; with no filter the condition is empty.
                    sCondition = this.outilSQL.ajouteCondition(sCondition, "(" + this.cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");
                }
            }
            return base.SQLCompte(sCondition);
        }
        #endregion
    
        #region Code ajouté à la génération
        private const string RPA_ID = "RPA_ID";
        private const string REG_ID = "REG_ID";
        private const string MA_ID = "MA_ID";

        /// <summary>
        /// retourne le max pour ID
        /// </summary>
        /// <returns></returns>
        public int MaxClePrimaire()
        {
            // Truncation drops any fractional part before ToInt32, so a maximum of 17.0 gives 17;
            // a result beyond the Int32 range throws OverflowException.
            return decimal.ToInt32(Math.Truncate((decimal)base.SQLMaximum(RPA_ID, "")));
        }

        /// <summary>
        /// Sauvegarde une rubrique prorata d'absence dans la base de données
        /// </summary>
        /// <param name="ruProrataAbs"></param>
        public void SauvegarderRuProrataAbs(BRIDATOEnrRu_prorata_abs ruProrataAbs)
        {
            // A null record is reported as a BRIDATOException instead of failing inside the save.
            if (ruProrataAbs == null) throw new BRIDATOException("Rubrique prorata absence invalide");
            // The key is fixed once a record comes from the database: a loaded record whose idId
            // is flagged as modified is refused, while a new record may carry any key.
            if (ruProrataAbs.gestionEnr.bFromBDD && ruProrataAbs.isPropertyModifiee("idId")) throw new BRIDATOException("Impossible de modifier l'ID d'une rubrique prorata absence");

            // Saving goes through a new instance on the same cnx, leaving this table's loaded set
            // and its internal table as they were.
            new BRIDATOTableRu_prorata_abs(this.cnx)
                .SauvegardeEnregistrement(ruProrataAbs);
        }
        public void SauvegarderRubsProrataAbs(BRIDATOEnrRu_prorata_abs[] rubsProrataAbs)
        {
            // Records are saved one at a time in array order. An exception stops the loop, after
            // earlier records have already been passed to SauvegardeEnregistrement. A null array
            // throws NullReferenceException at the foreach.
            foreach (BRIDATOEnrRu_prorata_abs rub in rubsProrataAbs)
            {
                this.SauvegarderRuProrataAbs(rub);
            }
        }
        #endregion
    }
}
