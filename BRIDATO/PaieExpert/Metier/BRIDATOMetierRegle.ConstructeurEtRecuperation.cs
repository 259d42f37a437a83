/*
 * Reads rule records through table objects, filters them and converts them into
 * BRIDATORegleDossier entities for callers. It also maintains the holiday-voucher (cheques
 * vacances) data linked to a rule. The constructor binds every table field used here, some on the
 * dossier connection cnx and some on the common connection cnxCommun, so every other method
 * depends on it having run. Most readers pick rules from tableRegle, narrow them by link
 * (idIdLien), family, scenario type, month flags or their attachment to contracts, organisms or
 * establishments, and then pass the records to ConvertirEnrsEnObjetsBRIDATO.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.PaieExpert.Metier.Regle;
using BRIDATOEnrRegle = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrRegle;
using BRIDATOTableRegle = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableRegle;
using BRIDATOTableElt_composant = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableElt_composant;
using BRIDATOTableElt_regle_calcul = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableElt_regle_calcul;
using BRIDATOTableElt_regle_param = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableElt_regle_param;
using BRIDATOTableReference = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableReference;
using BRIDATOTableVariable = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableVariable;

namespace BRIDATO.PaieExpert.Metier
{
    public partial class BRIDATOMetierRegle : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// Builds a voucher rule entity in layers: it converts the single rule record, then
        /// attaches its data elements, the ids of the establishments linked to it, and one
        /// BRIDATOChequeVacance per voucher row together with that voucher's contract ids.
        /// </summary>
        public BRIDATORegleDossier RecupererChequesVacancesDeRegleEnEntite(int idRegle)
        {
            var regle = RecupererRegle(idRegle);
            var regleDossier = ConvertirEnrsEnObjetsBRIDATO(new[] { regle })[0];

            regleDossier.eltsRegleDonnees = RecupererReglesDonnees(idRegle);
            regleDossier.IdsEtablissementsAffectes = tableRegleEtab.RecupererParRegle(idRegle).Select(r => r.idEtab).ToList();

            var chequesVacances = tableChequesVacances.RecupererParRegle(idRegle);

            var listCvContrats = new List<BRIDATO.PaieExpert.Metier.Regle.BRIDATOChequeVacance>();
            foreach (var chequeVacance in chequesVacances)
            {
                // Runs one contract query per voucher row. For example, two vouchers linked to
                // contracts {4,7} and {7} give two entries carrying [4,7] and [7].
                listCvContrats.Add(new BRIDATO.PaieExpert.Metier.Regle.BRIDATOChequeVacance(chequeVacance, tableChequesVacancesCtt.RecupererParCheques_vacances(chequeVacance.idId).Select(e => e.idCtt).ToArray()));
            }

            regleDossier.chequesVacances = listCvContrats.ToArray();

            return regleDossier;
        }

        /// <summary>
        /// Flattens the contract ids of all the rule's vouchers into one list. Duplicates are kept,
        /// so a contract linked to two vouchers appears twice, and a rule with no vouchers gives an
        /// empty list.
        /// </summary>
        public List<int> RecupererContratsAffectesChequesVacances(int idRegle)
        {
            var cttAffectes = new List<int>();
            var chequesVacances = tableChequesVacances.RecupererParRegle(idRegle);
            foreach (var chequeVacance in chequesVacances)
            {
                cttAffectes.AddRange(tableChequesVacancesCtt.RecupererParCheques_vacances(chequeVacance.idId).Select(e => e.idCtt).ToArray());
            }

            return cttAffectes;
        }

        /// <summary>
        /// The deletion order matters. Voucher-contract links are deleted by voucher id, so the
        /// voucher rows must still exist to be read before the rule-keyed voucher rows are deleted
        /// last.
        /// </summary>
        public void SupprimerRegleChequesVacances(int idRegle)
        {
            tableRegleDonnees.DeleteEnregistrementsParRegle(idRegle);
            tableRegleEtab.DeleteEnregistrementsParRegle(idRegle);

            var chequesVacances = tableChequesVacances.RecupererParRegle(idRegle);
            // Skips the link deletion when the rule has no voucher rows, so no empty id array is
            // passed.
            if (chequesVacances != null && chequesVacances.Any())
            {
                tableChequesVacancesCtt.DeleteEnregistrementsParCheques_vacancess(chequesVacances.Select(c => c.idId).ToArray());                
            }

            tableChequesVacances.DeleteEnregistrementsParRegle(idRegle);
        }

        /// <summary>
        /// Removes only the link row for this rule and contract pair. The rule record itself is
        /// left in place.
        /// </summary>
        public void SupprimerContratVersementSante(int idRegle, int idCtt)
        {
            tableRegleCtt.SupprimerRegleContrat(idRegle, idCtt);
        }

        /// <summary>
        /// Tables on cnxCommun (common rules, rule type list, job categories, variables,
        /// conventional parameters) are shared data. The others use the dossier connection cnx. The
        /// convention collective business object gets cnxDia instead.
        /// </summary>
        public BRIDATOMetierRegle(DiaClient.Metier.BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            // This is the Gestion.Commun rule table. It is separate from the dossier
            // BRIDATOTableRegle aliased at the top and assigned to tableRegle below.
            tableRegleCommun = new Gestion.Commun.BRIDATOTableRegle(cnxCommun);

            tableListeTypeRegle = new BRIDATOTableListe_type_regle(cnxCommun);
            tableRegleOrg = new BRIDATOTableRegle_organisme(cnx);
            tableRegleCtt= new BRIDATOTableRegle_contrat(cnx);
            tableReferenceDossier = new BRIDATOTableReference(cnx);
            tableEltComposant = new BRIDATOTableElt_composant(cnx);
            tableEltRegleCalcul = new BRIDATOTableElt_regle_calcul(cnx);
            tableRegle = new BRIDATOTableRegle(cnx);
            tableValeurReference = new BRIDATOTableValeur_reference(cnx);
            tableColonneTraitementsMensuels = new BRIDATOTableColonne_traitements_mensuels(cnx);
            tableContrat = new BRIDATOTableContrat(cnx);
            tableCategEmploi = new BRIDATOTableCateg_emploi(cnxCommun);
            tableRegleEtab = new BRIDATOTableRegle_etablissement(cnx);
            tableEltRegleParam = new BRIDATOTableElt_regle_param(cnx);
            tableEtab = new BRIDATOTableEtablissement(cnx);
            // tableReference and tableReferenceDossier are two separate instances of the same
            // dossier reference table type on cnx.
            tableReference = new BRIDATOTableReference(cnx);
            tableVariable = new BRIDATOTableVariable(cnxCommun);
            tableRegleDonnees = new BRIDATOTableElt_regle_donnees(cnx);
            tableChequesVacances = new BRIDATOTableCheques_vacances(cnx);
            tableChequesVacancesCtt = new BRIDATOTableCheques_vacances_contrat(cnx);
            tableReglesConvActives = new BRIDATOTableRegles_conv_actives(cnx);
            tableParamConv = new BRIDATOTableParametre_conventionnel(cnxCommun);
            tableValeursFpPerso = new BRIDATOTableValeur_frais_pro_perso(cnx);

            metierConventionCollective = new BRIDATOMetierConventionCollective(cnxDia);
        }


        /// <summary>
        /// Méthode permettant de récupérer les regles du dossier
        /// </summary>
        /// <returns>La liste des regles</returns>
        private List<BRIDATOEnrRegle> RecupererReglesDuDossier(bool doitSuppRegCtt = true)
        {
            // Only rules that are not linked to another rule (idIdLien == 0) are candidates. All
            // contract and organism links are then loaded once and searched in memory for each
            // rule.
            var regles = tableRegle.RecupererReglesDuDossier().Where(r => r.idIdLien == 0).ToList();
            var reglesAEnlever = new List<BRIDATOEnrRegle>();

            var reglesCtt = tableRegleCtt.RecupererTous();
            var reglesOrg = tableRegleOrg.RecupererTous();

            foreach (var regle in regles)
            {
                // A rule with any contract link is dropped when doitSuppRegCtt is true. When it is
                // false, the rule is dropped only if its iTypeScenario is 0. For example, with
                // false, a contract-linked rule of scenario 2 stays, while one of scenario 0 is
                // removed.
                if (reglesCtt.FirstOrDefault(T => T.idReg == regle.idId) != null && (doitSuppRegCtt || regle.iTypeScenario == 0)) // regle sur contrat
                {
                    reglesAEnlever.Add(regle);
                    continue;
                }

                // regle sur organisme
                if (reglesOrg.FirstOrDefault(T => T.idReg == regle.idId) != null)
                {
                    // Any rule linked to an organism is dropped, whatever the flag says.
                    reglesAEnlever.Add(regle);
                }
            }

            // The removed items are the same objects taken from regles, so Except drops them under
            // default equality. As a set operation it also yields each remaining rule only once.
            return regles = regles.Except(reglesAEnlever).ToList(); ;
        }

        /// <summary>
        /// Méthode permettant de récupérer les règles affectées à un établissement qui n'ont pas de périodicité affectée
        /// </summary>
        /// <param name="idEtab">L'id de l'établissement</param>
        /// <returns></returns>
        public BRIDATORegleDossier[] RecupererReglesSurEtabSansPeriodicite(int idEtab)
        {
            // Distinct is needed because an establishment can have several link rows for the same
            // rule.
            var reglesID = tableRegleEtab.RecupererParEtablissement(idEtab).Select(enrRegleEtab => enrRegleEtab.idReg).Distinct().ToList();
            var regles = tableRegle.RecupererRegles(reglesID);
            // Keeps a rule only when all twelve monthly flags are false, meaning no month is
            // selected.
            regles = regles.Where(enr => !enr.bJanvier
                && !enr.bFevrier
                && !enr.bMars
                && !enr.bAvril
                && !enr.bMai
                && !enr.bJuin
                && !enr.bJuillet
                && !enr.bAout
                && !enr.bSeptembre
                && !enr.bOctobre
                && !enr.bNovembre
                && !enr.bDecembre).ToArray();
            return ConvertirEnrsEnObjetsBRIDATO(regles).ToArray();
        }

        /// <summary>
        /// Méthode permettant de récupérer les regles du dossier converties en objet
        /// </summary>
        /// <returns>La liste des regles sous forme d'objet</returns>
        public List<BRIDATORegleDossier> RecupererReglesDuDossierEnObjet(bool doitSuppRegCtt = true)
        {
            var regles = RecupererReglesDuDossier(doitSuppRegCtt);
            return ConvertirEnrsEnObjetsBRIDATO(regles).ToList();
        }

        /// <summary>
        /// Returns the rules whose only contract link is idCtt. For example, if rule 5 is linked to
        /// contract 3 alone and rule 6 to contracts 3 and 8, then idCtt 3 gives [5]. Rules with no
        /// link rows never appear.
        /// </summary>
        public int[] RecupererIdsReglesAffectationUniqueContrat(int idCtt, int[] idsReg)
        {
            return tableRegleCtt.RecupererParRegles(idsReg)
                 .GroupBy(r => r.idReg)
                 .Where(g => g.Count() == 1 && g.First().idCtt == idCtt)
                 .Select(g => g.Key).ToArray();
        }

        /// <summary>
        /// Méthode permettant de récupérer les regles du dossier converties en objet en filtrant par famille
        /// </summary>
        /// <returns>La liste des regles sous forme d'objet</returns>
        public List<BRIDATORegleDossier> RecupererReglesParFamillesDuDossier(int[] idsFamilles)
        {
            var regles = tableRegle.RecupererReglesDuDossier();
            // Loads every dossier rule and filters in memory by family, keeping only unlinked
            // rules (idIdLien == 0).
            return ConvertirEnrsEnObjetsBRIDATO(regles.Where(enrs => idsFamilles.Contains(enrs.iFamille) && enrs.idIdLien == 0)).ToList();
        }

        /// <summary>
        /// Moves every rule matching family 9 and type 1 to family 3 and saves them in one call.
        /// The early return avoids a save when nothing matches.
        /// </summary>
        public void MettreAJourTicketRestaurantDeFPVersAN()
        {
            var filtre = new BRIDATOEnrRegle { iFamille = 9, iType = 1 };

            var reglesFpTr = tableRegle.RecupererParFiltre(new[] { filtre });

            if (!reglesFpTr.Any())
            {
                return;
            }
            foreach (var regleTr in reglesFpTr)
            {
                regleTr.iFamille = 3;
            }
            tableRegle.SauvegardeEnregistrements(reglesFpTr);
        }

        //Méthode qui récupère les règles du dossier sélectionné suffionnant une famille parmi la liste sélectionné

        /// <summary>
        /// Méthode permettant de récupérer les regles du dossier converties en objet en filtrant par famille
        /// </summary>
        /// <returns>La liste des regles sous forme d'objet</returns>
        public List<BRIDATORegleDossier> RecupererReglesParFamilleDuDossier(int iFamille)
        {
            var regles = tableRegle.RecupererReglesDuDossierSelonFamille(iFamille);
            // The family is filtered by the query, and linked rules (idIdLien other than 0) are
            // removed afterwards.
            return ConvertirEnrsEnObjetsBRIDATO(regles.Where(r => r.idIdLien == 0).ToArray()).ToList();
        }

        /// <summary>
        /// Retourne les règles de calcul en conservant les liaisons entre elles
        /// </summary>
        /// <param name="iFamilles"></param>
        /// <returns></returns>
        public List<BRIDATORegleDossier> RecupererReglesParFamillesDuDossierAvecLiaisons(int[] iFamilles)
        {
            // Only unlinked rules of scenario type 2 are kept. Their ids drive the link lookups
            // below.
            var regles = tableRegle.RecupererReglesDuDossierSelonFamilles(iFamilles).Where(r => r.idIdLien == 0 && r.iTypeScenario == 2).ToArray();
            var sReglesDossiers = ConvertirEnrsEnObjetsBRIDATO(regles).ToList();

            var regleIds = regles.Select(reg => reg.idId).ToArray();

            // Establishment and contract links are fetched in one bulk query each for all rule
            // ids, then split per rule in memory by idReg.
            var reglesEtab = tableRegleEtab.RecupererParRegles(regleIds);
            var reglesCtt = tableRegleCtt.RecupererParRegles(regleIds);

            foreach (BRIDATORegleDossier regle in sReglesDossiers)
            {
                regle.IdsEtablissementsAffectes = reglesEtab.Where(enr => enr.idReg == regle.idId)
                                                            .Select(r => r.idEtab)
                                                            .ToList();

                regle.IdsCttsAffectes = reglesCtt.Where(enr => enr.idReg == regle.idId)
                                                            .Select(c => c.idCtt)
                                                            .ToList();
            }

            return sReglesDossiers;
        }

        public List<BRIDATORegleDossier> RecupererReglesDunEtablissementEnEntite(int etabId)
        {
            var ReglesEtablissement = tableRegleEtab.RecupererParEtablissement(etabId);

            // Distinct ids keep a rule with several link rows to this establishment from being
            // requested twice.
            var reglesDuDossier = tableRegle.RecupererRegles(ReglesEtablissement.Select(regleEtab => regleEtab.idReg).Distinct());

            return ConvertirEnrsEnObjetsBRIDATO(reglesDuDossier).ToList();
        }

        /// <summary>
        /// Methode pour recuprer les regle organisme d'une adhésion
        /// </summary>
        /// <param name="adhesionId">L'id d'adhésion</param>
        /// <returns></returns>
        public List<BRIDATOEnrRegle> RecupererReglesDuneAhdesion(int adhesionId)
        {
            var reglesAdhesion = tableRegleOrg.RecupererParAdhesion(adhesionId);
            var reglesCollection = new List<BRIDATOEnrRegle>();

            foreach (var regleOrg in reglesAdhesion)
            {
                // Issues one rule query per organism link. If the adhesion links the same rule
                // twice, that rule appears twice in the result.
                reglesCollection.Add(tableRegle.RecupererRegle(regleOrg.idReg));
            }

            return reglesCollection;
        }

        public List<BRIDATOEnrRegle_organisme> RecupererReglesOrganismeAvecAdhesions(int[] adhesions)
        {
            return tableRegleOrg.RecupererParAdhesions(adhesions).ToList();
        }

        /// <summary>
        /// Permet de récupérer une règle
        /// </summary>
        /// <param name="regleID">ID de la règle à récupérer</param>
        /// <returns>La règle</returns>
        public BRIDATOEnrRegle RecupererRegle(int regleID)
        {
            return tableRegle.RecupererRegle(regleID);
        }

        /// <summary>
        /// Méthode permettant de récupérer une règle sous la forme d'une entité
        /// </summary>
        /// <param name="regleID">ID de la règle</param>
        /// <returns>Entité correspondant à la règle récupérée de la table</returns>
        public BRIDATORegleDossier RecupererRegleEnEntite(int regleID)
        {
            var regle = tableRegle.RecupererRegle(regleID);
            var reglesBRIDATO = ConvertirEnrsEnObjetsBRIDATO(new[] { regle });

            // Returns null when the conversion yields no entity.
            return reglesBRIDATO.FirstOrDefault();
        }

        /// <summary>
        /// Permet de Récupérer une règle commune
        /// </summary>
        /// <param name="regleId"></param>
        /// <returns></returns>
        public Gestion.Commun.BRIDATOEnrRegle RecupererRegleCommun(int regleId)
        {       
            // Reads from the common rule table on cnxCommun, not from the dossier rules.
            return tableRegleCommun.SelectUnEnregistrement(regleId);
        }

        /// <summary>
        /// Permet de récupérer des règle communes
        /// </summary>
        /// <param name="reglesId"></param>
        /// <returns></returns>
        public Gestion.Commun.BRIDATOEnrRegle[] RecupererRegleCommun(int[] reglesId)
        {
            // Looks up several common rules at once by their key list.
            return tableRegleCommun.RecupererParListeCles(reglesId);
        }

        public Gestion.Commun.BRIDATOEnrRegle[] RecupererReglesCommun()
        {
            return tableRegleCommun.RecupererTous();
        }
    }
}
