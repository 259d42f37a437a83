/*
 * Typed in-memory table over KbmMemTableAuto<T>, constructed by passing true to its base.
 */
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Traitements.D5.Kbm
{
    internal class D5KbmMemTableAuto<T> : KbmMemTableAuto<T> where T: new()
    {
        public D5KbmMemTableAuto() : base(true) { }
    }
}
