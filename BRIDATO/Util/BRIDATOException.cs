using System;

namespace BRIDATO.Util
{
	/// <summary>
	/// Erreur métier dont le message est destiné à l'utilisateur.
	/// </summary>
	public class BRIDATOException : Exception
	{
		public BRIDATOException(string message) : base(message) { }

		public BRIDATOException(string message, Exception innerException) : base(message, innerException) { }
	}
}
