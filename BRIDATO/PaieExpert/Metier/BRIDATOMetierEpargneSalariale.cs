using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.PaieExpert.Metier.Epargne_salariale;
using BRIDATO.Util;
using Bridato.UtilsDivers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    /// Business layer for employee savings rules and their monthly per-contract input values. Table
    /// objects are built on cnx and business objects on cnxDia.
    /// </summary>
    public class BRIDATOMetierEpargneSalariale : BRIDATOMetierPaieExpert
    {

        #region tables des DataBases
        private readonly BRIDATOTableRegle tableRegle;
        private readonly BRIDATOTableElt_regle_donnees tableRegleDonnees;
        private readonly BRIDATOTableElt_regle_param tableEltRegleParam;
        private readonly BRIDATOTableRegle_contrat tableRegleCtt;
        private readonly BRIDATOTableValeur_reference tableValeurReference;
        private readonly BRIDATOTableRegle_etablissement tableRegleEtab;
        #endregion

        #region Metier
        private readonly BRIDATOMetierRegle metierRegle;
        private readonly BRIDATOMetierReference metierReference;
        private readonly BRIDATOMetierContrat metierContrat;
        #endregion

        public BRIDATOMetierEpargneSalariale(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableRegleCtt = new BRIDATOTableRegle_contrat(cnx);
            tableRegle = new BRIDATOTableRegle(cnx);
            tableEltRegleParam = new BRIDATOTableElt_regle_param(cnx);
            tableRegleDonnees = new BRIDATOTableElt_regle_donnees(cnx);
            tableValeurReference = new BRIDATOTableValeur_reference(cnx);
            tableRegleEtab = new BRIDATOTableRegle_etablissement(cnx);

            metierRegle = new BRIDATOMetierRegle(cnxDia);
            metierReference = new BRIDATOMetierReference(cnxDia);
            metierContrat = new BRIDATOMetierContrat(cnxDia);
        }

        #region Règle d'épargne Salariale


        /// <summary>
        /// Donne la règle d'epargne salariale associé à l'id de la règle et son versement
        /// </summary>
        /// <param name="idRegle">l'id de la règle</param>
        /// <returns>la règle epargne Salariale et ses versements</returns>
        public BRIDATORegleDossier RecupererRegleEpargneSalarialeSelonId(int idRegle)
        {
            BRIDATOEnrRegle enrRegle = metierRegle.RecupererRegle(idRegle);
            // The rule is converted as a one-element array, and First() expects the conversion to
            // return at least one object.
            BRIDATORegleDossier reg = metierRegle.ConvertirEnrsEnObjetsBRIDATO(new BRIDATOEnrRegle[] { enrRegle }).First();

            reg.eltsRegleParams = metierRegle.RecupererElementsRegleParam(idRegle);
            reg.eltsRegleDonnees = metierRegle.RecupererReglesDonnees(idRegle);
            reg.IdsEtablissementsAffectes = tableRegleEtab.RecupererParRegle(idRegle).Select(r => r.idEtab).ToList();
            reg.IdsCttsAffectes = tableRegleCtt.RecupererParRegle(idRegle).Select(c => c.idCtt).ToList();
            // Each payment gets the site ids of the main rule, not sites of its own.
            reg.Versements = RecupererReglesVersements(idRegle, reg.IdsEtablissementsAffectes.ToArray());

            return reg;
        }

        /// <summary>
        /// Récupère les versements pour chaque règles
        /// </summary>
        /// <param name="idRegle">l'id de la règle liée</param>
        /// <param name="idsEtabAffectes">la liste des id des etablissements affectés à la règle principale</param>
        /// <returns>la liste des versements</returns>
        public BRIDATOVersementEpargne[] RecupererReglesVersements(int idRegle, int[] idsEtabAffectes)
        {
            BRIDATOEnrRegle[] reglesVersements = tableRegle.RecupererReglesDuneRegle(idRegle).ToArray();
            List<BRIDATOVersementEpargne> listeVersementEpargne = new List<BRIDATOVersementEpargne>();

            foreach (BRIDATOEnrRegle regle in reglesVersements)
            {
                // Each linked rule loads its own data and parameter rows by its own id.
                listeVersementEpargne.Add(new BRIDATOVersementEpargne(regle, metierRegle.RecupererReglesDonnees(regle.idId), metierRegle.RecupererElementsRegleParam(regle.idId), idsEtabAffectes));
            }

            return listeVersementEpargne.ToArray();
        }

        /// <summary>
        /// Recupération des contrats affectés pour PPV, pour ça on recherche les règles sur le dossier qui ont
        /// pour famille 6 - Prime variable. Puis on sélectionne des règles mensuelles où le champs iType = 0 (Mois simple)
        /// actives sur le mois de la période.
        /// 
        /// Puis on récupère les références des règles versement liées pour les contrats affectés, et on ne garde
        /// que ces contrats 
        /// </summary>
        /// <param name="periode"> DateTime sur le mois</param>
        /// <param name="listContratSaisie">Liste des contrats à compléter puis à filtrer</param>
        public void RecupererIdsContratsAffectesPourPPV(DateTime periode, ref List<BRIDATOEpargneSalarialeSaisieContrat> listContratSaisie)
        {
            // Only top-level rules (idIdLien 0) of family 6 with iType 0 are candidates.
            BRIDATOEnrRegle[] primes = tableRegle.RecupererReglesDuDossierSelonFamille(6)
                .Where(r => r.idIdLien == 0 && r.iType == 0).ToArray();

            // When no rule qualifies, the method returns before the final filter, so
            // listContratSaisie is left as received.
            if (!primes.Any()) return;

            int[] reglePrimeValides = metierRegle.RecupererReglesActivesSelonMois(primes, periode.Month).Select(r => r.idId).ToArray();

            // Same early exit when no candidate is active for the month: the list is not filtered.
            if (!reglePrimeValides.Any()) return;

            List<int> idsCttsAffectes = new List<int>();

            foreach (int idReg in reglePrimeValides)
            {
                int[] idsCttsReg = tableRegleCtt.RecupererParRegle(idReg).Select(r => r.idCtt).ToArray();

                if (idsCttsReg.Any())
                {
                    idsCttsAffectes.AddRange(idsCttsReg);
                    // Parameters are read for the linked rules and for the rule itself, so
                    // references set at either level become columns.
                    List<int> listIdReg = tableRegle.RecupererReglesDuneRegle(idReg).Select(r => r.idId).ToList();
                    listIdReg.Add(idReg);
                    BRIDATOEnrElt_regle_param[] paramPrimesSaisie = metierRegle.RecupererElementsReglesParam(listIdReg.ToArray());

                    int[] idsRefMontantPrime = paramPrimesSaisie.Where(el => el.idRef > 0).Select(el => el.idRef).ToArray();

                    // Only the main rule's own MT_SAL parameter without a reference gives the
                    // fixed amount. FirstOrDefault on double? gives null when there is none.
                    double? montantPrime = paramPrimesSaisie.Where(el => el.idReg == idReg && el.idRef == 0 && el.sEltVar == "MT_SAL").Select(el => el.rValeusaisie).FirstOrDefault();

                    foreach (int idCtt in idsCttsReg)
                    {
                        BRIDATOEpargneSalarialeSaisieContrat contrat = listContratSaisie.FirstOrDefault(el => el.IdCtt == idCtt);
                        // Contracts absent from the input list are skipped. A contract with no
                        // reference ids is not enriched, but it still survives the filter below.
                        if (contrat != null && idsRefMontantPrime.Any())
                        {
                            contrat.IdsRef.AddRange(idsRefMontantPrime);
                            // Distinct removes duplicate ids when several prime rules point to the
                            // same reference for one contract.
                            contrat.IdsRef = contrat.IdsRef.Distinct().ToList();
                            // When several valid rules cover one contract, the last rule processed
                            // sets the amount, including null.
                            contrat.MontantFixePrime = montantPrime;
                        }
                    }
                }
            }

            // Keeps only the contracts attached to at least one active prime rule. A contract
            // attached to a rule with no parameters is still kept.
            listContratSaisie = listContratSaisie.Where(el => idsCttsAffectes.Contains(el.IdCtt)).ToList();

        }

        /// <summary>
        /// recuperer tous les contrats à saisir parmis une liste donnée
        /// </summary>
        /// <param name="contrats">la liste des contrats de base</param>
        /// <param name="periode">la période correspondante pour vérifier les règles associés aux contrats</param>
        /// <param name="ppv">ajoute les colonnes pour les contrats affectés à la ppv si true</param>
        /// <returns>les contrats à saisir</returns>
        public BRIDATOEpargneSalarialeSaisieContrat[] RecupererContratsASaisir(BRIDATOContrat[] contrats, DateTime periode, bool ppv = false)
        {
            // Without ppv every contract is returned with no filtering.
            List<BRIDATOEpargneSalarialeSaisieContrat> listSaisieCtt = contrats.Select(contrat => new BRIDATOEpargneSalarialeSaisieContrat(contrat.idId, contrat.idIdEtablissement)).ToList();

            if (ppv)
            {
                RecupererIdsContratsAffectesPourPPV(periode, ref listSaisieCtt);
            }

            return listSaisieCtt.ToArray();
        }

        /// <summary>
        /// Vérifie si un contrat doit faire l'objet d'une saisie dans les valeurs supplémentaires pour le calcul d'epargne salariale
        /// 
        /// soit il est entré avant la fin du mois et n'est pas sorti avant la période de référence, soit le flag rappelé est à 1
        /// </summary>
        /// <param name="periode">la période en cours</param>
        /// <param name="ctt">le contrat à vérifier</param>
        /// <returns>true si le contrat est éligible</returns>
        public bool EstContratEligiblePourEpargneParticipationInteressement(DateTime periode, BRIDATOContrat ctt)
        {
            DateTime premierJournee = periode.PremierJourDeLAnnee();
            DateTime dernierJournee = periode.DernierJourDuMois();
            // Last day of the month before the same month a year earlier. For periode 15/03/2024
            // this gives 28/02/2023.
            DateTime finPeriodeAnneePrecedente = periode.AddYears(-1).AddMonths(-1).DernierJourDuMois();

            if (ctt == null) return false;

            // The date is parsed at month-year precision. A null result makes the lifted
            // comparison below false, so only bRappele decides.
            DateTime? dateEntree = BRIDATODate.DateChaineVersDateTimeNullable(ctt.dDateEntree, BRIDATODate.Format.MOIS_ANNEE);

            if (dateEntree <= dernierJournee)
            {
                if (string.IsNullOrEmpty(ctt.dDateSortie))
                    return true;

                DateTime? dateSortie = BRIDATODate.DateChaineVersDateTimeNullable(ctt.dDateSortie, BRIDATODate.Format.MOIS_ANNEE);

                // A null exit date fails both comparisons. The second test only adds contracts
                // that left between finPeriodeAnneePrecedente and the start of the year.
                if (dateSortie >= premierJournee || dateSortie >= finPeriodeAnneePrecedente)
                    return true;
            }

            // Reached for contracts that have not started, have a null entry date, or left too
            // early. The recall flag alone then decides.
            return ctt.bRappele;
        }

        /// <summary>
        /// Same test as the profit-sharing version, except that the exit date is only compared with
        /// the first day of the year.
        /// </summary>
        public bool EstContratEligiblePourEpargnePPV(DateTime periode, BRIDATOContrat ctt)
        {
            DateTime premierJournee = periode.PremierJourDeLAnnee();
            DateTime dernierJournee = periode.DernierJourDuMois();

            if (ctt == null) return false;

            DateTime? dateEntree = BRIDATODate.DateChaineVersDateTimeNullable(ctt.dDateEntree, BRIDATODate.Format.MOIS_ANNEE);

            if (dateEntree <= dernierJournee)
            {
                if (string.IsNullOrEmpty(ctt.dDateSortie))
                    return true;

                DateTime? dateSortie = BRIDATODate.DateChaineVersDateTimeNullable(ctt.dDateSortie, BRIDATODate.Format.MOIS_ANNEE);

                if (dateSortie >= premierJournee)
                    return true;
            }

            return ctt.bRappele;

        }

        public bool EstContratEligiblePourEpargne(DateTime periode, BRIDATOContrat ctt)
        {
            // Window spans the whole calendar month of periode. For 15/03/2024 that is 01/03/2024
            // to 31/03/2024.
            DateTime premierJournee = periode.PremierJourDuMois();
            DateTime dernierJournee = premierJournee.AddMonths(1).AddDays(-1);

            return BRIDATOMetierContrat.VerifierContratEstSurPeriode(premierJournee, dernierJournee, ctt);
        }

        /// <summary>
        /// Sauvegarde d'une règle epargne salariale
        /// 
        /// Supprime les enregistrements de données, de paramètres et de contrats de la règle avant de les réinsérer.
        /// 
        /// Supprime toutes les règles liées à la règle en cours avant de toutes les recrér avec la liste en cours
        /// </summary>
        /// <param name="regle">la règle epargne salariale à sauvegarder</param>
        public void SauvegarderRegleEpargneSalariale(BRIDATORegleDossier regle)
        {
            // An idId of 0 means a new rule. Otherwise the stored record is loaded so that fields
            // not copied from regle keep their values.
            BRIDATOEnrRegle enrRegle = regle.idId != 0 ? metierRegle.RecupererRegle(regle.idId) : new BRIDATOEnrRegle();

            regle.CopierValeursVersEnr(ref enrRegle);

            // Must run before the child rows: a new rule only gets its id here, and every later
            // step is keyed on idRegle.
            int idRegle = tableRegle.SauvegarderRegle(enrRegle);

            // on supprime tous les enregistrements de la table élt_regle_donnees car meilleures performances et facilité d'insertion
            tableRegleDonnees.DeleteEnregistrementsParRegle(idRegle);

            // on insère les enregistrements
            if (regle.eltsRegleDonnees != null && regle.eltsRegleDonnees.Any())
            {
                // The id is rewritten on every row so that rows of a new rule, or rows copied from
                // another rule, point to the saved rule.
                foreach (BRIDATOEnrElt_regle_donnees eltRegDonnee in regle.eltsRegleDonnees)
                {
                    eltRegDonnee.idReg = idRegle;
                }

                tableRegleDonnees.SauvegardeEnregistrements(regle.eltsRegleDonnees);
            }

            // on supprime tous les enregistrements de la table élément règle paramètre
            tableEltRegleParam.DeleteEnregistrementsParRegle(idRegle);

            // on insère les enregistrements
            if (regle.eltsRegleParams != null && regle.eltsRegleParams.Any())
            {
                foreach (BRIDATOEnrElt_regle_param eltRegParam in regle.eltsRegleParams)
                {
                    eltRegParam.idReg = idRegle;
                }

                tableEltRegleParam.SauvegardeEnregistrements(regle.eltsRegleParams);
            }

            // on supprime tous les enregistrements de la table élément regle établissement car meilleures performances et facilité d'insertion
            metierRegle.SauvegarderEtablissementsDeRegle(idRegle, regle.IdsEtablissementsAffectes.ToArray());

            // on supprime tous les enregistrements de la table élément regle contrat car meilleures performances et facilité d'insertion
            tableRegleCtt.SupprimerRegleContrats(idRegle);

            // on insère les enregistrements
            if (regle.IdsCttsAffectes != null && regle.IdsCttsAffectes.Any())
            {
                tableRegleCtt.SauvegarderRegleContrats(idRegle, regle.IdsCttsAffectes.ToArray());
            }

            // Runs last because payments are saved against the saved id and the current site list.
            metierRegle.SauvegarderReglesVersements(idRegle, regle.IdsEtablissementsAffectes.ToArray(), regle.Versements);
        }

        #endregion

        #region Méthodes de sauvegarde, récupération et suppression des infos épargne salariale

        /// <summary>
        /// Sauvegarde des info epargne salariale 
        /// </summary>
        /// <param name="idsEtab">tableau des id etablissements</param>
        /// <param name="infos">les colonnes et valeurs à sauvegarder</param>
        /// <param name="periode">période concernée</param>
        public void SauvegarderInfosEpargneSalariale(int[] idsEtab, InfosEpargneSalariale infos, DateTime periode)
        {
            string periodeStr = BRIDATODate.DateTimeVersDateChaine(periode, BRIDATODate.Format.MOIS_ANNEE);

            // Only values whose reference is one of the given columns are written, so col below is
            // never null.
            List<int> idsRef = infos.Colonnes.Select(c => c.IdRef).ToList();

            IEnumerable<ValeurEpargneSalariale> valeurSauvegardee = infos.Valeurs.Where(v => idsRef.Contains(v.IdRef));

            BRIDATOEnrContrat[] contrats = metierContrat.RecupererContratsEtablissements(idsEtab);
            // Existing rows for the period are loaded once for all contracts of the sites, then
            // matched in memory by reference and contract.
            BRIDATOEnrValeur_reference[] valRefAMettreAJour = metierReference.RecupererValeurReferenceEpargnes(periode, contrats.Select(ctt => ctt.idId).ToArray());

            foreach (ValeurEpargneSalariale valeur in valeurSauvegardee)
            {
                ColonneEpargneSalariale col = infos.Colonnes.FirstOrDefault(c => c.IdRef == valeur.IdRef);

                BRIDATOEnrValeur_reference existeValeurRef = valRefAMettreAJour?.FirstOrDefault(v => v.idRef == col.IdRef && v.idCtt == valeur.IdContrat);
                BRIDATOEnrValeur_reference valeurRef = new BRIDATOEnrValeur_reference();

                if (existeValeurRef != null)
                {
                    // An existing row keeps its period, site and label. Only the value and the
                    // hold flag are replaced.
                    valeurRef = existeValeurRef;
                    // A null value is stored as an empty string.
                    valeurRef.sValeur = valeur.Valeur?.ToString() ?? "";
                    valeurRef.bMaintien = valeur.Maintien;
                }
                else
                {
                    valeurRef.idRef = valeur.IdRef;
                    valeurRef.idCtt = valeur.IdContrat;
                    valeurRef.sPeriode = periodeStr;
                    valeurRef.sValeur = valeur.Valeur?.ToString() ?? "";
                    valeurRef.bMaintien = valeur.Maintien;
                    // The contract must be among the contracts of the given sites, or
                    // FirstOrDefault returns null here.
                    valeurRef.idEtab = contrats.FirstOrDefault(c => c.idId == valeur.IdContrat).oEtablissement.idId;
                    valeurRef.sRefLibelle = col.Libelle;
                }
                tableValeurReference.SauvegardeEnregistrement(valeurRef);
            }
        }

        /// <summary>
        /// Suppression des valeurs de références pour le mois donnée
        /// </summary>
        /// <param name="idsEtab">tableau des id etablissements</param>
        /// <param name="periode">période concernée</param>
        /// <param name="idsRef">id des références à supprimer</param>
        public void SupprimerInfosEpargneSalariale(int[] idsEtab, DateTime periode, int[] idsRef)
        {
            metierReference.SupprimerValeurReferenceEpargne(idsEtab, periode, idsRef);
        }

        /// <summary>
        /// Récupération des infos épargne salariale pour un établissement, une période
        /// </summary>
        /// <param name="idsEtab">tableau des id etablissements</param>
        /// <param name="periode">période à récupérer</param>
        /// <returns>les valeurs épargne salariale</returns>
        public InfosEpargneSalariale RecupererInfosEpargneSalariale(int[] idsEtab, DateTime periode)
        {
            int[] idsCtt = metierContrat.RecupererContratsEtablissements(idsEtab).Select(ctt => ctt.idId).ToArray();

            if (!idsCtt.Any())
            {
                return new InfosEpargneSalariale();
            }

            // The returned period uses the MOIS format, while saving writes MOIS_ANNEE strings.
            string periodeStr = BRIDATODate.DateTimeVersDateChaine(periode, BRIDATODate.Format.MOIS);

            // Earlier rows are sorted by the sPeriode string in descending order. FirstOrDefault
            // below takes the first match in that order as the last value entered.
            BRIDATOEnrValeur_reference[] valRefDernieresSaisies = tableValeurReference.RecupererParContrats(idsCtt).Where(v => BRIDATODate.DateChaineVersDateTime(v.sPeriode, BRIDATODate.Format.MOIS) < periode)
                .OrderByDescending(v => v.sPeriode).ToArray();

            // Columns expected from the rules active this month for these sites.
            List<ColonneEpargneSalariale> listColonnesEpargne = ColonneEpargneSalarialeSelonRegles(idsEtab, periode).ToList();

            int[] idReferences = listColonnesEpargne.Select(c => c.IdRef).ToArray();

            List<BRIDATOEnrValeur_reference> valRefExistante = tableValeurReference.RecupererParContrats(idsCtt).
                Where(v => BRIDATODate.DateChaineVersDateTime(v.sPeriode, BRIDATODate.Format.MOIS) == periode).ToList();

            // Only references of type 9 are kept, among those of the columns and of the values
            // stored this month. Type lookups below read the data type from this set, and data
            // type 4 marks a computed column.
            var listeInfosSurReferences = metierReference.RecupererTypeReferences(idReferences.Union(valRefExistante.Select(v => v.idRef)).ToArray()).Where(r => r.iType == 9);
            // The month's values of other references (an advance, a bonus) are no savings values.
            valRefExistante.RemoveAll(v => !listeInfosSurReferences.Any(r => r.idId == v.idRef));

            List<ValeurEpargneSalariale> valeursEpargne = valRefExistante.Select(val =>
            {
                ValeurEpargneSalariale valeur = new ValeurEpargneSalariale
                {
                    Valeur = val.sValeur,
                    IdRef = val.idRef,
                    IdContrat = val.idCtt,
                    TypeCol = listeInfosSurReferences.FirstOrDefault(r => r.idId == val.idRef).iDonneeType == 4 ? ValeurEpargneSalariale.TypeColonne.CALCUL : ValeurEpargneSalariale.TypeColonne.REFERENCE,
                    DerniereValeurSaisie = valRefDernieresSaisies?.FirstOrDefault(v => v.idRef == val.idRef && v.idCtt == val.idCtt)?.sValeur ?? "",
                    Maintien = val.bMaintien
                };
                return valeur;
            }).ToList();

            // Columns for values already stored come first. Rule columns are added only for
            // references not yet present.
            List<ColonneEpargneSalariale> colonnesDeValeurs = CreerColonnesEpargne(valeursEpargne.ToArray()).ToList();
            colonnesDeValeurs.AddRange(listColonnesEpargne.Where(col => !colonnesDeValeurs.Any(c => c.IdRef == col.IdRef)));

            // Fills each contract with a blank value for every column it lacks, so each contract
            // has one value per column. These blanks carry Maintien false.
            foreach (int idCtt in idsCtt)
            {
                valeursEpargne.AddRange(colonnesDeValeurs.Where(col => !valeursEpargne.Any(v => v.IdRef == col.IdRef && v.IdContrat == idCtt))
                    .Select(col =>
                    {
                        ValeurEpargneSalariale valeur = new ValeurEpargneSalariale
                        {
                            Valeur = "",
                            IdRef = col.IdRef,
                            IdContrat = idCtt,
                            TypeCol = listeInfosSurReferences.FirstOrDefault(r => r.idId == col.IdRef).iDonneeType == 4 ? ValeurEpargneSalariale.TypeColonne.CALCUL : ValeurEpargneSalariale.TypeColonne.REFERENCE,
                            DerniereValeurSaisie = valRefDernieresSaisies?.FirstOrDefault(v => v.idRef == col.IdRef && v.idCtt == idCtt)?.sValeur ?? "",
                            Maintien = false
                        };
                        return valeur;
                    }));
            }

            InfosEpargneSalariale infos = new InfosEpargneSalariale()
            {
                Valeurs = valeursEpargne.ToArray(),
                Colonnes = colonnesDeValeurs.OrderBy(v => v.IdRef).ToArray(),
                Periode = periodeStr,
                Libelle = ""
            };
            return infos;
        }

        /// <summary>
        /// Récupération de l'historique des infos d'épargne salariale
        /// </summary>
        /// <param name="idEtab">id de l'établissement</param>
        /// <param name="periode">les saisies antérieures à cette période sont récupérées</param>
        /// <returns>les infos épargne salariale regroupées par période</returns>
        public InfosEpargneSalariale[] RecupererHistoriqueInfosEpargneSalariale(int idEtab, DateTime periode)
        {
            BRIDATOEnrContrat[] ctts = metierContrat.RecupererContratsDunEtablissement(idEtab);

            List<BRIDATOEnrValeur_reference> valRefs = tableValeurReference.RecupererParContrats(ctts.Select(c => c.idId)).Where(v => BRIDATODate.DateChaineVersDateTime(v.sPeriode, BRIDATODate.Format.MOIS) < periode).ToList();

            // References of all earlier rows, which are then restricted to type 9 to pick
            // the ones shown in the history.
            int[] idsRef = valRefs?.Select(vr => vr.idRef).ToArray() ?? new int[0];

            var listeInfosSurReferences = metierReference.RecupererTypeReferences(idsRef).Where(r => r.iType == 9);

            int[] idsTypes = listeInfosSurReferences.Select(r => r.idId).ToArray();

            // Groups on the raw sPeriode string, so each stored period string gives one history
            // entry.
            List<IGrouping<string, BRIDATOEnrValeur_reference>> groupValRefsParPeriode = valRefs.Where(vr => idsTypes.Contains(vr.idRef)).GroupBy(v => v.sPeriode).ToList();

            List<InfosEpargneSalariale> historique = new List<InfosEpargneSalariale>();

            foreach (IGrouping<string, BRIDATOEnrValeur_reference> valsRef in groupValRefsParPeriode)
            {
                ValeurEpargneSalariale[] valeursEpargne = valsRef.Select(val =>
                {
                    ValeurEpargneSalariale valeur = new ValeurEpargneSalariale()
                    {
                        Valeur = val.sValeur,
                        IdRef = val.idRef,
                        IdContrat = val.idCtt,
                        TypeCol = listeInfosSurReferences.FirstOrDefault(r => r.idId == val.idRef).iDonneeType == 4 ? ValeurEpargneSalariale.TypeColonne.CALCUL : ValeurEpargneSalariale.TypeColonne.REFERENCE
                    };
                    return valeur;
                }).ToArray();
                historique.Add(new InfosEpargneSalariale()
                {
                    Valeurs = valeursEpargne,
                    Colonnes = CreerColonnesEpargne(valeursEpargne),
                    Periode = valsRef.Key,
                    Libelle = BRIDATODate.DateTimeVersDateChaine(BRIDATODate.DateChaineVersDateTime(valsRef.Key, BRIDATODate.Format.MOIS), BRIDATODate.Format.AFF_MOIS_LONG)
                });
            }

            return historique.ToArray();
        }

        /// <summary>
        /// Recupere les colonnes depuis des valeurs saisies 
        /// </summary>
        /// <param name="valeurs">les valeurs saisies</param>
        /// <returns>une colonne par référence, triées par id de référence</returns>
        public ColonneEpargneSalariale[] CreerColonnesEpargne(ValeurEpargneSalariale[] valeurs)
        {
            // Distinct gives one column per reference even when many contracts hold a value for
            // it.
            int[] idsRef = valeurs.Select(val => val.IdRef).Distinct().ToArray();
            BRIDATOReference[] references = metierReference.RecupererReferences(idsRef);

            return idsRef.Select(idRef =>
            {
                ColonneEpargneSalariale col = new ColonneEpargneSalariale
                {
                    IdRef = idRef,
                    Libelle = references.FirstOrDefault(reference => reference.idId == idRef)?.sLibelle ?? ""
                };
                return col;
            }).OrderBy(v => v.IdRef).ToArray();
        }
        #endregion

        /// <summary>
        /// Recupere les règles epargne salariale en fonction des établissement et de la période
        /// </summary>
        /// <param name="idsEtab">la liste des id établissement</param>
        /// <param name="periode">la période</param>
        /// <returns>les règles epargne salariale</returns>
        public BRIDATOEnrRegle[] RecupererReglesEpargneSalarialeSelonEtabEtPeriode(int[] idsEtab, DateTime periode)
        {
            // Only top-level rules (idIdLien 0) of families 4 and 6 with iTypeScenario 2 are
            // considered.
            BRIDATOEnrRegle[] reglesDuDossier = tableRegle.RecupererReglesDuDossierSelonFamilles(new int[] { 4, 6 })
                .Where(r => r.idIdLien == 0 && r.iTypeScenario == 2).ToArray();

            if (!reglesDuDossier.Any()) return new BRIDATOEnrRegle[] {};

            int[] idsRegle = reglesDuDossier.Select(reg => reg.idId).ToArray();
            // Keeps rules assigned to at least one of the given sites.
            int[] idsRegEtab = tableRegleEtab.RecupererParRegles(idsRegle).Where(re => idsEtab.Contains(re.idEtab)).Select(re => re.idReg).ToArray();

            reglesDuDossier = reglesDuDossier.Where(r => idsRegEtab.Contains(r.idId)).ToArray();

            // Activity is checked on the month number only.
            reglesDuDossier = metierRegle.RecupererReglesActivesSelonMois(reglesDuDossier, periode.Month);

            return reglesDuDossier.ToArray();
        }

        /// <summary>
        /// Récupération des colonnes pour le tableau epargnne salariale
        /// </summary>
        /// <param name="idsEtab">les id établissement</param>
        /// <param name="periode">la période</param>
        /// <returns>les colonnes epargne salariale</returns>
        public ColonneEpargneSalariale[] ColonneEpargneSalarialeSelonRegles(int[] idsEtab, DateTime periode)
        {
            BRIDATOEnrRegle[] reglesEpargneValides = RecupererReglesEpargneSalarialeSelonEtabEtPeriode(idsEtab, periode);

            if (!reglesEpargneValides.Any()) return new ColonneEpargneSalariale[] { };

            List<int> idReglesLiees = new List<int>();

            foreach (BRIDATOEnrRegle reg in reglesEpargneValides)
            {
                // Linked rules of each valid rule contribute all their referenced parameters.
                idReglesLiees.AddRange(reg.reglesLiees.Select(r => r.idId));
            }

            // From the main rules, only BASE_SAL and MT_SAL parameters give columns.
            BRIDATOEnrElt_regle_param[] paramVersements = metierRegle.RecupererElementsReglesParam(reglesEpargneValides.Select(r => r.idId).ToArray())
                .Where(e => e.sEltVar == "BASE_SAL" || e.sEltVar == "MT_SAL").ToArray();

            List<int> idsReferences = metierRegle.RecupererElementsReglesParam(idReglesLiees.ToArray()).Concat(paramVersements)
                .Where(el => el.idRef > 0).Select(el => el.idRef).ToList();

            BRIDATOReference[] listReferences = metierReference.RecupererReferences(idsReferences);

            List<ColonneEpargneSalariale> listColEpargnes = new List<ColonneEpargneSalariale>();

            foreach (int idRef in idsReferences)
            {
                listColEpargnes.Add(new ColonneEpargneSalariale()
                {
                    IdRef = idRef,
                    Libelle = listReferences.FirstOrDefault(reference => reference.idId == idRef)?.sLibelle ?? ""
                });
            }

            return listColEpargnes.OrderBy(v => v.IdRef).ToArray();
        }

        private enum IdRefCCB
        {
            Participation = 203,
            Interessement = 311,
        }
    }
}
