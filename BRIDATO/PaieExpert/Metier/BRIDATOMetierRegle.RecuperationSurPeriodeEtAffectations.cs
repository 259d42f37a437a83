/*
 * Reads a dossier's payroll rules and filters them by pay period, establishment, contract,
 * collective agreement, month or family, and reports which contracts each rule is assigned to.
 * Assignment is read from rule-to-contract links and rule-to-establishment links. The public
 * period lookups delegate to RecupererRegleSurPeriode, which asks RecupererIdsRegle for allowed
 * ids, then matches exact month bounds. Several methods convert raw records with
 * ConvertirEnrsEnObjetsBRIDATO before returning them. SupprimerAffectationContratSurRegle deletes
 * one rule-to-contract link; the other methods read.
 */
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.PaieExpert.Metier.Regle;
using BRIDATO.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATOEnrRegle = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrRegle;
using BRIDATOEnrElt_regle_param = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrElt_regle_param;

namespace BRIDATO.PaieExpert.Metier
{
    public partial class BRIDATOMetierRegle : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// Returns the ids of rules linked to contracts, narrowed by one scope. A non-zero idCtt
        /// wins over idEtab, and with both zero every linked rule id is returned. The list can hold
        /// one id several times, which is harmless because callers use it with Contains.
        /// </summary>
        private List<int> RecupererIdsRegle(int idEtab = 0, int idCtt = 0)
        {
            if (idCtt != 0)
            {
                // Grouping by idReg keeps only rule ids that have exactly one contract link; a
                // rule linked to several contracts is excluded.
                IEnumerable<int> listeIdCttSolo = from rc in this.tableRegleCtt.RecupererTous().GroupBy(rc => rc.idReg)
                                                  where rc.Count() == 1
                                                  select rc.Key;

                // A rule qualifies only if its single link points at idCtt. For example, a rule
                // linked to contracts 5 and 8 is dropped for idCtt 5.
                return (from rc in this.tableRegleCtt.RecupererTous()
                        where rc.idCtt == idCtt && listeIdCttSolo.Contains(rc.idReg)
                        select rc.idReg).ToList();
            }


            if (idEtab != 0)
            {
                // The contract id query is not materialised, so it is enumerated again for each
                // link row tested below.
                IEnumerable<int> contratEtab = from c in this.tableContrat.RecupererParEtablissement(idEtab)
                                               select c.idId;

                // Keeps a rule when any contract of the establishment is linked to it. It does not
                // use rule-to-establishment links.
                return (from rc in this.tableRegleCtt.RecupererTous()
                        where contratEtab.Contains(rc.idCtt)
                        select rc.idReg).ToList();
            }

            return (from rc in this.tableRegleCtt.RecupererTous()
                    select rc.idReg).ToList();
        }

        /// <summary>
        /// Returns rules whose stored start and end strings exactly equal the first and last day of
        /// the month containing periode. The rule id must also come from RecupererIdsRegle for the
        /// given scope.
        /// </summary>
        private List<BRIDATOEnrRegle> RecupererRegleSurPeriode(DateTime periode, int idEtab = 0, int idCtt = 0)
        {
            BRIDATOEnrRegle[] tousReglesDuDossier = this.tableRegle.RecupererReglesDuDossier();

            // An empty dossier returns early, before the link table is queried.
            if (!tousReglesDuDossier.Any())
            {
                return new List<BRIDATOEnrRegle>();
            }

            var listeIdRegle = RecupererIdsRegle(idEtab, idCtt);

            // Any day of the month is normalised to day 1, so the comparison does not depend on
            // the day passed in.
            var datePeriode = new DateTime(periode.Year, periode.Month, 1);
            string debut = datePeriode.DateTimeVersDateChaine(BRIDATODate.Format.Aucun);
            // The last day is found by going to the next month's first day and stepping back one
            // day. This gives day 30 or 31, or 28 or 29 in February.
            string fin = datePeriode.AddMonths(1).AddDays(-1).DateTimeVersDateChaine(BRIDATODate.Format.Aucun);

            // Rules labelled "Acompte" and rules of family 12 are excluded whatever their dates.
            return tousReglesDuDossier.Where(r => listeIdRegle.Contains(r.idId) && r.dDateDeb == debut && r.dDateFin == fin && r.sLibelle != "Acompte" && r.iFamille != 12).ToList();
        }

