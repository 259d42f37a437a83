/*
 * Saves the child collections of a rule identified by idReg: parameters, calculation elements with
 * their components, data elements and personal professional-expense values. Each save follows the
 * same pattern: stamp the rule id on the incoming items, delete stored rows whose ids are not in
 * the incoming set, then save the set. For parameters and calculation elements, references with
 * ids of 1000000 or more that only deleted rows used are removed first, together with their
 * monthly-processing column rows. The last methods assign rules to a contract and convert
 * expense-value records into entities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Metier
{
    public partial class BRIDATOMetierRegle : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// Incoming parameters are matched to stored ones by sEltVar and take over the stored idId,
        /// so a parameter with the same variable is updated rather than inserted again; an
        /// unmatched parameter keeps the idId it came with.
        /// </summary>
        void SauvegarderRegleParams(BRIDATOElt_regle_param[] regleParams, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrRegle regle)
        {
            int idReg = regle.idId;       
            BRIDATOEnrElt_regle_param[] regParamsExisants = tableEltRegleParam.RecupererParRegle(idReg);

            foreach (BRIDATOElt_regle_param regParam in regleParams)
            {
                foreach (BRIDATOEnrElt_regle_param extendBridatoEltReglParam in regParamsExisants)
                {
                    if (regParam.sEltVar == extendBridatoEltReglParam.sEltVar)
                    {
                        regParam.idId = extendBridatoEltReglParam.idId;
                        break;
                    }
                }

                regParam.idReg = idReg;
            }

            // Ids are read after the matching loop, so a stored parameter whose sEltVar reappears
            // is not selected for deletion.
            int[] idsASauvegarder = regleParams.Select(r => r.idId).ToArray();
            List<BRIDATOEnrElt_regle_param> regParamsPourSup = regParamsExisants.Where(enr => !idsASauvegarder.Contains(enr.idId)).ToList();

            int[] idsRegParamsPourSuppression = regParamsPourSup.Select(enr => enr.idId).ToArray();          
            // Only references with ids of 1000000 or more are candidates for removal; lower ids
            // are never deleted here.
            int[] idsRefPourSuppression = regParamsPourSup.Select(enr => enr.idRef)
                                                                .Where(idRef => idRef >= 1000000)
                                                                .Distinct().ToArray();

            // A candidate reference is kept when any parameter row outside the deletion set still
            // points to it. For example, if 1000005 is a candidate and another rule's parameter
            // also uses it, 1000005 ends up here and is excluded below.
            int[] idsRefExistantsToujoursEnBase = tableEltRegleParam.RecupererParReferences(idsRefPourSuppression)
                                                    .Where(regParam => !idsRegParamsPourSuppression.Contains(regParam.idId))
                                                    .Select(regParam => regParam.idRef)
                                                    .Distinct().ToArray();

            int[] idRefsPourEffectiveSuppression = idsRefPourSuppression.Where(idRef => !idsRefExistantsToujoursEnBase.Contains(idRef)).ToArray();

            if (idRefsPourEffectiveSuppression.Length > 0)
            {
                // Column rows that use the references are deleted before the reference rows
                // themselves.
                tableColonneTraitementsMensuels.DeleteEnregistrements(tableColonneTraitementsMensuels.RecupererParReferences(idRefsPourEffectiveSuppression));
                tableReference.DeleteEnregistrements(tableReference.RecupererParListeCles(idRefsPourEffectiveSuppression));
            }

            tableEltRegleParam.DeleteEnregistrements(regParamsPourSup.ToArray());

            foreach (BRIDATOElt_regle_param eltRegleParam in regleParams)
            {
                // A parameter that still holds a reference but now carries a typed value
                // (rValeusaisie) drops the reference. Outside the Indemnites family, the stored
                // row, its column rows and the reference are deleted, and idId is reset to 0 so
                // the save inserts a fresh row. For Indemnites, only the reference values are
                // removed through BRIDATOMetierReference and the row keeps its id.
                if (eltRegleParam.idRef > 0)
                {
                    if (eltRegleParam.rValeusaisie != null)
                    {
                        if (regle.iFamille != (int)BRIDATOEnrRegle.ListeFamilleRegle.Indemnites)
                        {
                            tableEltRegleParam.DeleteEnregistrements(regParamsExisants.Where(enr => enr.idId == eltRegleParam.idId).ToArray());
                            tableColonneTraitementsMensuels.DeleteEnregistrements(tableColonneTraitementsMensuels.RecupererParReferences(new int[] { eltRegleParam.idRef }));
                            tableReference.DeleteEnregistrements(tableReference.RecupererParListeCles(new int[] { eltRegleParam.idRef }));
                            eltRegleParam.idId = 0;
                        }
                        else // supprimer idRef des enregistrements des colonnes correspondants
                            new BRIDATOMetierReference(cnxDia).SupprimerValeursReferenceIndemnite(idReg, new int[] { eltRegleParam.idRef });
                        eltRegleParam.idRef = 0;
                    }                  
                }
            }             
            tableEltRegleParam.Sauvegarder(regleParams);
        }

        /// <summary>
        /// Each calculation element is saved on its own so that its stored id is known. Its
        /// components are then pointed at that id and saved together at the end.
        /// </summary>
        void SauvegarderRegleCalculs(BRIDATOEnrElt_regle_calcul[] eltsRegleCalcul, int idReg)
        {
            BRIDATOEnrElt_regle_calcul[] eltsRegReglCal = tableEltRegleCalcul.RecupererParRegle(idReg);
            List<int> idsEltsRegCalculsEnregs = new List<int>();
            List<BRIDATOEnrElt_composant> eltsComposantAEnregistrer = new List<BRIDATOEnrElt_composant>();

            foreach (BRIDATOEnrElt_regle_calcul eltRegCalcul in eltsRegleCalcul)
            {
                eltRegCalcul.idReg = idReg;
                int idEltRegleCalculEnreg = tableEltRegleCalcul.SauvegardeEnregistrement(eltRegCalcul).idId;
                idsEltsRegCalculsEnregs.Add(idEltRegleCalculEnreg);
                // The Select changes the component objects in place. ToList forces that change
                // before they are collected.
                List<BRIDATOEnrElt_composant> eltsComposants = eltRegCalcul.eltsComposant.Select(eltComp =>  { eltComp.idElt = idEltRegleCalculEnreg; return eltComp; }).ToList();
                eltsComposantAEnregistrer.AddRange(eltsComposants);
            }

            // Stored elements whose ids were not returned by the saves above are the ones to
            // delete.
            BRIDATOEnrElt_regle_calcul[] eltsRegCalculsASupprimer = eltsRegReglCal.Where(enr => !idsEltsRegCalculsEnregs.Contains(enr.idId)).ToArray();
            int[] idsEltRegCalSupprimes = eltsRegCalculsASupprimer.Select(regCalcul => regCalcul.idId).ToArray();
           
            // Ids of the components carried by the deleted elements. These are ignored when
            // checking whether a reference is still used elsewhere.
            int[] idsEltsComposantsInexistants = eltsRegCalculsASupprimer.Where(eltRegCalcul => eltRegCalcul.eltsComposant != null)
                                                .SelectMany(eltRegCalcul => eltRegCalcul.eltsComposant)
                                                .Select(eltComp => eltComp.idId).ToArray();

            // Candidate references are read from the component table for the deleted elements,
            // using the same 1000000 threshold as for parameters.
            int[] idsRefPourSuppression = tableEltComposant.RecupererParElt_regle_calculs(idsEltRegCalSupprimes)
                                                .Select(eltComposantReg => eltComposantReg.idRef)
                                                .Where(idRef => idRef >= 1000000)
                                                .Distinct().ToArray();

            int[] idsRefExistantsToujoursEnBase = tableEltComposant.RecupererParReferences(idsRefPourSuppression)
                                                .Where(eltComp => !idsEltsComposantsInexistants.Contains(eltComp.idId))
                                                .Select(eltComp => eltComp.idRef).Distinct().ToArray();

            int[] idRefsPourEffectiveSuppression = idsRefPourSuppression.Where(idRef => !idsRefExistantsToujoursEnBase.Contains(idRef)).ToArray();

            if(idRefsPourEffectiveSuppression.Length > 0)
            {
                tableColonneTraitementsMensuels.DeleteEnregistrements(tableColonneTraitementsMensuels.RecupererParReferences(idRefsPourEffectiveSuppression));
                tableReference.DeleteEnregistrements(tableReference.RecupererParListeCles(idRefsPourEffectiveSuppression));
            }
           
            // Obsolete elements are deleted only after their unused references are gone, and the
            // new components are saved last, once their idElt values are set.
            tableEltRegleCalcul.DeleteEnregistrements(eltsRegCalculsASupprimer);
            tableEltComposant.SauvegardeEnregistrements(eltsComposantAEnregistrer.ToArray());            
        }

        void SauvegarderEltsRegleDonnees(BRIDATOElt_regle_donnees[] regleDonnees, int idReg)
        {
            //Suppression des elements de règles données qui sont dans la base mais pas dans le tableaux à sauvegarder
            BRIDATOEnrElt_regle_donnees[] eltReDosEnregs = tableRegleDonnees.RecupererParRegle(idReg);

            foreach (BRIDATOElt_regle_donnees eltReDo in regleDonnees)
            {
                eltReDo.idReg = idReg;
            }

            // Rows are deleted by idId only; there is no reference cleanup for data elements.
            int[] idsASauvegarder = regleDonnees.Select(r => r.idId).ToArray();
            List<BRIDATOEnrElt_regle_donnees> eltsReDoException = eltReDosEnregs.Where(enr => !idsASauvegarder.Contains(enr.idId)).ToList();
            tableRegleDonnees.DeleteEnregistrements(eltsReDoException.ToArray());

  
            tableRegleDonnees.Sauvegarder(regleDonnees);
        }

        /// <summary>
        /// Same delete-then-save pattern as the other collections, keyed on idId. Deletion is
        /// skipped when no stored value is missing from the incoming array.
        /// </summary>
        void SauvegarderValeursFraisProPersos(int idReg, BRIDATOValeur_frais_pro_perso[] valeursPersos)
        {
            int[] idsValeursPersoPourSauvegarde = valeursPersos.Select(valeur => valeur.idId).ToArray();

            BRIDATOEnrValeur_frais_pro_perso[] valeursPersoPourSup = tableValeursFpPerso.RecupererParRegle(idReg)
                .Where(enr => !idsValeursPersoPourSauvegarde.Contains(enr.idId)).ToArray();

            if (valeursPersoPourSup.Length > 0)
            {
                tableValeursFpPerso.DeleteEnregistrements(valeursPersoPourSup);
            }

            foreach (BRIDATOValeur_frais_pro_perso valeurPerso in valeursPersos)
            {
                valeurPerso.idReg = idReg;
            }

            tableValeursFpPerso.Sauvegarder(valeursPersos);
        }

        /// <summary>
        /// Does nothing when the contract does not exist. Otherwise it assigns every rule of the
        /// dossier flagged bAffectSal to the contract.
        /// </summary>
        public void AffecterReglesSurNouveauContrat(int idCtt)
        {
            if (tableContrat.SelectUnEnregistrement(idCtt) != null)
            {
                int[] idRegles = tableRegle.RecupererReglesDuDossier().Where(r => r.bAffectSal).Select(r => r.idId).ToArray();
                tableRegleCtt.SauvegarderReglesContrat(idRegles, idCtt);
            }
        }

        /// <summary>
        /// Removal runs before saving, so a rule listed in both idRegEtab and idRegASauv ends up
        /// assigned. An empty idRegASauv only removes rules.
        /// </summary>
        public void AffecterReglesSurContrat(int idCtt, int[] idRegASauv, int[] idRegEtab)
        {
            tableRegleCtt.SupprimerReglesContrat(idRegEtab, idCtt);

            if (idRegASauv.Any())
            {
                tableRegleCtt.SauvegarderReglesContrat(idRegASauv, idCtt);
            }
        }

        /// <summary>
        /// Builds one entity per record, in the same order as the input.
        /// </summary>
        BRIDATOValeur_frais_pro_perso[] ConvertirEnrsEnEntiteValeursFpPerso(BRIDATOEnrValeur_frais_pro_perso[] enrs)
        {
            return enrs.Select(enr => new BRIDATOValeur_frais_pro_perso(enr)).ToArray();
        }
    }
}
