/*
 * Each instance reads the server settings, connects without a database, drops and recreates a
 * schema named t_sql_ plus the given name, and builds it from a delivered description unless the
 * structure is null. Dispose drops the schema on the first connection and closes it.
 */
using BRIDATO.SQL;
using System;
using System.IO;
using System.Linq;

namespace Bridato.Tests.Sql
{
	/// <summary>
	/// Base de test t_sql_&lt;nom&gt; créée sur le serveur des réglages (RalleVo.WindowsService.ini) à partir d'une
	/// structure livrée (structures/&lt;structure&gt;.ini), supprimée à la fin.
	/// </summary>
	internal sealed class BaseDeTest : IDisposable
	{
		public readonly string nomBase;
		public readonly BRIDATOBddMySQLCnx cnx = new BRIDATOBddMySQLCnx();
		/// <summary>
		/// The credentials are kept so that NouvelleConnexion can open further connections.
		/// </summary>
		private readonly string serveur, utilisateur, motDePasse;

		public static string CheminStructure(string structure)
			=> Path.Combine(AppContext.BaseDirectory, "structures", structure + ".ini");

		public BaseDeTest(string nom, string structure)
		{
			var reglages = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "RalleVo.WindowsService.ini"))
				.Where(l => l.Contains('=') && !l.TrimStart().StartsWith("#"))
				.ToDictionary(l => l.Substring(0, l.IndexOf('=')).Trim(), l => l.Substring(l.IndexOf('=') + 1).Trim());
			this.serveur = reglages["Hote"] + ":" + reglages["Port"];
			this.utilisateur = reglages["Utilisateur"];
			this.motDePasse = reglages["MotDePasse"];
			this.nomBase = "t_sql_" + nom;

			this.cnx.Connect(this.utilisateur, this.motDePasse, this.serveur, "");
			using (var sql = new ACDSQL(this.cnx))
			{
				sql.ExecClose("DROP SCHEMA IF EXISTS `" + this.nomBase + "`");
				sql.ExecClose("CREATE SCHEMA `" + this.nomBase + "`");
				sql.ChangeDatabase(this.nomBase);
			}
			// With a null structure the schema stays empty, for tests that build it from a
			// description obtained in another way.
			if (structure != null)
				new BRIDATODescriptionModele(this.cnx).creerBDD(CheminStructure(structure), null);
		}

		/// <summary>
		/// Autre connexion sur la même base.
		/// </summary>
		public BRIDATOBddMySQLCnx NouvelleConnexion()
		{
			var autre = new BRIDATOBddMySQLCnx();
			// This connection opens directly on the schema, unlike cnx, which switched to it after
			// creating it. The caller must dispose of it.
			autre.Connect(this.utilisateur, this.motDePasse, this.serveur, this.nomBase);
			return autre;
		}

		public void Dispose()
		{
			using (var sql = new ACDSQL(this.cnx))
				sql.ExecClose("DROP SCHEMA IF EXISTS `" + this.nomBase + "`");
			this.cnx.Dispose();
		}
	}
}
