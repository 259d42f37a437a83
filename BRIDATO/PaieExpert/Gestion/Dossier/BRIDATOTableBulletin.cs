/*
 * Loads, counts, saves and deletes BRIDATOEnrBulletin records on top of the generic BRIDATOTable
 * base. Queries either pass filter records to the base SQLSelectEnregistrements or build SQL
 * conditions from the column-name constants, and results are read back from the instance's loaded
 * records, sorted by idId. Saving first rejects records that repeat the contract, start date, end
 * date and regularisation period key, both within the batch and against stored rows. Deleting
 * first removes matching rows through BRIDATOTableLigne_bulletin and
 * BRIDATOTableDonnees_superviseur_bulletin. A second, lazily created instance on the same
 * connection runs the lookups inside some save and delete paths.
 */
using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Bridato.UtilsDivers;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal class BRIDATOTableBulletin : BRIDATOTable<BRIDATOEnrBulletin>
    {

        #region "Clés de champs"

        /// <summary>
        /// Column names used to build SQL conditions; each must match the name given in the
        /// attribute of the corresponding field in BRIDATOEnrBulletin.
        /// </summary>
        private const string BUL_ID = "BUL_ID";
        private const string CTT_ID = "CTT_ID";
        private const string DAA_ID = "DAA_ID";
        private const string BUL_DATE = "BUL_DATE";
        private const string BUL_DATE_DEB = "BUL_DATE_DEB";
        private const string BUL_DATE_FIN = "BUL_DATE_FIN";
        private const string BUL_DATE_REGL = "BUL_DATE_REGL";
        private const string BUL_NOM_PRENOM_SAL = "BUL_NOM_PRENOM_SAL";
        private const string BUL_ADR1_SAL = "BUL_ADR1_SAL";
        private const string BUL_ADR2_SAL = "BUL_ADR2_SAL";
        private const string BUL_ADR3_SAL = "BUL_ADR3_SAL";
        private const string BUL_SAL_PAYS = "BUL_SAL_PAYS";
        private const string BUL_MODELE = "BUL_MODELE";
        private const string BUL_B_CUMULE = "BUL_B_CUMULE";
        private const string BUL_PERIODE_REGUL = "BUL_PERIODE_REGUL";
        private const string BUL_B_MIGRATION = "BUL_B_MIGRATION";
        private const string BUL_DAA_ID_BUL_CLARIFIE = "BUL_DAA_ID_BUL_CLARIFIE";
        private const string PP_CODE = "PP_CODE";
        private const string BUL_B_SAISIE_CUMULS = "BUL_B_SAISIE_CUMULS";

        #endregion

        #region "Constructeurs"

        /// <summary>
        /// A one-argument call binds to this constructor rather than the internal one, because C#
        /// prefers the overload that needs no default arguments. Either way barchive ends up false.
        /// </summary>
        public BRIDATOTableBulletin(BRIDATOBddCnx bddcnx) :
            base(bddcnx, false)
        {
        }

        /// <summary>
        /// The only way to create the table with barchive set to true.
        /// </summary>
        internal BRIDATOTableBulletin(BRIDATOBddCnx bddcnx, bool barchive = false) :
            base(bddcnx, barchive)
        {
        }

        #endregion
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrBulletin);
        }

        /// <summary>
        /// Hides the base property and returns a new array sorted by idId on each read. Every
        /// method that returns it therefore hands back records in identifier order.
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public BRIDATOEnrBulletin[] enregistrements
        {
            get
            {
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(BRIDATOEnrBulletin[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        /// <summary>
        /// Loads every row through base.recupAll, then returns the sorted copy of the loaded
        /// records.
        /// </summary>
        public BRIDATOEnrBulletin[] RecupererTous()
        {
            base.recupAll();
            return this.enregistrements;
        }

        /// <summary>
        /// Called with no arguments, this returns an empty array and runs no query; RecupererTous
        /// is the way to fetch every row.
        /// </summary>
        public BRIDATOEnrBulletin[] RecupererParFiltre(params BRIDATOEnrBulletin[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty);
        }

        public BRIDATOEnrBulletin[] RecupererParFiltre(IEnumerable<BRIDATOEnrBulletin> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns early, so no select runs and the records already
            // loaded on this instance stay as they were.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrBulletin[] { };
            }
            else
            {
                // The count returned by the base select is ignored. The result is read back from
                // the records the select left on this instance, re-sorted by idId, so psOrderBy
                // does not decide the order of the returned array.
                base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
                return enregistrements ?? new BRIDATOEnrBulletin[] { };
            }
        }

        /// <summary>
        /// Passes the condition text to the base select as it stands, with no ordering or limit,
        /// and returns the loaded records sorted by idId.
        /// </summary>
        public BRIDATOEnrBulletin[] RecupererParCondition(string condition)
        {
            base.SQLSelectEnregistrements(condition, "", "");
            return this.enregistrements;
        }

        /// <summary>
        /// Récupère une liste de bulletins à partir de leurs Id
        /// </summary>
        /// <param name="cles"></param>
        /// <returns></returns>
        public BRIDATOEnrBulletin[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // Returning before the list is built avoids an empty IN (); cles is enumerated twice,
            // once by Any and once by the loop.
            if (cles == null || !cles.Any()) return new BRIDATOEnrBulletin[0];
            string liste = "";
            foreach (int cle in cles) liste += "," + cle;
            // For example, cles {5, 9} gives liste ",5,9"; Substring(1) drops the leading comma,
            // and the condition reads (table.BUL_ID IN (5,9)) with the table name taken from
            // getNomTable().
            string condition = "(" + getNomTable() + "." + BUL_ID + " IN (" + liste.Substring(1) + "))";
            return RecupererParCondition(condition);
        }

        /// <summary>
        /// Récupérer une collection de bulletins pour une liste de N° de contrats données
        /// </summary>
        /// <param name="cles"></param>
        /// <returns></returns>
        public BRIDATOEnrBulletin[] RecupererParContrats(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) return new BRIDATOEnrBulletin[0];
            string liste = "";
            foreach (int cle in cles) liste += "," + cle;
            // Built the same way but on CTT_ID, so one query returns the bulletins of every listed
            // contract.
            string condition = "(" + getNomTable() + "." + CTT_ID + " IN (" + liste.Substring(1) + "))";
            return RecupererParCondition(condition);
        }

        public BRIDATOEnrBulletin[] RecupererParContrat(int cle)
        {
            return RecupererParContrats(new[] { cle });
        }

        public BRIDATOEnrBulletin RecupererParCleUnique(int _idCtt, string _dDateDeb, string _dDateFin, string _sPeriodeRegul)
        {
            // Setters call AjouteHistoriqueModification only on a change, so idCtt and
            // sPeriodeRegul first receive a temporary value and are then set to the wanted one.
            // That makes the second assignment a change even when the wanted contract is 0 or the
            // period is empty. A date that fails validation throws from its setter.
            BRIDATOEnrBulletin b = new BRIDATOEnrBulletin()
            {
                idCtt = int.MinValue,
                dDateDeb = _dDateDeb,
                dDateFin = _dDateFin,
                sPeriodeRegul = "VALEUR_TMP_FICHIER_TT"
            };
            b.idCtt = _idCtt;
            b.sPeriodeRegul = _sPeriodeRegul;
            // Returns null when nothing matches. The record class declares a unique index on these
            // four columns, so at most one row is expected.
            return RecupererParFiltre(b).FirstOrDefault();
        }

        public BRIDATOEnrBulletin[] RecupererParListeCleUnique(IEnumerable<(int idCtt, string dDateDeb, string dDateFin, string sPeriodeRegul)> liste)
        {
            // liste is enumerated twice, by Count and by the loop, and a null liste throws from
            // Count.
            List<BRIDATOEnrBulletin> liOr = new List<BRIDATOEnrBulletin>(liste.Count());
            foreach (var cle in liste)
            {
                BRIDATOEnrBulletin objTest = new BRIDATOEnrBulletin()
                {
                    idCtt = int.MinValue,
                    dDateDeb = cle.dDateDeb,
                    dDateFin = cle.dDateFin,
                    sPeriodeRegul = "VALEUR_TMP_FICHIER_TT"
                };
                objTest.idCtt = cle.idCtt;
                objTest.sPeriodeRegul = cle.sPeriodeRegul;
                liOr.Add(objTest);
            }
            // All filter records go to a single RecupererParFiltre call; an empty liste yields an
            // empty array without a query.
            return RecupererParFiltre(liOr.ToArray());

        }
        #region "Suppression"

        /// <summary>
        /// Supprimer les enregistrements associés à une liste de numéro de contrat fournie
        /// </summary>
        /// <param name="cles"></param>
        public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
        {
            // No contracts means nothing to delete, and that is reported as success.
            if (cles == null || !cles.Any()) return true;
            List<BRIDATOEnrBulletin> li = new List<BRIDATOEnrBulletin>(cles.Count());
            foreach (int cle in cles)
            {
                BRIDATOEnrBulletin objTest = new BRIDATOEnrBulletin()
                {
                    idCtt = cle,
                };
                li.Add(objTest);
            }
            // The lookup runs on the internal table, so the filter query does not replace the
            // records loaded on this instance.
            BRIDATOEnrBulletin[] resultat = GetTableInterne().RecupererParFiltre(li.ToArray());
            if (resultat.Length == 0) return true;
            // Goes through the overridden DeleteEnregistrements, so detail rows are removed before
            // the bulletins.
            return DeleteEnregistrements(resultat);
        }

        public bool DeleteEnregistrementsParContrat(int cle)
        {
            return DeleteEnregistrementsParContrats(new[] { cle });
        }

        private void SupprimerDansTablesDetails(BRIDATOEnrBulletin[] enrs)
        {
            // IDs is a deferred Select over enrs, evaluated again by each of the two delete calls.
            IEnumerable<int> IDs = enrs.Select(e => e.idId);
            BRIDATOTableLigne_bulletin tblLig = new BRIDATOTableLigne_bulletin(this.cnx);
            // Detail rows go first; if either call throws, base.DeleteEnregistrements in the
            // caller is never reached.
            tblLig.DeleteEnregistrementsParBulletins(IDs);
            BRIDATOTableDonnees_superviseur_bulletin tblDSB = new BRIDATOTableDonnees_superviseur_bulletin(this.cnx);
            tblDSB.DeleteEnregistrementsParBulletins(IDs);
        }

        /// <summary>
        /// Cached second table used for internal lookups; it is rebuilt whenever this instance's
        /// connection no longer matches the cached one.
        /// </summary>
        BRIDATOTableBulletin tableInterne = null;
        private BRIDATOTableBulletin GetTableInterne()
        {
            if (tableInterne == null || tableInterne.cnx != this.cnx)
            {
                tableInterne = new BRIDATOTableBulletin(this.cnx);
            }
            return tableInterne;
        }
        #endregion



        #region "Suppression"

        public override bool DeleteEnregistrement(BRIDATOEnrBulletin enregistrement)
        {
            // A null record counts as already deleted and returns true.
            if (enregistrement == null) return true;
            return DeleteEnregistrements(new[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Loads the full record through the internal table so its idId can drive the detail
            // cleanup; a missing key returns true.
            BRIDATOEnrBulletin enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire, null);
            if (enregistrement == null) return true;
            return DeleteEnregistrement(enregistrement);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrBulletin[] enrs)
        {
            // Null or empty input returns true without touching any table.
            if (enrs == null || !enrs.Any()) return true;
            SupprimerDansTablesDetails(enrs);
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Unlike the key-based overloads, this one loads through this instance, so the
            // matching records replace whatever it had loaded.
            BRIDATOEnrBulletin[] enrs = RecupererParCondition(condition);
            if (!enrs.Any()) return true;
            return DeleteEnregistrements(enrs);
        }
        #endregion

        #region "Comptage"
        public int Compter(IEnumerable<BRIDATOEnrBulletin> enrsFiltre = null)
        {
            string strCondition = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrBulletin enr in enrsFiltre)
                {
                    // Each filter record becomes a parenthesised condition from
                    // cnx.construitConditionFiltre, and the conditions are joined with OR, so a
                    // row counts if it matches any filter. With null or no filters, an empty
                    // condition reaches SQLCompte.
                    strCondition = outilSQL.ajouteCondition(strCondition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
                }
            }
            return SQLCompte(strCondition);
        }

        #endregion

        public int MaxClePrimaire()
        {
            // SQLMaximum's result is truncated before the conversion, so a value such as 41.6
            // becomes 41 instead of being rounded to 42 by Convert.ToInt32.
            return Convert.ToInt32(Math.Truncate(SQLMaximum(BUL_ID, "")));
        }

        /// <summary>
        /// Sauvegarde une liste de bulletins
        /// </summary>
        /// <param name="enregistrements"></param>
        /// <returns></returns>
        public override BRIDATOEnrBulletin[] SauvegardeEnregistrements(BRIDATOEnrBulletin[] enregistrements)
        {
            // Null entries are dropped before the checks and the save, but the array itself must
            // not be null.
            enregistrements = enregistrements.Where(o => o != null).ToArray();
            if (!enregistrements.Any()) return new BRIDATOEnrBulletin[] { };

            //vérifie les doublons à l'enregistrement
            var aGrouperOr = enregistrements.GroupBy(
                o => o.idCtt + ";" + o.dDateDeb + ";" + o.dDateFin + ";" + o.sPeriodeRegul).FirstOrDefault(g => g.Count() > 1);
            // Records are grouped within the batch by a key such as "12;A;B;C", built from idCtt,
            // dDateDeb, dDateFin and sPeriodeRegul. The first group with two or more members
            // raises ViolationCleUniqueException before the database is queried.
            if (aGrouperOr != null)
            {
                throw new ViolationCleUniqueException(@"Impossible de sauvegarder deux ""Bulletin"" identiques ({0} / {1} / {2} / {3})", aGrouperOr.First().idCtt, aGrouperOr.First().dDateDeb, aGrouperOr.First().dDateFin, aGrouperOr.First().sPeriodeRegul);
            }
            //vérifie les doublons existants
            string strCondition = "";
            foreach (BRIDATOEnrBulletin enr in enregistrements)
            {
                // Each record adds one OR branch matching rows with the same four key values but a
                // different BUL_ID, so saving an existing bulletin again does not clash with its
                // own row. The strings go through outilSQL.Quote, while idCtt and idId are written
                // as numbers.
                strCondition = outilSQL.ajouteCondition(strCondition,
                    $"(({getNomTable()}.{CTT_ID} = {enr.idCtt}) AND "
                    + $"({getNomTable()}.{BUL_DATE_DEB} = {outilSQL.Quote(enr.dDateDeb)}) AND "
                    + $"({getNomTable()}.{BUL_DATE_FIN} = {outilSQL.Quote(enr.dDateFin)}) AND "
                    + $"({getNomTable()}.{BUL_PERIODE_REGUL} = {outilSQL.Quote(enr.sPeriodeRegul)}) AND "
                    + $"({getNomTable()}.{BUL_ID}<>{enr.idId}))", "OR");
            }
            // This search runs on this instance, so its results replace the records loaded here.
            BRIDATOEnrBulletin[] test = RecupererParCondition(strCondition);
            if (test.Any())
            {
                var messageErreur = "";
                foreach (BRIDATOEnrBulletin enr in test)
                {
                    messageErreur += $"({enr.idCtt} / {enr.dDateDeb} / {enr.dDateFin} / {enr.sPeriodeRegul}) ";
                }
                // Every conflicting row is listed in the message, and nothing is saved when any
                // conflict exists.
                throw new ViolationCleUniqueException("\"Bulletin\" déjà existants : " + messageErreur);
            }
            
            // Only the null-free array reaches the base save, and its result is returned as it is.
            return base.SauvegardeEnregistrements(enregistrements);
        }

        public override BRIDATOEnrBulletin SauvegardeEnregistrement(BRIDATOEnrBulletin enregistrement)
        {
            // A null enregistrement throws here. The key lookup runs on the internal table, so
            // this instance's loaded records are left as they were.
            BRIDATOEnrBulletin enrVerif = GetTableInterne().RecupererParCleUnique(enregistrement.idCtt, enregistrement.dDateDeb, enregistrement.dDateFin, enregistrement.sPeriodeRegul);
            // A row found with the same idId is the record being updated itself, which is allowed.
            if (enrVerif != null && enrVerif.idId != enregistrement.idId)
            {
                throw new ViolationCleUniqueException("\"Bulletin\" déjà existant ({0} / {1} / {2} / {3})", enregistrement.idCtt, enregistrement.dDateDeb, enregistrement.dDateFin, enregistrement.sPeriodeRegul);
            }
            return base.SauvegardeEnregistrement(enregistrement);
        }



    }
}
