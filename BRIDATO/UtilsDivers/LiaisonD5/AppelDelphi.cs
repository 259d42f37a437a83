using System.Runtime.InteropServices;
using System.Text;

namespace Bridato.UtilsDivers.LiaisonD5
{
    /// <summary>
    /// Facilités pour les appels de code <i>Delphi</i>.
    /// </summary>
    public static class AppelDelphi
    {
        /// <summary>
        /// Donne un <see cref="Encoding"/> <see cref="Encoding.Unicode"/> <i>Unicode</i> (<i>UTF16</i>).
        /// </summary>
        public static readonly Encoding EncodingD10 = Encoding.Unicode;

        /// <summary>
        /// Donne un <see cref="CharSet"/>C++ (pour DLLImport ou LIBImport) <see cref="CharSet.Unicode"/>.
        /// </summary>
        public const CharSet CharSetD10 = CharSet.Unicode;

        /// <summary>
        /// Retourne une chaîne à partir d'un tableau de bytes encodés en <i>Unicode</i>.
        /// </summary>
        /// <param name="b">Le tableau.</param>
        /// <returns>La chaîne pour cette encoding.</returns>
        public static string GetString(byte[] b)
        {
            // The whole array is decoded from index zero, and a null array fails here on Length
            // before any decoding.
            return GetString(b, b.Length); 
        }

        /// <summary>
        /// Retourne une chaîne à partir d'un tableau de bytes encodés en <i>Unicode</i>.
        /// </summary>
        /// <param name="b">Le tableau.</param>
        /// <param name="nb">Le nombre de bytes à prendre en compte dans le tableau.</param>
        /// <returns>La chaîne pour cette encoding.</returns>
        public static string GetString(byte[] b, int nb)
        {
            // nb counts bytes, not characters: ten bytes give at most five UTF-16 characters.
            return GetString(b, 0, nb);
        }

        /// <summary>
        /// Retourne une chaîne à partir d'un tableau de bytes encodés en <i>Unicode</i>.
        /// </summary>
        /// <param name="b">Le tableau.</param>
        /// <param name="idx">L'index pour débuter.</param>
        /// <param name="nb">Le nombre de bytes à prendre en compte dans le tableau.</param>
        /// <returns>La chaîne pour cette encoding.</returns>
        public static string GetString(byte[] b, int idx, int nb)
        {
            // Trim removes null characters from both ends, not only the trailing padding of a
            // fixed-size Delphi buffer, so a leading null is lost too. A buffer holding only nulls
            // gives an empty string. UTF-16 uses two bytes per character, so idx and nb should be
            // even; an odd count leaves a dangling byte that the decoder turns into a replacement
            // character.
            return EncodingD10.GetString(b, idx, nb).Trim('\0');
        }

        /// <summary>
        /// <para>Retourne un tableau de bytes encodés en <i>Unicode</i>
        /// pour une chaîne.</para>
        /// </summary>
        /// <param name="s">La chaîne.</param>
        /// <returns>Le tableau résultat.</returns>
        public static byte[] GetBytes(string s)
        {
            // No terminating null is added, so a caller passing this to a function expecting a
            // null-terminated string must append two zero bytes itself.
            return EncodingD10.GetBytes(s);
        }
    }
}
