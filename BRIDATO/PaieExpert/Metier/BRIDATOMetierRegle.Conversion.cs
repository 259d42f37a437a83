/*
 * Converts rule records into dossier rule objects. Each kind of linked data is loaded in one batch
 * for the records with a non-zero idId, and then filtered per record by idReg. Linked rules go
 * back through this same method, so each nesting level runs its own batch of queries.
 */
using System.Linq;
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;


namespace BRIDATO.PaieExpert.Metier
{
    public partial class BRIDATOMetierRegle : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// The result has the same length and order as the input, including records whose idId is
        /// 0.
        /// </summary>
        public BRIDATORegleDossier[] ConvertirEnrsEnObjetsBRIDATO(System.Collections.Generic.IEnumerable<BRIDATOEnrRegle> enrs)
        {
            // Records with idId 0 are kept out of every id list passed to the batch queries below.
            var reglesDejaEnregistres = enrs.Where(enr => enr.idId != 0).ToArray();
            var idsReglesDejaEnregistres = reglesDejaEnregistres.Select(enr => enr.idId).ToArray();

            var eltsRegParamsDesRegles = tableEltRegleParam.RecupererParRegles(idsReglesDejaEnregistres);
            var eltsRegleDonneesDesRegles = tableRegleDonnees.RecupererParRegles(idsReglesDejaEnregistres);
            
            // Personal professional-expense values are fetched only for rules of the FraisPros
            // family; rules of any other family get an empty array in the conversion below.
            var idsReglesValeursFpsPersos = reglesDejaEnregistres.Where(enr => enr.iFamille == (int)BRIDATOEnrRegle.ListeFamilleRegle.FraisPros).Select(enr => enr.idId).ToArray();
            var valeursFraisProsPersoDesRegles = tableValeursFpPerso.RecupererParRegles(idsReglesValeursFpsPersos);
            
            var liaisonsRegleEtabDesRegles = tableRegleEtab.RecupererParRegles(idsReglesDejaEnregistres);
            
            // Contract links are batch-loaded for every family except TypeOptionLegaleFamille,
            // whose contracts come instead from RecupererContratsAffectesChequesVacances, called
            // once per rule.
            var idsReglesAffecteesAContrats = reglesDejaEnregistres.Where(enr => enr.iFamille != TypeOptionLegaleFamille).Select(enr => enr.idId).ToArray();
            var liaisonsRegleCttsDesRegles = tableRegleCtt.RecupererParRegles(idsReglesAffecteesAContrats);
            
            return enrs.Select(enr =>
            {
                // Null sub-collections on the record become empty arrays. Batch-loaded rows are
                // matched to the record through idReg == idId.
                var regleDossier = new BRIDATORegleDossier(enr)
                {
                    reglesLiees = enr.reglesLiees != null ? ConvertirEnrsEnObjetsBRIDATO(enr.reglesLiees) : new BRIDATORegleDossier[0],
                    conditions = enr.conditions ?? new BRIDATOEnrCondition_regle[0],
                    reglesCalcul = enr.reglesCalcul ?? new BRIDATOEnrElt_regle_calcul[0],
                    eltsRegleParams = eltsRegParamsDesRegles.Where(elt => elt.idReg == enr.idId).ToArray(),
                    eltsRegleDonnees = eltsRegleDonneesDesRegles.Where(elt => elt.idReg == enr.idId).ToArray(),
                    rubriquesProrataAbs = enr.rubriquesProrataAbs ?? new BRIDATOEnrRu_prorata_abs[0],
                    valeursFraisProPersos = enr.iFamille == (int)BRIDATOEnrRegle.ListeFamilleRegle.FraisPros ? ConvertirEnrsEnEntiteValeursFpPerso(valeursFraisProsPersoDesRegles.Where(val => val.idReg == enr.idId).ToArray()) : new BRIDATOValeur_frais_pro_perso[0]
                };

                // Distinct collapses repeated links, e.g. two link rows for rule 7 and
                // establishment 3 give the single id 3.
                regleDossier.IdsEtablissementsAffectes =
                    liaisonsRegleEtabDesRegles
                        .Where(liaison => liaison.idReg == enr.idId)
                        .Select(enrRegleEtab => enrRegleEtab.idEtab)
                        .Distinct()
                        .ToList();
                
                regleDossier.IdsCttsAffectes = enr.iFamille == TypeOptionLegaleFamille
                    ? RecupererContratsAffectesChequesVacances(enr.idId)  
                    : liaisonsRegleCttsDesRegles
                        .Where(liaison => liaison.idReg == enr.idId)
                        .Select(enrRegleCtt => enrRegleCtt.idCtt)
                        .Distinct()
                        .ToList();

                return regleDossier;
            }).ToArray();
        }
    }
    
}
