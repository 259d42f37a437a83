using System;

namespace BRIDATO.SQL
{
	public class BRIDATODescriptionModele
	{
		public BRIDATODescriptionModele(BRIDATOBddCnx cnx) => throw new NotImplementedException();
		public Action patchApresMigration { get; set; }
		public void creerBDD(string cheminIni, string cheminSql) => throw new NotImplementedException();
		public void MiseAJourBDD(string cheminIni, string cheminSql) => throw new NotImplementedException();
	}
}
