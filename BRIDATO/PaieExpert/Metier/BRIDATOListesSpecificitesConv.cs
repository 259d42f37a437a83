/*
 * Holds the two lists that RecupererSpecificitesConventionnelles returns; both stay null when the
 * establishment has no convention code.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using System.Collections.Generic;
using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOListesSpecificitesConv
    {
        public List<BRIDATOSpecificiteConventionnelle> ListeLignesSpecsConvs { get; set; }
        public List<BRIDATOParametrageRegleConv> ListeReglesParamConvDossier { get; set; }
    }
}
