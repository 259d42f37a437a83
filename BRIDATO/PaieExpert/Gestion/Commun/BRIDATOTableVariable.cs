/*
 * Reads and writes VARIABLES rows as BRIDATOEnrVariable records. It adds lookups by code, year and
 * month, by id list or by raw SQL condition, plus counting and unique-key checks on save. Each
 * read runs a base select on this instance and then returns the hiding enregistrements property,
 * which sorts by idId. Unique-key lookups and single-key deletes go through a second instance from
 * GetTableInterne, so they do not read through this instance's own loaded set. Saves throw
 * ViolationCleUniqueException when (iCode, iAnnee, iMois) is repeated within a batch or already
 * held by a row with another VAR_ID. Deletes return true when given nothing to delete.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using BRIDATO.SQL;

    /// <summary>VARIABLES BRIDATOTableVariable</summary>
    internal class BRIDATOTableVariable : BRIDATOTable<BRIDATOEnrVariable>
    {
        /// <summary>
        /// These are column names for hand-built SQL. VAR_ID, VAR_I_CODE, VAR_I_ANNEE and
        /// VAR_I_MOIS are the ones placed into the conditions below.
        /// </summary>
        private const string VAR_ID = "VAR_ID";
        private const string VAR_I_ANNEE = "VAR_I_ANNEE";
        private const string VAR_I_MOIS = "VAR_I_MOIS";
        private const string VAR_NAT = "VAR_NAT";
        private const string VAR_LIB = "VAR_LIB";
        private const string VAR_B_CRDS = "VAR_B_CRDS";
        private const string VAR_R_BASE_SAL = "VAR_R_BASE_SAL";
        private const string VAR_R_TX_SAL = "VAR_R_TX_SAL";
        private const string VAR_R_MT_SAL = "VAR_R_MT_SAL";
        private const string VAR_R_BASE_PAT = "VAR_R_BASE_PAT";
        private const string VAR_R_TX_PAT = "VAR_R_TX_PAT";
        private const string VAR_R_MT_PAT = "VAR_R_MT_PAT";
        private const string VAR_I_EXCEDENT_RETPREV = "VAR_I_EXCEDENT_RETPREV";
        private const string VAR_B_FORF_SOC = "VAR_B_FORF_SOC";
        private const string VAR_I_CODE = "VAR_I_CODE";
        private const string VAR_B_DANS_CALCUL_HS = "VAR_B_DANS_CALCUL_HS";

        #region Constructeurs

        /// <summary>Constructeur</summary>
        public BRIDATOTableVariable(BRIDATOBddCnx bddcnx) : this(bddcnx, false)
        {
        }
        /// <summary>Constructeur</summary>
        internal BRIDATOTableVariable(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {
        }

        #endregion

        #region ObtenirEnregistrementSpecificite

        /// <summary>Retourne les ENRs VARIABLES ayant "iCode" en clé</summary>
        public BRIDATOEnrVariable[] RecupererParCode(int iCode)
        {
            #region récupération codes dispo
            // Starts iCode at int.MinValue so that the next assignment differs from the current
            // value even when iCode is 0. With change-only setters like those elsewhere in this
            // document, that makes the field register as modified.
            var enrFiltre = new BRIDATOEnrVariable
            {
                iCode = int.MinValue,
            };
            enrFiltre.iCode = iCode;
            // Delegates to the params overload, which gets a one-element array and therefore never
            // returns early.
            return RecupererParFiltre(enrFiltre);
            #endregion
        }
        #endregion

        #region ObtenirEnregistrementSpecificite

        /// <summary>Retourne les ENRs VARIABLES ayant "iCode et iAnnee" en clé</summary>
        public BRIDATOEnrVariable[] RecupererParCodeEtAnnee(int iCode, int iAnnee)
        {
            #region récupération codes dispo
            // Here the fields are set directly, without the int.MinValue step used in
            // RecupererParCode.
            return RecupererParFiltre(new BRIDATOEnrVariable
            {
                iCode = iCode,
                iAnnee = iAnnee,
            });
            #endregion
        }
        #endregion

        /// <summary>Accesseur sur les enregistrements de la table</summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        new public BRIDATOEnrVariable[] enregistrements => base.enregistrements.OrderBy(enr => enr.idId).ToArray();

        /// <summary>Sélectionne les enregistrements de la table sous forme de tableau de BRIDATOEnrVariable</summary>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        new public int SQLSelectEnregistrements(BRIDATOEnrVariable[] enrsFiltre, string psOrderBy = "", string psLimit = "")
            => base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);

        /// <summary>Sélectionne les enregistrements de la table sous forme de tableau de BRIDATOEnrVariable</summary>
        [Obsolete("Utiliser la méthode RecupererTous")]
        new public void recupAll() => base.recupAll();

        /// <summary>Retourne tous les enregistrements</summary>
        public BRIDATOEnrVariable[] RecupererTous()
        {
            // Calls the hiding recupAll, which forwards to base.recupAll, before reading the
            // records sorted by idId.
            recupAll();
            return enregistrements;
        }

        /// <summary>Retourne les enregistrements ayant les clés primaires des BRIDATOEnrVariable fournies</summary>
        public BRIDATOEnrVariable[] RecupererParFiltre(params BRIDATOEnrVariable[] enrsFiltre)
            => RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);

        /// <summary>Retourne les enregistrements ayant les clés primaires des BRIDATOEnrVariable fournies avec un orderby</summary>
        public BRIDATOEnrVariable[] RecupererParFiltre(IEnumerable<BRIDATOEnrVariable> enrsFiltre, string psOrderBy,
                                                   string psLimit = "")
        {
            // A null or empty filter returns a new empty array without querying, so callers always
            // get an array back.
            if(enrsFiltre == null || !enrsFiltre.Any())
                return new BRIDATOEnrVariable[0];

            // The select fills this instance's records. The sorted enregistrements property is
            // read afterwards to build the result.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrVariable[0];
        }

        /// <summary>Retourne les enregistrements pour qui la condition fournie est vraie</summary>
        public BRIDATOEnrVariable[] RecupererParCondition(string condition)
        {
            // Passes the condition text to the base select exactly as given. The text is inserted
            // into SQL, so it must already be valid SQL.
            base.SQLSelectEnregistrements(condition);
            return enregistrements;
        }

        /// <summary>Retourne les enregistrements ayant les clés pinmaires fournies</summary>
        public BRIDATOEnrVariable[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // A null or empty key list returns an empty array, which avoids building an empty "IN
            // ()" clause.
            if(cles == null || !cles.Any())
                return new BRIDATOEnrVariable[0];

            string condition = "";
            // Each id is prefixed with a comma: keys 3, 8, 12 give ",3,8,12".
            foreach(int idCle in cles)
                condition += "," + idCle;

            // Substring(1) drops the leading comma, which yields "(<table>.VAR_ID IN (3,8,12))"
            // for the example above.
            return RecupererParCondition($"({getNomTable()}." + VAR_ID + " IN (" + condition.Substring(1) + "))");
        }

        /// <summary>Retourne l'enregistrement ayant la clé unique donnée</summary>
        public BRIDATOEnrVariable RecupererParCleUnique(int _iCode,
                                                     int _iAnnee, int _iMois)
        {
            // The three fields start at int.MinValue so that the real values assigned next, even
            // 0, differ from the current ones when set.
            var enrFiltre = new BRIDATOEnrVariable
            {
                iCode = int.MinValue,
                iAnnee = int.MinValue,
                iMois = int.MinValue,
            };
            enrFiltre.iCode = _iCode;
            enrFiltre.iAnnee = _iAnnee;
            enrFiltre.iMois = _iMois;

            // FirstOrDefault returns null when no row has this code, year and month.
            return RecupererParFiltre(enrFiltre).FirstOrDefault();
        }

        /// <summary>Retourne les enregistrements ayant les clés uniques
        /// données</summary>
        public BRIDATOEnrVariable[] RecupererParListeCleUnique(IEnumerable<(int _iCode,
                                                                         int _iAnnee,
                                                                         int _iMois)> liste)
        {
            // liste is enumerated twice, once by Count and once by the loop, and must not be null.
            var objetsInternes = new List<BRIDATOEnrVariable>(liste.Count());
            foreach((int _iCode, int _iAnnee, int _iMois) in liste)
            {
                // Each tuple becomes a separate filter record, prepared with the same int.MinValue
                // step as RecupererParCleUnique.
                var enrFiltre = new BRIDATOEnrVariable
                {
                    iCode = int.MinValue,
                    iAnnee = int.MinValue,
                    iMois = int.MinValue,
                };
                enrFiltre.iCode = _iCode;
                enrFiltre.iAnnee = _iAnnee;
                enrFiltre.iMois = _iMois;
                objetsInternes.Add(enrFiltre);
            }

            // An empty liste gives an empty array, which RecupererParFiltre answers with an empty
            // result.
            return RecupererParFiltre(objetsInternes.ToArray());
        }

        /// <summary>
        /// Caches a second table instance for lookups that should not read through this one's
        /// loaded records.
        /// </summary>
        BRIDATOTableVariable tableInterne;
        private BRIDATOTableVariable GetTableInterne()
        {
            // The cache is rebuilt when this instance's connection has changed since it was
            // created, so lookups always run on the current cnx.
            if(tableInterne == null ||
               tableInterne.cnx != cnx)
            {
                tableInterne = new BRIDATOTableVariable(cnx);
            }
            return tableInterne;
        }

        /// <summary>Supprime l'enregistrement</summary>
        public override bool DeleteEnregistrement(BRIDATOEnrVariable enregistrement)
            => enregistrement == null ? true : DeleteEnregistrements(new[] { enregistrement });

        /// <summary>Supprime l'enregistrement</summary>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The helper instance loads the row for this key. Only when it exists is the delete
            // done through the record-based overload.
            var objetInterne = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            return objetInterne == null ? true : DeleteEnregistrement(objetInterne);
        }


        /// <summary>Supprime les enregistrements</summary>
        public override bool DeleteEnregistrements(BRIDATOEnrVariable[] enrs)
            => enrs != null && enrs.Any() ? base.DeleteEnregistrements(enrs) : true;

        /// <summary>Supprime les enregistrements ayant la condition</summary>
        public override bool DeleteEnregistrements(string condition)
        {
            // Loads the matching rows through this instance, then deletes them as records. No
            // match returns true.
            var objetsInternes = RecupererParCondition(condition);
            return objetsInternes.Any() ? DeleteEnregistrements(objetsInternes) : true;
        }


        /// <summary>
        /// Retourne le nombre d'enregistrements dans la table
        /// ne traite pas les identifiants stockés.
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrVariable> enrsFiltre = null)
        {
            string condition = "";
            // Each filter record becomes a parenthesised condition built by
            // cnx.construitConditionFiltre, and outilSQL.ajouteCondition joins them with OR. With
            // a null or empty filter, "" is passed to SQLCompte.
            if(enrsFiltre?.Any() == true)
            {
                foreach(var enr in enrsFiltre)
                {
                    condition = outilSQL.ajouteCondition(condition,
                                                         $"({cnx.construitConditionFiltre(shema, enr)})",
                                                         "OR");
                }
            }

            return SQLCompte(condition);
        }

        /// <summary>Retourne la valeur maximum de la clé primaire sur la table</summary>
        public int MaxClePrimaire()
            => (int)(Math.Truncate(SQLMaximum(VAR_ID)));
        /// <summary>Sauvegarde les enregistrements</summary>
        public override BRIDATOEnrVariable[] SauvegardeEnregistrements(BRIDATOEnrVariable[] enregistrements)
        {
            // Null entries are dropped first. If nothing remains, an empty array is returned and
            // nothing is saved.
            enregistrements = enregistrements.Where(o => o != null).ToArray();
            if(!enregistrements.Any())
                return new BRIDATOEnrVariable[0];

            // Groups by text such as "12;2023;5". The first group holding two or more records is
            // the reported duplicate.
            var cleUniqueEnDoublon =
                enregistrements
                .GroupBy(o => $"{o.iCode};{o.iAnnee};{o.iMois}")
                .FirstOrDefault(g => g.Count() > 1);
            if(cleUniqueEnDoublon != null)
            {
                // Only the first duplicated key is named in the message, even when several keys
                // repeat.
                throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Variable\" identiques ({0} / {1} / {2})",
                                                      cleUniqueEnDoublon.First().iCode,
                                                      cleUniqueEnDoublon.First().iAnnee,
                                                      cleUniqueEnDoublon.First().iMois);
            }
            string condition = "";
            foreach(var enr in enregistrements)
            {
                // For each record this builds "((T.VAR_I_CODE = 12) AND (T.VAR_I_ANNEE = 2023) AND
                // (T.VAR_I_MOIS = 5) AND (T.VAR_ID<>40))" and ORs it with the others. The VAR_ID
                // test excludes the record itself, so updating row 40 does not clash with its
                // stored copy.
                condition = outilSQL.ajouteCondition(condition,
                                                     string.Format("(({0}.{1} = {2}) AND ({3}.{4} = {5}) AND ({6}.{7} = {8}) AND ({9}.{10}<>{11}))",
                                                               getNomTable(), VAR_I_CODE, enr.iCode,
                                                               getNomTable(), VAR_I_ANNEE, enr.iAnnee,
                                                               getNomTable(), VAR_I_MOIS, enr.iMois,
                                                               getNomTable(), VAR_ID, enr.idId),
                                                     "OR");
            }
            // This query runs on this instance, so its results are what the enregistrements
            // property returns afterwards.
            var clefsUniquesExistantes = RecupererParCondition(condition);
            if(clefsUniquesExistantes.Any())
            {
                var messages = new StringBuilder();
                foreach(var enr in clefsUniquesExistantes)
                {
                    // Lists every clashing stored key in one message, e.g. "(12 / 2023 / 5) ".
                    messages.AppendFormat("({0} / {1} / {2}) ", enr.iCode, enr.iAnnee, enr.iMois);
                }
                throw new ViolationCleUniqueException("\"Variable\" déjà existants : " + messages.ToString());
            }

            // The base save runs only when both the in-batch check and the stored-row check have
            // passed.
            return base.SauvegardeEnregistrements(enregistrements);
        }


        /// <summary>Sauvegarde l'enregistrement</summary>
        public override BRIDATOEnrVariable SauvegardeEnregistrement(BRIDATOEnrVariable enregistrement)
        {
            // enregistrement must not be null, because its keys are read here. The lookup runs on
            // the helper instance from GetTableInterne.
            var memeEnregistrement = GetTableInterne().RecupererParCleUnique(enregistrement.iCode,
                                                                             enregistrement.iAnnee,
                                                                             enregistrement.iMois);
            // A stored row with the same key and the same idId is the record itself, so saving it
            // again is allowed.
            if(memeEnregistrement != null &&
                    memeEnregistrement.idId != enregistrement.idId)
            {
                throw new ViolationCleUniqueException("\"Variable\" déjà existant ({0} / {1} / {2})",
                                                      enregistrement.iCode,
                                                      enregistrement.iAnnee,
                                                      enregistrement.iMois);
            }

            // Reached only when no other row holds this code, year and month.
            return base.SauvegardeEnregistrement(enregistrement);
        }

        /// <summary>Retourne le type des BRIDATOEnrVariable de la table</summary>
        protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrVariable);
    }
}
