using BRIDATO.DiaClient.Gestion;
using System.Linq;

namespace BRIDATO.DiaClient.Metier
{
    /// <summary>
    /// Collaborators of the firm (table COLLABORATEUR).
    /// </summary>
    public class BRIDATOMetierCollab
    {
        private readonly BRIDATOBddDiaClientCnx cnxDia;

        public BRIDATOMetierCollab(BRIDATOBddDiaClientCnx cnxDia)
        {
            this.cnxDia = cnxDia;
        }

        /// <summary>
        /// The collaborator of the given code, null when none (or when the code is empty);
        /// bSansCasse compares the code without regard to case.
        /// </summary>
        public BRIDATOEnrCollaborateur RecupererCollaborateur(string sCode, bool bSansCasse)
        {
            if (string.IsNullOrEmpty(sCode))
                return null;
            BRIDATOTableCollaborateur table = new BRIDATOTableCollaborateur(this.cnxDia.getConnexionPaieCommun());
            table.SQLSelectEnregistrements(new[] { new BRIDATOEnrCollaborateur { sCode = sCode } });
            return (table.enregistrements ?? new BRIDATOEnrCollaborateur[0])
                .FirstOrDefault(enr => bSansCasse ? string.Equals(enr.sCode, sCode, System.StringComparison.OrdinalIgnoreCase) : enr.sCode == sCode);
        }
    }
}
