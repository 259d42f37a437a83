/*
 * Keeps a fixed array of records and, on first request, writes them to an in-memory CSV file whose
 * name can be passed on to other code. The CSV is built by loading the records into a memory table
 * whose current index is the one given to the constructor. The file is created only once and is
 * released by Dispose, not by the finalizer.
 */
using Bridato.UtilsDivers;
using Bridato.UtilsDivers.Kbm;
using BridatoSqlExtension.Kbm;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Calcul.Cache {
    public class CacheBRIDATOEnr<T> : IDisposable where T : BRIDATO.SQL.BRIDATOEnr, new() {

        private BRIDATOFichierMemoire fichierMemoire = null;

        /// <summary>
        /// Filled once from the enumerable in the constructor, so later changes to the source
        /// sequence do not show here.
        /// </summary>
        public T[] Items { get; private set; }
        private bool disposedValue = false;
        private readonly string indexDeTri;

        public string NomFichierMemoire {
            get {
                // Built on the first read only, so changes made to Items after that read are not
                // in the file.
                if (fichierMemoire == null) {
                    KbmMemTableBridatoEnr<T> kmtae = new KbmMemTableBridatoEnr<T> {
                        IndexEnCours = indexDeTri
                    };
                    kmtae.ChargerEnr(Items, OptionChargement.Net);
                    fichierMemoire = BRIDATOFichierMemoire.CreerNouveau(kmtae.EcrireStringCsv(), kmtae.EncodingAUtiliser);
                }
                return fichierMemoire.Nom;
            }
        }

        public CacheBRIDATOEnr(IEnumerable<T> l, string indexEnCours = "") {
            Items = l.ToArray();
            indexDeTri = indexEnCours;
        }

        /// <summary>
        /// Indique si le cache est obsolète et doit être réinitialisé
        /// </summary>
        public bool Obsolete { get; set; }

        ~CacheBRIDATOEnr() {
            Dispose(false);
        }

        /// <summary>
        /// Only an explicit Dispose releases the memory file; the finalizer path (disposing false)
        /// just marks the object as disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (!disposedValue) {
                if (disposing) {
                    if (fichierMemoire != null) {
                        fichierMemoire.Dispose();
                        fichierMemoire = null;
                    }
                }
                disposedValue = true;
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
