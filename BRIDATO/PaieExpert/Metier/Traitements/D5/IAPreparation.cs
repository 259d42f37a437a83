/*
 * Wraps the preparation step of the native payroll engine. Each public method turns managed
 * records into a memory-mapped file, passes that file's path to a StdCall export of
 * BridatoMoteurPaie.dll, and treats any non-zero return code as a failure. Construction
 * initialises the engine for one month and year, with connection settings and a variable map built
 * from the type BRIDATOEnrVariable. The Specifier methods each hand one dataset to the engine,
 * Executer starts the preparation with a work-accident rate, and RecupererVariables reads the
 * resulting variables back from a map whose path the engine writes into a byte buffer.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using Bridato.UtilsDivers.LiaisonD5;
using System;
using System.Collections.Generic;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Runtime.InteropServices;
using BRIDATO.PaieExpert.Metier.Traitements.D5.Kbm;

namespace BRIDATO.PaieExpert.Metier.Traitements.D5
{
    /// <summary>
    /// The engine name and the release call are supplied to IAAbstraite through the two overrides
    /// below, and ThrowErreurMoteurPaie comes from that base.
    /// </summary>
    internal class IAPreparation : IAAbstraite
    {
        #region IArgument

        /// <summary>
        /// Every import here uses StdCall with CharSet.Unicode, so string arguments are marshalled
        /// as UTF-16 pointers. Callers compare the uint result with 0, and only 0 is taken as
        /// success.
        /// </summary>
        [DllImport("BridatoMoteurPaie.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern uint InitialiserIAPrepaPaie(int mois, int annee, string schemaCPaieBridato, string adresseCPaieBridato,
                                          string utilisateurCPaieBridato, string mdpCPaieBridato, string structCPaieBridato, string cheminFichierMap);

        [DllImport("BridatoMoteurPaie.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern uint LibererIAPrepaPaie();

        [DllImport("BridatoMoteurPaie.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern uint SpecifierEtablissementIAPrepaPaie(string cheminFichierMap);

        /// <summary>
        /// Takes two map paths, the employee record first and the seniority records second, in the
        /// order SpecifierSalarie builds them.
        /// </summary>
        [DllImport("BridatoMoteurPaie.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern uint SpecifierSalarieIAPrepaPaie(string cheminFichierMap, string cheminFichierMapAnciennte);
        /// <summary>
        /// planDePaie is a buffer allocated by the caller that the engine fills. taillePlanDePaie
        /// is the character count SpecifierContrat allows, not the buffer's byte length.
        /// </summary>
        [DllImport("BridatoMoteurPaie.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern uint SpecifierContratIAPrepaPaie(string cheminFichierMap, byte[] planDePaie, int taillePlanDePaie);
        /// <summary>
        /// Shares its name with the public parameterless RecupererVariables, and C# selects this
        /// overload from the byte[] and int arguments. The engine writes the path of its result map
        /// into the buffer.
        /// </summary>
        [DllImport("BridatoMoteurPaie.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern uint RecupererVariables(byte[] cheminFichierMapRetour, int tailleNomFichierMap);

        #endregion

        #region IExecution

        /// <summary>
        /// The rate crosses as a plain double, and Executer sends 0 when no accident record is
        /// supplied.
        /// </summary>
        [DllImport("BridatoMoteurPaie.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern uint ExecuterPrepaPaie(double tauxAt);

        #endregion

        #region IReferentiel

        [DllImport("BridatoMoteurPaie.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern uint SpecifierValeursReferencesIAPrepaPaie(string cheminFichierMap);

        // Règles de paie
        [DllImport("BridatoMoteurPaie.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern uint SpecifierReglesIAPrepaPaie(string cheminFichierMap);

        // Surcharge Règle de paie - contrat
        [DllImport("BridatoMoteurPaie.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern uint SpecifierReglesContratIAPrepaPaie(string cheminFichierMap);

        // Surcharge Règle de paie - établissement
        [DllImport("BridatoMoteurPaie.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern uint SpecifierReglesEtablissementIAPrepaPaie(string cheminFichierMap);

        /// <summary>
        /// The three paths must come in the order conditions, criteria, criterion values, which is
        /// the order SpecifierConditionsRegles opens them.
        /// </summary>
        [DllImport("BridatoMoteurPaie.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern uint SpecifierConditionsIAPrepaPaie(string cheminFichierMapCondition, string cheminFichierMapCritere, string cheminFichierMapCritereValeur);
        /// <summary>
        /// The element map path comes first and the component map path second.
        /// </summary>
        [DllImport("BridatoMoteurPaie.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern uint SpecifierEltCalculIAPrepaPaie(string cheminFichierMapElements, string cheminFichierMapComposants);

        [DllImport("BridatoMoteurPaie.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern uint SpecifierReferenceIAPrepaPaie(string cheminFichierMap);

        [DllImport("BridatoMoteurPaie.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern uint SpecifierOrganismes(string fichierOrg, string fichierAdh, string fichierAdlLigne, string fichierAff);

        [DllImport("BridatoMoteurPaie.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern uint SpecifierTauxPAS(string fichierPAS);

        [DllImport("BridatoMoteurPaie.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern uint SpecifierTauxRetraite(string cheminFichierMap);
        [DllImport("BridatoMoteurPaie.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern uint SpecifierEvenements(string fichierParamEvt, string fichierEvt, string fichierHT, string fichierHE);

        [DllImport("BridatoMoteurPaie.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern uint SpecifierSalaireDeBase(string cheminFichierMap);

        #endregion

        #region Constructeur

        public IAPreparation(int mois, int annee, string schemaCPaieBridato, string adresseCPaieBridato,string utilisateurCPaieBridato, string mdpCPaieBridato, string structCPaieBridato)
        {
            // The static generic overload receives no records, only the type BRIDATOEnrVariable,
            // and yields a map path for the engine. The map is disposed once initialisation has
            // returned.
            using (BridatoEnrMemoire.BridatoEnrVersFichierMemoire<BRIDATOEnrVariable>(out var cheminFichierMap))
            {
                // A non-zero code ends construction with an exception named after GetNomIA, so the
                // caller never receives an instance after a failed initialisation.
                if (InitialiserIAPrepaPaie(mois, annee, schemaCPaieBridato, adresseCPaieBridato, utilisateurCPaieBridato, mdpCPaieBridato, structCPaieBridato, cheminFichierMap) != 0)
                    throw new Exception($"Erreur lors de l'initialisation de l'IA {GetNomIA()}");
            }
        }
        #endregion

        #region Méthodes abstraite

        /// <summary>
        /// Returns true only when the native release returns 0.
        /// </summary>
        protected override bool LibererIA()
        {
            return LibererIAPrepaPaie() == 0;
        }

        protected override string GetNomIA()
        {
            return "Préparation paie";
        }

        #endregion

        #region IArguments

        /// <summary>
        /// Transfert des informations sur l'établissement dans le moteur de paie
        /// </summary>
        /// <param name="liste">Stuctures des établissements</param>
        public void SpecifierEtablissement(BRIDATOEnrEtablissement liste)
        {
            // The map is disposed at the end of the using block, so it stays available for the
            // whole native call.
            using (liste.BridatoEnrVersFichierMemoire(out var cheminFichierMap))
            {
                if (SpecifierEtablissementIAPrepaPaie(cheminFichierMap) != 0)
                    ThrowErreurMoteurPaie(nameof(SpecifierEtablissementIAPrepaPaie));
            }
        }

        /// <summary>
        /// Transfert des informations sur le salarié dans le moteur de paie
        /// </summary>
        /// <param name="listeSalarie">Structure du salarie</param>
        public void SpecifierSalarie(BRIDATOEnrSalarie listeSalarie, IEnumerable<BRIDATOEnrAnciennete> listeAnciennete)
        {
            
            // Both maps stay open until the native call returns. They are then disposed in reverse
            // order, the seniority map first.
            using (listeSalarie.BridatoEnrVersFichierMemoire(out var cheminFichierMap))
            using (listeAnciennete.BridatoEnrVersFichierMemoire(out var cheminFichierMapAnciennete))
            {
                if (SpecifierSalarieIAPrepaPaie(cheminFichierMap,cheminFichierMapAnciennete) != 0)
                    ThrowErreurMoteurPaie(nameof(SpecifierSalarieIAPrepaPaie));
            }
         
        }

        /// <summary>
        /// Transfert des informations sur le contrat dans le moteur de paie
        /// </summary>
        /// <param name="ctt">Structure du contrat</param>
        public void SpecifierContrat(BRIDATOEnrContrat ctt)
        {
            // longueur is a character count. The buffer is sized with GetMaxByteCount so that 4
            // characters fit whatever byte width EncodingD10 uses, while the engine is told 4.
            const int longueur = 4;
            var toutesLesNatures = new byte[AppelDelphi.EncodingD10.GetMaxByteCount(longueur)];
            using (ctt.BridatoEnrVersFichierMemoire(out var path))
            {
                // The contract map is still open here, and toutesLesNatures receives the engine's
                // answer.
                if (SpecifierContratIAPrepaPaie(path, toutesLesNatures, longueur) != 0)
                    ThrowErreurMoteurPaie(nameof(SpecifierContratIAPrepaPaie));

                // The decoded answer overwrites sPpCode on the caller's contract, so the argument
                // is modified in place rather than a value being returned.
                ctt.sPpCode = AppelDelphi.GetString(toutesLesNatures);
            }
        }

        public BRIDATOEnrVariable[] RecupererVariables()
        {
            // Allows up to 20 characters for the returned map path. The buffer gets the worst-case
            // byte count for that many characters in EncodingD10.
            const int longueur = 20;
            byte[] cheminFichierMapRetour = new byte[AppelDelphi.EncodingD10.GetMaxByteCount(longueur)];
            // Resolves to the native overload because of the byte[] and int arguments, not to this
            // method itself.
            if (RecupererVariables(cheminFichierMapRetour, longueur) != 0)
            {
                ThrowErreurMoteurPaie(nameof(RecupererVariables));
            }
            // The decoded path names a map created by the engine, not by this class, so it is
            // released through AppelMoteurPaie instead of a using block.
            var cheminFichierMap = AppelDelphi.GetString(cheminFichierMapRetour);
            var kbmMemTableBridatoEnr = new D5KbmMemTableBridatoEnr<BRIDATOEnrVariable>();
            kbmMemTableBridatoEnr.ChargerDepuisFichierMemoireCsv(cheminFichierMap, Bridato.UtilsDivers.Kbm.OptionChargement.Normal);
            // The release must come after loading, because the loader reads the map through this
            // path.
            AppelMoteurPaie.LibererFichierMap(cheminFichierMap);
            return kbmMemTableBridatoEnr.Enregistrements.ToArray();
        }
        #endregion

        #region IExecution
        /// <summary>
        /// Lance la préparation de paie dans le moteur de paie
        /// </summary>
        /// <param name="tauxAt">Taux Accident travail</param>
        public void Executer(BRIDATOEnrAccident_travail tauxAt)
        {
            // A null tauxAt sends 0. Otherwise rTx is passed unchanged, so an rTx of 2.3 reaches
            // the engine as 2.3.
            if (ExecuterPrepaPaie(tauxAt?.rTx ?? 0) != 0)
                ThrowErreurMoteurPaie(nameof(ExecuterPrepaPaie));
        }
        #endregion

        #region IReferentiel

        /// <summary>
        /// Uses the same pattern as the other Specifier methods: one map per list, one native call,
        /// and any non-zero result reported with the native function's name.
        /// </summary>
        public void SpecifierValeursReferences(IEnumerable<BRIDATOEnrValeur_reference> liste)
        {
            using (liste.BridatoEnrVersFichierMemoire(out var cheminFichierMap))
            {
                if (SpecifierValeursReferencesIAPrepaPaie(cheminFichierMap) != 0)
                    ThrowErreurMoteurPaie(nameof(SpecifierValeursReferencesIAPrepaPaie));
            }
        }

        public void SpecifierRegles(IEnumerable<BRIDATOEnrRegle> liste)
        {
            using (liste.BridatoEnrVersFichierMemoire(out var cheminFichierMap))
            {
                if (SpecifierReglesIAPrepaPaie(cheminFichierMap) != 0)
                    ThrowErreurMoteurPaie(nameof(SpecifierReglesIAPrepaPaie));
            }
        }

        /// <summary>
        /// The empty-string initial value is never used, because the out argument must be assigned
        /// by the callee before the block runs.
        /// </summary>
        public void SpecifierReglesContrat(IEnumerable<BRIDATOEnrRegle_contrat> liste)
        {
            var cheminFichierMap = string.Empty;
            using (liste.BridatoEnrVersFichierMemoire(out cheminFichierMap))
            {
                if (SpecifierReglesContratIAPrepaPaie(cheminFichierMap) != 0)
                    ThrowErreurMoteurPaie(nameof(SpecifierReglesContratIAPrepaPaie));
            }
        }

        public void SpecifierReglesEtablissement(IEnumerable<BRIDATOEnrRegle_etablissement> liste)
        {
            using (liste.BridatoEnrVersFichierMemoire(out var cheminFichierMap))
            {
                if (SpecifierReglesEtablissementIAPrepaPaie(cheminFichierMap) != 0)
                    ThrowErreurMoteurPaie(nameof(SpecifierReglesEtablissementIAPrepaPaie));
            }
        }

        public void SpecifierConditionsRegles(
            IEnumerable<BRIDATOEnrCondition_regle> conditions,
            IEnumerable<BRIDATOEnrCondition_critere> criteres,
            IEnumerable<BRIDATOEnrCritere_valeurs> valeurs)
        {
            // All three maps are opened before the single native call and disposed in reverse
            // order after it returns.
            using (conditions.BridatoEnrVersFichierMemoire(out var cheminFichierMapCondition))
            using (criteres.BridatoEnrVersFichierMemoire(out var cheminFichierMapCritere))
            using (valeurs.BridatoEnrVersFichierMemoire(out var cheminFichierMapCritereValeur))
            {
                if (SpecifierConditionsIAPrepaPaie(cheminFichierMapCondition, cheminFichierMapCritere, cheminFichierMapCritereValeur) != 0)
                    ThrowErreurMoteurPaie(nameof(SpecifierConditionsIAPrepaPaie));
            }
        }

        public void SpecifierEltCalcul(IEnumerable<BRIDATOEnrElt_regle_calcul> elements, IEnumerable<BRIDATOEnrElt_composant> composants)
        {
            // Elements and components are opened in the order the native import expects them.
            using (elements.BridatoEnrVersFichierMemoire(out var cheminFichierMapElements))
            using (composants.BridatoEnrVersFichierMemoire(out var cheminFichierMapComposants))
            {
                if (SpecifierEltCalculIAPrepaPaie(cheminFichierMapElements, cheminFichierMapComposants) != 0)
                    ThrowErreurMoteurPaie(nameof(SpecifierEltCalculIAPrepaPaie));
            }
        }

        public void SpecifierReferences(IEnumerable<BRIDATOEnrReference> liste)
        {
            using (liste.BridatoEnrVersFichierMemoire(out var fichierMemoire))
            {
                if (SpecifierReferenceIAPrepaPaie(fichierMemoire) != 0)
                    ThrowErreurMoteurPaie(nameof(SpecifierReferenceIAPrepaPaie));
            }
        }

        public void SpecifierOrganismes(IEnumerable<BRIDATOEnrOrganisme> org, IEnumerable<BRIDATOEnrAdhesion> adh, IEnumerable<BRIDATOEnrAdhesion_ligne> adhLigne, IEnumerable<BRIDATOEnrAffiliation> aff)
        {
            using (org.BridatoEnrVersFichierMemoire(out var fichierOrgMemoire))
            using (adh.BridatoEnrVersFichierMemoire(out var fichierAdhMemoire))
            using (adhLigne.BridatoEnrVersFichierMemoire(out var fichierAdhListeMemoire))
            using (aff.BridatoEnrVersFichierMemoire(out var fichierAffMemoire))
            {
                // Resolves to the native SpecifierOrganismes because all four arguments are
                // strings, not to this public overload.
                SpecifierOrganismes(fichierOrgMemoire, fichierAdhMemoire, fichierAdhListeMemoire, fichierAffMemoire);
            }
        }

        public void SpecifierTauxPAS(IEnumerable<BRIDATOEnrTaux_pas> TauxPAS)
        {
            using (TauxPAS.BridatoEnrVersFichierMemoire(out var fichierPAS))
            {
                // Resolves to the native SpecifierTauxPAS because the argument is a string path.
                SpecifierTauxPAS(fichierPAS);
            }
        }

        public void SpecifierTauxRetraite(IEnumerable<BRIDATOEnrTaux_retraite> liste)
        {
            using (liste.BridatoEnrVersFichierMemoire(out var fichierMemoire))
            {
                // The string argument selects the native overload, and its result is checked like
                // the other Specifier calls.
                if (SpecifierTauxRetraite(fichierMemoire) != 0)
                    ThrowErreurMoteurPaie(nameof(SpecifierTauxRetraite));
            }
        }

        public void SpecifierEvenements(
            IEnumerable<BRIDATOEnrParam_evenement> ParamEvt,
            IEnumerable<BRIDATOEnrEvenements> Evt,
            IEnumerable<BRIDATOEnrHeures_theorique> HT,
            IEnumerable<BRIDATOEnrHeures_effectives> HE)
        {
            // The maps are built in parameter order ParamEvt, Evt, HT, HE, which matches the
            // native argument order.
            using (ParamEvt.BridatoEnrVersFichierMemoire(out var fichierParamEvt))
            using (Evt.BridatoEnrVersFichierMemoire(out var fichierEvt))
            using (HT.BridatoEnrVersFichierMemoire(out var fichierHT))
            using (HE.BridatoEnrVersFichierMemoire(out var fichierHE))
            {
                // The four string paths select the native SpecifierEvenements rather than this
                // overload.
                SpecifierEvenements(fichierParamEvt, fichierEvt, fichierHT, fichierHE);
            }
        }

        public void SpecifierSalaireDeBase(IEnumerable<BRIDATOEnrSalaire_de_base> liste)
        {
            using (liste.BridatoEnrVersFichierMemoire(out var fichierMemoire))
            {
                // The string argument selects the native overload, and a non-zero code is reported
                // under the name SpecifierSalaireDeBase.
                if (SpecifierSalaireDeBase(fichierMemoire) != 0)
                    ThrowErreurMoteurPaie(nameof(SpecifierSalaireDeBase));
            }
        }

        #endregion
    }
}
