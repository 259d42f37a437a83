/*
 * Sets up one session of the payroll preparation engine reached through AppelMoteurPaie, feeds it
 * data, runs it for a contract and reads its results back. The constructor narrows the cached
 * common rule data to the requested convention codes plus "LEGAL". It writes that data and a
 * database schema file as memory files and starts the engine, which hands back the handle kept in
 * adrIa. FournirInfosDossierIAPrepaPaie passes dossier-level rules and affiliations, and Executer
 * passes one contract's data, runs the engine and loads four result files into arrays. Every
 * engine call takes adrIa and returns 0 on success; any other value ends in an exception. Each
 * memory file built here is disposed when the block that built it ends, after the engine call that
 * reads it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Calcul.Cache;
using BRIDATO.PaieExpert.Calcul.Dossier.Bulletin;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Metier.Anciennete;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;
using BRIDATO.Util;
using BridatoSqlExtension.Kbm;
using BRIDATO.Diagnostics;
using Bridato.UtilsDivers;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using Bridato.UtilsDivers.LiaisonDelphi;
using static BRIDATO.PaieExpert.Calcul.BridatoEnrMemoire;
using BRIDATOEnrRegle = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrRegle;
using BRIDATOEnrReference = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrReference;
using BRIDATOEnrOrganisme = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrOrganisme;
using BRIDATOEnrTaux_organisme = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrTaux_organisme;
using BRIDATOEnrVariable = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVariable;
using BRIDATOEnrJour_ferie = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrJour_ferie;
using BRIDATOEnrEvt_acquisition_cp = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvt_acquisition_cp;
using BRIDATOEnrEvt_type = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrEvt_type;

namespace BRIDATO.PaieExpert.Calcul.Delphi
{
    /// <summary>
    /// One engine session per instance; every method after the constructor works through the handle
    /// the constructor stored.
    /// </summary>
    class IAPreparation : IAAbstraite
    {
        /// <summary>
        /// Set only by the out parameter of InitialiserIAPrepaPaie, then passed to
        /// FournirInfosDossierIAPrepaPaie, ExecuterIAPrepaPaie and LibererIAPrepaPaie.
        /// </summary>
        private readonly uint adrIa;
        /// <summary>
        /// Kept past construction because Executer traces each step with its adresseEnCours.
        /// </summary>
        private readonly BRIDATOBddDiaClientCnx cnxDia;

        /// <summary>
        /// mois and annee fix the month whose rules and indemnity periods are loaded; pcCodes
        /// selects the convention rows to keep.
        /// </summary>
        public IAPreparation(int mois, int annee, BRIDATOBddDiaClientCnx cnxDia, IEnumerable<string> pcCodes)
        {
            this.cnxDia = cnxDia;
            // This connection gives the database name and the host and port sent to the engine,
            // and the schema extracted below.
            var mySqlComcompta = cnxDia.getConnexionPaieCommun();
            // The system account's user and password are forwarded to the engine at start-up so it
            // can reach the database itself.
            BRIDATOBddDiaClientCnx.BRIDATOCompteSystem compteSystem = cnxDia.RecupCompteSystem();

            // Copied into a new list so that adding "LEGAL" never changes the caller's sequence; a
            // duplicate "LEGAL" is harmless because the list is only used through Contains.
            List<string> listePcCode = new List<string>(pcCodes);
            listePcCode.Add("LEGAL");

            // Used only to test the indemnity periods below against the month being prepared.
            Periode periodeCalc = new Periode(annee, mois);
            // First filter of a chain: only rule links whose sPcCode is in listePcCode stay. For
            // example pcCodes {"A"} gives {"A", "LEGAL"}, so a row coded "B" is dropped.
            List<BRIDATOEnrConv_col_regle> convColRegleCommun = CacheCPaieBRIDATO.GetConvColRegle(cnxDia).Items
                .Where(cr => listePcCode.Contains(cr.sPcCode)).ToList();
            // Ordered rules valid on the first day of the month, kept only if some retained rule
            // link points at them through idReg. A rule linked only from dropped rows disappears,
            // and so does everything hanging off it below.
            List<KbmEnrRegleCommun> reglesCommun = CacheCPaieBRIDATO.GetRegleOrdre(cnxDia, new DateTime(annee, mois, 1))
                .Where(r => convColRegleCommun.Any(cr => r.idId == cr.idReg)).ToList();
            // Each following list keeps only rows tied to what the previous step kept. Parameters,
            // calculation elements and conditions match a kept rule by idReg, criteria match a
            // kept condition by idCr, and values match a kept criterion by idCri.
            List<BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrElt_regle_param> eltRegleParamCommun = CacheCPaieBRIDATO.GetEltRegleParam(cnxDia).Items
                .Where(e => reglesCommun.Any(r => r.idId == e.idReg)).ToList();
            List<BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrElt_regle_calcul> eltRegleCalculCommun = CacheCPaieBRIDATO.GetEltRegleCalcul(cnxDia).Items
                .Where(e => reglesCommun.Any(r => r.idId == e.idReg)).ToList();
            List<BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrCondition_regle> conditionRegleCommun = CacheCPaieBRIDATO.GetConditionRegle(cnxDia).Items
                .Where(e => reglesCommun.Any(r => r.idId == e.idReg)).ToList();
            List<BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrCondition_critere> conditionCritereCommun = CacheCPaieBRIDATO.GetConditionCritere(cnxDia).Items
                .Where(cc => conditionRegleCommun.Any(cr => cr.idId == cc.idCr)).ToList();
            List<BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrCritere_valeurs> critereValeursCommun = CacheCPaieBRIDATO.GetCritereValeurs(cnxDia).Items
                .Where(cv => conditionCritereCommun.Any(cc => cc.idId == cv.idCri)).ToList();
            // Components are tied to the retained calculation elements through idElt, not to the
            // rules directly.
            List<BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrElt_composant> eltComposantCommun = CacheCPaieBRIDATO.GetEltComposant(cnxDia).Items
                .Where(c => eltRegleCalculCommun.Any(rc => rc.idId == c.idElt)).ToList();
            // Labels are filtered by convention code alone, independent of which rules survived.
            List<BRIDATOEnrLibelle_reference> libelleRefCommun = CacheCPaieBRIDATO.GetLibelleReference(cnxDia).Items
                .Where(lr => listePcCode.Contains(lr.sPcCode)).ToList();
            // A period is kept when its code is selected and periodeCalc.Chevaucher accepts its
            // validity range. An empty end date becomes a null end, while the start date is always
            // converted.
            List<BRIDATOEnrPeriodes_calcul_indemnite> periodeCalcIndemniteCommun = CacheCPaieBRIDATO.GetPeriodesCalculIndemnite(cnxDia).Items
                .Where(pci => listePcCode.Contains(pci.sPcCode) && periodeCalc.Chevaucher(
                                 new Periode((DateTime?)BRIDATODate.DateChaineVersDateTime(pci.sDateDebValidite),
                                     string.IsNullOrEmpty(pci.sDateFinValidite) ? (DateTime?)null : BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(pci.sDateFinValidite))))
                .ToList();

            // The rule rows are written through a KbmMemTableAuto CSV with its own encoding
            // instead of the generic helper. The other memory files in this method use
            // BridatoEnrVersFichierMemoire.
            KbmMemTableAuto<KbmEnrRegleCommun> memRegleCommun = new KbmMemTableAuto<KbmEnrRegleCommun>();
            // The ordered rules go into a KbmMemTableAuto so they can be written through its own
            // CSV writer below.
            memRegleCommun.Enregistrements.AddRange(reglesCommun);
            // Temporary file for the schema; the finally block deletes it whether start-up
            // succeeds or fails.
            FileInfo fichierSchemaBdd = BRIDATOFile.getFichierTemporaire();
            try
            {
                // The dossier database structure is written as raw bytes, and its full path is
                // what the engine receives.
                BRIDATOFile.ByteToFile(
                    new BRIDATOTableVersion_base(mySqlComcompta).RecupererStructureDal(
                        BRIDATOTableVersion_base.TypeBDD.Dossier), fichierSchemaBdd);

                // Built from the record type alone with no records, unlike the filtered lists that
                // follow; the same holds for the bulletin line file below.
                using var fichierMemVariable = BridatoEnrVersFichierMemoire<BRIDATOEnrVariable>();
                // These using declarations keep every file alive until the try block ends, so they
                // all exist for the whole InitialiserIAPrepaPaie call and are disposed right after
                // it.
                using var fichierMemConvColRegle = BridatoEnrVersFichierMemoire(convColRegleCommun);
                using var fichierMemRegleCommun = BRIDATOFichierMemoire.CreerNouveau(memRegleCommun.EcrireStringCsv(), memRegleCommun.EncodingAUtiliser);
                using var fichierMemEltRegleParamCommun = BridatoEnrVersFichierMemoire(eltRegleParamCommun);
                using var fichierMemEltRegleCalculCommun = BridatoEnrVersFichierMemoire(eltRegleCalculCommun);
                using var fichierMemConditionRegleCommun = BridatoEnrVersFichierMemoire(conditionRegleCommun);
                using var fichierMemConditionCritereCommun = BridatoEnrVersFichierMemoire(conditionCritereCommun);
                using var fichierMemCritereValeursCommun = BridatoEnrVersFichierMemoire(critereValeursCommun);
                using var fichierMemEltCompentCommun = BridatoEnrVersFichierMemoire(eltComposantCommun);
                using var fichierMemlibelleRefCommun = BridatoEnrVersFichierMemoire(libelleRefCommun);
                using var fichierMemlLigneBulletin = BridatoEnrVersFichierMemoire<BRIDATOEnrLigne_bulletin>();
                using var fichierMemlPeriodeCalcIndemniteCommun = BridatoEnrVersFichierMemoire(periodeCalcIndemniteCommun);

                // Arguments are positional and must follow the engine's expected order. The files
                // taken from CacheCPaieBRIDATO are referenced by name only and are not disposed
                // here. A non-zero result throws inside the try, so the catch below also handles
                // this case.
                if (AppelMoteurPaie.InitialiserIAPrepaPaie(mois,
                        annee,
                        mySqlComcompta.database,
                        mySqlComcompta.host + ":" + mySqlComcompta.port,
                        compteSystem.user,
                        compteSystem.password,
                        fichierSchemaBdd.FullName,
                        fichierMemRegleCommun.Nom,
                        fichierMemConditionRegleCommun.Nom,
                        fichierMemConditionCritereCommun.Nom,
                        fichierMemCritereValeursCommun.Nom,
                        fichierMemEltRegleCalculCommun.Nom,
                        fichierMemEltCompentCommun.Nom,
                        CacheCPaieBRIDATO.GetReference(cnxDia).NomFichierMemoire,
                        fichierMemConvColRegle.Nom,
                        fichierMemlibelleRefCommun.Nom,
                        fichierMemEltRegleParamCommun.Nom,
                        CacheCPaieBRIDATO.GetGrille(cnxDia).NomFichierMemoire,
                        CacheCPaieBRIDATO.GetLigneGrille(cnxDia).NomFichierMemoire,
                        CacheCPaieBRIDATO.GetRubrique(cnxDia).NomFichierMemoire,
                        CacheCPaieBRIDATO.GetFamille(cnxDia).NomFichierMemoire,
                        CacheCPaieBRIDATO.GetFamilleRubrique(cnxDia).NomFichierMemoire,
                        CacheCPaieBRIDATO.GetLignePlanPaie(cnxDia).NomFichierMemoire,
                        CacheCPaieBRIDATO.GetPlanPaie(cnxDia).NomFichierMemoire,
                        CacheCPaieBRIDATO.GetTypeTauxOrganisme(cnxDia).NomFichierMemoire,
                        fichierMemlPeriodeCalcIndemniteCommun.Nom,
                        fichierMemVariable.Nom,
                        fichierMemlLigneBulletin.Nom, out adrIa) !=
                    0)
                    throw new Exception($"Erreur lors de l'initialisation de l'IA {GetNomIA()}");
            }
            catch
            {
                // A start that fails frees the session at once, so the engine lock taken by
                // IAAbstraite is given back.
                Dispose();
                // The bare rethrow keeps the original exception and stack trace after the session
                // has been disposed.
                throw;
            }
            finally
            {
                // Runs after the using files of the try block have already been disposed, on both
                // the success and failure paths.
                fichierSchemaBdd.Delete();
            }
        }

        /// <summary>
        /// Reports success only when the engine's release call returns 0 for the stored handle.
        /// </summary>
        override protected bool LibererIA()
        {
            return AppelMoteurPaie.LibererIAPrepaPaie(adrIa) == 0;
        }

        /// <summary>
        /// Also appears in the message thrown when the constructor's start-up fails.
        /// </summary>
        protected override string GetNomIA()
        {
            return "Préparation paie";
        }
        /// <summary>
        /// Sends the dossier's own rules, conditions, references, bodies, affiliations and rates to
        /// the session the constructor opened, each sequence as one memory file. It returns
        /// nothing, and the engine's verdict is only seen through the error path.
        /// </summary>
        public void FournirInfosDossierIAPrepaPaie(IEnumerable<BRIDATOEnrRegle> regles, IEnumerable<BRIDATOEnrRegle_etablissement> regleEtablissements,
            IEnumerable<BRIDATOEnrRegle_contrat> regleContrats, IEnumerable<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCondition_regle> conditions, IEnumerable<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCondition_critere> criteres,
            IEnumerable<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCritere_valeurs> critereValeurs,
            IEnumerable<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrElt_regle_calcul> elements, IEnumerable<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrElt_composant> composants, IEnumerable<BRIDATOEnrReference> references,
            IEnumerable<BRIDATOEnrOrganisme> org, IEnumerable<BRIDATOEnrAdhesion> adh, IEnumerable<BRIDATOEnrAdhesion_ligne> adhLigne, IEnumerable<BRIDATOEnrAffiliation> aff,
            IEnumerable<BRIDATOEnrTaux_organisme> taux_Organismes, IEnumerable<BRIDATOEnrRegle_organisme> regleOrganisme,
            IEnumerable<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrElt_regle_param> elementsRegleParam, IEnumerable<BRIDATOEnrAdhesion_etab> adhesionEtab,
            List<LigneGrilleLienTheme> lignesLienTheme, IEnumerable<BRIDATOEnrAdhesion_ligne> adhesionLigneRegul,
            IEnumerable<BRIDATOEnrContrat_adhesion_ligne> cal)
        {
            // These grid theme links are written through a KbmMemTableAuto CSV, like the common
            // rules in the constructor, rather than through the generic helper.
            KbmMemTableAuto<LigneGrilleLienTheme> memLigneGrilleLienTheme = new KbmMemTableAuto<LigneGrilleLienTheme>();
            memLigneGrilleLienTheme.Enregistrements.AddRange(lignesLienTheme);
           
            using var fichierMemRegles = BridatoEnrVersFichierMemoire(regles);
            using var fichierMemRegleEtablissements = BridatoEnrVersFichierMemoire(regleEtablissements);
            using var fichierMemRegleContrats = BridatoEnrVersFichierMemoire(regleContrats);
            using var fichierMemConditions = BridatoEnrVersFichierMemoire(conditions);
            using var fichierMemCriteres = BridatoEnrVersFichierMemoire(criteres);
            using var fichierMemCritereValeurs = BridatoEnrVersFichierMemoire(critereValeurs);
            using var fichierMemElts = BridatoEnrVersFichierMemoire(elements);
            using var fichierMemComposants = BridatoEnrVersFichierMemoire(composants);
            using var fichierMemRefs= BridatoEnrVersFichierMemoire(references);
            using var fichierMemOrgs = BridatoEnrVersFichierMemoire(org);
            using var fichierMemAdhs = BridatoEnrVersFichierMemoire(adh);
            using var fichierMemAdhesionLignes = BridatoEnrVersFichierMemoire(adhLigne);
            using var fichierMemAffs = BridatoEnrVersFichierMemoire(aff);
            using var fichierMemTaux_Organismes = BridatoEnrVersFichierMemoire(taux_Organismes);
            using var fichierMemRegleOrganismes = BridatoEnrVersFichierMemoire(regleOrganisme);
            using var fichierMemElementsRegleParam = BridatoEnrVersFichierMemoire(elementsRegleParam);
            using var fichierMemAdhesionEtab = BridatoEnrVersFichierMemoire(adhesionEtab);
            using var fichierMemLigneGrilleLienTheme = BRIDATOFichierMemoire.CreerNouveau(memLigneGrilleLienTheme.EcrireStringCsv(), memLigneGrilleLienTheme.EncodingAUtiliser);
            using var fichierMemAdhesionLigneRegul = BridatoEnrVersFichierMemoire(adhesionLigneRegul);
            using var fichierMemCal = BridatoEnrVersFichierMemoire(cal);
           
            // The twenty file names go positionally in this order. The files are disposed when the
            // method returns, so the engine has to read them during this call.
            if (AppelMoteurPaie.FournirInfosDossierIAPrepaPaie(adrIa,
                    fichierMemRegles.Nom,
                    fichierMemRegleEtablissements.Nom,
                    fichierMemRegleContrats.Nom,
                    fichierMemConditions.Nom,
                    fichierMemCriteres.Nom,
                    fichierMemCritereValeurs.Nom,
                    fichierMemElts.Nom,
                    fichierMemComposants.Nom,
                    fichierMemRefs.Nom,
                    fichierMemOrgs.Nom,
                    fichierMemAdhs.Nom,
                    fichierMemAdhesionLignes.Nom,
                    fichierMemAffs.Nom,
                    fichierMemTaux_Organismes.Nom,
                    fichierMemRegleOrganismes.Nom,
                    fichierMemElementsRegleParam.Nom,
                    fichierMemAdhesionEtab.Nom,
                    fichierMemLigneGrilleLienTheme.Nom,
                    fichierMemAdhesionLigneRegul.Nom,
                    fichierMemCal.Nom
                ) != 0)
            {
                // Passes the module and function names so the failure can be reported against this
                // exact call.
                AppelMoteurPaie.ThrowErreurMoteurPaie("IaPrepaPaie", "FournirInfosDossierIAPrepaPaie");
            }
        }


        /// <summary>
        /// Runs the prepared session for one contract and returns variables, processed events, RTT
        /// tracking and event durations. As a side effect, it overwrites ct.sPpCode with the code
        /// the engine sends back. trouverNet defaults to false and is passed straight through to
        /// the engine with estPremierBulletin.
        /// </summary>
        public (BRIDATOEnrVariable[] variables, BRIDATOEnrEvenement_traite[] evenements_traites, BRIDATOEnrRtt_suivi[] total_rtt_suiv, BRIDATOEnrEvenement_duree[] evenement_durees) 
            Executer(BRIDATOContrat ct, BRIDATOEnrSalarie sal,
            BRIDATOEnrEtablissement etab, IEnumerable<AncienneteComplet> anciennetes, IEnumerable<BRIDATOEnrValeur_reference> valeurReferences,
            IEnumerable<BRIDATOEnrTaux_pas> TauxPAS, IEnumerable<BRIDATOEnrSalaire_de_base> salaire_De_Bases, 
            IEnumerable<BRIDATOParam_evenement> ParamEvt, IEnumerable<BRIDATOEnrEvenements> Evt, IEnumerable<BRIDATOEnrEvt_type> EvtType,
            IEnumerable<BRIDATOEnrHeures_theorique> HT, IEnumerable<BRIDATOEnrHeures_effectives> HE, BRIDATOEnrAccident_travail tauxAt,
            IEnumerable<BRIDATOEnrEffectif_annuel> EffectifAnnuel, IEnumerable<BRIDATOEnrEvenement_traite> EvtTraite, 
            IEnumerable<BRIDATOEnrRegul_rappel_paie> Regul, IEnumerable<BRIDATOEnrElement_regul_rappel> EltRegul,
            IEnumerable<BRIDATOEnrAvance_saisie_salaire> AvanceSaisie, IEnumerable<BRIDATOEnrJour_ferie> JourFerie, IEnumerable<BRIDATOEnrParam_dossier> ParamDossier,
            FichierBulletin FichierBullLignesPrec,
            IEnumerable<BRIDATOEnrVersement_mobilite> VersementMobilite,
            IEnumerable<BRIDATOEnrHeures_contingentees> HeuresContingentes,
            IEnumerable<BRIDATOEnrDonnees_mensuelles_manuelles> DonneesManuelles,
            IEnumerable<BRIDATOEnrTaxe> Taxe,
            IEnumerable<MemoireBulletin> memoires,
            IEnumerable<BRIDATOEnrEvt_periode> EvtPeriode,
            IEnumerable<BRIDATOEnrRtt_suivi> RttSuivi,
            IEnumerable<BRIDATOEnrElt_regle_donnees> EltRegleDonnees,
            List<HeuresSupParam> heuresParam,
            IEnumerable<BRIDATOEnrReferentiel_valeur_contrat> referentielValeurContrat,
            IEnumerable<BRIDATOEnrCheques_vacances> chequesVacances,
            IEnumerable<BRIDATOEnrHeure_repos_additionnel> reposAdditionnel,
            IEnumerable<BRIDATOEnrInfo_contrat_periode> infoContratPeriode,
            IEnumerable<BRIDATOEnrRegles_conv_actives> reglesConvActives,
            IEnumerable<BRIDATOEnrElement_regul_cotisation> eltRegulCotis,
            IEnumerable<BRIDATOEnrRegul_rappel_paie_adhesion> regulAdhesion,
            IEnumerable<BRIDATOEnrVariable> variablesPrec,
            IEnumerable<BRIDATOEnrValeur_frais_pro_perso> valFraisProPerso,
            IEnumerable<BRIDATOEnrValeur_anterieure_saisie> valeurAnterieureSaisie,
            IEnumerable<BRIDATOEnrTemps_travail_depart> listeTempsTravailDepart,
            IEnumerable<BRIDATOEnrEffectif_mensuel> EffectifMensuel,
            IEnumerable<BRIDATOEnrModulation_chomage> modulationChomage,
            IEnumerable<BRIDATOEnrDonnees_mensuelles_adhesions_exclues> donneesMensuellesExclues,
            BRIDATOEnrEtablissement entreprise,
            FichierBulletin fichierBullLignesAnneeGlissante,
            IEnumerable<BRIDATOEnrEvt_acquisition_cp> evtAcqCP,
            BRIDATOEnrHoraire_contrat idHoraireCtt,
            IEnumerable<BRIDATOEnrHoraire> fichesHoraire,
            IEnumerable<BRIDATOEnrHoraire_heure_theo> horaireHeureTheoriques,
            IEnumerable<BRIDATOEnrParametrage_regle_conv> parametrageRegleConvEtab,
            IEnumerable<BRIDATOEnrContrat> contratLie,
            IEnumerable<BRIDATOEnrEvenement_duree> EvtDuree,
            bool estPremierBulletin,
            bool trouverNet = false)
            
        {
            // Sizes, in characters, of the text the engine writes back: 4 for the code placed in
            // res and 20 for each result file name. The same counts are passed to the engine as
            // the buffers' lengths.
            int NBCHAINO_petit = 4;
            int NBCHAINO_long = 20;
            // GetMaxByteCount reserves the worst-case byte count for that many characters in
            // EncodingD10, so a full-length answer always fits.
            byte[] res = new byte[AppelDelphi.EncodingD10.GetMaxByteCount(NBCHAINO_petit)];
            byte[] strVariables = new byte[AppelDelphi.EncodingD10.GetMaxByteCount(NBCHAINO_long)];
            byte[] strEvenTraite = new byte[AppelDelphi.EncodingD10.GetMaxByteCount(NBCHAINO_long)];
            byte[] strRttSuivi = new byte[AppelDelphi.EncodingD10.GetMaxByteCount(NBCHAINO_long)];
            byte[] strEvenDurees = new byte[AppelDelphi.EncodingD10.GetMaxByteCount(NBCHAINO_long)];

            // Types handled outside the generic helper are loaded into KbmMemTableAuto tables here
            // and written through their own CSV writer below.
            KbmMemTableAuto<AncienneteComplet> mem_anciennetes = new KbmMemTableAuto<AncienneteComplet>();
            mem_anciennetes.Enregistrements.AddRange(anciennetes);

            KbmMemTableAuto<BRIDATOParam_evenement> mem_ParamEvt = new KbmMemTableAuto<BRIDATOParam_evenement>();
            mem_ParamEvt.Enregistrements.AddRange(ParamEvt);

            KbmMemTableAuto<MemoireBulletin> mem_memoires = new KbmMemTableAuto<MemoireBulletin>();
            mem_memoires.Enregistrements.AddRange(memoires);

            KbmMemTableAuto<HeuresSupParam> memHeuresParam = new KbmMemTableAuto<HeuresSupParam>();
            memHeuresParam.Enregistrements.AddRange(heuresParam);

            // The single contract is wrapped in a one-record table so it travels the same way. It
            // is written before execution, so the file carries the old sPpCode.
            KbmMemTableAuto<BRIDATOContrat> mem_acdcontrat = new KbmMemTableAuto<BRIDATOContrat>();
            mem_acdcontrat.Enregistrements.Add(ct);
            // The three traces mark caching, execution and result handling for this contract at
            // the connection's current address.
            BridatoTraceDossier.TraceInformationContrat("IAPreparation - mise en cache mémoire des données du dossier", cnxDia.adresseEnCours, ct);
            // Establishment, employee and, further down, company are single records rather than
            // sequences.
            using var fichierMemEtablissement = BridatoEnrVersFichierMemoire(etab);
            using var fichierMemSalarie = BridatoEnrVersFichierMemoire(sal);
            using var fichierMemAnciennete = BRIDATOFichierMemoire.CreerNouveau(mem_anciennetes.EcrireStringCsv(), mem_anciennetes.EncodingAUtiliser);
            using var fichierMemBRIDATOContrat = BRIDATOFichierMemoire.CreerNouveau(mem_acdcontrat.EcrireStringCsv(), mem_acdcontrat.EncodingAUtiliser);
            using var fichierMemValeurReference = BridatoEnrVersFichierMemoire(valeurReferences);
            using var fichierMemTauxPAS = BridatoEnrVersFichierMemoire(TauxPAS);
            using var fichierMemSalaireDeBase = BridatoEnrVersFichierMemoire(salaire_De_Bases);
            using var fichierMemParamEvt = BRIDATOFichierMemoire.CreerNouveau(mem_ParamEvt.EcrireStringCsv(), mem_ParamEvt.EncodingAUtiliser);
            using var fichierMemEvenement = BridatoEnrVersFichierMemoire(Evt);
            using var fichierMemEvenementTraite = BridatoEnrVersFichierMemoire(EvtTraite);
            using var fichierMemEvenToutesHeuresDues = BridatoEnrVersFichierMemoire(HT);
            using var fichierMemEvenToutesHeuresTravaillees = BridatoEnrVersFichierMemoire(HE);
            using var fichierMemEvenTypeEven = BridatoEnrVersFichierMemoire(EvtType);
            using var fichierMemEffectifAnnuel = BridatoEnrVersFichierMemoire(EffectifAnnuel);
            using var fichierMemRegul = BridatoEnrVersFichierMemoire(Regul);
            using var fichierMemElementRegul = BridatoEnrVersFichierMemoire(EltRegul);
            using var fichierMemAvanceSaisieSalaire = BridatoEnrVersFichierMemoire(AvanceSaisie);
            using var fichierMemJourFerieSalarie = BridatoEnrVersFichierMemoire(JourFerie);
            using var fichierMemParamDossier = BridatoEnrVersFichierMemoire(ParamDossier);
            // Previous bulletin lines are written from the FichierBulletin's underlying table with
            // that table's own encoding; the rolling-year lines below are written the same way.
            using var fichierMemFichierBullLignesPrec = BRIDATOFichierMemoire.CreerNouveau(FichierBullLignesPrec.Table.EcrireStringCsv(), FichierBullLignesPrec.Table.EncodingAUtiliser);
            using var fichierMemVersements = BridatoEnrVersFichierMemoire(VersementMobilite);
            using var fichierMemHeuresContingentes = BridatoEnrVersFichierMemoire(HeuresContingentes);
            using var fichierMemDonneesMensuelles = BridatoEnrVersFichierMemoire(DonneesManuelles);
            using var fichierMemTaxe = BridatoEnrVersFichierMemoire(Taxe);
            using var fichierMemMemoireBulletin = BRIDATOFichierMemoire.CreerNouveau(mem_memoires.EcrireStringCsv(), mem_memoires.EncodingAUtiliser);
            using var fichierMemEvenPeriode = BridatoEnrVersFichierMemoire(EvtPeriode);
            using var fichierMemRttSuivi = BridatoEnrVersFichierMemoire(RttSuivi);
            using var fichierMemEltRegleDonnees = BridatoEnrVersFichierMemoire(EltRegleDonnees);
            using var fichierMemHeuresParam = BRIDATOFichierMemoire.CreerNouveau(memHeuresParam.EcrireStringCsv(), memHeuresParam.EncodingAUtiliser);
            using var fichierMemReferentiel = BridatoEnrVersFichierMemoire(referentielValeurContrat);
            using var fichierMemChequesVacances = BridatoEnrVersFichierMemoire(chequesVacances);
            using var fichierMemRepos = BridatoEnrVersFichierMemoire(reposAdditionnel);
            using var fichierMemInfoContrats = BridatoEnrVersFichierMemoire(infoContratPeriode);
            using var fichierMemReglesConvActives = BridatoEnrVersFichierMemoire(reglesConvActives);
            using var fichierMemEltRegulCotis = BridatoEnrVersFichierMemoire(eltRegulCotis);
            using var fichierMemRegulPaieAdhesion = BridatoEnrVersFichierMemoire(regulAdhesion);
            using var fichierMemVariablesPrec = BridatoEnrVersFichierMemoire(variablesPrec);
            using var fichierMemValFraisPro = BridatoEnrVersFichierMemoire(valFraisProPerso);
            using var fichierMemValAnterieure = BridatoEnrVersFichierMemoire(valeurAnterieureSaisie);
            using var fichierMemTpsTravailDepart = BridatoEnrVersFichierMemoire(listeTempsTravailDepart);
            using var fichierMemEffectifMensuel = BridatoEnrVersFichierMemoire(EffectifMensuel);
            using var fichierMemModulationChomage = BridatoEnrVersFichierMemoire(modulationChomage);
            using var fichierMemEntreprise = BridatoEnrVersFichierMemoire(entreprise);
            using var fichierMemDonneesMensuellesExclues = BridatoEnrVersFichierMemoire(donneesMensuellesExclues);
            using var fichierMemFichierBullLignesAnneeGlissante = BRIDATOFichierMemoire.CreerNouveau(fichierBullLignesAnneeGlissante.Table.EcrireStringCsv(), fichierBullLignesAnneeGlissante.Table.EncodingAUtiliser);
            using var fichierMemEvtAcqCP = BridatoEnrVersFichierMemoire(evtAcqCP);
            using var fichierMemFichesHoraire = BridatoEnrVersFichierMemoire(fichesHoraire);
            using var fichierMemHoraireHeuresTheo = BridatoEnrVersFichierMemoire(horaireHeureTheoriques);
            using var fichierMemParamRegleConvEtablissment = BridatoEnrVersFichierMemoire(parametrageRegleConvEtab);
            using var fichierMemEltDureees = BridatoEnrVersFichierMemoire(EvtDuree);
            using var fichierMemContratLie = BridatoEnrVersFichierMemoire(contratLie);
            BridatoTraceDossier.TraceInformationContrat("IAPreparation - Exécution", cnxDia.adresseEnCours, ct);
            // Positional and named arguments are mixed. C# accepts a named argument before
            // positional ones only when it sits in its own position, so the named ones cannot be
            // reordered freely. A missing accident rate is sent as 0 and a missing contract
            // schedule as id 0.
            var resExecuter = AppelMoteurPaie.ExecuterIAPrepaPaie(adrIa,
                fichierMemEtablissement.Nom,
                fichierMemSalarie.Nom,
                fichierMemAnciennete.Nom,
                fichierMemBRIDATOContrat.Nom,
                fichierMemValeurReference.Nom,
                fichierMemParamEvt.Nom,
                fichierMemEvenTypeEven.Nom,
                fichierMemEvenement.Nom,
                fichierMemEvenementTraite.Nom,
                fichierMemEvenToutesHeuresDues.Nom,
                fichierMemEvenToutesHeuresTravaillees.Nom,
                fichierMemTauxPAS.Nom,
                fichierMemSalaireDeBase.Nom,
                fichierMemEffectifAnnuel.Nom,
                fichierMemRegul.Nom,
                fichierMemElementRegul.Nom,
                fichierMemAvanceSaisieSalaire.Nom,
                fichierMemJourFerieSalarie.Nom,
                fichierMemParamDossier.Nom,
                fichierMemFichierBullLignesPrec.Nom,
                fichierMemVersements.Nom,
                fichierMemHeuresContingentes.Nom,
                fichierMemDonneesMensuelles.Nom,
                fichierMemTaxe.Nom,
                fichierMemEvenPeriode.Nom,
                fichierMemMemoireBulletin.Nom,
                fichierMemRttSuivi.Nom,
                fichierMemEltRegleDonnees.Nom,
                fichierMemHeuresParam.Nom,
                fichierMemReferentiel.Nom,
                fichierMemChequesVacances.Nom,
                fichierMemRepos.Nom,
                CFMInfoContratPeriode: fichierMemInfoContrats.Nom,
                CFMReglesConvActives: fichierMemReglesConvActives.Nom,
                CFMEltRegulCotis: fichierMemEltRegulCotis.Nom,
                CFMRegulAdhesion: fichierMemRegulPaieAdhesion.Nom,
                CFMVariablesPrec: fichierMemVariablesPrec.Nom,
                CFMValFraisProPerso: fichierMemValFraisPro.Nom,
                CFMValeurAnterieureSaisie: fichierMemValAnterieure.Nom,
                CFMTempsTravailDepart: fichierMemTpsTravailDepart.Nom,
                CFMEffectifMensuel: fichierMemEffectifMensuel.Nom,
                CFMModulationChomage: fichierMemModulationChomage.Nom,
                CFMEntreprise: fichierMemEntreprise.Nom,
                CFMDonneesMensuellesExclues: fichierMemDonneesMensuellesExclues.Nom,
                CFMEvtAcqCP: fichierMemEvtAcqCP.Nom,
                fichierMemFichierBullLignesAnneeGlissante.Nom,
                CFMFicheHoraire: fichierMemFichesHoraire.Nom,
                fichierMemHoraireHeuresTheo.Nom,
                CFMParametrageRegleConvEtab: fichierMemParamRegleConvEtablissment.Nom,
                CFMContratLie: fichierMemContratLie.Nom,
                CFMEvtDuree: fichierMemEltDureees.Nom,
                tauxAt == null ? 0d : tauxAt.rTx,
                NBCHAINO_petit,
                idHoraireCtt == null ? 0 : idHoraireCtt.idHor,
                res,
                NBCHAINO_long,
                strVariables,
                strEvenTraite,
                strRttSuivi,
                strEvenDurees,
                estPremierBulletin,
                trouverNet);
            // Any non-zero code is turned into an exception before any output buffer is read.
            if (resExecuter != 0)
            {
                AppelMoteurPaie.ThrowErreurMoteurPaie("IaPrepaPaie", "ExecuterIAPrepaPaie");
            }

            BridatoTraceDossier.TraceInformationContrat("IAPreparation - Traitement du retour", cnxDia.adresseEnCours, ct);
            // The code written into res replaces the contract's sPpCode, so the caller's object
            // changes.
            ct.sPpCode = AppelDelphi.GetString(res);

            // Each output buffer holds the name of a memory file made by the engine. The file is
            // loaded into a fresh table, replacing any rows, and only then is its mapping
            // released.
            string nomFichier = AppelDelphi.GetString(strVariables);
            var variables = new KbmMemTableBridatoEnr<BRIDATOEnrVariable>();
            variables.ChargerDepuisFichierMemoireCsv(nomFichier, OptionChargement.Remplacer);
            AppelMoteurPaie.LibererFichierMap(nomFichier);

            // Same load-then-release order for the processed events.
            nomFichier = AppelDelphi.GetString(strEvenTraite);
            var evenementsTraite = new KbmMemTableBridatoEnr<BRIDATOEnrEvenement_traite>();
            evenementsTraite.ChargerDepuisFichierMemoireCsv(nomFichier, OptionChargement.Remplacer);
            AppelMoteurPaie.LibererFichierMap(nomFichier);

            // Same order for the RTT tracking rows.
            nomFichier = AppelDelphi.GetString(strRttSuivi);
            var rttSuivis = new KbmMemTableBridatoEnr<BRIDATOEnrRtt_suivi>();
            rttSuivis.ChargerDepuisFichierMemoireCsv(nomFichier, OptionChargement.Remplacer);
            AppelMoteurPaie.LibererFichierMap(nomFichier);

            // Same order for the event durations, the last of the four result files.
            nomFichier = AppelDelphi.GetString(strEvenDurees);
            var evenementDurees = new KbmMemTableBridatoEnr<BRIDATOEnrEvenement_duree>();
            evenementDurees.ChargerDepuisFichierMemoireCsv(nomFichier, OptionChargement.Remplacer);
            AppelMoteurPaie.LibererFichierMap(nomFichier);

            // Arrays are built from the loaded tables in the same order as the tuple element
            // names.
            return (variables.Enregistrements.ToArray(), evenementsTraite.Enregistrements.ToArray(),
                rttSuivis.Enregistrements.ToArray(), evenementDurees.Enregistrements.ToArray());
        }
    }
}
