/*
 * Runs the payroll engine's payslip calculation, one contract at a time. The constructor starts an
 * engine session from the DOSSIER structure, the MySQL connection, the system account and seven
 * cached memory files, and keeps the session handle in adrIa. FournirInfosDossierIAProdBulletin
 * hands that session a folder's grids and grid lines. Each Executer call writes one contract's
 * inputs to memory files, runs the engine, and then loads the payslip and its lines from the two
 * CSV files the engine names. The engine lock taken at construction is held until disposal.
 */
using Bridato;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Calcul.Cache;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Metier.Anciennete;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BRIDATO.SQL;
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using Bridato.UtilsDivers;
using BRIDATO.Util;
using BRIDATO.PaieExpert.Calcul.Dossier.Bulletin;
using BRIDATOEnrGrille = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrGrille;
using BRIDATOEnrLigne_grille = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrLigne_grille;
using BRIDATOEnrVariable = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVariable;

namespace BRIDATO.PaieExpert.Calcul.Delphi
{
    class IABulletin : IAAbstraite
    {
        /// <summary>
        /// Engine session handle set by InitialiserIAProdBulletin and passed back on each later
        /// engine call and on release.
        /// </summary>
        private readonly UInt32 adrIa;
        private readonly BRIDATOBddDiaClientCnx cnxDia;

        public IABulletin(BRIDATOBddDiaClientCnx cnxDia)
        {
            this.cnxDia = cnxDia;
            BRIDATOBddMySQLCnx cnxMysql = cnxDia.getConnexionPaieCommun();
            BRIDATOBddDiaClientCnx.BRIDATOCompteSystem cmpSys = cnxDia.RecupCompteSystem();

                // The structure is written to a temporary file so the engine can read it by path,
                // and finally deletes that file on success and failure alike.
                FileInfo fichier = Util.BRIDATOFile.getFichierTemporaire();
                try
                {
                    BRIDATOTableVersion_base appliTbl = new BRIDATOTableVersion_base(cnxMysql);
                    Util.BRIDATOFile.ByteToFile(appliTbl.RecupererStructureDal(BRIDATOTableVersion_base.TypeBDD.DOSSIER), fichier);

                    // Any non-zero return counts as a failed start and becomes an exception, which
                    // the catch below handles.
                    if (AppelMoteurPaie.InitialiserIAProdBulletin(
                        cnxMysql.database,
                            cnxMysql.host + ":" + cnxMysql.port.ToString(),
                            cmpSys.user, cmpSys.password, fichier.FullName,
                            CacheCPaieBRIDATO.GetRubrique(cnxDia).NomFichierMemoire,
                            CacheCPaieBRIDATO.GetFamille(cnxDia).NomFichierMemoire,
                            CacheCPaieBRIDATO.GetFamilleRubrique(cnxDia).NomFichierMemoire,
                            CacheCPaieBRIDATO.GetLignePlanPaie(cnxDia).NomFichierMemoire,
                            CacheCPaieBRIDATO.GetPlanPaie(cnxDia).NomFichierMemoire, 
                            CacheCPaieBRIDATO.GetGrille(cnxDia).NomFichierMemoire, CacheCPaieBRIDATO.GetLigneGrille(cnxDia).NomFichierMemoire,
                            out adrIa) != 0)
                    {
                        throw new Exception(string.Format("Erreur lors de l'initialisation de l'IA {0}", GetNomIA()));
                    }
                }
                catch
                {
                    // A start that fails frees the session at once, so the engine lock taken by
                    // IAAbstraite is given back.
                    Dispose();
                    throw;
                }
                finally
                {
                    fichier.Delete();
                }
            }

        protected override bool LibererIA()
        {
            // Only a zero return from the engine counts as a successful release.
            return AppelMoteurPaie.LibererIAProdBulletin(adrIa) == 0;
        }

        protected override string GetNomIA()
        {
            return "Calcul bulletin";
        }

