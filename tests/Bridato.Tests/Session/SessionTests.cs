/*
 * The tests open a session on a shared common database, create client files with fixed ids, and
 * check what opening the payroll business object does to each file's databases. Raw SQL goes
 * through Scalaire and Compter on a new connection for each call. Rows the tests add to the shared
 * supervisor database are deleted in finally blocks. A file's own databases are dropped the next
 * time NouveauDossier creates it.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.SQL;
using BRIDATO.Util;
using MySqlConnector;
using RalleVo.WindowsService;
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Bridato.Tests.Session
{
	/// <summary>
	/// Session, client files and per-file databases against the MariaDB of .ci/mariadb, in a
	/// common database of their own (t_dia_commun) and client files coded t_dia_*.
	/// </summary>
	public class SessionTests
	{
		private const string Hote = "127.0.0.1";
		private const int Port = 3306;
		private const string Utilisateur = "bridato";
		private const string MotDePasse = "bridato";
		private const string BaseCommune = "t_dia_commun";
		/// <summary>
		/// It makes the check-and-create of the common database run for one caller at a time.
		/// </summary>
		private static readonly object verrou = new object();
		/// <summary>
		/// Taken from the current schema version, so the version tests move one step either side of
		/// it.
		/// </summary>
		private const int VersionPaie = BRIDATO.PaieExpert.Gestion.VersionBase.CurrentVersion;

		static SessionTests()
		{
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
		}

		[Fact]
		public void UnNouveauDossierRecoitSaBasePaieEtSesDonneesParDefautUneSeuleFois()
		{
			BRIDATOBddDiaClientCnx cnxDia = OuvrirSession();
			long id = NouveauDossier("t_dia_nouveau", 9100003);
			cnxDia.SelectionnerAdresse(id);
			try
			{
				// The first opening with a period creates the payroll database and its default
				// data.
				new BRIDATOMetierPaieExpert(cnxDia, "202601");
				// Its data upgrade ran through: step 228.1 reads the pay period and keeps the year's headcount.
				Assert.Equal(1L, Compter("paie_t_dia_nouveau", "EFFECTIF_ANNUEL", "EFFANN_DATE_ANNEE = '2026'"));

				// The description lists each table as a section header, except [#MODELE]; the
				// schema is expected to hold one table more than that count.
				int tablesDecrites = File.ReadLines(Path.Combine(AppContext.BaseDirectory, "structures", "dossier.ini")).Count(l => l.StartsWith("[") && l != "[#MODELE]");
				Assert.Equal(tablesDecrites + 1, Convert.ToInt32(Scalaire("SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = 'paie_t_dia_nouveau'")));
				Assert.Equal(1L, Compter("paie_t_dia_nouveau", "ETABLISSEMENT", "ETAB_B_ENTREPRISE = 1"));
				Assert.Equal(2L, Compter("paie_t_dia_nouveau", "PARAM_EVENEMENT", "ETAB_ID = 0"));
				Assert.Equal(8L, Compter("paie_t_dia_nouveau", "JOUR_FERIE"));
				Assert.Equal(1L, Compter("c_superviseur_paie", "AVANCEMENT_DOSSIER", "ADR_ID = @id", ("@id", id)));
				Assert.Equal(1L, Compter(BaseCommune, "PP_TBORD", "ADR_ID = @id", ("@id", id)));
				// A second session on the same file must leave every count unchanged, which shows
				// that the default data is not inserted twice.
				string avant = Empreinte(id);

				new BRIDATOMetierPaieExpert(OuvrirSessionSur(id));

				Assert.Equal(avant, Empreinte(id));
			}
			finally
			{
				// The supervisor database is shared and never dropped, so the file's progress row
				// is removed here, even after a failed assertion.
				Scalaire("DELETE FROM c_superviseur_paie.AVANCEMENT_DOSSIER WHERE ADR_ID = @id", ("@id", id));
			}
		}

		/// <summary>
		/// Row counts of every table of the client file's payroll database, of its progress rows and of
		/// its payroll links.
		/// </summary>
		private static string Empreinte(long id)
		{
			string tables = Convert.ToString(Scalaire("SELECT GROUP_CONCAT(TABLE_NAME ORDER BY TABLE_NAME) FROM information_schema.TABLES WHERE TABLE_SCHEMA = 'paie_t_dia_nouveau'"));
			// The result looks like
			// "ETABLISSEMENT=1;JOUR_FERIE=8;…;AVANCEMENT_DOSSIER=1;PP_TBORD=1", with the tables in
			// name order.
			return string.Join(";", tables.Split(',').Select(t => t + "=" + Compter("paie_t_dia_nouveau", t)))
				+ ";AVANCEMENT_DOSSIER=" + Compter("c_superviseur_paie", "AVANCEMENT_DOSSIER", "ADR_ID = @id", ("@id", id))
				+ ";PP_TBORD=" + Compter(BaseCommune, "PP_TBORD", "ADR_ID = @id", ("@id", id));
		}

		[Fact]
		public void UneBasePaieEnRetardDUneVersionEstMiseAJourEtUnePlusRecenteEstRefusee()
		{
			BRIDATOBddDiaClientCnx cnxDia = OuvrirSession();
			long id = NouveauDossier("t_dia_version", 9100004);
			cnxDia.SelectionnerAdresse(id);
			try
			{
				new BRIDATOMetierPaieExpert(cnxDia);

				// The stored version is set one below the current version and a table is dropped,
				// so reopening must run the upgrade and recreate TAUX_PAS.
				Scalaire($"UPDATE paie_t_dia_version.{BRIDATOBddCnx.TableVersionStructure} SET VS_VERSION = @v", ("@v", VersionPaie - 1));
				Scalaire("DROP TABLE paie_t_dia_version.TAUX_PAS");
				new BRIDATOMetierPaieExpert(OuvrirSessionSur(id));
				// MAX is used because the version table may hold more than one row after the
				// upgrade.
				Assert.Equal(VersionPaie, Convert.ToInt32(Scalaire($"SELECT MAX(VS_VERSION) FROM paie_t_dia_version.{BRIDATOBddCnx.TableVersionStructure}")));
				Assert.Equal(1L, Convert.ToInt64(Scalaire("SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = 'paie_t_dia_version' AND TABLE_NAME = 'TAUX_PAS'")));

				// A version above the program's version must be refused with the message below.
				Scalaire($"UPDATE paie_t_dia_version.{BRIDATOBddCnx.TableVersionStructure} SET VS_VERSION = @v", ("@v", VersionPaie + 1));
				cnxDia = OuvrirSessionSur(id);
				BRIDATOException refus = Assert.Throws<BRIDATOException>(() => new BRIDATOMetierPaieExpert(cnxDia));
				Assert.Equal("Impossible d'accéder au programme, une mise à jour est nécessaire. Veuillez contacter votre cabinet.", refus.Message);
			}
			finally
			{
				Scalaire("DELETE FROM c_superviseur_paie.AVANCEMENT_DOSSIER WHERE ADR_ID = @id", ("@id", id));
			}
		}


		[Fact]
		public void LaFileAttenteIgnoreUnDossierBloquePourRestauration()
		{
			BRIDATOBddDiaClientCnx cnxDia = OuvrirSession();
			long idLibre = NouveauDossier("t_dia_libre", 9100001);
			long idBloque = NouveauDossier("t_dia_bloque", 9100002);
			BRIDATOMetierPaieSuperviseur superviseur = new BRIDATOMetierPaieSuperviseur(cnxDia);
			try
			{
				// Both files are queued for 202601 with payslips to calculate, so the only
				// difference between them is the block below.
				Scalaire("INSERT INTO c_superviseur_paie.AVANCEMENT_DOSSIER (ADR_ID, AD_PERIODE, AD_BULLETIN_A_CALCULER) VALUES (@libre, '202601', 1), (@bloque, '202601', 1)",
					("@libre", idLibre), ("@bloque", idBloque));
				// The key is BLOQUE_ACCES_RESTAU_ followed by the blocked file's code in upper
				// case.
				Scalaire("INSERT INTO c_superviseur_paie.PARAM_CABINET (PC_CLE, PC_VALEUR) VALUES ('BLOQUE_ACCES_RESTAU_T_DIA_BLOQUE', '1')");

				long[] lignes = Program.LireFileAttente(cnxDia, superviseur).Select(avanc => avanc.idAdr).ToArray();

				Assert.Contains(idLibre, lignes);
				Assert.DoesNotContain(idBloque, lignes);
			}
			finally
			{
				Scalaire("DELETE FROM c_superviseur_paie.AVANCEMENT_DOSSIER WHERE ADR_ID IN (@libre, @bloque)", ("@libre", idLibre), ("@bloque", idBloque));
				Scalaire("DELETE FROM c_superviseur_paie.PARAM_CABINET WHERE PC_CLE = 'BLOQUE_ACCES_RESTAU_T_DIA_BLOQUE'");
			}
		}

		private static BRIDATOBddDiaClientCnx OuvrirSession()
		{
			lock (verrou)
				RalleVo.WindowsService.BaseCommune.CreerSiAbsente(Hote, Port, Utilisateur, MotDePasse, BaseCommune, Path.Combine(AppContext.BaseDirectory, "structures"));
			return new BRIDATOBddDiaClientCnx(Utilisateur, MotDePasse, Hote + ":" + Port, BaseCommune);
		}

		/// <summary>
		/// A new session (its connections read the database versions afresh) on a client file.
		/// </summary>
		private static BRIDATOBddDiaClientCnx OuvrirSessionSur(long id)
		{
			BRIDATOBddDiaClientCnx cnxDia = OuvrirSession();
			cnxDia.SelectionnerAdresse(id);
			return cnxDia;
		}

		/// <summary>
		/// Each call opens its own connection with no default database, so every statement must
		/// name its database. The result is the first column of the first row; statements that
		/// change data ignore it.
		/// </summary>
		private static object Scalaire(string sql, params (string, object)[] parametres)
		{
			using (MySqlConnection cnx = new MySqlConnection($"Server={Hote};Port={Port};User ID={Utilisateur};Password={MotDePasse}"))
			{
				cnx.Open();
				using (MySqlCommand commande = new MySqlCommand(sql, cnx))
				{
					foreach ((string nom, object valeur) in parametres)
						commande.Parameters.AddWithValue(nom, valeur);
					return commande.ExecuteScalar();
				}
			}
		}

		/// <summary>
		/// A new client file with a code and an id of its own (ids from 9100000 up, so that its rows in
		/// the shared supervisor database are its own); its databases are dropped if a former run left them.
		/// </summary>
		private static long NouveauDossier(string code, long id)
		{
			// Database names cannot be SQL parameters, so they are interpolated, while values go
			// through parameters.
			Scalaire($"DROP DATABASE IF EXISTS `paie_{code}`");
			Scalaire($"DROP DATABASE IF EXISTS `dsn_{code}`");
			// Deleting by code or by id clears rows that would collide with either unique value.
			Scalaire($"DELETE FROM `{BaseCommune}`.ADRESSE WHERE ADR_CODE = @code OR ADR_ID = @id", ("@code", code), ("@id", id));
			Scalaire($"INSERT INTO `{BaseCommune}`.ADRESSE (ADR_ID, ADR_CODE, ADR_NOM, ADR_SIRET) VALUES (@id, @code, @code, '12345678900021')", ("@id", id), ("@code", code));
			return id;
		}

		private static long Compter(string baseDonnees, string table, string condition = "1=1", params (string, object)[] parametres)
		{
			// The condition is inserted as written, and COUNT(*) is converted to a long.
			return Convert.ToInt64(Scalaire($"SELECT COUNT(*) FROM `{baseDonnees}`.{table} WHERE {condition}", parametres));
		}
	}
}
