using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.Util;
using System;
using System.Collections.Generic;
using BRIDATO.DiaClient.Metier;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Metier.Planning
{
    public class BRIDATOMetierEvenements : BRIDATOMetierPaieExpert
    {
        private readonly BRIDATOTableEvenements tableEvenement;

        public BRIDATOMetierEvenements(BRIDATOBddDiaClientCnx cnxD) : base(cnxD)
        {
            this.tableEvenement = new BRIDATOTableEvenements(cnx);
        }
        /// <summary>
        /// Fonction permettant de récupérer un evenement à partir de la base de Données
        /// </summary>
        /// <param name="evtId"> Id de l'evenement</param>
        /// <returns>BRIDATOEnrEvenements: Entitée correspondante de l'evenement</returns>
        public BRIDATOEnrEvenements RecupererEvenement(int evtId)
        {
            return this.tableEvenement.RecupererEvenement(evtId);
        }

        /// <summary>
        /// Fonction permettant de récupérer tout les évenements selon l'Id du contrat
        /// </summary>
        /// <param name="contratId">Id du contrat</param>
        /// <returns>Tableau d'BRIDATOEnrEvenement: Tableau d'Entitées correspondantes aux évenements</returns>
        private BRIDATOEnrEvenements[] RecupererEvenementsSelonContrat(int contratId)
        {
            BRIDATOEnrEvenements enregSelection = new BRIDATOEnrEvenements()
            {
                oContrat = new BRIDATOEnrContrat()
                {
                    idId = contratId
                }
            };

            this.tableEvenement.SQLSelectEnregistrements(new BRIDATOEnrEvenements[] { enregSelection }, "", "");

            // Returns the table's current result buffer, so a later query on the same table
            // overwrites it.
            return this.tableEvenement.enregistrements;
        }

        /// <summary>
        /// Fonction permettant de récupérer tout les évenements selon l'Id du contrat et selon un intervalle de temps
        /// </summary>
        /// <param name="contratId">Id du contrat</param>
        /// <param name="debut">date de début de la recherche en format Année-Mois-Jour(DateTime.Parse("2009-08-01"))</param>
        /// <param name="fin">Date de fin de la recherche en format Année-Mois-Jour(DateTime.Parse("2009-08-01"))</param>
        /// <returns>Tableau d'BRIDATOEnrEvenement: Tableau d'Entitées correspondantes aux évenements</returns>
        public BRIDATOEnrEvenements[] RecupererEvenementsSelonContratSurPeriode(int contratId, string debut, string fin)
        {
            if (!string.IsNullOrWhiteSpace(debut) && !string.IsNullOrWhiteSpace(fin))
            {
                DateTime dateDebut = BRIDATODate.DateChaineVersDateTime(debut, BRIDATODate.Format.ISO);
                DateTime dateFin = BRIDATODate.DateChaineVersDateTime(fin, BRIDATODate.Format.ISO);
                return this.RecupererEvenementsSelonContratSurPeriode(contratId, dateDebut, dateFin);
            }

            return new BRIDATOEnrEvenements[0];
        }

        /// <summary>
        /// Fonction permettant de récupérer tout les évenements selon l'Id du contrat et selon un intervalle de temps
        /// </summary>
        /// <param name="contratId">Id du contrat</param>
        /// <param name="debut">date de début de la recherche</param>
        /// <param name="fin">Date de fin de la recherche</param>
        /// <returns>Tableau d'BRIDATOEnrEvenement: Tableau d'Entitées correspondantes aux évenements</returns>
        public BRIDATOEnrEvenements[] RecupererEvenementsSelonContratSurPeriode(int contratId, DateTime debut, DateTime fin)
        {
            // Loads all events of the contract and filters them in memory, so the cost grows with
            // the contract's full history.
            BRIDATOEnrEvenements[] evenements = this.RecupererEvenementsSelonContrat(contratId);

            List<BRIDATOEnrEvenements> enregEvents = new List<BRIDATOEnrEvenements>();

            foreach (BRIDATOEnrEvenements evenement in evenements)
            {
                // An event with a blank start or end date is always left out, even if the other
                // date falls in the range; the blank checks must come first so empty strings are
                // never parsed.
                if (!string.IsNullOrWhiteSpace(evenement.dDateDeb) // date de début de l'evenement ne doit pas être vide
                    &&
                    BRIDATODate.DateChaineVersDateTime(evenement.dDateDeb, BRIDATODate.Format.ISO) <= fin // date de début avant la fin de l'intervalle de temps
                    &&
                    !string.IsNullOrWhiteSpace(evenement.dDateFin) // date de fin de l'evenement ne doit pas être vide
                    &&
                    BRIDATODate.DateChaineVersDateTime(evenement.dDateFin, BRIDATODate.Format.ISO) >= debut
                   )
                {
                    enregEvents.Add(evenement);
                }
            }

            return enregEvents.ToArray();
        }

        /// <summary>
        /// Fonction qui permet de récupérer un tableau d'évenements selon le filtre passé en argument
        /// </summary>
        /// <param name="filtreEvenements"> Filtre pour récupérer les évenements</param>
        /// <returns>BRIDATOEnrEvenements: Entitée correspondante de l'evenement</returns>
        public BRIDATOEnrEvenements RecupererEvenement(BRIDATOFiltreEvenements filtreEvenements)
        {
            BRIDATOEnrEvenements[] evenements = this.tableEvenement.RecupererEvenements(filtreEvenements);
            return evenements.Length > 0 ? evenements[0] : null;
        }

        public BRIDATOEnrEvenements[] recupEvenements(BRIDATOFiltreEvenements filtreEvenements)
        {
            return this.tableEvenement.RecupererEvenements(filtreEvenements);
        }

               /// <summary>
               /// Counts the events that match the filter without returning them.
               /// </summary>
               public long recupiNbEvenements(BRIDATOFiltreEvenements filtreEvenements)
        {
            return this.tableEvenement.recupiNbEvenements(filtreEvenements);
        }

        /// <summary>
        /// Fonction qui Sauvegarde l'évenement passé en argument
        /// </summary>
        /// <param name="evenement">Evenement qu'on souhaite Sauvegarder</param>
        /// <returns>BRIDATOEnrEvenements: Evenement sauvegardé dans la base de données</returns>
        public BRIDATOEnrEvenements SauvegarderEvenement(BRIDATOEnrEvenements evenement)
        {
            return this.tableEvenement.SauvegardeEnregistrement(evenement);
        }

        public BRIDATOEnrEvenements[] sauvegardeEvenements(BRIDATOEnrEvenements[] evenements)
        {
            return this.tableEvenement.SauvegardeEnregistrements(evenements);
        }

        /// <summary>
        /// Fonction qui supprime l'évenement de la base de données
        /// </summary>
        /// <param name="eventId">Id de l'evenement</param>
        public void SupprimerEvenement(int eventId)
        {
            this.tableEvenement.DeleteEnregistrement(this.RecupererEvenement(eventId));
        }
    }
}
