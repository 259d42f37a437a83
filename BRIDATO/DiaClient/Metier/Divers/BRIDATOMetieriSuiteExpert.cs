using BRIDATO.DiaClient.Gestion;
using BRIDATO.Util;

namespace BRIDATO.DiaClient.Metier.Divers
{
	/// <summary>
	/// Services web iSuiteExpert du cabinet, dont l'adresse est un paramètre de la gestion des
	/// dossiers (DIA_PARAMETRE).
	/// </summary>
	public class BRIDATOMetieriSuiteExpert
	{
		public const string SECTION = "ISUITEEXPERT";
		public const string CLE_URL_API = "URL_API";

		private readonly BRIDATOBddDiaClientCnx cnxDia;

		public BRIDATOMetieriSuiteExpert(BRIDATOBddDiaClientCnx cnxDia)
		{
			this.cnxDia = cnxDia;
		}

		/// <summary>
		/// Adresse de l'API (section ISUITEEXPERT, clé URL_API) ; une erreur quand elle n'est pas paramétrée.
		/// </summary>
		public string RecupererUrlAPI()
		{
			BRIDATOEnrDia_parametre parametre = new BRIDATOParametresDia(this.cnxDia).RecupererParametreEnBase(SECTION, CLE_URL_API);
			if (parametre == null || string.IsNullOrEmpty(parametre.sValeur))
				throw new BRIDATOException("L'adresse de l'API iSuiteExpert n'est pas paramétrée (" + SECTION + "/" + CLE_URL_API + ").");
			return parametre.sValeur;
		}
	}
}
