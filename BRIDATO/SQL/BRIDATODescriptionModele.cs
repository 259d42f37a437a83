/*
 * Reads an INI description of tables into an in-memory model and turns it into MySQL DDL run
 * through the connection. creerBDD issues CREATE TABLE IF NOT EXISTS for every table. MiseAJourBDD
 * compares each table with information_schema and adds only what is missing. Both then run the
 * optional SQL script and end by rewriting the version table, which also refreshes the version
 * cached on the connection. Because the version is written last, an exception in any earlier step
 * leaves the previously recorded version in place.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace BRIDATO.SQL
{
	/// <summary>
	/// Crée ou met à jour la structure d'une base à partir de sa description INI et d'un script SQL facultatif.
	/// <para/>Description INI :
	/// <code>
	/// [#MODELE]
	/// VERSION=230
	/// [TABLE]
	/// COLONNE=type SQL[;null][;cle][;auto][;defaut=littéral SQL]
	/// @unique:NOM_INDEX=COLONNE1,COLONNE2
	/// </code>
	/// La base est celle de la connexion. La version est notée dans la table VERSION_STRUCTURE (lue par
	/// BRIDATOBddCnx.RecupererVersionBase).
	/// </summary>
	public class BRIDATODescriptionModele
	{
		private const string sectionModele = "#MODELE";
		private const string prefixeUnique = "@unique:";

		private readonly BRIDATOBddCnx cnx;

		/// <summary>
		/// Appelé après la migration de la structure, avant que la nouvelle version soit notée.
		/// </summary>
		public Action patchApresMigration { get; set; }

		public BRIDATODescriptionModele(BRIDATOBddCnx cnx)
		{
			this.cnx = cnx;
		}

		#region description
		private sealed class Colonne
		{
			public string sNom;
			public string sType;
			public bool bNullable;
			public bool bCle;
			public bool bAuto;
			public string sDefaut;

			public string Definition()
			{
				// Example: name ID, type "int", auto gives "`ID` int NOT NULL AUTO_INCREMENT".
				// Auto takes precedence over a default, so a column with both gets no DEFAULT
				// clause. The default text is inserted verbatim, so it must already be a SQL
				// literal.
				string definition = "`" + this.sNom + "` " + this.sType + (this.bNullable ? " NULL" : " NOT NULL");
				if (this.bAuto)
					definition += " AUTO_INCREMENT";
				else if (this.sDefaut != null)
					definition += " DEFAULT " + this.sDefaut;
				return definition;
			}
		}

		private sealed class Table
		{
			public string sNom;
			public List<Colonne> colonnes = new List<Colonne>();
			public Dictionary<string, string[]> uniques = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
		}

		private sealed class Modele
		{
			public int iVersion;
			public List<Table> tables = new List<Table>();
		}

		private static Modele LireDescription(string cheminIni)
		{
			var modele = new Modele();
			Table table = null;
			bool bSectionModele = false;
			foreach (string ligneBrute in File.ReadAllLines(cheminIni))
			{
				string ligne = ligneBrute.Trim();
				if (ligne.Length == 0 || ligne.StartsWith(";"))
					continue;
				if (ligne.StartsWith("[") && ligne.EndsWith("]"))
				{
					string section = ligne.Substring(1, ligne.Length - 2).Trim();
					// Every section other than #MODELE starts a new table named exactly as
					// written. A repeated section name adds a second Table entry instead of
					// merging with the first.
					bSectionModele = section == sectionModele;
					table = null;
					if (!bSectionModele)
					{
						table = new Table { sNom = section };
						modele.tables.Add(table);
					}
					continue;
				}
				int egal = ligne.IndexOf('=');
				// Rejects lines with no '=' and lines that start with '=' (empty key). Inside
				// #MODELE, keys other than VERSION are ignored; without VERSION the version stays
				// 0.
				if (egal <= 0)
					throw new FormatException($"Ligne invalide dans la description {cheminIni} : {ligne}");
				string cle = ligne.Substring(0, egal).Trim();
				string valeur = ligne.Substring(egal + 1).Trim();
				if (bSectionModele)
				{
					if (cle.Equals("VERSION", StringComparison.OrdinalIgnoreCase))
						modele.iVersion = int.Parse(valeur, CultureInfo.InvariantCulture);
				}
				else if (table == null)
					throw new FormatException($"Colonne hors d'une table dans la description {cheminIni} : {ligne}");
				else if (cle.StartsWith(prefixeUnique, StringComparison.OrdinalIgnoreCase))
					table.uniques[cle.Substring(prefixeUnique.Length)] = valeur.Split(',').Select(c => c.Trim()).ToArray();
				else
				{
					var colonne = new Colonne { sNom = cle };
					// Example: "VARCHAR(20);null;defaut='X'" gives type VARCHAR(20), nullable,
					// default 'X'. Flags are matched case-sensitively, and unknown flags are
					// skipped without error.
					string[] parties = valeur.Split(';');
					colonne.sType = parties[0].Trim();
					foreach (string partie in parties.Skip(1).Select(p => p.Trim()))
					{
						if (partie == "null")
							colonne.bNullable = true;
						else if (partie == "cle")
							colonne.bCle = true;
						else if (partie == "auto")
							colonne.bAuto = true;
						else if (partie.StartsWith("defaut="))
							colonne.sDefaut = partie.Substring("defaut=".Length);
					}
					table.colonnes.Add(colonne);
				}
			}
			return modele;
		}
		#endregion

		private string CreationTable(Table table)
		{
			var elements = table.colonnes.Select(c => c.Definition()).ToList();
			// Every column flagged cle joins a single composite primary key in declaration order.
			string[] cles = table.colonnes.Where(c => c.bCle).Select(c => "`" + c.sNom + "`").ToArray();
			if (cles.Length > 0)
				elements.Add("PRIMARY KEY (" + string.Join(", ", cles) + ")");
			foreach (var unique in table.uniques)
				elements.Add("UNIQUE KEY `" + unique.Key + "` (" + string.Join(", ", unique.Value.Select(c => "`" + c + "`")) + ")");
			return "CREATE TABLE IF NOT EXISTS `" + table.sNom + "` (" + string.Join(", ", elements) + ") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4";
		}

		private void ExecuterScript(string cheminSql)
		{
			if (string.IsNullOrEmpty(cheminSql))
				return;
			// The whole file is sent as one command through Executer, so a script with several
			// statements depends on the connection accepting them in one call.
			string script = File.ReadAllText(cheminSql);
			if (!string.IsNullOrWhiteSpace(script))
				this.cnx.Executer(script);
		}

		private void NoterVersion(int version)
		{
			// Create, empty, then insert leaves exactly one row. The forced RecupererVersionBase
			// rereads it so that the cached value on the connection matches the new version.
			this.cnx.Executer("CREATE TABLE IF NOT EXISTS `" + BRIDATOBddCnx.TableVersionStructure + "` (`VS_VERSION` INT NOT NULL) ENGINE=InnoDB");
			this.cnx.Executer("DELETE FROM `" + BRIDATOBddCnx.TableVersionStructure + "`");
			this.cnx.Executer("INSERT INTO `" + BRIDATOBddCnx.TableVersionStructure + "` (`VS_VERSION`) VALUES (@p0)", new object[] { version });
			this.cnx.RecupererVersionBase(true);
		}

		/// <summary>
		/// Crée les tables de la description dans la base de la connexion, exécute le script SQL, puis note la version.
		/// </summary>
		public void creerBDD(string cheminIni, string cheminSql)
		{
			Modele modele = LireDescription(cheminIni);
			foreach (Table table in modele.tables)
				this.cnx.Executer(CreationTable(table));
			ExecuterScript(cheminSql);
			NoterVersion(modele.iVersion);
		}

		/// <summary>
		/// Met la base de la connexion à la structure de la description : tables, colonnes et index uniques absents
		/// ajoutés (rien n'est supprimé), script SQL, patchApresMigration, puis nouvelle version notée.
		/// </summary>
		public void MiseAJourBDD(string cheminIni, string cheminSql)
		{
			Modele modele = LireDescription(cheminIni);
			foreach (Table table in modele.tables)
			{
				var colonnesExistantes = new HashSet<string>(
					this.cnx.Lire("SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @p0", new object[] { table.sNom })
						.Select(l => Convert.ToString(l[0], CultureInfo.InvariantCulture)), StringComparer.OrdinalIgnoreCase);
				// No row in information_schema.COLUMNS means the table does not exist, so it is
				// created whole with its keys and unique indexes.
				if (colonnesExistantes.Count == 0)
				{
					this.cnx.Executer(CreationTable(table));
					continue;
				}
				// Only absent columns are added. Existing columns keep their type, and nothing is
				// removed. Definition carries no key clause, so a cle flag on a column added here
				// does not change the primary key.
				foreach (Colonne colonne in table.colonnes.Where(c => !colonnesExistantes.Contains(c.sNom)))
					this.cnx.Executer("ALTER TABLE `" + table.sNom + "` ADD COLUMN " + colonne.Definition());

				var indexExistants = new HashSet<string>(
					this.cnx.Lire("SELECT DISTINCT INDEX_NAME FROM information_schema.STATISTICS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @p0", new object[] { table.sNom })
						.Select(l => Convert.ToString(l[0], CultureInfo.InvariantCulture)), StringComparer.OrdinalIgnoreCase);
				// Index names are compared case-insensitively. An existing index with the same
				// name but different columns is left unchanged.
				foreach (var unique in table.uniques.Where(u => !indexExistants.Contains(u.Key)))
					this.cnx.Executer("ALTER TABLE `" + table.sNom + "` ADD UNIQUE KEY `" + unique.Key + "` (" + string.Join(", ", unique.Value.Select(c => "`" + c + "`")) + ")");
			}
			ExecuterScript(cheminSql);
			// Runs after the structure changes and the script. If it throws, NoterVersion is
			// skipped and the old version stays recorded.
			this.patchApresMigration?.Invoke();
			NoterVersion(modele.iVersion);
		}
	}
}
