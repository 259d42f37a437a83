/*
 * Maps the integer iEtat of a payroll link record to and from a named state: Ouvert is 0, Valider
 * 1 and Integrer 2.
 */
using BRIDATO.DiaClient.Gestion;

namespace BRIDATO.PaieExpert.Metier.Traitements
{
    public static class PptBordExtension
    {
        public enum EtatDossier
        {
            Ouvert,
            Valider,
            Integrer
        }

        public static EtatDossier GetEtatDossier(this BRIDATOEnrPp_tbord ppt)
        {
            // An iEtat outside 0 to 2 is cast without error and gives an unnamed enum value.
            return (EtatDossier)ppt.iEtat;
        }

        public static void SetEtatDossier(this BRIDATOEnrPp_tbord ppt, EtatDossier e)
        {
            ppt.iEtat = (int)e;
        }
    }
}
