/*
 * Business rules for the services of a payroll dossier and how contracts are assigned to them.
 * Service records are read through a service table and can be wrapped in BRIDATOServiceDossier
 * objects. Contracts are read through a contract table, where an idSer of 0 marks a contract as
 * unassigned. Both save overloads check the code and label first. Deleting a service first
 * detaches its contracts and only then removes the record.
 */
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.DiaClient.Metier;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierService : BRIDATOMetierPaieExpert
    {
        private readonly BRIDATOTableService tableService;
        private readonly BRIDATOTableContrat tableContrat;
        public BRIDATOMetierService(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            // Both tables use the cnx inherited from the base class, which is available once the
            // base constructor has run.
            tableService = new BRIDATOTableService(cnx);
            tableContrat = new BRIDATOTableContrat(cnx);
        }

        public BRIDATOEnrService[] RecupererServices()
        {
            return tableService.RecupererTous();
        }

        public BRIDATOServiceDossier[] RecupererServicesSelonIds(int[] ids)
        {            
            return tableService.RecupererParListeCles(ids).Select(enr => new BRIDATOServiceDossier(enr)).ToArray();
        }

        public BRIDATOServiceDossier[] RecupererServicesEnObjet()
        {
            return RecupererServices().Select(enr => new BRIDATOServiceDossier(enr)).ToArray();
        }

        public BRIDATOEnrService RecupererService(int id)
        {
            return tableService.SelectUnEnregistrement(id);
        }

        public BRIDATOContrat[] RecupererContratsAffectes(int serviceId)
        {
            return tableContrat.RecupererParService(serviceId).Select(enr => new BRIDATOContrat(enr)).ToArray();
        }

        public BRIDATOContrat[] RecupererContratsNonAffectes()
        {
            // All contracts are loaded and then filtered in memory, so this costs a full table
            // read; 0 is the same value that SupprimerAffectationContrats writes.
            return tableContrat.RecupererTous().Where(c => c.idSer == 0).Select(enr => new BRIDATOContrat(enr)).ToArray();
        }

        /// <summary>
        /// Charge les équipes d'un Service
        /// </summary>
        public BRIDATOEnrService[] RecupererEquipesParService(string codesServ)
        {
            // The single code is wrapped in a one-element array to fit the table method, which
            // takes several codes.
            return tableService.RecupererEquipesParService(new string[] { codesServ });
        }

        public bool SupprimerService(int id)
        {
            // Contracts are detached before the delete so none keep the removed id; the returned
            // value reflects only the delete.
            SupprimerAffectationContrats(id);
            return tableService.DeleteEnregistrement(id);
        }

        private void SupprimerAffectationContrats(int idService)
        {
            var affects = tableContrat.RecupererParService(idService);
            foreach (var c in affects)
            {
                c.idSer = 0;
            }
            // All detached contracts are saved in one batch call, including when the list is
            // empty.
            tableContrat.SauvegardeEnregistrements(affects);
        }

        /// <summary>
        /// Collects every validation error, and an empty list means the service is valid; callers
        /// report only the first message.
        /// </summary>
        private List<Erreur> VerifierService(BRIDATOServiceDossier service)
        {
            List<Erreur> erreurs = new List<Erreur>();
            // A code made only of whitespace counts as missing, as does null.
            if (string.IsNullOrWhiteSpace(service.sCodeServ))
            {
                erreurs.Add(new Erreur("Code Service manquant."));
            }
            if (string.IsNullOrWhiteSpace(service.sLibelle))
            {
                erreurs.Add(new Erreur("Libellé manquant."));
            }
            return erreurs;
        }

        public BRIDATOEnrService SauvegarderService(BRIDATOEnrService service)
        {
            // The record is wrapped only so both overloads share VerifierService; the original
            // record, not the wrapper, is what gets saved.
            BRIDATOServiceDossier serv = new BRIDATOServiceDossier(service);
            List<Erreur> erreurs = VerifierService(serv);
            if (erreurs.Count == 0)
            {
                return tableService.SauvegardeEnregistrement(service);
            }
            else throw new Util.BRIDATOException(erreurs[0].Message);
        }

        public BRIDATOServiceDossier SauvegarderService(BRIDATOServiceDossier service)
        {
            List<Erreur> erreurs = VerifierService(service);
            if (erreurs.Count > 0)
            {throw new Util.BRIDATOException(erreurs[0].Message);}
            // A one-element array is saved, and the first returned element is wrapped;
            // FirstOrDefault yields null if nothing comes back, and that null goes to the
            // constructor.
            return new BRIDATOServiceDossier(tableService.Sauvegarder(new BRIDATOServiceDossier[] { service }).FirstOrDefault());
        }
    }
}
