/*
 * Runs the payroll engine's bordereau calculation. The constructor writes the DOSSIER database
 * structure to a temporary file. It starts an engine session with that file, the MySQL connection,
 * the system account and the names of five cached memory files, and keeps the session handle in
 * adrIa. Executer writes establishments, employees, contracts and payslips to memory files, runs
 * the engine with that handle, and reads the CSV memory file the engine names back as
 * LigneBordereau records. The engine lock taken at construction is held until the session is
 * disposed.
 */
using Bridato;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.SQL;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace BRIDATO.PaieExpert.Calcul.Delphi
{
    internal class IABordereau : IAAbstraite
    {
        /// <summary>
        /// Engine session handle set by InitialiserIACalculBordereau and passed back on each
        /// Executer call and on release.
        /// </summary>
        private readonly UInt32 adrIa;
        private readonly BRIDATOBddDiaClientCnx cnxDia;


        public IABordereau(BRIDATOBddDiaClientCnx cnxDia)
        {
            this.cnxDia = cnxDia;
            BRIDATOBddMySQLCnx cnxMysql = cnxDia.getConnexionPaieCommun();
            BRIDATOBddDiaClientCnx.BRIDATOCompteSystem cmpSys = cnxDia.RecupCompteSystem();

                // The engine takes the structure as a file path, so it goes through a temporary
                // file that the finally block deletes whether the start succeeds or fails.
                FileInfo fichier = Util.BRIDATOFile.getFichierTemporaire();
                try
                {
                    Gestion.Commun.BRIDATOTableVersion_base appliTbl = new Gestion.Commun.BRIDATOTableVersion_base(cnxMysql);
                    Util.BRIDATOFile.ByteToFile(appliTbl.RecupererStructureDal(Gestion.Commun.BRIDATOTableVersion_base.TypeBDD.DOSSIER), fichier);


                    using (var memCnt = BridatoEnrMemoire.BridatoEnrVersFichierMemoire<BRIDATOEnrVariable>())
                    { 

                    // Any non-zero return counts as a failed start and is turned into an
                    // exception, which the catch below handles.
                    if (AppelMoteurPaie.InitialiserIACalculBordereau(
                            cnxMysql.database,
                            cnxMysql.host + ":" + cnxMysql.port.ToString(),
                            cmpSys.user, cmpSys.password, fichier.FullName,
                            Cache.CacheCPaieBRIDATO.GetRubrique(cnxDia).NomFichierMemoire,
                            Cache.CacheCPaieBRIDATO.GetFamille(cnxDia).NomFichierMemoire,
                            Cache.CacheCPaieBRIDATO.GetFamilleRubrique(cnxDia).NomFichierMemoire,
                            Cache.CacheCPaieBRIDATO.GetLignePlanPaie(cnxDia).NomFichierMemoire,
                            Cache.CacheCPaieBRIDATO.GetPlanPaie(cnxDia).NomFichierMemoire,
                            out adrIa) != 0)
                    {
                        throw new Exception(string.Format("Erreur lors de l'initialisation de l'IA {0}", GetNomIA()));
                    }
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
            return AppelMoteurPaie.LibererIACalculBordereau(adrIa) == 0;
        }

        protected override string GetNomIA()
        {
            return "Calcul de bordereau";
        }

        public List<Dossier.Bordereaux.LigneBordereau> Executer(
            IEnumerable<BRIDATOEnrContrat> contrats,
            Metier.Bulletin.FichierBulletin bulletins,
            Int32 mois, Int32 annee, Double effectif)
        {
            // The engine writes the name of its result file into buffer. sizeBuffer gives it a
            // limit of 20 characters, and the array holds the most bytes 20 characters can take in
            // the engine's encoding.
            Int32 sizeBuffer = 20;
            byte[] buffer = new byte[Bridato.UtilsDivers.LiaisonDelphi.AppelDelphi.EncodingD10.GetMaxByteCount(sizeBuffer)];

            // Distinct writes each establishment and employee once, even when several contracts
            // share one.
            using (var fileInfoContrat = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(contrats.Select(ctt => ctt.oEtablissement).Distinct()))
            using (var fileInfoSalarie = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(contrats.Select(ctt => ctt.oSalarie).Distinct()))
            using (var fileInfoVariable = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(contrats))
            using (var fileInfoBul = Bridato.UtilsDivers.BRIDATOFichierMemoire.CreerNouveau(bulletins.Table.EcrireStringCsv(), bulletins.Table.EncodingAUtiliser))
            {
                Diagnostics.BridatoTraceDossier.TraceInformation("IABordereau - Exécution", cnxDia.adresseEnCours);
                if (AppelMoteurPaie.ExecuterIACalculBordereau(
                    adrIa, fileInfoContrat.Nom, fileInfoSalarie.Nom, fileInfoVariable.Nom, fileInfoBul.Nom, mois, annee, sizeBuffer, effectif, buffer) != 0)
                {
                    AppelMoteurPaie.ThrowErreurMoteurPaie(GetNomIA(), "ExecuterIACalculBordereau");
                }

                Diagnostics.BridatoTraceDossier.TraceInformation("IABordereau - Traitement du retour", cnxDia.adresseEnCours);
                // The buffer is read back as the name of the memory file that holds the engine's
                // CSV result.
                String nomFichier = Bridato.UtilsDivers.LiaisonDelphi.AppelDelphi.GetString(buffer, null);
                KbmMemTableAuto<Dossier.Bordereaux.LigneBordereau> ds = new KbmMemTableAuto<Dossier.Bordereaux.LigneBordereau>();
                ds.ChargerDepuisFichierMemoireCsv(nomFichier, OptionChargement.Rapide);
                // The engine's mapping is freed once the file is loaded, because the returned list
                // lives in ds and not in the map.
                AppelMoteurPaie.LibererFichierMap(nomFichier);
                return ds.Enregistrements;
            }
        }
    }
}