        public BRIDATORegleDossier[] RecupererReglesEtabSurPeriode(int idEtab, DateTime periode)
        {
            List<BRIDATOEnrRegle> listeRegle = RecupererRegleSurPeriode(periode, idEtab, 0);
            return ConvertirEnrsEnObjetsBRIDATO(listeRegle);
        }

        public BRIDATORegleDossier[] RecupererReglesContratSurPeriode(int idCtt, DateTime periode)
        {
            List<BRIDATOEnrRegle> listeRegle = RecupererRegleSurPeriode(periode, 0, idCtt);
            return ConvertirEnrsEnObjetsBRIDATO(listeRegle);
        }

        /// <summary>
        /// Builds an activation row for each rule with a non-zero default activation that is
        /// reached through the establishment's collective agreements. An establishment-level
        /// override record, when present, supplies the current state.
        /// </summary>
        public BRIDATORegleActive[] RecupererRegleConvActive(int idEtab)
        {
            var convCols = this.metierConventionCollective
                .RecupererConventionCollectiveDunEtablissement(idEtab)
                .Select(c => c.sPcCode)
                .Where(code => !string.IsNullOrEmpty(code))
                .ToArray();

            // No usable agreement code means there is nothing to look up, so an empty array is
            // returned.
            if (!convCols.Any())
            {
                return new BRIDATORegleActive[0];
            }

            var listeActive = new List<BRIDATORegleActive>();

            var convColRegle = this.metierConventionCollective.RecupererConvColReglesSelonParamConv(convCols);
            var paramConv = this.tableParamConv.RecupererParListeCles(convCols);
            int[] idRegles = convColRegle.Select(c => c.idReg).ToArray();
            var listeRegle = this.RecupererRegleCommun(idRegles);
            var etatRegle = listeRegle.Where(r => r.iActiveDefaut != 0);

            var convActiveEtab = this.tableReglesConvActives.RecupererParEtablissement(idEtab);

            foreach (var regle in etatRegle)
            {
                // When several records or links match a rule, FirstOrDefault keeps the first one.
                // The CCN label therefore comes from one agreement only.
                var convActive = convActiveEtab.FirstOrDefault(r => r.idReg == regle.idId);
                var convColRegleEnCours = convColRegle.FirstOrDefault(c => c.idReg == regle.idId);
                var paramConvEnCours = convColRegleEnCours != null ?
                    paramConv.FirstOrDefault(p => p.sCode == convColRegleEnCours.sPcCode) :
                    null;
                // Id is 0 when no override exists. OptionActive then falls back to the default,
                // and only a default value of exactly 1 counts as active.
                listeActive.Add(new BRIDATORegleActive()
                {
                    Id = convActive?.idId ?? 0,
                    IdReg = regle.idId,
                    IdEtab = idEtab,
                    Description = regle.sDescriptionIpaie,
                    Libelle = regle.sLibelle,
                    LibelleCCN = paramConvEnCours != null ? paramConvEnCours.sCcCode + " - " + paramConvEnCours.sLib : "",
                    OptionActive = convActive != null ? convActive.bActive : regle.iActiveDefaut == 1,
                    OptionActiveDefaut = regle.iActiveDefaut == 1
                });
            }

            return listeActive.ToArray();
        }

        /// <summary>
        /// Counts contract links per requested rule id, and a rule with no link maps to 0.
        /// Dictionary.Add throws ArgumentException if idsRegs contains the same id twice.
        /// </summary>
        public Dictionary<int, int> RecupererNbAffectesParRegles(int[] idsRegs)
        {

            var liaisonReglesCtt = this.tableRegleCtt.RecupererParRegles(idsRegs);
            var nbAffectesParRegle = new Dictionary<int, int>();

            foreach (var idReg in idsRegs)
            {
                nbAffectesParRegle.Add(idReg, liaisonReglesCtt.Count(liaisonRegCtt => liaisonRegCtt.idReg == idReg));
            }

            return nbAffectesParRegle;
        }

