/*
 * Opens a MySQL connection to the c_superviseur database on the same host and port as the client
 * connection, with that connection's system account, and keeps it for later calls.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Metier.Superviseur {
    public class GestionSuperviseur {
        public const string CSuperviseur = "c_superviseur";

        private readonly BRIDATOBddDiaClientCnx cnxDia;

        private BRIDATOBddCnx cnxSuperviseur;

        public GestionSuperviseur(BRIDATOBddDiaClientCnx cDia) {
            this.cnxDia = cDia;
        }

        public BRIDATOBddCnx GetCnxSuperviseur() {
            if (this.cnxSuperviseur == null) {
                BRIDATOBddMySQLCnx cnxSuperviseur = new BRIDATOBddMySQLCnx();
                try {
                    // If Connect throws, the field stays null and null is returned, so the next
                    // call tries again; the field is set only after Connect succeeds.
                    cnxSuperviseur.Connect(this.cnxDia.RecupCompteSystem().user, this.cnxDia.RecupCompteSystem().password, this.cnxDia.host + ":" + this.cnxDia.port, GestionSuperviseur.CSuperviseur, true);
                    this.cnxSuperviseur = cnxSuperviseur;
                } catch {
                    this.cnxSuperviseur = null;
                }
            }

            return this.cnxSuperviseur;
        }
    }
}
