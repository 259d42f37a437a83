/*
 * Asks the payroll engine loaded through AppelMoteurPaie which reference values a dossier's
 * contracts still need filled in, and returns them as records. The dossier collections come in as
 * arguments. The shared rule tables are taken from CacheCPaieBRIDATO and narrowed to the
 * contracts' codes plus "LEGAL". Every table is written to a named memory file, and only those
 * file names are passed to the engine in a single call. The engine writes either an error text or
 * the name of a result memory file into a byte buffer; the result is then loaded as CSV and its
 * mapping freed, all while the engine lock is held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bridato.UtilsDivers;
using Bridato.UtilsDivers.LiaisonDelphi;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Calcul.Delphi;
using BRIDATO.PaieExpert.Calcul.Cache;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BridatoSqlExtension.Kbm;

namespace BRIDATO.PaieExpert.Calcul.Delphi
{
    /// <summary>
    /// Stateless entry point; its only method loads the engine and holds the engine lock for the
    /// whole exchange.
    /// </summary>
    static class IACasUsage
    {
        /// <summary>
        /// Returns the reference-value records the engine produced for the given month and year;
        /// throws an Exception carrying the engine's message when the engine call returns nonzero.
        /// </summary>
        public static List<BRIDATOEnrValeur_reference> RecupererReferencesARenseigner(
            BRIDATOBddDiaClientCnx cnxDia,
            //Dossier
            IEnumerable<BRIDATOEnrAnciennete> anciennete,
            IEnumerable<BRIDATOEnrContrat> contrats,
            IEnumerable<BRIDATOEnrSalarie> salaries,
            IEnumerable<BRIDATOEnrEtablissement> etablissements,
            int moisCalcul,
            int anneeCalcul,
            IEnumerable<BRIDATOEnrRegle_etablissement> reglesEtablissement,
            IEnumerable<BRIDATOEnrRegle_contrat> reglesContrat,
            IEnumerable<BRIDATOEnrRegle> regles,
            IEnumerable<BRIDATOEnrCondition_regle> listeCondition,
            IEnumerable<BRIDATOEnrCondition_critere> listeCritere,
            IEnumerable<BRIDATOEnrCritere_valeurs> listeCritereValeurs,
            IEnumerable<BRIDATOEnrElt_regle_calcul> listeEltCalcul,
            IEnumerable<BRIDATOEnrElt_composant> listeComposant,
            IEnumerable<BRIDATOEnrReference> referencesDossier,
            IEnumerable<BRIDATOEnrSalaire_de_base> salDeBase,
            IEnumerable<BRIDATOEnrEffectif_annuel> effectifAnnuel,
            IEnumerable<BRIDATOEnrElt_regle_param> eltRegleParamDossier,
            IEnumerable<BRIDATOEnrReferentiel_valeur_contrat> referentielValeurContrat,
            IEnumerable<BRIDATOEnrEffectif_mensuel> effectifMensuel,
            FichierBulletin fichierBullLignesAnneeGlissante,
            IEnumerable<BRIDATOEnrContrat_param_evt> contratsAffectesPeRttSaisissable)
        {
            // Character count used both to size the reply buffer and as the length argument passed
            // to the engine, so the two always agree.
            const uint tailleMax = 20;
            // The DLL is loaded before locking, and the lock is taken before the try, so
            // Deverouiller runs only once Verrouiller has returned.
            AppelMoteurPaie.ChargerDll();
            AppelMoteurPaie.Verrouiller();
            try
            {
                // Sized for the worst-case byte count of tailleMax characters in
                // AppelDelphi.EncodingD10. The engine writes its reply here: a result file name on
                // success, an error message on failure.
                byte[] nouvellesValeursReferences =
                    new byte[AppelDelphi.EncodingD10.GetMaxByteCount((int)tailleMax)];
                // Distinct codes of the given contracts; with no contracts the list ends up
                // holding only "LEGAL".
                List<string> listePcCode = contrats.Select(c => c.sPcCode).Distinct().ToList();
                // Added unconditionally so rows filed under this code are kept by every code-based
                // filter below.
                listePcCode.Add("LEGAL");

                // The common tables form a chain: each one is filtered by the ids kept in the
                // previous one. A row missing upstream therefore drops all its dependents, giving
                // the engine a consistent subset.
                List<BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrConv_col_regle> convColRegleCommun = CacheCPaieBRIDATO
                    .GetConvColRegle(cnxDia).Items
                    .Where(cr => listePcCode.Contains(cr.sPcCode))
                    .ToList();
                // Rules are fetched for the first day of the calculation month, and only those
                // linked by a kept conv-col-regle row survive. A month outside 1..12 makes the
                // DateTime constructor throw before any file is created.
                List<BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrRegle> reglesCommun =
                    CacheCPaieBRIDATO.GetRegle(cnxDia, new DateTime(anneeCalcul, moisCalcul, 1)).Where(r => convColRegleCommun.Any(cr => r.idId == cr.idReg)).ToList();
                // Parameters attached to the kept rules, matched on idReg.
                List<BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrElt_regle_param> eltRegleParamCommun = CacheCPaieBRIDATO
                    .GetEltRegleParam(cnxDia).Items
                    .Where(e => reglesCommun.Any(r => r.idId == e.idReg))
                    .ToList();
                // Calculation elements of the kept rules; their ids later select the components.
                List<BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrElt_regle_calcul> eltRegleCalculCommun = CacheCPaieBRIDATO.
                    GetEltRegleCalcul(cnxDia).Items
                    .Where(e => reglesCommun.Any(r => r.idId == e.idReg))
                    .ToList();
                // Conditions of the kept rules; their ids select the criteria just below.
                List<BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrCondition_regle> conditionRegleCommun = CacheCPaieBRIDATO
                    .GetConditionRegle(cnxDia).Items
                    .Where(e => reglesCommun.Any(r => r.idId == e.idReg))
                    .ToList();
                // Criteria are matched through idCr to the ids of the kept conditions.
                List<BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrCondition_critere> conditionCritereCommun = CacheCPaieBRIDATO
                    .GetConditionCritere(cnxDia).Items
                    .Where(cc => conditionRegleCommun.Any(cr => cr.idId == cc.idCr))
                    .ToList();
                // Criterion values are matched through idCri to the ids of the kept criteria.
                List<BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrCritere_valeurs> critereValeursCommun = CacheCPaieBRIDATO
                    .GetCritereValeurs(cnxDia).Items
                    .Where(cv => conditionCritereCommun.Any(cc => cc.idId == cv.idCri))
                    .ToList();
                // Components are matched through idElt to the ids of the kept calculation
                // elements.
                List<BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrElt_composant> eltComposantCommun = CacheCPaieBRIDATO
                    .GetEltComposant(cnxDia).Items
                    .Where(c => eltRegleCalculCommun.Any(rc => rc.idId == c.idElt))
                    .ToList();
                // Labels are filtered directly by code, not through the rule chain.
                List<BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrLibelle_reference> libellesReferencesCommun = CacheCPaieBRIDATO
                    .GetLibelleReference(cnxDia).Items
                    .Where(lr => listePcCode.Contains(lr.sPcCode))
                    .ToList();
                // Declared outside the using block because it is filled only after every memory
                // file below has been disposed.
                string nouvellesValeursReferencesNom;
                // Each collection becomes a memory file whose Nom is passed to the engine, and all
                // of them stay alive until the engine call returns. nouvellesValeursReferencesFic
                // starts empty and typed for reference values. The records returned, however, come
                // from the file named in the reply buffer.
                using (BRIDATOFichierMemoire dossierEtablissementFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(etablissements))
                using (BRIDATOFichierMemoire dossierSalarieFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(salaries))
                using (BRIDATOFichierMemoire dossierContratFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(contrats))
                using (BRIDATOFichierMemoire dossierReglesEtablissementFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(reglesEtablissement))
                using (BRIDATOFichierMemoire dossierRegleContratFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(reglesContrat))
                using (BRIDATOFichierMemoire dossierRegleFic = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(regles))
                using (BRIDATOFichierMemoire dossierConditionRegleFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(listeCondition))
                using (BRIDATOFichierMemoire dossierConditionCritereFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(listeCritere))
                using (BRIDATOFichierMemoire dossierCritereValeursFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(listeCritereValeurs))
                using (BRIDATOFichierMemoire dossierEltRegleCalculFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(listeEltCalcul))
                using (BRIDATOFichierMemoire dossierEltComposantFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(listeComposant))
                using (BRIDATOFichierMemoire dossierReferencesFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(referencesDossier))
                using (BRIDATOFichierMemoire nouvellesValeursReferencesFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire<BRIDATOEnrValeur_reference>())
                using (BRIDATOFichierMemoire dossierAncienneteFic = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(anciennete))
                using (BRIDATOFichierMemoire dossierSalaireBaseFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(salDeBase))
                using (BRIDATOFichierMemoire dossierEffectifAnnuelFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(effectifAnnuel))
                using (BRIDATOFichierMemoire commonConvColRegleFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(convColRegleCommun))
                using (BRIDATOFichierMemoire commonReglesFic = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(reglesCommun))
                using (BRIDATOFichierMemoire commonEltRegleParamFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(eltRegleParamCommun))
                using (BRIDATOFichierMemoire commonEltRegleCalculFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(eltRegleCalculCommun))
                using (BRIDATOFichierMemoire commonConditionRegleFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(conditionRegleCommun))
                using (BRIDATOFichierMemoire commonConditionCritereFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(conditionCritereCommun))
                using (BRIDATOFichierMemoire commonCritereValeursFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(critereValeursCommun))
                using (BRIDATOFichierMemoire commonEltComposantFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(eltComposantCommun))
                using (BRIDATOFichierMemoire commonLibellesReferencesFic =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(libellesReferencesCommun))
                using (BRIDATOFichierMemoire dossierEltRegleParam =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(eltRegleParamDossier))
                using (BRIDATOFichierMemoire dossierReferentielValeurContrat =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(referentielValeurContrat))
                using (BRIDATOFichierMemoire dossierEffectifMensuel =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(effectifMensuel))
                using (BRIDATOFichierMemoire dossierBullLignesAnneeGlissante =
                              BRIDATOFichierMemoire.CreerNouveau(
                                  fichierBullLignesAnneeGlissante.Table.EcrireStringCsv(),
                                  fichierBullLignesAnneeGlissante.Table.EncodingAUtiliser))
                using (BRIDATOFichierMemoire dossierPeRttSaisissable =
                              BridatoEnrMemoire.BridatoEnrVersFichierMemoire(contratsAffectesPeRttSaisissable))
                {
                    // Arguments are matched by position, so their order must follow the engine's
                    // parameter list exactly. Reference, grid and grid-line tables pass the memory
                    // file names the cache already holds. Any nonzero return counts as failure.
                    if (AppelMoteurPaie.ReferenceContratARenseigner(
                            dossierEtablissementFic.Nom,
                            dossierSalarieFic.Nom,
                            dossierAncienneteFic.Nom,
                            dossierContratFic.Nom,
                            moisCalcul,
                            anneeCalcul,
                            dossierReglesEtablissementFic.Nom,
                            dossierRegleContratFic.Nom,
                            dossierRegleFic.Nom,
                            nouvellesValeursReferencesFic.Nom,
                            dossierConditionRegleFic.Nom,
                            dossierConditionCritereFic.Nom,
                            dossierCritereValeursFic.Nom,
                            dossierEltRegleCalculFic.Nom,
                            dossierEltComposantFic.Nom,
                            dossierReferencesFic.Nom,
                            commonReglesFic.Nom,
                            commonConditionRegleFic.Nom,
                            commonConditionCritereFic.Nom,
                            commonCritereValeursFic.Nom,
                            commonEltRegleCalculFic.Nom,
                            commonEltComposantFic.Nom,
                            CacheCPaieBRIDATO.GetReference(cnxDia).NomFichierMemoire,
                            commonConvColRegleFic.Nom,
                            commonLibellesReferencesFic.Nom,
                            commonEltRegleParamFic.Nom,
                            CacheCPaieBRIDATO.GetGrille(cnxDia).NomFichierMemoire,
                            CacheCPaieBRIDATO.GetLigneGrille(cnxDia).NomFichierMemoire,
                            dossierSalaireBaseFic.Nom,
                            dossierEffectifAnnuelFic.Nom,
                            dossierEltRegleParam.Nom,
                            dossierReferentielValeurContrat.Nom,
                            dossierEffectifMensuel.Nom,
                            dossierBullLignesAnneeGlissante.Nom,
                            dossierPeRttSaisissable.Nom,
                            (int)tailleMax,
                            nouvellesValeursReferences) != 0)
                    {
                        // On failure the buffer holds the engine's message, at most tailleMax
                        // characters; the finally block still releases the lock.
                        throw new Exception(
                            $@"Erreur lors de l'appel à l'IA Cas d'usage : {AppelDelphi.GetString(nouvellesValeursReferences)}");
                    }
                }

                // Reached only on a zero return, when the buffer holds the name of a memory file
                // the engine created.
                nouvellesValeursReferencesNom = AppelDelphi.GetString(nouvellesValeursReferences);
                KbmMemTableBridatoEnr<BRIDATOEnrValeur_reference> enregistrementsKbm =
                    new KbmMemTableBridatoEnr<BRIDATOEnrValeur_reference>();
                // Loads the engine's CSV output into typed records held in memory.
                enregistrementsKbm.ChargerDepuisFichierMemoireCsv(nouvellesValeursReferencesNom);
                // The mapping is freed once loading is done, since the records now live in
                // enregistrementsKbm.
                AppelMoteurPaie.LibererFichierMap(nouvellesValeursReferencesNom);
                // Returns the loaded records; no further filtering or sorting is applied here.
                return enregistrementsKbm.Enregistrements;
            }
            finally
            {
                // Runs on every exit path, including the exception thrown for a failed engine
                // call, so the next caller can take the engine lock.
                AppelMoteurPaie.Deverouiller();
            }
        }
    }
}
