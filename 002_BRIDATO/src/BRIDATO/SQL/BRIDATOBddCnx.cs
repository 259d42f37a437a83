using System;

namespace BRIDATO.SQL
{
	public abstract class BRIDATOBddCnx
	{
		public string host { get; protected set; }
		public int port { get; protected set; }
		public string database { get; protected set; }
		public string ipserveur { get; protected set; }
		public string construitConditionFiltre(BRIDATOAttributTableBdd shema, BRIDATOEnr enrFiltre) => throw new NotImplementedException();
		public int RecupererVersionBase(bool bForcerRelecture = false) => throw new NotImplementedException();
	}

	public class BRIDATOBddMySQLCnx : BRIDATOBddCnx, IDisposable
	{
		public BRIDATOBddMySQLCnx() { }
		public void Connect(string user, string password, string serveur, string database, bool bPersistant = false) => throw new NotImplementedException();
		public bool isConnecte() => throw new NotImplementedException();
		public void Dispose() { }
	}
}
