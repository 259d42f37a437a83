using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    /// Classe métier gérant les opérations relatives aux informations de bulletins annulés ou oubliés
    /// </summary>
    public class BRIDATOMetierBulletinsAnnulesOuOublies : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// Holds, for each contract, the details of payslips that were cancelled or forgotten.
        /// </summary>
        private readonly BRIDATOTableBulletins_annules_ou_oublies tableBulletinsAnnulesOuOublies;

        public BRIDATOMetierBulletinsAnnulesOuOublies(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            this.tableBulletinsAnnulesOuOublies = new BRIDATOTableBulletins_annules_ou_oublies(this.cnx);
        }

        /// <summary>
        /// Récupère les informations de bulletins annulés ou oubliés à partir d'un identifiant
        /// </summary>
        /// <param name="id">L'identifiant associé aux informations souhaitées</param>
        /// <returns>Les informations de bulletins annulés ou oubliés associé à l'identifiant</returns>
        public BRIDATOBulletinsAnnulesOuOublies RecupererBulletinsAnnulesOuOublies(int id)
        {
            // Wraps the record in a business entity so callers never handle the database record
            // directly.
            return new BRIDATOBulletinsAnnulesOuOublies(this.tableBulletinsAnnulesOuOublies.SelectUnEnregistrement(id));
        }

        /// <summary>
        /// Récupère les informations de bulletins annulés ou oubliés associés à des contrats
        /// </summary>
        /// <param name="idsCtt">La liste des identifiants de contrat dont on souhaite récupérer les informations de bulletins annulés ou oubliés</param>
        /// <returns>Un tableau des informations de bulletins annulés ou oubliés associés aux contrats spécifiés</returns>
        private BRIDATOEnrBulletins_annules_ou_oublies[] RecupererBulletinsAnnulesOuOubliesSelonContrats(int[] idsCtt)
        {
            return this.tableBulletinsAnnulesOuOublies.RecupererParContrats(idsCtt);
        }

        /// <summary>
        /// Récupère les informations de bulletins annulés ou oubliés associés à un contrat spécifiques
        /// </summary>
        /// <param name="idCtt">L'identifiant du contrat dont on souhaite récupérer les informations de bulletins annulés ou oubliés</param>
        /// <returns>La fiche des informations de bulletins annulés ou oubliés associés au contrat spécifiés sous forme d'entité</returns>
        public BRIDATOBulletinsAnnulesOuOublies RecupererBulletinsAnnulesOuOubliesSelonContratEnEntite(int idCtt)
        {
            var bulletinsAnnulesOuOubliesEnr = this.RecupererBulletinsAnnulesOuOubliesSelonContrats([idCtt]);
            // Only the first record for the contract is used; with none, an empty entity is
            // returned instead of null.
            if (bulletinsAnnulesOuOubliesEnr.Length > 0)
            {
                return new BRIDATOBulletinsAnnulesOuOublies(bulletinsAnnulesOuOubliesEnr[0]);
            }
            return new BRIDATOBulletinsAnnulesOuOublies();
        }

        /// <summary>
        /// Récupère les informations de bulletins annulés ou oubliés associés à des contrats
        /// </summary>
        /// <param name="idsCtt">La liste des identifiants de contrat dont on souhaite récupérer les informations de bulletins annulés ou oubliés</param>
        /// <returns>Un tableau des informations de bulletins annulés ou oubliés associés aux contrats spécifiés avec des entités à la place des objets d'accès à la base de données</returns>
        public BRIDATOBulletinsAnnulesOuOublies[] RecupererBulletinsAnnulesOuOubliesSelonContratsEnEntite(int[] idsCtt)
        {
            // Returns an empty array when no contract has any record.
            return this.RecupererBulletinsAnnulesOuOubliesSelonContrats(idsCtt).Select(enr => new BRIDATOBulletinsAnnulesOuOublies(enr)).ToArray();
        }

        /// <summary>
        /// Permet de connaître si les informations de bulletins annulés ou oubliés doivent ou non être sauvegardées en base de données
        /// </summary>
        /// <param name="bulletinsAnnulesOuOublies">Les informations de bulletins annulés ou oubliés</param>
        /// <returns>true si elles ne doivent pas être conservées, false sinon</returns>
        private bool NeDoitPasEtreEnregistre(BRIDATOBulletinsAnnulesOuOublies bulletinsAnnulesOuOublies)
        {
            // A record is kept only if a payslip is flagged as forgotten or earlier, or a
            // cancellation period is set.
            return !bulletinsAnnulesOuOublies.bBulletinOublie
                && !bulletinsAnnulesOuOublies.bBulletinAnterieur
                && string.IsNullOrEmpty(bulletinsAnnulesOuOublies.sPeriodeBulletinAnnulation);
        }

        /// <summary>
        /// Sauvegarde en base de données les informations de bulletins annulés ou oubliés
        /// </summary>
        /// <param name="bulletinsAnnulesOuOublies">Les informations de bulletins annulés ou oubliés à sauvegarder</param>
        /// <returns>L'entité contenant les informations de bulletins annulés ou oubliés sauvegardées</returns>
        public BRIDATOBulletinsAnnulesOuOublies SauvegarderBulletinsAnnulesOuOublies(BRIDATOBulletinsAnnulesOuOublies bulletinsAnnulesOuOublies)
        {
            if(this.NeDoitPasEtreEnregistre(bulletinsAnnulesOuOublies))
            {
                // On supprime une données ID pointe vers un enregistrement si la donnée existait en base
                if (bulletinsAnnulesOuOublies.idId > 0) 
                    this.SupprimerBulletinsAnnulesOuOublies(bulletinsAnnulesOuOublies.idId);
                // On retournes une entité de bulletins annulés ou oubliés vide car on ne doit pas les conserver en base
                return new BRIDATOBulletinsAnnulesOuOublies(); 
            }

            BRIDATOEnrBulletins_annules_ou_oublies bulletinsAnnulesOuOubliesEnr = new BRIDATOEnrBulletins_annules_ou_oublies();
            if (bulletinsAnnulesOuOublies.idId > 0)
            {
                // Starts from the stored record so that columns the entity does not carry keep
                // their saved values.
                bulletinsAnnulesOuOubliesEnr = this.tableBulletinsAnnulesOuOublies.SelectUnEnregistrement(bulletinsAnnulesOuOublies.idId);
            }
            bulletinsAnnulesOuOublies.CopierValeursVersEnr(ref bulletinsAnnulesOuOubliesEnr);
            this.tableBulletinsAnnulesOuOublies.SauvegardeEnregistrement(bulletinsAnnulesOuOubliesEnr);

            // Reloads the record so the caller gets the id assigned on insert and the values as
            // stored.
            return RecupererBulletinsAnnulesOuOublies(bulletinsAnnulesOuOubliesEnr.idId);
        }

        /// <summary>
        /// Supprime les informations de bulletins annulés ou oubliés spécifiées par l'identifiant
        /// </summary>
        /// <param name="id">L'ID du bulletin annulé ou oublié à supprimer</param>
        public void SupprimerBulletinsAnnulesOuOublies(int id)
        {
            this.tableBulletinsAnnulesOuOublies.DeleteEnregistrement(id);
        }
    }
}
