using System;
using System.Net.Http;
using System.Security;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises
{
	/// <summary>
	/// Compte Net-Entreprises du déclarant.
	/// </summary>
	public class CompteNE
	{
		public string Siret { get; }
		public string Nom { get; }
		public string Prenom { get; }
		public string MotDePasse { get; }
		public bool ServeurDeTest { get; }
		public bool RegimeGeneral { get; }

		public CompteNE(string siret, string nom, string prenom, string motDePasse, bool serveurDeTest, bool regimeGeneral)
		{
			Siret = siret;
			Nom = nom;
			Prenom = prenom;
			MotDePasse = motDePasse;
			ServeurDeTest = serveurDeTest;
			RegimeGeneral = regimeGeneral;
		}
	}

	/// <summary>
	/// Jeton d'authentification rendu par Net-Entreprises.
	/// </summary>
	public class JetonNetEntreprises
	{
		public string jeton;
	}

	/// <summary>
	/// Connexion d'un compte à Net-Entreprises : obtient le jeton envoyé dans l'en-tête « Authorization: DSNLogin jeton=... ».
	/// Le service d'authentification dépend, comme le dépôt et la consultation, du serveur (test ou production) et du
	/// régime (général ou agricole).
	/// </summary>
	public class ConnexionNetEntreprises
	{
		public static string UrlAuthentificationRG = "https://authent.dsnrg.net-entreprises.fr/authentifier_dsn/1.0/";
		public static string UrlAuthentificationMSA = "https://authent.dsnra.net-entreprises.fr/authentifier_dsn/1.0/";
		public static string UrlAuthentificationRGTest = "https://authent-edit.dsnrg.net-entreprises.fr/authentifier_dsn/1.0/";
		public static string UrlAuthentificationMSATest = "https://authent-formation.dsnra.net-entreprises.fr/authentifier_dsn/1.0/";

		private static readonly HttpClient httpClient = new HttpClient();
		private readonly CompteNE compte;
		private readonly SemaphoreSlim verrou = new SemaphoreSlim(1, 1);
		private JetonNetEntreprises jeton;

		public ConnexionNetEntreprises(CompteNE compte)
		{
			this.compte = compte;
		}

		public bool Test => compte.ServeurDeTest;

		public bool RegimeGeneral => compte.RegimeGeneral;

		/// <summary>
		/// Le jeton du compte, demandé au premier appel puis gardé pour les suivants.
		/// </summary>
		/// <exception cref="ErreurHttp">Exception si l'authentification est refusée</exception>
		public async Task<JetonNetEntreprises> RecupererJeton()
		{
			await verrou.WaitAsync();
			try
			{
				if (jeton == null)
				{
					string url = Test ? (RegimeGeneral ? UrlAuthentificationRGTest : UrlAuthentificationMSATest)
						: (RegimeGeneral ? UrlAuthentificationRG : UrlAuthentificationMSA);
					string identifiants = "<identifiants>"
						+ $"<siret>{SecurityElement.Escape(compte.Siret)}</siret>"
						+ $"<nom>{SecurityElement.Escape(compte.Nom)}</nom>"
						+ $"<prenom>{SecurityElement.Escape(compte.Prenom)}</prenom>"
						+ $"<motdepasse>{SecurityElement.Escape(compte.MotDePasse)}</motdepasse>"
						+ "<service>25</service>"
						+ "</identifiants>";

					using (HttpRequestMessage req = new HttpRequestMessage(HttpMethod.Post, url) { Content = new StringContent(identifiants, Encoding.UTF8, "application/xml") })
					{
						req.Headers.UserAgent.Add(ConstantesHttp.UserAgent);
						using (HttpResponseMessage reponse = await httpClient.SendAsync(req))
						{
							try
							{
								reponse.EnsureSuccessStatusCode();
							}
							catch (HttpRequestException ex)
							{
								throw new ErreurHttp(reponse.StatusCode, "Echec d'authentification à Net-Entreprises", ex);
							}
							jeton = new JetonNetEntreprises { jeton = (await reponse.Content.ReadAsStringAsync()).Trim() };
						}
					}
				}
				return jeton;
			}
			finally
			{
				verrou.Release();
			}
		}
	}
}
