/*
 * Base for jobs that need both the client connection and a supervisor connection. Subclasses
 * implement Executer, poll GetNeedToStop to end early and call GererException to pass errors to
 * the handler given at construction.
 */
using BRIDATO.DiaClient.Client;
using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Metier;
using BRIDATO.SQL;
using Bridato.UtilsDivers;
using System;
using BRIDATO.PaieExpert.Metier.Superviseur;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using static BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableVersion_base;

namespace BRIDATO.PaieExpert.Metier.Traitements
{
    public abstract class Traitement : BRIDATOMetierPaieExpert
    {
        protected readonly Func<bool> checkNeedStop;
        private readonly ExceptionAction surException;

        protected readonly BRIDATOBddCnx cnxSuperviseur;

        public Traitement(BRIDATOBddDiaClientCnx cDia, GestionSuperviseur gCnxSuperviseur, Func<bool> ns, ExceptionAction e) : base(cDia)
        {
            checkNeedStop = ns;
            surException += e;

            cnxSuperviseur = gCnxSuperviseur.GetCnxSuperviseur();

            // cnxSuperviseur is passed by ref, so ControlerBdd may replace it; a readonly field
            // can be reassigned this way only inside the constructor.
            ControlerBdd(ref cnxSuperviseur, TypeBDD.Superviseur, 1, () => gCnxSuperviseur.GetCnxSuperviseur(), "c_superviseur");
         }

        /// <summary>
        /// With no stop callback, the job is never asked to stop.
        /// </summary>
        public bool GetNeedToStop() => checkNeedStop != null && checkNeedStop();

        public delegate void ExceptionAction(Exception e);

        protected virtual void GererException(Exception e) => surException?.Invoke(e);

        public abstract void Executer();
    }
}
