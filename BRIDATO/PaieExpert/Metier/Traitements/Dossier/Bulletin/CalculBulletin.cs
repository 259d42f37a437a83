/*
 * Calculates payslips for contracts waiting on the pending payroll link, in two passes: contracts
 * in TransformationCopie for the link month, then contracts in TransformationCopieP1 for the month
 * after. Executer loads every contract once, filters each pass, and hands it to CalculerBulletins.
 * That method writes the stored DAL structure to a temporary file and opens one IABulletin engine
 * for the batch. For each contract it feeds the engine data, saves the resulting payslip and its
 * lines, and records success or failure on the contract and its supervision record. It then
 * refreshes the dossier progress counters, unless a stop was requested.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier.Superviseur;
using BRIDATO.PaieExpert.Metier.Traitements.D5;
using BRIDATO.PaieExpert.Metier.Traitements.D5.Kbm;
using BRIDATO.SQL;
using BRIDATO.Util;
using System;
using BRIDATO.DiaClient.Metier;

namespace BRIDATO.PaieExpert.Metier.Traitements.Dossier.Bulletin
{
    public sealed class CalculBulletin : Traitement
    {
        /// <summary>
        /// Filled by recupAll in Executer and read again by CalculerBulletins, so Executer must
        /// load it first. The filtered lists hold these same objects, so state changes made during
        /// calculation are visible in the later progress counts.
        /// </summary>
        private readonly BRIDATOTableContrat tableContrat;
        private readonly BRIDATOTableDonnees_superviseur_bulletin tableDonneesSuperviseurBulletin;

        /// <summary>
        /// Both tables are bound to the dossier connection cnx inherited from the base class.
        /// </summary>
        public CalculBulletin(BRIDATOBddDiaClientCnx cDia, GestionSuperviseur gCnxSuperviseur, Func<bool> ns, ExceptionAction e)
            : base(cDia, gCnxSuperviseur, ns, e)
        {
            tableContrat = new BRIDATOTableContrat(cnx);
            tableDonneesSuperviseurBulletin = new BRIDATOTableDonnees_superviseur_bulletin(cnx);
        }

        /// <summary>
        /// Détermine le modèle de bulletin à prendre en compte pour le contrat <paramref name="ctt"/> en fonction
        /// des paramètres de calcul de paie enregistrés.
        /// Recherche successivement dans le contrat, l'établissement, le dossier, puis le cabinet.
        /// </summary>
        /// <param name="ctt">Le contrat</param>
        /// <returns>Le nom du modèle ou null si aucun n'est trouvé</returns>
        private string TrouverModeleBulletin(BRIDATOEnrContrat ctt)
        {
            // The first non-empty model wins, and an empty string counts as absent. For example, a
            // contract with no model in an establishment set to X returns X without querying
            // either parameter table.
            if (!string.IsNullOrEmpty(ctt.sModeleBulletin)) return ctt.sModeleBulletin;
            if (!string.IsNullOrEmpty(ctt.oEtablissement.sModeleBulletin)) return ctt.oEtablissement.sModeleBulletin;
            var table = new BRIDATOTableParam_dossier(cnx);
            string sRes = table.RecupererModeleBulletin();
            if (!string.IsNullOrEmpty(sRes)) return sRes;
            var tableC = new BRIDATOTableParam_cabinet(cnxSuperviseur);
            sRes = tableC.RecupererModeleBulletin();
            if (!string.IsNullOrEmpty(sRes)) return sRes;
            // A null result is passed to ProduireBulletin as is.
            return null;
        }

        public override void Executer()
        {
            try
            {
                // Les liaisons paies ont été lancées mais pas encore traitées
                // Calculer les bulletins
                // 1- Les contrats dont la date d'entrée est dans la prochaine liaison paie.
                //    Ils ont les créations et les modifications.
                //    Ils ont des variables.
                var pp = RecupererLiaisonPaie();
                // With no pending payroll link there is nothing to calculate.
                if (pp == null) return;
                // The comparison below is strict. For example, if the link month converts to 1
                // March, the limit is 1 April and a contract entering on 1 April is excluded.
                DateTime dateLimiteDebutContrat = pp.sAaaammIpaie.DateChaineVersDateTime().AddMonths(1);
                tableContrat.recupAll();
                List<BRIDATOEnrContrat> contratMPrevue = tableContrat.enregistrements
                    .Where(c => dateLimiteDebutContrat > c.DateEntree && c.Etat == BRIDATOEnrContrat.EtatContrat.TransformationCopie).ToList();
                // An empty pass is skipped entirely: no temporary file, no engine and no progress
                // update.
                if (contratMPrevue.Count() > 0)
                {
                    CalculerBulletins(contratMPrevue, pp.sAaaammIpaie.DateChaineVersDateTime(), false);
                }
                // 2- Les contrats dont la date d'entrée est dans la prochaine liaison paie +1 mois.
                //    Pas de création, ni de modification.
                //    Des variables P1.
                dateLimiteDebutContrat = dateLimiteDebutContrat.AddMonths(1);
                // The limit moves one more month, e.g. to 1 May, and these contracts are
                // calculated for the month after the link month with mP1 set.
                List<BRIDATOEnrContrat> contratsP1Prevue = tableContrat.enregistrements
                    .Where(c => dateLimiteDebutContrat > c.DateEntree && c.Etat == BRIDATOEnrContrat.EtatContrat.TransformationCopieP1).ToList();
                if (contratsP1Prevue.Count() > 0)
                {
                    CalculerBulletins(contratsP1Prevue, pp.sAaaammIpaie.DateChaineVersDateTime().AddMonths(1), true);
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Looks up the record by period and contract id and returns the first match. When none
        /// exists it returns the unsaved example record, so callers always get an object they can
        /// fill and save.
        /// </summary>
        private BRIDATOEnrDonnees_superviseur_bulletin GetDonneesSuperviserBulletin(int contratId, string moisCalcul)
        {
            BRIDATOEnrDonnees_superviseur_bulletin donneesBulletin = new BRIDATOEnrDonnees_superviseur_bulletin
            {
                sPeriode = moisCalcul,
                idCtt = contratId
            };
            tableDonneesSuperviseurBulletin.SQLSelectEnregistrements(new BRIDATOEnrDonnees_superviseur_bulletin[] { donneesBulletin });
            BRIDATOEnrDonnees_superviseur_bulletin retVal = tableDonneesSuperviseurBulletin.enregistrements.FirstOrDefault();
            if (retVal == null) return donneesBulletin;
            return retVal;
        }

        private void CalculerBulletins(IEnumerable<BRIDATOEnrContrat> contrats, DateTime moisCalcul, bool mP1)
        {
            // The string form keys the variables, the supervision records and the progress record.
            // The Periode object drives the overlap checks.
            string moisCalculChaine = moisCalcul.DateTimeVersDateChaine();
            Periode periodeCalcul = new Periode(moisCalcul.Year, moisCalcul.Month);
            // The P1 pass moves successful contracts to ModifEnCoursP1 and failed ones back to
            // Valide. The normal pass uses PointePartielleEnCours and Close.
            BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat.EtatContrat eResultatFinalSucces = mP1 ? BRIDATOEnrContrat.EtatContrat.ModifEnCoursP1 : BRIDATOEnrContrat.EtatContrat.PointePartielleEnCours;
            BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat.EtatContrat eResultatFinalEchec = mP1 ? BRIDATOEnrContrat.EtatContrat.Valide : BRIDATOEnrContrat.EtatContrat.Close;
            BRIDATOTableBulletin tableBulletin = new BRIDATOTableBulletin(cnx);
            BRIDATOTableLigne_bulletin tableLigneBulletin = new BRIDATOTableLigne_bulletin(cnx);
            BRIDATOTableDonnees_superviseur_bulletin tableDonneesBulletin = new BRIDATOTableDonnees_superviseur_bulletin(cnx);
            BRIDATOTableVersion_base cnxVersion = new BRIDATOTableVersion_base(cnxCommun);
            // The engine takes the DAL structure as a file path, so the bytes are written to a
            // temporary file that the finally block deletes even if the batch throws.
            byte[] exeDal = cnxVersion.RecupererStructureDal(BRIDATOTableVersion_base.TypeBDD.Dossier, 0);
            FileInfo ficExeDal = BRIDATOFile.getFichierTemporaire();
            try
            {
                BRIDATOFile.ByteToFile(exeDal, ficExeDal);
                var compte = cnxDia.RecupCompteSystem();
                using (IABulletin moteur = new IABulletin(cnxCommun.database, cnxCommun.host + ":" + cnxCommun.port, compte.user, compte.password, ficExeDal.FullName))
                {
                    // The stop flag is checked before each contract, so a stop request ends the
                    // batch between contracts, never during one.
                    for (int i = 0; (i < contrats.Count() && !GetNeedToStop()); i++)
                    {
                        var contrat = contrats.ElementAt(i);
                        try
                        {
                            // Fetched before the overlap check, but only saved on the calculation
                            // and failure paths.
                            BRIDATOEnrDonnees_superviseur_bulletin donneesBul = GetDonneesSuperviserBulletin(contrat.idId, moisCalculChaine);
                            Periode periodeContrat = new Periode(contrat.DateEntree, contrat.DateSortie);
                            // Si le contrat est débauché avant la période de calcul ou embauché après la période de calcul.
                            if (!periodeContrat.Chevaucher(periodeCalcul))
                            {
                                // A contract that does not overlap the period gets no payslip. It
                                // goes to Sortie in the P1 pass and to Valide otherwise, and its
                                // supervision record is left untouched.
                                contrat.Etat = mP1 ? BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat.EtatContrat.Sortie : BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat.EtatContrat.Valide;
                                tableContrat.SauvegardeEnregistrement(contrat);
                                continue;
                            }
                            // Envoyer la période de calcul au moteur
                            moteur.SpecifierEtablissement(contrat.oEtablissement);
                            BRIDATO.PaieExpert.Metier.Traitements.Dossier.Bulletin.ChargementMemoire chargeur = new ChargementMemoire(cnxDia);
                            // Only the seniority records belonging to this contract's employee are
                            // sent.
                            moteur.SpecifierSalarie(contrat.oSalarie, new BRIDATOTableAnciennete(cnx).enregistrements.Where(s => s.idSal == contrat.oSalarie.idId));
                            moteur.SpecifierContrat(contrat);
                            moteur.SpecifierPeriode(periodeCalcul.Debut.Value.Month, periodeCalcul.Debut.Value.Year);
                            // RECUPERATION DES VARIABLES DU BULLETIN
                            var variables = new BRIDATOTableVariable(cnx).RecupererVariablesDunContrat(contrat.idId, moisCalculChaine);
                            moteur.EnvoyerVariables(variables);

						    // Produire le cumul antérieur
						    var memCum = FichierBulletin.CreerCumulAnterieur(cnx, contrat, moisCalcul);
                            // Lancer le calcul
                            string sErreurQuestion, sResultat;
							// The contract's cumulative data for the period is loaded, then passed
							// with the prior cumulative data built above.
							var cummulsEnMemoire = chargeur.ChargerMemoireContrat(contrat, periodeCalcul);
                            // The engine returns two memory file names. sResultat is read as the
                            // payslip and sErreurQuestion as its lines.
                            moteur.ProduireBulletin(memCum, cummulsEnMemoire, out sResultat, out sErreurQuestion, TrouverModeleBulletin(contrat));
                            // Sauvegarder le bulletin sur la base
                            tableBulletin.DeleteEnregistrement(donneesBul.idBul);
                            D5KbmMemTableBridatoEnr<BRIDATOEnrBulletin> memBulletin = new D5KbmMemTableBridatoEnr<BRIDATOEnrBulletin>();
                            memBulletin.ChargerDepuisFichierMemoireCsv(sResultat);
                            // The mapped file is released once its content has been loaded.
                            AppelMoteurPaie.LibererFichierMap(sResultat);
                            // Only the first payslip record read from the file is saved, and its
                            // returned id links the lines below.
                            var bulletin = tableBulletin.SauvegardeEnregistrement(memBulletin.Enregistrements.First());
                            // Sauvegarder les lignes de bulletin
                            D5KbmMemTableBridatoEnr<BRIDATOEnrLigne_bulletin> memLigneBulletin = new D5KbmMemTableBridatoEnr<BRIDATOEnrLigne_bulletin>();
                            memLigneBulletin.ChargerDepuisFichierMemoireCsv(sErreurQuestion);
                            AppelMoteurPaie.LibererFichierMap(sErreurQuestion);
                            // Each line is attached to the saved payslip and its own id is set to
                            // 0 before saving.
                            memLigneBulletin.Enregistrements.ForEach((lb) => { lb.idBul = bulletin.idId; lb.idId = 0; });
                            tableLigneBulletin.SauvegardeEnregistrements(memLigneBulletin.Enregistrements.ToArray());
                            // Sauvegarder le contrat
                            contrat.Etat = eResultatFinalSucces;
                            donneesBul.idBul = bulletin.idId;
                            donneesBul.EtatBull = BRIDATOEnrDonnees_superviseur_bulletin.EtatBulletin.PrepareSansDif;
                            donneesBul.sCommentaire = string.Empty;
                            tableContrat.SauvegardeEnregistrement(contrat);
                            tableDonneesBulletin.SauvegardeEnregistrement(donneesBul);
                        }
                        catch (Exception e)
                        {
                            // The supervision record is fetched again because the one from the try
                            // block is out of scope here. The exception message is stored as its
                            // comment.
                            contrat.Etat = eResultatFinalEchec;
                            tableContrat.SauvegardeEnregistrement(contrat);
                            var donneesBul = GetDonneesSuperviserBulletin(contrat.idId, moisCalculChaine);
                            donneesBul.sCommentaire = "Echec du calcul de bulletin :\r\n" + e.Message;
                            donneesBul.EtatBull = BRIDATOEnrDonnees_superviseur_bulletin.EtatBulletin.ErreurCalcul;
                            tableDonneesBulletin.SauvegardeEnregistrement(donneesBul);
                        }
                    }
                }
            }
            finally
            {
                ficExeDal.Delete();
            }

            // Progress is not updated when the batch was interrupted.
            if (!GetNeedToStop())
            {
                // Mettre à jour l'avancement dossier
                var tableAv = new BRIDATOTableAvancement_dossier(cnxSuperviseur);
                var av = tableAv.RecupererAvancementDunDossier(cnxDia.adresseEnCours.idId).FirstOrDefault(ad => ad.sPeriode == moisCalculChaine);
                // Only the normal pass creates a missing progress record. The P1 pass updates an
                // existing one and otherwise does nothing.
                if (av == null && !mP1)
                {
                    av = new BRIDATOEnrAvancement_dossier
                    {
                        idAdr = cnxDia.adresseEnCours.idId,
                        sPeriode = moisCalculChaine,
                        bBulletinACalculer = false,
                        bDsnACalculer = false,
                        bDsnAGenerer = false,
                        bPrepaPaieAVerifier = false,
                        iEtatPeriode = 0,
                        iNbBulAVirer = 0,
                        iNbBulCalculer = 0,
                        iNbBulDiffuser = 0,
                        iNbBulTotal = 0,
                        iNbBulValider = 0,
                        iNbBulVirer = 0,
                        iNbDsnAccepter = 0,
                        iNbDsnTotal = 0,
                        iNbEvtATraiter = 0,
                        PrepaPaie = default(BRIDATOEnrAvancement_dossier.EtatPrepaPaie),
                        sCommentaire = ""
                    };
                }
                if (av != null)
                {
                    // Counts every loaded contract whose entry and exit dates, parsed as yyyyMMdd,
                    // overlap the period, not just those calculated in this batch.
                    av.iNbBulTotal = tableContrat.enregistrements.Count(a => periodeCalcul.Chevaucher(a.dDateEntree.Parse("yyyyMMdd"), a.dDateSortie.Parse("yyyyMMdd")));
                    // Contracts processed above no longer hold a Transformation state in memory,
                    // so this stays true only for contracts left over, such as those entering
                    // after the date limit.
                    av.bBulletinACalculer = tableContrat.enregistrements.Any(c => c.Etat == BRIDATOEnrContrat.EtatContrat.TransformationCopie || c.Etat == BRIDATOEnrContrat.EtatContrat.TransformationCopieP1);
                    // The row count returned by the select is stored, using a filter that sets
                    // only the period and the Calcule state.
                    av.iNbBulCalculer = tableDonneesBulletin.SQLSelectEnregistrements(new BRIDATOEnrDonnees_superviseur_bulletin[]{new BRIDATOEnrDonnees_superviseur_bulletin{ sPeriode = moisCalculChaine, EtatBull = BRIDATOEnrDonnees_superviseur_bulletin.EtatBulletin.Calcule }});
                    tableAv.SauvegardeEnregistrement(av);
                }
            }
        }
    }
}
