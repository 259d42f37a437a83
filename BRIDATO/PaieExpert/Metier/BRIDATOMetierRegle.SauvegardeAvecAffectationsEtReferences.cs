/*
 * Saves a dossier payroll rule along with its calculation, data and parameter elements, its
 * professional-expense values, and its links to contracts and establishments.
 * SauvegarderRegleAvecAffectations drives the whole save. It clears bAffectSal on other stored
 * rules of the same family and type, then saves the rule. For each parameter element it may create
 * or reuse an input reference through a family-specific helper, and it makes sure each affected
 * establishment has a monthly processing column for that reference. It then saves the child
 * elements and reconciles the establishment and contract links. The other members are short table
 * wrappers, plus SauvegarderRegleUsage, which keeps component references of a usage rule in step
 * with its calculation elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Gestion.Commun.Regle;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    /// Classe métier pour la gestion des règles de paies
    /// </summary>
    public partial class BRIDATOMetierRegle : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// Sauvegarde une règle, ses éléments de règle, et les associations
        /// </summary>
        /// <param name="regle">Règle à sauvegarder</param>
        /// <returns></returns>
        public BRIDATORegleDossier SauvegarderRegleAvecAffectations(BRIDATORegleDossier regle)
        {
            // Null element arrays become empty arrays, so the loops and Select calls below run
            // zero times instead of failing.
            BRIDATOEnrElt_regle_calcul[] eltsRegleCalc = regle.reglesCalcul ?? new BRIDATOEnrElt_regle_calcul[0];
            BRIDATOEnrElt_regle_donnees[] eltsRegleDonnees = regle.eltsRegleDonnees ?? new BRIDATOEnrElt_regle_donnees[0];
            BRIDATOEnrElt_regle_param[] eltsRegleParam = regle.eltsRegleParams ?? new BRIDATOEnrElt_regle_param[0];
            BRIDATOValeur_frais_pro_perso[] valeursFrais = regle.valeursFraisProPersos ?? new BRIDATOValeur_frais_pro_perso[0];
            // Both assignment lists are made non-null here because the link reconciliation at the
            // end calls Contains and ToArray on them.
            regle.IdsCttsAffectes = regle.IdsCttsAffectes ?? new List<int>();
            regle.IdsEtablissementsAffectes = regle.IdsEtablissementsAffectes ?? new List<int>();

            // Only calculation rules of the DSN family go through
            // VerifierRegleAffectationsIdsCtts; every other family and type skips this check.
            if (regle.iType == (int)BRIDATO_TypeRegleDsn.CALCUL/*calcul*/ && regle.iFamille == (int)BRIDATO_FamilleRegleDsn.DSN/*option légale*/)
            {
                VerifierRegleAffectationsIdsCtts(regle);
            }

            // Selects every stored rule of the dossier that has the same family and type and
            // currently has bAffectSal set. The current rule is saved afterwards with its own
            // flag.
            var enrsACanceller = tableRegle.RecupererReglesDuDossier().Where(enrRegle =>
              enrRegle.iFamille == regle.iFamille && enrRegle.iType == regle.iType
              && enrRegle.bAffectSal).ToList();

            if (enrsACanceller.Count > 0)
            {
                // The Select lambda changes the fetched records in place. ToArray forces it to
                // run, so every record has bAffectSal false before the batch save.
                var enrsModifies = enrsACanceller.Select(enr => { enr.bAffectSal = false; return enr; }).ToArray();
                tableRegle.SauvegardeEnregistrements(enrsModifies);
            }

            // The idId of the saved record is the key that every child element, frais value and
            // link below is attached to.
            var enrSauvegarde = tableRegle.Sauvegarder(new[] { regle }).FirstOrDefault();

            // Establishments come from the assigned contracts, not from IdsEtablissementsAffectes.
            // Distinct keeps each establishment once: contracts 5 and 6 in establishment 2 plus
            // contract 7 in establishment 3 give {2, 3}.
            int[] idsEtab = tableContrat.RecupererParListeCles(regle.IdsCttsAffectes.ToArray())
                .Select(ctt => ctt.oEtablissement.idId).Distinct().ToArray();
            foreach (var eltRegleParam in eltsRegleParam)
            {
                // The columns of those establishments are read again for each parameter element.
                var colonns = tableColonneTraitementsMensuels.RecupererParEtablissements(idsEtab);
                // For METIER_SERVICES the element's own idRef is used as it stands, whether or not
                // a value was entered. Other families only get a reference when rValeusaisie has
                // no value.
                if (regle.iFamille == (int)BRIDATO_FamilleRegleDsn.METIER_SERVICES/*Métier services*/)
                {
                    foreach (var idEtab in idsEtab)
                    {
                        BRIDATOEnrColonne_traitements_mensuels[] colonnesEtab = colonns.Where(col => col.idEtab == idEtab).ToArray();
                        // A column is added only for establishments that have none for this
                        // reference yet, so each establishment ends up with at most one new column
                        // per reference here.
                        if (!colonnesEtab.Select(col => col.idRef).Distinct().Contains(eltRegleParam.idRef))
                        {
                            SauvegarderColonneRefASaisir(colonnesEtab.ToList(), eltRegleParam.idRef, idEtab);
                        }
                    }
                }
                else if (!eltRegleParam.rValeusaisie.HasValue)
                {
                    // The helper can return null, for example a DSN REPAS rule whose element is
                    // not BASE_SAL. The element is then skipped and its idRef stays unchanged.
                    var refCol = CreerOuRecupererReferenceSelonFamilleRegle(regle, eltRegleParam);
                    if (refCol != null)
                    {
                        foreach (var idEtab in idsEtab)
                        {
                            BRIDATOEnrColonne_traitements_mensuels[] colonnesEtab = colonns.Where(col => col.idEtab == idEtab).ToArray();
                            if (!colonnesEtab.Select(col => col.idRef).Distinct().Contains(refCol.idId))
                            {
                                SauvegarderColonneRefASaisir(colonnesEtab.ToList(), refCol.idId, idEtab);
                            }
                        }

                        // The element is changed in place, so the conversion at the next save step
                        // carries the new reference id into the stored parameter.
                        eltRegleParam.idRef = refCol.idId;
                    }
                }
            }

            // This runs after the loop so that the idRef values assigned above are what gets saved
            // against the rule record.
            SauvegarderRegleParams(eltsRegleParam.Select(
               enr => new BRIDATOElt_regle_param(enr)).ToArray(),
               enrSauvegarde);

            // Calculation and data elements are saved with the new rule id only. They do not go
            // through the reference handling that parameter elements get.
            SauvegarderRegleCalculs(eltsRegleCalc, enrSauvegarde.idId);
            SauvegarderEltsRegleDonnees(eltsRegleDonnees.Select(
                                             enr => new BRIDATOElt_regle_donnees(enr)).ToArray(),
                                             enrSauvegarde.idId);
            // Frais values are written only for the FRAIS_PRO family; for other families
            // valeursFrais is read but never saved.
            if (regle.iFamille == (int)BRIDATO_FamilleRegleDsn.FRAIS_PRO)
            {
                SauvegarderValeursFraisProPersos(enrSauvegarde.idId, valeursPersos: valeursFrais);
            }

            regle.IdsCttsAffectes = regle.IdsCttsAffectes ?? tableRegleCtt.RecupererParRegle(enrSauvegarde.idId).Select(regCtt => regCtt.idCtt).Distinct().ToList();
            regle.IdsEtablissementsAffectes = regle.IdsEtablissementsAffectes ?? tableRegleEtab.RecupererParRegle(enrSauvegarde.idId).Select(regCtt => regCtt.idEtab).Distinct().ToList();

            // Finds the stored establishment links of this rule whose establishment is absent from
            // the requested list. With stored links {1, 2, 3} and a list {2, 4}, the links for 1
            // and 3 are deleted before the list is saved.
            var enrsRegleEtbASupp = tableRegleEtab.RecupererParRegle(enrSauvegarde.idId).Where(
              enrRegleEtab => enrRegleEtab.idReg == enrSauvegarde.idId && !regle.IdsEtablissementsAffectes.Contains(enrRegleEtab.idEtab))
                    .ToArray();

            if (enrsRegleEtbASupp.Length > 0)
            {
                tableRegleEtab.DeleteEnregistrements(enrsRegleEtbASupp);
            }

            // Saving comes after the deletion, so the links left for the rule match
            // IdsEtablissementsAffectes.
            SauvegarderEtabsAffectesSurRegle(enrSauvegarde.idId, regle.IdsEtablissementsAffectes.ToArray());

            // This applies the same reconciliation to contracts: links whose idCtt is not in
            // IdsCttsAffectes are deleted first, then the requested set is saved.
            var enrsRegleCttASupp = tableRegleCtt.RecupererParRegle(enrSauvegarde.idId).Where(
              enrRegleEtab => enrRegleEtab.idReg == enrSauvegarde.idId && !regle.IdsCttsAffectes.Contains(enrRegleEtab.idCtt))
                    .ToArray();

            if (enrsRegleCttASupp.Length > 0)
            {
                tableRegleCtt.DeleteEnregistrements(enrsRegleCttASupp);
            }

            SauvegarderContratsAffectesSurRegle(enrSauvegarde.idId, regle.IdsCttsAffectes.ToArray());

            // The method returns the saved record converted back into a business object, not the
            // regle object passed in.
            return ConvertirEnrsEnObjetsBRIDATO(new[] { enrSauvegarde }).FirstOrDefault();
        }

        /// <summary>
        /// Créer ou récupère la référence à saisir associée à une règle de chaine
        /// </summary>
        /// <param name="idRef"></param>
        /// <param name="libelleReference"></param>
        /// <param name="donneeTypeASaisir"></param>
        /// <returns></returns>
        private BRIDATOEnrReference CreerOuRecupererReferenceASaisir(int idRef, string libelleReference, int donneeTypeASaisir = (int)DonneeType.Montant)
        {
            // A non-zero idRef loads the stored reference. Zero builds a new in-memory reference
            // with idId 0.
            BRIDATOEnrReference refARechercher;
            if(idRef != 0)
            {
                refARechercher = tableReference.SelectUnEnregistrement(idRef);
            }
            else{
                // The new reference is flagged for use in conditions only; it is not used in base,
                // amount or value.
                refARechercher = new BRIDATOEnrReference
                {
                    idId = 0,
                    sLibelle = libelleReference,
                    bDansBase = false,
                    bDansCondition = true,
                    bDansMontant = false,
                    bDansValeur = false,
                    iDonneeType = donneeTypeASaisir,
                    iType = 3,//Elément de paie
                    sDescription = "",
                    iNiveau = (int)BRIDATO_NiveauRef.Niveau4
                };

            }
            // In both branches the label and data type are overwritten by the arguments, so an
            // existing reference is renamed to match the current rule label.
            refARechercher.sLibelle = libelleReference;
            refARechercher.iDonneeType = donneeTypeASaisir;
            // The result of Sauver is returned, so callers get the persisted form and read its
            // idId from it.
            refARechercher = Sauver(refARechercher);
            return refARechercher;
        }

        /// <summary>
        /// Créer ou récupère la référence à saisir associée à une règle de chaine en fonction de la famille de règle
        /// </summary>
        /// <param name="regle">Règle de base</param>
        /// <param name="eltRegleParam">Où est stockée cette règle de base</param>
        /// <returns></returns>
        private BRIDATOEnrReference CreerOuRecupererReferenceSelonFamilleRegle(BRIDATORegleDossier regle, BRIDATOEnrElt_regle_param eltRegleParam)
        {
            // This branch is only reached for families other than METIER_SERVICES, which the
            // caller handles separately. Any unlisted family gets a reference labelled with the
            // plain rule label as a TypeChaine.
            switch (regle.iFamille)
            {
                case (int)BRIDATO_FamilleRegleDsn.DSN:
                    return CreerOuRecupererReferenceAN(regle, eltRegleParam);

                case (int)BRIDATO_FamilleRegleDsn.FRAIS_PRO:
                    return CreerOuRecupererReferenceFP(regle, eltRegleParam);

                case (int)BRIDATO_FamilleRegleDsn.USAGES_DIVERS:
                    return CreerOuRecupererReferenceRegleUsage(regle, eltRegleParam);

                default:
                    return CreerOuRecupererReferenceASaisir(eltRegleParam.idRef, regle.sLibelle, (int)DonneeType.TypeChaine);
            }
        }

        /// <summary>
        /// Créer ou récupère la référence à saisir associée à une règle de chaine d'un appartenant à la famille des usages divers
        /// </summary>
        /// <param name="regle">Règle de base</param>
        /// <param name="eltRegParam">Où est stockée cette règle de base</param>
        /// <returns></returns>
        private BRIDATOEnrReference CreerOuRecupererReferenceRegleUsage(BRIDATORegleDossier regle, BRIDATOEnrElt_regle_param eltRegParam)
        {
            // Always returns a reference, never null. TX_SAL gives "Valeur - X", BASE_SAL gives
            // "Base - X", and every other variable gives "Mt  - X", all as TypeChaine.
            if (eltRegParam.sEltVar == "TX_SAL")
            {
                return CreerOuRecupererReferenceASaisir(eltRegParam.idRef, "Valeur - " + regle.sLibelle, (int)DonneeType.TypeChaine);
            }
            else if (eltRegParam.sEltVar == "BASE_SAL")
            {
                return CreerOuRecupererReferenceASaisir(eltRegParam.idRef, "Base - " + regle.sLibelle, (int)DonneeType.TypeChaine);
            }
            else
            {
                return CreerOuRecupererReferenceASaisir(eltRegParam.idRef, "Mt  - " + regle.sLibelle, (int)DonneeType.TypeChaine);
            }
        }

        /// <summary>
        /// Créer ou récupère la référence à saisir associée à une règle de chaine d'un appartenant à la famille des option légales ou des noemal
        /// </summary>
        /// <param name="regle">Règle de base</param>
        /// <param name="eltRegleParam">Où est stockée cette règle de base</param>
        /// <returns></returns>
        private BRIDATOEnrReference CreerOuRecupererReferenceAN(BRIDATORegleDossier regle, BRIDATOEnrElt_regle_param eltRegleParam)
        {
            // A null label means no reference is needed. Montant is the data type unless a case
            // changes it.
            string sRefLibelle = null;
            int donneeType = (int)DonneeType.Montant;
            switch (regle.iType)
            {
                // For REPAS only BASE_SAL gets a reference: a rule "Tickets" gives "Nb repas -
                // Tickets", while MT_SAL leaves the label null.
                case (int)BRIDATO_TypeRegleDsn.REPAS:
                    if (eltRegleParam.sEltVar == "BASE_SAL")
                    {
                        sRefLibelle = "Nb repas - " + regle.sLibelle;
                    }
                    break;

                // KM_PERSOS maps three variables to three distinct labels. Any other variable of
                // this type gets no reference.
                case (int)BRIDATO_TypeRegleDsn.KM_PERSOS:
                    if (eltRegleParam.sEltVar == "BASE_PAT")
                    {
                        sRefLibelle = "Nb km total - " + regle.sLibelle;
                    }
                    else if (eltRegleParam.sEltVar == "MT_SAL")
                    {
                        sRefLibelle = "Nb km privés - " + regle.sLibelle;
                    }
                    else if (eltRegleParam.sEltVar == "MT_PAT")
                    {
                        sRefLibelle = "Frais carburant privé - " + regle.sLibelle;
                    }
                    break;

                // For this type only MT_PAT gets a reference, and it is switched to TypeChaine.
                case TypeRegleChoix1:
                    if (eltRegleParam.sEltVar == "MT_PAT")
                    {
                        sRefLibelle = "Mt - " + regle.sLibelle;
                        donneeType = (int)DonneeType.TypeChaine;
                    }

                    break;

                // Unlisted types use the rule label unchanged for every variable.
                default:
                    sRefLibelle = regle.sLibelle;
                    break;
            }
            // This also returns null from the default case when the rule label itself is null or
            // empty.
            if (string.IsNullOrEmpty(sRefLibelle))
            {
                return null;
            }
            else
            {
                return CreerOuRecupererReferenceASaisir(eltRegleParam.idRef, sRefLibelle, donneeType);
            }
        }

        /// <summary>
        /// Créer ou récupère la référence à saisir associée à une règle de chaine d'un appartenant à la famille des options de frais pro
        /// </summary>
        /// <param name="regle">Règle de base</param>
        /// <param name="eltRegleParam">Où est stockée cette règle de base</param>
        /// <returns></returns>
        private BRIDATOEnrReference CreerOuRecupererReferenceFP(BRIDATORegleDossier regle, BRIDATOEnrElt_regle_param eltRegleParam)
        {
            // The same pattern as the DSN helper applies: a null label means no reference, and
            // Montant is the data type unless a case changes it.
            string sRefLibelle = null;
            int donneeType = (int)DonneeType.Montant;
            switch (regle.iType)
            {
                case (int)ENTypeChoix.NOMBRE_MENSUEL:
                    if (eltRegleParam.sEltVar == "BASE_SAL")
                    {
                        sRefLibelle = "Nb " + regle.sLibelle;
                    }
                    break;

                // BASE_PAT, MT_PAT and MT_SAL all produce the same "Nb X" label. Each element
                // still keeps or creates its own reference through its own idRef.
                case (int)ENTypeChoix.KM:
                    bool nbMenPat = eltRegleParam.sEltVar == "BASE_PAT";
                    bool nbMenMtPat = eltRegleParam.sEltVar == "MT_PAT";
                    bool nbMenMtSal = eltRegleParam.sEltVar == "MT_SAL";
                    if (nbMenPat || nbMenMtPat || nbMenMtSal)
                    {
                        sRefLibelle = "Nb " + regle.sLibelle;
                    }
                    break;

                // Every variable gets a reference here. MT_SAL gets "Nb km - X" and the others get
                // the plain rule label.
                case (int)ENTypeChoix.DISTANCE_DOMICILE_TRAVAIL:
                    if (eltRegleParam.sEltVar == "MT_SAL")
                    {
                        sRefLibelle = "Nb km - " + regle.sLibelle;
                    }
                    else
                    {
                        sRefLibelle = regle.sLibelle;
                    }

                    break;

                // Only MT_PAT and MT_SAL get "Nb X"; other variables of this type get no
                // reference.
                case (int)ENTypeChoix.NOMBRE_HEURES_OU_JOURS:
                    bool nbMenPat2 = eltRegleParam.sEltVar == "MT_PAT";
                    bool nbMenMtSal2 = eltRegleParam.sEltVar == "MT_SAL";
                    if (nbMenPat2 || nbMenMtSal2)
                    {
                        sRefLibelle = "Nb " + regle.sLibelle;
                    }
                    break;

                // Only the amount variables MT_PAT and MT_SAL get an "Mt X" reference.
                case OPTION_LEGALE_NB_MENSUEL:
                    bool mtPat = eltRegleParam.sEltVar == "MT_PAT";
                    bool mtSal = eltRegleParam.sEltVar == "MT_SAL";
                    if (mtPat || mtSal)
                    {
                        sRefLibelle = "Mt " + regle.sLibelle;
                    }
                    break;

                // MT_PAT gets the per-week count label and MT_SAL the per-month one. Other
                // variables get no reference.
                case (int)ENTypeChoix.TOTAL_DE_JOURS_ARRET_MILADIE:
                    bool nbJrWeek = eltRegleParam.sEltVar == "MT_PAT";
                    bool nbJrMois = eltRegleParam.sEltVar == "MT_SAL";
                    if (nbJrWeek)
                    {
                        sRefLibelle = "Nb de jours/semaines - " + regle.sLibelle;
                    }
                    else if (nbJrMois)
                    {
                        sRefLibelle = "Nb de jours/mois - " + regle.sLibelle;
                    }

                    break;

                // CONGE_MATERNITE and ABONNEMENT_TRANSPORT give every variable a reference: MT_SAL
                // gets a count label and the others get the plain rule label.
                case (int)ENTypeChoix.CONGE_MATERNITE:
                    bool nbJr = eltRegleParam.sEltVar == "MT_SAL";
                    if (nbJr)
                    {
                        sRefLibelle = "Nb jours - " + regle.sLibelle;
                    }
                    else
                    {
                        sRefLibelle = regle.sLibelle;
                    }
                    break;

                case (int)ENTypeChoix.ABONNEMENT_TRANSPORT:
                    bool nbAbon = eltRegleParam.sEltVar == "MT_SAL";
                    if (nbAbon)
                    {
                        sRefLibelle = "Nb abonnements - " + regle.sLibelle;
                    }
                    else
                    {
                        sRefLibelle = regle.sLibelle;
                    }
                    break;

                // The three variables get distinct labels, and only the amount one is stored as
                // TypeChaine.
                case (int)ENTypeChoix.CATEGORIE_MENSUEL:
                    bool baseSal = eltRegleParam.sEltVar == "BASE_SAL";
                    bool txSal = eltRegleParam.sEltVar == "TX_SAL";
                    bool mtSalCat = eltRegleParam.sEltVar == "MT_SAL";
                    if (baseSal)
                    {
                        sRefLibelle = "Base - " + regle.sLibelle;
                    }
                    else if (txSal)
                    {
                        sRefLibelle = "Valeur - " + regle.sLibelle;
                    }
                    else if (mtSalCat)
                    {
                        sRefLibelle = "Mt - " + regle.sLibelle;
                        donneeType = (int)DonneeType.TypeChaine;
                    }

                    break;

                default:
                    sRefLibelle = regle.sLibelle;
                    break;
            }

            if (string.IsNullOrEmpty(sRefLibelle))
            {
                return null;
            }
            else
            {
                return CreerOuRecupererReferenceASaisir(eltRegleParam.idRef, sRefLibelle, donneeType);
            }
        }

        /// <summary>
        /// Sauvegarde la relation entre le règle d'un organisme et la règle du dossier envoyé en paramètre
        /// </summary>
        /// <param name="regleId"></param>
        /// <param name="adhesionId"></param>
        public void SauvegarderRegleOrganisme(int regleId, int adhesionId)
        {
            // The record serves as a filter on both the rule id and the adhesion id.
            var enrRegleOrgParFiltre = new BRIDATOEnrRegle_organisme()
            {
                idReg = regleId,
                idAdh = adhesionId
            };

            var enrRegleOrg = tableRegleOrg.RecupererParFiltre(new[] { enrRegleOrgParFiltre }).FirstOrDefault();
            // An existing link is saved back unchanged. Only when none matches is a new record
            // with idId 0 built, so repeated calls reuse the matched link.
            var enrSaveRegleOrg = enrRegleOrg ?? new BRIDATOEnrRegle_organisme() { idId = 0, idReg = regleId, idAdh = adhesionId };
            tableRegleOrg.SauvegardeEnregistrement(enrSaveRegleOrg);
        }

        /// <summary>
        /// Sauvegarde les contrats affectés à la règle
        /// </summary>
        /// <param name="idReg">identifiant de la règle</param>
        /// <param name="idsCttsAffectes">Contrats affectés associés à la règle</param>
        public void SauvegarderContratsAffectesSurRegle(int idReg, int[] idsCttsAffectes)
        {
            // The whole contract list for the rule is passed to the table object, which does the
            // saving.
            tableRegleCtt.SauvegarderRegleContrats(idReg, idsCttsAffectes);
        }

        /// <summary>
        /// Sauvegarde la règle sur l'établissement
        /// </summary>
        /// <param name="regleID"></param>
        /// <param name="etablissementID"></param>
        public void SauvegarderRegleEtablissement(int regleID, int etablissementID)
        {
            tableRegleEtab.SauvegarderRegleEtablissement(regleID, etablissementID);
        }


        /// <summary>
        /// Sauvegarde la règle sur l'établissements
        /// </summary>
        /// <param name="idReg">identifiant de la règle</param>
        /// <param name="idsEtabs">Etablissements associés à la règle</param>
        private void SauvegarderEtabsAffectesSurRegle(int idReg, int[] idsEtabs)
        {
            // Called from the main save after stale establishment links have been deleted.
            tableRegleEtab.SauvegarderRegleEtablissements(idReg, idsEtabs);
        }

        /// <summary>
        /// Sauvegarde les établissements rensées comme affectées à une règle
        /// </summary>
        /// <param name="regleID"></param>
        public void SauvegarderRegleEtablissements(int regleID)
        {
            tableRegleEtab.SauvegarderRegleSurTousLesEtablissements(regleID);
        }

        /// <summary>
        /// Sauvegarde un élément de règle à utiliser et retourne l'identifiant de l'élément de règle sauvegarder
        /// </summary>
        /// <param name="regle"></param>
        /// <returns>Identifiant de la règle</returns>
        public int SauvegarderRegleUsage(BRIDATOEnrRegle regle)
        {
            // The stored calculation elements are read before the save so their components can be
            // compared with the new ones afterwards. For a new rule (idId 0) the list stays empty.
            BRIDATOEnrElt_regle_calcul[] eltRegleCalcs = new BRIDATOEnrElt_regle_calcul[0];
            if (regle.idId != 0)
            {
                eltRegleCalcs = tableRegle.RecupererRegle(regle.idId).reglesCalcul;
            }

            // The value returned at the end is regle.idId as read after this save.
            tableRegle.SauvegarderRegle(regle);

            List<int> idsRefMaj = new List<int>();
            if (regle.reglesCalcul.Any())
            {
                foreach (var eltRegleCalc in regle.reglesCalcul)
                {
                    foreach (var eltCompo in eltRegleCalc.eltsComposant)
                    {
                        BRIDATOEnrReference refASave = new BRIDATOEnrReference();
                        // A negative idRef marks a component whose reference does not exist yet. A
                        // pay-element reference is created, and the code relies on the save
                        // setting its idId before writing it back to the component.
                        if (eltCompo.idRef < 0)
                        {
                            refASave = new BRIDATOEnrReference
                            {
                                sLibelle = eltCompo.sRefLibelle,
                                iType = (int)TypeReference.ElmtDePaie,
                                iNiveau = (int)BRIDATO_NiveauRef.Niveau4,
                                bDansMontant = true,
                                bDansBase = true,
                                bDansValeur = true,
                                iDonneeType = (int)DonneeType.Montant
                            };
                            tableReferenceDossier.SauvegardeEnregistrement(refASave);
                            eltCompo.idRef = refASave.idId;
                            tableEltComposant.SauvegardeEnregistrement(eltCompo);
                        }
                        else
                        {
                            // Existing references are recorded in idsRefMaj so the cleanup below
                            // keeps them. Their label is refreshed from the component.
                            idsRefMaj.Add(eltCompo.idRef);
                            refASave = tableReferenceDossier.SelectUnEnregistrement(eltCompo.idRef);
                            if (refASave != null)
                            {
                                refASave.sLibelle = eltCompo.sRefLibelle;
                                tableReferenceDossier.SauvegardeEnregistrement(refASave);
                            }
                        }
                        // In both branches the stored reference values are given the reference's
                        // current label so their copies of it stay in step.
                        if (refASave != null)
                        {
                            var valsRef = tableValeurReference.RecupererParReference(refASave.idId);
                            valsRef.ToList().ForEach(vr => vr.sRefLibelle = refASave.sLibelle);
                            tableValeurReference.SauvegardeEnregistrements(valsRef);
                        }
                    }
                }
            }

            // References of old components that are no longer listed are deleted. With old refs
            // {10, 11} and new components using 10 and -1, only 11 is deleted, and the reference
            // newly created for -1 is untouched.
            foreach (var eltRegleCalc in eltRegleCalcs)
            {
                foreach (var eltCompo in eltRegleCalc.eltsComposant)
                {
                    if (!idsRefMaj.Contains(eltCompo.idRef))
                    {
                        tableReferenceDossier.DeleteEnregistrement(eltCompo.idRef);
                    }
                }
            }

            return regle.idId;
        }
    }
}
