namespace BRIDATO.PaieExpert.Metier
{
    using BRIDATO.PaieExpert.Gestion.Dossier;    

    /// <summary>
    /// Class représentant un historique de donnée contrat
    /// </summary>
    public class BRIDATODonneeHistorique
    {

        /// <summary>
        /// L'Id.
        /// </summary>
        public int idId { get; set; }

        /// <summary>
        /// L'Id.
        /// </summary>
        public int idLch { get; set; }

        /// <summary>
        /// contrat identifiant.
        /// </summary>
        public int idCtt { get; set; }

        /// <summary>
        /// Valeur.
        /// </summary>
        public string sValeur { get; set; }

        /// <summary>
        /// Date début d'application.
        /// </summary>
        public string sDateDeb { get; set; }

        /// <summary>
        /// Date effective de fin d'application.
        /// </summary>
        public string sDateFin { get; set; }

        /// <summary>
        /// Date de dernière modification.
        /// </summary>
        public string sDateModification { get; set; }

        /// <summary>
        /// Le champ affecté
        /// </summary>
        public string champ { get; set; }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="BRIDATODonneeHistorique" />.
        /// </summary>
        public BRIDATODonneeHistorique()
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="BRIDATODonneeHistorique" />.
        /// </summary>
        /// <param name="enr">Enregistrement issue de la bdd.</param>
        /// <param name="nomChamp">nom du champ</param>
        public BRIDATODonneeHistorique(BRIDATOEnrHistorisation_donnee enr, string nomChamp)
        {
            this.idId = enr.idId;            
            this.idLch = enr.idLch;                        
            this.idCtt = enr.idCtt;
            this.sValeur =  enr.sValeur;
            this.sDateDeb = enr.sDateDeb;
            this.sDateFin = enr.sDateFin;
            this.sDateModification = enr.sDateModification;
            // The field name comes from the caller and is not stored on the record.
            this.champ = nomChamp;
        }

        /// <summary>
        /// Récupérer l'enregistrement associé à cette classe
        /// </summary>
        /// <returns>retourne l'enregistrement</returns>
        public BRIDATOEnrHistorisation_donnee obtenirEnr()
        {
            // champ is not copied back, since it exists only on this object and not on the record.
            return new BRIDATOEnrHistorisation_donnee() 
            { idId = this.idId, idLch = this.idLch, idCtt = this.idCtt, sValeur = this.sValeur, sDateDeb = this.sDateDeb, 
                sDateFin = this.sDateFin, sDateModification = this.sDateModification };
        }
    }
}
