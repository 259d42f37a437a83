/*
 * Generates the DSN files still pending for the current payroll period of the current dossier and
 * files each one in the GED export folder. Executer runs GenererDsns, which uses the payroll
 * period to find the supervisor progress record and stops early if that record is missing or has
 * nothing to generate. It then takes the period's supervisor DSN rows that are in preparation or
 * generation and runs GenererDsn on each. GenererDsn writes the file to the session temp folder,
 * adds it to the GED tagged with the DSN id, marks the row generated and deletes the temp file. A
 * finally block recomputes the pending flag and saves the progress record unless a stop was
 * requested.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier.Superviseur;
using BRIDATO.SQL;

using Bridato.UtilsDivers;

using BridatoDsn.Contexte.Dossier;
using BridatoDsn.Entites.Dossier;
using BridatoDsn.Metier;

using BRIDATOEnrDonnees_superviseur_dsn = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrDonnees_superviseur_dsn;
using BRIDATOTableDonnees_superviseur_dsn = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableDonnees_superviseur_dsn;

namespace BRIDATO.PaieExpert.Metier.Traitements.Dossier.Dsn
{
    /// <summary>
    /// Chargé de la génération de DSN pour la paie en cours.
    /// </summary>
    public sealed class GenerationDsn : TraitementDsn
    {
        /// <summary>
        /// Nom du répertoire de la GED du cabinet qui doit recevoir les fichiers DSNs générés.
        /// </summary>
        private const string NomRubArboGedExportDsn = "Export DSN";

        /// <summary>
        /// Données de la DSN.
        /// </summary>
        private readonly MetierPaieAccesDonnees donneesDsn;

        /// <summary>
        /// Métier de la DSN.
        /// </summary>
        private readonly MetierDsn metierDsn;

        /// <summary>
        /// Métier de la GED.
        /// </summary>
        private readonly BRIDATOMetierGed metierGed;

        /// <summary>
        /// Répertoire temporaire pour le traitement en cours.
        /// </summary>
        private readonly string repTemp;

        /// <summary>
        /// Numéro de l'élément de la GED où l'on enregistre les DSNs.
        /// </summary>
        private readonly long idArboGedExportDsn;

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="cDia">Connexion au modèle DiaClient fait par le gérant.</param>
        /// <param name="gCnxSuperviseur">Connexion au modèle superviseur fait par le gérant.</param>
        /// <param name="ns">Indique si l'on s'arrête immédiatement.</param>
        /// <param name="e">Gestion des exceptions.</param>
        /// <param name="repertoireTemp">Répertoire temporaire de la session.</param>
        public GenerationDsn(BRIDATOBddDiaClientCnx cDia, GestionSuperviseur gCnxSuperviseur, Func<bool> ns, ExceptionAction e,
                             string repertoireTemp) : base(cDia, gCnxSuperviseur, ns, e)
        {
            donneesDsn = new MetierPaieAccesDonnees(cnxCommun, cnxDsn);
            metierDsn = new MetierDsn {MetierAccesDonnees = donneesDsn};
            metierGed = new BRIDATOMetierGed(cnxDia);
            // Looks up the GED folder by its label for the current address once, at construction;
            // if no folder matches, the id falls back to 0.
            idArboGedExportDsn = metierGed.getArbogedFromLibelle(NomRubArboGedExportDsn, cnxDia.iAdrIdEnCours)?.idId ?? 0;
            repTemp = repertoireTemp;
        }

        public override void Executer()
        {
            GenererDsns();
        }

        /// <summary>
        /// Génère les DSN.
        /// </summary>
        private void GenererDsns()
        {
            // The payroll link supplies the period (sAaaammIpaie) used to pick the progress
            // record.
            BRIDATOEnrPp_tbord ppTBord = RecupererLiaisonPaie();

            BRIDATOTableAvancement_dossier avancementSuperviseurDossier = new BRIDATOTableAvancement_dossier(cnxSuperviseur);
            // Of the dossier's progress records, the first whose period equals the payroll period
            // is used.
            BRIDATOEnrAvancement_dossier avancement =
                avancementSuperviseurDossier.RecupererAvancementDunDossier((int)cnxDia.adresseEnCours.idId)
                                            .FirstOrDefault(ad => ad.sPeriode == ppTBord.sAaaammIpaie);

            // With no progress record, a warning is traced and nothing is generated, and no flag
            // is changed.
            if (avancement == null)
            {
                Trace.TraceWarning("Avancement superviseur non renseigné pour la période " +
                                   $"{ppTBord.sAaaammIpaie} du dossier {cnxDia.adresseEnCours.idId}");

                return;
            }

            // A false flag means the supervisor has no DSN pending for this period.
            if (avancement.bDsnAGenerer == false)
            {
                return;
            }

            BRIDATOTableDonnees_superviseur_dsn donneesSuperviseurDsn = new BRIDATOTableDonnees_superviseur_dsn(cnx);

            try
            {
                // ToList fixes the set of rows before the loop changes their states, and ordering
                // by idEtab processes establishments in ascending id order.
                var donneesDsn =
                    donneesSuperviseurDsn.enregistrements.Where(dsd => dsd.sPeriode == avancement.sPeriode
                                                                       && dsd.Etat.In(BRIDATOEnrDonnees_superviseur_dsn.EtatDsn
                                                                                         .EnPreparation,
                                                                                      BRIDATOEnrDonnees_superviseur_dsn.EtatDsn
                                                                                         .EnGeneration))
                                         .OrderBy(dsd => dsd.idEtab)
                                         .ToList();

                if (donneesDsn.Count == 0)
                {
                    return;
                }

                foreach (BRIDATOEnrDonnees_superviseur_dsn dedsSuperviseur in donneesDsn)
                {
                    // Checked before each DSN; returning here still runs the finally block.
                    if (GetNeedToStop()) // Traitement stoppé.
                    {
                        return;
                    }

                    // The row is saved as EnGeneration before the file is built, so a row
                    // interrupted mid-generation keeps that state and is selected again on the
                    // next run.
                    if (dedsSuperviseur.Etat == BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.EnPreparation)
                    {
                        dedsSuperviseur.Etat = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.EnGeneration;
                        donneesSuperviseurDsn.SauvegardeEnregistrement(dedsSuperviseur);
                    }
                    else if (dedsSuperviseur.Etat != BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.EnGeneration)
                    {
                        continue;
                    }

                    GenererDsn(dedsSuperviseur);
                    // Saves what GenererDsn set: Generee on success, or a comment on failure with
                    // the state left at EnGeneration, so the row is retried later.
                    donneesSuperviseurDsn.SauvegardeEnregistrement(dedsSuperviseur);
                }
            }
            finally
            {
                // Runs even after an exception or a stop, and the flag stays true while any row of
                // the period is still pending; for example, three rows with two generated and one
                // failed leave it true.
                avancement.bDsnAGenerer =
                    donneesSuperviseurDsn.enregistrements.Any(dsd => dsd.sPeriode == avancement.sPeriode
                                                                     && dsd.Etat.In(BRIDATOEnrDonnees_superviseur_dsn.EtatDsn
                                                                                       .EnPreparation,
                                                                                    BRIDATOEnrDonnees_superviseur_dsn.EtatDsn
                                                                                       .EnGeneration));

                // Progress is not saved while the stop flag is set.
                if (!GetNeedToStop())
                {
                    avancementSuperviseurDossier.SauvegardeEnregistrement(avancement);
                }
            }
        }

        /// <summary>
        /// Génère la DSN demandée par le superviseur.
        /// </summary>
        /// <param name="dsnSuperviseur">Données superviseur de la DSN à générer.</param>
        private void GenererDsn(BRIDATOEnrDonnees_superviseur_dsn dsnSuperviseur)
        {
            // Single throws if no DSN, or more than one, has this id; the exception leaves
            // GenererDsns through its finally block.
            BridatoDsn.Entites.Dossier.Dsn dsn = BRIDATOTableDsn.EnrToEntite(donneesDsn.ContexteDossier.TableDsn.enregistrements.Single(d => d.idId == dsnSuperviseur.idDsn));

            // An empty or null result means generation failed; otherwise it is a file name
            // relative to repTemp.
            string nomFichierDsn = metierDsn.GenererDsn(dsn, repTemp, true);

            if (string.IsNullOrEmpty(nomFichierDsn))
            {
                dsnSuperviseur.sCommentaire = "Echec de génération du fichier DSN";

                return;
            }

            nomFichierDsn = Path.Combine(repTemp, nomFichierDsn);

            AjouterFichierDsnDansGed(nomFichierDsn, dsn.Id);

            // The state becomes Generee only once the GED add has returned; if that call throws,
            // the row stays EnGeneration and the temp file is not deleted.
            dsnSuperviseur.Etat = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.Generee;

            // The temp copy is removed only after the GED has received the file from this path.
            File.Delete(nomFichierDsn);
        }

        /// <summary>
        /// Ajoute le fichier DSN dans la GED.
        /// </summary>
        /// <param name="fichierDsn">Chemin du fichier.</param>
        /// <param name="idDsn">Identifiant de la DSN</param>
        private void AjouterFichierDsnDansGed(string fichierDsn, long idDsn)
        {
            // Only the file name, without its folder, is stored as the document name.
            BRIDATOEnrDocument document = new BRIDATOEnrDocument {sNom = Path.GetFileName(fichierDsn)};

            BRIDATOEnrDoc_arbo_adr docArboAdr = new BRIDATOEnrDoc_arbo_adr
            {
                idArboged = idArboGedExportDsn,
                idAdr = cnxDia.iAdrIdEnCours,
                oDocument = document
            };

            // The returned record carries the idId used to tag the document.
            docArboAdr = metierGed.ajouteDocument(docArboAdr, fichierDsn, false);

            // The DSN_ID criterion holds the DSN id as text, linking the GED document back to its
            // DSN.
            metierGed.affecteCritere(new[] {docArboAdr.idId}, "DSN_ID", idDsn.ToString());
        }
    }
}
