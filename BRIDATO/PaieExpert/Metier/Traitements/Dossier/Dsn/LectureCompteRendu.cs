using System;

using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Metier.Superviseur;

namespace BRIDATO.PaieExpert.Metier.Traitements.Dossier.Dsn
{
    /// <summary>
    /// Report-reading process for declarations; it only opens the connections set up by the base
    /// class and does no work of its own.
    /// </summary>
    public sealed class LectureCompteRendu : TraitementDsn
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="cDia">Connexion au modèle DiaClient fait par le gérant.</param>
        /// <param name="gCnxSuperviseur">Connexion au modèle superviseur fait par le gérant.</param>
        /// <param name="ns">Indique si l'on s'arrête immédiatement.</param>
        /// <param name="e">Gestion des exceptions.</param>
        public LectureCompteRendu(BRIDATOBddDiaClientCnx cDia, GestionSuperviseur gCnxSuperviseur, Func<bool> ns,
                                  ExceptionAction e) : base(cDia, gCnxSuperviseur, ns, e)
        {
        }
    }
}
