/*
 * Reads and saves PP_TBORD payroll links through a single table object that is bound to the common
 * payroll connection, built once in the constructor and shared by both methods.
 */
using BRIDATO.DiaClient.Gestion;
using System.Linq;

namespace BRIDATO.DiaClient.Metier
{
    /// <summary>
    /// Payroll links of the client files (table PP_TBORD).
    /// </summary>
    public class BRIDATOMetierPptBord
    {
        private readonly BRIDATOTablePp_tbord tablePpTbord;

        public BRIDATOMetierPptBord(BRIDATOBddDiaClientCnx cnxDia)
        {
            this.tablePpTbord = new BRIDATOTablePp_tbord(cnxDia.getConnexionPaieCommun());
        }

        /// <summary>
        /// Links matching any of the filters.
        /// </summary>
        public BRIDATOEnrPp_tbord[] recupPp_tbord(BRIDATOEnrPp_tbord[] filtres)
        {
            this.tablePpTbord.SQLSelectEnregistrements(filtres);
            // The select fills the table's enregistrements, which are read just after it; null
            // gives an empty array, and ToArray returns a separate array.
            return (this.tablePpTbord.enregistrements ?? new BRIDATOEnrPp_tbord[0]).ToArray();
        }

        public BRIDATOEnrPp_tbord sauvegardePp_tbord(BRIDATOEnrPp_tbord ppTbord)
        {
            return this.tablePpTbord.SauvegardeEnregistrement(ppTbord);
        }
    }
}
