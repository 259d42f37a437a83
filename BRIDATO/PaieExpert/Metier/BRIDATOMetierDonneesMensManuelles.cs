using System;
using System.Linq;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    /// Métier des Données Mensuelles manuelles
    /// Manipulations autorisées: créer/modifier/supprimer/recherche par clé et autre par contrat et mois
    /// </summary>
    public class BRIDATOMetierDonneesMensManuelles : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// Table des données mensuelles manuelles
        /// </summary>
        private readonly BRIDATOTableDonnees_mensuelles_manuelles tableDMM;

        #region Constructeurs

        /// <summary>
        /// Constructeur du métier des données mensuelles manuelles
        /// </summary>
        /// <param name="_cnx">Connexion ddiaclient en cours</param>
        public BRIDATOMetierDonneesMensManuelles(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            // Monthly manual data is read and written through the folder connection.
            this.tableDMM = new BRIDATOTableDonnees_mensuelles_manuelles(cnx);
        }

        #endregion

        #region Récupérations

        /// <summary>
        /// Récupérer des données mensuelles manuelles par son id
        /// </summary>
        /// <param name="ddmId"></param>
        public BRIDATOEnrDonnees_mensuelles_manuelles RecupererDonneesMensManuelles(int ddmId)
        {
            // This is a lookup by key in the monthly manual data table.
            return this.tableDMM.SelectUnEnregistrement(ddmId);
        }

        /// <summary>
        /// Récupérer les données mensuelles manuelles par leur contrat
        /// </summary>
        /// <param name="cttId">Identifiant du contrat</param>
        /// <returns>Les données mensuelles manuelles</returns>
        public BRIDATOEnrDonnees_mensuelles_manuelles[] RecupererDonneesMensManuellesContrat(int cttId)
        {
            return tableDMM.RecupererParContrat(cttId);
        }

        /// <summary>
        /// Récupérer les données mensuelles manuelles par leur contrat et sur une période (le mois de l'enregistrement, pas des jours d'absence)
        /// </summary>
        /// <param name="cttId">Identifiant du contra</param>
        /// <param name="periode">Période à récupérer</param>
        /// <returns>Les données mensuelles manuelles</returns>
        public BRIDATOEnrDonnees_mensuelles_manuelles[] RecupererDonneesMensManuellesContratSurPeriode(int cttId, DateTime periode)
        {
            // The period selects the month the record belongs to, not the dates of absences inside
            // it.
            return tableDMM.RecupererParContratSurPeriode(cttId, periode);
        }

        /// <summary>
        /// Récupérer les données mensuelles manuelles par leurs contrats et sur une période (le mois de l'enregistrement, pas des jours d'absence)
        /// </summary>
        /// <param name="cttsId">Tableau d'identifiant des contrats</param>
        /// <param name="periode">Période à récupérer</param>
        /// <returns>Les données mensuelles manuelles</returns>
        public BRIDATOEnrDonnees_mensuelles_manuelles[] RecupererDonneesMensManuellesSurPeriode(int[] cttsId, DateTime periode)
        {
            // This fetches several contracts in one query for the same month.
            return tableDMM.RecupererParContratsSurPeriode(cttsId, periode);
        }

        /// <summary>
        /// Récupérer les données mensuelles manuelles par des contrats et sur une période (le mois de l'enregistrement, pas des jours d'absence)
        /// </summary>
        /// <param name="contrats">Contrats</param>
        /// <param name="periode">Période à récupérer</param>
        /// <returns>Les données mensuelles manuelles</returns>
        public BRIDATOEnrDonnees_mensuelles_manuelles[] RecupererDonneesMensManuellesSurPeriode(BRIDATOEnrContrat[] contrats, DateTime periode)
        {
            // Only contract ids are passed on, and a null array throws when it is enumerated.
            return tableDMM.RecupererParContratsSurPeriode(contrats.Select(c => c.idId), periode);
        }
        #endregion

        #region Sauvegardes

        /// <summary>
        /// Sauvegarder des données mensuelles manuelles
        /// </summary>
        /// <param name="donnees">Enregistrement des données</param>
        public void SauvegarderDonneesMensManuelles(BRIDATODonneesMensuellesManuelles[] donnees)
        {
            // The whole array is handed to the table in one save call.
            tableDMM.Sauvegarder(donnees);
        }

        #endregion

        #region Suppressions

        /// <summary>
        /// Supprimer des données mensuelles manuelle par id
        /// </summary>
        /// <param name="DonneesMensManuellesId">ID des Données a supprimer</param>
        public void SupprimerDonneesMensManuelles(int DonneesMensManuellesId)
        {
            // This deletes a single record by its key.
            this.tableDMM.DeleteEnregistrement(DonneesMensManuellesId);
        }
        /// <summary>
        /// Supprimer des données mensuelles manuelle express
        /// </summary>
        /// <param name="ddm">les données à supprimer</param>
        public void SupprimerDonneesMensManuelles(BRIDATOEnrDonnees_mensuelles_manuelles[] ddm)
        {
            // The records are deleted as given, with no filter on their type.
            this.tableDMM.DeleteEnregistrements(ddm);
        }

        /// <summary>
        /// Supprimer les données mensuelles manuelles du contrat sur une période, hors absences
        /// </summary>
        /// <param name="cttId">Identifiant du contrat</param>
        /// <param name="periode">Période à supprimer</param>
        public void SupprimerDonneesMensManuellesContratSurPeriode(int cttId, DateTime periode)
        {
            // Records of type 8 and 9 are kept. Only the other types for this contract and month
            // are deleted, and those two types can only be removed through the other delete
            // methods.
            var ddmsSuppr = RecupererDonneesMensManuellesContratSurPeriode(cttId, periode).Where(d => d.iType != 8 && d.iType != 9).ToArray();
            // An empty selection is passed on as an empty array.
            SupprimerDonneesMensManuelles(ddmsSuppr);
        }
        #endregion
    }
}
