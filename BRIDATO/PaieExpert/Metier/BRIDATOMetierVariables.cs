/*
 * Looks up legal and collective-agreement variable values in force for a period, from the variable
 * tables. Every lookup keeps only records whose year and month are not later than the period. The
 * single-code methods return the newest such record. RecupererValeursLegalesSurPeriode returns the
 * newest record for each code. The array form of RecupererValeursConv returns the newest record
 * for each agreement-and-code pair, then fills in agreement details from the convention parameter
 * table.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Commun;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierVariables : BRIDATOMetierPaieExpert
    {
        readonly BRIDATOTableVariable tableVariable;
        readonly BRIDATOTableVariable_conventionnelle tableVarConv;
        readonly BRIDATOTableParametre_conventionnel tableParamConv;

        public BRIDATOMetierVariables(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableVariable = new BRIDATOTableVariable(cnxCommun);
            tableVarConv = new BRIDATOTableVariable_conventionnelle(cnxCommun);
            tableParamConv = new BRIDATOTableParametre_conventionnel(cnxCommun);
        }

        public BRIDATOEnrVariable RecupererValeursLegales(Int32 vcICode, DateTime periode)
        {
            // For a period in month 3 of year Y, a record from year Y month 2 or from year Y-1
            // month 12 qualifies, but one from Y month 5 does not; the Y month 2 record sorts
            // first and is returned. No match gives null.
            IEnumerable<BRIDATOEnrVariable> tabVariables = tableVariable.enregistrements.Where(c => c.iCode == vcICode
            && ((c.iAnnee == periode.Year && c.iMois <= periode.Month) || c.iAnnee < periode.Year))
                .OrderByDescending(c => c.iAnnee).ThenByDescending(c => c.iMois);
            return tabVariables.FirstOrDefault();
        }

        public BRIDATOEnrVariable[] RecupererValeursLegales(Int32[] vcICode, DateTime periode)
        {
            // Unlike the single-code form, this returns every qualifying record for all codes,
            // sorted by year descending but month ascending, with no reduction to one record per
            // code.
            IEnumerable<BRIDATOEnrVariable> tabVariables = tableVariable.enregistrements.Where(c => vcICode.Contains(c.iCode)
            && ((c.iAnnee == periode.Year && c.iMois <= periode.Month) || c.iAnnee < periode.Year))
                .OrderByDescending(c => c.iAnnee).ThenBy(c => c.iMois);
            return tabVariables.ToArray();
        }

        public BRIDATOEnrVariable RecupererValeursLegalesFP(Int32 vcICode, DateTime periode)
        {
            // Returns null when the code has no record at or before the period.
            return RecupererValeursLegalesSurPeriode(new int[] { vcICode }, periode).FirstOrDefault();
        }

        public BRIDATOEnrVariable[] RecupererValeursLegalesSurPeriode(Int32[] vcICode, DateTime periode)
        {
            // Grouping by iCode after filtering gives one entry per requested code that has a
            // qualifying record; codes with none are absent, so the result can be shorter than
            // vcICode.
            return tableVariable.enregistrements.Where(c => vcICode.Contains(c.iCode)
            && ((c.iAnnee == periode.Year && c.iMois <= periode.Month) || c.iAnnee < periode.Year)).GroupBy(v => v.iCode)
                .Select(g => g.OrderByDescending(c => c.iAnnee).ThenByDescending(c => c.iMois).FirstOrDefault()).ToArray();
        }

        public BRIDATOEnrVariable_conventionnelle RecupererValeursConv(Int32 vcICode, string codeCCN, DateTime periode)
        {
            // Also requires sPcCode to equal codeCCN exactly, so values of other agreements are
            // ignored.
            IEnumerable<BRIDATOEnrVariable_conventionnelle> tabVariablesConv = tableVarConv.enregistrements.Where(c => c.iCode == vcICode
            && c.sPcCode == codeCCN && 
            ((c.iAnnee == periode.Year && c.iMois <= periode.Month) || c.iAnnee < periode.Year))
                .OrderByDescending(c => c.iAnnee).ThenByDescending(c => c.iMois);
            return tabVariablesConv.FirstOrDefault();
        }

        public BRIDATOVariableConv[] RecupererValeursConv(Int32[] vcICode, string[] pcCode, DateTime periode)
        {
            // The parameters for all requested agreement codes are loaded in one call and matched
            // to each result below.
            BRIDATOEnrParametre_conventionnel[] tabParamConv = tableParamConv.RecupererParListeCles(pcCode);
            // Sorting before GroupBy matters: LINQ grouping keeps source order inside each group,
            // so g.FirstOrDefault is the newest record for that agreement-and-code pair.
            IEnumerable<BRIDATOEnrVariable_conventionnelle> tabVariablesConv = tableVarConv.RecupererTous().Where(c => vcICode.Contains(c.iCode) && pcCode.Contains(c.sPcCode)
            && ((c.iAnnee == periode.Year && c.iMois <= periode.Month) || c.iAnnee < periode.Year))
                .OrderByDescending(c => c.iAnnee).ThenByDescending(c => c.iMois).GroupBy(v => new { v.sPcCode, v.iCode }).Select(g => g.FirstOrDefault());

            BRIDATOVariableConv[] tabAssociation = tabVariablesConv.Select(a => new BRIDATOVariableConv(a)).ToArray();
            foreach (BRIDATOVariableConv variable in tabAssociation)
            {
                // Each result takes sCcCode and sLib from the parameter whose sCode equals its
                // PcCode.
                BRIDATOEnrParametre_conventionnel parConv = tabParamConv.FirstOrDefault(c => c.sCode == variable.PcCode);
                variable.CcCode = parConv.sCcCode;
                variable.LibellePc = parConv.sLib;
            }
            return tabAssociation;
        }

        public BRIDATOVariableConv[] RecupererValeursConv(Int32 vcICode, string[] pcCode, DateTime periode)
        {
            // Wraps the single code in an array so the same newest-per-pair selection and
            // enrichment apply.
            return RecupererValeursConv(new Int32[] { vcICode }, pcCode, periode);
        }

    }
}
