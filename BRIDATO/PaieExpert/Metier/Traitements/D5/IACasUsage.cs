/*
 * Sends a payroll contract context and its rule set to the native payroll engine and reads back
 * the reference values the engine returns as the ones to fill in. RecupererReferencesARenseigner
 * writes each input collection into its own memory-mapped file through
 * BridatoEnrMemoire.BridatoEnrVersFichierMemoire, which hands back the file's name through an out
 * parameter. It then passes only those names, with the connection strings and the month and year,
 * to ReferenceContratARenseigner. The engine writes the name of its result map into a byte buffer.
 * That map is loaded as CSV into a D5KbmMemTableBridatoEnr, released through
 * AppelMoteurPaie.LibererFichierMap, and its records are returned.
 */
using Bridato.UtilsDivers.Kbm;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Traitements.D5.Kbm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Bridato.UtilsDivers.LiaisonD5;

using BridatoGEnr = BRIDATO.PaieExpert.Gestion.Commun;
using BridatoGEnrDos = BRIDATO.PaieExpert.Gestion.Dossier;
using System.IO.MemoryMappedFiles;



namespace BRIDATO.PaieExpert.Metier.Traitements.D5
{
    /// <summary>
    /// Has no fields, so each call builds, uses and disposes its own set of mapped files and result
    /// buffer, and calls share nothing.
    /// </summary>
    internal static class IACasUsage
    {
        /// <summary>
        /// Native export bound with Unicode strings and StdCall, so the argument order must match
        /// the engine's signature exactly. The order differs from the managed method: anciennete
        /// follows salarie, and the empty Valeur_reference structure file follows the rule file.
        /// The caller treats a return value of 0 as success. The last argument is a buffer the
        /// engine fills with the name of its result map, and tailleNomFichierMap states the
        /// capacity in characters.
        /// </summary>
        [DllImport(AppelMoteurPaie.BridatoMoteurPaie, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern uint ReferenceContratARenseigner(
            /*schemaCPaieBridato*/string schemaCPaieBridato,
            /*adresseCPaieBridato*/string adresseCPaieBridato,
            /*utilisateurCPaieBridato*/string utilisateurCPaieBridato,
            /*mdpCPaieBridato*/string mdpCPaieBridato,
            /*structcpaieBridato*/string structCPaieBridato,
            //Données du poste nécessaires au moteur de paie,
            /*cfmEtablissement*/string cfmEtablissement,
            /*cfmSalarie*/string cfmSalarie,
            /*cfmAnciennete*/string cfmAnciennete,
            /*cfmContrat*/string cfmContrat,

            /*moisCalcul*/int moisCalcul,
            /*anneeCalcul*/int anneeCalcul,

            /*cfmRegleEtablissement*/string cfmRegleEtablissement,
            /*cfmRegleContrat*/string cfmRegleContrat,
            /*cfmRegle*/string cfmRegle,
            /*cfmStructureValeurReference*/string cfmStructureValeurReference,
            /*cfmCondtions*/string cfmCondtions,
            /*cfmCriteres*/string cfmCriteres,
            /*cfmCriteresValeurs*/string cfmCriteresValeurs,
            /*cfmElementsCalcul*/string cfmElementsCalcul,
            /*cfmComposantsElement*/string cfmComposantsElement,
            /*cfmReferences*/string cfmReferences,
            /*cfmRegleCommun*/string cfmRegleCommun,
            /*cfmConditionsCommun*/string cfmConditionsCommun,
            /*cfmCriteresCommun*/string cfmCriteresCommun,
            /*cfmCriteresValeursCommun*/string cfmCriteresValeursCommun,
            /*cfmElementsCalculCommun*/string cfmElementsCalculCommun,
            /*cfmComposantsElementCommun*/string cfmComposantsElementCommun,
            /*cfmReferencesCommun*/string cfmReferencesCommun,
            /*cfmConvCollRegle*/string cfmConvCollRegle,

            /*cfmLibellesReference*/string cfmLibellesReference,
            /*cfmEltParam*/string cfmEltParam,
            /*cfmGrille*/string cfmGrille,
            /*cfmLigneGrille*/string cfmLigneGrille,
            /*cfmSalaireDeBase*/string CfmSalaireDeBase,
            /*CfmGrilleConventionnelleCommun*/string CfmGrilleConventionnelleCommun,
            /*tailleNomFichierMap*/int tailleNomFichierMap,
            /*CfmRetourValeurReference*/byte[] cfmRetourValeurReference
            );

        /// <summary>
        /// Takes dossier-level collections (BridatoGEnrDos) and common ones (BridatoGEnr) side by
        /// side, since the engine receives both kinds as separate files. No collection is passed
        /// for establishments or employees: they are derived from contrats as the distinct
        /// oEtablissement and oSalarie of each contract, so these objects must be set on every
        /// contract. The return value is the list of Valeur_reference records produced by the
        /// engine for the given moisCalcul and anneeCalcul.
        /// </summary>
        public static List<BridatoGEnrDos.BRIDATOEnrValeur_reference> RecupererReferencesARenseigner(
            /*schemaCPaieBridato*/string schemaCPaieBridato,
            /*adresseCPaieBridato*/string adresseCPaieBridato,
            /*utilisateurCPaieBridato*/string utilisateurCPaieBridato,
            /*mdpCPaieBridato*/string mdpCPaieBridato,
            /*structcpaieBridato*/string structCPaieBridato,
            /*condition d'éxécution de l'ia*/
            IEnumerable<BridatoGEnrDos.BRIDATOEnrAnciennete> anciennete, IEnumerable<BridatoGEnrDos.BRIDATOEnrContrat> contrats, int moisCalcul, int anneeCalcul, 
            IEnumerable<BridatoGEnrDos.BRIDATOEnrRegle_etablissement> reglesEtablissement, IEnumerable<BridatoGEnrDos.BRIDATOEnrRegle_contrat> reglesContrat, IEnumerable<BridatoGEnrDos.BRIDATOEnrRegle> regles, IEnumerable<BridatoGEnrDos.BRIDATOEnrCondition_regle> listeCondition, IEnumerable<BridatoGEnrDos.BRIDATOEnrCondition_critere> listeCritere, IEnumerable<BridatoGEnrDos.BRIDATOEnrCritere_valeurs> listeCritereValeurs, IEnumerable<BridatoGEnrDos.BRIDATOEnrElt_regle_calcul> listeEltCalcul, IEnumerable<BridatoGEnrDos.BRIDATOEnrElt_composant> listeComposant, 
            IEnumerable<BridatoGEnr.BRIDATOEnrRegle> reglesCommun, IEnumerable<BridatoGEnr.BRIDATOEnrCondition_regle> listeConditionCommun, IEnumerable<BridatoGEnr.BRIDATOEnrCondition_critere> listeCritereCommun, IEnumerable<BridatoGEnr.BRIDATOEnrCritere_valeurs> listeCritereValeursCommun, IEnumerable<BridatoGEnr.BRIDATOEnrElt_regle_calcul> listeEltCalculCommun, IEnumerable<BridatoGEnr.BRIDATOEnrElt_composant> listeComposantCommun, IEnumerable<BridatoGEnr.BRIDATOEnrReference> referencesCommun, IEnumerable<BridatoGEnr.BRIDATOEnrConv_col_regle> convCollRegles, IEnumerable<BridatoGEnrDos.BRIDATOEnrReference> referencesDossier, IEnumerable<BridatoGEnr.BRIDATOEnrLibelle_reference> libellesReference, IEnumerable<BridatoGEnr.BRIDATOEnrElt_regle_param> eltParam, IEnumerable<BridatoGEnr.BRIDATOEnrGrille> grilles, IEnumerable<BridatoGEnr.BRIDATOEnrLigne_grille> lignesGrilles, IEnumerable<BridatoGEnrDos.BRIDATOEnrSalaire_de_base> salDeBase, IEnumerable<BridatoGEnr.BRIDATOEnrGrille_conventionnelle> grilleConv
            )
        {
            // Each variable receives, through an out argument in the using chain below, the name
            // of the mapped file holding one collection. All of them are assigned before the
            // native call reads them.
            string cfmEtablissement, cfmSalarie, cfmAnciennete, cfmContrat, cfmRegleEtablissement, cfmRegleContrat, cfmRegle,
                cfmConditions, cfmCriteres, cfmCriteresValeurs, cfmElementsCalcul, cfmComposantsElement, cfmReferences,
                cfmRegleCommun, cfmConditionsCommun, cfmCriteresCommun, cfmCriteresValeursCommun, cfmElementsCalculCommun,
                cfmComposantsElementCommun, cfmReferencesCommun, cfmConvCollRegle, cfmLibellesReference, cfmEltParam,
                cfmGrille, cfmLigneGrille, CfmSalaireDeBase, CfmGrilleConventionnelleCommun, cfmStructureValeurReference;
            // Capacity, in characters, given to the engine for the name of the map it returns.
            int tailleNomFichierMap = 50;
            // Sized with EncodingD10.GetMaxByteCount so the buffer can hold the worst-case encoded
            // length of 50 characters. With any encoding that needs up to 2 bytes per character,
            // for example, this gives at least 100 bytes.
            byte[] CfmRetourValeurReference = new byte[AppelDelphi.EncodingD10.GetMaxByteCount(tailleNomFichierMap)];
            //Envoi nécessaire au moteur de paie sur la contexte du poste
            using (MemoryMappedFile fichierEtablissement = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(contrats.Select((BRIDATOEnrContrat ctt) => { return ctt.oEtablissement; }).Distinct(), out cfmEtablissement))
            using (MemoryMappedFile fichierSalarie = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(contrats.Select((BRIDATOEnrContrat ctt) => { return ctt.oSalarie; }).Distinct(), out cfmSalarie))
            using (MemoryMappedFile fichierContrat = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(contrats, out cfmContrat))
            using (MemoryMappedFile fichierRegleEtablissement = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(reglesEtablissement, out cfmRegleEtablissement))
            using (MemoryMappedFile fichierRegleContrat = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(reglesContrat, out cfmRegleContrat))
            using (MemoryMappedFile fichierRegle = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(regles, out cfmRegle))
            using (MemoryMappedFile fichierConditions = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(listeCondition, out cfmConditions))
            using (MemoryMappedFile fichierCriteres = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(listeCritere, out cfmCriteres))
            using (MemoryMappedFile fichierCriteresValeurs = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(listeCritereValeurs, out cfmCriteresValeurs))
            using (MemoryMappedFile fichierElementsCalcul = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(listeEltCalcul, out cfmElementsCalcul))
            using (MemoryMappedFile fichierComposantsElement = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(listeComposant, out cfmComposantsElement))
            using (MemoryMappedFile fichierReferences = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(referencesDossier, out cfmReferences))
            using (MemoryMappedFile fichierStructureValeurReference = BridatoEnrMemoire.BridatoEnrVersFichierMemoire<BridatoGEnrDos.BRIDATOEnrValeur_reference>(out cfmStructureValeurReference))
            using (MemoryMappedFile fichierRegleCommun = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(reglesCommun, out cfmRegleCommun))
            using (MemoryMappedFile fichierConditionsCommun = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(listeConditionCommun, out cfmConditionsCommun))
            using (MemoryMappedFile fichierCriteresCommun = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(listeCritereCommun, out cfmCriteresCommun))
            using (MemoryMappedFile fichierCriteresValeursCommun = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(listeCritereValeursCommun, out cfmCriteresValeursCommun))
            using (MemoryMappedFile fichierElementsCalculCommun = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(listeEltCalculCommun, out cfmElementsCalculCommun))
            using (MemoryMappedFile fichierComposantsElementCommun = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(listeComposantCommun, out cfmComposantsElementCommun))
            using (MemoryMappedFile fichierReferencesCommun = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(referencesCommun, out cfmReferencesCommun))
            using (MemoryMappedFile fichierConvCollRegle = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(convCollRegles, out cfmConvCollRegle))
            using (MemoryMappedFile fichierAnciennete = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(anciennete, out cfmAnciennete))
            using (MemoryMappedFile fichierLibellesReference = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(libellesReference, out cfmLibellesReference))
            using (MemoryMappedFile fichierEltParam = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(eltParam, out cfmEltParam))
            using (MemoryMappedFile fichierGrille = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(grilles, out cfmGrille))
            using (MemoryMappedFile fichierLigneGrille = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(lignesGrilles, out cfmLigneGrille))
            using (MemoryMappedFile fichierSalaireDeBase = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(salDeBase, out CfmSalaireDeBase))
            using (MemoryMappedFile fichierGrilleConventionnelle = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(grilleConv, out CfmGrilleConventionnelleCommun))
            {
                // Runs inside every using block, so all the mapped files the engine opens by name
                // are still alive during the call. Moving the call after the blocks would dispose
                // the files before the engine could read them. The names are passed in the native
                // order, not in declaration order.
                if (ReferenceContratARenseigner(
               /*schemaCPaieBridato*/schemaCPaieBridato,
                    /*adresseCPaieBridato*/adresseCPaieBridato,
                    /*utilisateurCPaieBridato*/utilisateurCPaieBridato,
                    /*mdpCPaieBridato*/mdpCPaieBridato,
                    /*structcpaieBridato*/structCPaieBridato,
                 /*cfmEtablissement*/cfmEtablissement,
                    /*cfmSalarie*/cfmSalarie,
                    /*cfmAnciennete*/cfmAnciennete,
                    /*cfmContrat*/cfmContrat,
                    /*moisCalcul*/ moisCalcul,
                    /*anneeCalcul*/ anneeCalcul,

                /*cfmRegleEtablissement*/cfmRegleEtablissement,
                    /*cfmRegleContrat*/cfmRegleContrat,
                    /*cfmRegle*/cfmRegle,
                    /*cfmStructureValeurReference*/cfmStructureValeurReference,
                /*cfmCondtions*/cfmConditions,
                    /*cfmCriteres*/cfmCriteres,
                    /*cfmCriteresValeurs*/cfmCriteresValeurs,
                    /*cfmElementsCalcul*/cfmElementsCalcul,
                    /*cfmComposantsElement*/cfmComposantsElement,
                    /*cfmReferences*/cfmReferences,
                      /*cfmRegleCommun*/cfmRegleCommun,
                    /*cfmConditionsCommun*/cfmConditionsCommun,
                    /*cfmCriteresCommun*/cfmCriteresCommun,
                    /*cfmCriteresValeursCommun*/cfmCriteresValeursCommun,
                    /*cfmElementsCalculCommun*/cfmElementsCalculCommun,
                    /*cfmComposantsElementCommun*/cfmComposantsElementCommun,
                    /*cfmReferencesCommun*/cfmReferencesCommun,
                    /*cfmConvCollRegle*/cfmConvCollRegle,

                /*cfmLibellesReference*/cfmLibellesReference,
                    /*cfmEltParam*/cfmEltParam,
                    /*cfmGrille*/cfmGrille,

                    /*cfmLigneGrille*/cfmLigneGrille,
                    /*cfmSalaireDeBase*/CfmSalaireDeBase,

                    /*CfmGrilleConventionnelleCommun*/CfmGrilleConventionnelleCommun,
                    /*tailleNomFichierMap*/tailleNomFichierMap,
                    /*CfmRetourValeurReference*/CfmRetourValeurReference
                    ) != 0)
                {
                    // On a non-zero result the same return buffer is decoded and put into the
                    // message. As the exception propagates, the using blocks dispose every input
                    // map, and the result loading and LibererFichierMap below are not reached.
                    throw new Exception("Erreur lors de l'appel à l'IA Cas d'usage : " + (AppelDelphi.GetString(CfmRetourValeurReference)));
                }
            }
            // Decoded after the input maps are disposed. From here on only the engine's own result
            // map is needed, and its name is what the engine wrote into the buffer.
            string nomFichierDon = AppelDelphi.GetString(CfmRetourValeurReference);
            //Chargement du retour du moteur de paie dans le kbmtable
            D5KbmMemTableBridatoEnr<BridatoGEnrDos.BRIDATOEnrValeur_reference> aff = new D5KbmMemTableBridatoEnr<BridatoGEnrDos.BRIDATOEnrValeur_reference>();
            // Reads the result map as CSV with the Base64 loading option into typed
            // Valeur_reference records. This happens before LibererFichierMap, so the data is
            // copied into the table before the engine is asked to free the map with that name.
            aff.ChargerDepuisFichierMemoireCsv(nomFichierDon, OptionChargement.Base64);
            //Libération du fichier retourné par le moteur de paie
            AppelMoteurPaie.LibererFichierMap(nomFichierDon);
            // Returns the records held by the table, which were loaded from the engine's result
            // and are no longer tied to the released map.
            return aff.Enregistrements;
        }
    }
}
