using System.Runtime.InteropServices;
using System.Text;

namespace Bridato.UtilsDivers.LiaisonDelphi {
    /// <summary>
    /// Helpers for strings exchanged with native Delphi DLLs.
    /// </summary>
    public static class AppelDelphi {
        /// <summary>
        /// Encoding des chaînes pour les dll Delphi 5
        /// </summary>
        public readonly static Encoding EncodingD5 = Encoding.GetEncoding(1252);


        public const CharSet CharSetD10 = CharSet.Unicode;

        /// <summary>
        /// Encoding du caractére unicode pour les dll Delphi 10.x
        /// </summary>
        public readonly static Encoding EncodingD10 = Encoding.Unicode;

        /// <summary>
        /// Throws if b is null, since its length is read first.
        /// </summary>
        public static string GetString(byte[] b, Encoding enc = null) {
            return GetString(b, 0, b.Length, enc);
        }
        public static string GetString(byte[] b, int idx, int nb, Encoding enc = null) {
            // Without an explicit encoding, bytes are read as UTF-16 as for Delphi 10 DLLs; pass
            // EncodingD5 for code page 1252 buffers.
            var encodage = enc == null ? EncodingD10 : enc;

            // Trims NUL padding at both ends left by fixed-size native buffers.
            return encodage.GetString(b, idx, nb).Trim('\0');
        }
    }
}