        private BRIDATOEnrContrat[] RecupererContratsAffectesRegle(int idReg)
        {
            var enrReglesCttDoss = this.tableRegleCtt.RecupererParRegle(idReg);
            // Contracts are fetched by the ids collected from the rule's direct contract links.
            return this.tableContrat.RecupererParListeCles(enrReglesCttDoss.Select(r => r.idCtt).ToArray());
        }

        /// <summary>
        /// Maps each directly linked contract to an entity, filling name, first name and employee
        /// number from the contract's oSalarie.
        /// </summary>
        public BRIDATOContrat[] RecupererContratsAffectesRegleEnEntite(int idReg)
        {
            var listeCttEnrs = this.RecupererContratsAffectesRegle(idReg);

            if (!listeCttEnrs.Any())
            {
                return new BRIDATOContrat[0];
            }
            
            return listeCttEnrs.Select(enr => new BRIDATOContrat(enr)
            {
                Nom = enr.oSalarie.NomAffichage,
                Prenom = enr.oSalarie.sPrenom,
                Matricule = enr.oSalarie.sMatricule,
            }).ToArray();
        }

        /// <summary>
        /// Merges two sources. When the rule is linked to the establishment, it takes all of that
        /// establishment's contracts, then appends every contract linked directly to the rule.
        /// Direct links are not filtered by establishment.
        /// </summary>
        public BRIDATOEnrContrat[] RecupererCttsAffectesRegleSurEtab(int idEtab, int idReg)
        {
            var listeCttEnr = new List<BRIDATOEnrContrat>();

            var enrReglesEtab = this.tableRegleEtab.RecupererParCleUnique(idReg, idEtab);

            if (enrReglesEtab != null)
            {
                listeCttEnr = this.tableContrat
                    .RecupererParEtablissement(idEtab)
                    .ToList();
            }

            // The lists are concatenated as they are, so a contract found by both paths appears
            // twice.
            listeCttEnr.AddRange(this.RecupererContratsAffectesRegle(idReg).ToList());

            return listeCttEnr.ToArray();
        }

        internal BRIDATOEnrElt_regle_param[] RecupererElementsRegleParam(int idReg)
        {
            return this.tableEltRegleParam.RecupererParRegle(idReg);
        }

        internal BRIDATOEnrElt_regle_param[] RecupererElementsReglesParam(int[] idsReg)
        {
            return this.tableEltRegleParam.RecupererParRegles(idsReg);
        }

        public string RecupererLibelleFamilleOptLegale(int idReg)
        {
            BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrRegle regle = this.tableRegle.RecupererRegle(idReg);
            // Looks up the rule's family label in the legal option family list and returns the
            // first match, or an empty string.
            var result = RecupererListeFamilleOptionLegale().Where(l => l.iValeur == regle.iFamille).ToArray();

            if (result.Length == 0)
            {
                return "";
            }

            return result[0].sLibelle;
        }

        public string RecupererLibelleTypeOptLegale(int idReg)
        {
            BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrRegle regle = this.tableRegle.RecupererRegle(idReg);
            // Returns an empty string when the rule's type is not in the legal option type list.
            // This check runs before the special case below, so that case applies only if type 4
            // is listed.
            var result = RecupererListeTypeOptionLegale().Where(l => l.iValeur == regle.iType).ToArray();

            if (result.Length == 0)
            {
                return "";
            }

            // For a benefit-in-kind rule of type 4, a fixed label replaces the one from the list.
            if (regle.iFamille == (int)BRIDATOEnrRegle.ListeFamilleRegle.AvantageNature && regle.iType == 4)
            {
                return "L'avantage en nature nourriture";
            }

            return result[0].sLibelle;
        }

        public BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrVariable RecupererBaremeLegalAnNourriture()
        {
            var periodeEnCours = this.RecupererPeriodePaie();
            // Code 6 holds the meal-benefit rate. The most recent entry not after the period is
            // kept, so for a period in March 2024 an entry from November 2023 is eligible.
            var result = this.tableVariable.RecupererTous()
                .Where(c => c.iCode == 6 && (c.iAnnee < periodeEnCours.Year || (c.iAnnee == periodeEnCours.Year && c.iMois <= periodeEnCours.Month)))
                .OrderByDescending(c => c.iAnnee)
                .ThenByDescending(c => c.iMois)
                .FirstOrDefault();
            // Null when no code 6 entry exists at or before the current pay period.
            return result;
        }

