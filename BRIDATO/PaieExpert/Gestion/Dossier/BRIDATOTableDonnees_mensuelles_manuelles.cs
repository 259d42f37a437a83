/*
 * Gives access to the manual monthly data table: loading records by contract, period, keys, raw
 * condition or filter records, counting them, deleting them and saving them. Every reading method
 * goes through the base select methods and then returns this.enregistrements, which this class
 * redefines to sort by idId, so results come back in primary key order. Deletions first load the
 * matching records and then delete them as records. Saves refuse a second record with the same
 * contract, type and period, whether within the batch or already in the table. Lookups for
 * deletions and single saves run on a second, lazily created instance of this class that shares
 * the same connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRIDATO.Util;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    ///<summary>BRIDATOTable représentant la table des "Donnees Mensuelles Manuelles"</summary>
    internal class BRIDATOTableDonnees_mensuelles_manuelles : BRIDATOTable<BRIDATOEnrDonnees_mensuelles_manuelles>
    {
        /// <summary>
        /// Column names used when building raw SQL conditions; they must match the
        /// BRIDATOAttributRubriqueBdd names on the record fields, or the conditions target the
        /// wrong columns.
        /// </summary>
        const string DMM_ID = "DMM_ID";
        const string DMM_I_TYPE = "DMM_I_TYPE";
        const string CTT_ID = "CTT_ID";
        const string DMM_PERIODE_APPLICATION = "DMM_PERIODE_APPLICATION";
        const string DMM_LIB = "DMM_LIB";
        const string DMM_I_MODE_CALCUL = "DMM_I_MODE_CALCUL";
        const string DMM_R_BASE = "DMM_R_BASE";
        const string DMM_R_TX = "DMM_R_TX";
        const string DMM_R_MTT = "DMM_R_MTT";
        const string DMM_R_NB_HEURES_SUP = "DMM_R_NB_HEURES_SUP";
        const string DMM_B_NON_SOUMISES_COTIS = "DMM_B_NON_SOUMISES_COTIS";
        const string DMM_DATE_DEBUT = "DMM_DATE_DEBUT";
        const string DMM_DATE_FIN = "DMM_DATE_FIN";

        /// <summary>
        /// Cette propriété représente un cache pour la méthode DeleteEnregistrementsParContrat
        /// </summary>
        private BRIDATOTableDonnees_mensuelles_manuelles tableInterne;

        /// <summary>
        /// Constructeur standard d'une BRIDATOTable de "Donnees_mensuelles_manuelles".
        /// </summary>
        /// <param name="bddcnx">La connexion à la Base de Données.</param>
        public BRIDATOTableDonnees_mensuelles_manuelles(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
        /// <summary>
        /// Internal constructor that can open the archive variant. A call passing only a connection
        /// picks the public constructor, since C# prefers the overload without an omitted optional
        /// argument.
        /// </summary>
        internal BRIDATOTableDonnees_mensuelles_manuelles(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        /// <summary>
        /// Cette méthode renvoie le type de l'enregistrement correspondant à
        /// cette BRIDATOTable.
        /// </summary>
        /// <returns>Le type de "BRIDATOEnrDonnees_mensuelles_manuelles"</returns>
        protected override System.Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrDonnees_mensuelles_manuelles);
        }


        /// <summary>
        /// Builds one filter record per contract, each carrying the same period, and sends them
        /// together to RecupererParFiltre. A null or empty list returns an empty array without
        /// querying. The period passes through the sPeriodeApplication setter, so text longer than
        /// six characters is truncated.
        /// </summary>
        public BRIDATOEnrDonnees_mensuelles_manuelles[] RecupererParContratsSurPeriode(IEnumerable<int> idContrats, string periode)
        {
            if (idContrats == null || idContrats.Count() == 0)
            {
                return new BRIDATOEnrDonnees_mensuelles_manuelles[0];
            }

            List<BRIDATOEnrDonnees_mensuelles_manuelles> enrsFiltre = new List<BRIDATOEnrDonnees_mensuelles_manuelles>(idContrats.Count());

            foreach (int idCtt in idContrats)
            {
                // iType is never assigned here, so the filter fixes the contract and the period
                // but not the entry type.
                BRIDATOEnrDonnees_mensuelles_manuelles enrFiltre = new BRIDATOEnrDonnees_mensuelles_manuelles { idCtt = idCtt, sPeriodeApplication = periode };
                //BRIDATOEnrDonnees_mensuelles_manuelles.ModeCalculIJSSBrutes.NbJours  --> on ne précise pas le mode de calcul, -> on ramene les enregistrements du contrat peu importe son mode de calcul
                enrsFiltre.Add(enrFiltre);
            }

            return RecupererParFiltre(enrsFiltre.ToArray());
        }


        /// <summary>
        /// Formats the DateTime as YYYYMM, dropping day and time, then uses the string overload.
        /// </summary>
        public BRIDATOEnrDonnees_mensuelles_manuelles[] RecupererParContratsSurPeriode(IEnumerable<int> idContrats, System.DateTime periode)
        {
            string sPeriode = BRIDATODate.DateTimeVersDateChaine(periode, BRIDATODate.Format.YYYYMM);
            return RecupererParContratsSurPeriode(idContrats, sPeriode);
        }
        /// <summary>
        /// Single-contract shortcut that wraps the id in a one-element array.
        /// </summary>
        public BRIDATOEnrDonnees_mensuelles_manuelles[] RecupererParContratSurPeriode(int idContrat, System.DateTime periode)
        {
            return RecupererParContratsSurPeriode(new int[] { idContrat }, periode);
        }

        public BRIDATOEnrDonnees_mensuelles_manuelles[] RecupererParContratSurPeriode(int idContrat, string periode)
        {
            return RecupererParContratsSurPeriode(new int[] { idContrat }, periode);
        }

        #region Procedures obsolètes parce que le fonctionnement a changé

        /// <summary>
        /// **PROCEDURE OBSOLETE**
        /// 
        /// Contrairement à ce que dit le msg d'erreur généré par le compilateur,
        /// ce n'est pas obsolète, mais ça empêche tout simplement de compiler
        /// la solution pour avertir des procédures à mettre à jour.
        /// 
        /// Ne doit pas être utilisé en dehors de la classe elle-même.
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public BRIDATOEnrDonnees_mensuelles_manuelles[] enregistrements
        {
            get
            {
                // Hides the base property and returns a new array sorted by idId ascending. Every
                // Recuperer method reads this.enregistrements, so they all return records in this
                // order.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        /// <summary>
        /// **PROCEDURE OBSOLETE**
        /// 
        /// Sélectionne les enregistrement correspondant à la condition passée envoyée
        /// en paramètres.
        /// </summary>
        /// <param name="enrsFiltre">La condition des enregistrements à sélectionner,
        /// elle est du même type que les enregistrement des tables.</param>
        /// <param name="psOrderBy">Le critère de tri des enregistrements.</param>
        /// <param name="psLimit">Le critère de limitation du nombre d'enregistrement.</param>
        /// <returns>Le nombre d'enregistrements sélectionnés</returns>
        /// <remarks>La trace est remplie avec les temps d'exécution.</remarks>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrDonnees_mensuelles_manuelles[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            // Forwards unchanged to the base select; the only thing it adds to the base call is
            // the Obsolete attribute.
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }
        /// <summary>
        /// **PROCEDURE OBSOLETE**
        /// 
        /// Sélectionne la totalité des enregistrements de l'objet table courant.
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }
        #endregion

        /// <summary>
        /// Loads the whole table through the base method, then returns it sorted by idId.
        /// </summary>
        public BRIDATOEnrDonnees_mensuelles_manuelles[] RecupererTous()
        {
            base.recupAll();

            return this.enregistrements;
        }

        public BRIDATOEnrDonnees_mensuelles_manuelles[] RecupererParFiltre(params BRIDATOEnrDonnees_mensuelles_manuelles[] enrsFiltre)
        {
            return this.RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }
        /// <summary>
        /// A null or empty filter returns an empty array instead of running a select with no
        /// criterion. Otherwise the filter records, with the given order and limit strings, go to
        /// the base select, and the loaded records are returned in idId order.
        /// </summary>
        public BRIDATOEnrDonnees_mensuelles_manuelles[] RecupererParFiltre(IEnumerable<BRIDATOEnrDonnees_mensuelles_manuelles> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            if (enrsFiltre == null || enrsFiltre.Any() == false)
            {
                return new BRIDATOEnrDonnees_mensuelles_manuelles[0];
            }

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);

            return this.enregistrements ?? new BRIDATOEnrDonnees_mensuelles_manuelles[0];
        }
        /// <summary>
        /// The condition is passed as raw SQL, so callers must build it with table-qualified column
        /// names, as the methods below do. The records it loads are then read back, sorted, through
        /// enregistrements.
        /// </summary>
        public BRIDATOEnrDonnees_mensuelles_manuelles[] RecupererParCondition(string condition)
        {
            this.SQLSelectEnregistrements(condition);

            return this.enregistrements;
        }
        /// <summary>
        /// Turns the keys into an IN list. For keys 5 and 12 the loop builds ",5,12", Substring(1)
        /// drops the leading comma, and the condition becomes DMM_ID IN (5,12), qualified with the
        /// name from getNomTable. The empty check is needed because Substring(1) on an empty string
        /// would throw.
        /// </summary>
        public BRIDATOEnrDonnees_mensuelles_manuelles[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || cles.Any() == false)
            {
                return new BRIDATOEnrDonnees_mensuelles_manuelles[0];
            }

            string sCondition = "";
            foreach (int cle in cles)
            {
                sCondition += "," + cle.ToString();
            }

            return this.RecupererParCondition("(" + getNomTable() + ".DMM_ID IN (" + sCondition.Substring(1) + "))");
        }
        /// <summary>
        /// Same IN construction as RecupererParListeCles, applied to CTT_ID, so every entry of the
        /// listed contracts is returned whatever its type or period.
        /// </summary>
        public BRIDATOEnrDonnees_mensuelles_manuelles[] RecupererParContrats(IEnumerable<int> cles)
        {
            if (cles == null || cles.Any() == false)
            {
                return new BRIDATOEnrDonnees_mensuelles_manuelles[0];
            }

            string sCondition = "";
            foreach (int cle in cles)
            {
                sCondition += "," + cle.ToString();
            }

            return this.RecupererParCondition("(" + getNomTable() + ".CTT_ID IN (" + sCondition.Substring(1) + "))");
        }
        public BRIDATOEnrDonnees_mensuelles_manuelles[] RecupererParContrat(int cle)
        {
            return this.RecupererParContrats(new int[] { cle });
        }
        public BRIDATOEnrDonnees_mensuelles_manuelles RecupererParCleUnique(int _idCtt, int _iType, string _sPeriodeApplication)
        {
            // Each field first gets a placeholder and then its real value, so every setter sees a
            // change and records it, even for a contract or type of 0 or an empty period. The
            // setter cuts the placeholder text to six characters.
            BRIDATOEnrDonnees_mensuelles_manuelles enrFiltre = new BRIDATOEnrDonnees_mensuelles_manuelles { idCtt = int.MinValue, iType = int.MinValue, sPeriodeApplication = "VALEUR_TMP_FICHIER_TT" };
            enrFiltre.idCtt = _idCtt;
            enrFiltre.iType = _iType;
            enrFiltre.sPeriodeApplication = _sPeriodeApplication;

            // The unique index allows at most one matching row; FirstOrDefault returns null when
            // there is none.
            return this.RecupererParFiltre(enrFiltre).FirstOrDefault();
        }

        /// <summary>
        /// Batch form of RecupererParCleUnique: one filter record per (contract, type, period)
        /// tuple, using the same placeholder step, all sent in one RecupererParFiltre call. An
        /// empty list gives an empty array through RecupererParFiltre's own check.
        /// </summary>
        public BRIDATOEnrDonnees_mensuelles_manuelles[] RecupererParListeCleUnique(IEnumerable<(int, int, string)> liste)
        {
            List<BRIDATOEnrDonnees_mensuelles_manuelles> enrsFiltre = new List<BRIDATOEnrDonnees_mensuelles_manuelles>(liste.Count());
            foreach ((int _idCtt, int _iType, string _sPeriodeApplication) in liste)
            {
                BRIDATOEnrDonnees_mensuelles_manuelles enrFiltre = new BRIDATOEnrDonnees_mensuelles_manuelles { idCtt = int.MinValue, iType = int.MinValue, sPeriodeApplication = "VALEUR_TMP_FICHIER_TT" };
                enrFiltre.idCtt = _idCtt;
                enrFiltre.iType = _iType;
                enrFiltre.sPeriodeApplication = _sPeriodeApplication;
                enrsFiltre.Add(enrFiltre);
            }
            return this.RecupererParFiltre(enrsFiltre.ToArray());
        }

        /// <summary>
        /// Returns true without deleting anything when the list is empty or no record matches.
        /// Matching records are loaded through the internal table and then removed through
        /// DeleteEnregistrements, whose result is returned.
        /// </summary>
        public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
        {
            if (cles == null || cles.Any() == false)
            {
                return true;
            }

            List<BRIDATOEnrDonnees_mensuelles_manuelles> enrsFiltre = new List<BRIDATOEnrDonnees_mensuelles_manuelles>(cles.Count());

            foreach (int cle in cles)
            {
                // Only idCtt is set, so every entry of the contract matches whatever its type or
                // period. The placeholder makes the setter record even a contract id of 0.
                BRIDATOEnrDonnees_mensuelles_manuelles enr = new BRIDATOEnrDonnees_mensuelles_manuelles { idCtt = int.MinValue };
                enr.idCtt = cle;
                enrsFiltre.Add(enr);
            }

            BRIDATOEnrDonnees_mensuelles_manuelles[] enrs = this.GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());

            if (enrs.Length == 0)
            {
                return true;
            }

            return this.DeleteEnregistrements(enrs);
        }
        public bool DeleteEnregistrementsParContrat(int cle)
        {
            return this.DeleteEnregistrementsParContrats(new int[] { cle });
        }

        /// <summary>
        /// Creates the internal instance on first use, and again whenever this table's connection
        /// object has changed, so lookups always run on the current connection. Running lookups on
        /// a separate instance keeps their results out of this instance's enregistrements.
        /// </summary>
        private BRIDATOTableDonnees_mensuelles_manuelles GetTableInterne()
        {
            if (this.tableInterne == null || this.tableInterne.cnx != this.cnx)
            {
                this.tableInterne = new BRIDATOTableDonnees_mensuelles_manuelles(this.cnx);
            }

            return this.tableInterne;
        }

        /// <summary>
        /// A null record counts as already deleted and returns true; otherwise deletion goes
        /// through the array overload and shares its empty check.
        /// </summary>
        public override bool DeleteEnregistrement(BRIDATOEnrDonnees_mensuelles_manuelles enregistrement)
        {
            if (enregistrement == null)
            {
                return true;
            }

            return DeleteEnregistrements(new BRIDATOEnrDonnees_mensuelles_manuelles[] { enregistrement });
        }

        /// <summary>
        /// Loads the record by primary key on the internal table, so deleting by key also goes
        /// through the record overloads; a missing key returns true.
        /// </summary>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            BRIDATOEnrDonnees_mensuelles_manuelles enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);

            if (enr == null)
            {
                return true;
            }

            return DeleteEnregistrement(enr);
        }


        /// <summary>
        /// A null or empty array succeeds at once, without calling the base deletion.
        /// </summary>
        public override bool DeleteEnregistrements(BRIDATOEnrDonnees_mensuelles_manuelles[] enrs)
        {
            if (enrs == null || enrs.Any() == false)
            {
                return true;
            }

            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Does not delete by the raw condition. It loads the matching records on this instance and
        /// deletes them through the array overload; when nothing matches it returns true.
        /// </summary>
        public override bool DeleteEnregistrements(string condition)
        {
            BRIDATOEnrDonnees_mensuelles_manuelles[] enrs = RecupererParCondition(condition);

            if (enrs.Any() == false)
            {
                return true;
            }

            return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Converts each filter record into a SQL condition through cnx.construitConditionFiltre
        /// and joins the conditions with OR through outilSQL.ajouteCondition, so the count covers
        /// rows matching any filter. With a null argument the condition stays empty and is passed
        /// to SQLCompte as it is.
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrDonnees_mensuelles_manuelles> enrsFiltre = null)
        {
            string sCondition = "";
            if (enrsFiltre != null)
            {
                foreach (var enr in enrsFiltre)
                {
                    sCondition = outilSQL.ajouteCondition(sCondition, "(" + cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");
                }
            }

            return base.SQLCompte(sCondition);
        }

        /// <summary>
        /// Asks the base for the largest DMM_ID and casts the result to int.
        /// </summary>
        public int MaxClePrimaire()
        {
            return (int)base.SQLMaximum(BRIDATOTableDonnees_mensuelles_manuelles.DMM_ID);
        }

        /// <summary>
        /// Drops null entries first and returns an empty array if none remain.
        /// </summary>
        public override BRIDATOEnrDonnees_mensuelles_manuelles[] SauvegardeEnregistrements(BRIDATOEnrDonnees_mensuelles_manuelles[] enregistrements)
        {
            enregistrements = enregistrements.Where(o => o != null).ToArray();
            if (enregistrements.Any() == false)
            {
                return new BRIDATOEnrDonnees_mensuelles_manuelles[0];
            }

            // Groups records by a text key joining contract, type and period. Two records with
            // contract 7, type 3 and an empty period both give "7;3;", so their group has two
            // members and the first such group is reported in the exception.
            var doublon = enregistrements.GroupBy(o => o.idCtt + ";" + o.iType + ";" + o.sPeriodeApplication).FirstOrDefault(g => g.Count() > 1);
            if (doublon != null)
            {
                throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Donnees Mensuelles Manuelles\" identiques ({0} / {1} / {2})", doublon.First().idCtt, doublon.First().iType, doublon.First().sPeriodeApplication);
            }

            // For each record, builds a condition that finds another row with the same contract,
            // type and period. The DMM_ID <> clause excludes the record's own row, so an update
            // does not find itself. The conditions are joined with OR, and the period is quoted
            // through outilSQL.Quote.
            string sCondition = "";
            foreach (BRIDATOEnrDonnees_mensuelles_manuelles enr in enregistrements)
            {
                sCondition = this.outilSQL.ajouteCondition(sCondition, string.Format("(({0}.{1} = {2}) AND ({3}.{4} = {5}) AND ({6}.{7} = {8}) AND ({9}.{10}<>{11}))", this.getNomTable(), CTT_ID, enr.idCtt, this.getNomTable(), DMM_I_TYPE, enr.iType, this.getNomTable(), DMM_PERIODE_APPLICATION, this.outilSQL.Quote(enr.sPeriodeApplication), this.getNomTable(), BRIDATOTableDonnees_mensuelles_manuelles.DMM_ID, enr.idId), "OR");
            }

            // This query runs on this instance, not on the internal table.
            BRIDATOEnrDonnees_mensuelles_manuelles[] enrs = this.RecupererParCondition(sCondition);

            // Every clashing row found in the table is listed in the message, and the whole batch
            // is rejected before anything is saved.
            if (enrs.Any())
            {
                string sListeDoublons = "";

                foreach (var enr in enrs)
                {
                    sListeDoublons += string.Format("({0} / {1} / {2}) ", enr.idCtt, enr.iType, enr.sPeriodeApplication);
                }

                throw new ViolationCleUniqueException("\"Donnees Mensuelles Manuelles\" déjà existants : " + sListeDoublons);
            }

            return base.SauvegardeEnregistrements(enregistrements);
        }

        public override BRIDATOEnrDonnees_mensuelles_manuelles SauvegardeEnregistrement(BRIDATOEnrDonnees_mensuelles_manuelles enregistrement)
        {
            // Looks up the unique key on the internal table. A row found with another idId means a
            // different record already holds this contract, type and period, so the save throws.
            // Finding the record itself, with the same idId, lets an update reach the base save.
            BRIDATOEnrDonnees_mensuelles_manuelles enr = GetTableInterne().RecupererParCleUnique(enregistrement.idCtt, enregistrement.iType, enregistrement.sPeriodeApplication);
            if (enr != null && enr.idId != enregistrement.idId)
            {
                throw new ViolationCleUniqueException("\"Donnees Mensuelles Manuelles\" déjà existant ({0} / {1} / {2})", enregistrement.idCtt, enregistrement.iType, enregistrement.sPeriodeApplication);
            }

            return base.SauvegardeEnregistrement(enregistrement);
        }
    }
}
