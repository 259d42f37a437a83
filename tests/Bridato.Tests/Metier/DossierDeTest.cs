using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Metier.Entites;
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
		/// The few reference rows the tests read that the shipped common data lacks: a
		/// collective-agreement parameter and a rule type that is prorated.
		/// </summary>
		private static void SemerDonneesCommunes()
		{
			Executer($"INSERT IGNORE INTO `{BaseCommune}`.PARAMETRE_CONVENTIONNEL (PC_CODE, CC_CODE, PC_LIB) VALUES ('1486A', '1486', 'Bureaux d''études techniques')");
			Executer($"INSERT INTO `{BaseCommune}`.LISTE_TYPE_REGLE (LTR_I_TYPE, LTR_I_VALEUR, LTR_LIBELLE, LTR_I_TYPE_RGCP) VALUES (2, 99, 'Prime proratisée', 1)");
		}

		/// <summary>
		/// An employee with a contract in the establishment the file was created with, saved with the
		/// values their checks require (the NIR's order number is the employee's rank, so that each is
		/// unique); returns the contract id.
		/// </summary>
		internal static int Contrat(BRIDATOBddDiaClientCnx cnxDia, string matricule, string dateEntree)
		{
			BRIDATOMetierSalarie metierSalarie = new BRIDATOMetierSalarie(cnxDia);
			int idSalarie = metierSalarie.SauvegarderSalarie(new BRIDATOSalarie { sMatricule = matricule, sTitre = "01", sPrenom = "Paul", sNomNaissance = matricule, dDateNaissance = "19800101",
				sNir = $"1800175123{metierSalarie.RecupererSalaries().Length + 1:D3}", sDepartNaissance = "75", sLieuNaissance = "Paris", sCodePostal = "75001", sVille = "Paris", sNumLibVoie = "1 rue de Rivoli" });
			int idEtab = new BRIDATOMetierEtablissement(cnxDia).RecupererEtablissements()[0].idId;
			BRIDATOMetierContrat metierContrat = new BRIDATOMetierContrat(cnxDia);
			BRIDATOContrat contrat = metierContrat.RecupererContratEnEntite(metierContrat.AjouterContrat(idSalarie, idEtab, dateEntree));
			contrat.sConvCol = "1486";
			contrat.sPcCode = "1486A";
			contrat.sLibelleEmploi = "Ingénieur";
			contrat.sStatutConv = "04";
			contrat.sStatutCategoriel = "01";
			contrat.sNatureContrat = "01";
			contrat.sModaliteExercice = "10";
			contrat.sNumContrat = matricule + "-00001";
			contrat.sDispositifPublic = "99";
			contrat.sCodePcs = "382a";
			metierContrat.SauvegarderContratAffecteHoraire(contrat);
			return contrat.idId;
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
