/*
 * Reads, checks, saves, duplicates and deletes modulation records attached to an adhesion, each
 * holding a modulated rate and a start and end date. The public save turns business objects into
 * records, loading the stored record first when the object already has an id, then hands them to
 * the private save. The private save checks every record and writes only if none fails.
 * Duplication copies one modulation onto the matching adhesion of each other establishment in the
 * dossier and checks each copy on its own. Propagation rewrites the rate of records elsewhere that
 * have the same dates.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.Util;
using Bridato.UtilsDivers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierModulation_chomage : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// One table access object per instance, built on the connection from the base class and
        /// shared by every method here.
        /// </summary>
        readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableModulation_chomage tableModulationChomage = null;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="_cnx"></param>
        public BRIDATOMetierModulation_chomage(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableModulationChomage = new BRIDATOTableModulation_chomage(cnx);
        }

        /// <summary>
        /// Permet de récupérer les modulations chômage d'une adhesion
        /// </summary>
        /// <param name="adhesionID"></param>
        /// <returns></returns>
        public BRIDATOModulationChomage[] RecupererModulationChomageSelonAdhesion(int adhesionID)
        {
            // Each stored row of the adhesion is wrapped in a business object.
            return tableModulationChomage.RecupererParAdhesion(adhesionID).Select(enr => new BRIDATOModulationChomage(enr)).ToArray();
        }

        /// <summary>
        /// Permet de récupérer une modulation chômage
        /// </summary>
        /// <param name="modulationChomageID"></param>
        /// <returns></returns>
        public BRIDATOEnrModulation_chomage RecupererModulationChomage(int modulationChomageID)
        {
            // Returns the raw record; the public save and the propagation use it as the base to
            // copy values onto.
            return tableModulationChomage.SelectUnEnregistrement(modulationChomageID);
        }


        /// <summary>
        /// All-or-nothing: every record is checked before anything is written, so one invalid
        /// record blocks the whole batch.
        /// </summary>
        private BRIDATOModulationChomage[] SauvegarderModulationChomage(BRIDATOEnrModulation_chomage[] enrs)
        {
            List<BRIDATOMetierPaieExpert.Erreur> erreurs = new List<BRIDATOMetierPaieExpert.Erreur>();
            foreach (var enr in enrs)
            {
                // idEtab is not passed, so an overlap here is reported on field "DateDebut" and
                // not "Duplicate".
                erreurs.AddRange(VerifierModulationChomage(enr));
            }
            if (erreurs.Count == 0)
                return tableModulationChomage.SauvegardeEnregistrements(enrs).Select(enr => new BRIDATOModulationChomage(enr)).ToArray();

            // Only the first collected error reaches the caller, as its message and field.
            throw new Erreur.BRIDATOErreurException(erreurs[0].Message, erreurs[0].Champ);
        }


        public BRIDATOModulationChomage[] SauvegarderModulationChomage(BRIDATOModulationChomage[] modulationsChomage)
        {
            List<BRIDATOEnrModulation_chomage> enrs = new List<BRIDATOEnrModulation_chomage>();

            foreach (BRIDATOModulationChomage modulationChomage in modulationsChomage)
            {
                BRIDATOEnrModulation_chomage enr = new BRIDATOEnrModulation_chomage();
                // An id of 0 means a new record, built from an empty one. Any other id reloads the
                // stored record so the copy starts from it.
                if (modulationChomage.idId != 0)
                    enr = RecupererModulationChomage(modulationChomage.idId);
                modulationChomage.CopierValeursVersEnr(ref enr);
                enrs.Add(enr);
            }

            return SauvegarderModulationChomage(enrs.ToArray());
        }


        /// <summary>
        /// Permet de sauvegarder une modulation chômage
        /// </summary>
        /// <param name="modulationChomage"></param>
        /// <returns></returns>
        public int SauvegarderModulationChomage(BRIDATOModulationChomage modulationChomage)
        {
            var resultSauvegardes = SauvegarderModulationChomage(new BRIDATOModulationChomage[] { modulationChomage });
            // Returns the idAdh of the first saved record, or 0 when the save gives back null or
            // an empty array.
            return resultSauvegardes?.FirstOrDefault()?.idAdh ?? 0;
        }

        public void SauvegarderModulationChomagePourDuplication(BRIDATOEnrModulation_chomage[] enrs)
        {
           // Writes with no check, so the caller must check first, as the duplication does.
           tableModulationChomage.SauvegardeEnregistrements(enrs);
            
        }

        /// <summary>
        /// Permet de vérifier une modulation chômage
        /// </summary>
        /// <param name="enr"></param>
        /// <param name="idEtab"></param>
        /// <returns></returns>
        public List<Erreur> VerifierModulationChomage(BRIDATOEnrModulation_chomage enr, int idEtab = 0)
        {
            List<Erreur> erreurs = new List<Erreur>();

            // A null record yields a single error at once, since every later check reads its
            // fields.
            if (enr == null)
            {
                erreurs.Add(new Erreur("Modulation chômage invalide"));
                return erreurs;
            }

            // The allowed rate range depends on the current pay period: from the deb date onward
            // it is 2.95 to 5.00, before it 3.00 to 5.05. A rate of 2.97 passes in the first case
            // and fails in the second.
            DateTime periode = RecupererPeriodePaie();
            DateTime deb = new DateTime(2025, 05, 01);
            bool pPostAvril2025 = periode >= deb;
            // selon période de paie utilisée
            double lowTaux = pPostAvril2025 ? 2.95 : 3.00;
            double highTaux = pPostAvril2025 ? 5.00 : 5.05;

            // Both bounds are inclusive. A rate error does not stop the checks, so date errors are
            // still gathered with it.
            if (enr.rTauxModule < lowTaux || enr.rTauxModule > highTaux)
            {
                erreurs.Add(new Erreur($"Le taux modulé doit être compris entre {lowTaux}% et {highTaux}%", "rTauxModule"));
            }

            // A missing date ends the checks early, because both dates are needed for parsing and
            // for the overlap test.
            if (string.IsNullOrEmpty(enr.dDateDebut))
            {
                erreurs.Add(new Erreur("La date de début de validité est obligatoire", "DateDebut"));
                return erreurs;
            }

            if (string.IsNullOrEmpty(enr.dDateFin))
            {
                erreurs.Add(new Erreur("La date de fin de validité est obligatoire", "Datefin"));
                return erreurs;
            }

            // Dates are stored as strings in the AUUUUMMJJ format.
            DateTime dateDebut = enr.dDateDebut.DateChaineVersDateTime(BRIDATODate.Format.AUUUUMMJJ);
            DateTime dateFin = enr.dDateFin.DateChaineVersDateTime(BRIDATODate.Format.AUUUUMMJJ);

            // Equal start and end dates are accepted, giving a one-day period.
            if (dateDebut > dateFin)
            {
                erreurs.Add(new Erreur("La date de fin doit être supérieure à la date début", "DateDebut"));
            }

            // Overlap is only tested once the adhesion is known, against the other records of the
            // same adhesion.
            if (enr.idAdh != 0)
            {
                BRIDATOTableEtablissement tableEtab = new BRIDATOTableEtablissement(cnx);
                foreach (BRIDATOEnrModulation_chomage enrBdd in tableModulationChomage.RecupererParAdhesion(enr.idAdh))
                {
                    // The record being saved is skipped, so updating a record never clashes with
                    // its own stored version.
                    if (enr.idId != enrBdd.idId)
                    {
                        // Stored rows missing either date are ignored in the overlap test.
                        if (!string.IsNullOrEmpty(enrBdd.dDateDebut) && !string.IsNullOrEmpty(enrBdd.dDateFin))
                        {
                            DateTime dbDateDebut = enrBdd.dDateDebut.DateChaineVersDateTime(BRIDATODate.Format.AUUUUMMJJ);
                            DateTime dbDateFin = enrBdd.dDateFin.DateChaineVersDateTime(BRIDATODate.Format.AUUUUMMJJ);

                            Periode p1 = new Periode(dateDebut, dateFin);
                            Periode p2 = new Periode(dbDateDebut, dbDateFin);

                            if (p1.Chevaucher(p2))
                            {
                                // With an establishment id, the error names it and uses field
                                // "Duplicate". That field is the one the duplication message
                                // filters on.
                                if (idEtab != 0)
                                {
                                    BRIDATOEnrEtablissement etab = tableEtab.SelectUnEnregistrement(new BRIDATOEnrEtablissement { idId = idEtab });

                                    // Falls back to the numeric id when the establishment or its
                                    // label is missing.
                                    string libEtab = etab != null && !string.IsNullOrEmpty(etab.sLibelle) ? etab.sLibelle : idEtab.ToString();

                                    erreurs.Add(new Erreur($"La période saisie chevauche une période existante sur l'établissement {libEtab}", "Duplicate"));
                                }
                                else
                                {
                                    erreurs.Add(new Erreur("La période saisie chevauche une période existante", "DateDebut"));
                                }

                            }
                        }
                    }
                }
            }

            return erreurs;
        }

        /// <summary>
        /// Permet de dupliquer les modulations chômage vers les établissements paramétrés
        /// </summary>
        /// <param name="idEtabEnCours"></param>
        /// <param name="typeOrganisme"></param>
        /// <param name="modulationChomage"></param>
        /// <returns></returns>
        public string DupliquerModulationChomageVersEtablissements(int idEtabEnCours, string typeOrganisme, BRIDATOModulationChomage modulationChomage)
        {
            BRIDATOMetierOrganisme metierOrganisme = new BRIDATOMetierOrganisme(cnxDia);

            // Distinct makes each establishment appear once even when it has several adhesions.
            IEnumerable<int> idsEtabs = metierOrganisme.RecupererAdhesionEtabDuDossier().Select(ae => ae.idEtab).Distinct();

            List<BRIDATOEnrModulation_chomage> enrsAModifier = new List<BRIDATOEnrModulation_chomage>();
            List<Erreur> erreurs = new List<Erreur>();

            foreach (int idEtabPortee in idsEtabs)
            {
                if (idEtabPortee != idEtabEnCours)
                {
                    BRIDATOEnrAdhesion enrAdh = metierOrganisme.RecupererAdhesionSelonType(idEtabPortee, typeOrganisme);

                    // Establishments with no adhesion of this organism type are skipped, as is the
                    // source adhesion itself.
                    if (enrAdh != null && enrAdh.idId != modulationChomage.idAdh)
                    {
                        BRIDATOEnrModulation_chomage enr = new BRIDATOEnrModulation_chomage();
                        modulationChomage.CopierValeursVersEnr(ref enr);

                        // The id is reset to 0 so the copy is saved as a new row under the target
                        // adhesion.
                        enr.idId = 0;
                        enr.idAdh = enrAdh.idId;

                        // Passing idEtabPortee labels overlap errors with the target
                        // establishment.
                        List<Erreur> erreursModification = VerifierModulationChomage(enr, idEtabPortee);

                        if (erreursModification.Count != 0)
                        {
                            // A failing copy only skips its own establishment; the valid copies
                            // are still saved below.
                            erreurs.AddRange(erreursModification);
                            // on ne duplique pas dans l'etablissement en question
                        }
                        else
                        {
                            enrsAModifier.Add(enr);
                        }

                    }
                }
            }

            if (enrsAModifier.Count > 0)
            {
                SauvegarderModulationChomagePourDuplication(enrsAModifier.ToArray());
            }


            string message = "";
            if (erreurs.Count != 0)
            {
                // Only overlap errors reach the message, one per line with an HTML break. Rate or
                // date errors on copies make the copy skip silently. An empty string means no
                // overlap was found.
                var lenrs = erreurs.Where(e => e.Champ.Equals("Duplicate")).Select(e => e.Message);
                foreach (string msg in lenrs)
                {
                    message += msg + "<br />";
                }
            }
            return message;
        }

        /// <summary>
        /// Permet de modifier les modulations chômage des établissements paramétrés si elles ont des caractéristiques communes à la modulation à copier.
        /// </summary>
        /// <param name="idEtabEnCours"></param>
        /// <param name="typeOrganisme"></param>
        /// <param name="modulationACopier"></param>
        /// <returns></returns>
        public int ModifierModulationChomageDesEtablissements(int idEtabEnCours, string typeOrganisme, BRIDATOModulationChomage modulationACopier)
        {
            // Rates are changed with no check, and only records that already exist elsewhere are
            // touched.
            BRIDATOMetierOrganisme metierOrganisme = new BRIDATOMetierOrganisme(cnxDia);

            IEnumerable<int> idsEtabs = metierOrganisme.RecupererAdhesionEtabDuDossier().Select(ae => ae.idEtab).Distinct();

            List<BRIDATOEnrModulation_chomage> enrsAModifier = new List<BRIDATOEnrModulation_chomage>();


            foreach (int idEtabPortee in idsEtabs)
            {
                if (idEtabPortee != idEtabEnCours)
                {
                    BRIDATOEnrAdhesion enrAdh = metierOrganisme.RecupererAdhesionSelonType(idEtabPortee, typeOrganisme);
                    if (enrAdh == null)
                        continue;

                    BRIDATOModulationChomage[] modulations = RecupererModulationChomageSelonAdhesion(enrAdh.idId);

                    foreach (BRIDATOModulationChomage modulationBdd in modulations)
                    {
                        // Dates are compared as strings. A record dated the same as the source but
                        // with rate 3.5 when the source has 4.0 gets 4.0. A record with the same
                        // rate is left alone.
                        if (modulationBdd.dDateDebut == modulationACopier.dDateDebut &&
                            modulationBdd.dDateFin == modulationACopier.dDateFin &&
                            modulationBdd.rTauxModule != modulationACopier.rTauxModule)
                        {
                            // The raw record is reloaded so that only its rate is changed before
                            // saving.
                            BRIDATOEnrModulation_chomage enr = RecupererModulationChomage(modulationBdd.idId);

                            enr.rTauxModule = modulationACopier.rTauxModule;

                            enrsAModifier.Add(enr);                            
                        }
                    }
                 
                }
            }

            if (enrsAModifier.Count > 0)
            {
                tableModulationChomage.SauvegardeEnregistrements(enrsAModifier.ToArray());
            }

            // The result is the number of records rewritten, 0 when none matched.
            return enrsAModifier.Count;
        }


        /// <summary>
        /// Permet de supprimer une modulation chomage
        /// </summary>
        /// <param name="modulationChomageID"></param>
        public void SupprimerModulationChomage(int modulationChomageID)
        {
            // Loads the record by id, then deletes it as a one-element batch.
            tableModulationChomage.DeleteEnregistrements(new BRIDATOEnrModulation_chomage[] { RecupererModulationChomage(modulationChomageID) });
        }
    }
}
