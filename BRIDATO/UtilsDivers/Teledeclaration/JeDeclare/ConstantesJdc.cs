/*
 * Holds one static, read-only Windows-1252 encoding, built once when the type initializes, for
 * code in this assembly that reads the PJ file.
 */
namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare
{
    using System.Text;

    /// <summary>
    /// Its only member is the encoding field. Being internal, it can be reached only from within
    /// this assembly.
    /// </summary>
    internal class ConstantesJdc
    {
        #region Methode Public

        #endregion // Methode Public
        #region Attribut

        #endregion // Attribut
        #region Constant

        /// <summary>
        /// Encodage utilisé dans le fichier de lecture des PJs
        /// </summary>
        internal static readonly Encoding EncodingLecturePj = Encoding.GetEncoding(1252);

        #endregion // Constant
        #region Constructeur

        #endregion // Constructeur
        #region Methode Private

        #endregion // Methode Private
    }
}
