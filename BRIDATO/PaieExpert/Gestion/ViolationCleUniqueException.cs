using System;

namespace BRIDATO.PaieExpert.Gestion
{
    /// <summary>
    /// Exception spécifique pour une erreur lié à une clé unique de la base de données.
    /// </summary>
    public sealed class ViolationCleUniqueException : Exception
    {
        public ViolationCleUniqueException(string message) : base(message) { }
        /// <summary>
        /// Formats the message with string.Format before passing it on, so braces in the text must
        /// match the number of arguments given.
        /// </summary>
        public ViolationCleUniqueException(string message, params object[] param) : this(string.Format(message, param)) { }
    }
}
