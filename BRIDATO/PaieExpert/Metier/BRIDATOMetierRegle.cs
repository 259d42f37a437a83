#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRIDATO.PaieExpert.Gestion;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATOEnrRegle = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrRegle;
using BRIDATOTableCondition_regle = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableCondition_regle;
using BRIDATOTableRu_prorata_abs = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableRu_prorata_abs;
using BRIDATOEnrVariable = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrVariable;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.PaieExpert.Metier.Regle;

#endregion

namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    ///     Classe BRIDATOMetierRegle pour la logique des regles.
    /// </summary>
    public partial class BRIDATOMetierRegle : BRIDATOMetierPaieExpert
    {
        private const int VALEUR_REFERENCE_VERSEMENT_SANTE = 26;

        /// <summary>
        ///     Type de regle Famille
        /// </summary>
        private const int TypeRegleFamille = 1;

        /// <summary>
        ///     Type de regle Type
        /// </summary>
        private const int TypeRegleType = 2;

        /// <summary>
        ///     Type de regle Mode de Calcul
        /// </summary>
        private const int TypeRegleModeCalcul = 3;

        /// <summary>
        ///     Type de regle Arrondi
        /// </summary>
        private const int TypeRegleArrondi = 4;

        /// <summary>
        ///     Type de regle Element de calcul
        /// </summary>
        private const int TypeRegleEltTypeRegleCalcul = 5;

        /// <summary>
        ///     Type de regle
        /// </summary>
        private const int TypeRegleInclureExclure = 6;

        /// <summary>
        ///     Type de regle Référence de niveau
        /// </summary>
        private const int TypeRegleNiveauReference = 8;

        /// <summary>
        ///     Type de regle Choix 1
        /// </summary>
        private const int TypeRegleChoix1 = 10;

        /// <summary>
        ///     Type de regle Choix 2
        /// </summary>
        private const int TypeRegleChoix2 = 11;

        /// <summary>
        ///     Type de regle OptionLegaleFamille
        /// </summary>
        private const int TypeOptionLegaleFamille = 16;

        /// <summary>
        ///     Type de regle OptionLegaleType
        /// </summary>
        private const int TypeOptionLegaleType = 17;

        /// <summary>
        ///     Code du cadre de l'AN
        /// </summary>
        private const int REGLE_CADRE_AN = 18;

        /// <summary>
        ///     Code de l'option legale du nombre de repas mensuel
        /// </summary>
        private const int OPTION_LEGALE_NB_MENSUEL = 19;

        /// <summary>
        ///     Famille de FP forfait
        /// </summary>
        private const int FAMILLE_FP_FORFAIT = 13;

        /// <summary>
        ///     Type de calcul
        /// </summary>
        private const int TYPE_REGLE_CALC_BASE = 1;

        /// <summary>
        ///     Type de calcul
        /// </summary>
        private const int TYPE_REGLE_CALC_MONTANT = 3;

        /// <summary>
        ///     Code de l'élément de calcul typeRegleCalcul pour ancienneté
        /// </summary>
        private const int TYPE_ANCIENNETE = 2;

        /// <summary>
        ///     Code du barème légal de l'AN pour les nourritures
        /// </summary>
        private const int BAREME_LEGAL_AN_NOURRITURE = 6;

        #region Libellés des paramètres

        private const string LIB_COL_BASE = "Base";
        private const string LIB_COL_VALEUR = "Valeur";
        private const string LIB_COL_MONTANT = "Mt";

        private const string LIB_AN_NB_REPAS = "Nb repas";
        private const string LIB_AN_NB_KM = "Nb km total";
        private const string LIB_AN_NB_KM_PRIVES = "Nb km privés";
        private const string LIB_AN_FRAIS_CARBURANT = "Frais carburant privé";

        private const string LIB_FP_NB_TR_ET_REPAS = "Nb";
        private const string LIB_FP_NB_INDEMNITE_KM = "Nb km";
        private const string LIB_FP_NB_JOURS_SEMAINE = "Nb de jours/semaines";
        private const string LIB_FP_NB_JOURS_MOIS = "Nb de jours/mois";
        private const string LIB_FP_NB_ABONNEMENT = "Nb abonnements";
        private const string LIB_FP_NB_JOUR_MOBILITE = "Nb jours";

        private const string LIB_AN_COL_KM_PERIODE = "Kilomètres sur la période";
        private const string LIB_AN_COL_FRAIS_CARBURANT = "Frais mensuels de carburant à usage privé";
        private const string LIB_AN_COL_KM_PRIVE_PERIODE = "Kilomètres privés sur la période";
        private const string LIB_AN_COL_AUTRE = "AN autre";

        #endregion

        /// <summary>
        ///     Code du niveau d'une règle :Contrat
        /// </summary>
        private const int NiveauRegleContrat = 4;

        private const int DonneeTypeRegleDouble = 1;

        private const int DonneeASaisirDouble4D = 7;

        /// <summary>
        ///     Code de l'élément d'absence, typeRubQuan("Type rubrique quantité")
        /// </summary>
        private const int TYPE_RGCP_AFFECTE_ABSENCE = 3;

        /// <summary>
        ///     table "règle" partagée
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableRegle tableRegleCommun;

        /// <summary>
        ///     table "liste type règle" partagée
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableListe_type_regle tableListeTypeRegle;

        /// <summary>
        ///     table "règle organisme" du dossier
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableRegle_organisme tableRegleOrg;

        /// <summary>
        ///     table "règle contrat" du dossier
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableRegle_contrat tableRegleCtt;

        /// <summary>
        ///     table "référence" du dossier
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableReference tableReferenceDossier;

        /// <summary>
        ///     table "élément_composant" du dossier
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableElt_composant tableEltComposant;

        /// <summary>
        ///     table "élément règle calcul" du dossier
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableElt_regle_calcul tableEltRegleCalcul;

        /// <summary>
        ///     table "règle" du dossier
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableRegle tableRegle;

        /// <summary>
        ///     table "valeur référence" du dossier
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableValeur_reference tableValeurReference;

        /// <summary>
        ///     table "colonne traitement mensuel" du dossier
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableColonne_traitements_mensuels tableColonneTraitementsMensuels;

        /// <summary>
        ///     table "contrat" du dossier
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableContrat tableContrat;

        /// <summary>
        ///     table "établissement" du dossier
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableEtablissement tableEtab;

        /// <summary>
        ///     table "règle établissement" du dossier
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableRegle_etablissement tableRegleEtab;

        /// <summary>
        ///     table "élément règle paramètre" du dossier
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableElt_regle_param tableEltRegleParam;

        /// <summary>
        ///     table "catégorie d'emploi" partagée
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableCateg_emploi tableCategEmploi;

        /// <summary>
        ///     table "référence" du dossier
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableReference tableReference;

        /// <summary>
        ///     table "variable" partagée
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableVariable tableVariable;

        /// <summary>
        ///     table "élément règle données" identifiant les types de données à valeur unique d'un
        ///     élément règle chèques vacances
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableElt_regle_donnees tableRegleDonnees;

        /// <summary>
        ///     table "chèques vacances" donnant les valeurs multiples de paramètres d'une règle chèques vacances
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableCheques_vacances tableChequesVacances;

        /// <summary>
        ///     table "chèques vacances / contrat" reliant contrats et chèques vacances
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableCheques_vacances_contrat tableChequesVacancesCtt;

        /// <summary>
        ///     table "règles convention actives"
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableRegles_conv_actives tableReglesConvActives;

        /// <summary>
        ///     table "paramètres conventionnels" partagée
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableParametre_conventionnel tableParamConv;

        /// <summary>
        ///     table "valeur frais pro-pers" dossier
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableValeur_frais_pro_perso tableValeursFpPerso;

        /// <summary>
        /// Metier de gestion des conventions collectives
        /// </summary>
        private readonly BRIDATOMetierConventionCollective metierConventionCollective;

        /// <summary>
        ///     Sauvegarder une regle pour être utilisé ensuite
        /// </summary>
        /// <param name="regle">regle a pr/c les params</param>
        public void SauverRegleUsage(BRIDATORegleDossier regle)
        {
            // The rule is saved first because every child row below needs its id; for a new rule
            // this id only exists after this call.
            var idReg = tableRegle.Sauvegarder(new[] { regle }).FirstOrDefault().idId;

            var tableCondRegle = new BRIDATOTableCondition_regle(cnx);

            if (regle.conditions != null && regle.conditions.Any())
            {
                foreach (var cond in regle.conditions)
                {
                    cond.idReg = idReg;
                }
                tableCondRegle.SauvegarderConditionRegles(regle.conditions);
            }

            // All calculation elements of the rule are deleted before saving, so the removal step
            // further down only finds rows written by this save.
            tableEltRegleCalcul.DeleteEnregistrementsParRegle(idReg);
            if (regle.reglesCalcul != null && regle.reglesCalcul.Any())
            {
                foreach (var elt in regle.reglesCalcul)
                {
                    elt.idReg = idReg;
                    // saved as a new row, the old rows of this rule being deleted above
                    elt.idId = 0;
                }
                tableEltRegleCalcul.SauvegarderEltsRegleCalcul(regle.reglesCalcul);
            }

            var tableProrataAbs = new BRIDATOTableRu_prorata_abs(cnx);
            if (regle.rubriquesProrataAbs != null && regle.rubriquesProrataAbs.Any())
            {
                foreach (var prorataAbs in regle.rubriquesProrataAbs)
                    prorataAbs.idReg = idReg;
                tableProrataAbs.SauvegarderRubsProrataAbs(regle.rubriquesProrataAbs);
            }

            // Suppression des anciennes colonnes de TMs créées par la saisie initiale
            int[] tabAnciensIdsRefs =
                    tableEltRegleParam.RecupererParRegle(idReg).Select(enrRegParam => enrRegParam.idRef).Distinct()
                                      .ToArray();
            // Old monthly-input columns and references are removed before the parameter rows,
            // because their ids are read from the parameter rows still in table; after the
            // parameter rows are deleted they could no longer be found.
            tableColonneTraitementsMensuels.DeleteEnregistrementsParReferences(tabAnciensIdsRefs);
            tableReferenceDossier.DeleteEnregistrements(tableReferenceDossier.RecupererParListeCles(tabAnciensIdsRefs));

            tableEltRegleParam.DeleteEnregistrementsParRegle(idReg);

            if (regle.eltsRegleParams != null && regle.eltsRegleParams.Any())
            {
                var idsEtabsAffectes = regle.IdsEtablissementsAffectes ?? new List<int>();
                // With no linked establishment, no monthly-input column is read or created, but
                // references are still created and linked to the parameters.
                var colsTraitementsMensuelsEnTable = idsEtabsAffectes.Count > 0
                    ? tableColonneTraitementsMensuels.RecupererParEtablissements(idsEtabsAffectes).ToList()
                    : new List<BRIDATOEnrColonne_traitements_mensuels>();
                foreach (var enrRegleParam in regle.eltsRegleParams)
                {
                    // pour chaque param de couple référence & col de TM affectés, on
                    // dissocie le paramètres d'il peut exister une relation en table,
                    // et on crée si besoin la référence et les colonnes de TMs
                    enrRegleParam.idRef = 0;
                    enrRegleParam.idReg = idReg;
                    // idRef is reset to 0 before this call, so the reference is looked up or
                    // created from the rule's family and the parameter alone, not from a link left
                    // from an earlier save.
                    var enrReferenceExistanteORCreee = CreerOuRecupererReferenceSelonFamilleRegle(regle, enrRegleParam);
                    // idId is set to 0 so each parameter is saved as a new row; the old rows were
                    // all deleted above for this rule.
                    enrRegleParam.idId = 0;

                    // cas où le param est bien une référence (&col de TMs)
                    if (enrReferenceExistanteORCreee != null)
                    {
                        foreach (var idEtab in idsEtabsAffectes)
                        {
                            // pour chaque établissement affecté à la règle, on crée la colonne de TMs
                            // via la procédure enregstrée ou via modification d'enregistrement table
                            BRIDATOEnrColonne_traitements_mensuels[] listeColsTraitMensDeLEtablissement =
                                    colsTraitementsMensuelsEnTable.Where(col => col.idEtab == idEtab).ToArray();
                            // A column is created for an establishment only when none of its
                            // existing columns already points to this reference, so saving the
                            // same rule twice does not add duplicate columns.
                            if (!listeColsTraitMensDeLEtablissement.Select(col => col.idRef).Distinct()
                                                                   .Contains(enrReferenceExistanteORCreee.idId))
                            {
                                // si aucune colonne de TMs existante qui pointe sur la bonne référence,
                                // création de la colonne via la procédure enregistrée
                                var colTraitMensuelCreee = SauvegarderColonneRefASaisir(
                                    listeColsTraitMensDeLEtablissement.ToList(), enrReferenceExistanteORCreee.idId, idEtab);
                                if (colTraitMensuelCreee != null)
                                {
                                    // The new column is added to the in-memory list so a later
                                    // parameter using the same reference for the same
                                    // establishment finds it and does not create a second one.
                                    colsTraitementsMensuelsEnTable.Add(colTraitMensuelCreee);
                                }
                            }
                        }

                        // on renseigne l'enrElt_regle_param en cours de traitement avec
                        // l'id de la référence trouvée ou créée (peut être null dans le cas d'un paramètre non référence)
                        enrRegleParam.idRef = enrReferenceExistanteORCreee.idId;
                    }
                }
                tableEltRegleParam.SauvegardeEnregistrements(regle.eltsRegleParams);
            }

            // Conditions kept by the caller were saved above with their ids; any stored condition
            // whose id is not in the new list is deleted here. A null list removes all conditions
            // of the rule.
            var tabCondAvantSauv = tableCondRegle.RecupererConditionsRegleDuneRegle(idReg);
            if (tabCondAvantSauv != null)
            {
                var condARetirer = regle.conditions != null
                    ? tabCondAvantSauv.Where(i => regle.conditions.All(o => o.idId != i.idId)).ToArray()
                    : tabCondAvantSauv;
                tableCondRegle.DeleteEnregistrements(condARetirer);
            }

            // Unlike the conditions, a null list of calculation elements leaves stored rows
            // untouched here; only rows missing from a non-null list are removed.
            if (regle.reglesCalcul != null)
            {
                var tabEltRegleCalculAvantSauv = tableEltRegleCalcul.RecupererEltsRegleCalculDuneRegle(idReg);
                if (tabEltRegleCalculAvantSauv != null)
                {
                    var eltsRegleCalculARetirer = tabEltRegleCalculAvantSauv
                                                               .Where(i => regle.reglesCalcul.All(o => o.idId != i.idId)).ToArray();
                    tableEltRegleCalcul.DeleteEnregistrements(eltsRegleCalculARetirer);
                }
            }

            // A null list of proration items keeps the stored rows; a non-null list removes those
            // whose id is not in it, including an empty list, which removes them all.
            if (regle.rubriquesProrataAbs != null)
            {
                var tabProrataAbsAvantSauv = tableProrataAbs.RecupererParRegle(idReg);
                if (tabProrataAbsAvantSauv != null)
                {
                    var prorataAbsARetirer = tabProrataAbsAvantSauv
                                                           .Where(i => regle.rubriquesProrataAbs.All(o => o.idId != i.idId))
                                                           .ToArray();
                    tableProrataAbs.DeleteEnregistrements(prorataAbsARetirer);
                }
            }

            // A null establishment list is saved as empty, which removes every establishment link
            // of the rule.
            SauvegarderEtablissementsDeRegle(idReg, regle.IdsEtablissementsAffectes != null
                                                            ? regle.IdsEtablissementsAffectes.ToArray()
                                                            : new int[0]);
        }

        /// <summary>
        ///     Sauvegarde la règle chèques vacances en cours d'édition
        /// </summary>
        /// <param name="regle">Règle chèques vacances</param>
        public void SauvegarderChequesVacances(BRIDATORegleDossier regle)
        {
            #region Sauvegarde de la règle primitive

            var enrRegle = new BRIDATOEnrRegle();
            // An existing rule is reloaded so that fields not copied from the object keep their
            // stored values; a new rule starts from an empty record.
            if (regle.idId != 0)
            {
                enrRegle = RecupererRegle(regle.idId);
            }

            regle.CopierValeursVersEnr(ref enrRegle);

            int idReg = tableRegle.SauvegarderRegle(enrRegle);

            #endregion

            #region Sauvegarde des données principales de la règle

            tableRegleDonnees.DeleteEnregistrementsParRegle(idReg);
            // eltsRegleDonnees must not be null here: it is enumerated without a check.
            foreach (var enr in regle.eltsRegleDonnees)
            {
                enr.idReg = idReg;
            }

            tableRegleDonnees.SauvegardeEnregistrements(regle.eltsRegleDonnees);

            #endregion

            #region Sauvegarder les éléments de la règle paramètre de la règle chèques vacances s'il y en a

            tableEltRegleParam.DeleteEnregistrementsParRegle(idReg);
            if (regle.eltsRegleParams != null && regle.eltsRegleParams.Any())
            {
                foreach (var eltRegleParam in regle.eltsRegleParams)
                {
                    eltRegleParam.idReg = idReg;
                }

                tableEltRegleParam.SauvegardeEnregistrements(regle.eltsRegleParams);
            }

            // Unlike SauverRegleUsage, IdsEtablissementsAffectes must not be null here.
            SauvegarderEtablissementsDeRegle(idReg, regle.IdsEtablissementsAffectes.ToArray());

            #endregion

            #region Sauvegarde des chèques vacances et des liens aux contrats

            BRIDATOChequeVacance[] chequesVacancesRegleEncours = regle.chequesVacances;

            // Sauvegarde des liens aux contrats
            var chequesVacancesCttAffectes = new List<BRIDATOEnrCheques_vacances_contrat>();
            // Only holiday vouchers already saved (id not 0) are kept; stored vouchers whose id is
            // absent from this list are deleted before the remaining ones are saved.
            var idsChequesVac = chequesVacancesRegleEncours.Where(cv => cv.idId != 0).Select(cv => cv.idId).ToArray();

            // Suppression des enregistrements "chèques vacances" qui ont disparus
            BRIDATOEnrCheques_vacances[] enreChequesVac =
                    tableChequesVacances.RecupererParRegle(idReg)?
                                        .Where(cv => !idsChequesVac.Contains(cv.idId)).ToArray();
            tableChequesVacances.DeleteEnregistrements(enreChequesVac);

            foreach (BRIDATOChequeVacance chequeVacance in chequesVacancesRegleEncours)
            {
                chequeVacance.idReg = idReg;

                // Contract links of each voucher are rebuilt from scratch: all links of the
                // voucher are deleted, then the affected contracts are saved again in one batch
                // after the loop.
                var idCv = Sauver(chequeVacance).idId;

                tableChequesVacancesCtt.DeleteEnregistrementsParCheques_vacances(idCv);
                if (chequeVacance.idsCttsAffectes != null)
                {
                    foreach (int idCttAffecte in chequeVacance.idsCttsAffectes)
                    {
                        chequesVacancesCttAffectes
                                .Add(new BRIDATOEnrCheques_vacances_contrat() { idCtt = idCttAffecte, idCv = idCv });
                    }
                }
            }

            tableChequesVacancesCtt.SauvegardeEnregistrements(chequesVacancesCttAffectes.ToArray());

            #endregion

            #region Récupération de la liste des contrats affectés

            // These are contract ids, in spite of the name; each contract linked to any voucher is
            // linked once to the rule, duplicates removed by Distinct.
            var idsEtabsDeCtts =
                    chequesVacancesCttAffectes.Select(cv => cv.idCtt).Distinct()
                                              .ToArray();

            // Rule-to-contract links are always cleared, so a rule with no voucher contract ends
            // with no contract link.
            tableRegleCtt.DeleteEnregistrementsParRegle(idReg);

            if (idsEtabsDeCtts.Count() > 0)
            {
                tableRegleCtt.SauvegarderRegleContrats(idReg, idsEtabsDeCtts);
            }

            #endregion
        }

        /// <summary>
        /// Méthode permettant de récupérer les valeurs reférences du versement santé sur la période paie
        /// </summary>
        /// <returns>Les valeurs références du versement sur la période à utiliser</returns>
        public BRIDATOEnrVariable RecupererValeursRefVersementSante()
        {
            // Reference values are picked as the latest (year, month) not after the pay period.
            // Example: with a period of March 2024 and values for 2023-12 and 2024-04, the 2023-12
            // row is returned. Null when no row qualifies.
            DateTime periodeEnCours = RecupererPeriodePaie();
            return tableVariable.RecupererTous()
                                .Where(c => c.iCode == VALEUR_REFERENCE_VERSEMENT_SANTE
                                            && (c.iAnnee < periodeEnCours.Year
                                                || (c.iAnnee == periodeEnCours.Year && c.iMois <= periodeEnCours.Month)))
                                .OrderByDescending(c => c.iAnnee)
                                .ThenByDescending(c => c.iMois)
                                .FirstOrDefault();
        }

        /// <summary>
        /// Méthode permettant de récupérer une règle de versemenet santé par son ID
        /// </summary>
        /// <param name="idRegle">ID de la règle de versement santé à récupérer</param>
        /// <returns>La règle correspondant à l'ID</returns>
        public BRIDATORegleDossier RecupererRegleVersementSante(int idRegle)
        {
            BRIDATOEnrRegle enrRegle = RecupererRegle(idRegle);
            BRIDATORegleDossier regle = ConvertirEnrsEnObjetsBRIDATO(new[] { enrRegle })[0];
            regle.IdsEtablissementsAffectes = tableRegleEtab.RecupererParRegle(idRegle).Select(r => r.idEtab).ToList();
            regle.IdsCttsAffectes = tableRegleCtt.RecupererParRegle(idRegle)
                                                 .Select(c => c.idCtt).ToList();
            return regle;
        }

        /// <summary>
        /// Méthode permettant de récupérer toutes les règles de versement santé d'un établissement
        /// </summary>
        /// <param name="idEtab">Identifiant de l'établissement</param>
        /// <returns>La liste des règles de versement santé de l'établissement</returns>
        public BRIDATORegleDossier[] RecupererReglesVersementSanteSelonEtab(int idEtab)
        {
            // Family 20 is the code these rules are selected by.
            return RecupererReglesDunEtablissementEnEntite(idEtab)
                .Where(r => r.iFamille == (int)BRIDATOEnrRegle.ListeFamilleRegle.VersementSante).ToArray();
        }

        /// <summary>
        /// Méthode permettant de sauvegarde une règle de versement santé
        /// </summary>
        /// <param name="regle">Règle à sauvegarder</param>
        public void SauvegarderVersementSante(BRIDATORegleDossier regle)
        {
            // Same reload-or-create pattern as for holiday vouchers, so unmapped fields of an
            // existing rule are kept.
            BRIDATOEnrRegle enrRegle = regle.idId != 0 ? RecupererRegle(regle.idId) : new BRIDATOEnrRegle();
            regle.CopierValeursVersEnr(ref enrRegle);
            int idRegle = tableRegle.SauvegarderRegle(enrRegle);

            tableEltRegleParam.DeleteEnregistrementsParRegle(idRegle);
            if (regle.eltsRegleParams != null && regle.eltsRegleParams.Any())
            {
                foreach (var eltRegleParam in regle.eltsRegleParams)
                {
                    eltRegleParam.idReg = idRegle;
                }

                tableEltRegleParam.SauvegardeEnregistrements(regle.eltsRegleParams);
            }

            // IdsEtablissementsAffectes must not be null here; a null IdsCttsAffectes only clears
            // the contract links.
            SauvegarderEtablissementsDeRegle(idRegle, regle.IdsEtablissementsAffectes.ToArray());
            tableRegleCtt.SupprimerRegleContrats(idRegle);
            if (regle.IdsCttsAffectes != null && regle.IdsCttsAffectes.Any())
            {
                tableRegleCtt.SauvegarderRegleContrats(idRegle, regle.IdsCttsAffectes.ToArray());
            }
        }

        /// <summary>
        /// Removes the given contracts from each listed rule, so a contract can be moved to one
        /// rule without staying linked to others.
        /// </summary>
        public void SupprimerCttsLiesAutresVersementsSante(int[] idsCtts, int[] idsRegles)
        {
            foreach (int idRegle in idsRegles)
            {
                tableRegleCtt.SupprimerRegleContrats(idRegle, idsCtts);
            }
        }

        /// <summary>
        /// Adds one contract link without removing the rule's existing links.
        /// </summary>
        public void AjouterContratVersementSante(int idRegle, int idCtt)
        {
            tableRegleCtt.SauvegarderRegleContrat(idRegle, idCtt);
        }

        /// <summary>
        ///     Sauvegarde les relations de la regle avec les établissements
        /// </summary>
        /// <param name="idRegle">Id de la règle dont on veut sauvegarder les établissements associés</param>
        /// <param name="idsEtablissementsAffectes">Identifiants des établissements que l'on veut sélectionner</param>
        public void SauvegarderEtablissementsDeRegle(int idRegle, int[] idsEtablissementsAffectes)
        {
            var listeRegleEtab = new List<BRIDATOEnrRegle_etablissement>();
            // Any() throws on a null array; callers pass an empty array when there are no
            // establishments.
            if (idsEtablissementsAffectes.Any())
            {
                foreach (var idEtab in idsEtablissementsAffectes)
                {
                    listeRegleEtab.Add(new BRIDATOEnrRegle_etablissement() { idEtab = idEtab, idReg = idRegle });
                }
            }

            // Links are replaced, not merged: every stored link of the rule is deleted, then the
            // new list is written. An empty list leaves the rule with no establishment.
            tableRegleEtab.DeleteEnregistrementsParRegle(idRegle);
            if (listeRegleEtab.Count > 0)
            {
                tableRegleEtab.SauvegardeEnregistrements(listeRegleEtab.ToArray());
            }
        }
    }
}
