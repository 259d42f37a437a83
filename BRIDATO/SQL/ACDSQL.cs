using MySqlConnector;
using System;
using System.Data.Common;

namespace BRIDATO.SQL
{
	/// <summary>
	/// Base de données sous-jacente d'une commande ACDSQL.
	/// </summary>
	public abstract class BRIDATOBdd
	{
	}

	public class BRIDATOBddMySQL : BRIDATOBdd
	{
		/// <summary>
		/// Lecteur du résultat de la dernière requête ACDSQL.Exec, positionné par ACDSQL.Suivant.
		/// </summary>
		public DbDataReader dataReader { get; internal set; }
	}

	/// <summary>
	/// Exécution directe de SQL écrit à la main sur une connexion.
	/// </summary>
	public class ACDSQL : IDisposable
	{
		private readonly BRIDATOBddCnx cnx;
		private readonly BRIDATOBddMySQL bddMySql = new BRIDATOBddMySQL();
		private MySqlCommand commande;

		public ACDSQL(BRIDATOBddCnx cnx)
		{
			this.cnx = cnx;
		}

		public BRIDATOBdd bdd => this.bddMySql;

		private void FermerLecteur()
		{
			this.bddMySql.dataReader?.Dispose();
			this.bddMySql.dataReader = null;
			this.commande?.Dispose();
			this.commande = null;
		}

		/// <summary>
		/// Exécute une requête et garde son résultat ouvert pour Suivant ; vrai si la requête s'est exécutée.
		/// </summary>
		public bool Exec(string sql)
		{
			FermerLecteur();
			this.commande = this.cnx.CreerCommande(sql);
			this.bddMySql.dataReader = this.commande.ExecuteReader();
			return true;
		}

		/// <summary>
		/// Passe à la ligne suivante du résultat ; faux quand il n'y en a plus.
		/// </summary>
		public bool Suivant()
			=> this.bddMySql.dataReader != null && this.bddMySql.dataReader.Read();

		/// <summary>
		/// Exécute une requête sans résultat.
		/// </summary>
		public void ExecClose(string sql)
		{
			FermerLecteur();
			this.cnx.Executer(sql);
		}

		/// <summary>
		/// Change la base par défaut de la connexion.
		/// </summary>
		public void ChangeDatabase(string database)
		{
			FermerLecteur();
			this.cnx.connexion.ChangeDatabase(database);
			this.cnx.database = database;
		}

		public void Dispose()
			=> FermerLecteur();
	}
}
