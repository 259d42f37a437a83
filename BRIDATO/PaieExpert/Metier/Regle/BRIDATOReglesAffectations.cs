/*
 * Pairs a rule record with the ids of the contracts it is assigned to. Both are kept by reference,
 * not copied.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Regle {
    public class BRIDATOReglesAffectations {
        public BRIDATOEnrRegle regle { get; set; }

        public int[] cttsAffectes { get; set; }

        public BRIDATOReglesAffectations() {
        }

        public BRIDATOReglesAffectations(BRIDATOEnrRegle regle, int[] ctts)
        {
            this.regle = regle;
            this.cttsAffectes = ctts;
        }
    }
}
