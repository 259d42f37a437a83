using System;
using System.Threading;
using BRIDATO.Diagnostics;
using BRIDATO.PaieExpert.Metier.Superviseur;
using BRIDATO.SQL;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BridatoSqlExtension.Kbm;

namespace BRIDATO.PaieExpert.Calcul
{
    /// <summary>
    /// Gère la partie exécution d'un traitement selectionné dans le superviseur
    /// </summary>
    public abstract partial class Traitement
    {
        /// <summary>
        /// Libellé du traitement
        /// </summary>
        public abstract string LibelleTraitement { get; }

        /// <summary>
        /// Cancellation token and loop limit are fixed at construction for subclasses to read.
        /// </summary>
        protected readonly CancellationToken cancellationToken;
        protected readonly int maxTourDeBoucle;

        /// <summary>
        /// Méthode de déclenchement d'un traitement
        /// </summary>
        /// <param name="avanc"></param>
        /// <returns></returns>
        protected abstract bool ExecuterInterne(BRIDATOEnrAvancement_dossier avanc);

        /// <summary>
        /// Méthode de mise à jour de l'avancement des dossiers après déclenchement d'un traitement se soldant par une erreur
        /// </summary>
        /// <param name="avanc"></param>
        protected abstract void MettreAJourAvancementErreur(BRIDATOEnrAvancement_dossier avanc);

        
        /// <summary>
        /// Handler chain given by the caller; it may be null, and then exceptions are silently
        /// ignored here.
        /// </summary>
        private readonly ExceptionAction surException;
        /// <summary>
        /// Méthode par défaut de traitement d'une exception
        /// </summary>
        /// <param name="e"></param>
        protected virtual void GererException(Exception e) => surException?.Invoke(e, string.IsNullOrEmpty(cnxDia?.adresseEnCours?.sCode) ? string.Empty : "ADR_CODE = " + cnxDia.adresseEnCours.sCode);

        /// <summary>
        /// The loop limit defaults to 20 when not given.
        /// </summary>
        public Traitement(DiaClient.Metier.BRIDATOBddDiaClientCnx cDia, CancellationToken token, ExceptionAction e, int maxTourBoucle = 20) : base(cDia)
        {
            cancellationToken = token;
            // With a null handler, the chain stays null, and the null-conditional call in
            // GererException covers that.
            surException += e;
            maxTourDeBoucle = maxTourBoucle;
        }

        public delegate void ExceptionAction(Exception e, string infoTrace);
    }
}
