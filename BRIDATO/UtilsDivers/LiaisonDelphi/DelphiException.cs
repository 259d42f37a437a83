/*
 * Exception raised for a failed Delphi DLL call. It keeps the DLL and method names, and passes the
 * caller, message and format arguments on to GestionException.
 */
namespace Bridato.UtilsDivers.LiaisonDelphi {
    /// <summary>
    /// Réprésente une exception sur un appel de DLL Delphi
    /// </summary>
    public sealed class DelphiException : Bridato.UtilsDivers.GestionException {
        /// <summary>
        /// Return-code values: 0 means success and 1 is the default error code.
        /// </summary>
        public static class Constantes {
            public const uint ErrorSuccess = 0;
            public const uint ErrorDefaut = 1;
        }

        public string NomDll { get; private set; }
        public string NomMethode { get; private set; }

        public DelphiException(string appelant, string msg, string nomDll, string nomMethode, params object[] objs) : base(appelant, msg, objs) {
            NomDll = nomDll;
            NomMethode = nomMethode;
        }
    }
}
