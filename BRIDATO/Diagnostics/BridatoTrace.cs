using System;
using System.Diagnostics;
using System.Threading;

namespace BRIDATO.Diagnostics
{
	/// <summary>
	/// Each message is prefixed with local time to the millisecond and the managed thread id,
	/// separated by tabs, so traces from several threads can be interleaved and still sorted.
	/// </summary>
	public static class BridatoTrace
	{
		/// <summary>
		/// When true, every trace call flushes the listeners at once, so the last lines survive an
		/// abrupt process exit at the cost of speed.
		/// </summary>
		public static bool ForcerFlush { get; set; }

		/// <summary>
		/// Ajout dans la trace du message d'information.
		/// </summary>
		public static void TraceInformation(string s)
		{
			Trace.TraceInformation($"{DateTime.Now:HH:mm:ss,fff}\tThreadId = {Thread.CurrentThread?.ManagedThreadId}\t{s}");
			if (ForcerFlush)
			{
				Flush();
			}
		}

		/// <summary>
		/// Ajout dans la trace du message d'erreur.
		/// </summary>
		public static void TraceError(string s)
		{
			Trace.TraceError($"{DateTime.Now:HH:mm:ss,fff}\tThreadId = {Thread.CurrentThread?.ManagedThreadId}\t{s}");
			if (ForcerFlush)
			{
				Flush();
			}
		}

		/// <summary>
		/// Ajout dans la trace du message d'alerte.
		/// </summary>
		public static void TraceWarning(string s)
		{
			Trace.TraceWarning($"{DateTime.Now:HH:mm:ss,fff}\tThreadId = {Thread.CurrentThread?.ManagedThreadId}\t{s}");
			if (ForcerFlush)
			{
				Flush();
			}
		}

		/// <summary>
		/// Calls to this method are removed at compile time in builds without DEBUG, so its
		/// argument is not even evaluated there; it always flushes.
		/// </summary>
		[Conditional("DEBUG")]
		public static void Debug(string s)
		{
			TraceInformation("** DEBUG ** " + s);
			Flush();
		}

		public static void Flush()
		{
			Trace.Flush();
		}

	}

}
