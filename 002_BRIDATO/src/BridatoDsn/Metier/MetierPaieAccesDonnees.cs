using BRIDATO.SQL;

namespace BridatoDsn.Metier
{
    /// <summary>
    /// Access to the DSN database of a client file (dsn_&lt;code&gt;) from the payroll side.
    /// </summary>
    public class MetierPaieAccesDonnees
    {
        private readonly BRIDATOBddCnx cnxCommun;
        private readonly BRIDATOBddCnx cnxDsn;

        public MetierPaieAccesDonnees(BRIDATOBddCnx cnxCommun, BRIDATOBddCnx cnxDsn)
        {
            this.cnxCommun = cnxCommun;
            this.cnxDsn = cnxDsn;
        }

        /// <summary>
        /// Deletes a DSN of the DSN database.
        /// </summary>
        public void SupprimerDsn(int idDsn)
        {
            this.cnxDsn.Executer("DELETE FROM DSN WHERE DSN_ID = @p0", new object[] { idDsn });
        }
    }
}
