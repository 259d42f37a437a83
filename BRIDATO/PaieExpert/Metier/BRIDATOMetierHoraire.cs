/*
 * Manages work schedules ("horaires") and the link rows that tie each schedule to establishments,
 * contracts and theoretical-hour rows. The constructor builds four table objects and two business
 * objects, and every method goes through them. Read methods load records and wrap them in entity
 * types. Save methods write a schedule, then bring its links in line by comparing stored links
 * with the requested ids, deleting the extras and inserting the missing ones. The default schedule
 * is central: saving a default clears the flag on the others, deleting it is refused, and every
 * deletion ends in CreationFicheHoraireDefaut, which recreates a default if none exists and
 * attaches unlinked or stray establishments and contracts to it. Whenever a contract is tied to a
 * schedule, the contract's coefficient, hours, modality and unit are copied from the schedule and
 * the contract is saved.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.PaieExpert.Metier.Horaire;
using BRIDATO.Util;
using Bridato.UtilsDivers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    /// Classe métier pour la gestion des horaires de contrats
    /// </summary>
    public class BRIDATOMetierHoraire : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// Each table field reads and writes one storage table through the connection inherited
        /// from the base class; the two business-object fields further down are built from cnxDia
        /// instead.
        /// </summary>
        private readonly BRIDATOTableHoraire tableHoraire;
        private readonly BRIDATOTableHoraire_etab tableHoraireEtab;
        private readonly BRIDATOTableHoraire_contrat tableHoraireCtt;
        private readonly BRIDATOTableHoraire_heure_theo tableHoraireHeureTheo;
        private readonly BRIDATOTableContrat tableContrat;
        private readonly BRIDATOMetierHeuresTheoriques metierHeuresTheo;
        private readonly BRIDATOMetierContrat metierContrat;

        /// <summary>
        /// Blank time value. MettreAJourHoraires writes it into the four morning and afternoon
        /// start/end fields of a theoretical-hours row. A row counts as already blank only when all
        /// four fields equal it and its hours are 0.
        /// </summary>
        public const string HEURE_VIDE = "0000";

        /// <summary>
        /// Constructeur de la classe <see cref="BRIDATOMetierHoraire"/>.
        /// </summary>
        /// <param name="cnxDia">Object permettant d'exécuter des requêtes SQL.</param>
        public BRIDATOMetierHoraire(DiaClient.Metier.BRIDATOBddDiaClientCnx cnxDia) : base(cnxDia)
        {
            // The table objects receive the inherited cnx, while the business objects receive the
            // raw cnxDia, which they pass to their own base class.
            this.tableHoraire = new BRIDATOTableHoraire(cnx);
            this.tableHoraireEtab = new BRIDATOTableHoraire_etab(cnx);
            this.tableHoraireCtt = new BRIDATOTableHoraire_contrat(cnx);
            this.tableHoraireHeureTheo = new BRIDATOTableHoraire_heure_theo(cnx);
            this.tableContrat = new BRIDATOTableContrat(cnx);
            this.metierHeuresTheo = new BRIDATOMetierHeuresTheoriques(cnxDia);
            this.metierContrat = new BRIDATOMetierContrat(cnxDia);
        }

        /// <summary>
        /// Convertit des enregistrements Horaire en entités horaire.
        /// </summary>
        /// <param name="enrs">Liste d'enregistrements horaire.</param>
        /// <returns>Tableau d'Horaires.</returns>
        private static BRIDATOHoraire[] ConvertirEnrsHoraireEnEntite(BRIDATOEnrHoraire[] enrs)
        {
            // Each converter maps records one by one through the entity's record constructor and
            // keeps their order; an empty array gives an empty array.
            return enrs.Select(enr => new BRIDATOHoraire(enr)).ToArray();
        }

        /// <summary>
        /// Convertit des enregistrements Horaire_etab en entités horaire.
        /// </summary>
        /// <param name="enrs">Liste d'enregistrements horaire.</param>
        /// <returns>Tableau d'BRIDATOHoraireEtab.</returns>
        private static BRIDATOHoraireEtab[] ConvertirEnrsHoraireEtabEnEntite(BRIDATOEnrHoraire_etab[] enrs)
        {
            return enrs.Select(enr => new BRIDATOHoraireEtab(enr)).ToArray();
        }

        /// <summary>
        /// Convertit des enregistrements Horaire_contrat en entités horaire.
        /// </summary>
        /// <param name="enrs">Liste d'enregistrements horaire.</param>
        /// <returns>Tableau d'BRIDATOHoraireCtt.</returns>
        private static BRIDATOHoraireContrat[] ConvertirEnrsHoraireCttEnEntite(BRIDATOEnrHoraire_contrat[] enrs)
        {
            return enrs.Select(enr => new BRIDATOHoraireContrat(enr)).ToArray();
        }

        /// <summary>
        /// Convertit des enregistrements Horaire_heure_theo en entités horaire.
        /// </summary>
        /// <param name="enrs">Liste d'enregistrements horaire.</param>
        /// <returns>Tableau d'BRIDATOHoraireHTheo.</returns>
        private static BRIDATOHoraireHeureTheorique[] ConvertirEnrsHoraireHTheoEnEntite(BRIDATOEnrHoraire_heure_theo[] enrs)
        {
            return enrs.Select(enr => new BRIDATOHoraireHeureTheorique(enr)).ToArray();
        }

        /// <summary>
        /// Clears the default flag on every default-flagged schedule whose id differs from idHor,
        /// then saves the whole batch. With idHor null, no int id equals it, so every default loses
        /// its flag. Example: defaults {3, 7} and idHor 7 → 3 is cleared and 7 keeps its flag.
        /// </summary>
        private void ChangeHoraireReference(int? idHor = null)
        {
            BRIDATOEnrHoraire filtre = new BRIDATOEnrHoraire { bDefaut = true };
            BRIDATOEnrHoraire[] horaires = this.tableHoraire.RecupererParFiltre(filtre);

            // With no flagged schedule there is nothing to clear, so it returns without writing or
            // raising an error.
            if (horaires.Length == 0)
            {
                return;
            }

            foreach (BRIDATOEnrHoraire horaire in horaires)
            {
                if (horaire.idId != idHor)
                {
                    horaire.bDefaut = false;
                }
            }

            // A null result from the batch save is treated as failure. The batch also includes the
            // record that kept its flag.
            if (this.tableHoraire.SauvegardeEnregistrements(horaires) == null)
            {
                throw new BRIDATOException("Erreur dans le changement d'horaire de reference.");
            }
        }

        /// <summary>
        /// Loads every schedule and returns the first flagged one in table order; throws
        /// BRIDATOException when none is flagged.
        /// </summary>
        private BRIDATOHoraire RecupererHoraireDefaut()
        {
            BRIDATOHoraire horaireDefaut = this.RecupererTousLesHorairesEnEntite().
                FirstOrDefault(h => h.bDefaut) ?? throw new BRIDATOException("Aucun horaire par défaut trouvé dans le dossier.");
            return horaireDefaut;
        }

        public BRIDATOHeuresTheoriques[] RecupererHeuresTheoriquesParDefaut()
        {
            // Each step below throws BRIDATOException when it yields nothing, so the caller gets
            // either a non-empty array or an exception.
            BRIDATOHoraire horaireDefaut = this.RecupererHoraireDefaut();


            BRIDATOHoraireHeureTheorique[] horaireHeureTheoriques = this.RecupererHoraireHeureTheoParIdHoraireEnEntite(horaireDefaut.idId);
            if (horaireHeureTheoriques == null || horaireHeureTheoriques.Length == 0)
            {
                throw new BRIDATOException("Aucun horaire théorique trouvé pour la fiche horaire par défaut.");
            }

            // Passes the idHtheo value of every link to the hours business object, which loads the
            // matching theoretical-hours entities; duplicate ids are not removed here.
            BRIDATOHeuresTheoriques[] horairesTheoriques = this.metierHeuresTheo.RecupereHeuresTheoriquesEnEntites(horaireHeureTheoriques.Select(h => h.idHtheo).ToArray());
            if (horairesTheoriques == null || horairesTheoriques.Length == 0)
            {
                throw new BRIDATOException("Aucune heure théorique trouvée pour la fiche horaire par défaut.");
            }

            return horairesTheoriques;
        }

        /// <summary>
        /// Raw record list used as the full schedule set by the default, filtering and deletion
        /// logic.
        /// </summary>
        internal BRIDATOEnrHoraire[] RecupererTousLesHoraires()
        {
            return this.tableHoraire.RecupererTous();
        }

        public BRIDATOHoraire[] RecupererHoraires()
        {
            BRIDATOEnrHoraire[] horaires = this.RecupererTousLesHoraires();
            
            // Same result as RecupererTousLesHorairesEnEntite.
            return ConvertirEnrsHoraireEnEntite(horaires);
        }

        private BRIDATOEnrHoraire RecupererHoraireParId(int idHor)
        { 
            // Single record by key; the behaviour on an unknown key is that of the table object.
            return this.tableHoraire.SelectUnEnregistrement(idHor);
        }

        public BRIDATOHoraire RecupererHoraireParIdEntite(int idHor)
        {
            BRIDATOEnrHoraire horaire = this.RecupererHoraireParId(idHor);
            // Wraps whatever record the table returned into an entity.
            return new BRIDATOHoraire(horaire);
        }

        public BRIDATOHoraire[] RecupererTousLesHorairesEnEntite()
        {
            return ConvertirEnrsHoraireEnEntite(this.RecupererTousLesHoraires());
        }

        private BRIDATOEnrHoraire_etab[] RecupererTousLesHorairesEtab()
        {
            return this.tableHoraireEtab.RecupererTous();
        }

        private BRIDATOHoraireEtab[] RecupererTousLesHorairesEtabEnEntite()
        {
            // All establishment links as entities;
            // AffectationAutomatiqueAuPremierHoraireCompatible filters them by establishment.
            return ConvertirEnrsHoraireEtabEnEntite(this.RecupererTousLesHorairesEtab());
        }

        private BRIDATOEnrHoraire_etab[] RecupererTousLesHorairesEtabAvecIdHoraire(int idHor)
        {
            // Establishment links of a single schedule; an empty result means no establishment
            // uses it.
            return this.tableHoraireEtab.RecupererParHoraire(idHor);
        }

        /// <summary>
        /// Récupère les horaireEtab listés par idHoraires sous forme de tableau des entité BRIDATOHoraireEtab.
        /// </summary>
        /// <param name="idsHoraires">Liste des idsHoraires.</param>
        /// <returns>Tableau des entités BRIDATOHoraireEtab.</returns>
        public BRIDATOHoraireEtab[] RecupererHorairesEtabsSelonHoraires(int[] idsHoraires)
        {
            // One batched query for the links of several schedules.
            return ConvertirEnrsHoraireEtabEnEntite(this.tableHoraireEtab.RecupererParHoraires(idsHoraires));
        }

        public BRIDATOHoraireEtab[] RecupererTousLesHorairesEtabPourIdHoraireEnEntite(int idHor)
        {
            return ConvertirEnrsHoraireEtabEnEntite(this.RecupererTousLesHorairesEtabAvecIdHoraire(idHor));
        }

        public BRIDATOEnrHoraire_etab RecupererHoraireEtabParId(int idHoraireEtab)
        {
            // Returns the raw record, not an entity.
            return this.tableHoraireEtab.SelectUnEnregistrement(idHoraireEtab);
        }

        private BRIDATOEnrHoraire_contrat[] RecupererTousLesHorairesCtt()
        {
            return this.tableHoraireCtt.RecupererTous();
        }

        public BRIDATOHoraireContrat[] RecupererTousLesHorairesCttEnEntite()
        {
            return ConvertirEnrsHoraireCttEnEntite(this.RecupererTousLesHorairesCtt());
        }

        private BRIDATOEnrHoraire_contrat[] RecupererToutLesEnrHoraireContratDeIdHor(int idHor)
        {
            // Raw contract links of one schedule; EstUnHorairePersonnalise and
            // AjouteOuSupprimeHoraireContrat use them to count or compare the contracts already
            // linked.
            return this.tableHoraireCtt.RecupererParHoraire(idHor);
        }

        /// <summary>
        /// Récupère le horaireCtt listés par idHoraires sous forme de tableau des entité BRIDATOHoraireCtt.
        /// </summary>
        /// <param name="idsHoraires">Liste des idsHoraires.</param>
        /// <returns>Tableau des entités BRIDATOHoraireCtt.</returns>
        public BRIDATOHoraireContrat[] RecupererHorairesCttSelonHoraires(int[] idsHoraires)
        {
            // One batched query for the contract links of several schedules, converted to
            // entities.
            return ConvertirEnrsHoraireCttEnEntite(this.tableHoraireCtt.RecupererParHoraires(idsHoraires));
        }

        private BRIDATOEnrHoraire_contrat RecupererHoraireCttParId(int idHoraireCtt)
        {
            // Single contract-link record by key, used to repoint or delete one link.
            return this.tableHoraireCtt.SelectUnEnregistrement(idHoraireCtt);
        }

        /// <summary>
        /// Récupère le horaire selon id contrat
        /// </summary>
        /// <param name="idCtt">id contrat.</param>
        /// <returns>Retourne un tableau de BRIDATOHoraireCtt qui match avec l'id contrat en paramètre.</returns>
        public BRIDATOHoraireContrat[] RecupererHorairesCttDuCtt(int idCtt)
        {
            // A contract can come back with several links here; SauvegarderDesHorairesCtt deletes
            // all of them before relinking.
            return ConvertirEnrsHoraireCttEnEntite(this.tableHoraireCtt.RecupererParContrat(idCtt));
        }

        private List<BRIDATOEnrHoraire_contrat> RecupererListeHorairesCttsDifferentDeHoraireEnCours(int idHor, int[] idsCtts)
        {
            // Loads every contract link and keeps those whose contract is in idsCtts but that
            // point to a schedule other than idHor. These are the links that must go when the
            // contracts move to idHor. Example: idHor 5, idsCtts {10, 11}, links (4,10), (5,11),
            // (4,12) → only (4,10).
            return this.tableHoraireCtt.RecupererTous().Where(horaireCtt => horaireCtt.idHor != idHor && idsCtts.Contains(horaireCtt.idCtt)).ToList();
        }

        /// <summary>
        /// Récupère les enregistrements horaireEtabs selon les ids des horaires en paramètre.
        /// </summary>
        /// <param name="idsHoraires">Tableau d'id horaires.</param>
        /// <returns>Les enregistrements BRIDATOEnrHoraireEtab qui matchent avec les ids des horaires en paramètre.</returns>
        private BRIDATOEnrHoraire_etab[] RecupererHorairesEtabsEnrsSelonHoraires(int[] idsHoraires)
        {
            // Batched establishment links used by FiltrerHorairesPersonnalise to find schedules
            // that have at least one establishment.
            return this.tableHoraireEtab.RecupererParHoraires(idsHoraires);
        }

        /// <summary>
        /// Récupère les enregistrements horaireCtt selon les ids des horaires en paramètre.
        /// </summary>
        /// <param name="idsHoraires">Tableau d'id horaires.</param>
        /// <returns>Les enregistrements BRIDATOEnrHoraireCtt qui matchent avec les ids des horaires en paramètre.</returns>
        private BRIDATOEnrHoraire_contrat[] RecupererHorairesCttsEnrsSelonHoraires(int[] idsHoraires)
        {
            // Batched contract links used the same way for contracts.
            return this.tableHoraireCtt.RecupererParHoraires(idsHoraires);
        }

        /// <summary>
        /// Permet de récupérer une horaire heure théorique grâce a son id en entrée.
        /// </summary>
        /// <param name="idHH">L'id de l'horaire heure théo a récupérer</param>
        public BRIDATOEnrHoraire_heure_theo RecupererHoraireHeureTheoParId(int idHH)
        {
            // Raw schedule/theoretical-hours link by key.
            return this.tableHoraireHeureTheo.SelectUnEnregistrement(idHH);
        }

        public BRIDATOHoraireHeureTheorique[] RecupererHoraireHeureTheoParIdHoraireEnEntite(int idHor)
        {
            var filtre = new BRIDATOEnrHoraire_heure_theo { idHor = idHor };
            // Only idHor is set on the filter record, so the query targets the links of that one
            // schedule.
            return ConvertirEnrsHoraireHTheoEnEntite(this.tableHoraireHeureTheo.RecupererParFiltre(filtre));
        }

        /// <summary>
        /// Récupère les heures théorie si un lien entre un aurait des horaire heures
        /// </summary>
        /// <param name="idHoraire">l'id horaire</param>
        /// <returns>les heure théo si il y en a une</returns>
        public BRIDATOHeuresTheoriques[] RecupererHeuresPersonnalisesSiExiste(int idHoraire)
        {
            // A schedule linked to any establishment is treated as shared, so no custom hours are
            // returned for it, only an empty array.
            if (this.RecupererTousLesHorairesEtabPourIdHoraireEnEntite(idHoraire).Length != 0)
            {
                return new BRIDATOHeuresTheoriques[0];
            }

            // Collects the theoretical-hour ids linked to the schedule; an unlinked schedule gives
            // an empty id array.
            int[] horairesHeuresTheo = this.RecupererHoraireHeureTheoParIdHoraireEnEntite(idHoraire).
                Select(hht => hht.idHtheo).
                ToArray();

            if (horairesHeuresTheo == null)
            {
                return new BRIDATOHeuresTheoriques[0];
            }

            // The hours business object loads the theoretical-hours entities for these ids.
            return this.metierHeuresTheo.RecupereHeuresTheoriquesEnEntites(horairesHeuresTheo);
        }

        /// <summary>
        /// Récupère les heures theo des id des horaires en paramètre
        /// </summary>
        /// <param name="idsFichesHoraires">id des fiches horaires</param>
        /// <returns>Les heures théo des ids des fiches horaires donnés en paramètre.</returns>
        public Dictionary<int, BRIDATOHeuresTheoriques[]> RecupererHeuresTheosDesFichesHoraires(int[] idsFichesHoraires)
        {
            // Uses one query for the links and one query for the distinct hour ids, then a
            // dictionary keyed by hour id to rebuild each schedule's list. Schedules without links
            // are absent from the result. Example: links (1,20), (1,21), (2,20) → hours 20 and 21
            // are loaded once; result {1: [h20, h21], 2: [h20]}.
            BRIDATOEnrHoraire_heure_theo[] lienHeuresTheos = this.tableHoraireHeureTheo.RecupererParHoraires(idsFichesHoraires);
            var idsHeuresTheosDesFichesHoraires = lienHeuresTheos.Select(enr => enr.idHtheo).Distinct().ToArray();
            Dictionary<int, BRIDATOHeuresTheoriques> toutesHeuresTheos = this.metierHeuresTheo.
                RecupereHeuresTheoriquesEnEntites(idsHeuresTheosDesFichesHoraires).
                ToDictionary(heureTheo => heureTheo.idId);

            // Within each group the hours keep the order of the link rows. If a linked hour id is
            // missing from the loaded set, the dictionary indexer throws KeyNotFoundException.
            return lienHeuresTheos.GroupBy(lien => lien.idHor).ToDictionary(groupe => groupe.Key,
                                                                                   groupe => groupe.Select(lien => toutesHeuresTheos[lien.idHtheo]).ToArray());
        }

        /// <summary>
        /// Sauvegarde l'horaire en entrée.
        /// </summary>
        /// <param name="infosFicheHoraire">les infos de la fiche horaire a sauvegarder</param>
        public BRIDATOInfosFicheHoraire SauvegarderInfosFicheHoraire(BRIDATOInfosFicheHoraire infosFicheHoraire)
        {
            // Validation runs before any write, so input it rejects leaves storage unchanged. The
            // schedule is saved next because every following step needs its id, which a new
            // schedule only gets from this save.
            BRIDATOMetierHeuresTheoriques.ValiderHeuresTheoriques(infosFicheHoraire.HeuresTheoriques);
            BRIDATOHoraire ficheHoraire = this.SauvegarderHoraire(infosFicheHoraire.FicheHoraire);

            var heureTheosASauvegarder = infosFicheHoraire.HeuresTheoriques;
            // rHeures is recomputed from each row's times, overwriting whatever value was sent.
            foreach(BRIDATOHeuresTheoriques heureTheo in heureTheosASauvegarder)
            {
                heureTheo.rHeures = BRIDATOMetierHeuresTheoriques.CalculerNbHeuresSurHeureTheo(heureTheo);
            }
            // The rows are saved against the schedule id, and the result is what this method
            // returns as HeuresTheoriques.
            BRIDATOHeuresTheoriques[] heureTheosSauvegardees = this.metierHeuresTheo.SauvegarderHeuresTheosSelonFicheHoraire(ficheHoraire.idId, heureTheosASauvegarder);

            // Establishments go through a stored-versus-requested comparison. Contracts go through
            // SauvegarderDesHorairesContratAvecListeContrat, which also moves contracts away from
            // other schedules and copies the schedule's fields onto them.
            BRIDATOHoraireEtab[] idsEtabsAffectees = this.SauvegarderEtabsAffectesFicheHoraire(ficheHoraire.idId, infosFicheHoraire.IdsEtabsAffectes.ToArray());
            BRIDATOHoraireContrat[] idsCtttAffectes = this.SauvegarderDesHorairesContratAvecListeContrat(ficheHoraire.idId, infosFicheHoraire.IdsCttsAffectes.ToArray()).
                Select(enr => new BRIDATOHoraireContrat(enr)).
                ToArray();
            // IdsEtabsAffectes lists every establishment link left in place after the comparison.
            // IdsCttsAffectes lists only links inserted in this call, because
            // SauvegarderDesHorairesContratAvecListeContrat returns additions only; contracts that
            // were already linked are not in it.
            return new BRIDATOInfosFicheHoraire
            {
                FicheHoraire = ficheHoraire,
                HeuresTheoriques = heureTheosSauvegardees,
                IdsCttsAffectes = idsCtttAffectes.Select(lien => lien.idCtt).Distinct().ToList(),
                IdsEtabsAffectes = idsEtabsAffectees.Select(lien => lien.idEtab).Distinct().ToList()
            };
        }

        /// <summary>
        /// Callers may pass schedules, establishments and contracts they have already loaded; any
        /// null argument is read from storage. If some schedule is flagged default, it only runs
        /// the two reassignments. Otherwise it first creates a default schedule with its default
        /// theoretical hours and their links.
        /// </summary>
        internal void CreationFicheHoraireDefaut(BRIDATOEnrHoraire[] enrsHoraires = null, BRIDATOEnrEtablissement[] enrsEtabs = null, BRIDATOContrat[] ctts = null)
        {
            // A list is used so the newly created default can be appended and take part in the
            // reassignment below.
            List<BRIDATOHoraire> hor = (enrsHoraires != null ? ConvertirEnrsHoraireEnEntite(enrsHoraires) : this.RecupererTousLesHorairesEnEntite()).ToList();

            if (hor.Any(h => h.bDefaut))
            {
                this.AffectationAutomatiqueEtablissements(hor.ToArray(), enrsEtabs);
                this.AffectationAutomatiqueContrats(hor.ToArray(), ctts);
                return;
            }

            // Saving through SauvegarderHoraire with bDefaut set also runs ChangeHoraireReference,
            // leaving this record as the only default. Modality and unit are stored as the enum's
            // integer value in text form.
            BRIDATOHoraire horaireDefaut = this.SauvegarderHoraire(new BRIDATOHoraire
            {
                sLibelle = "Défaut 35h",
                sModalite = ((int)BRIDATOEnrContrat.Modalite.Auto).ToString(),
                sUniteMesure = ((int)BRIDATOEnrContrat.UniteMesure.Heure).ToString(),
                bDefaut = true,
                rCoeff = 1,
                rHeures = 151.67,
                rDureeRtt = 0,
            });

            hor.Add(horaireDefaut);

            // The hours business object creates the default theoretical-hours rows. Each row is
            // then linked to the new schedule by one link record.
            BRIDATOEnrHeures_theorique[] heuresTheoriques = this.metierHeuresTheo.CreerEtRecupererHeuresTheoriqueDefaut();
            this.SauvegarderDesHorairesHeureTheo(heuresTheoriques.
                Select(ht => new BRIDATOHoraireHeureTheorique { idHor = horaireDefaut.idId, idHtheo = ht.idId }).
                ToArray());

            // The list now contains the new default, so its id counts as a known schedule during
            // reassignment and it is chosen as the target.
            this.AffectationAutomatiqueEtablissements(hor.ToArray(), enrsEtabs);
            this.AffectationAutomatiqueContrats(hor.ToArray(), ctts);
        }

        /// <summary>
        /// For each contract, looks at its first stored link. Contracts with no link, or linked to
        /// a schedule id outside listeDesHoraires, get a new link to the default schedule, and
        /// their stray link is deleted. Contracts linked to a listed schedule are left untouched.
        /// </summary>
        private void AffectationAutomatiqueContrats(BRIDATOHoraire[] listeDesHoraires, BRIDATOContrat[] ctts = null)
        {
            var listeCtts = new List<BRIDATOContrat>();
            var horaireCttAAjouter = new List<BRIDATOEnrHoraire_contrat>();
            var listeHorairesCttsLiesPourSuppr = new List<BRIDATOEnrHoraire_contrat>();

            var idsFichesHoraires = listeDesHoraires.Select(h => h.idId).ToArray();
            // With a single schedule, that schedule is the target even if it is not flagged
            // default. Otherwise the target is the first flagged one, and the method throws if
            // none is flagged.
            var ficheHoraireParDefaut = listeDesHoraires.Length == 1 ? listeDesHoraires[0] : listeDesHoraires.FirstOrDefault(horaire => horaire.bDefaut);

            if (ficheHoraireParDefaut == null)
            {
                throw new Exception("Aucune fiche horaire par défaut sur le dossier");
            }

            // Uses the supplied contracts when given, otherwise every contract from the contract
            // business object.
            BRIDATOContrat[] contrats = ctts ?? this.metierContrat.RecupererContratsEnEntite();

            // One query fetches the links of all these contracts; the lookups below search that
            // array in memory.
            BRIDATOEnrHoraire_contrat[] horaireLiesCtts = this.tableHoraireCtt
                .RecupererParContrats(contrats.Select(ctt => ctt.idId).ToArray());

            foreach (BRIDATOContrat ctt in contrats.Where(ctt =>
            {
                // Only the first link per contract is considered, so a contract with several links
                // is judged by that one.
                BRIDATOEnrHoraire_contrat estLieAUneFicheHoraire = horaireLiesCtts.FirstOrDefault(horaireCtt => horaireCtt.idCtt == ctt.idId);
                // 0 stands for "no link" in the test below.
                int idHorAvantChamngement = estLieAUneFicheHoraire?.idHor ?? 0;

                // Verif si l'id du contrat match avec la list des id des fiches horaires passé en paramètre.
                bool horaireLieAUneFicheHoraire = !idsFichesHoraires.Contains(idHorAvantChamngement);

                // Delier les contrats des horaires.
                if (estLieAUneFicheHoraire != null && horaireLieAUneFicheHoraire)
                {
                    listeHorairesCttsLiesPourSuppr.Add(estLieAUneFicheHoraire);
                }

                // Les contrats qui n'ont pas d'horaire passe.
                return idHorAvantChamngement == 0 || horaireLieAUneFicheHoraire;
            }).ToArray())
            {
                horaireCttAAjouter.Add(
                    new BRIDATOEnrHoraire_contrat
                    {
                        idHor = ficheHoraireParDefaut.idId,
                        idCtt = ctt.idId,
                    });

                // The contract takes the target schedule's coefficient, hours, modality and unit.
                // Only contracts with at least one differing value, compared with exact !=, are
                // saved.
                if (ctt.rCoeff != ficheHoraireParDefaut.rCoeff
                    || ctt.rNbHeures != ficheHoraireParDefaut.rHeures
                    || ctt.sModaliteExercice != ficheHoraireParDefaut.sModalite
                    || ctt.sUniteMesure != ficheHoraireParDefaut.sUniteMesure)
                {
                    ctt.rCoeff = ficheHoraireParDefaut.rCoeff;
                    ctt.rNbHeures = ficheHoraireParDefaut.rHeures;
                    ctt.sModaliteExercice = ficheHoraireParDefaut.sModalite;
                    ctt.sUniteMesure = ficheHoraireParDefaut.sUniteMesure;

                    listeCtts.Add(ctt);
                }
            }

            // Stray links are deleted first, then new links are inserted, then contracts are
            // saved. Each step is skipped when its list is empty.
            if (listeHorairesCttsLiesPourSuppr.Count > 0)
            {
                this.tableHoraireCtt.DeleteEnregistrements(listeHorairesCttsLiesPourSuppr.ToArray());
            }

            if (horaireCttAAjouter.Count > 0)
            {
                this.tableHoraireCtt.SauvegardeEnregistrements(horaireCttAAjouter.ToArray());
            }

            if (listeCtts.Count > 0)
            {
                this.tableContrat.Sauvegarder(listeCtts);
            }
        }

        /// <summary>
        /// Same reassignment as for contracts, applied to establishments. No contract-style fields
        /// are copied, and the target is chosen by the same single-or-first-default rule.
        /// </summary>
        private void AffectationAutomatiqueEtablissements(BRIDATOHoraire[] listeDesHoraires, BRIDATOEnrEtablissement[] etabs = null)
        {
            var listeHorairesEtabs = new List<BRIDATOEnrHoraire_etab>();
            var listeEtabsLieHorairePourSuppression = new List<BRIDATOEnrHoraire_etab>();

            var idsFichesHoraires = listeDesHoraires.Select(h => h.idId).ToArray();
            var ficheHoraireParDefaut = listeDesHoraires.Length == 1 ? listeDesHoraires[0] : listeDesHoraires.FirstOrDefault(horaire => horaire.bDefaut);

            // When no establishments are supplied, a new establishment business object on cnxDia
            // loads all of them.
            BRIDATOEnrEtablissement[] etablissements = etabs ?? new BRIDATOMetierEtablissement(this.cnxDia).RecupererEtablissements();

            BRIDATOEnrHoraire_etab[] horaireLiesEtablissements = this.tableHoraireEtab
                .RecupererParEtablissements(etablissements.Select(etab => etab.idId).ToArray());

            // As for contracts, the filter fills the deletion list as a side effect, once per
            // establishment through ToArray.
            foreach (BRIDATOEnrEtablissement etab in etablissements.Where(etab =>
            {
                BRIDATOEnrHoraire_etab estLieAUneFicheHoraire = horaireLiesEtablissements.FirstOrDefault(horaireEtab => horaireEtab.idEtab == etab.idId);
                int idHorAvantChamngement = estLieAUneFicheHoraire?.idHor ?? 0;

                // Verif si l'id de l'etab match avec la list des id des fiches horaires passé en paramètre.
                bool horaireLieAUneFicheHoraire = !idsFichesHoraires.Contains(idHorAvantChamngement);

                // Delier les etabs des horaires.
                if (estLieAUneFicheHoraire != null && horaireLieAUneFicheHoraire)
                {
                    listeEtabsLieHorairePourSuppression.Add(estLieAUneFicheHoraire);
                }

                // Les etabs qui n'ont pas d'horaire passe.
                return idHorAvantChamngement == 0 || horaireLieAUneFicheHoraire;
            }).ToArray())
            {
                // Each selected establishment gets a new link to the chosen default schedule.
                listeHorairesEtabs.Add(
                        new BRIDATOEnrHoraire_etab
                        {
                            idHor = ficheHoraireParDefaut.idId,
                            idEtab = etab.idId,
                        });
            }

            // Deletion runs before insertion, so an establishment moved off an unknown schedule
            // ends with only its new link.
            if (listeEtabsLieHorairePourSuppression.Count > 0)
            {
                this.tableHoraireEtab.DeleteEnregistrements(listeEtabsLieHorairePourSuppression.ToArray());
            }

            if (listeHorairesEtabs.Count > 0)
            {
                this.tableHoraireEtab.SauvegardeEnregistrements(listeHorairesEtabs.ToArray());
            }
        }

        /// <summary>
        /// Sauvegarder un horaire en entity
        /// </summary>
        /// <param name="horaire">l'horaire a sauvegarder</param>
        /// <returns>L'horaire en entité sauvegarder.</returns>
        public BRIDATOHoraire SauvegarderHoraire(BRIDATOHoraire horaire)
        {
            // Saves a one-element array and takes element 0, whose record carries the stored id.
            var enrHoraire = this.tableHoraire.Sauvegarder(new BRIDATOHoraire[] { horaire })[0];

            // When the saved schedule is default, every other flagged schedule loses its flag, so
            // this one becomes the reference.
            if (enrHoraire.bDefaut)
            {
                this.ChangeHoraireReference(enrHoraire.idId);
            }

            // The entity is rebuilt from the saved record rather than returned from the input.
            return new BRIDATOHoraire(enrHoraire);
        }

        /// <summary>
        /// Filtre les horaire personnalisés et retourne un tableau des ids filtrés.
        /// </summary>
        /// <param name="tousLesHoraires">Tableau d'enregistrements de tous les horaires.</param>
        /// <returns>Tableau des ids des horaires personnalisés.</returns>
        private int[] FiltrerHorairesPersonnalise(BRIDATOEnrHoraire[] tousLesHoraires = null)
        {
            // A "personalised" schedule here is one that is saved (id not 0), not default, and has
            // no establishment link and no contract link. Example: 1 default, 2 with an
            // establishment link, 3 with no links, 0 unsaved → [3].
            tousLesHoraires = tousLesHoraires ?? this.RecupererTousLesHoraires();
            var touslesIdsHoraires = tousLesHoraires.Select(enr => enr.idId).ToArray();
            // Two batched link queries become distinct sets of schedule ids that are in use.
            var touslesIdsHorairesEtab = this.RecupererHorairesEtabsEnrsSelonHoraires(touslesIdsHoraires).
                Select(enr => enr.idHor).
                Distinct().
                ToArray();           

            var touslesIdsHorairesContrat = this.RecupererHorairesCttsEnrsSelonHoraires(touslesIdsHoraires).
                Select(enr => enr.idHor).
                Distinct().
                ToArray();

            return tousLesHoraires.
                Where(enr => enr.idId != 0 && !enr.bDefaut && !touslesIdsHorairesEtab.Contains(enr.idId) && !touslesIdsHorairesContrat.Contains(enr.idId)).
                Select(h => h.idId).
                ToArray();
        }

        /// <summary>
        /// Per-record form of the personalised test, querying links for one schedule. Id 0 gives
        /// false, and bDefaut is not looked at.
        /// </summary>
        private bool EstUnHorairePersonnalise(BRIDATOEnrHoraire ancienHoraireCtt)
        {
            if (ancienHoraireCtt.idId == 0)
            {
                return false;
            }

            int idHor = ancienHoraireCtt.idId;

            BRIDATOHoraireEtab[] liensHorairesEtab = this.RecupererTousLesHorairesEtabPourIdHoraireEnEntite(idHor);
            BRIDATOEnrHoraire_contrat[] liensHorairesCtt = this.RecupererToutLesEnrHoraireContratDeIdHor(idHor);

            // True only when the schedule has neither establishment nor contract links.
            return liensHorairesEtab.Length == 0 && liensHorairesCtt.Length == 0;
        }

        /// <summary>
        /// Brings the stored establishment links of one schedule in line with the requested ids.
        /// Example: stored {A, B}, requested {B, C} → A's link is deleted, C's is inserted, and the
        /// links of B and C are returned.
        /// </summary>
        private BRIDATOHoraireEtab[] SauvegarderEtabsAffectesFicheHoraire(int idFicheHoraire, int[] idsEtabsAffectes)
        {
            // The list starts as the stored links and is trimmed and extended to match the final
            // state, so the return needs no second query.
            List<BRIDATOEnrHoraire_etab> nouveauxEtabs = this.tableHoraireEtab.RecupererParHoraire(idFicheHoraire).ToList();
            // This snapshot is taken before deletions and decides which requested ids are new.
            // Duplicate requested ids are not collapsed, so each one makes its own insert.
            int[] idsEtabsAffectesEnBase = nouveauxEtabs.Select(enr => enr.idEtab).ToArray();

            BRIDATOEnrHoraire_etab[] liensEtabsAEnlever = nouveauxEtabs.Where(enr => !idsEtabsAffectes.Contains(enr.idEtab)).ToArray();
            if (liensEtabsAEnlever.Length != 0)
            {
                int[] idsPourRetrait = liensEtabsAEnlever.Select(enr => enr.idId).ToArray();

                this.tableHoraireEtab.DeleteEnregistrements(liensEtabsAEnlever);
                // Deleted links are dropped from the working list by record id.
                nouveauxEtabs = nouveauxEtabs.Where(enr => !idsPourRetrait.Contains(enr.idId)).ToList();
            }

            int[] idsEtabsASauvegarder = idsEtabsAffectes.
                Where(idEtabAffecte => !idsEtabsAffectesEnBase.Contains(idEtabAffecte)).
                ToArray();

            if (idsEtabsASauvegarder.Length != 0)
            {
                BRIDATOEnrHoraire_etab[] liensEtabsASauvegarder = idsEtabsASauvegarder.
                    Select(idEtabPasAffecte => new BRIDATOEnrHoraire_etab { idEtab = idEtabPasAffecte, idHor = idFicheHoraire }).
                    ToArray();

                // The saved records, which carry their new ids, are appended rather than the
                // records built above.
                var liensEtabsSauvegardees = this.tableHoraireEtab.SauvegardeEnregistrements(liensEtabsASauvegarder);
                nouveauxEtabs.AddRange(liensEtabsSauvegardees);
            }       

            return ConvertirEnrsHoraireEtabEnEntite(nouveauxEtabs.ToArray());
        }

        /// <summary>
        /// For each requested link, deletes every stored link of that contract, so the contract
        /// ends with only the new one. All new links are then saved in one batch. The contract's
        /// own fields are not touched. The entities returned are built from the local records, not
        /// from the save call's return value.
        /// </summary>
        public BRIDATOHoraireContrat[] SauvegarderDesHorairesCtt(BRIDATOHoraireContrat[] hCtt)
        {
            List<BRIDATOEnrHoraire_contrat> horairesCtt = new List<BRIDATOEnrHoraire_contrat>();

            foreach (BRIDATOHoraireContrat horaire in hCtt)
            {
                // Deletion happens per item before the batch save, so two requested links for the
                // same contract both get inserted.
                BRIDATOHoraireContrat[] ancienHoraireCtt = this.RecupererHorairesCttDuCtt(horaire.idCtt);

                // Supprimer les anciens horaires liées au contrat.
                if (ancienHoraireCtt.Length != 0)
                {
                    this.SupprimerDesHoraireCtt(ancienHoraireCtt.Select(horaireCtt => horaireCtt.idId).ToArray());
                }

                BRIDATOEnrHoraire_contrat horCtt = new BRIDATOEnrHoraire_contrat
                {
                    idHor = horaire.idHor,
                    idCtt = horaire.idCtt,
                };

                horairesCtt.Add(horCtt);
            }

            this.tableHoraireCtt.SauvegardeEnregistrements(horairesCtt.ToArray());
            return ConvertirEnrsHoraireCttEnEntite(horairesCtt.ToArray());
        }

        /// <summary>
        /// Sauvegarder dans la base des nouvelles liaisons entre les fiches horaires en paramètre et les contrats
        /// </summary>
        /// <param name="idsContrats">Ids des contrat a sauvegarder.</param>
        /// <returns>Les horaire ctts sauvegardés.</returns>
        private BRIDATOEnrHoraire_contrat[] SauvegarderDesHorairesContratAvecListeContrat(int idHor, int[] idsContrats)
        {
            // Loads the schedule and the contracts whose ids are in idsContrats; ids matching no
            // contract are skipped. Example: idHor 5, ids {10, 11}, 10 already on 5, 11 on 4 →
            // link (4,11) deleted, (5,11) inserted, and the result is [(5,11)].
            BRIDATOHoraire horaire = this.RecupererHoraireParIdEntite(idHor);
            List<BRIDATOContrat> listeContrats = this.metierContrat.RecupererContratsEnEntite().Where(ctt => idsContrats.Contains(ctt.idId)).ToList();
            List<BRIDATOContrat> listeCtts = new List<BRIDATOContrat>();
            List<BRIDATOEnrHoraire_contrat> horairesCttAAjouter = new List<BRIDATOEnrHoraire_contrat>();

            // Contracts already linked to idHor get no second link but still have their fields
            // synced below.
            int[] tabIdContrat = this.tableHoraireCtt.RecupererParHoraire(idHor).Select(hc => hc.idCtt).ToArray();
            foreach (BRIDATOContrat contrat in listeContrats)
            {
                if (!tabIdContrat.Contains(contrat.idId))
                {
                    horairesCttAAjouter.Add(new BRIDATOEnrHoraire_contrat { idHor = idHor, idCtt = contrat.idId });
                }

                // Copies the schedule's coefficient, hours, modality and unit onto each contract
                // that differs in any of them, compared with exact !=.
                if (contrat.rCoeff != horaire.rCoeff ||
                    contrat.rNbHeures != horaire.rHeures ||
                    contrat.sModaliteExercice != horaire.sModalite ||
                    contrat.sUniteMesure != horaire.sUniteMesure)
                {
                    contrat.rCoeff = horaire.rCoeff;
                    contrat.rNbHeures = horaire.rHeures;
                    contrat.sModaliteExercice = horaire.sModalite;
                    contrat.sUniteMesure = horaire.sUniteMesure;
                    listeCtts.Add(contrat);
                }
            }

            // Links of the requested contracts to any other schedule are removed, so each contract
            // keeps only its link to idHor.
            List<BRIDATOEnrHoraire_contrat> horairesCttAAsupprimer = this.RecupererListeHorairesCttsDifferentDeHoraireEnCours(idHor, idsContrats);

            if (horairesCttAAsupprimer.Count > 0)
            {
                this.SupprimerDesHoraireCtt(
                horairesCttAAsupprimer.Select(horaireCtt => horaireCtt.idId)
                .ToArray());
            }

            // Deletion precedes insertion, then contracts are saved; each step is skipped when
            // empty.
            if (horairesCttAAjouter.Count > 0)
            {
               this.tableHoraireCtt.SauvegardeEnregistrements(horairesCttAAjouter.ToArray());
            }

            if (listeCtts.Count > 0)
            {
                this.tableContrat.Sauvegarder(listeCtts.ToArray());
            }

            // Only links inserted in this call are returned, not the ones that already existed.
            return horairesCttAAjouter.ToArray();
        }

        /// <summary>
        /// Change l'horaire de la liaison horaire - contrat précisée.
        /// </summary>
        /// <param name="idHor">l'id du nouvel horaire</param>
        /// <param name="idHoraireCtt">l'id de la liaison horaire - contrat</param>
        /// <param name="ancienIdHor">l'id de l'ancien horaire</param>
        public void AffecterHoraireAuContrat(int idHor, int idHoraireCtt, int ancienIdHor)
        {
            // The old schedule is loaded before the link moves so it can be tested afterwards.
            BRIDATOEnrHoraire ancienHoraireCtt = this.RecupererHoraireParId(ancienIdHor);
            BRIDATOEnrHoraire_contrat horaireCtt = this.RecupererHoraireCttParId(idHoraireCtt);

            // The link record is repointed and saved in place, keeping its own id.
            horaireCtt.idHor = idHor;
            this.tableHoraireCtt.SauvegardeEnregistrement(horaireCtt);

            // The test runs after the save, so the moved link no longer counts for the old
            // schedule. If that schedule has no links left, it is deleted through the full
            // cascade, which also rebuilds default assignments.
            if (this.EstUnHorairePersonnalise(ancienHoraireCtt))
            {
                this.SupprimerFicheHoraire(ancienIdHor);
            }
        }

        /// <summary>
        /// Clears all of the contract's links, picks a schedule, copies the schedule's four fields
        /// onto the contract, saves the contract and then the new link. Contracts for which
        /// VerifierDirigeantApprentiStagiaire is true always get the default schedule.
        /// </summary>
        private BRIDATOHoraireContrat AffectationAutomatiqueAuPremierHoraireCompatible(BRIDATOContrat contrat, bool parDefaut = false)
        {
            BRIDATOEnrHoraire_contrat horaireCtt;
            BRIDATOEnrHoraire_contrat[] horairesCtt = this.tableHoraireCtt.RecupererParContrat(contrat.idId);
            if (horairesCtt.Length != 0)
            {
                // The deletion happens before any check below, so an exception thrown later leaves
                // the contract with no link.
                this.SupprimerDesHoraireCtt(horairesCtt.Select(hCtt => hCtt.idId).ToArray());
            }          

            if (this.metierContrat.VerifierDirigeantApprentiStagiaire(contrat))
            {
                BRIDATOHoraire horaireDefaut = this.RecupererHoraireDefaut();
                horaireCtt = new BRIDATOEnrHoraire_contrat
                {
                    idHor = horaireDefaut.idId,
                    idCtt = contrat.idId,
                };

                contrat.rCoeff = horaireDefaut.rCoeff;
                contrat.rNbHeures = horaireDefaut.rHeures;
                contrat.sModaliteExercice = horaireDefaut.sModalite;
                contrat.sUniteMesure = horaireDefaut.sUniteMesure;

                // The returned contract replaces the local one so its changes are included in the
                // save.
                contrat = this.metierContrat.AffecterRemunerationDirigeant(contrat);
            }
            else
            {                
                string uniteMesureCtt = contrat.sUniteMesure;
                string modaliteExerciceCtt = contrat.sModaliteExercice;

                // This is a lazy sequence over the already-loaded establishment links; the filter
                // below enumerates it again for each schedule.
                var idFichesHorairesEtab = this.RecupererTousLesHorairesEtabEnEntite().
                    Where(he => he.idEtab == contrat.idIdEtablissement).
                    Select(he => he.idHor);
            
                // Compatible means linked to the contract's establishment and having the same
                // modality and unit as the contract.
                BRIDATOHoraire[] filtreHoraire = this.RecupererTousLesHorairesEnEntite().Where(h =>
                    idFichesHorairesEtab.Contains(h.idId) &&
                    h.sModalite == modaliteExerciceCtt &&
                    h.sUniteMesure == uniteMesureCtt).
                    ToArray();

                if (filtreHoraire == null || filtreHoraire.Length == 0)
                {
                    throw new BRIDATOException("Aucune fiche horaire n'est compatible avec ce contrat");
                }

                // With parDefaut set, the default must be among the compatible schedules;
                // otherwise the method throws instead of falling back.
                if (parDefaut)
                {
                    if (filtreHoraire.FirstOrDefault(h => h.bDefaut) == null)
                    {
                        throw new BRIDATOException("Aucun horaire par défaut trouvé pour ce contrat.");
                    }
                }

                // Prefers the compatible default, otherwise the first compatible one. Example:
                // compatible [7, 9 default] → 9; [7, 8] without parDefaut → 7.
                BRIDATOHoraire horaireAAffecter = filtreHoraire.FirstOrDefault(h => h.bDefaut) ?? filtreHoraire[0];

                horaireCtt = new BRIDATOEnrHoraire_contrat
                {
                    idHor = horaireAAffecter.idId,
                    idCtt = contrat.idId,
                };
                contrat.rCoeff = horaireAAffecter.rCoeff;
                contrat.rNbHeures = horaireAAffecter.rHeures;
                contrat.sModaliteExercice = horaireAAffecter.sModalite;
                contrat.sUniteMesure = horaireAAffecter.sUniteMesure;
            }

            // The contract is saved before the link.
            this.metierContrat.SauvegarderContratsEtAppliquerDonnees(new BRIDATOContrat[] { contrat }, null, false);

            // Returns an entity built from the saved link record.
            return new BRIDATOHoraireContrat(this.tableHoraireCtt.SauvegardeEnregistrement(horaireCtt));
        }

        public BRIDATOHoraireContrat AffectationAutomatiqueAuPremierHoraireCompatible(int idCtt, bool parDefaut = false)
        {
            // Loads the contract by id, then delegates to the overload that takes the entity.
            BRIDATOContrat contrat = this.metierContrat.RecupererContratEnEntite(idCtt);
            return this.AffectationAutomatiqueAuPremierHoraireCompatible(contrat, parDefaut);
        }

        /// <summary>
        /// Copies only idHor and idHtheo into new records, saves them in one batch and returns
        /// entities built from the local records.
        /// </summary>
        private BRIDATOHoraireHeureTheorique[] SauvegarderDesHorairesHeureTheo(BRIDATOHoraireHeureTheorique[] hTheo)
        {
            var ancienHoraireHTheo = new List<BRIDATOEnrHoraire_heure_theo>();
            foreach (BRIDATOHoraireHeureTheorique horaire in hTheo)
            {
                BRIDATOEnrHoraire_heure_theo horHeureTheo = new BRIDATOEnrHoraire_heure_theo
                {
                    idHor = horaire.idHor,
                    idHtheo = horaire.idHtheo,
                };

                ancienHoraireHTheo.Add(horHeureTheo);
            }

            this.tableHoraireHeureTheo.SauvegardeEnregistrements(ancienHoraireHTheo.ToArray());
            return ConvertirEnrsHoraireHTheoEnEntite(ancienHoraireHTheo.ToArray());
        }

        public void SupprimerFicheHoraire(int idHor)
        { 
            // Goes through SupprimerHoraires, so refusal of the default and re-creation of default
            // assignments both apply.
            this.SupprimerHoraires(new int[] { idHor });
        }

        /// <summary>
        /// Refuses to delete the default schedule, checked against the supplied list or a fresh
        /// load. It then deletes establishment links, contract links, the linked theoretical hours,
        /// the hour links and the schedules, in that order. It always ends with
        /// CreationFicheHoraireDefaut, even for an empty id list.
        /// </summary>
        private void SupprimerHoraires(int[] idsPourSuppression, BRIDATOEnrHoraire[] tousLesHoraires = null)
        {         
            BRIDATOEnrHoraire[] horaires = tousLesHoraires ?? this.RecupererTousLesHoraires();

            if (horaires.Any(enr => enr.bDefaut && idsPourSuppression.Contains(enr.idId)))
            {
                throw new Exception("Impossible de supprimer la fiche horaire de référence");
            }

            if (idsPourSuppression.Length != 0)
            {
                this.tableHoraireEtab.DeleteEnregistrementsParHoraires(idsPourSuppression);
                this.tableHoraireCtt.DeleteEnregistrementsParHoraires(idsPourSuppression);
                // Hour ids are collected before their link rows are deleted; afterwards they could
                // no longer be found through the schedule.
                int[] hTheoASupp = this.tableHoraireHeureTheo.RecupererParHoraires(idsPourSuppression).
                    Select(hht => hht.idHtheo).
                    ToArray();

                BRIDATOEnrHeures_theorique[] numericTheorique = this.metierHeuresTheo.RecupererHeuresTheoriquesSelonIds(hTheoASupp);
                // Null entries returned for the ids are dropped before deletion.
                numericTheorique = numericTheorique.Where(h => h != null).ToArray();
                if (numericTheorique.Length != 0)
                {
                    this.metierHeuresTheo.SupprimerDesHeuresTheoriques(numericTheorique);
                }

                this.tableHoraireHeureTheo.DeleteEnregistrementsParHoraires(idsPourSuppression);

                // Only ids present in the schedule list are deleted here; the link deletions above
                // used the full id list.
                BRIDATOEnrHoraire[] horairesPourSuppression = horaires.Where(enr => idsPourSuppression.Contains(enr.idId)).ToArray();
                if (horairesPourSuppression.Length != 0)
                {
                    this.tableHoraire.DeleteEnregistrements(horairesPourSuppression);
                }
            }

            // Called with no arguments, so schedules, establishments and contracts are re-read
            // after the deletions, and orphaned establishments and contracts are attached to the
            // default.
            this.CreationFicheHoraireDefaut();
        }

        /// <summary>
        /// Deletes only the schedule row; its links, its hours and the default rules are left
        /// untouched. Returns the remaining schedules.
        /// </summary>
        public BRIDATOEnrHoraire[] SupprimerUneHoraireSansCascade(int idHor)
        {
            BRIDATOEnrHoraire h = this.RecupererHoraireParId(idHor);
            this.tableHoraire.DeleteEnregistrement(h);

            return this.RecupererTousLesHoraires();
        }

        public BRIDATOEnrHoraire_contrat[] SupprimerUneLiaisonHoraireCtt(int idHoC)
        {         
            // Loads the link by key, deletes it and returns every remaining contract link.
            BRIDATOEnrHoraire_contrat liaisonEnr = this.RecupererHoraireCttParId(idHoC);
            
            this.tableHoraireCtt.DeleteEnregistrement(liaisonEnr);

            return this.RecupererTousLesHorairesCtt();
        }

        /// <summary>
        /// Supprime des liaisons horaire - contrat.
        /// </summary>
        /// <param name="idsHorairesCtts">ids des liaisons a supprimer</param>
        /// <returns>Enregistrement de tous les horairesCtts</returns>
        private BRIDATOEnrHoraire_contrat[] SupprimerDesHoraireCtt(int[] idsHorairesCtts)
        {
            // Keys are resolved to records before deletion. Callers in this class ignore the full
            // link table that comes back.
            this.tableHoraireCtt.DeleteEnregistrements(this.tableHoraireCtt.RecupererParListeCles(idsHorairesCtts));

            return this.RecupererTousLesHorairesCtt();
        }

        public BRIDATOEnrHoraire_heure_theo[] SupprimerUneHoraireHeureTheo(int idHH)
        {
            // Deletes one hour link and returns all remaining hour links.
            BRIDATOEnrHoraire_heure_theo h = this.RecupererHoraireHeureTheoParId(idHH);
            this.tableHoraireHeureTheo.DeleteEnregistrement(h);
            return this.tableHoraireHeureTheo.RecupererTous();
        }

        /// <summary>
        /// Ajouter ou suppr une liaison entre un contrat et un horaire en fonction de la liste des contrats passé en param
        /// </summary>
        /// <param name="idHor">l'id de l'id d'horaire</param>
        /// <param name="listContrats">liste des id de contrat</param>
        /// <returns>tous les contrats  liés a l'horaire</returns>
        public BRIDATOHoraireContrat[] AjouteOuSupprimeHoraireContrat(int idHor, int[] listContrats)
        {
            // Id 0 is refused before any read.
            if (idHor == 0)
            {
                throw new BRIDATOException("L'id de l'horaire ne doit pas être nul.");
            }

            BRIDATOEnrHoraire_contrat[] tabLie = this.RecupererToutLesEnrHoraireContratDeIdHor(idHor);

            // Si l'horaire n'appartient pas encore à des contrats.
            if (tabLie.Length == 0)
            {
                // First assignment for this schedule: every given contract goes through
                // SauvegarderDesHorairesContratAvecListeContrat, and the cleanup of unused
                // schedules is skipped.
                return this.SauvegarderDesHorairesContratAvecListeContrat(idHor, listContrats).
                    Select(enr => new BRIDATOHoraireContrat(enr)).
                    ToArray();
            }

            // Example: linked {10, 11}, requested {11, 12} → the link for 10 is deleted, 12 is
            // added, and only [12] is returned.
            var tabASuppr = tabLie.Where(elem => !listContrats.Contains(elem.idCtt)).ToArray();
            int[] tabIdContrat = tabLie.Select(horCtt => horCtt.idCtt).ToArray();
            int[] tabIdCttAAjouter = listContrats.Where(id => !tabIdContrat.Contains(id)).ToArray();

            // Suppr liaisons 
            if (tabASuppr.Any())
            {
                this.SupprimerDesHoraireCtt(tabASuppr.Select(element => element.idId).ToArray());
            }

            // Ajouter les liaisons en fonctions des id de contrat passé en parametre.
            BRIDATOHoraireContrat[] horairesCttAjoutes = this.SauvegarderDesHorairesContratAvecListeContrat(idHor, tabIdCttAAjouter).
                Select(enr => new BRIDATOHoraireContrat(enr)).
                ToArray();

            // Deletes schedules left unlinked and not default. Through SupprimerHoraires this also
            // reruns CreationFicheHoraireDefaut, which attaches contracts removed above to the
            // default schedule.
            this.SupprimerHorairesPersoInutiles();

            return horairesCttAjoutes;
        }

        public void MettreAJourHoraires(BRIDATOEnrHoraire[] tousLesHoraires)
        {
            // Cleanup pass. It deletes theoretical hours no link references, then schedules whose
            // links point to missing hours or that are unused, then blanks the hour rows of
            // schedules measured in JoursAnnee.
            var lienHeuresTheo = this.tableHoraireHeureTheo.RecupererTous();
            var idsHeuresTheoLiees = lienHeuresTheo.Select(htl => htl.idHtheo).Distinct().ToArray();
            var heuresTheosExistantes = this.metierHeuresTheo.RecupererHeuresTheosExistantes();
            var touteLesHeuresTheosExistantes = heuresTheosExistantes.Select(hTheo => hTheo.idId).ToArray();

            // Existing hours with no link are deleted.
            int[] idsHeuresTheoASupprimer = touteLesHeuresTheosExistantes.Where(id => !idsHeuresTheoLiees.Contains(id)).ToArray();
            if (idsHeuresTheoASupprimer.Length != 0)
            {
                BRIDATOEnrHeures_theorique[] heuresTheo = heuresTheosExistantes.Where(enrHTheo => idsHeuresTheoASupprimer.Contains(enrHTheo.idId)).ToArray();
                this.metierHeuresTheo.SupprimerDesHeuresTheoriques(heuresTheo);
            }

            // Links whose hour id is not among the remaining ones refer to missing hours, and
            // their schedules are queued. Example: links (1,20), (2,99), existing {20, 30} → 30
            // deleted and schedule 2 queued.
            var idsHeuresTheoriquesRestantes = touteLesHeuresTheosExistantes.Where(idHTheo => idsHeuresTheoLiees.Contains(idHTheo)).ToArray();
            var idsAvecHorairesDIrectementPersonnalises = lienHeuresTheo.
                Where(htl => !idsHeuresTheoriquesRestantes.Contains(htl.idHtheo)).
                Select(htl => htl.idHor).
                Distinct().
                ToArray();

            int[] idsHorairesPerso = this.FiltrerHorairesPersonnalise(tousLesHoraires);
            // The two sources may overlap; the Contains checks downstream tolerate duplicate ids.
            var idHorairesASupprimer = idsAvecHorairesDIrectementPersonnalises.Concat(idsHorairesPerso).ToArray();

            // The supplied list is used for the default check, so this throws if the default
            // schedule was queued.
            this.SupprimerHoraires(idHorairesASupprimer, tousLesHoraires);

            // Selects schedules whose unit equals the JoursAnnee enum value in text form,
            // converted inside the filter for each schedule.
            var idsHorairesForfaitJours = tousLesHoraires.Where(h => h.sUniteMesure == BRIDATOEnum.EnumEnChaine<BRIDATOEnrContrat.UniteMesure>(BRIDATOEnrContrat.UniteMesure.JoursAnnee).ToString()).
                Select(v => v.idId).
                ToArray();

            // Both the links and the existing hours used here were loaded before the deletion
            // step.
            var idsHeuresTheosForfaitJour = lienHeuresTheo.Where(hht => idsHorairesForfaitJours.Contains(hht.idHor)).
                Select(t => t.idHtheo).
                ToArray();

            var heuresTheosModifiees = heuresTheosExistantes.Where(ht => idsHeuresTheosForfaitJour.Contains(ht.idId)).ToArray();
            var heuresTheosSauvegardees = new List<BRIDATOEnrHeures_theorique>();
            foreach(BRIDATOEnrHeures_theorique heuresTheo in heuresTheosModifiees)
            {
                // Only rows with at least one non-blank time or non-zero hours are collected, so
                // rows already blank are not saved again.
                if(heuresTheo.hHeureAmDeb != HEURE_VIDE ||
                   heuresTheo.hHeureAmFin != HEURE_VIDE ||
                   heuresTheo.hHeurePmDeb != HEURE_VIDE ||
                   heuresTheo.hHeurePmFin != HEURE_VIDE ||
                   heuresTheo.rHeures != 0)
                {
                    heuresTheo.hHeureAmDeb = HEURE_VIDE;
                    heuresTheo.hHeureAmFin = HEURE_VIDE;
                    heuresTheo.hHeurePmDeb = HEURE_VIDE;
                    heuresTheo.hHeurePmFin = HEURE_VIDE;
                    heuresTheo.rHeures = 0;
                    heuresTheosSauvegardees.Add(heuresTheo);
                }
            }

            // A single batch save, skipped when nothing changed.
            if(heuresTheosSauvegardees.Count > 0)
            {
                this.metierHeuresTheo.SauvegarderHeuresTheorique(heuresTheosSauvegardees.ToArray());
            }
        }

        private void SupprimerHorairesPersoInutiles()
        {
            // Re-reads all schedules, deletes those without links that are not default, and reruns
            // default assignment.
            this.SupprimerHoraires(this.FiltrerHorairesPersonnalise());
        }

        internal void AffecterHoraireNouveauContrat(BRIDATOEnrContrat enrContrat)
        {
            // Throws through RecupererHoraireDefaut before any write if no default exists.
            BRIDATOHoraire horaireDefaut = this.RecupererHoraireDefaut();
            // Saves the link to the default schedule immediately.
            this.tableHoraireCtt.SauvegardeEnregistrement(new BRIDATOEnrHoraire_contrat { idHor = horaireDefaut.idId, idCtt = enrContrat.idId });

            // The default schedule's four fields are copied onto the given record, but the
            // contract record itself is not saved here.
            enrContrat.rCoeff = horaireDefaut.rCoeff;
            enrContrat.rNbHeures = horaireDefaut.rHeures;
            enrContrat.sModaliteExercice = horaireDefaut.sModalite;
            enrContrat.sUniteMesure = horaireDefaut.sUniteMesure;
        }
    }
}
