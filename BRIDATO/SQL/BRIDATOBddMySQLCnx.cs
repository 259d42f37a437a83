/*
 * Holds one MySqlConnector connection that the base class uses for every command; the object
 * starts empty and unusable until Connect succeeds. Connect splits an optional port off the server
 * text and builds the connection string. It opens the new connection before it replaces the old
 * one, so an open that throws leaves the previous connection and its recorded host, port, database
 * and IP untouched.
 */
using MySqlConnector;
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace BRIDATO.SQL
{
	/// <summary>
	/// Connexion à une base MySQL/MariaDB, créée vide puis ouverte par Connect.
	/// </summary>
	public class BRIDATOBddMySQLCnx : BRIDATOBddCnx, IDisposable
	{
		private const int portParDefaut = 3306;

		private MySqlConnection cnxMySql;

		internal override MySqlConnection connexion
			=> this.cnxMySql ?? throw new InvalidOperationException("La connexion n'est pas ouverte (Connect)");

		public BRIDATOBddMySQLCnx()
		{
		}

		/// <summary>
		/// Ouvre la connexion.
		/// </summary>
		/// <param name="serveur">"hôte" ou "hôte:port"</param>
		/// <param name="database">base par défaut, vide pour aucune</param>
		/// <param name="bPooling">réutiliser les connexions physiques du pool</param>
		public void Connect(string user, string password, string serveur, string database, bool bPooling = true)
		{
			string hote = serveur;
			int numeroPort = portParDefaut;
			// LastIndexOf with the "> 0" test turns "db1:3307" into host "db1" and port 3307,
			// while text with no colon or only a leading colon stays whole with port 3306; a
			// non-numeric port makes int.Parse throw.
			int separateur = serveur.LastIndexOf(':');
			if (separateur > 0)
			{
				hote = serveur.Substring(0, separateur);
				numeroPort = int.Parse(serveur.Substring(separateur + 1), CultureInfo.InvariantCulture);
			}

			var chaine = new MySqlConnectionStringBuilder
			{
				Server = hote,
				Port = (uint)numeroPort,
				UserID = user,
				Password = password,
				Database = database ?? string.Empty,
				CharacterSet = "utf8mb4",
				AllowUserVariables = true,
				Pooling = bPooling,
			};
			var cnx = new MySqlConnection(chaine.ConnectionString);
			cnx.Open();

			this.cnxMySql?.Dispose();
			this.cnxMySql = cnx;
			this.host = hote;
			this.port = numeroPort;
			this.database = database ?? string.Empty;
			this.ipserveur = AdresseIp(hote);
		}

		/// <summary>
		/// Returns a literal IP unchanged, otherwise resolves the name preferring an IPv4 address,
		/// then any address, and falls back to the host text itself when resolution fails or finds
		/// nothing.
		/// </summary>
		private static string AdresseIp(string hote)
		{
			if (IPAddress.TryParse(hote, out IPAddress adresse))
				return adresse.ToString();
			try
			{
				IPAddress[] adresses = Dns.GetHostAddresses(hote);
				return (adresses.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? adresses.FirstOrDefault())?.ToString() ?? hote;
			}
			catch (SocketException)
			{
				return hote;
			}
		}

		public bool isConnecte()
			=> this.cnxMySql != null && this.cnxMySql.State == System.Data.ConnectionState.Open;

		public void Dispose()
		{
			this.cnxMySql?.Dispose();
			this.cnxMySql = null;
		}
	}
}
