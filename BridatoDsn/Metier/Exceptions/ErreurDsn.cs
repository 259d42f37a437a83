using System;

namespace BridatoDsn.Metier.Exceptions
{
	/// <summary>
	/// Erreur fonctionnelle de la génération ou du contrôle d'une DSN (données de la déclaration incomplètes).
	/// </summary>
	public class ErreurDsn : Exception
	{
		public ErreurDsn(string message) : base(message) { }
	}
}
