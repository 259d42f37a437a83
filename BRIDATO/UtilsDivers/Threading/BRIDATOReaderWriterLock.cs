using System;
using System.Threading;

namespace Bridato.UtilsDivers.Threading
{
	/// <summary>
	/// Verrou lecteurs/rédacteur (System.Threading.ReaderWriterLock) nommé : le nom figure dans l'erreur
	/// d'un délai d'attente dépassé. Chaque verrou se libère depuis le thread qui l'a pris.
	/// </summary>
	public class BRIDATOReaderWriterLock
	{
		private readonly ReaderWriterLock verrou = new ReaderWriterLock();

		public string Nom { get; }

		public BRIDATOReaderWriterLock(string nom)
		{
			Nom = nom;
		}

		/// <summary>
		/// Vrai si le thread courant tient le verrou d'écriture.
		/// </summary>
		public bool IsWriterLockHeld => verrou.IsWriterLockHeld;

		public void AcquireReaderLock(int millisecondsTimeout)
		{
			try
			{
				verrou.AcquireReaderLock(millisecondsTimeout);
			}
			catch (ApplicationException e)
			{
				throw new ApplicationException($"Verrou {Nom} : lecture non obtenue en {millisecondsTimeout} ms", e);
			}
		}

		public void ReleaseReaderLock()
		{
			verrou.ReleaseReaderLock();
		}

		public void AcquireWriterLock(int millisecondsTimeout)
		{
			try
			{
				verrou.AcquireWriterLock(millisecondsTimeout);
			}
			catch (ApplicationException e)
			{
				throw new ApplicationException($"Verrou {Nom} : écriture non obtenue en {millisecondsTimeout} ms", e);
			}
		}

		public void ReleaseWriterLock()
		{
			verrou.ReleaseWriterLock();
		}
	}
}
