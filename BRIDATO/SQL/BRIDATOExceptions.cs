using System;

namespace BRIDATO.SQL
{
	/// <summary>
	/// Date invalide donnée à un champ date d'un enregistrement.
	/// </summary>
	public class BRIDATOEnrExceptionDateInvalide : Exception
	{
		public BRIDATOEnrExceptionDateInvalide(string message) : base(message) { }
	}

	/// <summary>
	/// Heure invalide donnée à un champ heure d'un enregistrement.
	/// </summary>
	public class BRIDATOEnrExceptionHeureInvalide : Exception
	{
		public BRIDATOEnrExceptionHeureInvalide(string message) : base(message) { }
	}
}
