namespace Bridato.UtilsDivers.LiaisonD5
{
    /// <summary>
    /// Exception pour appels à D5.
    /// </summary>
    public sealed class D5Exception : GestionException
    {
        /// <summary>
        /// Donne un ensemble de constantes des erreurs émises pas des appels d'une dll.
        /// </summary>
        public static class Constantes
        {
            /// <summary>
            /// Déclare le succès d'un appel, accompagné d'un code.
            /// </summary>
            public const uint ErrorSuccess = 0;
            /// <summary>
            /// Déclare une erreur quelconque, accompagné d'un code.
            /// </summary>
            public const uint ErrorDefaut = 1;
        }

        /// <summary>
        /// Donne le nom de la dll concernée par l'exception.
        /// </summary>
        public string NomDll { get; private set; }

        /// <summary>
        /// Donne le nom de la méthode ayant entrainée la survenue de l'exception.
        /// </summary>
        public string NomMethode { get; private set; }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="appelant">Le titre de l'appelant.</param>
        /// <param name="msg">Le message.</param>
        /// <param name="nomDll">Le nom de la dll.</param>
        /// <param name="nomMethode">Le nom de la méthode.</param>
        /// <param name="objs">La liste d'autres éléments à joindre au message.</param>
        public D5Exception(string appelant, string msg, string nomDll, string nomMethode, params object[] objs)
            : base(appelant, msg, objs)
        {
            // Library and function names are kept apart from the formatted message so a handler
            // can test which call failed without parsing text. Both are stored as given, including
            // null.
            NomDll = nomDll;
            NomMethode = nomMethode;
        }
    }
}