        public BRIDATOEnrElt_regle_donnees[] RecupererReglesDonnees(int idRegle)
        {
            return this.tableRegleDonnees.RecupererParRegle(idRegle);
        }

        /// <summary>
        /// Wraps each holiday voucher record of the rule with the ids of the contracts linked to
        /// it. This runs one link query per voucher.
        /// </summary>
        public BRIDATOChequeVacance[] RecupererChequesVacancesDeRegle(int idRegle)
        {
            var listeChqEnr = this.tableChequesVacances.RecupererParRegle(idRegle);
            var listeCheque = new List<BRIDATOChequeVacance>();

            foreach (var chqEnr in listeChqEnr)
            {
                listeCheque.Add(new BRIDATOChequeVacance(chqEnr, this.tableChequesVacancesCtt
                    .RecupererParCheques_vacances(chqEnr.idId)
                    .Select(e => e.idCtt)
                    .ToArray()));
            }

            return listeCheque.ToArray();
        }

        /// <summary>
        /// Selects the rules whose month flag is set for mois. The month number picks the flag
        /// through the dictionary, and keys 10 and 11 are given by the constants TypeRegleChoix1
        /// and TypeRegleChoix2.
        /// </summary>
        public BRIDATOEnrRegle[] RecupererReglesActivesSelonMois(IEnumerable<BRIDATOEnrRegle> regles, int mois)
        {
            var predicateDictionary = new Dictionary<int, Func<BRIDATOEnrRegle, bool>>
            {
                { 1, r => r.bJanvier },
                { 2, r => r.bFevrier },
                { 3, r => r.bMars },
                { 4, r => r.bAvril },
                { 5, r => r.bMai },
                { 6, r => r.bJuin },
                { 7, r => r.bJuillet },
                { 8, r => r.bAout },
                { 9, r => r.bSeptembre },
                { TypeRegleChoix1, r => r.bOctobre },
                { TypeRegleChoix2, r => r.bNovembre },
                { 12, r => r.bDecembre },
            };

            // A month with no entry, such as 0 or 13, returns an empty array instead of throwing.
            if (!predicateDictionary.TryGetValue(mois, out var predicate))
            {
                return Array.Empty<BRIDATOEnrRegle>();
            }

            return regles.Where(predicate).ToArray();
        }

        /// <summary>
        /// Removes only the direct rule-to-contract link. A rule reaching the contract through its
        /// establishment is not affected.
        /// </summary>
        public void SupprimerAffectationContratSurRegle(int idReg, int idCtt)
        {
            this.tableRegleCtt.SupprimerRegleContrat(idReg, idCtt);
        }

        public BRIDATORegleDossier[] RecupererFraisProsEtAvantagesNatureSelonEtab(int idEtab)
        {
            // Starts from the rules linked to the establishment itself and keeps only the
            // benefit-in-kind and professional expense families. Rules that reach the
            // establishment's contracts through contract links are not included.
            var listeRegle = this.tableRegle.RecupererParListeCles(this.tableRegleEtab.RecupererParEtablissement(idEtab).Select(r => r.idReg)).Where(r => r.iFamille == (int)BRIDATOEnrRegle.ListeFamilleRegle.AvantageNature || r.iFamille == (int)BRIDATOEnrRegle.ListeFamilleRegle.FraisPros).ToList();
            return ConvertirEnrsEnObjetsBRIDATO(listeRegle);
        }

        public BRIDATORegleDossier[] RecupererFraisProsEtAvantagesNatureSelonContrat(int idCtt)
        {
            // Same family filter, applied to the rules linked directly to the contract.
            var listeRegle = this.tableRegle.RecupererParListeCles(this.tableRegleCtt.RecupererParContrat(idCtt).Select(r => r.idReg)).Where(r => r.iFamille == (int)BRIDATOEnrRegle.ListeFamilleRegle.AvantageNature || r.iFamille == (int)BRIDATOEnrRegle.ListeFamilleRegle.FraisPros);
            return ConvertirEnrsEnObjetsBRIDATO(listeRegle);
        }
    }
}
