using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    /// Stores additional rest hours per contract, either for every contract of some establishments
    /// or for a single contract.
    /// </summary>
    public class BRIDATOMetierReposAdditionnels : BRIDATOMetierPaieExpert
    {
        readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableHeure_repos_additionnel tableReposAddi = null;
        readonly BRIDATOMetierContrat metierContrat = null;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="_cnx"></param>
        public BRIDATOMetierReposAdditionnels(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableReposAddi = new BRIDATOTableHeure_repos_additionnel(cnx);
            metierContrat = new BRIDATOMetierContrat(cnxDia);
        }


        /// <summary>
        /// Permet de sauvegarder les repos additionnels
        /// </summary>
        /// <param name="periode">period the rows were read for, by establishments</param>
        public void SauvegarderReposAdditionnels(KbmEnrHeureReposAdditionnel[] repos, int[] idsEtab, DateTime periode, int idCtt = 0)
        {
            BRIDATOEnrHeure_repos_additionnel[] lenrsDejaPresents;
            foreach (KbmEnrHeureReposAdditionnel rep in repos)
            {
                // The ids are reset to 0 before saving, so each given row is written as a new
                // record.
                rep.idId = 0;
            }            

            if (idsEtab.Length != 0)
            {
                // Only the contracts the read showed, those running in the period; the existing rows
                // are read before the save, so rows written by this call are not in the deletion list.
                IEnumerable<int> idsContrats = metierContrat.RecupererContratsEnCoursEtablissements(idsEtab, periode).Select(c => c.idId);
                lenrsDejaPresents = tableReposAddi.RecupererParContrats(idsContrats);
            }
            else
            {
                lenrsDejaPresents = tableReposAddi.RecupererParContrat(idCtt);
            }

            //on sauvegarde ceux actuellement saisis
            tableReposAddi.Sauvegarder(repos);


            //on supprime ceux qui sont plus dans la liste
            tableReposAddi.DeleteEnregistrements(lenrsDejaPresents.Where(enr => !repos.Select(r => r.idId).Contains(enr.idId)).ToArray());






        }

        /// <summary>
        /// Permet de récupérer les repos additionnels
        /// </summary>
        /// <param name="idsEtab"></param>
        /// <param name="cttId"></param>
        /// <param name="periode"></param>
        /// <returns></returns>
        public KbmEnrHeureReposAdditionnel[] RecupererReposAdditionnels(int[] idsEtab, int cttId, DateTime periode)
        {
            BRIDATOEnrHeure_repos_additionnel[] enrssel = null;
            if (idsEtab.Length != 0)
            {
                // As in the save, only contracts running in the given period are read for
                // establishments. The single-contract case ignores the period.
                IEnumerable<int> idsContrats = metierContrat.RecupererContratsEnCoursEtablissements(idsEtab, periode).Select(c => c.idId);
                enrssel = tableReposAddi.RecupererParContrats(idsContrats);
            }
            else
            {
                enrssel = tableReposAddi.RecupererParContrat(cttId);
            }
            return RecupererEnrsEnKbmEnr(enrssel);
        }

       
        private KbmEnrHeureReposAdditionnel[] RecupererEnrsEnKbmEnr(BRIDATOEnrHeure_repos_additionnel[] enrs)
        {
            return enrs.Select(enr => new KbmEnrHeureReposAdditionnel(enr)).ToArray();
        }
    }

}
