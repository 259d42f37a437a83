/*
 * Manages chains of contract activities linked through iActPrec, and copies a contract's dependent
 * data (schedules, theoretical hours, base salaries, reference values, hardship records,
 * membership lines, affiliations) onto another contract. Chain lookups search only the in-memory
 * tableContrat.enregistrements set, which ObtenirActivitesPourContrats fills from the employees'
 * ids before walking backward and forward. ImporterContrat rewrites an existing destination
 * contract from a source one. AjouterAvenant closes a contract the day before the amendment date,
 * creates a linked successor and runs the same copy helpers on it. After an amendment,
 * supervisor-bulletin rows are removed for earlier activities and created for the new one
 * according to the current pay period. A warning text is also built when contract dates are edited
 * while a payslip covers the stored dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.Util;
using Bridato.UtilsDivers;

namespace BRIDATO.PaieExpert.Metier.Activite
{
    public class BRIDATOMetierActivite : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// Its enregistrements list is the only data searched by ObtenirActivitePrec and
        /// ObtenirActiviteSuiv, so it must be loaded by RecupererParSalaries before any chain walk.
        /// </summary>
        private readonly BRIDATOTableContrat tableContrat;
        private readonly BRIDATOTableHeures_theorique tableHeures_theorique;
        private readonly BRIDATOTableSalaire_de_base tableSalaireDeBase;
        private readonly BRIDATOTableReferentiel_valeur_contrat tableReferentiel_valeur_contrat;
        private readonly BRIDATOTableBulletin tableBul;
        private readonly BRIDATOTableHoraire_contrat tableHoraire_Contrat;
        private readonly BRIDATOTableHoraire tableHoraire;
        private readonly BRIDATOTableHoraire_heure_theo tableHoraire_Heure_Theo;
        private readonly BRIDATOTableDonnees_superviseur_bulletin tableDonneesSuperviseurBulletin;

        /// <summary>
        /// All table helpers share the base class connection cnx; the business helpers created
        /// later in the methods use cnxDia instead.
        /// </summary>
        public BRIDATOMetierActivite(BRIDATOBddDiaClientCnx cnxD) : base(cnxD)
        {
            tableContrat = new BRIDATOTableContrat(cnx);
            tableHeures_theorique = new BRIDATOTableHeures_theorique(cnx);
            tableSalaireDeBase = new BRIDATOTableSalaire_de_base(cnx);
            tableReferentiel_valeur_contrat = new BRIDATOTableReferentiel_valeur_contrat(cnx);
            tableBul = new BRIDATOTableBulletin(cnx);
            tableHoraire_Contrat = new BRIDATOTableHoraire_contrat(cnx);
            tableHoraire = new BRIDATOTableHoraire(cnx);
            tableHoraire_Heure_Theo = new BRIDATOTableHoraire_heure_theo(cnx);
            tableDonneesSuperviseurBulletin = new BRIDATOTableDonnees_superviseur_bulletin(cnx);
        }

        /// <summary>
        /// Returns one ListeActivite per input contract, in input order. For each contract it walks
        /// backward through iActPrec links, then forward, then sorts the chain by entry date.
        /// Example: chain A→B→C starting from B gives [A, B, C]. Only the forward walk receives
        /// periode, so it stops at the first successor that does not overlap the period.
        /// </summary>
        internal ListeActivite[] ObtenirActivitesPourContrats(IEnumerable<BRIDATOEnrContrat> ctts, Periode periode = null)
        {
            var activites = new List<ListeActivite>();
            // Distinct avoids loading the same employee's contracts twice when several input
            // contracts belong to the same employee.
            tableContrat.RecupererParSalaries(ctts.Select(c => c.oSalarie.idId).Distinct());
            foreach (var ctt in ctts)
            {
                var tempActivites = new List<BRIDATOEnrContrat> {ctt};

                var tempActivite = ctt;

                // The backward walk ignores periode, so every linked predecessor is collected
                // whatever its dates. The loop ends as soon as a lookup returns null.
                do
                {
                    //Remonte vers le passé tant qu'on rencontre des activités
                    tempActivite = ObtenirActivitePrec(tempActivite);
                    if (tempActivite != null)
                    {
                        tempActivites.Add(tempActivite);
                    }
                } while (tempActivite != null);

                tempActivite = ctt;
                do
                {
                    //Remonte vers le futur tant qu'on rencontre des activités
                    tempActivite = ObtenirActiviteSuiv(tempActivite, periode);
                    if (tempActivite != null)
                    {
                        tempActivites.Add(tempActivite);
                    }
                } while (tempActivite != null);

                // The chronological order is required by EstDernierActDuCtt, which takes the last
                // entry as the latest activity.
                tempActivites = tempActivites.OrderBy(c => c.DateEntree).ToList();
                // The start date is the minimum over the whole unfiltered chain, while the list is
                // filtered. An activity is kept when there is no period, when its dates overlap
                // the period, or when it is flagged bRappele. This filter applies to the starting
                // contract too, so it can be missing from its own list.
                activites.Add(new ListeActivite(tempActivites.Min(c => c.DateEntree),
                    tempActivites.Where(c => periode == null 
                        || periode.Chevaucher(new Periode(c.DateEntree, c.DateSortie)) 
                        || c.bRappele).ToList(), 
                    ctt));
            }

            return activites.ToArray();
        }

        internal ListeActivite ObtenirActivitesPourContrat(BRIDATOEnrContrat ctt, Periode periode = null)
        {
            // ObtenirActivitesPourContrats yields one entry per input contract, so with a single
            // contract this is never null.
            return ObtenirActivitesPourContrats(new[] { ctt }, periode).FirstOrDefault();
        }

        /// <summary>
        /// Récupère l'activité antèrieure à l'activité
        /// </summary>
        protected BRIDATOEnrContrat ObtenirActivitePrec(BRIDATOEnrContrat activite, Periode periode = null)
        {

            // Finds the loaded record whose id equals the activity's iActPrec. Excluding the
            // activity's own id makes a self-referencing contract end the walk instead of
            // returning itself. It returns null when no loaded record matches.
            return tableContrat.enregistrements.FirstOrDefault(c => c.idId == activite.iActPrec 
                && c.idId != activite.idId
                && (periode == null || periode.Chevaucher(new Periode(c.DateEntree, c.DateSortie))));
        }

        /// <summary>
        /// Récupère l'activité postérieure à l'activité
        /// </summary>
        protected BRIDATOEnrContrat ObtenirActiviteSuiv(BRIDATOEnrContrat activite, Periode periode = null)
        {
            // A successor is any loaded record that points back to this activity. If several do,
            // the first one in enregistrements order wins.
            return tableContrat.enregistrements.FirstOrDefault(c => c.iActPrec == activite.idId
                && c.idId != activite.idId
                && (periode == null || periode.Chevaucher(new Periode(c.DateEntree, c.DateSortie))));
        }

        /// <summary>
        /// True when the activity is the latest-starting entry of its own chain, after period
        /// filtering. The filtered list must not be empty, otherwise the index is -1.
        /// </summary>
        internal bool EstDernierActDuCtt(BRIDATOEnrContrat activite, Periode periode = null)
        {
            ListeActivite tempListeActivites = ObtenirActivitesPourContrat(activite, periode);
            return activite.idId == tempListeActivites.activites[tempListeActivites.activites.Count - 1].idId;

        }

        /// <summary>
        /// Deletes the destination's theoretical hours first. If the source has no schedule link,
        /// it stops there and leaves the destination's schedule links untouched. With a schedule
        /// that has no personalised hours, the destination is linked to the same shared schedule.
        /// Otherwise the schedule is duplicated and its theoretical hours are copied and joined to
        /// the copy.
        /// </summary>
        private void CopieHeuresTheoriqueVersContrat(int idCttSrc, int idCttDest)
        {
            tableHeures_theorique.SupprimerHeuresTheoriqueContrat(idCttDest);

            BRIDATOMetierHoraire metierHoraire = new BRIDATOMetierHoraire(cnxDia);

            // Only the first schedule link of the source contract is used. Any others are ignored.
            BRIDATOHoraireContrat horaireContrat = metierHoraire.RecupererHorairesCttDuCtt(idCttSrc).FirstOrDefault();
            if(horaireContrat == null)
            {
                return;
            }
            
            BRIDATOHoraire horaire = metierHoraire.RecupererHoraireParIdEntite(horaireContrat.idHor);

            bool personnaliser = metierHoraire.RecupererHeuresPersonnalisesSiExiste(horaire.idId).Any();

            // Existing schedule links of the destination are removed only once a source schedule
            // is known, so the single link saved below replaces them.
            tableHoraire_Contrat.DeleteEnregistrementsParContrat(idCttDest);

            if (!personnaliser)
            {
                tableHoraire_Contrat.SauvegardeEnregistrement(new BRIDATOEnrHoraire_contrat()
                {
                    idCtt = idCttDest,
                    idHor = horaire.idId,
                });

                return;
            }

            //Création de la nouvelle fiche horaire
            BRIDATOEnrHoraire newEnrHoraire = new BRIDATOEnrHoraire();
            horaire.CopierValeursVersEnr(ref newEnrHoraire);
            // The label records the source contract id so the duplicated schedule can be told
            // apart from the shared one.
            newEnrHoraire.sLibelle = string.Format("Paramétrage spécifique - Copie ctt {0}", idCttSrc);
            BRIDATOEnrHoraire nouvelleFicheHoraire = tableHoraire.SauvegardeEnregistrement(newEnrHoraire);

            tableHoraire_Contrat.SauvegardeEnregistrement(new BRIDATOEnrHoraire_contrat
            {
                idCtt = idCttDest,
                idHor = nouvelleFicheHoraire.idId
            });

            // Copies each theoretical-hour record of the source schedule into a fresh entity. The
            // result of the lookup is indexed by the source schedule id.
            BRIDATOEnrHeures_theorique[] refHTheosPourHoraireSpeSrc = metierHoraire.RecupererHeuresTheosDesFichesHoraires(new[] { horaire.idId })[horaire.idId].Select(heure =>
                {
                    BRIDATOEnrHeures_theorique tempHeuresTheo = new BRIDATOEnrHeures_theorique();
                    heure.CopierValeursVersEnr(ref tempHeuresTheo);
                    return tempHeuresTheo;
                }).ToArray();

            if (!refHTheosPourHoraireSpeSrc.Any())
            {
                return;
            }

            // The ids returned by the save are used to build the schedule/theoretical-hour join
            // rows that point at the new schedule. This is why the hours are saved before the join
            // rows.
            BRIDATOEnrHoraire_heure_theo[] enregistrements =
                tableHeures_theorique.SauvegardeEnregistrements(refHTheosPourHoraireSpeSrc).Select(heure =>
                        new BRIDATOEnrHoraire_heure_theo
                        {
                            idHor = nouvelleFicheHoraire.idId,
                            idHtheo = heure.idId,
                            idId = 0
                        })
                    .ToArray();

            tableHoraire_Heure_Theo.SauvegardeEnregistrements(enregistrements);
        }

        /// <summary>
        /// typeDeCopie picks what is copied. An amendment takes every base salary of the source
        /// over the period except rows with iType 2. An import takes only the last known salary.
        /// Any other value copies nothing, and the destination's salaries are then simply deleted.
        /// </summary>
        private void CopieSalaireDeBaseVersContrat(CopieContrat typeDeCopie, int idCttSrc, int idCttDest, DateTime periode)
        {
            tableSalaireDeBase.DeleteEnregistrementsParContrat(idCttDest);
            List<BRIDATOEnrSalaire_de_base> enregistrements = new List<BRIDATOEnrSalaire_de_base>();
            switch (typeDeCopie)
            {
                case CopieContrat.Avenant:
                    enregistrements.AddRange(
                        tableSalaireDeBase.RecupererParContratSurPeriode(idCttSrc, periode).
                        Where(sBase => sBase.iType != 2)
                            .ToList());
                    break;
                case CopieContrat.Import:
                        BRIDATOEnrSalaire_de_base salaireDeBase =
                            tableSalaireDeBase.RecupererParContratDernierSalaireConnu(idCttSrc, periode);
                        if(salaireDeBase != null)
                        {
                            enregistrements.Add(salaireDeBase);
                        }
                    break;
                default: break;
            }
            if (enregistrements.Count == 0)
            {
                return;
            }

            // Each copy keeps the source values and only the contract id is switched to the
            // destination.
            BRIDATOEnrSalaire_de_base[] newEnregistrements =
                enregistrements.Select(salaire => new BRIDATOEnrSalaire_de_base(salaire) { idCtt = idCttDest })
                    .ToArray();

            if (newEnregistrements.Any())
            {
                tableSalaireDeBase.SauvegardeEnregistrements(newEnregistrements);
            }
        }

        /// <summary>
        /// Replaces the destination's reference values with copies of the source ones. Each copy
        /// goes through the Kbm wrapper so its id can be reset to 0 and its contract id changed
        /// before it is converted back into a table record.
        /// </summary>
        private void CopieReferentielValeurVersContrat(int idCttSrc, int idCttDest)
        {
            tableReferentiel_valeur_contrat.DeleteEnregistrementsParContrat(idCttDest);
            BRIDATOEnrReferentiel_valeur_contrat[] TRVC = tableReferentiel_valeur_contrat.RecupererParContrat(idCttSrc);

            if (TRVC.Length == 0)
            {
                return;
            }

            BRIDATOEnrReferentiel_valeur_contrat[] newTRVC = TRVC.Select(refSrc =>
                        {
                            KbmEnrReferentiel_valeur_contrat refCtt = new KbmEnrReferentiel_valeur_contrat(refSrc);
                            refCtt.idId = 0;
                            refCtt.idCtt = idCttDest;
                            BRIDATOEnrReferentiel_valeur_contrat enr = new BRIDATOEnrReferentiel_valeur_contrat();
                            refCtt.CopierValeursVersEnr(ref enr);
                            return enr;
                        })
                    .ToArray();

            if (newTRVC.Any())
            {
                tableReferentiel_valeur_contrat.SauvegardeEnregistrements(newTRVC);
            }
        }

        /// <summary>
        /// Replaces the destination's hardship records with copies of the source ones, with ids
        /// reset to 0. If the source has none, the destination ends up with none.
        /// </summary>
        private void CopiePenbilitesVersContrat(int idCttSrc, int idCttDest)
        {
            BRIDATOMetierPenibilite metierPenibilite = new BRIDATOMetierPenibilite(cnxDia);
            metierPenibilite.SupprimerPenibilitesContrat(idCttDest);

            List<BRIDATOEnrPenibilite> penibilites = metierPenibilite.RecupererPenibilitesSelonContrat(idCttSrc);
            if (penibilites.Count == 0)
            {
                return;
            }

            BRIDATOPenibilite[] newPenibilites = penibilites.Select(penibilite => new BRIDATOPenibilite(penibilite) { idId = 0, idCtt = idCttDest })
                .ToArray();

            metierPenibilite.SauvegarderPenibilites(newPenibilites);
        }

        /// <summary>
        /// Unlike the other copy helpers, this deletes nothing on the destination first. It copies
        /// the contract's membership lines with ids reset to 0, and copies the adhesion lines they
        /// reference, also with ids reset to 0.
        /// </summary>
        private void CopieAdhesionsVersContrat(int idCttSrc, int idCttDest)
        {
            var tableContrat_adhesion_ligne = new BRIDATOTableContrat_adhesion_ligne(cnx);
            BRIDATOEnrContrat_adhesion_ligne[] adsLignesCtt = tableContrat_adhesion_ligne.RecupererParContrat(idCttSrc);

            if (adsLignesCtt.Length == 0)
            {
                return;
            }

            var newAdhesionLigneCtts = adsLignesCtt.Select(adsLigneContrat => new BRIDATOContratAdhesionLigne(adsLigneContrat)
                    {
                        idId = 0,
                        idCtt = idCttDest
                    })
                .ToArray();

            // The adhesion lines to duplicate are found through the idAl keys carried by the
            // source contract lines.
            int[] oldIdAdhesionLignes = adsLignesCtt.Select(ads => ads.idAl).ToArray();

            var tableAdhesion_ligne = new BRIDATOTableAdhesion_ligne(cnx);
            var adsLigneSrcs = tableAdhesion_ligne.RecupererParListeCles(oldIdAdhesionLignes);
            var newAdhesionLignes = adsLigneSrcs.Select(adsLigneSrc => new BRIDATOAdhesion_ligne(adsLigneSrc) { idId = 0 })
                .ToArray();

            // Contract lines are saved before the adhesion lines, and the copied contract lines
            // keep the idAl values read from the source.
            tableContrat_adhesion_ligne.Sauvegarder(newAdhesionLigneCtts);
            tableAdhesion_ligne.Sauvegarder(newAdhesionLignes);
        }

        /// <summary>
        /// Copie le salaire de base, les heures théoriques. Les paties spécifiques seront apr la suite
        /// </summary>
        public void ImporterContrat(int idCttSrc, int idCttDest)
        {
            // The pay period date is used both as the new entry date and as the reference date for
            // picking the last known salary.
            DateTime periode = RecupererPeriodePaie();

            // The import stops silently, without changing anything, when either contract id is
            // unknown.
            BRIDATOEnrContrat oldContrat = tableContrat.SelectUnEnregistrement(idCttSrc);
            if (oldContrat == null)
            {
                return;
            }

            BRIDATOEnrContrat newContrat = tableContrat.SelectUnEnregistrement(idCttDest);
            if (newContrat == null)
            {
                return;
            }

            var metierContrat = new BRIDATOMetierContrat(cnxDia);

            // Overwrites the destination contract with the source values, but keeps the
            // destination id and employee. It gets a fresh number, resets the state to 0 and
            // starts at the pay period date. Every exit, termination and transfer date is cleared,
            // and the recall flag is turned off.
            BRIDATOContrat contrat = new BRIDATOContrat(oldContrat)
            {
                idId = idCttDest,
                idIdSalarie = newContrat.oSalarie.idId,
                sNumContrat = metierContrat.RecupererProchainNumeroDeContratPourImport(newContrat),
                iEtat = 0,
                dDateEntree = periode.DateTimeVersDateChaine(BRIDATODate.Format.FormatInverseTirets),
                dDateFinPeriode = null,
                dDateFinPrev = null,
                dDateDerJrTvlFc = null,
                dDateTransfert = null,
                dDateAutorisEmbauche = null,
                dDateSortie = null,
                dDateNotifRupture = null,
                dDateSignatureRupture = null,
                dDateProcedLicen = null,
                dDateMoisDsnRupture = null,
                bRappele = false
            };

            tableContrat.Sauvegarder(contrat);

            // Copies run after the contract is saved. Hardship records are copied here but not by
            // AjouterAvenant.
            CopiePenbilitesVersContrat(idCttSrc, idCttDest);

            CopieReferentielValeurVersContrat(idCttSrc, idCttDest);

            CopieHeuresTheoriqueVersContrat(idCttSrc, idCttDest);

            CopieSalaireDeBaseVersContrat(
                CopieContrat.Import,
                idCttSrc, 
                idCttDest, 
                periode);

            CopieAdhesionsVersContrat(idCttSrc, idCttDest);

            new BRIDATOMetierOrganisme(cnxDia).CopierAffiliationsVersContrats(idCttSrc, idCttDest);
        }

        /// <summary>
        /// Ajoute un avenant à un contrat.
        /// Cela vient fermer le contrat d'origine, créer un nouveau ctt et 
        /// créer les enregistrements nécessaires Horaires, Base_horaire, salaires.
        /// </summary>
        public int AjouterAvenant(int idCtt, DateTime dateAvenant)
        {
            // idCtt must name an existing contract, since oldCtt is dereferenced further down
            // whatever the null checks find. Example: an amendment dated 15 March closes the old
            // contract on 14 March, opens the new one on 15 March, and copies salaries using 1
            // March.
            BRIDATOEnrContrat oldCtt = tableContrat.SelectUnEnregistrement(idCtt);

            if (oldCtt != null)
            {
                oldCtt.DateSortie = dateAvenant.AddDays(-1);
                tableContrat.SauvegardeEnregistrement(oldCtt);
            }
            BRIDATOContrat k = new BRIDATOContrat(oldCtt);
            BRIDATOEnrContrat newCtt = new BRIDATOEnrContrat
            {
                oSalarie = oldCtt.oSalarie,
                oEtablissement = oldCtt.oEtablissement,
            };

            // The new record takes all of the old contract's values. Its id is then reset to 0,
            // its dates set, and iActPrec points back at the old contract, which links the two in
            // the activity chain.
            k.ExporterVersBRIDATOEnrContrat(ref newCtt);
            newCtt.idId = 0;
            newCtt.DateEntree = dateAvenant;
            newCtt.DateSortie = null;
            newCtt.iActPrec = idCtt;
            // The saved record is reassigned because it carries the new id needed for the back
            // link and the copies.
            newCtt = tableContrat.SauvegardeEnregistrement(newCtt);
            var newIdCtt = newCtt.idId;

            // The old contract is saved a second time because its forward link iIdCttLien can only
            // be set once the new id exists.
            if (oldCtt != null)
            {
                oldCtt.iIdCttLien = newIdCtt;

                tableContrat.SauvegardeEnregistrement(oldCtt);
            }

            CopieHeuresTheoriqueVersContrat(idCtt, newIdCtt);

            CopieSalaireDeBaseVersContrat(
                CopieContrat.Avenant,
                idCtt, 
                newIdCtt, 
                dateAvenant.PremierJourDuMois());

            CopieReferentielValeurVersContrat(idCtt, newIdCtt);

            CopieAdhesionsVersContrat(idCtt, newIdCtt);

            new BRIDATOMetierOrganisme(cnxDia).CopierAffiliationsVersContrats(idCtt, newIdCtt);

            // Runs after every copy, with the saved successor, so the supervisor rows use the new
            // contract id.
            GererDSBAvenant(newCtt);

            return newIdCtt;
        }

        /// <summary>
        /// S'il y a besoin de changer le DSB d'un contrat parce que celui-ci
        /// a changé ou par ajout d'un avenant
        /// </summary>
        private void GererDSBAvenant(BRIDATOEnrContrat cttAvenant)
        {
            // Both steps use the period built from the current pay period date. Cleanup uses only
            // its start, while creation checks containment.
            Periode periodePaie = new Periode(RecupererPeriodePaie());

            NettoyerDSBSelonContrat(cttAvenant, periodePaie.Debut.Value);

            CreerDSBSelonContrat(cttAvenant, periodePaie);
        }

        /// <summary>
        /// Acts only when the new activity starts exactly on the pay period start. For each chain
        /// activity that ended before that date, it builds a filter row (contract id, period
        /// string, idBul 0) and deletes the matching supervisor rows. Activities with no exit date
        /// compare as false and are kept.
        /// </summary>
        private void NettoyerDSBSelonContrat(BRIDATOEnrContrat cttAvenant, DateTime periodeCalcul)
        {
            if (cttAvenant.DateEntree == periodeCalcul) //Possibilité qu'il y ait une modification par date d'entrée
            {
                var lActivites= ObtenirActivitesPourContrat(cttAvenant);
                List<BRIDATOEnrDonnees_superviseur_bulletin> tempDsbs = new List<BRIDATOEnrDonnees_superviseur_bulletin>();
                foreach (var activite in lActivites.activites)
                {
                    if (activite.DateSortie < periodeCalcul)
                    {
                        BRIDATOEnrDonnees_superviseur_bulletin dsb = new BRIDATOEnrDonnees_superviseur_bulletin
                        {
                            idCtt = activite.idId,
                            idBul = 0,
                            sPeriode = periodeCalcul.DateTimeVersDateChaine(BRIDATODate.Format.FormatInverse)
                        };
                        tempDsbs.Add(dsb);
                    }
                }

                // The fetched matches are deleted, rather than the filter rows themselves.
                BRIDATOEnrDonnees_superviseur_bulletin[] dsbsToDelete = tableDonneesSuperviseurBulletin.RecupererParFiltre(tempDsbs.ToArray());
                
                tableDonneesSuperviseurBulletin.DeleteEnregistrements(dsbsToDelete);
            }
        }

        /// <summary>
        /// Adds one supervisor row for the new contract, keyed by its entry date, only when that
        /// date lies inside the pay period.
        /// </summary>
        private void CreerDSBSelonContrat(BRIDATOEnrContrat cttAvenant, Periode periodeCalcul)
        {
            if (periodeCalcul.Contenir(cttAvenant.DateEntree)) //Possibilité qu'il y ait une modification par date d'entrée
            {
                //On créer un enr DSB dans le DSB, il sera généré dans le bulletin par la suite
                tableDonneesSuperviseurBulletin.SauvegardeEnregistrement(new BRIDATOEnrDonnees_superviseur_bulletin
                {
                    sPeriode = cttAvenant.DateEntree.DateTimeVersDateChaine(BRIDATODate.Format.FormatInverse),
                    idCtt = cttAvenant.idId
                });
            }
        }

        /// <summary>
        /// Returns an empty string for id 0 or when there is nothing to report. Otherwise it
        /// returns a heading line, one " - message" line per warning and a trailing blank line.
        /// </summary>
        public string ObtenirAvertissementChangementActivite(int idCtt, string dateDeb, string dateFin)
        {
            if (idCtt == 0)
            {
                return "";
            }
            string avertissementBulletin = "";
            List<Erreur> avertissements = ObtenirAvertissementBulletin(idCtt, dateDeb, dateFin);

            if (avertissements.Any())
            {
                StringBuilder avertArrhes = new StringBuilder();
                avertArrhes.AppendLine("Le contrat présente des avertissements : ");
                avertissements.ForEach( e =>
                {
                    avertArrhes.AppendLine(" - " + e.Message);
                    });
                avertArrhes.AppendLine();
                avertissementBulletin = avertArrhes.ToString();
            }
            else
            {
                avertissementBulletin = string.Empty;
            }
            return avertissementBulletin;
        }

        /// <summary>
        /// dateDeb and dateFin are compared as strings with the stored dates. If both match, there
        /// are no warnings. Otherwise every payslip of the contract is checked against the stored
        /// dates, not the new ones. One warning is added for each payslip whose calculation period
        /// contains the stored start, when the start changed, or the stored end, when the end
        /// changed.
        /// </summary>
        private List<Erreur> ObtenirAvertissementBulletin(int idCtt, string dateDeb, string dateFin)
        {
            List<Erreur> avertBul = new List<Erreur>();

            BRIDATOEnrContrat cttActuel = tableContrat.SelectUnEnregistrement(idCtt);
            if (cttActuel.dDateEntree == dateDeb && cttActuel.dDateSortie == dateFin)
            {
                return avertBul;
            }
            //On remonte les bulletins produit pour ce contrat (juste avec un in de ses bulletins)
            BRIDATOEnrBulletin[] bulletins = tableBul.RecupererParContrat(idCtt);
            foreach (var bul in bulletins)
            {
                if (cttActuel.dDateEntree != dateDeb)
                {
                    if (bul.PeriodeCalcul.Contenir(cttActuel.DateEntree))
                    {
                        avertBul.Add(new Erreur(TypeErreur.avertissement, "Vous avez changé la date de début du contrat alors qu'il y a le bulletin du " + bul.DateDebut.DateTimeVersDateChaine(BRIDATODate.Format.FormatEuropeen) + " au " + bul.DateFin.DateTimeVersDateChaine(BRIDATODate.Format.FormatEuropeen) + " qui est présent"));
                    }
                }

                if (cttActuel.dDateSortie != dateFin)
                {
                    // A contract without an exit date is treated as ending on the last day of the
                    // pay period month.
                    if (bul.PeriodeCalcul.Contenir(cttActuel.DateSortie ?? RecupererPeriodePaie().DernierJourDuMois()))
                    {
                        avertBul.Add(new Erreur(TypeErreur.avertissement, "Vous avez changé la date de fin du contrat alors qu'il y a le bulletin du " + bul.DateDebut.DateTimeVersDateChaine(BRIDATODate.Format.FormatEuropeen) + " au " + bul.DateFin.DateTimeVersDateChaine(BRIDATODate.Format.FormatEuropeen) + " qui est présent"));
                    }
                }
            }
            return avertBul;
        }

        /// <summary>
        /// Chooses the base-salary copy strategy used by CopieSalaireDeBaseVersContrat.
        /// </summary>
        private enum CopieContrat
        {
            Avenant,
            Import,
        }
    }
}
