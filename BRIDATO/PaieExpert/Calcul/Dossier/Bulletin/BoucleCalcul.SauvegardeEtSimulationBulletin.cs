/*
 * Saves computed payslips with their lines, runs a payslip simulation for one contract, and builds
 * the net-pay maintenance variable by running the calculation engine twice. SauvegarderBulletin
 * replaces each payslip's stored record, updates outstanding salary advances from the saved lines,
 * then marks the supervisor record as kept. SimulerBulletin builds periods, activities, previous
 * cumulative totals and memories, runs IABulletin once, and tags the result with negative ids
 * instead of saving it. TraiterMaintienNet works on an IABulletin and memories that the caller
 * passes in. Memory 16 selects the engine mode for each run, and an extra variable is appended
 * when the comparison calls for it.
 */
using BRIDATO.Diagnostics;
using BRIDATO.PaieExpert.Calcul.Delphi;
using BRIDATO.PaieExpert.Gestion;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier.Activite;
using BRIDATO.PaieExpert.Metier.Anciennete;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BRIDATO.PaieExpert.Metier.Entites;
using Bridato.UtilsDivers;
using BridatoSqlExtension;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using BRIDATOEnrVariable = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVariable;
using BRIDATOTableVariable = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableVariable;
using BRIDATOTableGrille = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableGrille;
using BRIDATOTableLigne_grille = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableLigne_grille;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
    /// <summary>
    /// Classe <see cref="BoucleCalcul"/> représente la boucle de calcul associée à <see cref="TraitementBulletin"/>.
    /// </summary>
    /// <example>
    /// <code>
    ///     var boucle = new BoucleCalcul(cnx, cnxDia, 1.1f, 1.0f, (int)dna[5], (int)dna[9], tempsTotal, tempsTotalParContrat);
    ///      boucle.CalculerContrats(lstContrats, moisCalcul, isPremierTraitementFinDeMois, trouverNet: trouverNet);
    ///  </code>
    ///  </example>
    public partial class BoucleCalcul : TraitementBulletin
    {
        /// <summary>
        /// Sauvegarde un bulletin.
        /// </summary>
        /// <param name="contrat">Le contrat associé au bulletin.</param>
        /// <param name="avanc"></param>
        /// <param name="listeBulletinEtLignes">La liste contenant le bulletin et ses lignes à sauvegarder.</param>
        /// <exception cref="Exception"></exception>
        private void SauvegarderBulletin(BRIDATOEnrContrat contrat,
                                         BRIDATOEnrAvancement_dossier avanc,
                                         List<KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>>> listeBulletinEtLignes)
        {
            // The shared counter is raised once for the whole batch before anything is saved,
            // using an atomic add so that concurrent calls on the same instance keep a correct
            // total.
            Interlocked.Add(ref nbBulletinsCalcules, listeBulletinEtLignes.Count());
            foreach (var bulletinEtLignes in listeBulletinEtLignes)
            {
                if (listeBulletinEtLignes == null)
                    throw new Exception("Impossible de sauvegarder un bulletin vide.");

                // On récupère l'enregistrement donnees_superviseur_bulletin associé au bulletin.
                BRIDATOEnrDonnees_superviseur_bulletin donneesSuperviseurBulletin = GetDonneesSuperviserBulletin(contrat.idId,
                                                                                                             avanc.sPeriode,
                                                                                                             bulletinEtLignes.Key.sPeriodeRegul);

                // On supprime le bulletin précédent
                tableBulletin.DeleteEnregistrement(donneesSuperviseurBulletin.idBul);

                // On enregistre le bulletin
                BRIDATOEnrBulletin bulletin = tableBulletin.SauvegardeEnregistrement(bulletinEtLignes.Key);

                // On met à jour l'id du bulletin dans ses lignes
                bulletinEtLignes.Value.ForEach(lb =>
                {
                    // Every line is pointed at the id of the payslip just saved, and its own id is
                    // reset to zero before the batch save.
                    lb.idBul = bulletin.idId;
                    lb.idId = 0;
                });

                // On sauvegarde les lignes
                tableLigneBulletin.SauvegardeEnregistrements(bulletinEtLignes.Value.ToArray());

                // Only advances not yet fully repaid (amount above the repaid total) whose start
                // period is on or before the processed period are kept.
                BRIDATOEnrAvance_saisie_salaire[] avanceSaisieEnCours = tableAvanceSaisieSalaire.RecupererParContrat(contrat.idId)
                    .Where(ass => ass.rMontant > ass.rMttRembourse && avanc.Periode >= ass.PeriodeDebut)
                    .ToArray();

                // Lines from linked table 1 for all these advances are read back in one query
                // after the new lines have been saved, so this payslip's lines are included.
                BRIDATOEnrLigne_bulletin[] lignes = tableLigneBulletin.RecupererParTableLiee(1, avanceSaisieEnCours.Select(a => a.idId));

                for (int i = 0; i < avanceSaisieEnCours.Count(); i++)
                {
                    // The repaid total is recomputed from scratch as the sum of absolute rMt3 over
                    // every linked line returned, and replaces the old value. For example, lines
                    // of -50 and -30 give 80.
                    var montRemb = lignes.Where(lb => lb.iIdTableLiee == avanceSaisieEnCours[i].idId).Sum(lb => Math.Abs(lb.rMt3));
                    avanceSaisieEnCours[i].rMttRembourse = montRemb;
                }

                // The whole array is saved, including advances whose total did not change.
                tableAvanceSaisieSalaire.SauvegardeEnregistrements(avanceSaisieEnCours);

                // On met à jour la table donnees_superviseur_bulletin pour indiquer que le bulletin est conservé.
                donneesSuperviseurBulletin.idBul = bulletin.idId;
                // The supervisor record now points at the new payslip id and is flagged as kept,
                // replacing the id whose payslip was deleted above.
                donneesSuperviseurBulletin.EtatBull = BRIDATOEnrDonnees_superviseur_bulletin.EtatBulletin.CONSERVE;

                // Only alerts of type ERREUR go into the comment, and lower-severity alerts are
                // dropped.
                List<Erreur> erreurs = GetAlertesBulletin(bulletinEtLignes)
                    .Where(e => e.TypeErreur == TypeErreur.ERREUR)
                    .ToList();

                // Each error message becomes a " - " bullet under a header line, followed by a
                // blank line.
                if (erreurs.Count() != 0)
                {
                    StringBuilder avertissements = new StringBuilder();
                    avertissements.AppendLine("Le bulletin présente des avertissements : ");
                    erreurs.ForEach(e => avertissements.AppendLine(" - " + e.Message));
                    avertissements.AppendLine();
                    donneesSuperviseurBulletin.sCommentaire = avertissements.ToString();
                }
                else
                {
                    // The comment is cleared so that text from an earlier calculation of the same
                    // record does not remain.
                    donneesSuperviseurBulletin.sCommentaire = string.Empty;
                }

                // The supervisor record is saved last, once its payslip id, state and comment are
                // all set.
                tableDonneesSuperviseurBulletin.SauvegardeEnregistrement(donneesSuperviseurBulletin);
            }
        }

        /// <summary>
        /// Simule le bulletin d'un contrat
        /// </summary>
        /// <param name="contrat"></param>
        /// <param name="moisCalcul"></param>
        /// <param name="variables"></param>
        /// <param name="trouverNet"></param>
        /// <returns>Le bulletin simulé</returns>
        internal KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>> SimulerBulletin(BRIDATOEnrContrat contrat, DateTime moisCalcul, IEnumerable<BRIDATOEnrVariable> variables, bool trouverNet = false)
        {
            // The start trace is written before the try block, and the finally block writes the
            // end trace even when the calculation throws.
            BridatoTraceDossier.TraceInformationContrat($"{GetType().Name} - SimulerBulletin démarre", cnxDia.adresseEnCours, contrat);

            try
            {
                // The period covers the calendar month of moisCalcul, and the day and time are
                // ignored.
                Periode periode = new Periode(moisCalcul.Year, moisCalcul.Month);
                BRIDATOContrat contratMetier = new BRIDATOContrat(contrat);
                ListeActivite activites = new BRIDATOMetierActivite(cnxDia).ObtenirActivitesPourContrat(contrat, null);
                // Regularisation variables are read for the month before the calculated month,
                // across all of the contract's activities.
                BRIDATOEnrVariable[] variablesRegul = new BRIDATOTableVariable(cnx).RecupererVariablesRegulPourActivites(
                    activites.activites.Select(c => c.idId).ToArray(),
                    new Periode(periode.Debut.Value.AddMonths(-1)),
                    "");

                BridatoTraceDossier.TraceInformationContrat("Création du module de calcul", cnxDia.adresseEnCours, contrat);
                // The engine is disposed when the block ends, so the returned pair must not depend
                // on it afterwards.
                using (IABulletin iABulletin = new IABulletin(cnxDia))
                {
                    var facadeGrille = new BRIDATOTableGrille(cnx);
                    var facadeLigneGrille = new BRIDATOTableLigne_grille(cnx);

                    // Grid tables are passed to the engine before Executer is called.
                    iABulletin.FournirInfosDossierIAProdBulletin(facadeGrille.enregistrements, facadeLigneGrille.enregistrements);
                    BridatoTraceDossier.TraceInformationContrat("Récupération des bulletins antérieurs", cnxDia.adresseEnCours, contrat);
                    // Previous cumulative totals are built from the contract's activities up to
                    // the calculated month.
                    FichierBulletin cumulAnt = FichierBulletin.CreerCumulAnterieur(cnx, activites.activites, moisCalcul);

                    // This special handling of cumulative totals applies only to contracts whose
                    // nature code is in this set. The same set is used again below.
                    if (contrat.sNatureContrat.In("02", "03", "10", "27", "28"))
                    {
                        // Candidates are the employee's other contracts that are not among the
                        // activities, ended before this contract started, and ended after the
                        // start of January of the calculated year. They are sorted with the latest
                        // exit first.
                        var lstContrats = tableContrat.RecupererParSalarie(contrat.oSalarie.idId).Where(c => !activites.activites.Contains(c) && c.DateSortie < contrat.DateEntree && c.DateSortie > new Periode(moisCalcul.Year, 1).Debut)
                            .OrderByDescending(c => c.dDateSortie);

                        var lstNewContrat = new List<BRIDATOEnrContrat>();
                        // Only the unbroken run of most recent contracts with a listed nature is
                        // kept. For exits April (02), February (05), January (03), only April is
                        // taken, because the loop stops at February.
                        foreach (var contrats in lstContrats)
                        {
                            if (!contrats.sNatureContrat.In("02", "03", "10", "27", "28"))
                                break;
                            lstNewContrat.Add(contrats);
                        }
                        if (lstNewContrat.Count >= 1)
                        {
                            // Only rubric 9950 records from those earlier contracts are added to
                            // this contract's cumulative totals.
                            var cumulAntMarin = FichierBulletin.CreerCumulAnterieur(cnx, lstNewContrat, periode.Debut.Value);
                            foreach (var cumulant1 in cumulAntMarin.Where(cat => cat.idRub == 9950).Table.Enregistrements)
                                cumulAnt.Table.Enregistrements.Add(cumulant1);
                        }
                        // For rubric 9950, records sharing a start date are grouped. In each group
                        // with more than one record, exactly one is removed: the one with the
                        // smallest rMt1. With rMt1 values 100 and 250 on the same date, the 100
                        // record goes.
                        var listeLigneAnant = cumulAnt.Table.Enregistrements.Where(cat => cat.idRub == 9950);
                        foreach (var cumul in listeLigneAnant.GroupBy(cat => cat.dDateDeb))
                            if (cumul.Count() > 1)
                                cumulAnt.Table.Enregistrements.Remove(cumul.OrderBy(v => v.rMt1).FirstOrDefault());
                    }
                    BridatoTraceDossier.TraceInformationContrat("Alimentation des mémoires", cnxDia.adresseEnCours, contrat);
                    // Dossier-level memories come first, followed by the memories loaded for this
                    // contract's activities and month.
                    IEnumerable<MemoireBulletin> memoiresContrat =
                        memoiresDossier.Value.Concat(
                        ChargementMemoire.ChargerMemoireContrat(cnxDia, activites, new Periode(moisCalcul.Year, moisCalcul.Month), "", variables));


                    BridatoTraceDossier.TraceInformationContrat("Début d'exécution du module de calcul", cnxDia.adresseEnCours, contrat);

                    // The calculation month and the regularisation month are the same, and no
                    // original payslip lines are supplied.
                    var bulletinEtLignes = iABulletin.Executer(
                        moisCalcul.Month,
                        moisCalcul.Year,
                        contrat,
                        contrat.oSalarie,
                        contrat.oEtablissement,
                        new BRIDATOMetierAnciennete(cnxDia).RecupererAnciennetesDuContratSalarie(
                            contrat.oSalarie.idId,
                            contratMetier
                            ),
                        variables,
                        cumulAnt,
                        memoiresContrat,
                        TrouverModeleBulletin(contrat, contrat.oEtablissement),
                        null,
                        moisCalcul.Month,
                        moisCalcul.Year,
                        variablesRegul,
                        trouverNet
                    );

                    BridatoTraceDossier.TraceInformationContrat("Fin d'exécution du module de calcul", cnxDia.adresseEnCours, contrat);

                    // On attribue au bulletin un id négatif pour être correctement affiché dans l'IHM.
                    // Si on ne fait pas cela, le bulletin éventuellement sauvegardé sera supprimé de l'IHM.
                    bulletinEtLignes.Key.idId = -1;

                    // Lines are linked to the -1 payslip and get distinct negative ids -1, -2, -3
                    // and so on, so none can match a stored id.
                    for (int i = 0; i < bulletinEtLignes.Value.Count; i++)
                    {
                        bulletinEtLignes.Value[i].idBul = bulletinEtLignes.Key.idId;
                        bulletinEtLignes.Value[i].idId = -i - 1;
                    }

                    // The simulated payslip is returned without being saved.
                    return bulletinEtLignes;
                }
            }
            finally
            {
                BridatoTraceDossier.TraceInformationContrat($"{GetType().Name} - SimulerBulletin terminé", cnxDia.adresseEnCours, contrat);
            }
        }

        /// <summary>
        /// Traite le maintien au net
        /// </summary>
        /// <param name="variablesCalcul">Les variables de calcul</param>
        /// <param name="contrat">Le contrat</param>
        /// <param name="memoiresContrat">Les mémoires de contrat</param>
        /// <param name="iABulletin"></param>
        /// <param name="avanc"></param>
        /// <param name="anciennete"></param>
        /// <param name="periodeCalcul"></param>
        /// <param name="moisRegul"></param>
        /// <param name="anneeRegul"></param>
        /// <param name="variablesCalculPeriodePrece"></param>
        /// <param name="cumulAnt"></param>
        /// <param name="modeleBul"></param>
        /// <param name="tablePC"></param>
        /// <returns></returns>
        /// <param name="lignesBulletinOrigine"></param>
        internal BRIDATOEnrVariable[] TraiterMaintienNet (
            BRIDATOEnrVariable[] variablesCalcul, 
            BRIDATOEnrContrat contrat, 
            IEnumerable<MemoireBulletin> memoiresContrat,
            IABulletin iABulletin,
            BRIDATOEnrAvancement_dossier avanc,
            AncienneteComplet[] anciennete,
            Periode periodeCalcul,
            FichierBulletin lignesBulletinOrigine,
            int moisRegul,
            int anneeRegul,
            BRIDATOEnrVariable[] variablesCalculPeriodePrece,
            FichierBulletin cumulAnt,
            string modeleBul,
            BRIDATOTableParametre_conventionnel tablePC
        )
        {
            // IJSS variable codes. At least one must be present for the maintenance to apply.
            int[] listeVarIJSS = { 284, 285, 286, 304, 305, 306, 365, 366, 367 };
            // Variable natures that count as reverse-pay elements.
            string[] listeNatPaieEnvers = { "E", "A", "G" };

            // Si aucune variable d'IJSS n'est saisie, ou la convention collective n'a pas le maintien au net activé,
            // ou un élément de paye d'envers est saisi
            if (variablesCalcul.Count(v => v.iCode.In(listeVarIJSS)) == 0 || 
                !tablePC.enregistrements.FirstOrDefault(pc => pc.sCode == contrat.sPcCode).bMaintienNet ||
                variablesCalcul.Count(v => v.sNat.In(listeNatPaieEnvers)) != 0)
            {
                // Any one of the three conditions returns the input array unchanged, and the
                // engine is not run.
                return variablesCalcul;
            }
            
            // Memory 16 is shared with the engine, and its value selects the mode for the next
            // Executer call. The first run uses 1.
            memoiresContrat.First(m => m.Numero == 16).Valeur = 1;

            KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>> bulletinEtLignes2 = iABulletin.Executer(
                avanc.Periode.Month,
                avanc.Periode.Year,
                contrat,
                contrat.oSalarie,
                contrat.oEtablissement,
                anciennete,
                variablesCalcul,
                cumulAnt,
                memoiresContrat,
                modeleBul,
                lignesBulletinOrigine,
                moisRegul,
                anneeRegul,
                variablesCalculPeriodePrece);

            // Rubric 9950 rMt8 from the first run is kept as the reference charge.
            double tChargePatroRG = bulletinEtLignes2.Value.FirstOrDefault(lb => lb.idRub == 9950).rMt8;
            
            // The second run uses mode 2 on the same memories and inputs.
            memoiresContrat.First(m => m.Numero == 16).Valeur = 2;
            
            KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>> bulletinEtLignes1 = iABulletin.Executer(
                avanc.Periode.Month,
                avanc.Periode.Year,
                contrat,
                contrat.oSalarie,
                contrat.oEtablissement,
                anciennete,
                variablesCalcul,
                cumulAnt,
                memoiresContrat,
                modeleBul,
                lignesBulletinOrigine,
                moisRegul,
                anneeRegul,
                variablesCalculPeriodePrece);

            // The IJ line is rubric 6485 from the second run.
            BRIDATOEnrLigne_bulletin ligneIJ = bulletinEtLignes1.Value.FirstOrDefault(lb => lb.idRub == 6485);

            // On a pas de ligne IJ => Les IJ on probablement été calculé avec un arrêt modifié
            if (ligneIJ == null)
            {
                return variablesCalcul;
            }

            // Example: first-run 9950 rMt8 of 2000, second-run 1700, IJ rMt3 of 400. Then
            // tChargePatro is 1700 + 400 = 2100 and tChargePatroRG is 2000 - 400 = 1600.
            double mtIJ = ligneIJ.rMt3;
            double tChargePatro = bulletinEtLignes1.Value.FirstOrDefault(lb => lb.idRub == 9950).rMt8 + mtIJ;
            tChargePatroRG -= mtIJ;

            // Memory 16 is reset to 0 before the remaining exits.
            memoiresContrat.First(m => m.Numero == 16).Valeur = 0;

            // When the second-run charge plus IJ is below the reference charge, no variable is
            // added. With the example values, 2100 is not below 1600, so processing continues.
            if (tChargePatro < tChargePatroRG)
            {
                return variablesCalcul;
            }

            // The amount starts from the adjusted reference charge, which is 1600 in the example.
            double montantAVerser = tChargePatroRG;

            var varNonIssues = 
                variablesCalcul.Where(v => v.iCode == 6485);
            
            if (varNonIssues.Count() > 0)
            {
                // Only the first variable with code 6485 is checked. When its rElt7 is 1, the IJ
                // line's rMt1 minus rMt2 is added. For example, 1600 + (120 - 15) gives 1705.
                if (varNonIssues.First().rElt7 == 1)
                {
                    double totalImpot = ligneIJ.rMt1;
                    double CRDS = ligneIJ.rMt2;
                    montantAVerser += totalImpot - CRDS;
                }
            }
            
            // The added variable uses the same id -1 convention as simulations. It covers the
            // whole calculation period. Its nature "E" is one of the reverse-pay natures, so
            // passing the returned array back in would take the early return.
            BRIDATOEnrVariable var288 = new BRIDATOEnrVariable()
            {
                idId = -1,
                iCode = 288,
                idCtt = contrat.idId,
                DateDeb = periodeCalcul.Debut,
                DateFin = periodeCalcul.Fin,
                sLib = "Maintien au net",
                sNat = "E",
                rMtSal = montantAVerser
            };

            // A new array is returned, and the caller's array is left unchanged.
            return variablesCalcul.Append(var288).ToArray();
        }
    }
}