        /// <summary>
        /// Gives the session one folder's grids and grid lines. The memory files written for them
        /// last only for the call, because the using blocks free them once the engine returns.
        /// </summary>
        public void FournirInfosDossierIAProdBulletin(
            IEnumerable<BRIDATOEnrGrille> grilles,
            IEnumerable<BRIDATOEnrLigne_grille> lignesGrille
            )
        {
            Diagnostics.BridatoTraceDossier.TraceInformation("IABulletin - Mise en cache mémoire des données du dossier", cnxDia.adresseEnCours);
            using (var fileInfoGrille = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(grilles))
            using (var fileInfoLigneGrille = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(lignesGrille))
            {
                // A non-zero return is raised as an engine error under the name Calcul bulletin.
                if (AppelMoteurPaie.FournirInfosDossierIAProdBulletin(adrIa, fileInfoGrille.Nom, fileInfoLigneGrille.Nom) != 0)
                {
                    AppelMoteurPaie.ThrowErreurMoteurPaie("Calcul bulletin", "FournirInfosDossierIAProdBulletin");
                }
            }
        }

        /// <summary>
        /// Computes one payslip for one contract and period. ligneBulletinOrigine may be null, and
        /// moisRegul, anneeRegul and trouverNet are handed to the engine unchanged.
        /// </summary>
        public KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>> Executer(
            Int32 mois, Int32 annee,
            BRIDATOEnrContrat contrat, BRIDATOEnrSalarie salarie, BRIDATOEnrEtablissement etab,
            IEnumerable<AncienneteComplet> anciennetes,
            IEnumerable<BRIDATOEnrVariable> variables, FichierBulletin cumuls,
            IEnumerable<MemoireBulletin> memoires,
            string modele,
            FichierBulletin ligneBulletinOrigine,
            Int32 moisRegul, Int32 anneeRegul,
            IEnumerable<BRIDATOEnrVariable> variablesPeriodePrece,
            Boolean trouverNet = false
            )
        {
            // Each buffer receives the name of one result file, one for the bulletin and one for
            // its lines. Both use a 20-character limit and are sized for the worst-case byte count
            // in the engine's encoding.
            Int32 sizeBuffer = 20;
            byte[] bufferBulletin = new byte[Bridato.UtilsDivers.LiaisonDelphi.AppelDelphi.EncodingD10.GetMaxByteCount(sizeBuffer)];
            byte[] bufferLigneBulletin = new byte[Bridato.UtilsDivers.LiaisonDelphi.AppelDelphi.EncodingD10.GetMaxByteCount(sizeBuffer)];

            // Seniority and memory records are copied into tables so they can be written as CSV,
            // while the other inputs go straight through BridatoEnrVersFichierMemoire.
            KbmMemTableAuto<AncienneteComplet> anciennetesTbl = new KbmMemTableAuto<AncienneteComplet>();
            anciennetesTbl.Enregistrements.AddRange(anciennetes);

            KbmMemTableAuto<MemoireBulletin> memosTbl = new KbmMemTableAuto<MemoireBulletin>();
            memosTbl.Enregistrements.AddRange(memoires);

            Diagnostics.BridatoTraceDossier.TraceInformationContrat("IABulletin - Mise en cache mémoire des données du dossier", cnxDia.adresseEnCours, contrat);
            using (var fileInfoEtab = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(etab))
            using (var fileInfoSalarie = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(salarie))
            using (var fileInfoAnciennete = Bridato.UtilsDivers.BRIDATOFichierMemoire.CreerNouveau(anciennetesTbl.EcrireStringCsv(), anciennetesTbl.EncodingAUtiliser))
            using (var fileInfoContrat = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(contrat))
            using (var fileInfoVariable = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(variables))
            using (var fileInfoCumul = Bridato.UtilsDivers.BRIDATOFichierMemoire.CreerNouveau(cumuls.Table.EcrireStringCsv(), cumuls.Table.EncodingAUtiliser))
            using (var fileInfoMemoire = Bridato.UtilsDivers.BRIDATOFichierMemoire.CreerNouveau(memosTbl.EcrireStringCsv(), cumuls.Table.EncodingAUtiliser))
            using (var fileInfoResultantBulletin = BridatoEnrMemoire.BridatoEnrVersFichierMemoire<BRIDATOEnrBulletin>())
            using (var fileInfoResultantLigneBulletin = BridatoEnrMemoire.BridatoEnrVersFichierMemoire<BRIDATOEnrLigne_bulletin>())
            using (var fileInfoLigneBulletinOrigine = ligneBulletinOrigine == null ? null : Bridato.UtilsDivers.BRIDATOFichierMemoire.CreerNouveau(ligneBulletinOrigine.Table.EcrireStringCsv(), ligneBulletinOrigine.Table.EncodingAUtiliser))
            using (var fileInfoVariablesPeriodePrece = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(variablesPeriodePrece))
            {
                Diagnostics.BridatoTraceDossier.TraceInformationContrat("IABulletin - Exécution", cnxDia.adresseEnCours, contrat);
                // The argument order must match the engine entry point: the period first, then the
                // input files, the two result files, the buffers and their size, and the remaining
                // options.
                if (AppelMoteurPaie.ExecuterIAProdBulletin(
                    adrIa,
                    mois, annee, fileInfoEtab.Nom,
                    fileInfoSalarie.Nom, fileInfoAnciennete.Nom, fileInfoContrat.Nom, fileInfoVariable.Nom,
                    fileInfoVariablesPeriodePrece.Nom,
                    fileInfoCumul.Nom, fileInfoMemoire.Nom, fileInfoResultantBulletin.Nom, fileInfoResultantLigneBulletin.Nom, 
                    bufferBulletin, bufferLigneBulletin, sizeBuffer, modele, fileInfoLigneBulletinOrigine?.Nom,
                    moisRegul, anneeRegul, trouverNet
                    ) != 0)
                {
                    AppelMoteurPaie.ThrowErreurMoteurPaie("Calcul bulletin", "ExecuterCalculBulletin");
                }

                Diagnostics.BridatoTraceDossier.TraceInformationContrat("IABulletin - Traitement du retour", cnxDia.adresseEnCours, contrat);
                // Both buffers are read back as the names of the CSV memory files the engine
                // filled.
                String nomFichierBulletin = Bridato.UtilsDivers.LiaisonDelphi.AppelDelphi.GetString(bufferBulletin, null);
                String nomFichierLigneBulletin = Bridato.UtilsDivers.LiaisonDelphi.AppelDelphi.GetString(bufferLigneBulletin, null);
                {
                    BridatoSqlExtension.Kbm.KbmMemTableBridatoEnr<BRIDATOEnrBulletin> ds = new BridatoSqlExtension.Kbm.KbmMemTableBridatoEnr<BRIDATOEnrBulletin>();
                    ds.ChargerDepuisFichierMemoireCsv(nomFichierBulletin, OptionChargement.Rapide);
                    // Each mapping is freed right after its table is loaded, because by then the
                    // records are held in ds or ds2.
                    AppelMoteurPaie.LibererFichierMap(nomFichierBulletin);
                    BridatoSqlExtension.Kbm.KbmMemTableBridatoEnr<BRIDATOEnrLigne_bulletin> ds2 = new BridatoSqlExtension.Kbm.KbmMemTableBridatoEnr<BRIDATOEnrLigne_bulletin>();
                    ds2.ChargerDepuisFichierMemoireCsv(nomFichierLigneBulletin, OptionChargement.Rapide);
                    AppelMoteurPaie.LibererFichierMap(nomFichierLigneBulletin);
                    // Only the first bulletin record is returned, paired with every line, and
                    // First throws if the engine's bulletin file is empty.
                    return new KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>>(ds.Enregistrements.First(), ds2.Enregistrements);
                }
            }
        }
    }
}
