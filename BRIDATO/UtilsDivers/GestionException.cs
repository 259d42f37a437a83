using System;

namespace Bridato.UtilsDivers
{
	/// <summary>
	/// Exception utilisée en interne pour controler le parcours de la transition.
	/// </summary>
	public class GestionException : Exception
	{
		/// <summary>
		/// Name of the caller that raised the exception, set apart from the message.
		/// </summary>
		public string Appelant { get; private set; }

		/// <summary>
		/// Constructeur avec identification de l'appelant.
		/// </summary>
		public GestionException(string appelant, string message, params object[] objs) : base(string.Format(message, objs))
		{
			Appelant = appelant;
		}
	}
}
