using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Metier.Maintien;
using BRIDATO.PaieExpert.Metier.Utilitaire;
using BRIDATO.SQL;
using Bridato.UtilsDivers;

namespace BRIDATO.PaieExpert.Gestion.Dossier.Maintien
{
    public class BRIDATOMetierMaintien : BRIDATOMetierPaieExpert
    {
        // Déclaration des tables utilisées par la méthode
        private readonly BRIDATOTableAnciennete tableAnciennete;
        private readonly BRIDATOTableContrat tableContrat;
        private readonly BRIDATOTableVariable tableVariable;
        private readonly BRIDATOTableEvenements tableEvenements;
        private readonly BRIDATOTableEvenement_traite tableEvenementTraite;

        /// <summary>
        /// Constructeur du métier Maintien
        /// </summary>
        /// <param name="_cnx"></param>
        public BRIDATOMetierMaintien(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableAnciennete = new BRIDATOTableAnciennete(cnx);
            tableContrat = new BRIDATOTableContrat(cnx);
            tableVariable = new BRIDATOTableVariable(cnx);
            tableEvenements = new BRIDATOTableEvenements(cnx);
            tableEvenementTraite = new BRIDATOTableEvenement_traite(cnx);
        }

        /// <summary>
        /// Méthode de récupération des 3 lignes du tableau pour la section maintien
        /// </summary>
        /// <param name="evtType"></param>
        /// <param name="cttId"></param>
        /// <returns></returns>
        public List<LigneMaintien> RecupererGrilleMaintien(string evtType, int cttId)
        {
            // On récupère la date de la période de paie
            DateTime periode = RecupererPeriodePaie();

            // On récupère l'enregistrement de BRIDATO_VARIABLE pour le code de la rubrique 
            int rubCode = RecupererRubriqueSelonTypeEvt(evtType);
            // Only the base record of the contract is wanted: a non-empty sPeriodeRegul marks a
            // regularisation record, so those are excluded. The period tested is the month before
            // the pay period, and the most recent start date wins when several match.
            BRIDATOEnrVariable variable = tableVariable.enregistrements
                                                   .Where(v => v.iCode == rubCode && 
                                                               v.idCtt == cttId && 
                                                               v.sPeriodeRegul == "" && 
                                                               (new Periode(periode.AddMonths(-1))).Contenir(v.Periode) 
                                                               ).OrderByDescending(v => v.sDateDeb).FirstOrDefault();

            // Si l'enregistrement est null on retourne null
            if (variable == null)
            {
                // The caller must handle null: with no matching variable for the month, there is
                // no grid to build.
                return null;
            }

            // On récupère l'enregistrement de BRIDATO_CNTRTSAL correspondant au cttId
            int salId = ((BRIDATOEnrContrat)tableContrat.SelectUnEnregistrement(cttId)).oSalarie.idId;

            // On récupère l'enregistrement de l'ancienneté en fonction du type de maladie
            BRIDATOEnrAnciennete ancien = tableAnciennete.RecupererParCleUnique(salId, "07", cttId);
            // Seniority is read with key "07" for the employee and the contract; without it the
            // month count cannot be derived, so null is returned.
            if(ancien == null) { return null; }

            // Months of seniority, counted one short. For example, if the helper returns 13, the
            // grids are looked up with "12".
            int nbMoisEcoules = periode.NombreDeMoisEntreDeuxDates(ancien.Date) - 1;
            // On créé les 3 résultats du tableau et on les ajoutes dans la liste encapsulée dans un objet
            List<LigneMaintien> ListColumnValues = new List<LigneMaintien>();
            LigneMaintien p1 = new LigneMaintien();
            LigneMaintien p2 = new LigneMaintien();
            LigneMaintien p3 = new LigneMaintien();
            // The three rows are created first and filled afterwards, so each output row keeps a
            // fixed position, 1 to 3, matching the grid column keys "1", "2" and "3".
            ListColumnValues.AddRange(new[] { p1, p2, p3 });

            // recupération des grilles et des montants
            string nomGriBase = variable.sGriBasePat;
            string nomGriTx = variable.sGriTxPat;
            // A missing employer amount is treated as 0 rather than left null.
            double montant = variable.rMtPat.HasValue ? (double)variable.rMtPat.Value : 0;

            // création des Grilles
            Grille grille = new Grille(cnxCommun);
            // Days grid: the base grid is read with the month count as row key and the line number
            // as column key.
            p1.NbJoursIndemnisables = grille.ObtenirValeurSortieGrille(nomGriBase, periode, nbMoisEcoules.ToString(), "1");
            p2.NbJoursIndemnisables = grille.ObtenirValeurSortieGrille(nomGriBase, periode, nbMoisEcoules.ToString(), "2");
            p3.NbJoursIndemnisables = grille.ObtenirValeurSortieGrille(nomGriBase, periode, nbMoisEcoules.ToString(), "3");
            // Rate grid: the rows are later matched on this percentage, so two rows with the same
            // rate get the same maintained-day total.
            p1.PourcentageMaintien = grille.ObtenirValeurSortieGrille(nomGriTx, periode, nbMoisEcoules.ToString(), "1");
            p2.PourcentageMaintien = grille.ObtenirValeurSortieGrille(nomGriTx, periode, nbMoisEcoules.ToString(), "2");
            p3.PourcentageMaintien = grille.ObtenirValeurSortieGrille(nomGriTx, periode, nbMoisEcoules.ToString(), "3");

            // Récupération de la table BRIDATO_EVENEMENT_TRAITE
            tableEvenementTraite.recupAll();

            // On récupère la date pour la période d'un an
            DateTime periodeNMoins1 = periode.AddYears(-1);

            // Pour chaque ligne on récupère les valeurs nécessaires
            foreach (LigneMaintien row in ListColumnValues)
            {
                // Every row gets the same waiting-day value, taken from the variable's employer
                // amount.
                row.NbJoursCarence = montant;

                // filtre sur l'enregistrement et la durée d'un an
                var filtre = tableEvenementTraite.enregistrements.
                                                 Where(et => et.rNbPctIndem == row.PourcentageMaintien && 
                                                             BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(et.dDateDeb, BRIDATO.Util.BRIDATODate.Format.Jour) >= periodeNMoins1);

                // The rate and one-year filter is applied before loading the events, so only
                // processed entries at this rate are fetched.
                BRIDATOEnrEvenements[] enrEvenementTraitesFiltre = tableEvenements.RecupererParListeCles(filtre.Select(et => et.idEvts));

                // Only events of the requested type, on this contract and started within the last
                // year are kept. Null events or contracts are skipped rather than failing.
                IEnumerable<int> listeEvtFiltre = enrEvenementTraitesFiltre.Where(evt => evt != null && 
                                                                                          evt.oContrat != null && 
                                                                                          evt.sEtCode == evtType && 
                                                                                          evt.oContrat.idId == cttId &&
                                                                                          BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(evt.dDateDeb, BRIDATO.Util.BRIDATODate.Format.Jour) >= periodeNMoins1).Select(ef => ef.idId);

                // Sums the indemnified days of the processed entries whose event passed both
                // filters. The sum is 0 when nothing matches.
                row.NbJoursMaintenus = filtre.Where(et => listeEvtFiltre.Contains(et.idEvts)).Sum(et => et.iNbJrIndem);
            }

            return ListColumnValues;
        }

        /// <summary>
        /// Maps the event type to its variable code: "4" (AT) gives 7018 and "13" (Maladie) gives
        /// 7025. Any other type gives 0.
        /// </summary>
        private int RecupererRubriqueSelonTypeEvt(string evtType)
        {
            switch (evtType)
            {
                case "4": // evt AT
                    return 7018;
                case "13": // evt Maladie
                    return 7025;
                default: 
                    return 0;
            }
        }
    }
}
