/*
 * Exception for a failed deposit. It follows the same pattern as the acknowledgement-request
 * exception, but with its own table of return codes and messages.
 */
namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare {
    public class JDCDepotException : JeDeclareException {
        public JDCDepotException(string code)
            : base(code, GetMessage(code)) {
        }

        /// <summary>
        /// Matching is on exact strings. For example, "10" gives the incorrect attachment-type
        /// message, while "03" is not listed and yields "code retour 03 inconnu". Codes 04, 05 and
        /// 06 also appear in the acknowledgement table, with slightly different wording.
        /// </summary>
        public static string GetMessage(string code) {
            switch (code) {
                case "01":
                    return "Non abonné à la procédure";
                case "02":
                    return "Pièce jointe  manquante";
                case "04":
                    return "Type de compression non supporté";
                case "05":
                    return "Requête mal formée";
                case "06":
                    return "Pas authentifié";
                case "10":
                    return "Type de pièce jointe incorrecte";
                case "11":
                    return "Télé procédure incorrecte";
                case "99":
                    return "Problème technique";
            }

            return "code retour " + code + " inconnu";
        }
    }
}
