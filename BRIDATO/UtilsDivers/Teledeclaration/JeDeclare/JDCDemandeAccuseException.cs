/*
 * Exception for a failed acknowledgement request. The constructor turns the return code into a
 * French message through GetMessage, and JeDeclareException stores both.
 */
namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare {
    public class JDCDemandeAccuseException : JeDeclareException {
        public JDCDemandeAccuseException(string code)
            : base(code, GetMessage(code)) {
        }

        /// <summary>
        /// Codes are matched as exact strings, so "4" does not match "04". Any unlisted code gives
        /// the generic text, for example "code retour 09 inconnu".
        /// </summary>
        public static string GetMessage(string code) {
            switch (code) {
                case "04":
                    return "Type de compression non supporté";
                case "05":
                    return "Requete mal formé";
                case "06":
                    return "Non authentifié";
                case "07":
                    return "Document non disponible";
                case "08":
                    return "le numéro n'appartien pas au compte";
            }

            return "code retour " + code + " inconnu";
        }
    }
}
