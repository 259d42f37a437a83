using BRIDATO.Diagnostics;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.SQL;
using MySqlConnector;
using System;
using System.IO;
using System.Linq;

namespace RalleVo.WindowsService
{
	/// <summary>
	/// Crée la base commune de la paie sur une machine neuve, à partir des fichiers de structure livrés
	/// avec le programme : sa structure et ses données de référence, les tables de gestion des dossiers, et les lignes VERSION_BASE
	/// qui décrivent les bases paie_&lt;code&gt;, dsn_&lt;code&gt; et c_superviseur_paie aux versions attendues.
	/// </summary>
	public static class BaseCommune
	{
		/// <summary>
		/// Does nothing when the database already exists.
		/// </summary>
		public static void CreerSiAbsente(string hote, int port, string utilisateur, string motDePasse, string nomBase, string repertoireStructures)
		{
			MySqlConnectionStringBuilder chaine = new MySqlConnectionStringBuilder { Server = hote, Port = (uint)port, UserID = utilisateur, Password = motDePasse };
			using (MySqlConnection cnx = new MySqlConnection(chaine.ConnectionString))
			{
				cnx.Open();
				using (MySqlCommand commande = new MySqlCommand("SELECT COUNT(*) FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @nomBase", cnx))
				{
					commande.Parameters.AddWithValue("@nomBase", nomBase);
					if (Convert.ToInt64(commande.ExecuteScalar()) > 0)
						return;
				}
			}

			using (BRIDATOBddMySQLCnx cnxServeur = new BRIDATOBddMySQLCnx())
			{
				cnxServeur.Connect(utilisateur, motDePasse, hote + ":" + port, "");
				BridatoTrace.TraceInformation($"Création de la base commune {nomBase}");
				using (ACDSQL sql = new ACDSQL(cnxServeur))
					sql.ExecClose("create schema `" + nomBase.Replace("`", "``") + "`");
				try
				{
					using (ACDSQL sql = new ACDSQL(cnxServeur))
						sql.ChangeDatabase(nomBase);
					new BRIDATODescriptionModele(cnxServeur).creerBDD(Path.Combine(repertoireStructures, "commun.ini"), Path.Combine(repertoireStructures, "commun.sql"));
					// Tables de gestion des dossiers (dossiers, collaborateurs, liaisons paie, paramètres...).
					foreach (string script in Directory.GetFiles(repertoireStructures, "DiaClient*.sql").OrderBy(f => f, StringComparer.Ordinal))
						using (ACDSQL sql = new ACDSQL(cnxServeur))
							sql.ExecClose(File.ReadAllText(script));

					BRIDATOTableVersion_base tableVersions = new BRIDATOTableVersion_base(cnxServeur);
					AjouterVersion(tableVersions, repertoireStructures, "dossier", BRIDATOTableVersion_base.TypeBDD.Paie);
					AjouterVersion(tableVersions, repertoireStructures, "dsn", BRIDATOTableVersion_base.TypeBDD.Dsn);
					AjouterVersion(tableVersions, repertoireStructures, "superviseur", BRIDATOTableVersion_base.TypeBDD.CSuperviseur);
				}
				catch
				{
					// Une base commune à moitié créée serait prise pour complète au prochain démarrage.
					using (ACDSQL sql = new ACDSQL(cnxServeur))
						sql.ExecClose("drop schema `" + nomBase.Replace("`", "``") + "`");
					throw;
				}
			}
		}

		/// <summary>
		/// Ligne VERSION_BASE d'une base, à la version de sa description (section [#MODELE], VERSION=) ;
		/// rien quand la description n'est pas livrée.
		/// </summary>
		private static void AjouterVersion(BRIDATOTableVersion_base tableVersions, string repertoireStructures, string nom, BRIDATOTableVersion_base.TypeBDD type)
		{
			FileInfo description = new FileInfo(Path.Combine(repertoireStructures, nom + ".ini"));
			if (!description.Exists)
				return;
			string ligneVersion = File.ReadLines(description.FullName).Select(l => l.Trim()).First(l => l.StartsWith("VERSION=", StringComparison.OrdinalIgnoreCase));
			FileInfo script = new FileInfo(Path.Combine(repertoireStructures, nom + ".sql"));
			tableVersions.AjouterVersion(int.Parse(ligneVersion.Substring("VERSION=".Length)), type, description, script.Exists ? script : null);
		}
	}
}
