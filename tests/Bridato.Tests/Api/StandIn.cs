/*
 * Runs a Python script from stubs as a child process on a free port and reads back which port it
 * took, so tests can reach it through Url. Dispose kills the process.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Bridato.Tests.Api
{
	/// <summary>
	/// A stand-in server of stubs/ started for the tests on a free 127.0.0.1 port (it prints "port N" first).
	/// </summary>
	internal sealed class StandIn : IDisposable
	{
		private readonly Process process;
		internal int Port { get; }
		internal string Url => $"http://127.0.0.1:{Port}/";

		internal StandIn(string script, params string[] arguments)
		{
			string racine = AppContext.BaseDirectory;
			// Walks up from the build output until a stubs folder holding the script is found. If
			// none exists, GetDirectoryName ends at null and Path.Combine throws.
			while (!File.Exists(Path.Combine(racine, "stubs", script)))
				racine = Path.GetDirectoryName(racine.TrimEnd(Path.DirectorySeparatorChar));
			ProcessStartInfo info = new ProcessStartInfo("python3") { UseShellExecute = false, RedirectStandardOutput = true };
			info.ArgumentList.Add(Path.Combine(racine, "stubs", script));
			// Port 0 lets the script pick a free port. The constructor then blocks until the
			// script's first output line, which must be "port N", and parses N.
			info.ArgumentList.Add("0");
			foreach (string argument in arguments)
				info.ArgumentList.Add(argument);
			process = Process.Start(info);
			Port = int.Parse(process.StandardOutput.ReadLine().Substring("port ".Length));
		}

		public void Dispose()
		{
			process.Kill();
			process.Dispose();
		}
	}
}
