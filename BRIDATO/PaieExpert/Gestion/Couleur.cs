/*
 * Converts colours between an integer and a "#"-prefixed hex string, so 255 becomes "#0000FF" and
 * "#0000FF" becomes 255 again.
 */
using System;
using System.Globalization;

namespace BRIDATO.PaieExpert.Gestion
{
    public static class Couleur
    {
        public static string ConvertirCouleurHexa(int couleur)
        {
            return ("#" + couleur.ToString("X6"));
        }
        public static int ConvertirCouleurEntier(string couleur)
        {
            if (string.IsNullOrWhiteSpace(couleur))
            {
                return 0;
            }
            string sCouleur = couleur;
            if (couleur.Length > 1 && couleur.Substring(0, 1) == "#")
            {
                sCouleur = couleur.Substring(1, couleur.Length - 1);
            }
            var value = 0;
            if (couleur.Length == 0)
            {
                return value;
            }
            // TryParse leaves value at 0 when the text is not valid hex, so a lone "#" or "#GG"
            // returns 0 instead of throwing.
            Int32.TryParse(sCouleur, System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value);
            return value;
        }
    }
}
