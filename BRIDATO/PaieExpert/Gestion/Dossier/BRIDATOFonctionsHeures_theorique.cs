/*
 * Finds the theoretical-hours row for a contract and day number, trying contract rows first, then
 * rows for the contract's establishment, then rows with no establishment.
 */
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    public static class BRIDATOFonctionsHeures_theorique
    {
        public static BRIDATOEnrHeures_theorique trouveHeureTheorique(BRIDATOEnrHeures_theorique[] heurethoriques, int inbjour, BRIDATOEnrContrat contrat)
        {
            var salaries = heurethoriques.Where(T => T.idCtt == contrat.idId && T.iJour == inbjour).ToArray();
            if (salaries.Length == 0)
            {
                // This step is skipped when the contract has no establishment; rows with idCtt and
                // idEtab at 0 belong to neither.
                if (contrat.oEtablissement != null)
                    salaries = heurethoriques.Where(T => T.idEtab == contrat.oEtablissement.idId && T.idCtt == 0 && T.iJour == inbjour).ToArray();
                if (salaries.Length == 0)
                    salaries = heurethoriques.Where(T => T.idEtab == 0 && T.idCtt == 0 && T.iJour == inbjour).ToArray();
            }
            // With several matches, the first in array order wins; null means no level matched.
            if (salaries.Length > 0)
                return salaries.First();
            return null;
        }
    }

}
