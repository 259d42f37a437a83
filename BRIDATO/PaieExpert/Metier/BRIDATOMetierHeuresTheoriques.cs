using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    using BRIDATO.DiaClient.Metier;
    using BRIDATO.PaieExpert.Gestion.Dossier;
    using BRIDATO.PaieExpert.Metier.Entites;
    using BRIDATO.SQL;
    using BRIDATO.Util;

    /// <summary>
    /// Métier Paie Expert pour les heures théoriques
    /// </summary>
    public class BRIDATOMetierHeuresTheoriques : BRIDATOMetierPaieExpert
    {
        #region private member

        /// <summary>
        /// Représente la table pour la gestion des heures théoriques.
        /// </summary>
        private readonly BRIDATOTableHeures_theorique tableHTeo;

        /// <summary>
        /// Représente la table pour la gestion des horaires.
        /// </summary>
        private readonly BRIDATOTableHoraire tableHoraire;

        /// <summary>
        /// Représente la table pour la gestion de l'association des fiches horaires aux heures théoriques.
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableHoraire_heure_theo tableHoraireHeureTheo;

        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="BRIDATOMetierHeuresTheoriques"/> class.
        /// The métier BRIDATOMetierHeuresTheoriques répond aux fonctions chargées d'effectuer des opérations
        /// nécessaires sur les heures théoriques (création, gestion etc...).
        /// </summary>
        /// <param name="_cnx">Objet qui contient une chaîne de connexion à la base hôte.</param>
        public BRIDATOMetierHeuresTheoriques(BRIDATOBddDiaClientCnx _cnx)
            : base(_cnx)
        {
            this.tableHTeo = new BRIDATOTableHeures_theorique(cnx);
            this.tableHoraire = new BRIDATOTableHoraire(cnx);
            this.tableHoraireHeureTheo = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableHoraire_heure_theo(cnx);
        }

        #endregion

        #region suppresion
        /// <summary>
        /// Supprimer les heures théo de l'établissement.
        /// </summary>
        /// <param name="etabId">L'identifiant de l'établissement</param>
        public void SupprimerHeuresTheoriquesEtablissement(int etabId)
        {
            this.tableHTeo.SupprimerHeuresTheoriqueEtablissement(etabId);
        }

        /// <summary>
        /// Supprime les heures théoriques données
        /// </summary>
        /// <param name="heuresTheoriques">Les heures théoriques à supprimer</param>
        public void SupprimerDesHeuresTheoriques(BRIDATOEnrHeures_theorique[] heuresTheoriques)
        {
            this.tableHTeo.DeleteEnregistrements(heuresTheoriques);
        }

        #endregion suppresion

        #region création
        /// <summary>
        /// Créer et recupéré les heures théoriques par défaut.
        /// </summary>
        /// <returns>Les heures théoriques par défaut</returns>
        internal BRIDATOEnrHeures_theorique[] CreerEtRecupererHeuresTheoriqueDefaut()
        {
            return this.tableHTeo.CreerEtRecupererHeuresTheoriqueDefaut();
        }

        #endregion création
        #region récupération
        /// <summary>
        /// Récupère les heures théoriques du contrat donné
        /// </summary>
        /// <param name="cttId">Le contrat</param>
        /// <param name="idEtab">L'id de l'établissement, si =0 on va récuperer les données de l'établissmenent par défaut</param>
        /// <returns>Les heures théoriques</returns>
        internal BRIDATOEnrHeures_theorique[] RecupererHeuresTheoriques(int cttId, int idEtab = 0)
        {
            // Fallback order: hours of the contract itself, then the given establishment, then the
            // contract's own establishment, then the defaults. An empty array at any stage means
            // the next stage is tried.
            var resultat = this.tableHTeo.RecupererHeuresTheoriqueContrat(cttId);
            if (resultat.Length != 0)
            {
                return resultat;
            }

            // An idEtab of 0 means no establishment was given, so the contract's own establishment
            // is looked up instead.
            if (idEtab != 0)
            {
                // on test par rapport à L'id de l'établissement donné
                return this.RecupererHeuresTheoriquesEtab(idEtab);
            }
            else
            {
                // On recherche l'établisssement lié au contrat.
                var ctt = new BRIDATOTableContrat(this.cnx).SelectUnEnregistrement(cttId);
                // The default hours are used when the contract is not found or has no
                // establishment.
                if (ctt != null && ctt.oEtablissement != null)
                {
                    // on test par rapport à l'id établissement propre au contrat si aucun donné au préable.
                    return this.RecupererHeuresTheoriquesEtab(ctt.oEtablissement.idId);
                }
            }

            // en dernier choix on test avec les données de l'établissement par défaut
            return this.RecupererHeuresTheoriquesParDefaut();
        }

        /// <summary>
        /// on récupère les heures théoriques selon les contrat donnés.
        /// </summary>
        /// <param name="contrats">Les contrats</param>
        /// <returns>Les heures théoriques par contrat</returns>
        internal Dictionary<int, BRIDATOEnrHeures_theorique[]> RecupererHeuresTheoriquesSelonContrats(
            BRIDATOEnrContrat[] contrats)
        {
            return this.tableHTeo.RecupererHeuresTheoriques(contrats);
        }

        /// <summary>
        /// Récupère les heures théoriques propres au contrat
        /// </summary>
        /// <param name="idCtt">L'identifiants du contrat</param>
        /// <returns>Les heures théoriques</returns>
        public BRIDATOHeuresTheoriques[] RecupererHeuresTheoriquesDuCtt(int idCtt)
        {
            var ctt = new BRIDATOMetierContrat(this.cnxDia).RecupererContrat(idCtt);

            // The dictionary indexer throws KeyNotFoundException if the table returns no entry for
            // idCtt.
            return this.tableHTeo.RecupererHeuresTheoriques(new[] { ctt })[idCtt].Select(enr => new BRIDATOHeuresTheoriques(enr))
                       .ToArray();
        }

        /// <summary>
        /// Récupère les heures théoriques lier à l'établissement donné, si aucune donné on va récuperer les données
        /// lier à l'établissement par défaut.
        /// </summary>
        /// <param name="etabId">L'identifiant de l'établissement</param>
        /// <returns>Les heures théoriques</returns>
        public BRIDATOEnrHeures_theorique[] RecupererHeuresTheoriquesEtab(int etabId)
        {
            // An etabId of 0, or an establishment with no hours of its own, falls back to the
            // defaults.
            if (etabId != 0)
            {
                var resultat = this.tableHTeo.RecupererHeuresTheoriqueEtablissement(etabId);
                if (resultat.Length != 0)
                {
                    return resultat;
                }
            }

            return this.RecupererHeuresTheoriquesParDefaut();
        }

        /// <summary>
        /// Récréer les heures théoriques par défaut, si elles n'existent pas.
        /// </summary>
        /// <returns>Les heures théoriques par défaut</returns>
        public BRIDATOEnrHeures_theorique[] RecupererHeuresTheoriquesParDefaut()
        {
            // The default schedule is created first when none is flagged bDefaut, so the read
            // below always has default hours to return.
            if (!this.tableHoraire.RecupererParFiltre(new[] { new BRIDATOEnrHoraire { bDefaut = true } }).Any())
            {
                new BRIDATOMetierHoraire(cnxDia).CreationFicheHoraireDefaut();
            }

            return this.tableHTeo.RecupererHeuresTheoriqueDefaut();
        }

        /// <summary>
        /// Calcule le nombre de jour ouvré (contenu dans le contrat) entre deux dates
        /// </summary>
        /// <param name="contratId">Identifiat du contrat de travail</param>
        /// <param name="debut">Date de début</param>
        /// <param name="fin">Date de fin</param>
        /// <param name="hDeb">Heure de début</param>
        /// <param name="hFin">Heure de fin</param>
        /// <param name="demiJr">Demi jour Oui/Non</param>
        internal double CalculerNombreJourOuvre(int contratId, DateTime debut, DateTime fin, string hDeb, string hFin, bool demiJr)
        {
            // on recupére le métier des heures théoriques (pas la même Db)
            var metierHTheo = new BRIDATOMetierHeuresTheoriques(this.cnxDia);
            // The contract's hours are resolved through the full fallback chain, so some hours are
            // always found even without contract-specific ones.
            var heuresTheo = metierHTheo.RecupererHeuresTheoriques(contratId);

            double resultat = 0;
            // Both bounds are inclusive, so debut == fin counts one day.
            for (DateTime d = debut; d <= fin; d = d.AddDays(1))
            {
                foreach (var heureTheo in heuresTheo)
                {
                    // A day counts only if its weekday matches iJour and it is neither a weekly
                    // rest day nor a weekly non-worked day. Each matching entry adds to the total.
                    if (BRIDATODate.DateversJour(d) == heureTheo.iJour && !heureTheo.bReposHebdo && !heureTheo.bChomeHebdo)
                    {
                        if (demiJr)
                        {
                            // Times are compared as "HHmm" integers. A half day is counted when
                            // the start time falls in the midday gap. For example, with AmFin
                            // "1200", PmDeb "1400" and hDeb "1300", 1200 <= 1300 <= 1400, so only
                            // 0.5 is added.
                            if (d == debut && int.Parse(heureTheo.hHeureAmFin) <= int.Parse(hDeb)
                                && int.Parse(hDeb) <= int.Parse(heureTheo.hHeurePmDeb))
                            {
                                resultat = resultat + 0.50;
                            }
                            else if (d == fin && int.Parse(heureTheo.hHeureAmFin) <= int.Parse(hFin)
                                                  && int.Parse(hFin) <= int.Parse(heureTheo.hHeurePmDeb))
                            {
                                resultat = resultat + 0.50;
                            }
                            else
                            {
                                // A day strictly between debut and fin, or an end outside the gap,
                                // counts as a full day.
                                resultat++;
                            }
                        }
                        else
                        {
                            resultat++;
                        }
                    }
                }
            }

            return resultat;
        }
        #endregion récupération

        #region sauvegarde

        /// <summary>
        /// Applique les compteur par défaut (chomé hebdo ou repos hebdo) spour les heures théoriques données 
        /// et selon l'identifiant d'établissement donné
        /// </summary>
        /// <param name="heures">Les heures théoriques données</param>
        /// <param name="etabId">L'identifiant de l'établissement (0 si aucun donné)</param>
        /// <returns>Les heures théoriques modifiées</returns>
        private BRIDATOHeuresTheoriques[] AffecterCPParDefautSurHeuresTheo(BRIDATOHeuresTheoriques[] heures, int etabId)
        {
            var heuresDefautEtab = this.RecupererHeuresTheoriquesEtab(etabId);

            // These flags record whether the input already marks at least one non-worked day and
            // at least one rest day.
            var ChomeHebdo = heures.Any(h => h.bChomeHebdo) ? true : false;
            var ReposHebdo = heures.Any(h => h.bReposHebdo) ? true : false;

            // si on trouve deja des compteurs de saisie, on ne réapplique pas les valeurs par défaut.
            if (ChomeHebdo && ReposHebdo)
            {
                // When both kinds are already marked, the establishment defaults are not applied.
                return heures;
            }

            // Defaults are copied by day: each default record goes to the input entries with the
            // same iJour. Only the flag that is missing from the input is overwritten.
            foreach (var enr in heuresDefautEtab)
            {
                foreach (var heure in heures.Where(h => h.iJour == enr.iJour))
                {
                    if (!ChomeHebdo)
                    {
                        heure.bChomeHebdo = enr.bChomeHebdo;
                    }

                    if (!ReposHebdo)
                    {
                        heure.bReposHebdo = enr.bReposHebdo;
                    }
                }
            }

            return heures;
        }

        /// <summary>
        /// Récupère les heures théoriques selon les id données et sous forme d'entité.
        /// </summary>
        /// <param name="idsHeuresTheos">Les identifiants des heures théorique</param>
        /// <returns>Les heures théoriques</returns>
        public BRIDATOHeuresTheoriques[] RecupereHeuresTheoriquesEnEntites(int[] idsHeuresTheos)
        {
            return this.RecupererHeuresTheoriquesSelonIds(idsHeuresTheos)
                .Select(enr => new BRIDATOHeuresTheoriques(enr)).OrderBy(ht => ht.iJour).ToArray();
        }

        /// <summary>
        /// Récupère les heures théoriques existantes en table.
        /// </summary>
        /// <returns>Les heures théoriques</returns>
        internal BRIDATOEnrHeures_theorique[] RecupererHeuresTheosExistantes()
        {
            return this.tableHTeo.RecupererTous();
        }

        /// <summary>
        /// Récupère les heures théoriques selon les identifiants des heures théoriques donnés.
        /// </summary>
        /// <param name="idsHeuresTheos">Les identifiants des heures théorique</param>
        /// <returns>Les heures théoriques</returns>
        public BRIDATOEnrHeures_theorique[] RecupererHeuresTheoriquesSelonIds(int[] idsHeuresTheos)
        {
            return this.tableHTeo.RecupererParListeCles(idsHeuresTheos);
        }

        /// <summary>
        /// Sauvegarde les heures théoriques (fiche horaire) selon le format du métier Entité.
        /// </summary>
        /// <param name="idFicheHoraire">L'idenifiant de la fiche horaire</param>
        /// <param name="heuresTheos">Les heures théoriques</param>
        /// <returns>Les heures théoriques sauvegardées</returns>
        public BRIDATOHeuresTheoriques[] SauvegarderHeuresTheosSelonFicheHoraire(
            int idFicheHoraire,
            BRIDATOHeuresTheoriques[] heuresTheos)
        {
            // on récupère les ids (en distinct)
            var idsHeuresTheosPourSauvegarde =
                heuresTheos.Select(heureTheo => heureTheo.idId).Distinct().ToArray();

            // on sauvegarde les heures théoriques
            var heuresTheosEnr = this.tableHTeo.Sauvegarder(heuresTheos);

            // Doit-on ajouter des liaisons ?
            var liaisonsExistantes = this.tableHoraireHeureTheo.RecupererParHoraire(idFicheHoraire);
            // These are the hour ids currently linked to the schedule. They are read before any
            // link is deleted or added.
            var idsHeuresTheosEnBase = liaisonsExistantes.Select(enr => enr.idId).ToArray();

            // Doit-on supprimer des liaisons ?
            var enregistrementsASupprimer = liaisonsExistantes
                .Where(enr => !idsHeuresTheosPourSauvegarde.Contains(enr.idId)).ToArray();

            if (enregistrementsASupprimer.Length > 0)
            {
                this.tableHoraireHeureTheo.DeleteEnregistrements(enregistrementsASupprimer);
            }

            // Links are created only for saved ids that were not linked before, so an existing
            // link is never duplicated.
            var idsHeuresTheosSansLiaison = heuresTheosEnr.Select(enr => enr.idId)
                .Where(idHeureTheo => !idsHeuresTheosEnBase.Contains(idHeureTheo))
                .ToArray();

            // les heures théoriques sont nouvelles on les insère en créant les enregistrements nécessaires.
            // on insère les devant les éléments en mémoire
            if (idsHeuresTheosSansLiaison.Length > 0)
            {
                this.tableHoraireHeureTheo.SauvegardeEnregistrements(
                    idsHeuresTheosSansLiaison.Select(
                        idHeureTheoPasLiee =>
                            new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrHoraire_heure_theo
                                {
                                    idHor = idFicheHoraire,
                                    idHtheo = idHeureTheoPasLiee
                                }).ToArray());
            }

            // on remet le résultat sous forme métier
            return this.ConvertirEnrsVersEntites(heuresTheosEnr);
        }

        /// <summary>
        /// Sauvegarde les heures théoriques donnés selon l'établissement
        /// </summary>
        /// <param name="heures">Les heures théoriques</param>
        /// <param name="etabId">L'établissement associé</param>
        /// <returns>Les heures théoriques modifiées</returns>
        public BRIDATOEnrHeures_theorique[] SauvegarderHeuresTheoriquesEtab(BRIDATOHeuresTheoriques[] heures, int etabId)
        {
            // The steps run in a fixed order. Default flags are applied from the default
            // establishment (0), then the records are validated and merged, and only then are they
            // attached to etabId.
            return
                this.tableHTeo.SauvegardeEnregistrements(
                    this.AffecterHeuresTheoAEtab(
                        this.CalculerHeuresTheoriques(this.AffecterCPParDefautSurHeuresTheo(heures, 0)),
                        etabId));
        }

        /// <summary>
        /// Calcul les heures théoriques en business objet.
        /// </summary>
        /// <param name="heures">Les heures théoriques à calculer</param>
        /// <returns>Les heures théoriques calculées</returns>
        public BRIDATOEnrHeures_theorique[] CalculerHeuresTheoriques(BRIDATOHeuresTheoriques[] heures)
        {
            // When the first entry has idId 0, only that single day is built from the default
            // record of the same iJour. The result then holds one element.
            var heuresTheoriques = new BRIDATOEnrHeures_theorique[1];
            if (heures[0].idId == 0)
            {
                var heuresSrc = this.tableHTeo.RecupererHeuresTheoriqueDefaut();
                for (int i = 0; i < heuresSrc.Length; i++)
                {
                    if (heuresSrc[i].iJour == heures[0].iJour)
                    {
                        // The id is reset so the default record is saved as a new row rather than
                        // overwriting the default.
                        heuresSrc[i].idId = 0;
                        heuresTheoriques[0] = this.ValiderHeuresTheoriques(heuresSrc[i], heures[0]);
                    }
                }
            }
            else
            {
                heuresTheoriques = heures.Select(
                    T =>
                        {
                            // iJour must be between 1 and 7. Any other value aborts the whole
                            // conversion.
                            if (T.iJour < 1 || T.iJour > 7)
                            {
                                throw new BRIDATOException("Jour incorrect.");
                            }

                            var heureSrc = this.tableHTeo.SelectUnEnregistrement(T.idId);
                            return this.ValiderHeuresTheoriques(heureSrc, T);
                        }).ToArray();
            }

            return heuresTheoriques;
        }

        /// <summary>
        /// Applique les heures théoriques par défaut lorsque le contrat est au forfait heure et sauvegarde les données
        /// </summary>
        /// <param name="ctts">Les contrats concernés</param>
        internal void AppliquerHeuresTheosDefautForfaitHeures(BRIDATOEnrContrat[] ctts)
        {
            // Exactly seven records are expected per contract. Any other count throws, and nothing
            // is saved for any contract.
            var tempsTheosSelonCtts = this.RecupererHeuresTheoriquesSelonContrats(ctts);
            var listHTASauvegarde = new List<BRIDATOEnrHeures_theorique>();
            foreach (var ctt in ctts)
            {
                var htCtt = tempsTheosSelonCtts[ctt.idId];
                if (htCtt.Length == 7)
                {
                    var htsCttOrdonnees = htCtt.OrderBy(h => h.iJour).ToList();
                    // The reference is indexed by iJour - 1, so it must hold seven entries ordered
                    // Monday to Sunday.
                    var tempsTheoReference = this.tableHTeo.HeuresTheoriquesParDefautForfaitHeure;

                    // When the first record does not belong to the contract, the hours come from
                    // the establishment or the defaults. In that case copies bound to the contract
                    // are created instead of changing the shared rows.
                    var htsCttASauvegarder = htsCttOrdonnees[0].idCtt != ctt.idId;

                    var listHeureReference = new List<BRIDATOEnrHeures_theorique>();
                    foreach (var heureCourante in htsCttOrdonnees)
                    {
                        // Only the four times are replaced. The flags and hours of each day are
                        // kept.
                        heureCourante.hHeureAmDeb = tempsTheoReference[heureCourante.iJour - 1].hHeureAmDeb;
                        heureCourante.hHeureAmFin = tempsTheoReference[heureCourante.iJour - 1].hHeureAmFin;
                        heureCourante.hHeurePmDeb = tempsTheoReference[heureCourante.iJour - 1].hHeurePmDeb;
                        heureCourante.hHeurePmFin = tempsTheoReference[heureCourante.iJour - 1].hHeurePmFin;

                        if (htsCttASauvegarder)
                        {
                            listHeureReference.Add(
                                new BRIDATOEnrHeures_theorique(
                                    heureCourante,
                                    ctt.idId,
                                    0));
                        }
                    }

                    // Either the new contract copies or the updated existing records are saved,
                    // never both.
                    listHTASauvegarde.AddRange(htsCttASauvegarder ? listHeureReference : htsCttOrdonnees);
                } 
                else
                {
                    throw new BRIDATOException(string.Format("Application des heures théoriques par défaut pour forfait heure impossible sur le contrat {0}", ctt.idId));
                }
            }

            if (listHTASauvegarde.Count > 0)
            {
                // All contracts are saved in one call after every contract has passed the
                // seven-day check.
                this.SauvegarderHeuresTheorique(listHTASauvegarde.ToArray());
            }
        }

        /// <summary>
        /// Sauvegarde les heures théoriques données.
        /// </summary>
        /// <param name="heures">Les heures théoriques à sauvegarder.</param>
        /// <returns>Les heures théoriques sauvegardées</returns>
        internal BRIDATOEnrHeures_theorique[] SauvegarderHeuresTheorique(BRIDATOEnrHeures_theorique[] heures)
        {
            return this.tableHTeo.SauvegardeEnregistrements(heures);
        }

        #endregion sauvegarde

        #region validationsSautevegarde

        /// <summary>
        /// Vérifie que l'heure est valide
        /// </summary>
        /// <param name="heuresTheos">La liste des heures à vérifier</param>
        public static void ValiderHeuresTheoriques(BRIDATOHeuresTheoriques[] heuresTheos)
        {
            // At least one entry must be a weekly rest day, otherwise validation fails after every
            // entry has been checked.
            var jourReposRenseigne = false;
            foreach (var heureTheo in heuresTheos)
            {
                ValiderSaisieHeureTheorique(heureTheo);
                if (heureTheo.bReposHebdo)
                {
                    jourReposRenseigne = true;
                }
            }

            if (!jourReposRenseigne)
            {
                throw new Exception("Pas de jours repos hebdo saisi");
            }
        }

        /// <summary>
        /// Valide l'heure théorique
        /// </summary>
        /// <param name="heureTheo">L'heure théorique</param>
        internal static void ValiderSaisieHeureTheorique(BRIDATOHeuresTheoriques heureTheo)
        {
            // traiter les vides comme 0
            if (heureTheo.hHeureAmDeb.Trim() == "")
            {
                heureTheo.hHeureAmDeb = "0000";
            }

            if (heureTheo.hHeureAmFin.Trim() == "")
            {
                heureTheo.hHeureAmFin = "0000";
            }

            if (heureTheo.hHeurePmDeb.Trim() == "")
            {
                heureTheo.hHeurePmDeb = "0000";
            }

            if (heureTheo.hHeurePmFin.Trim() == "")
            {
                heureTheo.hHeurePmFin = "0000";
            }

            // traiter les cas d'erreur
            if ((heureTheo.hHeureAmFin == "0000" && heureTheo.hHeureAmDeb != "0000")
                || (heureTheo.hHeurePmDeb == "0000" && heureTheo.hHeurePmFin != "0000")
                || (heureTheo.hHeurePmFin == "0000" && heureTheo.hHeurePmDeb != "0000"))
            {
                throw new Exception("Certaines heures ne sont pas complètement renseignées");
            }

            var heureAmDeb = BRIDATOHeure.HeureToTimeSpan(heureTheo.hHeureAmDeb);
            var heureAmFin = BRIDATOHeure.HeureToTimeSpan(heureTheo.hHeureAmFin);
            var heurePmDeb = BRIDATOHeure.HeureToTimeSpan(heureTheo.hHeurePmDeb);
            var heurePmFin = BRIDATOHeure.HeureToTimeSpan(heureTheo.hHeurePmFin);
            // TimeSpan.Compare returns -1, 0 or 1. A value of 1 means the start is after the end.
            int heureAmDebAmFin = TimeSpan.Compare(heureAmDeb, heureAmFin);
            int heurePmDebPmFin = TimeSpan.Compare(heurePmDeb, heurePmFin);

            // Equal start and end are allowed only when both are "0000", which means the period is
            // not worked.
            if ((heureAmDebAmFin == 0 && heureTheo.hHeureAmDeb != "0000" && heureTheo.hHeureAmFin != "0000")
                || (heurePmDebPmFin == 0 && heureTheo.hHeurePmDeb != "0000" && heureTheo.hHeurePmFin != "0000"))
            {
                throw new Exception("Une heure de début et une heure de fin ont la même valeur");
            }

            if (heureAmDebAmFin == 1 || heurePmDebPmFin == 1)
            {
                throw new Exception("Certaines heures sont inversées");
            }

            // The morning must end strictly before the afternoon starts, when both are set. For
            // example, AmFin "1300" with PmDeb "1300" is rejected.
            if (TimeSpan.Compare(heureAmFin, heurePmDeb) >= 0 && heureTheo.hHeureAmFin != "0000"
                && heureTheo.hHeurePmDeb != "0000")
            {
                throw new Exception("L'heure de début d'après-midi et de fin de matinée sont inversées");
            }
        }

        /// <summary>
        /// Calcule le nombre d'heures théoriques sur la journée spécifiée dans l'objet BRIDATOHeuresTheoriques
        /// </summary>
        /// <param name="heureTheo">Enregistrement d'Heure à contrôller</param>
        /// <returns>Retourne un double représentant le nombre d'heures sur la journée</returns>
        public static double CalculerNbHeuresSurHeureTheo(BRIDATOHeuresTheoriques heureTheo)
        {
            TimeSpan matinGauche;
            // An invalid or missing bound makes that half day count as zero hours.
            if (BRIDATOHeure.HeureValide(heureTheo.hHeureAmDeb) && BRIDATOHeure.HeureValide(heureTheo.hHeureAmFin))
            {
                var matinDroite = BRIDATOHeure.HeureToTimeSpan(heureTheo.hHeureAmDeb);
                matinGauche = BRIDATOHeure.HeureToTimeSpan(heureTheo.hHeureAmFin) - matinDroite;
            }
            else
            {
                matinGauche = new TimeSpan();
            }

            TimeSpan apresMidiGauche;
            if (BRIDATOHeure.HeureValide(heureTheo.hHeurePmDeb) && BRIDATOHeure.HeureValide(heureTheo.hHeurePmFin))
            {
                var apresMidiDroite = BRIDATOHeure.HeureToTimeSpan(heureTheo.hHeurePmDeb);
                apresMidiGauche = BRIDATOHeure.HeureToTimeSpan(heureTheo.hHeurePmFin) - apresMidiDroite;
            }
            else
            {
                apresMidiGauche = new TimeSpan();
            }

            var journee = matinGauche + apresMidiGauche;
            // Minutes are converted to a fraction of an hour. For example, 0830-1200 plus
            // 1330-1730 gives 3h30 + 4h00 = 7.5. Any whole days in the span are not counted.
            return journee.Hours + (journee.Minutes / 60.0);
        }

        /// <summary>
        /// Valide les heures théoriques si elles sont valides et cohérentes.
        /// </summary>
        /// <param name="enrReference">La reférence à partir de laquelle on effectue les tests</param>
        /// <param name="enr">L'enregistrement de référence avec les nouvelles données</param>
        /// <returns>Un enregistrement avec les heures théos modifiées correctement</returns>
        private BRIDATOEnrHeures_theorique ValiderHeuresTheoriques(
            BRIDATOEnrHeures_theorique enrReference,
            BRIDATOHeuresTheoriques enr)
        {
            DateTimeFormatInfo dtf = DateTimeFormatInfo.CurrentInfo;
            string jourAConsider;
            // DayOfWeek starts at Sunday = 0, so iJour 1-6 map directly to Monday to Saturday, and
            // 7 is mapped to Sunday. The name depends on the current culture.
            if (enr.iJour == 7)
            {
                jourAConsider = dtf.GetDayName(DayOfWeek.Sunday);
            }
            else
            {
                jourAConsider = dtf.GetDayName((DayOfWeek)enr.iJour);
            }

            // Empty reference times are normalised to "0000" so the comparisons with the input
            // below are consistent.
            if (enrReference.hHeureAmDeb == "")
            {
                enrReference.hHeureAmDeb = "0000";
            }

            if (enrReference.hHeureAmFin == "")
            {
                enrReference.hHeureAmFin = "0000";
            }

            if (enrReference.hHeurePmDeb == "")
            {
                enrReference.hHeurePmDeb = "0000";
            }

            if (enrReference.hHeurePmFin == "")
            {
                enrReference.hHeurePmFin = "0000";
            }

            var hmd = BRIDATOHeure.HeureToTimeSpan(enr.hHeureAmDeb);
            var hmf = BRIDATOHeure.HeureToTimeSpan(enr.hHeureAmFin);
            var had = BRIDATOHeure.HeureToTimeSpan(enr.hHeurePmDeb);
            var haf = BRIDATOHeure.HeureToTimeSpan(enr.hHeurePmFin);
            // Midnight ("0000") is the marker for an unset time in the comparisons below.
            var referenceEnTimeSpan = BRIDATOHeure.HeureToTimeSpan("0000"); // pour les comparaisons

            // check heuresAMdeb
            if (enrReference.hHeureAmDeb != enr.hHeureAmDeb)
            {
                // An invalid input leaves the reference unchanged, except an empty one, which
                // clears the whole morning.
                if (!BRIDATOHeure.HeureValide(enr.hHeureAmDeb))
                {
                    if (string.IsNullOrEmpty(enr.hHeureAmDeb))
                    {
                        enrReference.hHeureAmDeb = "0000";
                        enrReference.hHeureAmFin = "0000";
                    }
                }
                else
                {
                    enrReference.hHeureAmDeb = enr.hHeureAmDeb;
                }
            }

            // check heuresAmFin
            if (enrReference.hHeureAmFin != enr.hHeureAmFin)
            {
                if (!BRIDATOHeure.HeureValide(enr.hHeureAmFin))
                {
                    if (string.IsNullOrEmpty(enr.hHeureAmFin))
                    {
                        enrReference.hHeureAmDeb = "0000";
                        enrReference.hHeureAmFin = "0000";
                    }
                }
                else
                {
                    // on ajuste la BD seulement quand tout est correct
                    if ((hmd <= hmf && hmf <= had) || (hmd <= hmf && ((had == referenceEnTimeSpan) && (haf == referenceEnTimeSpan))))
                    {
                        enrReference.hHeureAmFin = enr.hHeureAmFin;
                    }
                }
            }


            // check heuresPmDeb
            if (enrReference.hHeurePmDeb != enr.hHeurePmDeb)
            {
                if (!BRIDATOHeure.HeureValide(enr.hHeurePmDeb))
                {
                    if (string.IsNullOrEmpty(enr.hHeurePmDeb))
                    {
                        enrReference.hHeurePmDeb = "0000";
                        enrReference.hHeurePmFin = "0000";
                    }
                }
                else if (TimeSpan.Compare(had, referenceEnTimeSpan) == 0)
                {
                    enrReference.hHeurePmDeb = "0000";
                }
                else
                {
                    // The afternoon start is kept unchanged if it would come before the morning
                    // end.
                    if (hmf <= had)
                    {
                        enrReference.hHeurePmDeb = enr.hHeurePmDeb;
                    }
                }
            }


            // check HeuresPmFin
            if (enrReference.hHeurePmFin != enr.hHeurePmFin)
            {
                if (!BRIDATOHeure.HeureValide(enr.hHeurePmFin))
                {
                    if (string.IsNullOrEmpty(enr.hHeurePmFin))
                    {
                        enrReference.hHeurePmDeb = "0000";
                        enrReference.hHeurePmFin = "0000";
                    }
                }
                else if (TimeSpan.Compare(haf, referenceEnTimeSpan) == 0 || TimeSpan.Compare(had, referenceEnTimeSpan) == 0)
                {
                    enrReference.hHeurePmFin = "0000";
                }
                else
                {
                    if (had <= haf)
                    {
                        enrReference.hHeurePmFin = enr.hHeurePmFin;
                    }
                }
            }

            // The day and the flags are always taken from the input, whatever happened to the
            // times.
            enrReference.iJour = enr.iJour;
            enrReference.bReposHebdo = enr.bReposHebdo;
            enrReference.bChomeHebdo = enr.bChomeHebdo;
            enrReference.rHeuresPublicFragile = enr.rHeuresPublicFragile;
            enrReference.bTravaille = enr.bTravaille;
            enrReference.rHeures = enr.rHeures;

            // The duration is computed from the times only when no hours were entered and the day
            // is worked.
            if (enr.rHeures == 0 && !enrReference.bChomeHebdo && !enrReference.bReposHebdo)
            {
                enrReference.calculDuree();
            }

            return enrReference;
        }

        /// <summary>
        /// Affectater les heures théoriques à l'établissement
        /// </summary>
        /// <param name="heuresTheo">L'heure théorique à modifier</param>
        /// <param name="etabId">L'établissement à affecter</param>
        /// <returns>Liste heure Theo à retourner pour enregistrement</returns>
        private BRIDATOEnrHeures_theorique[] AffecterHeuresTheoAEtab(BRIDATOEnrHeures_theorique[] heuresTheo, int etabId)
        {
            var theo = new List<BRIDATOEnrHeures_theorique>();
            foreach (var enr in heuresTheo)
            {
                // Only records without an establishment are copied for etabId. If none are found,
                // the input array is returned as is.
                if (enr.idEtab == 0)
                {
                    theo.Add(new BRIDATOEnrHeures_theorique(enr, 0, etabId));
                }
            }

            return theo.Count > 0 ? theo.ToArray() : heuresTheo;
        }

        /// <summary>
        /// Converti les enregistrements vers des entités.
        /// </summary>
        /// <param name="enrs">Les enregistrement à convertir</param>
        /// <returns>Les entités</returns>
        private BRIDATOHeuresTheoriques[] ConvertirEnrsVersEntites(BRIDATOEnrHeures_theorique[] enrs)
        {
            return enrs.Select(enr => new BRIDATOHeuresTheoriques(enr)).ToArray();
        }

    }

    #endregion validationsSautevegarde
}
