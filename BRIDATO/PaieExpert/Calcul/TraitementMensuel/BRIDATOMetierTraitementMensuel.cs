/*
 * Builds the monthly entry grids for a set of contracts and a month, and writes user edits back.
 * There are two kinds of grid: free comments plus reference values ("traitements mensuels"), and
 * hours. Read paths go from an establishment or contract entry point to a column builder, which
 * merges stored columns with fictive negative-id columns derived from reference values, and then
 * to value builders that read those same references. Reference values come from
 * RecupererValeurReference, which either reads stored rows or runs the full reference computation.
 * ValRefASaisir and ValRefM1 are an instance-level cache shared by every path: readers fill them
 * when empty, savers first reload them from the object sent back, and each public save ends by
 * re-reading the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using System.Collections;
using Bridato.UtilsDivers;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BRIDATO.PaieExpert.Metier.Activite;
using BRIDATO.SQL;
using BRIDATO.Util;
using BRIDATO.PaieExpert.Calcul.Delphi;
using BRIDATOEnrVariable = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrVariable;
using BRIDATOEnrRegle = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrRegle;
using BRIDATOTableRegle = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableRegle;
using BRIDATOEnrCondition_critere = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCondition_critere;
using BRIDATOTableCondition_critere = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableCondition_critere;
using BRIDATOEnrCondition_regle = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCondition_regle;
using BRIDATOTableCondition_regle = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableCondition_regle;
using BRIDATOEnrCritere_valeurs = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrCritere_valeurs;
using BRIDATOTableCritere_valeurs = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableCritere_valeurs;
using BRIDATOEnrElt_regle_calcul = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrElt_regle_calcul;
using BRIDATOTableElt_regle_calcul = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableElt_regle_calcul;
using BRIDATOEnrElt_composant = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrElt_composant;
using BRIDATOTableElt_composant = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableElt_composant;
using BRIDATOEnrReference = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrReference;
using BRIDATOTableReference = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableReference;
using BRIDATOEnrElt_regle_param = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrElt_regle_param;
using BRIDATOTableElt_regle_param = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableElt_regle_param;
using BRIDATOTableParam_evenement = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableParam_evenement;

namespace BRIDATO.PaieExpert.Calcul.TraitementMensuel
{
    /// <summary>
    /// Regroupe les règles métiers agissant sur les traitements mensuels
    /// </summary>
    public class BRIDATOMetierTraitementMensuel : BRIDATOMetierPaieExpert
    {
        #region Déclarations
        /// <summary>
        /// Table pied_bulletin
        /// </summary>
        private readonly BRIDATOTablePied_bulletin tablePdb;
        /// <summary>
        /// Métier référence
        /// </summary>
        private readonly BRIDATOMetierReference metierRef;
        /// <summary>
        /// Métier contrat
        /// </summary>
        private readonly BRIDATOMetierContrat metierContrat;
        /// <summary>
        /// Métier heure paramétrage
        /// </summary>
        private readonly BRIDATOMetierHeureParametrage metierHrParam;
        /// <summary>
        /// Métier variable
        /// </summary>
        private readonly BRIDATOMetierVariables metierVariable;
        /// <summary>
        /// Métier activite
        /// </summary>
        private readonly BRIDATOMetierActivite metierActivites;
        /// <summary>
        /// Métier bulletins annulés ou oubliés
        /// </summary>
        private readonly BRIDATOMetierBulletinsAnnulesOuOublies metierBulletinsAnnulesOuOublies;
        /// <summary>
        /// Table colonne_traitement_mensuel
        /// </summary>
        private readonly BRIDATOTableColonne_traitements_mensuels tableColTraitMens;
        /// <summary>
        /// Table valeur_reference
        /// </summary>
        private readonly BRIDATOTableValeur_reference tableValeur_reference;
        /// <summary>
        /// Table heure_etablissement
        /// </summary>
        private readonly BRIDATOTableHeure_etablissement tableHeureEtab;

        /// <summary>
        /// Cache of the current month's reference values, holding stored rows and computed-only
        /// ones with idId 0. The first column or value builder that finds it null or empty fills
        /// it, and later calls on this instance reuse it. Each save replaces it from the client
        /// object, and saves then update its entries in place.
        /// </summary>
        private BRIDATOValeur_reference[] ValRefASaisir;
        /// <summary>
        /// Cache of the previous month's reference values, used for the M-1 display. It is computed
        /// only while null, so it keeps the month it was first loaded for until a save overwrites
        /// it from the client object.
        /// </summary>
        private BRIDATOValeur_reference[] ValRefM1;

        /// <summary>
        /// Reference id whose column label is replaced by LibelleAcompte instead of the reference
        /// label, both when a fictive column is created and when an existing label is refreshed.
        /// </summary>
        private const int IdRefAcompte = 141;
        private const string LibelleAcompte = "Acompte";
        /// <summary>
        /// Label of the comment column that is added as a fictive column when no stored column has
        /// CommentaireBul set.
        /// </summary>
        private const string LibelleComPiedBulletin = "Commentaire pied bulletin";

        private readonly int[] listeRefBoolEpargne = new int[] { 206, 209, 212, 215, 216, 219, 220, 223, 224 };

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public BRIDATOMetierTraitementMensuel(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            // Business helpers take the base-class cnxDia connection, while the tables below use
            // cnx.
            metierRef = new BRIDATOMetierReference(cnxDia);
            metierContrat = new BRIDATOMetierContrat(cnxDia);
            metierHrParam = new BRIDATOMetierHeureParametrage(cnxDia);
            metierVariable = new BRIDATOMetierVariables(cnxDia);
            metierActivites = new BRIDATOMetierActivite(cnxDia);
            metierBulletinsAnnulesOuOublies = new BRIDATOMetierBulletinsAnnulesOuOublies(cnxDia);

            tablePdb = new BRIDATOTablePied_bulletin(cnx);
            tableColTraitMens = new BRIDATOTableColonne_traitements_mensuels(cnx);
            tableValeur_reference = new BRIDATOTableValeur_reference(cnx);
            tableHeureEtab = new BRIDATOTableHeure_etablissement(cnx);
        }

        #endregion

        #region Mode Traitements mensuels
        /// <summary>
        /// Récupérer traitement mensuel valeur texte
        /// </summary>
        /// <param name="contrats">Ids contrats</param>
        /// <param name="periode">Période</param>
        /// <param name="idCol">Id col</param>
        /// <returns>Tm</returns>
        private List<ValeurTraitementMensuel> RecupererValeurTraitementMensuelPiedBulletin(BRIDATOEnrContrat[] contrats, DateTime periode, int idCol)
        {
            // Produces exactly one text value per contract, in the order of the contracts array,
            // even when a contract has no footer row.
            List<ValeurTraitementMensuel> valeurs = new List<ValeurTraitementMensuel>();

            int[] idsCtt = contrats.Select(c => c.idId).ToArray();

            // Footer rows are loaded once for all contracts, for the month and for the month
            // before, then matched in memory by contract id. If several rows share a contract,
            // FirstOrDefault keeps the first one returned.
            BRIDATOEnrPied_bulletin[] pdb = tablePdb.RecupererParContratsSurPeriode(idsCtt, periode);
            BRIDATOEnrPied_bulletin[] PdbM1 = tablePdb.RecupererParContratsSurPeriode(idsCtt, periode.AddMonths(-1));

            foreach (int idCtt in idsCtt)
            {
                BRIDATOEnrPied_bulletin com = pdb.FirstOrDefault(p => p.idCtt == idCtt);
                BRIDATOEnrPied_bulletin comM1 = PdbM1.FirstOrDefault(p => p.idCtt == idCtt);

                // A missing current comment becomes an empty string in ValeurTexteCalculee, while
                // a missing previous one stays null in ValeurTexteM1.
                valeurs.Add(new ValeurTraitementMensuel()
                {
                    IdColonne = idCol,
                    IdContrat = com == null ? idCtt : com.idCtt,
                    ModifiableSansForcage = true,
                    TypeCol = ValeurTraitementMensuel.TypeColonne.Texte,
                    ValeurTexteCalculee = com?.sCommentaire ?? string.Empty,
                    ValeurTexteM1 = comM1?.sCommentaire,
                    ValeurParDefaut = ""
                });
            }

            return valeurs;
        }

        /// <summary>
        /// Récupérer traitement mensuel valeur valeur référence
        /// </summary>
        /// <param name="contrats">Ids contrats</param>
        /// <param name="periode">Période</param>
        /// <param name="colVr">Col</param>
        /// <returns>Tm</returns>
        private List<ValeurTraitementMensuel> RecupererValeurTraitementMensuelValeurReference(BRIDATOEnrContrat[] contrats, DateTime periode, IEnumerable<ColonneTraitementMensuel> colVr)
        {
            List<ValeurTraitementMensuel> valeurs = new List<ValeurTraitementMensuel>();
            // Month-year string compared below against stored periods.
            string periodeChaine = BRIDATODate.DateTimeVersDateChaine(periode, BRIDATODate.Format.MoisAnnee);
            BRIDATOValeur_reference[] valRefDuMois;

            // Uses the cached current references when present; otherwise computes them here
            // without storing them in the cache.
            if (ValRefASaisir != null && ValRefASaisir.Count() > 0)
                valRefDuMois = ValRefASaisir;
            else
                valRefDuMois = RecupererValeurReferenceVariables(contrats, periode);

            // Loaded only while the cache is null, so the M-1 values stay those of the first month
            // seen by this instance.
            if (ValRefM1 == null)
                ValRefM1 = RecupererValeurReferenceVariables(contrats, periode.AddMonths(-1));

            int[] idsCtt = contrats.Select(c => c.idId).ToArray();

            // Keeps stored rows of these contracts that are flagged bMaintien and whose period
            // sorts before the current month as a string, newest first. FirstOrDefault below
            // therefore returns the most recent maintained value per reference and contract.
            BRIDATOEnrValeur_reference[] vrsM1 = tableValeur_reference.RecupererParContrats(idsCtt)
                .Where(v => v.bMaintien && string.Compare(v.sPeriode, periodeChaine) < 0)
                .OrderByDescending(c => c.sPeriode).ToArray();

            foreach (BRIDATOValeur_reference vr in valRefDuMois)
            {
                // Only references that have a column with the same IdRef and PcCode produce a
                // value; the others are dropped.
                ColonneTraitementMensuel col = colVr.FirstOrDefault(c => c.IdRef == vr.idRef && vr.sPcCode == c.PcCode);

                if (col != null)
                {
                    BRIDATOEnrValeur_reference vrRefEnBase = vrsM1.FirstOrDefault(v => v.idRef == vr.idRef && v.idCtt == vr.idCtt);
                    BRIDATOValeur_reference vrM1 = ValRefM1.FirstOrDefault(v => v.idRef == vr.idRef && v.idCtt == vr.idCtt);

                    // The column type comes from DonneeTypeRef, which
                    // RecupererValeurReferenceVariables fills from the reference's typePj.
                    ValeurTraitementMensuel val = new ValeurTraitementMensuel()
                    {
                        IdColonne = col.Id,
                        IdContrat = vr.idCtt,
                        ModifiableSansForcage = true,
                        TypeCol = (ValeurTraitementMensuel.TypeColonne)vr.DonneeTypeRef,
                        ValeurTexteM1 = vrM1?.sValeur ?? string.Empty,
                        ValeurTexteCalculee = string.Empty,
                        ValeurTexteSaisie = string.Empty,
                        ParDefaut = false,
                        ValeurParDefaut = ""
                    };

                    // Case 1: the reference already has a stored row for this month (idId
                    // non-zero) with a value, shown as both entered and computed. It counts as
                    // default only if it is itself maintained; its default is then its own value,
                    // or else the latest earlier maintained value, or else empty. Example: stored
                    // "12" with bMaintien false and an earlier maintained "10" gives ParDefaut
                    // false and ValeurParDefaut "10".
                    if (vr.sValeur != null && vr.idId != 0)
                    {
                        val.ValeurTexteSaisie = vr.sValeur;
                        val.ValeurTexteCalculee = vr.sValeur;
                        val.ParDefaut = vr.bMaintien;
                        val.ValeurParDefaut = vr.bMaintien ? vr.sValeur : vrRefEnBase != null ? vrRefEnBase.sValeur : string.Empty;

                    }

                    else if (vrRefEnBase != null)
                    {
                        // Case 2: nothing is stored this month but an earlier maintained value
                        // exists, so it is carried forward as entered, computed and default value,
                        // with ParDefaut true. Otherwise, for a computed-only reference with no
                        // earlier maintained value, the fields stay empty.
                        val.ValeurTexteSaisie = vrRefEnBase.sValeur;
                        val.ValeurTexteCalculee = vrRefEnBase.sValeur;
                        val.ParDefaut = true;
                        val.ValeurParDefaut = vrRefEnBase.sValeur;
                    }

                    valeurs.Add(val);
                }
            }

            return valeurs;
        }

        /// <summary>
        /// Récupérer traitement mensuel
        /// </summary>
        /// <param name="contrats">Ids établissements</param>
        /// <param name="col">Colonnes</param>
        /// <param name="periode">Periode</param>
        /// <returns>Tm</returns>
        private TraitementMensuel RecupererTraitementMensuel(BRIDATOEnrContrat[] contrats, ColonneTraitementMensuel[] col, DateTime periode)
        {
            TraitementMensuel tm = new TraitementMensuel();

            List<ValeurTraitementMensuel> valeurs = new List<ValeurTraitementMensuel>();

            // Only the first column with CommentaireBul receives footer values.
            ColonneTraitementMensuel colCommentaire = col.FirstOrDefault(c => c.CommentaireBul);

            if (colCommentaire != null)
                valeurs = valeurs.Concat(RecupererValeurTraitementMensuelPiedBulletin(contrats, periode, colCommentaire.Id)).ToList();

            // Every column tied to a reference (IdRef non-zero) is handled in one pass. The final
            // list holds the comment values first, then the reference values.
            List<ColonneTraitementMensuel> v = col.Where(c => c.IdRef != 0).ToList();

            if (v.Count() > 0)
                valeurs = valeurs.Concat(RecupererValeurTraitementMensuelValeurReference(contrats, periode, v)).ToList();

            // The caches travel with the grid so the client can send them back with a save, which
            // reloads them into this instance instead of recomputing them.
            tm.ValRefEnCours = ValRefASaisir;
            tm.ValRefM1 = ValRefM1;
            tm.Valeurs = valeurs.ToArray();
            tm.Colonnes = col;

            return tm;
        }

        /// <summary>
        /// Single-contract overload that wraps the contract in an array.
        /// </summary>
        private TraitementMensuel RecupererTraitementMensuel(BRIDATOEnrContrat contrat, ColonneTraitementMensuel[] col, DateTime periode)
            => this.RecupererTraitementMensuel(new BRIDATOEnrContrat[] { contrat }, col, periode);

        /// <summary>
        /// Establishment mode: columns for all given establishments, and values for the contracts
        /// current in that month, ordered by establishment id. An empty id array throws
        /// ArgumentException. Columns are built before values because building them fills
        /// ValRefASaisir, which the value pass then reuses.
        /// </summary>
        public TraitementMensuel RecupererTraitementMensuelEtablissement(int[] idsEtab, DateTime periode)
        {
            if (idsEtab.Length == 0)
                throw new ArgumentException("idsEtab", "L'identifiant établissement est incorrect");

            ColonneTraitementMensuel[] col = RecupererColonneTraitementMensuel(idsEtab, periode);

            BRIDATOEnrContrat[] contrats = metierContrat.RecupererContratsEnCoursEtablissements(idsEtab, periode)
                .OrderBy(c => c.oEtablissement.idId).ToArray();

            return RecupererTraitementMensuel(contrats, col, periode);
        }


        /// <summary>
        /// Récupérer le traitement mensuel d'un contrat sur la période
        /// </summary>
        /// <param name="idCtt">Id contrat</param>
        /// <param name="periode">Periode</param>
        /// <returns>TM</returns>
        public TraitementMensuel RecupererTraitementMensuelContrat(int idCtt, DateTime periode)
        {
            // An unknown contract id yields an empty TraitementMensuel rather than an error.
            BRIDATOEnrContrat cTT = metierContrat.RecupererContrat(idCtt);
            if (cTT == null)
                return new TraitementMensuel();

            // Columns are built, and the cache filled, for this contract alone before the values
            // are read.
            ColonneTraitementMensuel[] col = RecupererColonneTraitementMensuelContrats(idCtt, periode);

            return RecupererTraitementMensuel(cTT, col, periode);
        }

        /// <summary>
        /// Sauvegarder traitement mensuel,
        /// Note ne renvoi pas le TM à nouveau car les ids des valeurs ne bougent pas
        /// </summary>
        /// <param name="tm">Tm</param>
        /// <param name="periode">Periode</param>
        private void SauvegarderTraitementMensuel(TraitementMensuel tm, DateTime periode)
        {
            // Restores the caches from the client object first. The loop below reads and updates
            // them, and the re-read done by the public save methods reuses them instead of running
            // the reference computation again.
            ValRefASaisir = tm.ValRefEnCours;
            ValRefM1 = tm.ValRefM1;

            // Contracts, current footer rows and freshly computed references are loaded once for
            // all values, before the loop.
            BRIDATOEnrContrat[] contrats = this.metierContrat.RecupererContrats(tm.Valeurs.Select(v => v.IdContrat));
            BRIDATOEnrPied_bulletin[] pdb = tablePdb.RecupererParContratsSurPeriode(contrats.Select(v => v.idId), periode);
            BRIDATOValeur_reference[] valRefAvant = RecupererValeurReferenceVariables(contrats, periode);

            foreach (ValeurTraitementMensuel valeur in tm.Valeurs)
            {
                // Each value is routed by its column: comment columns go to pied_bulletin, any
                // other column goes to valeur_reference.
                ColonneTraitementMensuel col = tm.Colonnes.FirstOrDefault(c => c.Id == valeur.IdColonne);

                if (col.CommentaireBul)
                {
                    BRIDATOEnrPied_bulletin pd = pdb.FirstOrDefault(p => p.idCtt == valeur.IdContrat);

                    // A null or empty entered comment leaves an existing footer row unchanged. A
                    // non-empty one updates that row or creates a new one for the month.
                    if (!string.IsNullOrEmpty(valeur.ValeurTexteSaisie))
                    {
                        if (pd != null)
                            pd.sCommentaire = valeur.ValeurTexteSaisie;
                        else
                            pd = new BRIDATOEnrPied_bulletin()
                            {
                                idCtt = valeur.IdContrat,
                                DatePeriode = periode,
                                sCommentaire = valeur.ValeurTexteSaisie
                            };
                    }

                    // The footer row is passed to the save in every case, even when its text did
                    // not change.
                    tablePdb.SauvegardeEnregistrement(pd);
                }
                else
                {
                    BRIDATOValeur_reference[] vrs;

                    // The lookup array is the cache itself when present. Otherwise this contract's
                    // freshly computed references become the cache, so the in-place update at the
                    // end of the loop lands in ValRefASaisir either way.
                    if (ValRefASaisir != null && ValRefASaisir.Count() > 0)
                        vrs = ValRefASaisir;
                    else
                    {
                        vrs = valRefAvant.Where(v => v.idCtt == valeur.IdContrat).ToArray();
                        ValRefASaisir = vrs;
                    }

                    // Starts from a blank entity, which is inserted when no matching reference
                    // entry exists.
                    BRIDATOEnrValeur_reference vr = new BRIDATOEnrValeur_reference();

                    if (vrs.Count() > 0)
                    {
                        // Matches on reference, PcCode and contract. A computed-only entry (idId
                        // 0) is copied into the blank entity so the insert keeps its computed
                        // fields. A stored entry is reloaded from the table so the save updates
                        // that row.
                        BRIDATOValeur_reference vrDuContrat = vrs.FirstOrDefault(v => v.idRef == col.IdRef && v.sPcCode == col.PcCode && v.idCtt == valeur.IdContrat);

                        if (vrDuContrat != null)
                        {
                            if (vrDuContrat.idId == 0)
                                vrDuContrat.CopierValeursVersEnr(ref vr);
                            else
                                vr = tableValeur_reference.SelectUnEnregistrement(vrDuContrat.idId);
                        }
                    }

                    BRIDATOEnrContrat contrat = contrats.FirstOrDefault(c => c.idId == valeur.IdContrat);

                    // The period is written in ISO date format, and the establishment is 0 when
                    // the contract was not found. The entered text wins over the computed one
                    // unless it is null, so an empty entered string is saved as empty.
                    vr.sPeriode = BRIDATODate.DateTimeVersDateChaine(periode, BRIDATODate.Format.DateIso);
                    vr.idCtt = valeur.IdContrat;
                    vr.idEtab = contrat != null ? contrat.oEtablissement.idId : 0;
                    vr.sValeur = valeur.ValeurTexteSaisie ?? valeur.ValeurTexteCalculee;
                    vr.bMaintien = valeur.ParDefaut;

                    // After the save, vr carries its database id, which is used below to find the
                    // cache entry to replace.
                    tableValeur_reference.SauvegardeEnregistrement(vr);

                    // Replaces the first cache entry with the same id, or the same contract,
                    // reference and PcCode, by a wrapper of the saved row. DonneeTypeRef is
                    // carried over explicitly from the old entry so the column type survives.
                    // Because vrs is the cache array itself, ValRefASaisir sees the change.
                    for (int i = 0; i < vrs.Length; i++)
                    {
                        // mettre à jour ValRefASaisir & ValRefM1 avec nouvelle valeur en base
                        if (vrs[i].idId == vr.idId || (vrs[i].idCtt == vr.idCtt && vrs[i].idRef == col.IdRef && vrs[i].sPcCode == col.PcCode))
                        {
                            int? type = vrs[i].DonneeTypeRef;
                            vrs[i] = new BRIDATOValeur_reference(vr) { DonneeTypeRef = type };
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sauvegarder et récupérer indicateur
        /// </summary>
        /// <param name="tm">TM</param>
        /// <param name="idCtt">Ids contrats</param>
        /// <param name="periode">Periode</param>
        /// <returns>TM</returns>
        public TraitementMensuel SauvegarderTraitementMensuelContrat(TraitementMensuel tm, int idCtt, DateTime periode)
        {
            // Saves, then re-reads the whole contract grid, so the returned object reflects the
            // stored rows and the updated caches.
            SauvegarderTraitementMensuel(tm, periode);

            return RecupererTraitementMensuelContrat(idCtt, periode);
        }

        /// <summary>
        /// Establishment counterpart of SauvegarderTraitementMensuelContrat: save, then rebuild the
        /// grid for all the given establishments.
        /// </summary>
        public TraitementMensuel SauvegarderTraitementMensuelEtablissement(TraitementMensuel tm, int[] idsEtab, DateTime periode)
        {
            SauvegarderTraitementMensuel(tm, periode);

            return this.RecupererTraitementMensuelEtablissement(idsEtab, periode);
        }

        /// <summary>
        /// En mode plusieurs établissement :
        /// Récupérer colonnes traitements mensuels dispos en base des établissements et ceux potentiellement présents sur les contrats
        /// </summary>
        /// <param name="colEnBase">Colonnes des établissements déjà récupérées dans
        /// RecupererColonnesTraitementMensuelPourEtabOuContrat</param>
        /// <param name="idsEtab">Id établissement</param>
        /// <param name="periode">Periode</param>
        /// <returns>Colonnes</returns>
        private ColonneTraitementMensuel[] CreerColonneTraitementMensuelsEtablissement(ColonneTraitementMensuel[] colEnBase, int[] idsEtab, DateTime periode)
        {
            // An empty establishment list means every contract. Unlike the value read, this takes
            // all contracts of the establishments, not only those current in the month.
            BRIDATOEnrContrat[] contrats = idsEtab.Length != 0 ?
                metierContrat.RecupererContratsEtablissements(idsEtab) : metierContrat.RecupererContrats();

            return CreerColonneTraitementMensuelsContrats(colEnBase, contrats, idsEtab, periode);
        }

        /// <summary>
        /// Categorie - 06/03/2018 version - update 03/09/2018
        /// Créer col traitement mensuel pour contrats,
        /// </summary>
        /// <param name="colEnBase">Col en base</param>
        /// <param name="contrats">Liste de contrat</param>
        /// <param name="idsEtab">Id établissement</param>
        /// <param name="periode">Periode</param>
        /// <returns>Colonnes</returns>
        private ColonneTraitementMensuel[] CreerColonneTraitementMensuelsContrats(ColonneTraitementMensuel[] colEnBase, BRIDATOEnrContrat[] contrats, int[] idsEtab, DateTime periode)
        {
            // Starts from the stored columns and appends fictive ones for references that have no
            // column yet.
            List<ColonneTraitementMensuel> colNonEnregistrees = colEnBase.ToList();

            // Fictive columns get decreasing negative ids (-1, -2, ...) so they never clash with
            // stored ids and can be told apart by sign. Their order numbers continue after the
            // highest stored one. Example: stored orders 1, 2 and 5 give the first fictive column
            // order 6 and the next one 7; with no stored column the first order is 1.
            int idFictif = -1;
            int ordreMax = colNonEnregistrees.Count() + 1;

            if (colNonEnregistrees.Count() > 0)
                ordreMax = colEnBase.Max(c => c.Ordre) + 1;

            BRIDATOValeur_reference[] vrs = new BRIDATOValeur_reference[0];

            // Uses the cache, or computes the references and stores them as the cache for the
            // value pass to reuse.
            if (ValRefASaisir != null && ValRefASaisir.Count() > 0)
            {
                vrs = ValRefASaisir;
            }
            else
            {
                vrs = RecupererValeurReferenceVariables(contrats, periode);
                ValRefASaisir = vrs;
            }

            foreach (BRIDATOValeur_reference vr in vrs)
            {
                // Columns are matched on both IdRef and PcCode, so one reference with two PcCode
                // values gets two columns.
                ColonneTraitementMensuel colRef = colNonEnregistrees.FirstOrDefault(c => c.IdRef == vr.idRef && c.PcCode == vr.sPcCode);

                if (colRef == null)
                {
                    // New reference columns are hidden, forced, duplicated, not applied, and carry
                    // over M-1 by default. IdEtab is the first establishment id, or 0 when the
                    // list is empty.
                    colNonEnregistrees.Add(new ColonneTraitementMensuel()
                    {
                        IdRef = vr.idRef,
                        PcCode = vr.sPcCode,
                        Id = idFictif,
                        Libelle = vr.idRef == IdRefAcompte ? LibelleAcompte : vr.sRefLibelle,
                        Afficher = false,
                        Forcage = true,
                        Dupliquer = true,
                        NePasAppliquer = true,
                        ReprendreM1 = true,
                        Ordre = ordreMax,
                        IdEtab = idsEtab.FirstOrDefault()
                    });

                    // Each new fictive column moves both counters, keeping ids unique and orders
                    // increasing.
                    idFictif--;
                    ordreMax++;
                }
                else
                {
                    int index = colNonEnregistrees.IndexOf(colRef);

                    // Refreshes a stored column's label when it differs from the reference label;
                    // for IdRefAcompte the label is set to LibelleAcompte instead.
                    if (colNonEnregistrees[index].Libelle != vr.sRefLibelle)
                        colNonEnregistrees[index].Libelle = vr.idRef == IdRefAcompte ? LibelleAcompte : vr.sRefLibelle;
                }
            }

            // The footer comment column is added once, as a hidden fictive column, only when no
            // stored column is a comment column.
            if (colEnBase.FirstOrDefault(c => c.CommentaireBul) == null)
            {
                colNonEnregistrees.Add(new ColonneTraitementMensuel() { Id = idFictif, IdEtab = idsEtab.FirstOrDefault(), Ordre = ordreMax, CommentaireBul = true, ReprendreM1 = true, Forcage = false, NePasAppliquer = false, Dupliquer = true, Libelle = LibelleComPiedBulletin, Afficher = false });
                idFictif--;
                ordreMax++;
            }

            // quand des colonnes fictives ont plusieurs colonnes à null on les réordonne
            ColonneTraitementMensuel[] colFinales = colNonEnregistrees.OrderBy(c => c.Ordre).ToArray();

            // Detects duplicate order numbers by finding more columns than distinct orders.
            // Example: orders 1, 2, 2, 3 give four columns but three distinct values.
            int[] ordres = colFinales.Select(c => c.Ordre).Distinct().ToArray();

            if (colFinales.Length > ordres.Length) // doublon d'ordre sur les col
            {
                // Stored columns (positive id) are renumbered 1..n in their current order and
                // saved. Fictive columns are then appended with their own orders, and the final
                // sort interleaves both groups by order.
                List<ColonneTraitementMensuel> rangs = RecreerOrdreColonnesTraitementMensuel(colFinales.Where(c => c.Id > 0).ToArray()).ToList();
                ColonneTraitementMensuel[] cols = colFinales.Where(c => c.Id < 0).ToArray();
                rangs.AddRange(cols);
                colFinales = rangs.ToArray();
            }

            return colFinales.OrderBy(c => c.Ordre).ToArray();
        }

        /// <summary>
        /// Renuméroter l'ordre des colonnes en base et les sauvegarder
        /// </summary>
        /// <param name="colsEnBase">Colonnes en base</param>
        /// <returns>Colonnes renumérotées</returns>
        public ColonneTraitementMensuel[] RecreerOrdreColonnesTraitementMensuel(ColonneTraitementMensuel[] colsEnBase)
        {
            // Numbers the columns 1, 2, 3... in array order and persists them immediately. That
            // save also deletes stored columns whose Afficher is false and writes only displayed
            // ones.
            int ordre = 0;

            foreach (ColonneTraitementMensuel col in colsEnBase)
                col.Ordre = ++ordre;

            SauvegarderColonneTraitementMensuel(colsEnBase);

            return colsEnBase;
        }

        /// <summary>
        /// Récupérer les informations des colonnes des traitements mensuels
        /// Pour les heures
        /// </summary>
        /// <param name="idsEtab">Ids établissments</param>
        /// <param name="periode">Période</param>
        /// <returns>Colonne</returns>
        public ColonneTraitementMensuel[] RecupererColonneTraitementMensuel(int[] idsEtab, DateTime periode)
        {
            // Reads the stored columns for the establishments, then adds fictive columns from the
            // reference values.
            ColonneTraitementMensuel[] col = RecupererColonnesTraitementMensuelPourEtabOuContrat(idsEtab);

            return CreerColonneTraitementMensuelsEtablissement(col, idsEtab, periode);
        }

        /// <summary>
        /// Contract mode: stored columns of the contract's establishment plus fictive columns built
        /// from this contract's references only.
        /// </summary>
        private ColonneTraitementMensuel[] RecupererColonneTraitementMensuelContrats(int idCtt, DateTime periode)
        {
            BRIDATOEnrContrat contrat = this.metierContrat.RecupererContrat(idCtt);
            int[] idsEtab = new int[] { contrat.oEtablissement.idId };

            ColonneTraitementMensuel[] col = this.RecupererColonnesTraitementMensuelPourEtabOuContrat(idsEtab);

            return this.CreerColonneTraitementMensuelsContrats(col, new BRIDATOEnrContrat[] { contrat }, idsEtab, periode);
        }

        /// <summary>
        /// Récupérer les colonnes des traitements mensuelsen enregistrement
        /// Soit pour paramétrage sur les établissements :
        /// Qu'il y ait un contrat sur l'établissement ou pas
        /// Soit pour traitement sur les contrats
        /// 
        /// Categorie : 13/03/2018 version
        /// </summary>
        /// <param name="idsEtab">Ids établissements ou contrats</param>
        /// <returns></returns>
        public ColonneTraitementMensuel[] RecupererColonnesTraitementMensuelPourEtabOuContrat(int[] idsEtab)
        {
            // Stored columns of all given establishments are collapsed to one per idRef, keeping
            // the first one returned. This also leaves at most one column with idRef 0.
            BRIDATOEnrColonne_traitements_mensuels[] colonnesEnBase = this.tableColTraitMens.RecupererParEtablissements(idsEtab)
                .GroupBy(c => c.idRef).Select(g => g.First()).ToArray();

            List<ColonneTraitementMensuel> cols = new List<ColonneTraitementMensuel>();

            if (colonnesEnBase.Count() > 0)
            {
                // recup les libs avant
                BRIDATOReference[] refs = metierRef.RecupererReferences(colonnesEnBase.Select(c => c.idRef));

                // Each column gets the label of its reference, or null when the reference is not
                // found. Labels are fetched in one call for all columns.
                cols = colonnesEnBase.Select(col =>
                    new ColonneTraitementMensuel(col, refs.FirstOrDefault(r => r.idId == col.idRef)?.sLibelle)).ToList();
            }

            return cols.ToArray();
        }

        /// <summary>
        /// Date révision : 11/02/2016 (sauvegarde orders)
        /// Sauvegarder les colonnes des traitements mensuels
        /// </summary>
        /// <param name="ctms">Colonnes</param>
        public void SauvegarderColonneTraitementMensuel(ColonneTraitementMensuel[] ctms)
        {
            List<BRIDATOEnrColonne_traitements_mensuels> entites = new List<BRIDATOEnrColonne_traitements_mensuels>();

            // Stored columns (positive id) that are no longer displayed are deleted first.
            int[] idsColsPourSuppressions = ctms.Where(col => !col.Afficher && col.Id > 0).Select(col => col.Id).ToArray();
            tableColTraitMens.DeleteEnregistrements(this.tableColTraitMens.RecupererParListeCles(idsColsPourSuppressions));

            // Only displayed columns are written; hidden fictive columns are dropped without any
            // database change.
            List<ColonneTraitementMensuel> ctmSauvegarder = ctms.Where(col => !idsColsPourSuppressions.Contains(col.Id) && col.Afficher).ToList();

            BRIDATOEnrColonne_traitements_mensuels[] colsEnBase = tableColTraitMens.RecupererParListeCles(
                ctmSauvegarder.Where(col => col.Id > 0).Select(col => col.Id).ToList());

            foreach (ColonneTraitementMensuel col in ctmSauvegarder)
            {

                // A positive id updates the loaded row through SetEnr. Any other id is inserted as
                // a new row, with idId forced to 0 after SetEnr has copied the column into it.
                BRIDATOEnrColonne_traitements_mensuels colMisAJour = new BRIDATOEnrColonne_traitements_mensuels();

                if (col.Id > 0) // mise à jour en base
                {
                    colMisAJour = colsEnBase.FirstOrDefault(colEnBase => colEnBase.idId == col.Id);
                    col.SetEnr(colMisAJour);
                }
                else // création
                {
                    col.SetEnr(colMisAJour);
                    colMisAJour.idId = 0;
                }
                entites.Add(colMisAJour);
            }

            // All inserts and updates are written in one batch call.
            tableColTraitMens.SauvegardeEnregistrements(entites.ToArray());
        }

        #endregion

        #region Heures
        /// <summary>
        /// Récupérer les heures sur périodes en plusieurs établissements avec leurs colonnes pour l'affichage IHM
        /// </summary>
        /// <param name="idsEtab">TOutes les ids établissements en cours d'utilisation par l'utilisateur</param>
        /// <param name="periode">Période sur lequel on cherche les informations</param>
        /// <returns></returns>
        public InfosHeures RecupererInfosHeuresEtablissement(int[] idsEtab, DateTime periode)
        {
            // An empty establishment list yields an empty InfosHeures instead of throwing.
            if (idsEtab.Length == 0)
                return new InfosHeures();

            // Columns are built first, which fills ValRefASaisir with hour references that the
            // value pass then reuses.
            ColonneHeure[] col = RecupererColonneHeures(idsEtab, periode);

            BRIDATOEnrContrat[] contrats = this.metierContrat.RecupererContratsEnCoursEtablissements(idsEtab, periode);

            return RecupererInfosHeures(contrats, col, periode);
        }

        /// <summary>
        /// Récupérer les heures sur périodes d'un contrat avec leurs colonnes pour l'affichage IHM
        /// </summary>
        /// <param name="idCtt">Identifiant du contrat sur lequel on cherche les infos</param>
        /// <param name="periode">Période sur lequel on cherche les informations</param>
        /// <returns></returns>
        public InfosHeures RecupererInfosHeuresContrat(int idCtt, DateTime periode)
        {
            BRIDATOEnrContrat contrat = this.metierContrat.RecupererContrat(idCtt);
            // An unknown contract id yields an empty InfosHeures.
            if (contrat == null)
                return new InfosHeures();
            ColonneHeure[] col = this.RecupererColonneHeuresContrats(contrat, periode);

            return RecupererInfosHeures(new BRIDATOEnrContrat[] { contrat }, col, periode);
        }

        /// <summary>
        /// Récupérer les infos heures sur la période des contrats
        /// </summary>
        /// <param name="contrats">COntrats</param>
        /// <param name="col">Colonnes</param>
        /// <param name="periode">Periode</param>
        /// <returns>Infos heures</returns>
        public InfosHeures RecupererInfosHeures(BRIDATOEnrContrat[] contrats, ColonneHeure[] col, DateTime periode)
        {
            InfosHeures infos = new InfosHeures();

            // No contracts means an empty result, not even columns.
            if (!contrats.Any())
                return infos;

            List<ValeurHeure> valeurs = new List<ValeurHeure>();

            // Columns tied to an hour setting (IdHp non-zero) read heure_contrat values, and
            // columns tied to a reference (IdRef non-zero) read reference values. A column with
            // both set would appear in both lists.
            ColonneHeure[] colonnesHeuresParam = col.Where(c => c.IdHp != 0).ToArray();

            if (colonnesHeuresParam.Any())
                valeurs = valeurs.Concat(RecupererHeureContratParamSurPeriode(colonnesHeuresParam, contrats.Select(c => c.idId).ToArray(), periode)).ToList();

            List<ColonneHeure> colsRef = col.Where(c => c.IdRef != 0).ToList();

            if (colsRef.Count() > 0)
                valeurs = valeurs.Concat(RecupererValeurHeureValeurReference(contrats, periode, colsRef)).ToList();

            // The caches are returned so the client can send them back with a save.
            infos.ValRefEnCours = ValRefASaisir;
            infos.ValRefM1 = ValRefM1;
            infos.Valeurs = valeurs.ToArray();
            infos.Colonnes = col;

            return infos;
        }

        /// <summary>
        /// Enregistrer des heures sur périodes d'établissements ou d'un contrat avec leurs colonnes
        /// </summary>
        /// <param name="infos">Les informations à sauvegarder</param>
        /// <param name="periode">Periode</param>
        /// <param name="idsEtab">Identifiants des établissements sur lesquels on cherche les infos</param>
        /// <param name="idCtt">Identifiant du contrat sur lequel on cherche les infos</param>
        private void SauvegarderInfosHeures(InfosHeures infos, DateTime periode, int[] idsEtab, int idCtt = 0)
        {
            // The caches are restored first so the reference lookup below and the following
            // re-read reuse the client's values.
            ValRefASaisir = infos.ValRefEnCours;
            ValRefM1 = infos.ValRefM1;

            // Values are routed by column id. Those under hour-setting columns are saved to
            // heure_contrat in one batch before the reference values are handled.
            int[] idsHeParam = infos.Colonnes.Where(c => c.IdHp != 0).Select(c => c.Id).ToArray();

            ValeurHeure[] valHrCtt = infos.Valeurs.Where(v => idsHeParam.Contains(v.IdHe)).ToArray();
            SauvegarderValeurHeureContrat(valHrCtt);

            List<int> idsHeRef = infos.Colonnes.Where(c => c.IdRef != 0).Select(c => c.Id).ToList();
            IEnumerable<ValeurHeure> valHrRef = infos.Valeurs.Where(v => idsHeRef.Contains(v.IdHe));
            BRIDATOValeur_reference[] valRefAvant;

            // When the cache is empty, the hour references are computed for the single contract
            // (idCtt non-zero) or for the contracts current in the establishments, and kept as the
            // cache.
            if (ValRefASaisir != null && ValRefASaisir.Count() > 0)
                valRefAvant = ValRefASaisir;
            else
            {
                BRIDATOEnrContrat[] contrats = idCtt != 0 ? new BRIDATOEnrContrat[] { this.metierContrat.RecupererContrat(idCtt) }
                : this.metierContrat.RecupererContratsEnCoursEtablissements(idsEtab, periode);

                valRefAvant = RecupererValeurReferenceHeures(contrats, periode);
                ValRefASaisir = valRefAvant;
            }

            // Sauvegarde des valeurs en base
            foreach (ValeurHeure valeur in valHrRef)
            {
                ColonneHeure col = infos.Colonnes.FirstOrDefault(c => c.Id == valeur.IdHe);

                BRIDATOEnrValeur_reference vr = new BRIDATOEnrValeur_reference();

                if (valRefAvant.Count() > 0)
                {
                    // A matching entry (same reference and contract) is either copied from its
                    // computed values (idId 0) or reloaded from the table. Only its value is
                    // replaced, so its period and bMaintien are kept.
                    BRIDATOValeur_reference vrAvant = valRefAvant.FirstOrDefault(v => v.idRef == col.IdRef && v.idCtt == valeur.IdCtt);

                    if (vrAvant != null)
                    {
                        if (vrAvant.idId == 0)
                            vrAvant.CopierValeursVersEnr(ref vr);
                        else
                            vr = tableValeur_reference.SelectUnEnregistrement(vrAvant.idId);

                        vr.sValeur = valeur.NbHeures.ToString();
                    }
                    else
                    {
                        // With no match, a new row is built for the month with the entered hours
                        // and ParDefaut as bMaintien. A null NbHeures turns into an empty string
                        // through Nullable ToString.
                        vr.idCtt = valeur.IdCtt;
                        vr.sPeriode = BRIDATODate.DateTimeVersDateChaine(periode, BRIDATODate.Format.DateIso);
                        vr.sValeur = valeur.NbHeures.ToString();
                        vr.idRef = col.IdRef;
                        vr.bMaintien = valeur.ParDefaut;
                    }
                }
                else
                {
                    // Same new row as above, used when no reference value exists at all.
                    vr.idCtt = valeur.IdCtt;
                    vr.sPeriode = BRIDATODate.DateTimeVersDateChaine(periode, BRIDATODate.Format.DateIso);
                    vr.sValeur = valeur.NbHeures.ToString();
                    vr.idRef = col.IdRef;
                    vr.bMaintien = valeur.ParDefaut;
                }

                tableValeur_reference.SauvegardeEnregistrement(vr);

                // The cache entry with the same database id is replaced by a wrapper of the saved
                // row. Since valRefAvant is the cache array, ValRefASaisir is updated as well.
                for (int i = 0; i < valRefAvant.Length; i++)
                {
                    if (valRefAvant[i].idId == vr.idId)
                    {
                        valRefAvant[i] = new BRIDATOValeur_reference(vr);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sauvegarder les valeurs heures d'un contrat 12/01/2018
        /// </summary>
        /// <param name="infos">Les infos heures à enregistrer</param>
        /// <param name="idCtt">Id contrat</param>
        /// <param name="periode">Periode</param>
        public InfosHeures SauvegarderInfosHeuresContrat(InfosHeures infos, int idCtt, DateTime periode)
        {
            // idsEtab is null here; it is read only when idCtt is 0.
            SauvegarderInfosHeures(infos, periode, null, idCtt);
            return RecupererInfosHeuresContrat(idCtt, periode);
        }
        /// <summary>
        /// Sauvegarder les valeurs heures d'un ou plusieurs établissements
        /// </summary>
        /// <param name="infos">Les infos heures à enregistrer</param>
        /// <param name="idsEtab">Ids établissements</param>
        /// <param name="periode">Periode</param>
        public InfosHeures SauvegarderInfosHeuresEtablissement(InfosHeures infos, int[] idsEtab, DateTime periode)
        {
            // Saves, then re-reads the grid for all the given establishments.
            SauvegarderInfosHeures(infos, periode, idsEtab);
            return RecupererInfosHeuresEtablissement(idsEtab, periode);
        }

        /// <summary>
        /// Categorie - 14/03/2018 derniere version, update 08/02/2019
        /// Récupère les entités des colonnes d'un établissement
        /// </summary>
        /// <param name="idEtab">Id etablissement</param>
        /// <returns></returns>
        public ColonneHeure[] RecupererHeureEtabs(int idEtab, DateTime periode)
        {
            // Hour-establishment rows that apply to this establishment, as returned by
            // RecupererHeureEtablissementSpecifiqueOuCommunPourColonnes.
            BRIDATOEnrHeure_etablissement[] listeBase = metierHrParam.RecupererHeureEtablissementSpecifiqueOuCommunPourColonnes(idEtab);

            // Traitement particulier sur code retour ccn pour voir si on affiche les colonnes PB
            var metierConvCol = new BRIDATOMetierConventionCollective(this.cnxDia);
            BRIDATOConventionCollective[] convCollsEtab
                = metierConvCol.RecupererConventionCollectiveDesEtablissements(new int[] { idEtab });
            // True when at least one collective agreement of the establishment passes
            // VerifierGestionPublicFragileSelonCCN. This decides whether the hour types listed
            // below are shown.
            bool estEtabAvecPublicFragile = convCollsEtab.Any(c => metierConvCol.VerifierGestionPublicFragileSelonCCN(c.sCode));

            // Hour type ids kept only for such establishments. Elsewhere, settings of these types
            // are filtered out and no column is built for them.
            List<int> listeTypeHrsPB = new List<int>(){ 26, 27, 28, 29,
                23, 24, 25, 30, 31};

            List<BRIDATOEnrHeure_parametrage> paramHeures = metierHrParam.RecupererParamHeures(listeBase.Select(h => h.idHp).ToArray())
                .Where(hp => estEtabAvecPublicFragile || (!estEtabAvecPublicFragile && !listeTypeHrsPB.Contains(hp.idHt))).ToList();

            // cas particulier où les colonnes pour les contrats d'établissement référent n'ont pas d'infos dans HEURE_ETABLISSEMENT
            // + cas où on insert des colonnes pour l'établissement référent marcheraient pour et les contrats et les établissements
            IEnumerable<BRIDATOEnrHeure_etablissement> heureRefentiel = tableHeureEtab.RecupererTous()
                .Where(h => h.idId < 0);

            // Reference-based rows come from this establishment plus every heure_etablissement row
            // with a negative id, found by scanning the whole table. They are listed before the
            // setting-based rows.
            IEnumerable<BRIDATOEnrHeure_etablissement> colonnesSurRef = metierHrParam.RecupererHeureEtablissementAvecIdRefSurEtab(idEtab).Concat(heureRefentiel);

            IEnumerable<BRIDATOEnrHeure_etablissement> heures = colonnesSurRef.Concat(listeBase);

            // Labels are fetched only for the reference-based rows, with duplicate ids removed.
            BRIDATOReference[] references = metierRef.RecupererReferences(colonnesSurRef.Select(c => c.idRef).Distinct().ToArray());

            // Variable codes whose legal and convention values feed the percentage shown in the
            // labels.
            int[] variablesVal = { 41, 43, 46, 42, 9962 };

            // Legal values for the month and convention values for the establishment are loaded
            // once and passed to FormaterColonneHeureMajoration for every column.
            BRIDATOEnrVariable[] valsLegales = metierVariable.RecupererValeursLegalesSurPeriode(variablesVal, periode).ToArray();
            BRIDATOVariableConv[] valsConv = metierHrParam.RecupererValeursConvEtab(variablesVal, idEtab, periode).ToArray();

            List<ColonneHeure> cols = new List<ColonneHeure>();

            // On recupere les valeurs de type heure parametrage
            BRIDATOEnrHeure_type[] typeHeures = metierHrParam.RecupererHeureType();

            foreach (var col in heures)
            {
                // A row with no hour setting is a reference column, labelled with the reference
                // label plus " CC".
                if (col.idHp == 0)
                {
                    var libelle = references.FirstOrDefault(reference => reference.idId == col.idRef).sLibelle + " CC";
                    cols.Add(new ColonneHeure(col, libelle));
                }
                else
                {
                    // A setting row becomes a column only if its setting survived the filter
                    // above. The label is "Nb ", then the bulletin label (or else the hour type
                    // label), then the percentage text. Example: bulletin label "HS" with a
                    // majoration of 25 gives "Nb HS 25%".
                    var paramHeure = paramHeures.FirstOrDefault(h => h.idId == col.idHp);

                    if (paramHeure != null)
                    {
                        var typeHeure = typeHeures.FirstOrDefault(t => t.idId == paramHeure.idHt);
                        var maj = FormaterColonneHeureMajoration(paramHeure.rMajoration, typeHeure.idId, valsLegales, valsConv);
                        var libelleColonne = !string.IsNullOrEmpty(paramHeure.sLibelleBul) ? paramHeure.sLibelleBul : typeHeure?.sLibelle;
                        var libelle = "Nb " + libelleColonne + " " + maj;

                        // The rest-choice value defaults to 0 when the setting has none.
                        cols.Add(new ColonneHeure(col, libelle, paramHeure?.iChoixRepos ?? 0));
                    }
                }
            }

            return cols.ToArray();
        }

        /// <summary>
        /// On retourne la chaine qui sera affichée dans le libellé de la colonne
        /// </summary>
        /// <param name="majoration">valeur si le champs libre est rempli</param>
        /// <param name="idTypeHeure">type d'heure</param>
        /// <param name="valsLegales">valeurs des variables dans établissement</param>
        /// <param name="valsConv">valeurs des variables conv</param>
        /// <returns>Texte du pourcentage à afficher ou non</returns>
        private string FormaterColonneHeureMajoration(double? majoration, int idTypeHeure, BRIDATOEnrVariable[] valsLegales, BRIDATOVariableConv[] valsConv)
        {
            // on prend les valeurs des types de la table heure_type
            var typeHeuresVar = Enum.GetValues(typeof(BRIDATOEnrHeure_parametrage.TypeHeureVar)).Cast<int>();

            // Hour types whose rate is read on the employee side (TxSal); every other type reads
            // the employer side (TxPat).
            List<int> modeTxSal = new List<int>(){ 1, 3, 7, 10, 26, 28 }; // cochée sal/ou non cochée pat
            // Types in the first list map to variable code 41 and those in the second to code 43.
            // Type 3 maps to 42, and any other type reaching that step maps to 46.
            List<int> idsVariablesPat = new List<int>(){ 1, 2, 26, 27 };
            List<int> idsVariablesDoubleCoche = new List<int>(){ 7, 8, 28, 29 };

            // Types 6 and 9 never show a percentage.
            if (idTypeHeure == 6 || idTypeHeure == 9)
                return string.Empty;

            string pourcentage = "0%";

            // A non-zero majoration entered on the setting wins over every variable. Example: 25
            // gives "25%".
            if (majoration != null && majoration != 0)
                return string.Format("{0}%", majoration);

            // Types absent from TypeHeureVar show "0%".
            if (!typeHeuresVar.Contains(idTypeHeure))
                return pourcentage;

            int codeVar = 0;

            if (idsVariablesPat.Contains(idTypeHeure))
                codeVar = 41;
            else if (idsVariablesDoubleCoche.Contains(idTypeHeure))
                codeVar = 43;
            else if (idTypeHeure == 3)
                codeVar = 42;
            else
                codeVar = 46;

            // Convention values for the chosen code only.
            IEnumerable<BRIDATOVariableConv> varConvs = valsConv.Where(v => v.Code == codeVar);

            // Distinct rates of those values, on the employee or employer side according to
            // modeTxSal.
            var pcs = modeTxSal.Contains(idTypeHeure) ?
                varConvs.Select(v => v.TxSal).Distinct() :
                varConvs.Select(v => v.TxPat).Distinct();

            // Double-checkbox types skip the convention rates and go straight to the legal
            // fallback. For other types, non-null and non-zero distinct rates are joined with " ou
            // ", and a single "%" is added at the end. Example: rates 25, 0 and 50 give "25 ou
            // 50%".
            if (pcs != null && pcs.Any() && !idsVariablesDoubleCoche.Contains(idTypeHeure))
            {
                int index = 0;

                foreach (double? valeur in pcs)
                {
                    if (index == 0 && valeur != null && valeur != 0)
                    {
                        index++;
                        pourcentage = valeur.ToString();
                    }
                    else if(index > 0 && valeur != null && valeur != 0)
                    {
                        index++;
                        pourcentage += string.Format(" ou {0}", valeur);
                    }

                }

                if (pourcentage != "0%")
                    pourcentage += "%";
            }

            // Sans valeur conv on récupère dans le coef(variable) de l'établissement
            if (pourcentage == "0%" && valsLegales != null && valsLegales.Any())
            {
                // Fallback when no convention rate was found: the first legal variable with the
                // code gives the rate, employee or employer side as above. With no such variable
                // the result stays "0%".
                BRIDATOEnrVariable maj
                    = valsLegales.Where(v => v.iCode == codeVar).FirstOrDefault();

                if (maj != null)
                {
                    if (!modeTxSal.Contains(idTypeHeure))
                        return string.Format("{0}%", maj.rTxPat.Value);
                    else
                        return string.Format("{0}%", maj.rTxSal.Value);
                }
            }

            return pourcentage;
        }

        /// <summary>
        /// Categorie - 01/08/2017 last changes - update 03/09/2018
        /// Créer col heures pour établissements,
        /// Case de la densite en PB : hr_reference pour contrat particulier et hr_parametrage pour tout type
        /// </summary>
        /// <param name="colEnBase">Col en base</param>
        /// <param name="idsEtab">Id établissements</param>
        /// <param name="periode">Periode</param>
        /// <returns>Colonnes</returns>
        private ColonneHeure[] CreerColonneHeuresEtablissement(ColonneHeure[] colEnBase, int[] idsEtab, DateTime periode)
        {
            // An empty establishment list means every contract; otherwise only the contracts
            // current in the month are used.
            BRIDATOEnrContrat[] contrats = idsEtab.Length != 0 ?
                metierContrat.RecupererContratsEnCoursEtablissements(idsEtab, periode) : metierContrat.RecupererContrats();

            return CreerColonneHeuresContrats(colEnBase, contrats, periode);
        }

        /// <summary>
        /// Categorie - 04/08/2017 last changes - update 08/02/2018
        /// Créer col heures pour contrats,
        /// </summary>
        /// <param name="colEnBase">Col en base</param>
        /// <param name="contrats">Liste de contrat</param>
        /// <param name="periode">Periode</param>
        /// <returns>Colonnes</returns>
        private ColonneHeure[] CreerColonneHeuresContrats(ColonneHeure[] colEnBase, BRIDATOEnrContrat[] contrats, DateTime periode)
        {
            // Same merge as for monthly columns, but without PcCode and without duplicate-order
            // handling. Stored columns come first, then hidden fictive columns with ids -1, -2...
            // and orders after the highest stored one. The result is not sorted.
            List<ColonneHeure> colNonEnregistrees = colEnBase.ToList();

            int idFictif = -1;
            int ordreMax = colNonEnregistrees.Count() + 1;

            if (colNonEnregistrees.Count() > 0)
                ordreMax = colEnBase.Max(c => c.Ordre) + 1;

            BRIDATOValeur_reference[] vrs = new BRIDATOValeur_reference[0];

            // Uses the cache, or computes the hour references and stores them as the cache.
            if (ValRefASaisir != null && ValRefASaisir.Count() > 0)
            {
                vrs = ValRefASaisir;
            }
            else
            {
                vrs = RecupererValeurReferenceHeures(contrats, periode);
                ValRefASaisir = vrs;
            }

            foreach (BRIDATOValeur_reference vr in vrs)
            {
                // The label is the value's reference label, or a fetched one when that is empty,
                // plus " CC", the same suffix RecupererHeureEtabs uses.
                string libelle = string.IsNullOrEmpty(vr.sRefLibelle) ?
                    metierRef.RecupererReference(vr.idRef).sLibelle + " CC" : vr.sRefLibelle + " CC";

                // Matched on IdRef only. A new column takes the establishment of the reference
                // value.
                ColonneHeure colRef = colNonEnregistrees.FirstOrDefault(c => c.IdRef == vr.idRef);

                if (colRef == null)
                {
                    colNonEnregistrees.Add(new ColonneHeure()
                    {
                        IdRef = vr.idRef,
                        Id = idFictif,
                        Libelle = libelle,
                        Visible = false,
                        Ordre = ordreMax,
                        IdEtab = vr.idEtab
                    });

                    // Each new fictive column moves both counters, keeping ids unique and orders
                    // increasing.
                    idFictif--;
                    ordreMax++;
                }
                else
                {
                    int index = colNonEnregistrees.IndexOf(colRef);

                    if (colNonEnregistrees[index].Libelle != libelle)
                        colNonEnregistrees[index].Libelle = libelle;
                }
            }
            return colNonEnregistrees.ToArray();
        }

        /// <summary>
        /// Récupérer les colonnes des heures d'une sélection d'établissements 
        /// pour l'affichage IHM
        /// </summary>
        /// <param name="idsEtab">Les établissements sélectionnés</param>
        /// <param name="periode">Période pour la sélection</param>
        /// <returns>Les colonnes des heures</returns>
        public ColonneHeure[] RecupererColonneHeures(int[] idsEtab, DateTime periode)
        {
            // Columns of each establishment are concatenated, so a reference present in several
            // establishments yields one column per establishment.
            List<ColonneHeure> col = new List<ColonneHeure>();

            foreach (var idEtab in idsEtab)
            {
                ColonneHeure[] col1Etab = RecupererHeureEtabs(idEtab, periode);
                col.AddRange(col1Etab);
            }

            // Adds fictive reference columns based on the contracts current in the month for these
            // establishments.
            return CreerColonneHeuresEtablissement(col.ToArray(), idsEtab, periode);
        }

        /// <summary>
        /// Récupérer les colonnes des heures d'un établissement pour un contrat
        /// pour l'affichage IHM
        /// </summary>
        /// <param name="contrat">Le contrat en question</param>
        /// <param name="periode">Période pour la sélection</param>
        /// <returns>Les colonnes des heures</returns>
        public ColonneHeure[] RecupererColonneHeuresContrats(BRIDATOEnrContrat contrat, DateTime periode)
        {
            // recupère les colonnes des établissements
            ColonneHeure[] col = RecupererHeureEtabs(contrat.oEtablissement.idId, periode);

            // Adds fictive columns from this contract's hour references only.
            return CreerColonneHeuresContrats(col, new BRIDATOEnrContrat[] { contrat }, periode);
        }

        /// <summary>
        /// Sauvegarder les colonnes des heures
        /// </summary>
        /// <param name="colsHeures">Colonnes à enregistrer</param>
        public void SauvegarderColonneHeures(ColonneHeure[] colsHeures)
        {
            List<BRIDATOEnrHeure_etablissement> hes = new List<BRIDATOEnrHeure_etablissement>();

            foreach (ColonneHeure col in colsHeures)
            {
                // A null column stops the whole save with an exception before anything is written.
                if (col == null)
                    throw new BRIDATOException("Sauvegarde impossible, colonne invalide");

                // Columns that need no write come back null and are skipped. Deletions happen
                // inside the conversion, before the batch save.
                BRIDATOEnrHeure_etablissement heureEtabSauver = ConvertirColonneHeureEnHeureEtab(col);

                if (heureEtabSauver != null)
                    hes.Add(heureEtabSauver);
            }

            metierHrParam.SauvegarderHeuresEtablissement(hes.ToArray());
        }

        /// <summary>
        /// Convertit une colonne heure en entité
        /// </summary>
        /// <param name="col">La colonne</param>
        /// <returns></returns>
        private BRIDATOEnrHeure_etablissement ConvertirColonneHeureEnHeureEtab(ColonneHeure col)
        {
            if (col == null)
                throw new BRIDATOException("Colonne invalide.");

            // The column id is looked up directly in heure_etablissement, including negative ids,
            // which can match the referential rows.
            BRIDATOEnrHeure_etablissement he = tableHeureEtab.SelectUnEnregistrement(col.Id);

            if (he == null)
            {
                // Création que si visible ou id > 0
                if (col.Id > 0 || col.Visible)
                {
                    BRIDATOEnrHeure_etablissement heureEtabSauver = new BRIDATOEnrHeure_etablissement();
                    col.SetEnr(heureEtabSauver);
                    return heureEtabSauver;
                }

                return null;
            }
            else
            {
                // An existing row whose column has a negative id and is now hidden is deleted.
                // Otherwise its fields are overwritten from the column.
                if (col.Id < 0 && !col.Visible)
                {
                    tableHeureEtab.DeleteEnregistrement(col.Id);
                    return null;
                }

                he.idHp = col.IdHp;
                he.idEtab = col.IdEtab;
                he.iOrdre = col.Ordre;
                he.bVisible = col.Visible;
                he.idRef = col.IdRef;

                return he;
            }
        }

        /// <summary>
        /// Reference-based hour values. The cache is used when present; otherwise this falls back
        /// to the variable references of the month.
        /// </summary>
        private List<ValeurHeure> RecupererValeurHeureValeurReference(BRIDATOEnrContrat[] contrats, DateTime periode, IEnumerable<ColonneHeure> colVr)
        {
            List<ValeurHeure> valeurs = new List<ValeurHeure>();

            BRIDATOValeur_reference[] valRefDuMois;
            if (ValRefASaisir != null && ValRefASaisir.Count() > 0)
                valRefDuMois = ValRefASaisir;
            else
                valRefDuMois = RecupererValeurReferenceVariables(contrats, periode);

            if (ValRefM1 == null)
                ValRefM1 = RecupererValeurReferenceVariables(contrats, periode.AddMonths(-1));

            foreach (BRIDATOValeur_reference valref in valRefDuMois)
            {
                ColonneHeure col = colVr.FirstOrDefault(c => c.IdRef == valref.idRef);

                if (col != null)
                {
                    // Values are parsed with double.TryParse in the current culture. A null or
                    // unparsable value gives a null NbHeures rather than an error, and a missing
                    // or unparsable M-1 value likewise gives a null ValeurM1.
                    bool mauvaiseConversion = !double.TryParse(valref.sValeur, out double valeur);

                    BRIDATOValeur_reference valRefM1 = this.ValRefM1.FirstOrDefault(v => v.idRef == valref.idRef && v.idCtt == valref.idCtt);
                    double valM1 = 0;
                    bool vrM1MauvaiseConversion = valRefM1 == null || !double.TryParse(valRefM1.sValeur, out valM1);

                    valeurs.Add(new ValeurHeure()
                    {
                        IdHe = col.Id,
                        IdCtt = valref.idCtt,
                        NbHeures = mauvaiseConversion ? (double?)null : valeur,
                        ValeurM1 = vrM1MauvaiseConversion ? null : (double?)valM1,
                        ValRef = true
                    });
                }
            }

            return valeurs;
        }

        /// <summary>
        /// Date révision : 27/02/2019 (méthode rectoactive)
        /// Récupérer les valeurs heures contrats paramétrées sur une période donnnée
        /// Affiche les paramHrEtab non enregistrée en valeurs heures ctt non enregistrée égalemnt,
        /// renvoi les entités mais ne sauvegarde pas dans la table
        /// </summary>
        /// <param name="colHrs">Paramétrage heures</param>
        /// <param name="idContrats">Ids contrats</param>
        /// <param name="periode">Periode</param>
        /// <returns>Valeurs heures ctt</returns>
        public ValeurHeure[] RecupererHeureContratParamSurPeriode(ColonneHeure[] colHrs, int[] idContrats, DateTime periode)
        {
            // No contract means an empty array.
            if (!idContrats.Any())
                return new ValeurHeure[0];

            string periodeChaine = BRIDATODate.DateTimeVersDateChaine(periode, BRIDATODate.Format.MoisAnnee);

            List<ValeurHeure> valHrCtt = new List<ValeurHeure>();
            // All heure_contrat rows of the contracts are loaded once, and the rows of the current
            // month are kept apart.
            BRIDATOEnrHeure_contrat[] hrCtt = metierHrParam.RecupererHeureContratSelonContrats(idContrats).ToArray();

            IEnumerable<BRIDATOEnrHeure_contrat> hrCttDate = hrCtt.Where(h => h.sPeriode == periodeChaine);

            foreach (ColonneHeure hrEtab in colHrs)
            {
                // Hidden columns produce no values; each visible column gives one value per
                // contract.
                if (hrEtab.Visible)
                {
                    foreach (int idCtt in idContrats)
                    {
                        // The default value is the newest row for this column and contract flagged
                        // bParDefaut whose period is not after the current month (string
                        // comparison), so a default set in the current month counts too.
                        BRIDATOEnrHeure_contrat hrPrecedente = hrCtt
                            .Where(hc => hc.idHe == hrEtab.Id
                            && hc.idCtt == idCtt
                            && hc.bParDefaut
                            && string.Compare(hc.sPeriode, periodeChaine) <= 0)
                            .OrderByDescending(hc => hc.sPeriode)
                            .FirstOrDefault();

                        double? valeurHeures = hrPrecedente?.rNbHeures;

                        // Une récup de valeur heure m1, récup  la valeur des heures le plus proche (table)
                        double? valeurHeuresm1 = hrCtt
                             .Where(hc => hc.idHe == hrEtab.Id
                             && hc.idCtt == idCtt
                             && string.Compare(hc.sPeriode, periodeChaine) < 0)
                             .OrderByDescending(hc => hc.sPeriode)
                             .FirstOrDefault()?.rNbHeures;

                        // A row stored for this month wins and is built with the default and M-1
                        // values. Otherwise an unsaved value with Id 0 is prefilled from the
                        // default, with ParDefaut true only when a default row exists. Example: a
                        // default of 35 set two months earlier and nothing since gives NbHeures
                        // 35, ParDefaut true and ValeurM1 35.
                        var colEnBase = hrCttDate.Where(hc => hc.idCtt == idCtt && hc.idHe == hrEtab.Id);
                        ValeurHeure val = new ValeurHeure();

                        if (colEnBase.Any())
                        {
                            val = new ValeurHeure(colEnBase.FirstOrDefault(), valeurHeures, valeurHeuresm1);
                        }
                        else
                        {
                            // La val qui va être sauvegardée
                            val.Id = 0;
                            val.IdHe = hrEtab.Id;
                            val.IdCtt = idCtt;
                            val.Periode = periodeChaine;
                            val.ParDefaut = hrPrecedente != null;
                            val.ValeurParDefaut = valeurHeures;
                            val.ValeurM1 = valeurHeuresm1; // si présent la valeur heures du mois 
                            val.NbHeures = valeurHeures;
                            val.ValRef = false;
                            // Rest hours are copied from the default row, or 0 when there is none.
                            val.NbHeuresRepos = hrPrecedente?.rNbHeuresRepos ?? 0;
                        }

                        valHrCtt.Add(val);
                    }
                }
            }

            return valHrCtt.ToArray();
        }

        /// <summary>
        /// Date révision : 11/02/2016 (sauvegarde orders)
        /// Sauvegarder les informations des valeurs horaires d'un contrat selon la période
        /// </summary>
        /// <param name="enrHrCtt">Valeurs éventuelles à modifier ou ajouter</param>
        public void SauvegarderValeurHeureContrat(ValeurHeure[] enrHrCtt)
        {
            List<BRIDATOEnrHeure_contrat> sauvegarderHrCtt = new List<BRIDATOEnrHeure_contrat>();

            // Every value is converted, existing rows being updated and new ones created, then all
            // are saved in one batch. A null value throws before anything is written.
            foreach (ValeurHeure val in enrHrCtt)
                sauvegarderHrCtt.Add(ObtenirEnrHeureContrat(val));

            metierHrParam.SauvegarderHeuresContrats(sauvegarderHrCtt.ToArray());
        }

        private BRIDATOEnrHeure_contrat ObtenirEnrHeureContrat(ValeurHeure enr)
        {
            if (enr == null)
                throw new BRIDATOException("Paramétrage heure contrat invalide");

            // The existing row is found by contract, hour-establishment id and period.
            BRIDATOEnrHeure_contrat hrCtt = metierHrParam.RecupererParPeriodeCttEtHrEtab(enr.IdCtt, enr.IdHe, enr.Periode);

            if (hrCtt == null)
            {
                BRIDATOEnrHeure_contrat sauvegarderHrCtt = new BRIDATOEnrHeure_contrat();
                enr.SetEnr(sauvegarderHrCtt);
                return sauvegarderHrCtt;
            }

            hrCtt.idCtt = enr.IdCtt;
            hrCtt.idHe = enr.IdHe;
            hrCtt.sPeriode = enr.Periode;
            hrCtt.rNbHeures = enr.NbHeures;
            hrCtt.bParDefaut = enr.ParDefaut;
            hrCtt.rNbHeuresRepos = enr.NbHeuresRepos;

            return hrCtt;
        }

        #endregion

        #region Variables communs aux deux modes

        /// <summary>
        /// Reference values of the contracts for the month, as entities. Months before the current
        /// payroll period are read from the table when none of the contracts has a forgotten or
        /// earlier bulletin; every other case runs the reference computation.
        /// </summary>
        private BRIDATOEnrValeur_reference[] RecupererValeurReference(IEnumerable<BRIDATOEnrContrat> contrats, DateTime periode, bool DerniereSaisie = false)
        {
            string periodeStr = BRIDATODate.DateTimeVersDateChaine(periode, BRIDATODate.Format.MoisAnnee);

            int[] idsCtts = contrats.Select(ctt => ctt.idId).ToArray();
            if (periode < this.RecupererPeriodePaie())
            {
                if (!this.metierBulletinsAnnulesOuOublies.RecupererBulletinsAnnulesOuOubliesSelonContratsEnEntite(idsCtts)
                    .ToList().Any(b => b.bBulletinOublie || b.bBulletinAnterieur))
                {
                    if (DerniereSaisie)
                    {
                        // With DerniereSaisie, keeps for each reference the newest row at or
                        // before the month, across all the contracts together.
                        return tableValeur_reference.RecupererParContrats(idsCtts).Where(v => BRIDATODate.DateChaineVersDateTime(v.sPeriode, BRIDATODate.Format.MoisAnnee) <= BRIDATODate.DateChaineVersDateTime(periodeStr, BRIDATODate.Format.MoisAnnee)).OrderByDescending(vr => vr.sPeriode).GroupBy(vr => vr.idRef).Select(vr => vr.FirstOrDefault()).ToArray();
                    }
                    // Otherwise returns only the rows of that exact month.
                    return tableValeur_reference.RecupererParContrats(idsCtts).Where(v => v.sPeriode == periodeStr).ToArray();
                }
            }

            // The computation needs the DAL structure as a file. It is written to a temporary
            // file, which the finally block deletes whether the computation succeeds or throws.
            byte[] dal = new BRIDATOTableVersion_base(cnxCommun).RecupererStructureDal(BRIDATOTableVersion_base.TypeBDD.Dal, 0);
            FileInfo dalFichier = BRIDATOFile.getFichierTemporaire();

            try
            {
                BRIDATOFile.ByteToFile(dal, dalFichier);

                // Each rule and parameter table is read in full once. Contract-specific data is
                // restricted to these contracts and to their employees and establishments.
                BRIDATOEnrRegle[] regles = new BRIDATOTableRegle(cnx).RecupererTous();
                BRIDATOEnrCondition_critere[] conditions_critere = new BRIDATOTableCondition_critere(cnx).RecupererTous();
                BRIDATOEnrCondition_regle[] conditions_regle = new BRIDATOTableCondition_regle(cnx).RecupererTous();
                BRIDATOEnrCritere_valeurs[] criteres_valeurs = new BRIDATOTableCritere_valeurs(cnx).RecupererTous();
                BRIDATOEnrElt_regle_calcul[] elt_regle_calculs = new BRIDATOTableElt_regle_calcul(cnx).RecupererTous();
                BRIDATOEnrElt_composant[] elt_composants = new BRIDATOTableElt_composant(cnx).RecupererTous();
                BRIDATOEnrReference[] references = new BRIDATOTableReference(cnx).RecupererTous();
                BRIDATOEnrAnciennete[] anciennetes = new BRIDATOTableAnciennete(cnx).RecupererTous();
                BRIDATOEnrRegle_etablissement[] regle_etablissements = new BRIDATOTableRegle_etablissement(cnx).RecupererTous();
                BRIDATOEnrRegle_contrat[] regle_contrats = new BRIDATOTableRegle_contrat(cnx).RecupererTous();
                BRIDATOEnrSalaire_de_base[] salaire_de_bases = new BRIDATOTableSalaire_de_base(cnx).RecupererTous();
                // Keeps annual headcounts of the five previous years: for a year Y, rows for Y-5
                // through Y-1. int.Parse throws on a non-numeric year.
                List<BRIDATOEnrEffectif_annuel> effectif_annuels = new BRIDATOTableEffectif_annuel(cnx).RecupererTous()
                    .Where(eff => int.Parse(eff.sDateAnnee) <= periode.Year - 1 && int.Parse(eff.sDateAnnee) >= periode.Year - 5).ToList();
                BRIDATOEnrElt_regle_param[] elt_regle_params = new BRIDATOTableElt_regle_param(cnx).RecupererTous();
                BRIDATOEnrReferentiel_valeur_contrat[] referentiel_valeur_contrats = new BRIDATOTableReferentiel_valeur_contrat(cnx).RecupererParContrats(idsCtts);
                BRIDATOEnrSalarie[] salaries = new BRIDATOTableSalarie(cnx).RecupererParListeCles(contrats.Select(c => c.oSalarie.idId).Distinct().ToArray());
                BRIDATOEnrEtablissement[] etablissements = new BRIDATOTableEtablissement(cnx).RecupererParListeCles(contrats.Select(c => c.oEtablissement.idId).Distinct().ToArray());
                BRIDATOEnrEffectif_mensuel[] effectif_mensuels = new BRIDATOTableEffectif_mensuel(cnx).RecupererTous();
                // Event settings with iModeAcquisition 0 and sEtCode "2" select the contract event
                // rows passed to the computation.
                List<int> idsParmAcquisitions = new BRIDATOTableParam_evenement(cnx).RecupererTous()
                    .Where(p => p.iModeAcquisition == 0 && p.sEtCode == "2").Select(p => p.idId).ToList();

                BRIDATOEnrContrat_param_evt[] contratsParamEvt = new BRIDATOTableContrat_param_evt(cnx).RecupererParParam_evenements(idsParmAcquisitions);
                // Activities of the contracts are flattened to contract entities, which build the
                // bulletin file.
                IEnumerable<BRIDATOEnrContrat> contratsCloture = metierActivites.ObtenirActivitesPourContrats(contrats, null).SelectMany(activite => activite.activites).ToList();

                // The reference period covers the twelve months before the month, from the first
                // day of the same month a year earlier to the last day of the previous month.
                // Example: for month 1 of year Y it runs from the first day of month 1 to the last
                // day of month 12 of Y-1.
                Periode periodeDeReference = new Periode(new DateTime(periode.Year - 1, periode.Month, 1), new DateTime(periode.AddMonths(-1).Year, periode.AddMonths(-1).Month, DateTime.DaysInMonth(periode.AddMonths(-1).Year, periode.AddMonths(-1).Month)));
                FichierBulletin fb = FichierBulletin.CreerFichierBulletinComplet(cnx, contratsCloture, periodeDeReference, false);
                // The computation returns the references to fill, with computed values not yet
                // stored.
                List<BRIDATOEnrValeur_reference> vrs = Delphi.IACasUsage.RecupererReferencesARenseigner(cnxDia, anciennetes, contrats, salaries, etablissements, periode.Month, periode.Year, regle_etablissements, regle_contrats, regles, conditions_regle, conditions_critere, criteres_valeurs, elt_regle_calculs, elt_composants, references, salaire_de_bases, effectif_annuels, elt_regle_params, referentiel_valeur_contrats, effectif_mensuels, fb, contratsParamEvt);

                // compléter vrs des fictives en respectant clé pk
                IEnumerable<BRIDATOEnrValeur_reference> vrsCtts = tableValeur_reference.RecupererTous()
                    .Where(vr => idsCtts.Contains(vr.idCtt) && vr.sPeriode == periodeStr);

                // Keys (reference, PcCode, contract) of rows already stored for the month. A
                // computed value whose key is already stored is dropped, so the stored row wins
                // and no key appears twice.
                var clesExistantes = new HashSet<(int idRef, string sPcCode, int idCtt)>(
                    vrsCtts.Select(v => (v.idRef, v.sPcCode, v.idCtt)));

                List<BRIDATOEnrValeur_reference> vrFictives = vrs.Where(vr => !clesExistantes.Contains((vr.idRef, vr.sPcCode, vr.idCtt))).ToList();

                // Stored rows come first, then the computed-only ones with idId 0.
                return vrsCtts.Concat(vrFictives).ToArray();
            }
            finally
            {
                dalFichier.Delete();
            }
        }

        private BRIDATOValeur_reference[] RecupererValeurReferenceVariables(IEnumerable<BRIDATOEnrContrat> contrats, DateTime periode)
        {
            // Wraps the entities and keeps only references whose type is neither 8 nor 9. Each
            // kept value's DonneeTypeRef is set to its reference's typePj, which is later cast to
            // the column type.
            List<BRIDATOValeur_reference> vrs = RecupererValeurReference(contrats, periode).Select(v => new BRIDATOValeur_reference(v)).ToList();
            int[] refs = vrs.Select(vr => vr.idRef).ToArray();

            List<(int id, int? typeObjetRef, int? typePj, string code)> types =
                metierRef.RecupererTypeReferences(refs).Where(r => r.iType != 8 && r.iType != 9).ToList();

            int[] idsTypes = types.Select(t => t.id).ToArray();

            return vrs.Where(vr => idsTypes.Contains(vr.idRef)).Select(val =>
            {
                val.DonneeTypeRef = types.FirstOrDefault(t => t.id == val.idRef).typePj;
                return val;
            }).ToArray();
        }

        /// <summary>
        /// Hour counterpart: keeps only references of type 8 and does not set DonneeTypeRef.
        /// </summary>
        private BRIDATOValeur_reference[] RecupererValeurReferenceHeures(BRIDATOEnrContrat[] contrats, DateTime periode)
        {
            List<BRIDATOValeur_reference> vrs = RecupererValeurReference(contrats, periode).Select(v => new BRIDATOValeur_reference(v)).ToList();
            int[] refs = vrs.Select(vr => vr.idRef).ToArray();

            List<int> idsTypes = metierRef.RecupererTypeReferences(refs).Where(r => r.iType == 8).Select(r => r.idId).ToList();

            return vrs.Where(vr => idsTypes.Contains(vr.idRef)).ToArray();
        }

        #endregion
    }
}
