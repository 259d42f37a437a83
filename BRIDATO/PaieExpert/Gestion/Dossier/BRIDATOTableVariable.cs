using System;
using System.Collections.Generic;
using System.Linq;
using Bridato.UtilsDivers;
using BRIDATO.Util;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Table VARIABLE du dossier : variables d'un contrat par période (VAR_PERIODE, AAAAMM), avec
    /// leurs dates (VAR_DATE_DEB / VAR_DATE_FIN) et leur période de régularisation (VAR_PERIODE_REGUL).
    /// </summary>
    internal class BRIDATOTableVariable : BRIDATOTable<BRIDATOEnrVariable>
    {
        private const string CTT_ID = "CTT_ID";
        private const string VAR_PERIODE = "VAR_PERIODE";
        private const string VAR_PERIODE_REGUL = "VAR_PERIODE_REGUL";
        private const string VAR_DATE_DEB = "VAR_DATE_DEB";
        private const string VAR_DATE_FIN = "VAR_DATE_FIN";

        public BRIDATOTableVariable(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }

        internal BRIDATOTableVariable(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrVariable);
        }

        public BRIDATOEnrVariable[] RecupererParFiltre(params BRIDATOEnrVariable[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty);
        }

        public BRIDATOEnrVariable[] RecupererParFiltre(IEnumerable<BRIDATOEnrVariable> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            if (enrsFiltre == null || !enrsFiltre.Any())
                return new BRIDATOEnrVariable[0];
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return this.enregistrements ?? new BRIDATOEnrVariable[0];
        }

        public BRIDATOEnrVariable[] RecupererParCondition(string condition)
        {
            base.SQLSelectEnregistrements(condition, "", "");
            return this.enregistrements ?? new BRIDATOEnrVariable[0];
        }

        /// <summary>
        /// Variables d'un contrat saisies pour une période (AAAAMM), régularisations comprises.
        /// </summary>
        public BRIDATOEnrVariable[] RecupererVariablesDunContrat(int idCtt, string sPeriode)
        {
            // The period goes through the record's setter, which keeps the 6 characters of the column.
            string periode = new BRIDATOEnrVariable { sPeriode = sPeriode }.sPeriode;
            return RecupererParCondition(string.Format("(({0}.{1} = {2}) AND ({0}.{3} = {4}))",
                getNomTable(), CTT_ID, idCtt, VAR_PERIODE, outilSQL.Quote(periode)));
        }

        /// <summary>
        /// Variables d'un contrat qui tombent dans la période, pour la période de régularisation donnée.
        /// </summary>
        public BRIDATOEnrVariable[] RecupererVariablesRegulDunContrat(int idCtt, Periode periode, string sPeriodeRegul)
        {
            return RecupererVariablesRegulPourActivites(new int[] { idCtt }, periode, sPeriodeRegul);
        }

        /// <summary>
        /// Variables des contrats (activités) qui tombent dans la période, pour la période de
        /// régularisation donnée (vide : variables hors régularisation). Une variable datée tombe
        /// dans la période quand ses dates la chevauchent (date de fin vide : sans fin) ; une
        /// variable sans date, quand son mois (VAR_PERIODE) est un mois de la période.
        /// </summary>
        public BRIDATOEnrVariable[] RecupererVariablesRegulPourActivites(IEnumerable<int> idsCtt, Periode periode, string sPeriodeRegul = "")
        {
            if (idsCtt == null || !idsCtt.Any())
                return new BRIDATOEnrVariable[0];

            string table = getNomTable();
            string condition = "(" + table + "." + CTT_ID + " IN (" + string.Join(",", idsCtt) + "))";
            string periodeRegul = new BRIDATOEnrVariable { sPeriodeRegul = sPeriodeRegul }.sPeriodeRegul;
            condition = outilSQL.ajouteCondition(condition, "(" + table + "." + VAR_PERIODE_REGUL + " = " + outilSQL.Quote(periodeRegul) + ")", "AND");

            string datees = "(" + table + "." + VAR_DATE_DEB + " <> '')";
            string sansDate = "(" + table + "." + VAR_DATE_DEB + " = '')";
            if (periode.Fin.HasValue)
            {
                datees = outilSQL.ajouteCondition(datees, "(" + table + "." + VAR_DATE_DEB + " <= " + outilSQL.Quote(BRIDATODate.DateTimeVersDateChaine(periode.Fin.Value, BRIDATODate.Format.DATE8)) + ")", "AND");
                sansDate = outilSQL.ajouteCondition(sansDate, "(" + table + "." + VAR_PERIODE + " <= " + outilSQL.Quote(periode.Fin.Value.ToString("yyyyMM")) + ")", "AND");
            }
            if (periode.Debut.HasValue)
            {
                datees = outilSQL.ajouteCondition(datees, "(" + table + "." + VAR_DATE_FIN + " = '' OR " + table + "." + VAR_DATE_FIN + " >= " + outilSQL.Quote(BRIDATODate.DateTimeVersDateChaine(periode.Debut.Value, BRIDATODate.Format.DATE8)) + ")", "AND");
                sansDate = outilSQL.ajouteCondition(sansDate, "(" + table + "." + VAR_PERIODE + " >= " + outilSQL.Quote(periode.Debut.Value.ToString("yyyyMM")) + ")", "AND");
            }
            condition = outilSQL.ajouteCondition(condition, "((" + datees + ") OR (" + sansDate + "))", "AND");

            return RecupererParCondition(condition);
        }
    }
}
