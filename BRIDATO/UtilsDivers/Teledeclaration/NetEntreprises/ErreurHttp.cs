using System;
using System.Net;

namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises
{
	/// <summary>
	/// Erreur d'un appel HTTP, avec le code de statut reçu.
	/// </summary>
	public class ErreurHttp : Exception
	{
		public HttpStatusCode StatusCode { get; }

		public ErreurHttp(HttpStatusCode statusCode, string message, Exception innerException)
			: base($"{message} ({(int)statusCode} {statusCode})", innerException)
		{
			StatusCode = statusCode;
		}
	}
}
