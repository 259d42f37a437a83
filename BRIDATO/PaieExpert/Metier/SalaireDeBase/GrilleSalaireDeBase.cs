/*
 * Pairs a grid header with its line records and refuses lines from another grid: the constructor
 * compares each line's sGriCode with the grid's sCode and throws BRIDATOException at the first
 * mismatch, before either property is set.
 */
using BRIDATO.PaieExpert.Gestion.Commun;

namespace BRIDATO.PaieExpert.Metier.SalaireDeBase
{
    public class GrilleSalaireDeBase
    {
        public BRIDATOEnrLigne_grille[] tabLigneGrille { get; set; }

        public BRIDATOEnrGrille grille { get; set; }

        #region Constructeurs

        public GrilleSalaireDeBase() {}

        public GrilleSalaireDeBase(BRIDATOEnrLigne_grille[] tabLigneGrille, BRIDATOEnrGrille grille) 
        {
            // An empty line array passes without any comparison.
            foreach(BRIDATOEnrLigne_grille ligne in tabLigneGrille)
            {
                if (ligne.sGriCode != grille.sCode)
                {
                    throw new Util.BRIDATOException("Un code d'une ligne de la grille ne correspond pas au code de la grille");
                }
            }

            this.tabLigneGrille = tabLigneGrille;
            this.grille = grille;
        }
        #endregion
    }
}
