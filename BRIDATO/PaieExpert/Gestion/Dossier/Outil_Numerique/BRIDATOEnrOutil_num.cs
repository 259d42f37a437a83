/*
 * Declares a nested enum numbered 1 to 3, with each value carrying a display label in a
 * System.ComponentModel Description attribute.
 */
using Bridato.UtilsDivers;
using BRIDATO.SQL;
using System.ComponentModel;


namespace BRIDATO.PaieExpert.Gestion.Dossier.Outil_Numerique
{
    public class BRIDATOEnrOutil_num
    {
        [TailleEnChaine(2)]
        public enum OptionEvalOutilNum
        {
            [Description("Réel")]
            Reel = 1,
            [Description("Forfait")]
            Forfait = 2,
            [Description("Usage privé ou cession définitive")]
            UsagePrive = 3,
        }
    }
}
