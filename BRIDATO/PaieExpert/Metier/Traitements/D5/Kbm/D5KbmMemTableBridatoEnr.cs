/*
 * Typed in-memory table of BRIDATOEnr records, constructed by passing true to
 * KbmMemTableBridatoEnr, as RecupererVariables uses it.
 */
using BRIDATO.SQL;
using BridatoSqlExtension.Kbm;

namespace BRIDATO.PaieExpert.Metier.Traitements.D5.Kbm
{
    internal class D5KbmMemTableBridatoEnr<T> : KbmMemTableBridatoEnr<T> where T : BRIDATOEnr, new()
    {
        public D5KbmMemTableBridatoEnr() : base(true) { }
    }
}
