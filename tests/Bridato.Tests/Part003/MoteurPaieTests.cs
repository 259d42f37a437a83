using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Bridato.Tests.Metier;
using Bridato.UtilsDivers.LiaisonDelphi;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Calcul;
using BRIDATO.PaieExpert.Calcul.Cache;
using BRIDATO.PaieExpert.Calcul.Delphi;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BridatoSqlExtension.Kbm;
using Xunit;

namespace Bridato.Tests.Part003
{
	/// <summary>
	/// The engine boundary: record tables as memory maps, the common-table caches, the engine's hot
	/// update and its errors (engine stand-in of stubs/moteur).
	/// </summary>
	public class MoteurPaieTests
	{
		static MoteurPaieTests()
		{
			System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
		}

		/// <summary>
		/// A session on a new client file whose common-table maps are made again in the current
		/// memory-map folder (another test class changes the folder; the server sets it once).
		/// </summary>
		internal static BRIDATOBddDiaClientCnx Ouvrir(string code, long id)
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir(code, id);
			CacheCPaieBRIDATO.Invalider(cnxDia);
			return cnxDia;
		}

		[Fact]
		public void TableDEnregistrementsEcriteEnFichierMemoireEstRelue()
		{
			var valeurs = new[]
			{
				new BRIDATOEnrValeur_reference { idRef = 12, sPeriode = "202601", idCtt = 7, sValeur = "1;5\"é", sRefLibelle = "Prime\r\n%", bMaintien = true },
				new BRIDATOEnrValeur_reference { idRef = 13, sPeriode = "202601", idCtt = 8, sValeur = "", bMaintien = false },
			};

			using (var fichier = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(valeurs))
			{
				var relue = new KbmMemTableBridatoEnr<BRIDATOEnrValeur_reference>();
				relue.ChargerDepuisFichierMemoireCsv(fichier.Nom);

				Assert.Equal(2, relue.Enregistrements.Count);
				Assert.Equal((12, "202601", 7, "1;5\"é", "Prime\r\n%", true), (relue.Enregistrements[0].idRef, relue.Enregistrements[0].sPeriode, relue.Enregistrements[0].idCtt, relue.Enregistrements[0].sValeur, relue.Enregistrements[0].sRefLibelle, relue.Enregistrements[0].bMaintien));
				Assert.Equal((13, "", false), (relue.Enregistrements[1].idRef, relue.Enregistrements[1].sValeur, relue.Enregistrements[1].bMaintien));
			}
		}

		[Fact]
		public void CacheCommunRelitSaTableApresInvalidation()
		{
			BRIDATOBddDiaClientCnx cnxDia = DossierDeTest.Ouvrir("t_003_cac", 9310001);
			DossierDeTest.Executer($"DELETE FROM `{DossierDeTest.BaseCommune}`.FAMILLE WHERE FAM_CODE = 'T003CACHE'");
			int avant = CacheCPaieBRIDATO.GetFamille(cnxDia).Items.Length;

			DossierDeTest.Executer($"INSERT INTO `{DossierDeTest.BaseCommune}`.FAMILLE (FAM_CODE, FAM_LIB) VALUES ('T003CACHE', 'Famille ajoutée')");
			Assert.Equal(avant, CacheCPaieBRIDATO.GetFamille(cnxDia).Items.Length);

			CacheCPaieBRIDATO.Invalider(cnxDia);
			Assert.Contains(CacheCPaieBRIDATO.GetFamille(cnxDia).Items, f => f.sCode == "T003CACHE");
		}

		[Fact]
		public void MiseAJourDuMoteurGardeLaCopieEtRevientEnArriereSurUnFichierIllisible()
		{
			AppelMoteurPaie.ChargerDll();
			string dll = AppelMoteurPaie.GetCheminDll();
			byte[] moteur = File.ReadAllBytes(dll);
			string nouveau = Path.Combine(Directory.CreateTempSubdirectory("t_003_maj_").FullName, "BridatoMoteurPaie.dll");
			File.Copy(dll, nouveau);

			Assert.True(AppelMoteurPaie.MettreAJourDll(nouveau));
			Assert.True(AppelMoteurPaie.EstCharge);
			Assert.Equal(moteur, File.ReadAllBytes(dll + ".SAV"));

			File.WriteAllText(nouveau, "pas une bibliothèque");
			Assert.False(AppelMoteurPaie.MettreAJourDll(nouveau));
			Assert.True(AppelMoteurPaie.EstCharge);
			Assert.Equal(moteur, File.ReadAllBytes(dll));
			// The engine reloaded from the saved copy answers again.
			Assert.NotEqual(0u, AppelMoteurPaie.LibererFichierMap("absente"));
		}

		[Fact]
		public void SessionDeBordereauLibereeParSaFin()
		{
			BRIDATOBddDiaClientCnx cnxDia = Ouvrir("t_003_bdx", 9310005);
			// The engine holds a bounded number of sessions: a statement session that is not freed at
			// its end makes the later ones fail to start.
			for (int i = 0; i < 300; i++)
				using (new IABordereau(cnxDia)) { }
		}

		[Fact]
		public void SessionQuiNeDemarrePasRendLeVerrouDuMoteur()
		{
			AppelMoteurPaie.ChargerDll();
			BRIDATOBddDiaClientCnx cnxDia = Ouvrir("t_003_ver", 9310006);
			// The rubrics' memory map is gone: the engine refuses to start a statement session.
			Assert.Equal(0u, AppelMoteurPaie.LibererFichierMap(CacheCPaieBRIDATO.GetRubrique(cnxDia).NomFichierMemoire));
			Assert.Throws<Exception>(() => new IABordereau(cnxDia));
			CacheCPaieBRIDATO.Invalider(cnxDia);

			// An update of the engine, which waits until every session has given the lock back, goes through.
			string nouveau = Path.Combine(Directory.CreateTempSubdirectory("t_003_ver_").FullName, "BridatoMoteurPaie.dll");
			File.Copy(AppelMoteurPaie.GetCheminDll(), nouveau);
			Assert.True(Task.Run(() => AppelMoteurPaie.MettreAJourDll(nouveau)).Wait(10000));
		}

		[Fact]
		public void ErreurDuMoteurArriveEnDelphiExceptionAvecSonMessage()
		{
			BRIDATOBddDiaClientCnx cnxDia = Ouvrir("t_003_err", 9310002);
			int idContrat = DossierDeTest.Contrat(cnxDia, "ERR01", "20260105");
			var cnx = cnxDia.GetConnexionPaieAdresseEnCours();
			BRIDATOEnrContrat contrat = new BRIDATOTableContrat(cnx).SelectUnEnregistrement(idContrat);

			using (var ia = new IABulletin(cnxDia))
			{
				// A contract without a pay plan: the engine refuses the payslip and says why.
				var e = Assert.Throws<DelphiException>(() => ia.Executer(1, 2026, contrat, contrat.oSalarie, contrat.oEtablissement,
					Array.Empty<BRIDATO.PaieExpert.Metier.Anciennete.AncienneteComplet>(), Array.Empty<BRIDATOEnrVariable>(),
					FichierBulletin.CreerCumulAnterieur(cnx, contrat, new DateTime(2026, 1, 1)), Array.Empty<MemoireBulletin>(), "", null, 0, 0, Array.Empty<BRIDATOEnrVariable>()));
				Assert.Contains($"Le contrat {idContrat} n'a pas de plan de paie", e.Message);
			}
		}
	}
}
