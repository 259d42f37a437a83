using BRIDATO.PaieExpert.Gestion;
using MySqlConnector;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace BRIDATO.SQL
{
	/// <summary>
	/// Connexion à une base de données. Exécute le SQL des tables (valeurs en paramètres) dans la transaction en cours.
	/// </summary>
	public abstract class BRIDATOBddCnx
	{
		/// <summary>Table où BRIDATODescriptionModele note la version de la structure de la base.</summary>
		internal const string TableVersionStructure = "VERSION_STRUCTURE";

		public string host { get; protected set; }
		public int port { get; protected set; }
		public string database { get; protected internal set; }
		/// <summary>Adresse IP du serveur.</summary>
		public string ipserveur { get; protected set; }

		private readonly object verrou = new object();
		private MySqlTransaction transaction;
		private int niveauTransaction;
		private int? versionBase;

		/// <summary>
		/// Connexion ouverte au serveur.
		/// </summary>
		internal abstract MySqlConnection connexion { get; }

		#region exécution
		internal MySqlCommand CreerCommande(string sql, IEnumerable<object> valeurs = null)
		{
			MySqlCommand commande = this.connexion.CreateCommand();
			commande.CommandText = sql;
			commande.Transaction = this.transaction;
			int i = 0;
			foreach (object valeur in valeurs ?? Enumerable.Empty<object>())
				commande.Parameters.AddWithValue("@p" + (i++).ToString(CultureInfo.InvariantCulture), valeur ?? DBNull.Value);
			return commande;
		}

		/// <summary>
		/// Exécute une requête sans résultat ; une clé unique en double lève ViolationCleUniqueException.
		/// </summary>
		internal int Executer(string sql, IEnumerable<object> valeurs = null)
		{
			lock (this.verrou)
			{
				using (MySqlCommand commande = CreerCommande(sql, valeurs))
				{
					try
					{
						return commande.ExecuteNonQuery();
					}
					catch (MySqlException ex) when (ex.ErrorCode == MySqlErrorCode.DuplicateKeyEntry)
					{
						throw new ViolationCleUniqueException(ex.Message);
					}
				}
			}
		}

		internal long ExecuterInsertion(string sql, IEnumerable<object> valeurs)
		{
			lock (this.verrou)
			{
				using (MySqlCommand commande = CreerCommande(sql, valeurs))
				{
					try
					{
						commande.ExecuteNonQuery();
						return commande.LastInsertedId;
					}
					catch (MySqlException ex) when (ex.ErrorCode == MySqlErrorCode.DuplicateKeyEntry)
					{
						throw new ViolationCleUniqueException(ex.Message);
					}
				}
			}
		}

		internal object ExecuterScalaire(string sql, IEnumerable<object> valeurs = null)
		{
			lock (this.verrou)
			{
				using (MySqlCommand commande = CreerCommande(sql, valeurs))
					return commande.ExecuteScalar();
			}
		}

		/// <summary>
		/// Lit toutes les lignes du résultat (le lecteur est fermé avant le retour).
		/// </summary>
		internal List<object[]> Lire(string sql, IEnumerable<object> valeurs = null)
		{
			var lignes = new List<object[]>();
			lock (this.verrou)
			{
				using (MySqlCommand commande = CreerCommande(sql, valeurs))
				using (MySqlDataReader lecteur = commande.ExecuteReader())
				{
					while (lecteur.Read())
					{
						var ligne = new object[lecteur.FieldCount];
						lecteur.GetValues(ligne);
						lignes.Add(ligne);
					}
				}
			}
			return lignes;
		}

		/// <summary>
		/// Exécute action dans une transaction (ou dans celle déjà en cours) : validée si action se termine, annulée sinon.
		/// </summary>
		internal void DansTransaction(Action action)
		{
			Monitor.Enter(this.verrou);
			try
			{
				if (this.niveauTransaction++ == 0)
					this.transaction = this.connexion.BeginTransaction();
				try
				{
					action();
				}
				catch
				{
					if (--this.niveauTransaction == 0)
					{
						this.transaction.Rollback();
						this.transaction.Dispose();
						this.transaction = null;
					}
					throw;
				}
				if (--this.niveauTransaction == 0)
				{
					this.transaction.Commit();
					this.transaction.Dispose();
					this.transaction = null;
				}
			}
			finally
			{
				Monitor.Exit(this.verrou);
			}
		}
		#endregion

		/// <summary>
		/// Littéral SQL d'une valeur de champ (texte échappé, booléen 1/0, nombre invariant).
		/// </summary>
		internal static string Litteral(object valeur)
		{
			switch (valeur)
			{
				case null:
				case DBNull _:
					return "NULL";
				case bool b:
					return b ? "1" : "0";
				case string s:
					return "'" + s.Replace("\\", "\\\\").Replace("'", "''") + "'";
				case double d:
					return d.ToString("R", CultureInfo.InvariantCulture);
				case float f:
					return f.ToString("R", CultureInfo.InvariantCulture);
				case IFormattable nombre:
					return nombre.ToString(null, CultureInfo.InvariantCulture);
				default:
					return "'" + Convert.ToString(valeur, CultureInfo.InvariantCulture).Replace("\\", "\\\\").Replace("'", "''") + "'";
			}
		}

		/// <summary>
		/// Condition "(TABLE.COL = valeur) AND …" sur les champs modifiés (renseignés) de l'enregistrement filtre ;
		/// un filtre sans champ renseigné retient toutes les lignes.
		/// </summary>
		/// <param name="valeurSql">transforme une valeur en texte SQL (littéral ou paramètre)</param>
		internal static string ConditionFiltre(BRIDATOModeleEnr modele, string nomTable, BRIDATOEnr enrFiltre, Func<object, string> valeurSql)
		{
			var conditions = new List<string>();
			foreach (BRIDATOColonneEnr colonne in modele.colonnesEcrites)
			{
				if (!enrFiltre.isChampModifie(colonne.champ.Name))
					continue;
				object valeur = colonne.ValeurBdd(enrFiltre);
				string nomColonne = "`" + nomTable + "`.`" + colonne.sNom + "`";
				conditions.Add(valeur is DBNull ? "(" + nomColonne + " IS NULL)" : "(" + nomColonne + " = " + valeurSql(valeur) + ")");
			}
			return conditions.Count == 0 ? "1 = 1" : string.Join(" AND ", conditions);
		}

		public string construitConditionFiltre(BRIDATOAttributTableBdd shema, BRIDATOEnr enrFiltre)
		{
			BRIDATOModeleEnr modele = BRIDATOModeleEnr.Recuperer(enrFiltre.GetType());
			return ConditionFiltre(modele, shema?.sNom ?? modele.sNomTable, enrFiltre, Litteral);
		}

		/// <summary>
		/// Version de la structure de la base, notée à sa création ou à sa mise à jour (0 si elle n'en a pas).
		/// </summary>
		public int RecupererVersionBase(bool bForcerRelecture = false)
		{
			if (this.versionBase == null || bForcerRelecture)
			{
				object existe = ExecuterScalaire("SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @p0", new object[] { TableVersionStructure });
				if (Convert.ToInt32(existe, CultureInfo.InvariantCulture) == 0)
					this.versionBase = 0;
				else
				{
					object version = ExecuterScalaire("SELECT MAX(VS_VERSION) FROM " + TableVersionStructure);
					this.versionBase = version == null || version is DBNull ? 0 : Convert.ToInt32(version, CultureInfo.InvariantCulture);
				}
			}
			return this.versionBase.Value;
		}
	}
}
