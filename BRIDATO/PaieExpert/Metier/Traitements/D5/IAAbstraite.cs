using System;
using System.IO.MemoryMappedFiles;

namespace BRIDATO.PaieExpert.Metier.Traitements.D5
{
    /// <summary>
    /// Base class for engine components: whether Dispose is called or the finalizer runs, the
    /// component is released in the engine through LibererIA.
    /// </summary>
    internal abstract class IAAbstraite : IDisposable
    {
        /// <summary>
        /// Méthode à implémenter par chaque IA pour la libération des composants dans le moteur 
        /// </summary>
        protected abstract bool LibererIA();
        /// <summary>
        /// Méthode à implémenter par chaque IA pour la retourner leur nom
        /// </summary>
        protected abstract string GetNomIA();

        /// <summary>
        /// Appel de AppelMoteurPaie.ThrowErreurMoteurPaie() en lui mettant en paramètre le nom de l'IA pour afficher un message cohérent avec l'appelant
        /// </summary>
        protected void ThrowErreurMoteurPaie(string methode)
        {
            AppelMoteurPaie.ThrowErreurMoteurPaie(GetNomIA(), methode);
        }

        public void Dispose()
        {
            Dispose(true);
            // The component has already been released, so the finalizer must not release it again.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// LibererIA runs even when disposing is false, so the finalizer also calls the engine. Its
        /// result is ignored. Nothing here prevents a second call.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
            LibererIA();
        }
        ~IAAbstraite()
        {
            Dispose(false);
        }
    }
}
