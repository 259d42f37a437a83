/*
 * Common base: the message goes to System.Exception and the raw return code stays readable through
 * Code.
 */
namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare {
    public abstract class JeDeclareException : System.Exception {
        public JeDeclareException(string code, string msg) : base(msg) {
            this.Code = code;
        }

        public string Code { get; protected set; }
    }
}
