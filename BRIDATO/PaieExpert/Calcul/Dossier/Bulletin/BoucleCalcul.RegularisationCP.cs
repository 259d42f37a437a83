/*
 * Builds the paid-leave (CP) lines of the regularisation bulletin from the leave rubric already on
 * it, and purges the stored regularisation records of one contract for a given period.
 * AjouterElementRegularisationCP reads the bulRegularisation lines and passes each computed amount
 * to AjouterElementRegularisation with a label, section and line type. The purge methods read the
 * contract links through tableRegulContrat, then query tableRegul filtered on the period start
 * date.
 */
using System.Linq;
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Calcul.Dossier.Bulletin;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BRIDATO.SQL;
using BRIDATO.Util;
using static BRIDATO.PaieExpert.Calcul.Dossier.Bulletin.BoucleCalcul;
using static BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrCondition_critere;
using static BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrElt_composant;
using static BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrElt_regle_param;
using static BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrLigne_bulletin;
using static BRIDATO.PaieExpert.Metier.BRIDATOHeureParam;
using static BRIDATO.PaieExpert.Metier.BRIDATOMetierPaieExpert.Erreur;
using static BRIDATO.PaieExpert.Metier.Bulletin.FichierBulletinLigne;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
    /// <summary>
    /// Calcul d'un bulletin de paie
    /// </summary>
    public partial class BoucleCalcul : TraitementBulletin
    {

        /// <summary>
        /// Liste des catégories pour le simulateur de coût
        /// </summary>
        public static readonly string[] CODE_PCS_DIRIGEANT = { "231a", "232a", "233a", "233b", "233c", "233d" };

        private static long nbBulletinsEnErreur = 0;
        private static long nbBulletinsCalcules = 0;


        #region Methodes privees

        internal void AjouterElementRegularisationCP(double dureeEvt,
            BRIDATOEnrEvenement_duree evtDuree,
            bool periodePrec, bool CPConv,
            int rubCPPris,
            BRIDATO.PaieExpert.Metier.Bulletin.FichierBulletinLigne ProvisionN1,
            BRIDATO.PaieExpert.Metier.Bulletin.FichierBulletinLigne ProvisionN,
            BRIDATO.PaieExpert.Metier.Bulletin.FichierBulletinLigne ProvisionEnCours)
        {
            // Deferred query: it runs once for each Sum below, so both sums see the same rubric
            // lines.
            var elementsPerCP = bulRegularisation.Table.Enregistrements.Where(lbr => lbr.idRub == rubCPPris);
            // Days taken are the negated total of rMt1 over the rubric lines. This value is the
            // divisor on the next step, so a zero total skips every line this method would add.
            double cpPris = elementsPerCP.Sum(lbr => -lbr.rMt1);
            if (cpPris != 0)
            {
                // Spreads the negated rMt3 total over the event duration in proportion to days.
                // Example: dureeEvt 2, rMt3 total -300, rMt1 total -6 gives cpPris 6 and baseCP 2
                // × 300 / 6 = 100.
                double baseCP = dureeEvt * elementsPerCP.Sum(lbr => -lbr.rMt3) / cpPris;
                AjouterElementRegularisation("CP Pris" + (CPConv ? " Conv" : "") + (periodePrec ? " prec" : ""), baseCP, dureeEvt, BulletinSection.ZoneConges, BulletinTypeLigne.Cumul);

                if (evtDuree != null)
                {
                    // Values N-1 days (rDuree1) and N days (rDuree2) at each provision's rMt7.
                    // Example: 2 days at 50 plus 1 day at 60 gives 160. Conventional leave also
                    // adds in-progress days (rDuree3).
                    double mtIndemCP = evtDuree.rDuree1 * ProvisionN1.rMt7 + evtDuree.rDuree2 * ProvisionN.rMt7;
                    if (CPConv)
                        mtIndemCP += evtDuree.rDuree3 * ProvisionEnCours.rMt7;
                    if (mtIndemCP != 0)
                    {
                        // Day count matching the amount: rDuree3 is counted only when it was
                        // priced above.
                        double nbCP = CPConv ? evtDuree.rDuree1 + evtDuree.rDuree2 + evtDuree.rDuree3 : evtDuree.rDuree1 + evtDuree.rDuree2;
                        // The indemnity is written as a negative amount. The label suffixes
                        // separate conventional and previous-period lines.
                        AjouterElementRegularisation("Indemnité CP" + (CPConv ? " Conv" : "") + (periodePrec ? " prec" : ""), -mtIndemCP, nbCP, BulletinSection.ZoneConges, BulletinTypeLigne.Cumul);
                        if (evtDuree.rDuree1 != 0)
                        {
                            // Counterpart line with negative days against the N-1 provision
                            // section, legal or conventional.
                            AjouterElementRegularisation("Régul Provision N-1" + (CPConv ? " Conv" : "") + (periodePrec ? " prec" : ""),
                                evtDuree.rDuree1 * ProvisionN1.rMt7, -evtDuree.rDuree1, CPConv ? BulletinSection.Conges_RegularisationProvisionConventionnelle : BulletinSection.Conges_RegularisationProvisionLegale, BulletinTypeLigne.Cumul);
                        }
                        if (evtDuree.rDuree2 != 0)
                        {
                            AjouterElementRegularisation("Régul Provision N" + (CPConv ? " Conv" : "") + (periodePrec ? " prec" : ""),
                                evtDuree.rDuree2 * ProvisionN.rMt7, -evtDuree.rDuree2, CPConv ? BulletinSection.Conges_ProvisionConventionnelle : BulletinSection.Conges_ProvisionLegale, BulletinTypeLigne.Cumul);
                        }
                    }
                    // In-progress days are priced at rMt7 for conventional leave and at rMt9 for
                    // legal leave.
                    mtIndemCP = CPConv ? evtDuree.rDuree3 * ProvisionEnCours.rMt7 : evtDuree.rDuree3 * ProvisionEnCours.rMt9;
                    if (mtIndemCP != 0)
                    {
                        // The anticipated-leave indemnity line is written only for legal leave,
                        // since conventional in-progress days were already included in the
                        // indemnity above.
                        if (!CPConv)
                        {
                            AjouterElementRegularisation("Indemnité CP Anticipé", -mtIndemCP, evtDuree.rDuree3, BulletinSection.ZoneConges, BulletinTypeLigne.Cumul);
                        }
                        if (evtDuree.rDuree3 != 0)
                        {
                            // This label never carries the previous-period suffix.
                            AjouterElementRegularisation("Régul Provision en cours" + (CPConv ? " Conv" : ""), 
                                mtIndemCP, -evtDuree.rDuree3, CPConv ? BulletinSection.Conges_ProvisionEnCoursConventionnelle : BulletinSection.Conges_ProvisionEnCoursLegale, BulletinTypeLigne.Cumul);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the cancellation-flagged regularisation records of the period that are linked to
        /// the given contract.
        /// </summary>
        internal void ReinitialiserRegularisationAnnulationEvenement(Bridato.UtilsDivers.Periode periodeCalcul, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat Contrat)
        {
            var enregsRRContrat = tableRegulContrat.RecupererParContrat(Contrat.idId);
            // Records are matched on the period start as a date string and on bAnnulationAt, then
            // kept only if their id appears among the contract's links.
            foreach (BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrRegul_rappel_paie rrp in tableRegul.RecupererParFiltre(new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrRegul_rappel_paie() { sPeriode = BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(periodeCalcul.Debut.Value), bAnnulationAt = true }).Where(rrp => rrp.idId.In(enregsRRContrat.Select(rrc => rrc.idRrp).ToArray())))
            {
                // Child rows (contract links and elements) are removed before the parent record
                // itself.
                tableRegulContrat.DeleteEnregistrementsParRegul_rappel_paie(rrp.idId);
                tableElementRegul.DeleteEnregistrementsParRegul_rappel_paie(rrp.idId);
                tableRegul.DeleteEnregistrement(rrp);
            }
        }

        internal void ReinitialiserFiltreRegularisation(Bridato.UtilsDivers.Periode periodeCalcul, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat Contrat)
        {
            var enregsRRContrat = tableRegulContrat.RecupererParContrat(Contrat.idId);
            var rrpParPeriode = tableRegul.RecupererParFiltre(new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrRegul_rappel_paie() { sPeriode = BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(periodeCalcul.Debut.Value) });
            rrpParPeriode.Where(rrp => rrp.idId.In(enregsRRContrat.Select(rrc => rrc.idRrp).ToArray()));
        }

        #endregion
    }
}
