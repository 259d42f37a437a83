using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.SQL;
using Bridato.UtilsDivers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierVehicule : BRIDATOMetierPaieExpert
    {
        private readonly BRIDATOTableVehicule tableVeh;

        /// <summary>
        /// The vehicle table shares the connection held by the base class.
        /// </summary>
        public BRIDATOMetierVehicule(BRIDATOBddDiaClientCnx cnxDia) : base(cnxDia)
        {
            tableVeh = new BRIDATOTableVehicule(cnx);
        }

        /// <summary>
        /// Méthode de vérification du véhicule saisi
        /// </summary>
        /// <param name="veh"></param>
        /// <returns>Liste d'erreurs et/ou d'alerte</returns>
        private List<Erreur> VerifierVehiculeSaisi(BRIDATOEnrVehicule veh)
        {
            List<Erreur> listeErreurs = new List<Erreur>();

            // A vehicle type of 0 means none was chosen. It is the only blocking check.
            if (veh.iTypeVehicule == 0)
            {
                listeErreurs.Add(new Erreur("Type de véhicule nécessaire"));
            }

            return listeErreurs;
        }

        /// <summary>
        /// Méthode de récupération de tous les véhicules rattachés d'un contrat
        /// </summary>
        /// <param name="cttId"></param>
        /// <returns></returns>
        public BRIDATOEnrVehicule[] RecupererVehiculesDeContrat(int cttId)
        {
            return tableVeh.RecupererParContrat(cttId);
        }

        /// <summary>
        /// Méthode de sauvegarde de l'enregistrement d'un véhicule
        /// </summary>
        /// <param name="veh"></param>
        public void SauvegarderVehicule(BRIDATOEnrVehicule veh)
        {
            // Vérification
            List<Erreur> listeErreurs = VerifierVehiculeSaisi(veh);

            // Si on a des erreurs bloquantes on envoie une exception
            if (listeErreurs.Any())
            {
                // Only the first error is raised, so a caller sees one message at a time.
                throw new Exception(listeErreurs.FirstOrDefault().Message);
            }

            // Si l'id de l'enregistrement est différent de 0 on modifie l'enregistrement
            BRIDATOEnrVehicule enr = veh.idId != 0 ? tableVeh.SelectUnEnregistrement(veh.idId).CopierEnr(veh) : veh;

            // On fait la sauvegarde de l'enregistrement
            tableVeh.SauvegardeEnregistrement(enr);
        }

        /// <summary>
        /// Méthode de suppression d'un véhicule
        /// </summary>
        /// <param name="id"></param>
        public void SupprimerVehicule(int id)
        {
            // Deletes by id without any check on the vehicle's contract.
            tableVeh.DeleteEnregistrement(id);
        }
    }
}
