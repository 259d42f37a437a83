/*
 * Builds the prior-pay figures for an IJSS of type Maladie, ATEtMaladiePro or MatPat from the
 * payslips before an absence event. The constructor first picks a reference month start from the
 * event type and dates. From it, it derives 3-, 6- and 12-month windows and the three single
 * months just before. It then loads three payslip files over the 12-month window and sums them
 * into hours, contribution bases and monthly pay. A nonzero pay amount entered on the event
 * overrides the payslip sum and, for Maladie and MatPat, both are capped by a ceiling read from a
 * variable. Last, the reference salary is chosen from those monthly figures according to the IJSS
 * type.
 */
using BRIDATO.PaieExpert.Metier.Activite;
using System;
using System.Linq;
using static BRIDATO.PaieExpert.Calcul.Dossier.IJSS.GestionIJSS;
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BRIDATO.Util;
using BRIDATO.PaieExpert.Calcul.Cache;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATOEnrVariable = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrVariable;

namespace BRIDATO.PaieExpert.Calcul.Dossier.IJSS
{
    /// <summary>
    /// The figures are plain settable properties computed once by the internal constructor; nothing
    /// recalculates them if they are changed afterwards.
    /// </summary>
    public class DonneesIJSSAnterieures
    {
        #region Propriétés

        /// <summary>
        /// Salaire de référence = somme des mots clés 9 des bulletins de paie des 3 derniers mois.
        /// </summary>
        public double SalaireReference { get; set; }

        /// <summary>
        /// Somme des mots clés 3 des bulletin de paie des 3 derniers mois.
        /// </summary>
        public double NbHeures3Mois { get; set; }

        /// <summary>
        /// Somme des mots clés 3 des bulletin de paie des 12 derniers mois.
        /// </summary>
        public double NbHeures12Mois { get; set; }

        /// <summary>
        /// Bases cotisations 6 mois = somme des mots clés 9 des bulletins de paie des 6 derniers mois.
        /// </summary>
        public double BaseCotis6Mois { get; set; }

        /// <summary>
        /// Bases cotisations 12 mois = somme mots clés 9 des bulletins de paie des 12 derniers mois.
        /// </summary>
        public double BaseCotis12Mois { get; set; }

        /// <summary>
        /// Rémunération brute M1 (Selon bulletin)
        /// </summary>
        public double RemunerationM1 { get; set; }

        /// <summary>
        /// Rémunération brute M2 (Selon bulletin)
        /// </summary>
        public double RemunerationM2 { get; set; }

        /// <summary>
        /// Rémunération brute M3 (Selon bulletin)
        /// </summary>
        public double RemunerationM3 { get; set; }

