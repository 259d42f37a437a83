using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    /// Classe métier regroupant des méthodes relatives aux banques
    /// </summary>
    public class BRIDATOMetierBanque : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// Links between banks and establishments; the bank details themselves come from the
        /// dossier's bank list.
        /// </summary>
        private readonly BRIDATOTableBanque_etablissement tableBanqueEtablissement;

        /// <summary>
        /// Constructeur de la classe BRIDATOMetierBanque
        /// </summary>
        /// <param name="_cnx">connexion à la base de données</param>
        public BRIDATOMetierBanque(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            this.tableBanqueEtablissement = new BRIDATOTableBanque_etablissement(this.cnx);
        }

        /// <summary>
        /// Récupère les banques du dossier
        /// </summary>
        /// <param name="dossierID">id du dossier</param>
        /// <returns>Les banques du dossier</returns>
        public BRIDATOModeleBanqueClient[] RecupererBanquesDuDossier(long dossierID)
        {
            return (new BRIDATOMetierDossier(this.cnxDia)).getBanquesClient(dossierID);
        }

        /// <summary>
        /// Récupère la banque affectée à un établissement d'un certain dossier
        /// </summary>
        /// <param name="etablissementID">id de l'établissement</param>
        /// <param name="dossierID">Le dossier dans lequel l'établissement fait partie</param>
        /// <returns>La banque de l'établissement</returns>
        public BRIDATOModeleBanqueClient RecupererBanqueDunEtablissement(long dossierID, int etablissementID)
        {
            // The dictionary always holds the requested key, so this lookup returns null, not a
            // missing-key error, when the establishment has no bank.
            return this.RecupererBanquesDesEtabs(dossierID, new int[] { etablissementID })[etablissementID];
        }

        /// <summary>
        /// Récupère les banques des établissements spécifiés
        /// </summary>
        /// <param name="idDossier">Dossier auquel appartiennent les établissements dont on souhaite récupérer la banque</param>
        /// <param name="idsEtabs">Les ID des établissements</param>
        /// <returns>Un dictionnaire associant un établissement à sa banque, ou à null s'il n'en a pas</returns>
        public Dictionary<int, BRIDATOModeleBanqueClient> RecupererBanquesDesEtabs(long idDossier, int[] idsEtabs)
        {
            // Loads every link for the requested establishments in one query, then matches each
            // one in memory below.
            BRIDATOEnrBanque_etablissement[] liaisons = this.tableBanqueEtablissement.RecupererParEtablissements(idsEtabs);
            Dictionary<int, BRIDATOModeleBanqueClient> dict = new Dictionary<int, BRIDATOModeleBanqueClient>();
            // The bank details come from the dossier's bank list, so a link to a bank that is no
            // longer in this dossier yields null.
            BRIDATOModeleBanqueClient[] arrayBanquesDossier = this.RecupererBanquesDuDossier(idDossier);
            // Duplicate ids in idsEtabs make Dictionary.Add throw, so callers must pass distinct
            // establishments.
            foreach (int idEtab in idsEtabs)
            {
                // On récupère la liaison correspondant à l'établissement
                BRIDATOEnrBanque_etablissement banqueEtab = liaisons.FirstOrDefault(b => b.idEtab == idEtab);
                
                // On récupère les informations de la banque correspondant à partir de l'ID présent dans la liaison
                // En cas de non existance de la liaison ou de la banque, on ajoute null au dictionnaire
                dict.Add(idEtab, banqueEtab == null ? null : arrayBanquesDossier.FirstOrDefault(T => T.Rel_ID == banqueEtab.idBqClt));
            }
            return dict;
        }	

        /// <summary>
        /// Ajoute une liaison entre une banque et un établissement
        /// </summary>
        /// <param name="banqueID">Identifiant de la banque</param>
        /// <param name="etablissementID">Identifiant de l'établissement</param>
        public void AjouterLiaisonBanqueEtablissement(int banqueID, int etablissementID)
        {
            // Removing any existing link first keeps at most one bank per establishment.
            this.SupprimerLiaisonBanqueEtablissement(etablissementID);

            BRIDATOEnrBanque_etablissement liaison = new BRIDATOEnrBanque_etablissement();
            liaison.idBqClt = banqueID;
            liaison.idEtab = etablissementID;
            this.tableBanqueEtablissement.SauvegardeEnregistrement(liaison);
        }	
        
        /// <summary>
        /// Affecte la banque par défaut du dossier à un établissement
        /// </summary>
        /// <param name="etablissementID">L'ID de l'établissement</param>
        public void AffecterBanqueParDefautAEtablissement(int etablissementID)
        {
            // Always uses the dossier currently open on the connection, not one passed by the
            // caller.
            BRIDATOModeleBanqueClient[] banques = this.RecupererBanquesDuDossier((int)this.cnxDia.adresseEnCours.idId);
            if (banques.Length > 0)
            {
                BRIDATOModeleBanqueClient banqueDefaut = banques.FirstOrDefault(T => T.isDefaut);
                // With no bank flagged as default, the establishment's current link is left
                // unchanged.
                if (banqueDefaut == null)
                    return;
                this.AjouterLiaisonBanqueEtablissement((int)banqueDefaut.Rel_ID, etablissementID);
            }
        }

        /// <summary>
        /// Supprime la liaison banque-établissement d'un établissement
        /// </summary>
        /// <param name="etablissementID">L'ID de l'établissement</param>
        public void SupprimerLiaisonBanqueEtablissement(int etablissementID)
        {
            this.tableBanqueEtablissement.DeleteEnregistrementsParEtablissement(etablissementID);
        }
    }
}
