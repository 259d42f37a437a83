/*
 * Looks up an output value in a two-input grid stored in MySQL. The grid header decides how each
 * input is compared. The grid's lines are filtered by date and by both inputs, and then one line
 * is picked. Both table objects share the connection given to the constructor. A missing grid, a
 * grid with no lines, or no surviving match each yield 0.
 */
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.SQL;
using BRIDATO.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier.Utilitaire
{
    class Grille
    {
        private readonly BRIDATOTableGrille tableGrilleCommun;
        private readonly BRIDATOTableLigne_grille tableLigneGrilleCommun;

        public Grille(BRIDATOBddMySQLCnx cnxCommun)
        {
            this.tableGrilleCommun = new BRIDATOTableGrille(cnxCommun);
            this.tableLigneGrilleCommun = new BRIDATOTableLigne_grille(cnxCommun);
        }

        /// <summary>
        /// Permet de récupérer la donnée dans la grille à utiliser lors du calcul de DsnTravailSalaireSS
        /// </summary>
        /// <param name="griCode">Code de la grille</param>
        /// <param name="date">Date de référence</param>
        /// <param name="e1">1ère donnée d'entrée</param>
        /// <param name="e2">2ème donnée d'entrée</param>
        /// <returns>La valeur en sortie de la grille</returns>
        public double ObtenirValeurSortieGrille(string griCode, DateTime date, string e1, string e2)
        {
            BRIDATOEnrGrille grille = tableGrilleCommun.SelectUnEnregistrement(griCode);
            if (grille == null)
            {
                return 0;
            }
            // When an input's reference is MOISANCIEN or MOISANCPROF, the text comparison for that
            // input becomes strict, so a line equal to the input is dropped.
            var entreEgale1 = grille.sRefValE1 == "MOISANCIEN" || grille.sRefValE1 == "MOISANCPROF";
            var entreEgale2 = grille.sRefValE2 == "MOISANCIEN" || grille.sRefValE2 == "MOISANCPROF";
            List<BRIDATOEnrLigne_grille> ligneGrilles = tableLigneGrilleCommun.RecupererParGrille(griCode).ToList();
            if (ligneGrilles.Count() == 0)
            {
                return 0;
            }
            // dDate is stored as a string and converted here, so only lines dated on or before the
            // reference date remain.
            ligneGrilles = ligneGrilles.Where(lg => lg.dDate.DateChaineVersDateTime() <= date).ToList();
            if (entreEgale1)
            {
                // Inputs typed "T" use culture-sensitive string.Compare. Numeric inputs always use
                // strict less-than in either branch, and double.Parse throws on a non-numeric
                // value.
                ligneGrilles = ligneGrilles.Where(lg => grille.sTypValE1 == "T" ? string.Compare(lg.sValE1, e1) < 0 : double.Parse(lg.sValE1) < double.Parse(e1)).ToList();
            } else
            {
                ligneGrilles = ligneGrilles.Where(lg => grille.sTypValE1 == "T" ? string.Compare(lg.sValE1, e1) <= 0 : double.Parse(lg.sValE1) < double.Parse(e1)).ToList();
            }
            if (entreEgale2)
            {
                ligneGrilles = ligneGrilles.Where(lg => grille.sTypValE2 == "T" ? string.Compare(lg.sValE2, e2) < 0 : double.Parse(lg.sValE2) < double.Parse(e2)).ToList();
            }
            else
            {
                ligneGrilles = ligneGrilles.Where(lg => grille.sTypValE2 == "T" ? string.Compare(lg.sValE2, e2) <= 0 : double.Parse(lg.sValE2) < double.Parse(e2)).ToList();
            }
            string baseMaxE1 = null;
            string baseMaxE2 = null;
            string dateMax = null;
            if (ligneGrilles.Count > 0)
            {
                if (grille.sTypValE1 == "T")
                {
                    baseMaxE1 = ligneGrilles.Max(lg => lg.sValE1);
                }
                else
                {
                    // The string of the highest parsed value is kept, so the equality test in the
                    // final lookup matches the stored text exactly.
                    baseMaxE1 = ligneGrilles.OrderByDescending(lg => double.Parse(lg.sValE1)).First().sValE1;
                }

                if (grille.sTypValE2 == "T")
                {
                    baseMaxE2 = ligneGrilles.Max(lg => lg.sValE2);
                }
                else
                {
                    baseMaxE2 = ligneGrilles.OrderByDescending(lg => double.Parse(lg.sValE2)).First().sValE2;
                }
                // The dates are compared as strings here, not as converted dates.
                dateMax = ligneGrilles.Max(lg => lg.dDate);
            }
            // All three maxima must fall on the same line. With lines (10, 1, A) and (5, 2, B), E1
            // max is 10 and E2 max is 2, so no line matches and 0 is returned.
            BRIDATOEnrLigne_grille ligneGrille = ligneGrilles.FirstOrDefault(lg => lg.sValE1 == baseMaxE1 && lg.sValE2 == baseMaxE2 && lg.dDate == dateMax);
            if (ligneGrille != null)
            {
                return ligneGrille.rValSortie;
            }
            return 0;
        }
    }
}
