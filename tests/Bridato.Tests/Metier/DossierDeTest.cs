using BRIDATO.DiaClient.Metier;
using MySqlConnector;
using System;
using System.IO;
using System.Text;

namespace Bridato.Tests.Metier
{
	/// <summary>
	/// Session of the front end on a client file of its own (code t_met_*), in a common database of
	/// its own (t_met_commun) created once per run from the shipped structures.
	/// </summary>
	internal static class DossierDeTest
	{
		private const string Hote = "127.0.0.1";
		private const int Port = 3306;
		private const string Utilisateur = "bridato";
		private const string MotDePasse = "bridato";
		internal const string BaseCommune = "t_met_commun";
		private static readonly object verrou = new object();
		private static bool baseCreee;
		internal const string Periode = "202601";

		static DossierDeTest()
		{
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
		}

		/// <summary>
		/// A session opened on a new client file (its databases dropped if a former run left them).
		/// </summary>
		internal static BRIDATOBddDiaClientCnx Ouvrir(string code, long id)
		{
			lock (verrou)
			{
				if (!baseCreee)
				{
					Executer($"DROP DATABASE IF EXISTS `{BaseCommune}`");
					RalleVo.WindowsService.BaseCommune.CreerSiAbsente(Hote, Port, Utilisateur, MotDePasse, BaseCommune, Path.Combine(AppContext.BaseDirectory, "structures"));
					SemerDonneesCommunes();
					baseCreee = true;
				}
			}
			if (Convert.ToInt64(Executer("SELECT COUNT(*) FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = 'c_superviseur_paie'")) > 0)
				Executer("DELETE FROM c_superviseur_paie.AVANCEMENT_DOSSIER WHERE ADR_ID = @id", ("@id", id));
			Executer($"DROP DATABASE IF EXISTS `paie_{code}`");
			Executer($"DROP DATABASE IF EXISTS `dsn_{code}`");
			Executer($"DELETE FROM `{BaseCommune}`.ADRESSE WHERE ADR_CODE = @code OR ADR_ID = @id", ("@code", code), ("@id", id));
			Executer($"INSERT INTO `{BaseCommune}`.ADRESSE (ADR_ID, ADR_CODE, ADR_NOM, ADR_SIRET, ADR_B_MORALE) VALUES (@id, @code, @code, '12345678900021', 1)", ("@id", id), ("@code", code));
			BRIDATOBddDiaClientCnx cnxDia = new BRIDATOBddDiaClientCnx(Utilisateur, MotDePasse, Hote + ":" + Port, BaseCommune);
			cnxDia.SelectionnerAdresse(id);
			// The front end creates the file's payroll database on its first pay period.
			new BRIDATO.PaieExpert.Metier.BRIDATOMetierPaieExpert(cnxDia, Periode);
			return cnxDia;
		}

		/// <summary>
		/// The few reference rows the tests read that the shipped common data may lack: event
		/// families, types and settings of paid and sick leave (copied into a new client file),
		/// seniority types of a new contract (DSN S21.G00.86.001), a collective-agreement parameter
		/// and a rule type that is prorated.
		/// </summary>
		private static void SemerDonneesCommunes()
		{
			Executer($"INSERT IGNORE INTO `{BaseCommune}`.EVT_FAMILLE (EF_ID, EF_LIBELLE, EF_CODE) VALUES (1, 'Congés payés', '1'), (2, 'Arrêts de travail', '2')");
			Executer($"INSERT IGNORE INTO `{BaseCommune}`.EVT_TYPE (ET_ID, ET_LIBELLE, EF_ID, ET_CODE, EF_CODE) VALUES (1, 'Congés payés', 1, 'CP', '1'), (2, 'Maladie', 2, 'MAL', '2')");
			foreach ((string famille, string type, string libelle) in new[] { ("1", "CP", "Congés payés"), ("2", "MAL", "Maladie") })
				Executer($"INSERT INTO `{BaseCommune}`.PARAM_EVENEMENT (PE_LIBELLE, PE_UNITE, ET_CODE, EF_CODE) SELECT @libelle, 'J', @type, @famille FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM `{BaseCommune}`.PARAM_EVENEMENT WHERE EF_CODE = @famille)",
					("@libelle", libelle), ("@type", type), ("@famille", famille));
			Executer($"INSERT INTO `{BaseCommune}`.DSN_CONTROLE (DC_SEGMENT, DC_LIB, DC_DATATYPE, DC_I_PHASE) VALUES ('S21.G00.86.001', 'Type', 'T_MET_ANC', 3)");
			Executer($"INSERT INTO `{BaseCommune}`.LISTE_DSN (LD_I_PHASE, LD_DATATYPE, LD_VALEUR, LD_LIB) VALUES (3, 'T_MET_ANC', '01', 'Ancienneté dans l''entreprise'), (3, 'T_MET_ANC', '07', 'Ancienneté pour le maintien de salaire')");
			Executer($"INSERT IGNORE INTO `{BaseCommune}`.PARAMETRE_CONVENTIONNEL (PC_CODE, CC_CODE, PC_LIB) VALUES ('1486A', '1486', 'Bureaux d''études techniques')");
			Executer($"INSERT INTO `{BaseCommune}`.LISTE_TYPE_REGLE (LTR_I_TYPE, LTR_I_VALEUR, LTR_LIBELLE, LTR_I_TYPE_RGCP) VALUES (2, 99, 'Prime proratisée', 1)");
		}

		/// <summary>
		/// An employee with a contract in the establishment the file was created with; returns the
		/// contract id.
		/// </summary>
		internal static int Contrat(BRIDATOBddDiaClientCnx cnxDia, string matricule, string dateEntree)
		{
			int idSalarie = new BRIDATO.PaieExpert.Metier.BRIDATOMetierSalarie(cnxDia).AjouterSalarie(new BRIDATO.PaieExpert.Metier.Entites.BRIDATOSalarie { sMatricule = matricule, sNomNaissance = matricule });
			int idEtab = new BRIDATO.PaieExpert.Metier.BRIDATOMetierEtablissement(cnxDia).RecupererEtablissements()[0].idId;
			return new BRIDATO.PaieExpert.Metier.BRIDATOMetierContrat(cnxDia).AjouterContrat(idSalarie, idEtab, dateEntree);
		}

		internal static object Executer(string sql, params (string, object)[] parametres)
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
	}
}
