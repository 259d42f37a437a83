/*
 * Builds an SQL condition fragment for selecting events from optional filter properties. Callers
 * set the properties, then call ToSqlQuery with the current period and a connection. ToSqlQuery
 * creates the quoting helper outilSQL for that connection and appends one " AND ..." clause for
 * each filter that is set. When a period filter is present, ToSqlQuery may overwrite its dateFin.
 */
namespace BRIDATO.PaieExpert.Gestion.Dossier {
    using BRIDATO.SQL;
    using BRIDATO.Util;
    using System.Runtime.CompilerServices;

    public class BRIDATOFiltreEvenements {
        /// <summary>
        /// Assigned by each ToSqlQuery call; ajouteCondition uses it, so it is null until
        /// ToSqlQuery has run.
        /// </summary>
        private BRIDATOChaineSQL outilSQL;

        public BRIDATOFiltreEvenements() {
            // Starting state. ToSqlQuery skips the state clause only when etat's underlying value
            // is 0.
            this.etat = BRIDATOEnumEvenementsEtat._TOUS;
        }

        /// <summary>
        /// A null or empty value adds nothing; otherwise the result is " AND " plus the column, "="
        /// and the quoted value.
        /// </summary>
        private string ajouteCondition(string sRub, string sVal) {
            string condition = "";
            if (!string.IsNullOrEmpty(sVal)) {
                condition = " AND " + sRub + "=" + this.outilSQL.Quote(sVal);
            }
            return condition;
        }

        public override string ToString() {
            return base.ToString();
        }

        public string ToSqlQuery(string periodeEnCoursAAAAMM, BRIDATOBddCnx cnx) {
            this.outilSQL = new BRIDATOChaineSQL(cnx);
            // The result always begins with " AND", so it can only be appended to an existing
            // condition.
            string condition = " AND 1";
            if (this.eveId > 0) {
                condition = condition + " AND EVENEMENTS.EVTS_ID=" + this.eveId.ToString();
            }
            if (this.tabEveId != null) {
                condition = condition + " AND " + this.outilSQL.construitConditionIn(this.tabEveId, "EVENEMENTS.EVTS_ID");
            }
            if (this.tabCttId != null) {
                condition = condition + " AND " + this.outilSQL.construitConditionIn(this.tabCttId, "EVENEMENTS.CTT_ID");
            }
            // A non-zero state adds an equality test on its integer value.
            if (((int) this.etat) != 0) {
                condition = condition + " AND EVTS_I_ETAT = " + ((int) this.etat).ToString();
            }
            if (this.filtreEvenementsPeriode != null) {
                string queryValueFin = BRIDATODate.DateTimeVersDateChaine(this.filtreEvenementsPeriode.dateDeb, BRIDATODate.Format.jjmmaaaa);
                // Together with the EVTS_DATE_DEB test below, this keeps events that overlap the
                // window: ending on or after dateDeb and starting on or before dateFin.
                condition = condition + " AND EVTS_DATE_FIN >= " + this.outilSQL.Quote(queryValueFin);
                if (this.filtreEvenementsPeriode.inbjour > 0) {
                    // The end is recomputed and written back to the caller's object: a dateDeb of
                    // 1 March plus 10 days sets dateFin to 11 March.
                    this.filtreEvenementsPeriode.dateFin = this.filtreEvenementsPeriode.dateDeb.AddDays((double) this.filtreEvenementsPeriode.inbjour);
                }
                string sQL_Date = BRIDATODate.DateTimeVersDateChaine(this.filtreEvenementsPeriode.dateFin, BRIDATODate.Format.jjmmaaaa);
                condition = (condition + " AND EVTS_DATE_DEB <= " + this.outilSQL.Quote(sQL_Date));
            }
            if (this.bEvenementsAValider) {
                // The bound is the period text plus "31": "202403" gives "20240331".
                condition = (condition + " AND (EVTS_I_ETAT = 1 OR EVTS_I_ETAT = 5) AND EVTS_DATE_DEB <= " + this.outilSQL.Quote(periodeEnCoursAAAAMM + "31"));
            }
            if (this.bEvenementsADevalider) {
                // Limits devalidation to state 2 events starting between the period text plus "01"
                // and plus "31", for example "20240301" to "20240331".
                condition = condition + " AND EVTS_I_ETAT=2 AND EVTS_DATE_DEB between " + this.outilSQL.Quote(periodeEnCoursAAAAMM + "01") + " AND " + this.outilSQL.Quote(periodeEnCoursAAAAMM + "31");
            }
            return condition;
        }

        public int eveId { get; set; }

        public long[] tabEveId { get; set; }

        public long[] tabCttId { get; set; }

        public BRIDATOEnumEvenementsEtat etat { get; set; }

        public BRIDATOFiltreEvenementsPeriode filtreEvenementsPeriode { get; set; }

        public bool bEvenementsAValider { get; set; }

        public bool bEvenementsADevalider { get; set; }
    }
}
