/*
 * Runs the consistency-check step of a payroll file. Contracts left in either forced state are
 * first moved back to a regular state and saved. Monthly headcounts are then rebuilt for every
 * establishment, and when the pay period starts in January the annual headcount is validated. The
 * contract, event, annual headcount, establishment and supervisor bulletin tables are each read
 * once, and the same arrays are handed to BRIDATOMetierEffectif for every computation. All monthly
 * results go into one list that is saved in a single call after the establishment loop.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Bridato.UtilsDivers;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Effectif;

namespace BRIDATO.PaieExpert.Calcul.Dossier
{
    public sealed class ControleEtat : Traitement
    {
        /// <summary>
        /// Hands the connection, cancellation token and exception handler straight to Traitement,
        /// together with the fixed value 20.
        /// </summary>
        public ControleEtat(BRIDATOBddDiaClientCnx cDia, CancellationToken ct, ExceptionAction e)
            : base(cDia, ct, e, 20)
        {
        }

        public override string LibelleTraitement
        {
            get { return "Contrôles de cohérence"; }
        }

        /// <summary>
        /// Cette méthode contient le code propre au module Dossier
        /// Contrôle de l'état des contrats, vérification de l'effectif mensuel et de l'effectif annuel.
        /// </summary>
        protected override bool ExecuterInterne(BRIDATOEnrAvancement_dossier avanc)
        {
            BRIDATOTableContrat tableContrat = new BRIDATOTableContrat(this.cnx);
            // Two filter records, each setting only Etat, select the contracts that are in either
            // forced state.
            BRIDATOEnrContrat[] enrTempContrats = tableContrat.RecupererParFiltre(new BRIDATOEnrContrat[]
            {new BRIDATOEnrContrat{ Etat = BRIDATOEnrContrat.EtatContrat.ContratForce},
            new BRIDATOEnrContrat{ Etat = BRIDATOEnrContrat.EtatContrat.ContratSortieForce}});
            if (enrTempContrats.Any())
            {
                foreach (BRIDATOEnrContrat contrat in enrTempContrats)
                {
                    // ContratForce becomes ContratMD, and ContratSortieForce becomes
                    // ContratSortieMDDP; no other state can reach this loop because of the filter
                    // above.
                    contrat.Etat = contrat.Etat == BRIDATOEnrContrat.EtatContrat.ContratForce ? BRIDATOEnrContrat.EtatContrat.ContratMD : BRIDATOEnrContrat.EtatContrat.ContratSortieMDDP;
                }
                // The save runs only when at least one forced contract was found.
                tableContrat.SauvegardeEnregistrements(enrTempContrats);
            }

            Periode periode = new Periode(RecupererPeriodePaie());
            BRIDATOTableEtablissement tabEtab = new BRIDATOTableEtablissement(cnx);

            BRIDATOMetierEffectif present = new BRIDATOMetierEffectif(cnxDia);
            List<BRIDATOEnrEffectif_mensuel> enrListTempEffMensuel = new List<BRIDATOEnrEffectif_mensuel>();
            BRIDATOTableEffectif_mensuel tabEffMensuel = new BRIDATOTableEffectif_mensuel(cnx);

            // These full-table reads come after the state reset has been saved, and they are
            // reused unchanged for every establishment and month below.
            BRIDATOEnrContrat[] arrEnrTempTabCtt = new BRIDATOTableContrat(cnx).enregistrements;
            BRIDATOEnrEvenements[] arrEnrTempTabEvts = new BRIDATOTableEvenements(cnx).enregistrements;
            BRIDATOEnrEffectif_annuel[] tabEffAnnuel = new BRIDATOTableEffectif_annuel(cnx).enregistrements;
            BRIDATOEnrEtablissement[] arrEnrTempTabEtab = new BRIDATOTableEtablissement(cnx).enregistrements;
            BRIDATOEnrDonnees_superviseur_bulletin[] arrEnrTempTabDonnees_superviseur_bulletin = new BRIDATOTableDonnees_superviseur_bulletin(cnx).enregistrements;

            foreach (var item in tabEtab.enregistrements)
            {
                // Each establishment restarts from the pay period, because periodeMois is moved backward
                // month by month.
                Periode periodeMois = new Periode(periode.Debut, periode.Fin);
                // Walks backward from the period's first month to January of the same year. For a
                // period starting in March this makes three calls per establishment, for March,
                // February and January. Stepping back from January lands in December of the
                // previous year and ends the loop.
                while (periodeMois.Debut.Value.Year == periode.Debut.Value.Year)
                {
                    string dateString = BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(periodeMois.Debut.Value, BRIDATO.Util.BRIDATODate.Format.AAAAMM);

                    // The existing monthly headcount records are passed on each call, while new
                    // results only collect in the list until the save after the loop.
                    enrListTempEffMensuel.Add(
                        present.ObtenirEffectifMensuel(dateString,
                                                        item.idId,
                                                        arrEnrTempTabCtt,
                                                        tabEffMensuel.enregistrements,
                                                        arrEnrTempTabEvts)
                        );
                    // Only Debut moves; Fin keeps the pay period's end for every month.
                    periodeMois.Debut = periodeMois.Debut.Value.AddMonths(-1);
                }  
            }
            tabEffMensuel.SauvegardeEnregistrements(enrListTempEffMensuel.ToArray());

            // The annual validation runs only for a January period and covers that period's year.
            if (periode.Debut.Value.Month == 1)
            {
                present.ValiderEffectifAnnuel(periode.Debut.Value.Year,
                                            arrEnrTempTabEvts, tabEffAnnuel, arrEnrTempTabEtab,
                                            arrEnrTempTabDonnees_superviseur_bulletin, periode, arrEnrTempTabCtt);
            }

            return true;
        }
        protected override void MettreAJourAvancementErreur(BRIDATOEnrAvancement_dossier avanc)
        {
        }
    }
}
