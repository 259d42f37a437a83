using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using BRIDATO.DiaClient.Metier;
using BRIDATO.DiaClient.Metier.Divers;

namespace BRIDATO.PaieExpert.Metier.LienCompta.ComptaBRIDATO
{
	/// <summary>
	/// Classe du métier Paie qui lie BRIDATO.PaieExpert.Metier (métier) et BRIDATO.PaieExpert (IHM) avec BRIDATO.Compta.API (compta)
	/// </summary>
	public class BRIDATOMetierPaieLienCompta : BRIDATOMetierPaieExpert 
    {
        /// <summary>
        /// Le constructeur du métier Paie.
        /// </summary>
        /// <param name="cDia">Connexion a la base de paiement</param>
        public BRIDATOMetierPaieLienCompta(BRIDATOBddDiaClientCnx cDia) : base(cDia) { }

        /// <summary>
        /// Méthode pour récupérer la longueur de compte comptable de la comptabilité
        /// </summary>
        /// <param name="ct">Jeton Annulation</param>
        /// <returns>la longueur du compte de la comptabilité</returns>
        public async Task<int> RecupererLongueurDeCompteComptaAsync(CancellationToken ct = default)
        {
            // A new API client is built on every call, so the connection handshake runs again each
            // time.
            var bridatoCompteUUIDUrl = new BRIDATOMetieriSuiteExpert(cnxDia).RecupererUrlAPI();
            var identifiantV1 = new BRIDATOMetierSessionWeb(cnxDia).GenererJetonIdentification(cnxDia.collabEnCours);

            var alimCompta = AlimentationComptaFactory.Get(bridatoCompteUUIDUrl, identifiantV1, cnxDia.adresseEnCours.sCode, ct);
            return await alimCompta.GetLongueurDeCompteAsync(ct);
        }
    }
}
