using System;
using System.Data.Common;

namespace BRIDATO.SQL
{
	public abstract class BRIDATOBdd
	{
	}

	public class BRIDATOBddMySQL : BRIDATOBdd
	{
		public DbDataReader dataReader { get; internal set; }
	}

	public class ACDSQL : IDisposable
	{
		public ACDSQL(BRIDATOBddCnx cnx) => throw new NotImplementedException();
		public BRIDATOBdd bdd { get; }
		public bool Exec(string sql) => throw new NotImplementedException();
		public bool Suivant() => throw new NotImplementedException();
		public void ExecClose(string sql) => throw new NotImplementedException();
		public void ChangeDatabase(string database) => throw new NotImplementedException();
		public void Dispose() { }
	}
}
