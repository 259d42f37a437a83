using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Metier.Superviseur;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Metier.Traitements.Dossier.Dsn
{
    public abstract class TraitementDsn : Traitement
    {
        /// <summary>
        /// Connexion à la base de données du dossier.
        /// </summary>
        protected BRIDATOBddCnx cnxDsn;

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="cDia">Connexion au modèle DiaClient fait par le gérant.</param>
        /// <param name="gCnxSuperviseur">Connexion au modèle superviseur fait par le gérant.</param>
        /// <param name="ns">Indique si l'on s'arrête immédiatement.</param>
        /// <param name="e">Gestion des exceptions.</param>
        public TraitementDsn(BRIDATOBddDiaClientCnx cDia, GestionSuperviseur gCnxSuperviseur, System.Func<bool> ns,
                             ExceptionAction e)
            : base(cDia, gCnxSuperviseur, ns, e)
        {
            // The declaration database connection is per client, built from the current address,
            // and is checked against the expected base schema before any subclass uses it.
            cnxDsn = cDia.getConnexionPaieDsn(cDia.adresseEnCours);
            // The factory lets the check reopen the connection after it acts on the database; the
            // last argument names the base from the client code.
            ControlerBdd(ref cnxDsn, BRIDATOTableVersion_base.TypeBDD.Dsn, 36, () => cDia.getConnexionPaieDsn(cDia.adresseEnCours),
                         "dsn_" + cDia.adresseEnCours.sCode);
        }
    }
}