        /// <summary>
        /// Rémunération brute 12 Mois (Selon bulletin)
        /// </summary>
        public double Remuneration12Mois { get; set; }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Leaves every figure at zero; GestionIJSS returns this when the requested event does not
        /// exist.
        /// </summary>
        public DonneesIJSSAnterieures() { }
        /// <summary>
        /// Payslips are queried through cnx and ceiling variables through cnxDia; a type other than
        /// the three recognised ones throws in the first switch.
        /// </summary>
        internal DonneesIJSSAnterieures(
            TypeIJSS typeIJSS, ListeActivite activites, 
            BRIDATOEnrEvenements evenement, BRIDATO.SQL.BRIDATOBddCnx cnx, BRIDATO.DiaClient.Metier.BRIDATOBddDiaClientCnx cnxDia)
        {
            #region Récupérer les dates

            DateTime dateDernierJoursTravailEvenement = evenement.dDateDernierJourTravail.DateChaineVersDateTime();
            DateTime dateDebutEvenement = evenement.dDateDeb.DateChaineVersDateTime();

            // premierDuMois is the first day after the reference window. ATEtMaladiePro with last
            // working day equal to the accident date and falling on 31 March gives 1 April, so
            // March counts. Maladie starting on 1 May keeps 1 May, giving a February to April
            // window. Otherwise a last working day of 15 June gives 1 June, giving a March to May
            // window.
            DateTime premierDuMois;
            if (typeIJSS == TypeIJSS.ATEtMaladiePro
                && evenement.dDateDernierJourTravail == evenement.dDateAccTravail
                && dateDernierJoursTravailEvenement == dateDernierJoursTravailEvenement.DernierJourDuMois())
                premierDuMois = dateDernierJoursTravailEvenement.AddDays(1);
            else if (typeIJSS == TypeIJSS.Maladie && dateDebutEvenement == dateDebutEvenement.PremierJourDuMois())
                premierDuMois = dateDebutEvenement.PremierJourDuMois();
            else
                premierDuMois = dateDernierJoursTravailEvenement.PremierJourDuMois();
            // Last day of the reference window; every period below ends on this day or earlier.
            DateTime dernierJoursMois = premierDuMois.AddDays(-1);

            // Each window starts N months before premierDuMois and ends the day before it, so with
            // 1 June the 3-month window runs from 1 March to 31 May.
            var periode3DerniersMois = new Periode(premierDuMois.AddMonths(-3), dernierJoursMois);
            var periode6DerniersMois = new Periode(premierDuMois.AddMonths(-6), dernierJoursMois);
            var periode12DerniersMois = new Periode(premierDuMois.AddMonths(-12), dernierJoursMois);

            // Single calendar months: with 1 June, M1 is May, M2 is April and M3 is March.
            var periodeMoisMoins1 = new Periode(premierDuMois.AddMonths(-1), dernierJoursMois);
            var periodeMoisMoins2 = new Periode(premierDuMois.AddMonths(-2), premierDuMois.AddMonths(-1).AddDays(-1));
            var periodeMoisMoins3 = new Periode(premierDuMois.AddMonths(-3), premierDuMois.AddMonths(-2).AddDays(-1));

            #endregion

            #region Calculations des variables depuis les bulletins de paie

            // Three payslip files over the 12-month window, each restricted to the one code in its
            // array. fbBN1 feeds the pay figures through rMt9; fbB6 feeds the hours and fbB7 the
            // bases, both through rMt1.
            FichierBulletin fbBN1 
                = FichierBulletin.CreerFichierBulletinReel(cnx, activites.activites, periode12DerniersMois, false,
                new[] { 7561 });
            FichierBulletin fbB6
                = FichierBulletin.CreerFichierBulletinReel(cnx, activites.activites, periode12DerniersMois, false,
                new[] { 2000 });
            FichierBulletin fbB7
                = FichierBulletin.CreerFichierBulletinReel(cnx, activites.activites, periode12DerniersMois, false,
                new[] { 2100 });

            // Migrated lines are kept only when the 3-month window starts in January or the line
            // falls in a later year than the window start. BaseCotis6Mois below applies the same
            // test to the 6-month start.
            NbHeures3Mois = fbB6.Table.Enregistrements.Where(lb => (!lb.bMigration ||
                (periode3DerniersMois.Debut.Value.Month == 1 || lb.dDateFin.DateChaineVersDateTime().Year > periode3DerniersMois.Debut.Value.Year))
                && periode3DerniersMois.Contenir(lb.dDateFin.DateChaineVersDateTime())).Sum(lb => lb.rMt1);
            // The 12-month totals sum every record the file returned, with no migration or date
            // test, as the file itself was built over the 12-month window.
            NbHeures12Mois = fbB6.Table.Enregistrements.Sum(lb => lb.rMt1);
            BaseCotis6Mois = fbB7.Table.Enregistrements.Where(lb => (!lb.bMigration ||
                (periode6DerniersMois.Debut.Value.Month == 1 || lb.dDateFin.DateChaineVersDateTime().Year > periode6DerniersMois.Debut.Value.Year))
                && periode6DerniersMois.Contenir(lb.dDateFin.DateChaineVersDateTime())).Sum(lb => lb.rMt1);
            BaseCotis12Mois = fbB7.Table.Enregistrements.Sum(lb => lb.rMt1);

            BRIDATOEnrVariable variable;
            switch (typeIJSS)
            {                
                case TypeIJSS.Maladie:

                    // Ceiling variable read for the last day of the reference window.
                    variable = CacheCPaieBRIDATO.GetVariable(cnxDia, 4, premierDuMois.AddDays(-1));

                    // The cap is rMtSal, or 0 when no variable is found, times 1.8 for events
                    // starting before a fixed cut-off date and 1.4 from that date on; rMtSal 1500
                    // gives 2700 or 2100.
                    double? valeurLimite = (variable?.rMtSal ?? 0) * (dateDebutEvenement < new DateTime(2025, 4, 1) ? 1.8 : 1.4);

                    // Rounded with the monetary rounding before any comparison below.
                    valeurLimite = valeurLimite.Value.ArrondiMonnetaire();

                    // A nonzero amount entered on the event wins, capped at the limit. Otherwise
                    // each non-migrated payslip line ending in the month is capped on its own,
                    // then the lines are summed and the sum rounded. With a cap of 2100, lines of
                    // 2500 and 300 give 2400, while a single line of 2800 gives 2100.
                    RemunerationM1 = (evenement.rRemunM1 != (double)0) ? (valeurLimite.HasValue && (evenement.rRemunM1 > (double)valeurLimite.Value)) ? valeurLimite.Value : evenement.rRemunM1 : fbBN1.Table.Enregistrements
                        .Where(lb => !lb.bMigration && periodeMoisMoins1.Contenir(lb.dDateFin.DateChaineVersDateTime()))
                        .Sum(lb => (valeurLimite.HasValue && lb.rMt9 > valeurLimite.Value) ? valeurLimite.Value : lb.rMt9).ArrondiMonnetaire();

                    RemunerationM2 = (evenement.rRemunM2 != (double)0) ? (valeurLimite.HasValue && (evenement.rRemunM2 > (double)valeurLimite.Value)) ? valeurLimite.Value : evenement.rRemunM2 : fbBN1.Table.Enregistrements
                        .Where(lb => !lb.bMigration && periodeMoisMoins2.Contenir(lb.dDateFin.DateChaineVersDateTime()))
                        .Sum(lb => (valeurLimite.HasValue && lb.rMt9 > valeurLimite.Value) ? valeurLimite.Value : lb.rMt9).ArrondiMonnetaire();

                    RemunerationM3 = (evenement.rRemunM3 != (double)0) ? (valeurLimite.HasValue && (evenement.rRemunM3 > (double)valeurLimite.Value)) ? valeurLimite.Value : evenement.rRemunM3 : fbBN1.Table.Enregistrements
                        .Where(lb => !lb.bMigration && periodeMoisMoins3.Contenir(lb.dDateFin.DateChaineVersDateTime()))
                        .Sum(lb => (valeurLimite.HasValue && lb.rMt9 > valeurLimite.Value) ? valeurLimite.Value : lb.rMt9).ArrondiMonnetaire();

                    // A 12-month amount entered on the event is taken as is, without the cap. The
                    // payslip sum caps each line over the whole 12-month file, migrated lines
                    // included.
                    Remuneration12Mois = (evenement.rRemun12Mois != (double)0) ? evenement.rRemun12Mois : fbBN1.Table.Enregistrements
                        .Sum(lb => (valeurLimite.HasValue && lb.rMt9 > valeurLimite.Value) ? valeurLimite.Value : lb.rMt9).ArrondiMonnetaire();

                    break;

                case TypeIJSS.ATEtMaladiePro:

                    // Same precedence as for Maladie but with no ceiling: the event amount if
                    // nonzero, else the rounded rMt9 sum of non-migrated lines ending in the
                    // month.
                    RemunerationM1 = (evenement.rRemunM1 != (double)0) ? evenement.rRemunM1 : fbBN1.Table.Enregistrements
                        .Where(lb => !lb.bMigration && periodeMoisMoins1.Contenir(lb.dDateFin.DateChaineVersDateTime()))
                        .Sum(lb => lb.rMt9).ArrondiMonnetaire();

                    RemunerationM2 = (evenement.rRemunM2 != (double)0) ? evenement.rRemunM2 : fbBN1.Table.Enregistrements
                        .Where(lb => !lb.bMigration && periodeMoisMoins2.Contenir(lb.dDateFin.DateChaineVersDateTime()))
                        .Sum(lb => lb.rMt9).ArrondiMonnetaire();

                    RemunerationM3 = (evenement.rRemunM3 != (double)0) ? evenement.rRemunM3 : fbBN1.Table.Enregistrements
                        .Where(lb => !lb.bMigration && periodeMoisMoins3.Contenir(lb.dDateFin.DateChaineVersDateTime()))
                        .Sum(lb => lb.rMt9).ArrondiMonnetaire();

                    Remuneration12Mois = (evenement.rRemun12Mois != (double)0) ? evenement.rRemun12Mois : fbBN1.Table.Enregistrements
                        .Sum(lb => lb.rMt9).ArrondiMonnetaire();

                    break;

                case TypeIJSS.MatPat:

                    // Ceiling variable with another code but the same date. Its rBaseSal is the
                    // cap directly, with no multiplier or rounding, and the cap is 0 when the
                    // variable is missing.
                    variable = CacheCPaieBRIDATO.GetVariable(cnxDia, 1, premierDuMois.AddDays(-1));

                    double? valeurLimiteP = variable != null ? variable.rBaseSal : 0;

                    // Same capping scheme as for Maladie, here with valeurLimiteP.
                    RemunerationM1 = (evenement.rRemunM1 != (double)0) ? (valeurLimiteP.HasValue && (evenement.rRemunM1 > (double)valeurLimiteP.Value)) ? valeurLimiteP.Value : evenement.rRemunM1 : fbBN1.Table.Enregistrements
                        .Where(lb => !lb.bMigration && periodeMoisMoins1.Contenir(lb.dDateFin.DateChaineVersDateTime()))
                        .Sum(lb => (valeurLimiteP.HasValue && lb.rMt9 > valeurLimiteP.Value) ? valeurLimiteP.Value : lb.rMt9).ArrondiMonnetaire();

                    RemunerationM2 = (evenement.rRemunM2 != (double)0) ? (valeurLimiteP.HasValue && (evenement.rRemunM2 > (double)valeurLimiteP.Value)) ? valeurLimiteP.Value : evenement.rRemunM2 : fbBN1.Table.Enregistrements
                        .Where(lb => !lb.bMigration && periodeMoisMoins2.Contenir(lb.dDateFin.DateChaineVersDateTime()))
                        .Sum(lb => (valeurLimiteP.HasValue && lb.rMt9 > valeurLimiteP.Value) ? valeurLimiteP.Value : lb.rMt9).ArrondiMonnetaire();

                    RemunerationM3 = (evenement.rRemunM3 != (double)0) ? (valeurLimiteP.HasValue && (evenement.rRemunM3 > (double)valeurLimiteP.Value)) ? valeurLimiteP.Value : evenement.rRemunM3 : fbBN1.Table.Enregistrements
                        .Where(lb => !lb.bMigration && periodeMoisMoins3.Contenir(lb.dDateFin.DateChaineVersDateTime()))
                        .Sum(lb => (valeurLimiteP.HasValue && lb.rMt9 > valeurLimiteP.Value) ? valeurLimiteP.Value : lb.rMt9).ArrondiMonnetaire();

                    // As for Maladie, an event amount is kept uncapped while payslip lines are
                    // capped one by one.
                    Remuneration12Mois = (evenement.rRemun12Mois != (double)0) ? evenement.rRemun12Mois : fbBN1.Table.Enregistrements
                        .Sum(lb => (valeurLimiteP.HasValue && lb.rMt9 > valeurLimiteP.Value) ? valeurLimiteP.Value : lb.rMt9).ArrondiMonnetaire();

                    break;

                default:
                    // Reached for NonReconnu or any other value of the enum.
                    throw new Exception("DonneesIJSSAnterieures : Impossible de calculer les données pour un type d'IJSS non reconnu.");
            }

            // For a contract starting less than three months before the last working day, with at
            // least 150 hours over the 3-month window, empty earlier months are filled from later
            // ones. M2 is filled before M3 so that M1 can reach M3: M1 2000, M2 0 and M3 0 give
            // 2000 for all three.
            if (activites.dateDebutCtt > dateDernierJoursTravailEvenement.AddMonths(-3) && NbHeures3Mois >= 150)
            {
                if (RemunerationM2 == 0)
                    RemunerationM2 = RemunerationM1;

                if (RemunerationM3 == 0)
                    RemunerationM3 = RemunerationM2;
            }

            #endregion

            #region Calcul du salaire de référence

            // Runs after the fill-in above, so a filled M2 or M3 enters the sums.
            switch (typeIJSS)
            {
                case TypeIJSS.Maladie:
                    // Sum of the three months; 2000, 2000 and 1800 give 5800.
                    SalaireReference = this.RemunerationM1 + this.RemunerationM2 + this.RemunerationM3;
                    break;

                case TypeIJSS.ATEtMaladiePro:
                    // Only the month just before the window end.
                    SalaireReference = this.RemunerationM1;
                    break;

                case TypeIJSS.MatPat:
                    // The 12-month pay is used only for the contract nature and recourse motive
                    // codes tested here; any other contract takes the three-month sum.
                    SalaireReference = (activites.activiteTraitement.sNatureContrat == "02"
                        && activites.activiteTraitement.sMotifRecours.In("03", "04"))
                        ? this.Remuneration12Mois
                        : this.RemunerationM1 + this.RemunerationM2 + this.RemunerationM3;
                    break;

                default:
                    // Not reachable for an unrecognised type, since the first switch has already
                    // thrown.
                    throw new Exception("DonneesIJSSAnterieures : Impossible de calculer le salaire de référence pour un type d'IJSS non reconnu.");
            }
            #endregion
        }

        #endregion
    }
}
