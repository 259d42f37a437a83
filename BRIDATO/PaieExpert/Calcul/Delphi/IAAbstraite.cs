/*
 * Base for payroll engine sessions: construction loads the engine library if it is not loaded yet
 * and takes the engine lock, and disposal calls the subclass's LibererIA and then gives the lock
 * back.
 */
using System;

namespace BRIDATO.PaieExpert.Calcul.Delphi
{
    internal abstract class IAAbstraite : IDisposable
    {
        public IAAbstraite()
        {
            if (!AppelMoteurPaie.EstCharge)
            {
                AppelMoteurPaie.ChargerDll();
            }
            AppelMoteurPaie.Verrouiller();
        }

        private bool disposed = false;

        protected abstract bool LibererIA();

        protected abstract string GetNomIA();
        
        protected void ThrowErreurMoteurPaie(string methode)
        {
            AppelMoteurPaie.ThrowErreurMoteurPaie(GetNomIA(), methode);
        }


        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer is skipped.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            try
            {
                LibererIA();
            }
            finally
            {
                // This runs in finally, so the lock is given back even if LibererIA throws.
                AppelMoteurPaie.Deverouiller();
            }
            disposed = true;
        }

        ~IAAbstraite()
        {
            Dispose(false);
        }
    }
}
