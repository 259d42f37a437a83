/*
 * Builds the DSN affiliation records for an employment contract, and the subject bases with their
 * components and individual contributions. ChargerAffiliations loads the adhesion, adhesion line,
 * contract-adhesion line and affiliation tables into fields on first use and keeps them for later
 * calls. It fills two shared dictionaries: one maps each provident affiliation to a payroll
 * affiliation, the other to the contract-adhesion lines it covers.
 * ObtenirAffilsDepuisDeclCntCaisseEtCnt reads those dictionaries, so it is only meaningful after
 * ChargerAffiliations has run for the same contract. ChargerBasesAssuj uses CreerBaseAssujettie
 * and CreerListeCotisIndiv and keeps a caller-owned dictionary of bases by code, so a base is
 * saved once and reused for later definitions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Bridato.UtilsDivers;
using BridatoDsn.Contexte.Dossier;
using BridatoDsn.Entites.Autres.Dsn;
using BridatoDsn.Entites.Dossier;
using BridatoDsn.Metier;
using BRIDATO.PaieExpert.Calcul.Delphi;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Tous;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.Util;
using TypeOrganisme = BRIDATO.PaieExpert.Gestion.Tous.TypeOrganisme;

using BRIDATOEnrOrganisme = BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme;
namespace BRIDATO.PaieExpert.Calcul.Dossier.Dsn
{
    /// <summary>
    /// Calcul des éléments d'une DSN
    /// </summary>
    public sealed partial class CalculDsn : TraitementDsn
    {
        #region Méthodes privées

        /// <summary>
        /// Récupère les affiliations de prévoyance du contrat
        /// </summary>
        private void ChargerAffiliations(BRIDATOEnrDsn dsn, Periode periodeCalcul, BRIDATOEnrDeclaration_contrat declContrat,
            List<BRIDATOEnrOrganisme> orgsPaie, BRIDATOEnrSalarie salPaie, BRIDATOEnrContrat avenant = null)
        {
            #region Variables
            // For these three natures the method returns before any table is loaded or any
            // affiliation is created, saved or mapped.
            if (dsn.sNature == NatureDsnExtension.EnChaine(NatureDsn.Declaration) ||
                dsn.sNature == NatureDsnExtension.EnChaine(NatureDsn.DclRemplacementIndividuel) ||
                dsn.sNature == NatureDsnExtension.EnChaine(NatureDsn.DecRemplacementGroupe)) return;

            int idCt;
            BRIDATOEnrAffiliation_prev affilImport;
            // Collects records that already have an id, plus the MSA record built at the end, for
            // a single batch save; records without an id are saved one by one as soon as they are
            // built.
            var affils = new List<BRIDATOEnrAffiliation_prev>();

            // Si l'enregistrement est vide, alors on le charge depuis la table
            if (this.enregAdhesion == null)
                this.enregAdhesion = new BRIDATOTableAdhesion(cnx).enregistrements;

            // These caches are instance fields shared with ObtenirAffilsDepuisDeclCntCaisseEtCnt;
            // once loaded they are reused by later calls instead of being read again.
            if (this.enregAdhesion_ligne == null)
                this.enregAdhesion_ligne = new BRIDATOTableAdhesion_ligne(cnx).enregistrements;

            if (this.enregContrat_adhesion_ligne == null)
                this.enregContrat_adhesion_ligne = new BRIDATOTableContrat_adhesion_ligne(cnx).enregistrements;

            if (this.enregAffiliation == null)
                this.enregAffiliation = new BRIDATOTableAffiliation(cnx).enregistrements;
            #endregion
            #region Récupération des affiliations liées au contrat

            // Parcours des affiliations du contrat
            foreach (var affilPaie in this.enregAffiliation.Where(a => a.idDos == declContrat.idDos && a.idSal == declContrat.idSal && a.idCtt == declContrat.idCt))
            {
                #region Variables

                // Reset on each pass so that a record from the previous affiliation is never saved
                // or mapped again for this one.
                affilImport = null;

                // On recherche les adhésions liées à l'affiliation
                var adhPaie = this.enregAdhesion.FirstOrDefault(a => a.idDos == affilPaie.idDos && a.idId == affilPaie.idAdh);

                #endregion
                #region Création de l'affiliation prévoyance

                // An affiliation is skipped without error when its adhesion is missing, is marked
                // for deletion, or has a date range that does not overlap the computed period.
                if (adhPaie != null && adhPaie.iTypeOps != (int)TypeOperationOrganisme.Supprimer &&
                    new Periode(adhPaie.DateDeb, adhPaie.DateFin).Chevaucher(periodeCalcul))
                {
                    var orgPaie = orgsPaie.FirstOrDefault(o => o.idDos == adhPaie.idDos && o.idId == adhPaie.idOrg);

                    // A missing organism stops the whole computation, because the data linking
                    // adhesion and organism is inconsistent.
                    if (orgPaie == null)
                        throw new BRIDATOException($"L'organisme #{adhPaie.idOrg} de l'adhésion #{adhPaie.idId} rattachée à " + 
                            $"l'affiliation #{affilPaie.idId} est introuvable");

                    // On récupère la déclaration de contrat caisse liée à l'adhésion
                    var declCntCaisse = ObtenirDeclarationContratCaisseDepuisAdhesion(adhPaie);

                    // Only a supplementary-retirement organism, outside an optional declaration,
                    // sets affilImport in this loop. For any other organism it stays null, so
                    // nothing is saved or mapped for that affiliation here.
                    if (orgPaie.TypeOrg == BRIDATO.PaieExpert.Gestion.Tous.TypeOrganisme.RetraiteComplementaire && dsn.sNature != NatureDsnExtension.EnChaine(NatureDsn.DeclarationFacultative))
                    {
                        if (declCntCaisse == null)
                            throw new BRIDATOException($"Aucune caisse lié a l'adhésion '{adhPaie.sLibelle}'. Veuillez vérifier le contrat '{declContrat.sNumero}' dans l'organisme AgircArrco.");
                        // On cherche l'affiliation avant de la créer
                        var affilExistant = donneesDsn.ContexteDossier.TableAffiliationPrev
                            .Entites.Where(ap => ap.idDc == declContrat.idId && ap.idDcc == declCntCaisse.idId && ap.sOption == "RUAA" && dicoIdsAffilPrevToTableAffil[ap.idId] == affilPaie.idId).FirstOrDefault();
                        // An existing RUAA record is reused when it has the same contract and fund
                        // and is already mapped to this payroll affiliation. The lookup indexes
                        // dicoIdsAffilPrevToTableAffil directly, so it relies on every RUAA record
                        // of this contract and fund having an entry there.
                        if (affilExistant != null)
                        {
                            affilImport = this.donneesDsn.ContexteDossier.TableAffiliationPrev.EntiteToEnr(affilExistant);
                        }
                        else
                        {
                            // A new record has idId 0, so the block below saves it immediately
                            // rather than batching it.
                            affilImport = new BRIDATOEnrAffiliation_prev()
                            {
                                idDc = declContrat.idId,
                                idDcc = declCntCaisse.idId,
                                sOption = "RUAA"
                            };
                        }

                        // On sauvegarde l'enregistrement dans la base de données
                    }
                    if (affilImport != null)
                    {
                        // Saving a new record here before the mapping below is needed, because the
                        // id returned by the save becomes the dictionary key. A record that
                        // already exists only joins the batch.
                        if (affilImport.idId != 0) 
                                    affils.Add(affilImport);
                                else
                                    affilImport = donneesDsn.ContexteDossier.TableAffiliationPrev.SauvegardeEnregistrement(affilImport);
                        if (orgPaie.TypeOrg == TypeOrganisme.RetraiteComplementaire)
                        {
                            // The first mapping of a provident affiliation is kept. The lookup
                            // above and ObtenirAffilsDepuisDeclCntCaisseEtCnt use it to tie RUAA
                            // records back to payroll affiliations.
                            if (!this.dicoIdsAffilPrevToTableAffil.ContainsKey(affilImport.idId))
                            {
                                this.dicoIdsAffilPrevToTableAffil.Add(affilImport.idId, affilPaie.idId);
                            }
                        }
                    }

                }
                #endregion
            }
            #endregion
            #region Récupération des affiliations liées à l'avenant

            // With no amendment, or an amendment whose id equals declContrat.idCt, the contract's
            // own id is used; otherwise the amendment's id is used, so the lines read below are
            // those of the amendment.
            idCt = avenant == null || declContrat.idCt == avenant.idId ? (int)declContrat.idCt : avenant.idId;

            foreach (var CttAdhLigne in this.enregContrat_adhesion_ligne.Where(a => a.idDos == declContrat.idDos && a.idCt == idCt))
            {

                // Reset per line so a previous line's record cannot be attached to this one.
                affilImport = null;

                // On recherche les adhésions ligne / adhésions rattachées à l'affiliation en cours
                var adhLignePaie = this.enregAdhesion_ligne.FirstOrDefault(al => al.idDos == CttAdhLigne.idDos && al.idId == CttAdhLigne.idAl);

                // Si aucun enregistrement, alors les données de la base sont corrompues et on arrête le traitement
                if (adhLignePaie == null)
                    throw new BRIDATOException($"L'adhésion ligne de paie #{CttAdhLigne.idAl} rattachée à " +
                        $"l'affiliation #{CttAdhLigne.idId} est introuvable");

                // Lines with a non-zero idMixte, or whose dates do not overlap the period, are
                // skipped without error.
                if (adhLignePaie.idMixte == 0 && new Periode(adhLignePaie.DateDeb, adhLignePaie.DateFin).Chevaucher(periodeCalcul))
                {
                    // Zero means no shared affiliation was found; this relies on saved affiliation
                    // ids never being 0.
                    long idAffilTableAffiliation = 0;
                    // This searches for a provident affiliation already created for the same
                    // adhesion through another adhesion line of this contract. Only the first line stored
                    // for each entry is compared. If one is found, that affiliation is shared
                    // rather than a second one being created.
                    using (var dico = this.dicoIdsAffilPrevToAffilPaie.GetEnumerator())
                    {
                        while (dico.MoveNext())
                        {

                            // Lines are matched on id alone; a stale id with no matching line or
                            // adhesion line is skipped instead of raising an error.
                            var cttadhligne = this.enregContrat_adhesion_ligne.FirstOrDefault(c => c.idId == dico.Current.Value[0]);
                            if (cttadhligne != null)
                            {
                                var aal = this.enregAdhesion_ligne.FirstOrDefault(x => x.idId == cttadhligne.idAl);
                                if (aal != null)
                                {
                                    if (aal.idAdh == adhLignePaie.idAdh && cttadhligne.idCtt == CttAdhLigne.idCtt)
                                    {
                                        idAffilTableAffiliation = dico.Current.Key;
                                        // Stops at the first match in the dictionary's enumeration
                                        // order, so only one shared affiliation is ever reused.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    var testidAffilTableAffiliation = idAffilTableAffiliation;
                    // On recherche les adhésions liées à la ligne en cours
                    var adhPaie = this.enregAdhesion.FirstOrDefault(a => a.idDos == adhLignePaie.idDos && a.idId == adhLignePaie.idAdh);
                    
                    // Si aucun enregistrement, alors les données de la base sont corrompues et on arrête le traitement
                    if(adhPaie==null)
                        throw new BRIDATOException($"L'adhésion de paie #{adhLignePaie.idAdh} rattachée à " +
                            $"l'adhésion ligne #{adhLignePaie.idId} est introuvable");

                    // Si l'opération sur l'adhésion n'est pas à supprimer et que la date d'effet de l'adhésion chevauche la période de déclaration
                    if (adhPaie.iTypeOps != (int)TypeOperationOrganisme.Supprimer &&
                        new Periode(adhPaie.DateDeb, adhPaie.DateFin).Chevaucher(periodeCalcul))
                    {
                        // As in the first loop, a missing organism for a valid adhesion aborts the
                        // computation.
                        var orgPaie = orgsPaie.FirstOrDefault(o => o.idDos == adhPaie.idDos && o.idId == adhPaie.idOrg);

                        // Si aucun enregistrement, alors les données de la base sont corrompues et on arrête le traitement
                        if (orgPaie == null)
                            throw new BRIDATOException($"L'organisme #{adhPaie.idOrg} de l'adhésion #{adhPaie.idId} rattachée à " +
                                $"l'adhésion ligne #{adhLignePaie.idId} est introuvable");
                        
                        // On récupère la déclaration de contrat caisse liée à l'adhésion en cours
                        var declCntCaisse = ObtenirDeclarationContratCaisseDepuisAdhesion(adhPaie);
                        
                        // On essaye de rattacher l'adhésion à une prévoyance
                        affilImport = declCntCaisse == null ? null : ChargerAffiliationPrevoyance(declCntCaisse: declCntCaisse,
                            declContrat: declContrat, salPaie: salPaie, adhPaie: adhPaie, natureDSN: dsn.sNature,
                            evtDecl: dsn.sEvtDeclencheur, dateDebAffil: adhLignePaie.DateDeb.EnChaine("yyyyMMdd"));
                        
                        // affilImport is null when the adhesion has no contract-fund declaration
                        // or when ChargerAffiliationPrevoyance returns nothing; the line is then
                        // left out of both the save and the dictionary.
                        if (affilImport != null)
                        {
                            // When a shared affiliation was found, the record just loaded is
                            // neither batched nor saved; only the current line is attached to the
                            // shared entry below.
                            if (testidAffilTableAffiliation == 0)
                            {
                                if (affilImport.idId != 0)
                                    affils.Add(affilImport);
                                else
                                    affilImport = donneesDsn.ContexteDossier.TableAffiliationPrev.SauvegardeEnregistrement(affilImport);
                            }
                            // Si le dictionnaire des ids de l'affiliation importée et des idCtt de tableAffiliation ne contient pas l'id de l'affiliation importée, alors on le créé avec ses valeurs
                            // Le dictionnaire contient les idDos des tables contrat affiliation de paie en cours,
                            // Ces données seront utilisés pour lier les comptes de base (ou) les cotisations individuels aux tables affiliations quand l'utilisateur appuiera sur "Valider"
                            // La suppression de la table contrat affiliation de paie en cours est plus sécurisé que la suppresion de la table affiliation prévoyance,
                            // c'est pourquoi on créé le dictionnaire
                            long idTableAffil = testidAffilTableAffiliation != 0 ? testidAffilTableAffiliation : affilImport.idId;
                            
                            if (!this.dicoIdsAffilPrevToAffilPaie.ContainsKey((long)idTableAffil))
                            {
                                this.dicoIdsAffilPrevToAffilPaie.Add(idTableAffil, new List<int>() { CttAdhLigne.idId });
                            }
                            else
                            {
                                if (!this.dicoIdsAffilPrevToAffilPaie[(long)idTableAffil].Contains(CttAdhLigne.idId))
                                {
                                    this.dicoIdsAffilPrevToAffilPaie[(long)idTableAffil].Add(CttAdhLigne.idId);
                                }
                            }
                        }
                    }
                }
            }

            // For medical regime code "300", an MSA RUAA affiliation is also required. It uses the
            // first cached adhesion, in table order, whose organism appears in orgsPaie with type
            // MSA. The adhesions are not filtered by employee or contract.
            if (declContrat.sRegMaladie == "300")
            {
                BRIDATOEnrAdhesion adh = null;
                foreach (var adhPaie in this.enregAdhesion)
                {
                    var org = orgsPaie.FirstOrDefault(o => o.idDos == adhPaie.idDos && o.idId == adhPaie.idOrg);

                    if (org != null && org.TypeOrg == TypeOrganisme.Msa)
                    {
                        adh = adhPaie;
                        break;
                    }
                }

                // Having no MSA organism among the given organisms stops the computation for this
                // regime.
                if (adh == null)
                    throw new BRIDATOException("Aucun organisme MSA de renseigné");

                var declCntCaisse = ObtenirDeclarationContratCaisseDepuisAdhesion(adh);
                if (declCntCaisse == null)
                    throw new BRIDATOException($"Aucune caisse lié a l'adhésion '{adh.sLibelle}'. Veuillez vérifier le contrat '{declContrat.sNumero}' dans l'organisme MSA.");

                // This record has idId 0 and goes into the batch. Unlike the RUAA records above,
                // it is not entered in either dictionary.
                affilImport = new BRIDATOEnrAffiliation_prev()
                {
                    idDc = declContrat.idId,
                    idDcc = declCntCaisse.idId,
                    sOption = "RUAA"
                };

                affils.Add(affilImport);
            }
            #endregion

            // The batch save only runs when at least one record was collected.
            if (affils.Count != 0)
                donneesDsn.ContexteDossier.TableAffiliationPrev.SauvegardeEnregistrements(affils.ToArray());

            // Reloads the table so that its enregistrements, which
            // ObtenirAffilsDepuisDeclCntCaisseEtCnt queries, include every record saved here.
            this.donneesDsn.ContexteDossier.TableAffiliationPrev.recupAll();
        }

        /// <summary>
        /// Selects the provident affiliations of a contract and fund for one adhesion. Both ref
        /// lists are replaced, not appended to: affils gets the records matching the adhesion's
        /// option and population, and affilsTableAffiliation gets the RUAA ones. Both depend on the
        /// dictionaries filled by ChargerAffiliations.
        /// </summary>
        private void ObtenirAffilsDepuisDeclCntCaisseEtCnt(Periode periodeCalcul, BRIDATOEnrDeclaration_contrat_caisse declCntCaisse, BRIDATOEnrDeclaration_contrat declCnt, BRIDATOEnrAdhesion adh, ref List<BRIDATOEnrAffiliation_prev> affils, ref List<BRIDATOEnrAffiliation_prev> affilsTableAffiliation)
        {
            #region AL
            if (this.enregAdhesion_ligne == null)
                this.enregAdhesion_ligne = new BRIDATOTableAdhesion_ligne(cnx).enregistrements;

            // This query is deferred. It is evaluated again inside each later predicate, and only
            // when the ToList calls below run.
            var listeAdhLigneSelonAdh = this.enregAdhesion_ligne.Where(al => al.idAdh == adh.idId);
            #endregion

            #region CAL
            if (this.enregContrat_adhesion_ligne == null)
                this.enregContrat_adhesion_ligne = new BRIDATOTableContrat_adhesion_ligne(cnx).enregistrements;

            // These are the ids of contract-adhesion lines on any of this adhesion's lines. They
            // are not restricted to declCnt, and they are compared with the line ids stored in
            // dicoIdsAffilPrevToAffilPaie.
            var ListeIdCADSelonAL = this.enregContrat_adhesion_ligne.Where(cal =>
                listeAdhLigneSelonAdh.Any(al => al.idId == cal.idAl)).Select(c => c.idId);
            #endregion

            #region A
            if (this.enregAffiliation == null)
                this.enregAffiliation = new BRIDATOTableAffiliation(cnx).enregistrements;

           // Ids of the payroll affiliations of this adhesion on the declared contract, compared
           // with the values of dicoIdsAffilPrevToTableAffil.
           var ListeAffiliations = this.enregAffiliation.Where(aff => aff.idAdh ==
                            adh.idId && aff.idCtt == declCnt.idCt).Select(c => c.idId);
            #endregion

            // Conditions are tested left to right, so the dictionary is only indexed for records
            // already matching the fund, contract, option and population; such a record must have
            // an entry there. Dates are parsed as yyyyMMdd to test overlap with the period.
            affils = donneesDsn.ContexteDossier.TableAffiliationPrev.enregistrements.Where(ap => 
                ap.idDcc == declCntCaisse.idId && ap.idDc == declCnt.idId && ap.sOption == adh.sCodeOption &&
                ap.sPopulation == adh.sCodePopulation &&
                this.dicoIdsAffilPrevToAffilPaie[ap.idId].Any(c => ListeIdCADSelonAL.Any(x => x == c)) &&
                new Periode(ap.dDateDeb.Parse("yyyyMMdd"), ap.dDateFin.Parse("yyyyMMdd")).Chevaucher(periodeCalcul)).ToList();

            // ContainsKey is checked before the indexer, so RUAA records that ChargerAffiliations
            // never mapped are just excluded. A record is kept when its mapped payroll affiliation
            // belongs to this adhesion and contract.
            affilsTableAffiliation = donneesDsn.ContexteDossier.TableAffiliationPrev.enregistrements.Where(ap =>
                ap.idDcc == declCntCaisse.idId && ap.idDc == declCnt.idId && ap.sOption == "RUAA" &&
                this.dicoIdsAffilPrevToTableAffil.ContainsKey(ap.idId) && ListeAffiliations.Contains(this.dicoIdsAffilPrevToTableAffil[ap.idId]) &&
                new Periode(ap.dDateDeb.Parse("yyyyMMdd"), ap.dDateFin.Parse("yyyyMMdd")).Chevaucher(periodeCalcul)).ToList();

        }
        /// <summary>
        /// Créé et retourne une base assujettie
        /// </summary>
        private static BRIDATOEnrBase_assujettie CreerBaseAssujettie(Periode periodeBaseAss, BRIDATOEnrContrat contratPaie, BRIDATOEnrVersement versement, BRIDATOEnrAffiliation_prev affil, string CodeBase)
        {
            // The attachment dates are clipped to the contract. If the period runs from day 1 to
            // day 31 and the contract starts on day 10 and ends on day 20, the base covers day 10
            // to day 20. The period must have both a start and an end because of .Value. The
            // computed amount starts at 0 until the regroupements fill it.
            var ba = new BRIDATOEnrBase_assujettie()
            {
                idVer = versement.idId,
                idAp = affil == null ? 0 : affil.idId,
                sCode=CodeBase,
                dDateDebRatt = contratPaie.DateEntree > periodeBaseAss.Debut
                    ? BRIDATODate.DateTimeVersDateChaine(contratPaie.DateEntree, BRIDATODate.Format.AAAAMMJJ)
                    : BRIDATODate.DateTimeVersDateChaine(periodeBaseAss.Debut.Value, BRIDATODate.Format.AAAAMMJJ),
                dDateFinRatt = contratPaie.DateSortie != null && contratPaie.DateSortie < periodeBaseAss.Fin ?
                contratPaie.dDateSortie : BRIDATODate.DateTimeVersDateChaine(periodeBaseAss.Fin.Value, BRIDATODate.Format.AAAAMMJJ),
                rMontantSaisi = null,
                rMontantCalc = 0
            };
            return ba;
        }
        /// <summary>
        /// Créé une cotisation individuelle
        /// </summary>
        private List<BRIDATOEnrCotisation_proportionnelle> CreerListeCotisIndiv(IARegroupementDsn iaRegroupement, BRIDATOEnrContrat contratPaie, BRIDATOEnrDeclaration_contrat_caisse declCntCaisse, BRIDATOEnrBase_assujettie baseAssuj, string codesCI, StringBuilder commentaires,bool remonteAZero = false)
        {
            var listeCI = new List<BRIDATOEnrCotisation_proportionnelle>();
            // Codes are separated by ';' and empty entries are dropped, so "012;;059;" gives "012"
            // and "059"; an empty string gives an empty list.
            var listeCodesCI = codesCI.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var codeCI in listeCodesCI)
            {
                // Every code is computed, even one that is dropped afterwards, so any messages it
                // adds to commentaires stay.
                var ci = CreerCotisationIndividuelle(iaRegroupement, contratPaie,
                 baseAssuj, declCntCaisse, codeCI, commentaires);
                // With remonteAZero, code 059 is forced to zero amounts and still kept, so it is
                // reported as a zero line.
                if (remonteAZero == true)
                {
                    if (codeCI == "059")
                    {
                        if (ci.rAssMontantCalc != 0 || ci.rCotMontantCalc != 0)
                        {
                            ci.rAssMontantCalc = 0;
                            ci.rCotMontantCalc = 0;
                        }
                    }
                }
                
                // Example: without remonteAZero, a contribution with base 0 and amount 0 is
                // dropped; with remonteAZero, code 059 is always kept while other all-zero codes
                // are still dropped.
                if (ci.rAssMontantCalc != 0 || ci.rCotMontantCalc != 0 || (remonteAZero ==true && codeCI == "059"))
                    listeCI.Add(ci);
            }
            return listeCI;
        }
        
        /// <summary>
        /// Trace les basse assujetties pour chaque contrats
        /// </summary>
        private void ChargerBasesAssuj(IARegroupementDsn iaRegroupement, Periode periodeCalcul, BRIDATOEnrContrat contratPaie, BRIDATOEnrVersement versement, BRIDATOEnrDeclaration_contrat_caisse declCntCaisse, List<BRIDATOEnrGestion_base_assuj> defsBA, Dictionary<string, BRIDATOEnrBase_assujettie> dicoIdsCodesBA, StringBuilder commentaires, BRIDATOEnrAdhesion adhPaie)
        {
            // dicoIdsCodesBA belongs to the caller and is keyed by base code, so two definitions
            // sharing a code produce a single saved base.
            foreach (var defBA in defsBA)
            {
                // On créé l'enregistrement de Base assujettie à sauvegarder si elle n'existe pas en base de Données
                if (!dicoIdsCodesBA.ContainsKey(defBA.sCodeBa))
                {
                    #region Base Assujettie
                    // The base has no affiliation (idAp 0). Its amount comes from the
                    // regroupements for block S21.G00.78, and any errors are added to commentaires
                    // without stopping the loop.
                    var baseAssuj = CreerBaseAssujettie(periodeCalcul, contratPaie, versement, null, defBA.sCodeBa);
                    AjouterErreur(iaRegroupement.CalculerRegroupements(ref baseAssuj, donneesDsn.ContexteDossier.TableBaseAssujettie, periodeCalcul.Debut.Value, "S21.G00.78", "#" + baseAssuj.sCode), commentaires,
                             $"Erreurs rencontrées lors du calcul de la base assujettie #{baseAssuj.sCode}, du contrat {contratPaie.sNumContrat} du salarié {contratPaie.oSalarie.sMatricule}");
                    #endregion

                    // Si la base assujettie est différent de 0, alors on le créé et on le sauvegarde en base de données, on l'ajoute ensuite au dictionnaire
                    if (baseAssuj.rMontantCalc != 0)
                    {
                        #region Comportement de paie sur base assujettie + Cotisations individuelles + Sauvegarde
                        // A base computed at zero is neither saved nor added to the dictionary, so
                        // a later definition with the same code computes it again.
                        var listeCptBa = CreerListeCompBA(iaRegroupement, contratPaie, baseAssuj, defBA.sCodeCptBa, commentaires).ToArray();
                        var listeCotisIndiv = CreerListeCotisIndiv(iaRegroupement, contratPaie,declCntCaisse, baseAssuj, defBA.sCodeCi, commentaires).ToArray();
                        if (baseAssuj.rMontantCalc != 0 || listeCptBa.Count() != 0 || listeCotisIndiv.Count() != 0)
                        {
                            // The base is saved first so that its id can be set on its components
                            // and contributions before they are saved.
                            baseAssuj = donneesDsn.ContexteDossier.TableBaseAssujettie.SauvegardeEnregistrement(baseAssuj);

                            // Registering the code sends later definitions with the same code to
                            // the else branch, which reuses this base.
                            dicoIdsCodesBA.Add(baseAssuj.sCode, baseAssuj);

                            foreach (var cptBa in listeCptBa)
                                cptBa.idBa = baseAssuj.idId;

                            foreach (var cotisIndiv in listeCotisIndiv)
                                cotisIndiv.idBa = baseAssuj.idId;

                            donneesDsn.ContexteDossier.TableCpltBaseAssujettie.SauvegardeEnregistrements(listeCptBa);
                            donneesDsn.ContexteDossier.TableCotisationProportionnelle.SauvegardeEnregistrements(listeCotisIndiv);
                            
                            // Marks the adhesion's entry by setting its third item. The value is
                            // read, changed and written back so the change is kept even when the
                            // entry is a value type.
                            if (dicoIdsAdhPaieToDeclCntCaisse.ContainsKey(adhPaie.idId))
                            {
                                var debug = dicoIdsAdhPaieToDeclCntCaisse[adhPaie.idId];
                                debug.Item3 = true;
                                dicoIdsAdhPaieToDeclCntCaisse[adhPaie.idId] = debug;
                            }
                        }
                        #endregion
                    }
                }
                // Sinon on l'extrait du dictionnaire
                else
                {                   
                    // The existing base is reused as is: its amount is not computed again and the
                    // adhesion flag is left unchanged. Only this definition's components and
                    // contributions are built and saved against it.
                    var baseAssFromDico = dicoIdsCodesBA[defBA.sCodeBa];
                    donneesDsn.ContexteDossier.TableCpltBaseAssujettie.SauvegardeEnregistrements(CreerListeCompBA(iaRegroupement, contratPaie, baseAssFromDico, defBA.sCodeCptBa, commentaires).ToArray());
                    donneesDsn.ContexteDossier.TableCotisationProportionnelle.SauvegardeEnregistrements(CreerListeCotisIndiv(iaRegroupement, contratPaie,declCntCaisse, baseAssFromDico, defBA.sCodeCi, commentaires).ToArray());
                }
            }
        }

        #endregion
    }
}
