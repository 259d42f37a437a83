/*
 * Sends requests to the Net-Entreprises web services through one shared HttpClient. It deposits
 * DSN files as gzip, lists returns by date range or flow id, lists parameter sheets by date range
 * or SIREN, and downloads a file to a temporary path. Every request passes through RequeterAsync,
 * which fetches a token from the ConnexionNetEntreprises and sets the DSNLogin authorization
 * header. Target URLs come from public static fields read at request time, selected by the
 * connection's Test and RegimeGeneral flags; UtiliserServeur rewrites them all, so it affects only
 * requests made after it runs.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises
{
	/// <summary>
	/// webservices pour la déclaration à Net Entreprises
	/// </summary>
	public class WebServiceNE
	{
		/// <summary>
		/// Created once in the static constructor and shared by every instance, including its
		/// default headers and proxy settings.
		/// </summary>
		private static readonly HttpClient httpClient;

		static WebServiceNE()
		{
			HttpClientHandler httpClientHandler = new HttpClientHandler();
			// The system proxy and its credentials are attached only when that proxy carries
			// credentials; otherwise the handler keeps its default proxy behaviour.
			IWebProxy proxy = WebRequest.GetSystemWebProxy();
			if (proxy.Credentials != null)
			{
				httpClientHandler.PreAuthenticate = false;
				httpClientHandler.UseProxy = true;
				httpClientHandler.Proxy = proxy;
				httpClientHandler.Credentials = proxy.Credentials;
			}
			httpClient = new HttpClient(httpClientHandler);
			// Clearing first leaves ConstantesHttp.UserAgent as the only User-Agent value sent on
			// every request.
			httpClient.DefaultRequestHeaders.UserAgent.Clear();
			httpClient.DefaultRequestHeaders.UserAgent.Add(ConstantesHttp.UserAgent);
		}

		/// <summary>
		/// Points every Net-Entreprises service (authentication, deposit, returns, parameter sheets; test and production,
		/// both schemes) at one server, as the paths under its base address; the defaults stay otherwise.
		/// </summary>
		public static void UtiliserServeur(string adresseBase)
		{
			string racine = adresseBase.TrimEnd('/') + "/";
			ConnexionNetEntreprises.UrlAuthentificationRG = ConnexionNetEntreprises.UrlAuthentificationMSA =
				ConnexionNetEntreprises.UrlAuthentificationRGTest = ConnexionNetEntreprises.UrlAuthentificationMSATest = racine + "authentifier_dsn/1.0/";
			UrlDepotRG = UrlDepotMSA = UrlDepotRGTest = UrlDepotMSATest = racine + "deposer-dsn/1.0/";
			// Search and parameter-sheet bases get only the root because their methods append the
			// service path and criteria themselves.
			UrlRechercheRG = UrlRechercheMSA = UrlRechercheRGTest = UrlRechercheMSATest = racine;
			UrlFicheParam = UrlFicheParamTest = racine;
		}

		#region Retours

		public static string UrlRechercheRGTest = "https://consultation-edit.dsnrg.net-entreprises.fr/";
		public static string UrlRechercheMSATest = "https://consultation-formation.dsnra.net-entreprises.fr/";
		public static string UrlRechercheRG = "https://consultation.dsnrg.net-entreprises.fr/";
		public static string UrlRechercheMSA = "https://consultation.dsnra.net-entreprises.fr/";

		private async Task<HttpResponseMessage> RequeterAsync(HttpMethod method, Uri uri, ConnexionNetEntreprises jeton, HttpContent contenu, CancellationToken cancellationToken)
		{
			HttpRequestMessage req = new HttpRequestMessage(method, uri) { Content = contenu };

			// The token is awaited on every call; the header takes the form "DSNLogin
			// jeton=<value>".
			req.Headers.Authorization = new AuthenticationHeaderValue("DSNLogin", $"jeton={(await jeton.RecupererJeton()).jeton}");
			req.Headers.Accept.Clear();

			// ResponseHeadersRead returns as soon as headers arrive, so each caller streams the
			// body and must dispose the response.
			return await httpClient.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
		}

		public async Task<FileInfo> TelechargerFichierAsync(ConnexionNetEntreprises jeton, string url, CancellationToken cancellationToken = default)
		{
			using (HttpResponseMessage reponse = await RequeterAsync(HttpMethod.Get, new Uri(url), jeton, null, cancellationToken))
			{
				// GetTempFileName creates an empty file on disk; this method returns it and never
				// deletes it, even when the status check below throws.
				string NomficXml = Path.GetTempFileName();

				// A non-success status throws HttpRequestException here, before anything is
				// written to the temporary file.
				using (Stream responseStream = await reponse.EnsureSuccessStatusCode().Content.ReadAsStreamAsync())
				{
					// The body is decompressed only when the server declares gzip encoding;
					// otherwise it is copied as received by the using statement below.
					if (reponse.Content.Headers.ContentEncoding.Contains("gzip"))
					{
						using (GZipStream gzip = new GZipStream(responseStream, CompressionMode.Decompress))
						using (FileStream output = File.Create(NomficXml))
						{
							await gzip.CopyToAsync(output);
						}
					}
					else

					using (FileStream output = File.Create(NomficXml))
					{
						await responseStream.CopyToAsync(output);
					}
				}
				return new FileInfo(NomficXml);
			}
		}

		/// <summary>
		/// Builds the date part of a URL: a single start-of-day stamp "yyyyMMdd000000" when there
		/// is no end date, or "start/end" with the end at 235959. The earlier date always comes
		/// first: with dateD after dateF, the result is dateF at 000000 followed by dateD at
		/// 235959. Equal dates take the else branch and produce one full day.
		/// </summary>
		private string FormaterCriteresDates(DateSeule dateD, DateSeule? dateF)
		{
			(string dateTimeSql, string dateTimeFinSql) rDates;
			if (dateF == null)
			{
				rDates = (dateD.ToString("yyyyMMdd000000"), string.Empty);
			}
			else
			{
				if (dateD < dateF)
				{
					rDates = (dateD.ToString("yyyyMMdd000000"), (dateF.Value).ToString("yyyyMMdd235959"));
				}
				else
				{
					rDates = ((dateF.Value).ToString("yyyyMMdd000000"), dateD.ToString("yyyyMMdd235959"));
				}
			}
			// An end part exists only when dateF was given, so the slash appears only for ranges.
			if (!string.IsNullOrEmpty(rDates.dateTimeFinSql))
			{
				return $"{rDates.dateTimeSql}/{rDates.dateTimeFinSql}";
			}
			return rDates.dateTimeSql;
		}


		public static string UrlDepotRGTest = "https://depot-edit.dsnrg.net-entreprises.fr/deposer-dsn/1.0/";
		public static string UrlDepotMSATest = "https://depot-formation.dsnra.net-entreprises.fr/deposer-dsn/1.0/";
		public static string UrlDepotRG = "https://depot.dsnrg.net-entreprises.fr/deposer-dsn/1.0/";
		public static string UrlDepotMSA = "https://depot.dsnra.net-entreprises.fr/deposer-dsn/1.0/";

		/// <summary>
		/// Dépose une DSN
		/// </summary>
		/// <param name="jeton">Le jeton d'identification</param>
		/// <param name="fichierADeposer">le fichier à déposer.</param>
		/// <param name="cancellationToken">Jeton d'annulation</param>
		/// <returns>Le rapport de traitement de NetEntreprise</returns>
		/// <exception cref="ErreurHttp">Exception si erreur http</exception>
		public async Task<DsnBilanV02R03.rapport> DeposerDSNAsync
			(ConnexionNetEntreprises jeton, string fichierADeposer, CancellationToken cancellationToken = default)
		{
			Uri uri;
			// Four cases: production or test, each for the general scheme (RG) or the other one
			// (MSA).
			if (!jeton.Test)
			{
				uri = jeton.RegimeGeneral ? new Uri(UrlDepotRG) : new Uri(UrlDepotMSA);
			}
			else
			{
				uri = jeton.RegimeGeneral ? new Uri(UrlDepotRGTest) : new Uri(UrlDepotMSATest);
			}
			XmlSerializer serializer = new XmlSerializer(typeof(DsnBilanV02R03.rapport));
			using (MemoryStream compresse = new MemoryStream())
			{
				// The GZipStream must be disposed before ToArray so that the gzip trailer is
				// written; ToArray still works after the MemoryStream has been closed by that
				// disposal.
				using (GZipStream compressionStream = new GZipStream(compresse, CompressionMode.Compress))
				{
					// The whole file is loaded into memory before compression.
					byte[] b = File.ReadAllBytes(fichierADeposer);
					await compressionStream.WriteAsync(b, 0, b.Length);
				}

				using (ByteArrayContent contenu = new ByteArrayContent(compresse.ToArray()))
				{
					contenu.Headers.ContentType = new MediaTypeHeaderValue("text/plain");
					contenu.Headers.ContentEncoding.Add("gzip");

					using (HttpResponseMessage reponse = await RequeterAsync(HttpMethod.Post, uri, jeton, contenu, cancellationToken))
					{
						// soit on a une erreur entière soit on a un bilan rapport
						if (reponse.IsSuccessStatusCode || reponse.StatusCode == (System.Net.HttpStatusCode)422)
						{
							// Both success and 422 responses carry a gzip-compressed rapport XML,
							// so both are deserialized; setting XmlResolver to null stops external
							// resources from being resolved.
							using (Stream f = await reponse.Content.ReadAsStreamAsync())
							using (GZipStream gzip = new GZipStream(f, CompressionMode.Decompress))
							using (XmlReader reader = new XmlTextReader(gzip) { XmlResolver = null })
							{
								return (DsnBilanV02R03.rapport)serializer.Deserialize(reader);
							}
						}
						// on provoque une erreur http
						try
						{
							// Any other status makes EnsureSuccessStatusCode throw; it is rethrown
							// as ErreurHttp, keeping the status code.
							reponse.EnsureSuccessStatusCode();
						}
						catch (HttpRequestException ex)
						{
							throw new ErreurHttp(reponse.StatusCode, "Echec de dépôt de DSN", ex);
						}
					}
				}
			}
			return null;
		}


		/// <summary>
		/// Recherche les CRM versés sur une période donnée
		/// </summary>
		/// <param name="jeton"></param>
		/// <param name="dateD"></param>
		/// <param name="dateF">La date de fin est facultative. Si non précisée on prend dateD</param>
		/// <param name="cancellationToken">Jeton d'annulation</param>
		/// <returns></returns>
		public async Task<retours> RechercherCrmsDsnAsync(ConnexionNetEntreprises jeton, DateSeule dateD, DateSeule? dateF = null, 
			CancellationToken cancellationToken = default)
			=> await RechercherCrmsDsnParCritereAsync(jeton, $"lister-retours-declarant/1.0/{FormaterCriteresDates(dateD, dateF)}", cancellationToken);

		/// <summary>
		/// Recherche les CRM d'un flux envoyé
		/// </summary>
		/// <param name="jeton"></param>
		/// <param name="idFlux"></param>
		/// <param name="cancellationToken">Jeton d'annulation</param>
		/// <returns></returns>
		public async Task<retours> RechercherCrmsDsnAsync(ConnexionNetEntreprises jeton, string idFlux, 
			CancellationToken cancellationToken = default) 
			=> await RechercherCrmsDsnParCritereAsync(jeton, $"lister-retours-flux/1.0/{idFlux}", cancellationToken);

		/// <summary>
		/// Appends the criterion path to the search base chosen by Test and RegimeGeneral; these
		/// responses are gzip-compressed XML.
		/// </summary>
		private async Task<retours> RechercherCrmsDsnParCritereAsync(ConnexionNetEntreprises jeton, string sCritere, CancellationToken cancellationToken)
		{
			string urlRecherche;
			if (jeton.Test)
			{
				urlRecherche = (jeton.RegimeGeneral ? UrlRechercheRGTest : UrlRechercheMSATest) + sCritere;
			}
			else
			{
				urlRecherche = (jeton.RegimeGeneral ? UrlRechercheRG : UrlRechercheMSA) + sCritere;
			}

			using (HttpResponseMessage reponse = await RequeterAsync(HttpMethod.Get, new Uri(urlRecherche), jeton, null, cancellationToken))
			{
				using (Stream f = await reponse.EnsureSuccessStatusCode().Content.ReadAsStreamAsync())
				using (GZipStream g = new GZipStream(f, CompressionMode.Decompress))
				using (XmlReader reader = new XmlTextReader(g) { XmlResolver = null })
				{
					// A serializer is built on each call for the retours root type.
					XmlSerializer serializer = new XmlSerializer(typeof(retours));
					return (retours)serializer.Deserialize(reader);
				}
			}
		}
		#endregion

		#region Fiche paramètrage

		public static string UrlFicheParamTest = "https://test-fpoc.net-entreprises.fr/";
		public static string UrlFicheParam = "https://fpoc.net-entreprises.fr/";

		public async Task<fiches> RechercherFicheParamAsync(ConnexionNetEntreprises jeton, DateSeule dateD, DateSeule? dateF, 
			CancellationToken cancellationToken = default)
		{
			// The parameter-sheet base depends only on Test, not on the scheme, and its responses
			// are read as plain XML without decompression.
			string URL = ((jeton.Test) ? UrlFicheParamTest : UrlFicheParam) + "lister-fiches-declarant/1.0/" + FormaterCriteresDates(dateD, dateF);
			using (HttpResponseMessage reponse = await RequeterAsync(HttpMethod.Get, new Uri(URL), jeton, null, cancellationToken))
			{
				using (Stream f = await reponse.EnsureSuccessStatusCode().Content.ReadAsStreamAsync())
				using (XmlReader reader = new XmlTextReader(f) { XmlResolver = null })
				{
					XmlSerializer serializer = new XmlSerializer(typeof(fiches));
					return (fiches)serializer.Deserialize(reader);
				}
			}
		}

		/// <summary>
		/// Same flow as the date-range overload, with the SIREN appended to the URL as given.
		/// </summary>
		public async Task<fiches> RechercherFicheParamAsync(ConnexionNetEntreprises jeton, string siren, CancellationToken cancellationToken = default)
		{
			string URL = ((jeton.Test) ? UrlFicheParamTest : UrlFicheParam) + "lister-fiches-siren/1.0/" + siren;
			using (HttpResponseMessage reponse = await RequeterAsync(HttpMethod.Get, new Uri(URL), jeton, null, cancellationToken))
			{
				using (Stream f = await reponse.EnsureSuccessStatusCode().Content.ReadAsStreamAsync())
				using (XmlReader reader = new XmlTextReader(f) { XmlResolver = null })
				{
					XmlSerializer serializer = new XmlSerializer(typeof(fiches));
					return (fiches)serializer.Deserialize(reader);
				}
			}
		}



		#endregion
	}
}
