/*
 * Loads, counts, saves and deletes EVENEMENT_TRAITE rows as BRIDATOEnrEvenement_traite records on
 * top of the generic BRIDATOTable base. Apart from early returns on empty input, the Recuperer
 * methods run a base select on this instance and then read the enregistrements property, which
 * returns the loaded rows ordered by ETR_ID. Saves enforce the six-column unique key first inside
 * the batch and then against the database, and throw ViolationCleUniqueException on a clash.
 * Deletion by event id or primary key looks rows up through a second instance from
 * GetTableInterne, then goes through DeleteEnregistrements(array), which returns true without
 * calling the base when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.Util;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal class BRIDATOTableEvenement_traite : BRIDATOTable<BRIDATOEnrEvenement_traite>
    {
        /// <summary>
        /// These constants must match the column names in the record's attributes; the save check
        /// and MaxClePrimaire build their SQL from them.
        /// </summary>
        private const string ETR_ID = "ETR_ID";
        private const string ETR_DATE_DEB = "ETR_DATE_DEB";
        private const string ETR_DATE_FIN = "ETR_DATE_FIN";
        private const string ETR_I_NB_JOUR_CARENCE = "ETR_I_NB_JOUR_CARENCE";
        private const string ETR_I_NB_JR_INDEM = "ETR_I_NB_JR_INDEM";
        private const string ETR_R_NB_PCT_INDEM = "ETR_R_NB_PCT_INDEM";
        private const string ETR_I_PERIODE = "ETR_I_PERIODE";
        private const string EVTS_ID = "EVTS_ID";
        private const string ETR_I_NB_JOUR_CARENCE_IJSS = "ETR_I_NB_JOUR_CARENCE_IJSS";
        private const string ETR_R_HRS_INDEM = "ETR_R_HRS_INDEM";
        private const string ETR_I_NB_JOURS_TRAITE = "ETR_I_NB_JOURS_TRAITE";
        private const string CTT_ID = "CTT_ID";
        private const string ETR_B_IGNORE = "ETR_B_IGNORE";
        private const string ETR_I_JR_CHOME_DECOMPTE = "ETR_I_JR_CHOME_DECOMPTE";
        private const string ETR_PERIODE_REF_CHOME_DECOMPTE = "ETR_PERIODE_REF_CHOME_DECOMPTE";
        private const string ETR_I_NB_JR_CP_PRORATISE = "ETR_I_NB_JR_CP_PRORATISE";

        /// <summary>
        /// A call with only a connection binds to this overload, which passes false as the base's
        /// second argument; GetTableInterne relies on it.
        /// </summary>
        public BRIDATOTableEvenement_traite(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }

        /// <summary>
        /// The internal overload lets callers in the assembly choose barchive; when it is left out,
        /// the public constructor above is chosen instead.
        /// </summary>
        internal BRIDATOTableEvenement_traite(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrEvenement_traite);
        }

		/// <summary>
		/// Hides the base property and sorts the loaded rows by idId on each read. Every read
		/// builds a new array, and callers get the same order whatever order the base holds.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrEvenement_traite[] enregistrements
        {
            get
            {
                return base.enregistrements.OrderBy((BRIDATOEnrEvenement_traite enr) => enr.idId).ToArray();
            }
        }

        /// <summary>
        /// Kept as a thin pass-through to the base select, which returns an int instead of the
        /// records.
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(BRIDATOEnrEvenement_traite[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        /// <summary>
        /// Loads every row through the base, then returns them sorted by idId.
        /// </summary>
        public BRIDATOEnrEvenement_traite[] RecupererTous()
        {
            base.recupAll();
            return this.enregistrements;
        }

        /// <summary>
        /// Passes an empty order-by and leaves the limit at its default "".
        /// </summary>
        public BRIDATOEnrEvenement_traite[] RecupererParFiltre(params BRIDATOEnrEvenement_traite[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty);
        }

        public BRIDATOEnrEvenement_traite[] RecupererParFiltre(IEnumerable<BRIDATOEnrEvenement_traite> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter list returns an empty array without querying, so no filter
            // never yields all rows.
            if (enrsFiltre == null || !enrsFiltre.Any())
                return new BRIDATOEnrEvenement_traite[0];
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // The ?? gives callers an empty array rather than null.
            return this.enregistrements ?? new BRIDATOEnrEvenement_traite[0];
        }

        /// <summary>
        /// Passes the condition text to the base select with no order or limit; callers such as
        /// RecupererParListeCles and DeleteEnregistrements(string) build it.
        /// </summary>
        public BRIDATOEnrEvenement_traite[] RecupererParCondition(string condition)
        {
            base.SQLSelectEnregistrements(condition, "", "");
            return this.enregistrements;
        }

        public BRIDATOEnrEvenement_traite[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrEvenement_traite[0];

            // Each key is prefixed with a comma and Substring(1) drops the first one. For keys {4,
            // 7, 9} the text is ",4,7,9", which becomes "(EVENEMENT_TRAITE.ETR_ID IN (4,7,9))" if
            // getNomTable returns "EVENEMENT_TRAITE".
            string valeurs = "";
            foreach (var cle in cles)
            {
                valeurs = valeurs + "," + cle;
            }

            return RecupererParCondition("(" + getNomTable() + "." + "ETR_ID" + " IN (" + valeurs.Substring(1) + "))");
        }

        public BRIDATOEnrEvenement_traite[] RecupererParEvenementss(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrEvenement_traite[0];

            // Same comma-join as RecupererParListeCles, but against EVTS_ID. Every row of each
            // listed event is returned, whatever its dates or period.
            string valeurs = "";
            foreach (var cle in cles)
            {
                valeurs = valeurs + "," + cle;
            }

            return RecupererParCondition("(" + getNomTable() + "." + "EVTS_ID" + " IN (" + valeurs.Substring(1) + "))");
        }

        public BRIDATOEnrEvenement_traite[] RecupererParEvenements(int cle)
        {
            return RecupererParEvenementss(new int[] { cle });
        }

        public BRIDATOEnrEvenement_traite RecupererParCleUnique(string _dDateDeb, string _dDateFin, int _idEvts, int _iPeriode, double _rNbPctIndem, int _idCtt)
        {
            // Each key field is first set to its MinValue, so the real assignment below always
            // differs and calls AjouteHistoriqueModification even when the key is 0. A direct 0
            // would hit the setter's early return. The dates are set directly, so an empty date is
            // not marked.
            BRIDATOEnrEvenement_traite filtre = new BRIDATOEnrEvenement_traite()
            {
                dDateDeb = _dDateDeb,
                dDateFin = _dDateFin,
                idEvts = int.MinValue,
                iPeriode = int.MinValue,
                rNbPctIndem = double.MinValue,
                idCtt = int.MinValue,
            };
            filtre.idEvts = _idEvts;
            filtre.iPeriode = _iPeriode;
            filtre.rNbPctIndem = _rNbPctIndem;
            filtre.idCtt = _idCtt;
            return RecupererParFiltre(filtre).FirstOrDefault();
        }

        /// <summary>
        /// Builds one filter per tuple with the same MinValue step as RecupererParCleUnique, then
        /// sends them all in a single RecupererParFiltre call.
        /// </summary>
        public BRIDATOEnrEvenement_traite[] RecupererParListeCleUnique(IEnumerable<(string _dDateDeb, string _dDateFin, int _idEvts, int _iPeriode, double _rNbPctIndem, int _idCtt)> liste)
        {
            var filtres = new List<BRIDATOEnrEvenement_traite>(liste.Count());
            foreach (var cle in liste)
            {
                BRIDATOEnrEvenement_traite filtre = new BRIDATOEnrEvenement_traite()
                {
                    dDateDeb = cle._dDateDeb,
                    dDateFin = cle._dDateFin,
                    idEvts = int.MinValue,
                    iPeriode = int.MinValue,
                    rNbPctIndem = double.MinValue,
                    idCtt = int.MinValue,
                };
                filtre.idEvts = cle._idEvts;
                filtre.iPeriode = cle._iPeriode;
                filtre.rNbPctIndem = cle._rNbPctIndem;
                filtre.idCtt = cle._idCtt;
                filtres.Add(filtre);
            }
            return RecupererParFiltre(filtres.ToArray());
        }

        public bool DeleteEnregistrementsParEvenementss(IEnumerable<int> cles)
        {
            // No event ids counts as success and deletes nothing.
            if (cles == null || !cles.Any())
                return true;

            var filtres = new List<BRIDATOEnrEvenement_traite>(cles.Count());
            foreach (var cle in cles)
            {
                // The MinValue step makes an event id of 0 still count as a changed field in the
                // filter.
                BRIDATOEnrEvenement_traite filtre = new BRIDATOEnrEvenement_traite { idEvts = Int32.MinValue };
                filtre.idEvts = cle;
                filtres.Add(filtre);
            }
            // The lookup runs on the second instance from GetTableInterne rather than on this one.
            BRIDATOEnrEvenement_traite[] enregistrements = GetTableInterne().RecupererParFiltre(filtres.ToArray());
            if (enregistrements.Length == 0)
                return true;
            return DeleteEnregistrements(enregistrements);
        }

        public bool DeleteEnregistrementsParEvenements(int cle)
        {
            return DeleteEnregistrementsParEvenementss(new int[] { cle });
        }

        /// <summary>
        /// This is a lazily created second table on the same connection, used by the lookups that
        /// come before deletes and single saves.
        /// </summary>
        BRIDATOTableEvenement_traite tableInterne;
        BRIDATOTableEvenement_traite GetTableInterne()
        {
            // The instance is rebuilt when it has not been created yet or when this table's cnx
            // differs from the one it was built with, so lookups always use the current
            // connection.
            if (this.tableInterne == null || this.tableInterne.cnx != cnx)
                this.tableInterne = new BRIDATOTableEvenement_traite(cnx);
            return this.tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrEvenement_traite enregistrement)
        {
            // A null record counts as already deleted.
            if (enregistrement == null)
                return true;
            return DeleteEnregistrements(new BRIDATOEnrEvenement_traite[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // When no row has that primary key, the method returns true instead of failing.
            BRIDATOEnrEvenement_traite enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire, null);
            if (enregistrement == null)
                return true;
            return DeleteEnregistrement(enregistrement);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrEvenement_traite[] enrs)
        {
            // An empty or null array returns true without calling the base delete.
            if (enrs == null || !enrs.Any())
                return true;
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // The condition is resolved to records first, so the delete goes through the array
            // override and its empty check.
            BRIDATOEnrEvenement_traite[] enregistrements = RecupererParCondition(condition);
            if (!enregistrements.Any())
                return true;
            return DeleteEnregistrements(enregistrements);
        }

        /// <summary>
        /// Each filter becomes a parenthesised condition from construitConditionFiltre, and the
        /// conditions are joined with OR. With null or no filters the string stays "" when passed
        /// to SQLCompte.
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrEvenement_traite> enrsFiltre = null)
        {
            string filtres = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrEvenement_traite enrFiltre in enrsFiltre)
                    filtres = outilSQL.ajouteCondition(filtres, "(" + cnx.construitConditionFiltre(base.shema, enrFiltre) + ")", "OR");
            }
            return base.SQLCompte(filtres);
        }

        public int MaxClePrimaire()
        {
            // The decimal maximum is truncated before conversion, so 42.9 gives 42.
            // Decimal.ToInt32 throws OverflowException for values outside the int range.
            return Decimal.ToInt32(Math.Truncate(base.SQLMaximum(BRIDATOTableEvenement_traite.ETR_ID, "")));
        }

        public override BRIDATOEnrEvenement_traite[] SauvegardeEnregistrements(BRIDATOEnrEvenement_traite[] enregistrements)
        {
            // Null entries are dropped before any check. An array left empty returns an empty
            // result without touching the database.
            enregistrements = enregistrements.Where((BRIDATOEnrEvenement_traite o) => o != null).ToArray();
            if (!enregistrements.Any())
                return new BRIDATOEnrEvenement_traite[0];
            // Groups by a ";"-joined key of the six unique fields; dates "" with ids 12, 3, 0.5
            // and 7 give ";;12;3;0.5;7". rNbPctIndem uses the current culture here, and the first
            // group with two or more records triggers the exception.
            var doublons = enregistrements.GroupBy((BRIDATOEnrEvenement_traite o) =>
                string.Concat(o.dDateDeb, ";", o.dDateFin, ";", o.idEvts.ToString(), ";", o.iPeriode.ToString(), ";", o.rNbPctIndem.ToString(), ";", o.idCtt.ToString())
                ).FirstOrDefault((IGrouping<string, BRIDATOEnrEvenement_traite> g) => g.Count() > 1);
            if (doublons != null)
                throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Evenement Traite\" identiques ({0} / {1} / {2} / {3} / {4} / {5})", doublons.First().dDateDeb, doublons.First().dDateFin, doublons.First().idEvts, doublons.First().iPeriode, doublons.First().rNbPctIndem, doublons.First().idCtt);

            // Builds one clause per record matching all six key columns and ORs them together. The
            // ETR_ID <> idId part keeps a saved record from matching its own row, and the "R"
            // invariant format writes 0.5 as 0.5 with a dot in any culture.
            string conditionVerifDoublons = "";
            foreach (BRIDATOEnrEvenement_traite enrs in enregistrements)
                conditionVerifDoublons = outilSQL.ajouteCondition(conditionVerifDoublons,
                    string.Format("(({0}.{1} = {2}) AND ({3}.{4} = {5}) AND ({6}.{7} = {8}) AND ({9}.{10} = {11}) AND ({12}.{13} = {14}) AND ({15}.{16} = {17}) AND ({18}.{19}<>{20}))",
                        getNomTable(), BRIDATOTableEvenement_traite.ETR_DATE_DEB, outilSQL.Quote(enrs.dDateDeb),
                        getNomTable(), BRIDATOTableEvenement_traite.ETR_DATE_FIN, outilSQL.Quote(enrs.dDateFin),
                        getNomTable(), BRIDATOTableEvenement_traite.EVTS_ID, enrs.idEvts,
                        getNomTable(), BRIDATOTableEvenement_traite.ETR_I_PERIODE, enrs.iPeriode,
                        getNomTable(), BRIDATOTableEvenement_traite.ETR_R_NB_PCT_INDEM, enrs.rNbPctIndem.ToString("R", System.Globalization.CultureInfo.InvariantCulture),
                        getNomTable(), BRIDATOTableEvenement_traite.CTT_ID, enrs.idCtt,
                        getNomTable(), BRIDATOTableEvenement_traite.ETR_ID, enrs.idId), "OR");
            // Any stored row matching a clause is a clash. The exception lists every such row, not
            // just the first.
            BRIDATOEnrEvenement_traite[] doublonsExistants = RecupererParCondition(conditionVerifDoublons);
            if (doublonsExistants.Any())
            {
                string desc = "";
                foreach (BRIDATOEnrEvenement_traite enrs in doublonsExistants)
                    desc = desc + string.Format("({0} / {1} / {2} / {3} / {4} / {5}) ", enrs.dDateDeb, enrs.dDateFin, enrs.idEvts, enrs.iPeriode, enrs.rNbPctIndem, enrs.idCtt);
                throw new ViolationCleUniqueException("\"Evenement Traite\" déjà existants : " + desc);
            }

            // The base save runs only after both duplicate checks pass.
            return base.SauvegardeEnregistrements(enregistrements);
        }

        public override BRIDATOEnrEvenement_traite SauvegardeEnregistrement(BRIDATOEnrEvenement_traite enregistrement)
        {
            // The lookup uses the second instance. A match with the same idId is the record's own
            // row and may be updated; any other idId is a clash.
            BRIDATOEnrEvenement_traite doublonExistant = GetTableInterne().RecupererParCleUnique(enregistrement.dDateDeb, enregistrement.dDateFin, enregistrement.idEvts, enregistrement.iPeriode, enregistrement.rNbPctIndem, enregistrement.idCtt);
            if ((doublonExistant != null) && (doublonExistant.idId != enregistrement.idId))
                throw new ViolationCleUniqueException("\"Evenement Traite\" déjà existant ({0} / {1} / {2} / {3} / {4} / {5})", enregistrement.dDateDeb, enregistrement.dDateFin, enregistrement.idEvts, enregistrement.iPeriode, enregistrement.rNbPctIndem, enregistrement.idCtt);
            return base.SauvegardeEnregistrement(enregistrement);
        }
    }

}
