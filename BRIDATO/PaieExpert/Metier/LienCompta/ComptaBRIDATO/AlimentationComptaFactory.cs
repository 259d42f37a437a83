using System.Threading;
using BRIDATO.DiaClient.Metier.Comptabilite.IN;
using BRIDATO.PaieExpert.Metier.LienCompta.ComptaBRIDATO.IN;

namespace BRIDATO.PaieExpert.Metier.LienCompta.ComptaBRIDATO
{
	/// <summary>
	/// Factory pour la création l'initialisation de la classe de communication avec la compta
	/// </summary>
	internal static class AlimentationComptaFactory
	{
		/// <summary>
		/// Récupère la classe d'alimentation API pour l'environnement demandé
		/// </summary>
		/// <param name="baseUrl">URL de base</param>
		/// <param name="uuid">identification a utiliser pour démarrer une connection</param>
		/// <param name="adrCode">Le code client attendu</param>
		/// <param name="ct"></param>
		/// <returns>Une liste des comptes</returns>
		public static IAlimentationCompta Get(string baseUrl, string uuid, string adrCode, CancellationToken ct)
            => new AlimentationComptaViaApi(baseUrl, uuid, adrCode, ct);

        /// <summary>
        /// Récupère la classe d'alimentation IN pour l'environnement demandé
        /// </summary>
        /// <param name="f">Fichier de communication IN</param>
        /// <returns>Une liste des comptes</returns>
        public static IAlimentationCompta Get(FichierIn f)
            => new AlimentationComptaIn(f);
	}
}
