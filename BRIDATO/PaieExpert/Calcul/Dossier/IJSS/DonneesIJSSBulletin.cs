/*
 * Totals the reference salary, indemnified days and allowance amounts on the payslips for one
 * work-stoppage event. The internal constructor goes through the event's processed-event records
 * and finds the variable linked to each one. It then reads the real payslips for the month in
 * which that record starts and adds their amounts into the properties. The public parameterless
 * constructor leaves every value at zero.
 */
using BRIDATO.PaieExpert.Metier.Bulletin;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Activite;
using System.Linq;
using Bridato.UtilsDivers;
using BRIDATO.Util;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Calcul.Dossier.IJSS
{
    public class DonneesIJSSBulletin
    {
        public DonneesIJSSBulletin()
        {

        }

        /// <summary>
        /// Objet DonneesIJSSBulletin initialisé avec les données à afficher dans l'évènement passé en paramètre en argument.
        /// </summary>
        /// <param name="evenement">Evenement d'arrêt de travail</param>
        /// <param name="activites">Liste de contrats du salarié</param>
        /// <param name="cnx">Connexion à la base de données du dossier</param>
        internal DonneesIJSSBulletin(BRIDATOEnrEvenements evenement, ListeActivite activites, BRIDATOBddCnx cnx,
                                     BRIDATOTableVariable tableVariable, BRIDATOTableEvenement_traite tableEvenement_Traite)
        {
            // Every processed-event record of the event is visited; if there are none, all
            // properties stay at zero.
            var arretTravails = tableEvenement_Traite.RecupererParEvenements(evenement.idId);
            var typeIJSS      = GestionIJSS.ObtenirTypeIJSSPourEvt(evenement.sEtCode);

            foreach (var evtTrt in arretTravails)
            {
                // Only the first variable linked to this record through the EvtTrt source table is
                // used; a record with no linked variable adds nothing.
                var variable = tableVariable.enregistrements.Where(
                                var => var.iTableLiee == (int)EmTableSource.EvtTrt &&
                                       var.iIdTableLiee == evtTrt.idId
                               ).FirstOrDefault();

                if (variable != null)
                {
                    // Assigned, not summed: with several records, the last one that has a variable
                    // sets the reference salary, and a null amount gives 0.
                    SalaireReference      = variable.rMtSal ?? 0;
                    // Days add up across records: rBaseSal when present, otherwise rTxSal only for
                    // the AT and occupational-disease type, else 0; for example, rBaseSal null and
                    // rTxSal 5 with that type adds 5.
                    NombreJoursIndemnises += variable.rBaseSal ?? (0d + (typeIJSS == GestionIJSS.TypeIJSS.ATEtMaladiePro && variable.rTxSal.HasValue ? variable.rTxSal.Value : 0d));

                    // The payslip period is the year and month of the record's start date.
                    Periode    periodeIJSS = new Periode(evtTrt.dDateDeb.DateChaineVersDateTime().Year, evtTrt.dDateDeb.DateChaineVersDateTime().Month);
                    // Real payslips for all of the employee's contracts in that month are read,
                    // filtered to the variable's code.
                    var bulletins = BRIDATO.PaieExpert.Metier.Bulletin.FichierBulletin.CreerFichierBulletinReel(cnx, activites.activites, periodeIJSS, false, new int[] { variable.iCode }).Table.Enregistrements;

                    foreach(var bulletin in bulletins)
                    {
                        // Amount columns 7 to 10 are summed over every payslip of every record,
                        // giving the daily allowance, gross total, net total and daily gain.
                        IndemniteJournaliere    += bulletin.rMt7;
                        IndemniteTotaleBrute    += bulletin.rMt8;
                        IndemniteTotaleNette    += bulletin.rMt9;
                        GainJournalier          += bulletin.rMt10;
                    }
                }
            }
        }

        public double SalaireReference { get; set; }
        public double NombreJoursIndemnises { get; set; }
        public double GainJournalier { get; set; }
        public double IndemniteJournaliere { get; set; }
        public double IndemniteTotaleBrute { get; set; }
        public double IndemniteTotaleNette { get; set; }
    }
}
