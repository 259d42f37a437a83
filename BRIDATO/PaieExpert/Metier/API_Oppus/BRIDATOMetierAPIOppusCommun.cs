/*
 * Checks and stores the firm's Oppus token, using one Oppus client per instance built over a new
 * HttpClient and the key-value table reached through the supervisor connection. ValiderToken asks
 * the service about a non-empty token, and if the answer is "200" or the token is empty, it writes
 * the token under TOKEN_OPPUS, first passing any different stored value to the client's delete
 * call. RecupererTokenCabinet reads that value back and throws if it is missing or empty.
 * UtiliserServeur changes a static default, so it only affects clients created after it runs.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.SQL;
using BRIDATO.Util;
using System;
using System.Net.Http;
using System.Threading;

namespace BRIDATO.PaieExpert.Metier.API_Oppus
{
    public class BRIDATOMetierAPIOppusCommun : BRIDATOMetierBddPaie
    {
        private const string REPONSE_OK = "200";

        private const string CLE_TOKEN="TOKEN_OPPUS";
        private readonly BRIDATOBddCnx cnxSuperviseur;
        private BRIDATOTableParam_cabinet tableParamCabinet;
        internal Oppus.Client apiOPPUS;

        public BRIDATOMetierAPIOppusCommun(BRIDATOBddDiaClientCnx cDia) : base(cDia)
        {
            
            this.cnxSuperviseur = this.cnxDia.getConnexionPaieSuperviseur();
            this.apiOPPUS = new Oppus.Client(new HttpClient());
            tableParamCabinet = new BRIDATO.PaieExpert.Gestion.Superviseur.BRIDATOTableParam_cabinet(cnxSuperviseur);


            this.apiOPPUS.ReadResponseAsString = true;
        }

        /// <summary>
        /// Points every Oppus client built from now on at this server (the code gives no address).
        /// </summary>
        public static void UtiliserServeur(string adresseBase)
        {
            Oppus.Client.BaseUrlParDefaut = adresseBase;
        }

        /// <summary>
        /// Permet de valider si le token Oppus entré par l'utilisateur existe
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public bool ValiderToken(string token)
        {
            var postConnectorResult = string.Empty;
            if (!string.IsNullOrEmpty(token))
            {
                // Blocks on the async call; its string result is compared with REPONSE_OK below.
                postConnectorResult = this.apiOPPUS._PostConnectorBridatoTokenValidateAsync(token, CancellationToken.None).Result; ;
            }

            // An empty token skips the service call yet is accepted. For example, with "abc"
            // stored, passing "" sends "abc" to the delete call and stores "".
            if (postConnectorResult == REPONSE_OK || string.IsNullOrEmpty(token))
            {
                // on supprime l'ancien
                BRIDATOEnrParam_cabinet tokenActuel = this.tableParamCabinet.SelectUnEnregistrement(CLE_TOKEN);

                // If the same token is already stored, nothing is written and the method still
                // returns true.
                if (tokenActuel != null && tokenActuel.sValeur != token)
                {
                    string tokenAnc = tokenActuel.sValeur; 
                    // The delete result is not read, so the new value is saved whatever the call
                    // returns.
                    var deleteConnectorResult = this.apiOPPUS._DeleteConnectorBridatoTokenAsync(tokenAnc, CancellationToken.None).Result;
                    tokenActuel.sValeur = token;
                    this.tableParamCabinet.SauvegardeEnregistrement(tokenActuel);

                }
                else if(tokenActuel==null)
                {
                    this.tableParamCabinet.SauvegardeEnregistrement(new BRIDATOEnrParam_cabinet() { sCle = CLE_TOKEN, sValeur = token });
                }
            
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Permet de récupérer le code la variable de type String contenant le code Token du cabinet
        /// </summary>
        /// <returns></returns>
        internal string RecupererTokenCabinet()
        {
            var enrTokenActuel = this.tableParamCabinet.SelectUnEnregistrement(CLE_TOKEN);

            // An empty value, as left by ValiderToken with an empty token, counts as no token.
            if (enrTokenActuel==null || string.IsNullOrEmpty(enrTokenActuel.sValeur))
            {
                throw new BRIDATOException("Aucun TOKEN Oppus présent pour le cabinet en cours.");
            }

            return enrTokenActuel.sValeur;
        }
    }
}
