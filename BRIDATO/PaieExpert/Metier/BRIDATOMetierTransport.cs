/*
 * Loads, saves and deletes transport subscription records through one BRIDATOTableTransport,
 * either all of them, one by id, or those of a contract. verifierTransport checks a subscription
 * before the payslip is calculated. It never throws and returns at most one warning, chosen by the
 * first branch that matches.
 */
using System.Collections.Generic;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierTransport : BRIDATOMetierPaieExpert
    {
        private readonly BRIDATOTableTransport tableTransport;

        public BRIDATOMetierTransport(BRIDATOBddDiaClientCnx cnxD) : base(cnxD) 
        {
            tableTransport = new BRIDATOTableTransport(cnx);
        }

        public BRIDATOEnrTransport RecupererTransport(int transportId)
        {
            return tableTransport.SelectUnEnregistrement(transportId);
        }

        public BRIDATOEnrTransport[] RecupererTransports()
        {
            // Loads every row into the table first, so the returned array holds the whole table.
            tableTransport.recupAll();
            return tableTransport.enregistrements;
        }

        public BRIDATOEnrTransport[] RecupererTransportsSelonContrat(int contratId)
        {
            return tableTransport.RecupererParContrat(contratId);
        }

        public void SauvegarderTransport(BRIDATOEnrTransport transport)
        {
            tableTransport.SauvegardeEnregistrement(transport);
        }

        public void SupprimerTransport(int transportId)
        {
            // Deletion first loads the record by id and then passes it as a one-element array.
            tableTransport.DeleteEnregistrements(new[] { RecupererTransport(transportId) });
        }

        public List<Erreur> verifierTransport(BRIDATOEnrTransport transport)
        {
            List<Erreur> listeErreurs = new List<Erreur>();

            // Example: amount 0, rate 0 and no Navigo card gives the first warning; amount 50 and
            // rate 0 falls to the second; rate 40 and amount 0 without Navigo gives the no-amount
            // warning; a Navigo card with rate 40 and amount 0 gives none.
            if (transport.rMontant == 0 && transport.rTxRemboursement == 0 && !transport.bCarteNavigo)
            {
                listeErreurs.Add(new Erreur("Attention, l'abonnement de transport ne contient pas de montant ni de taux de remboursement, il ne sera pas compté lors du calcul de bulletin"));
            }
            else if (transport.rTxRemboursement == 0)
            {
                listeErreurs.Add(new Erreur("Attention, l'abonnement de transport ne contient pas de montant ni de taux de remboursement, il ne sera pas compté lors du calcul de bulletin"));   
            }
            else if (transport.rMontant == 0 && !transport.bCarteNavigo)
            {
                listeErreurs.Add(new Erreur("Attention, l'abonnement de transport ne contient pas de montant, il ne sera pas compté lors du calcul de bulletin"));
            }

            // An empty list means the subscription raised no warning.
            return listeErreurs;
        }
    }
}
