/*
 * Reads and creates dossier alerts, using the alert table and the establishment-adhesion link
 * table, both opened on the inherited connection. Recent alerts are those from the first day of
 * the month four months before the payroll period, newest first. Each Ajouter method resolves the
 * adhesion-establishment link for an establishment and checks the recent alerts for an unread one
 * of the same type on that link. It stores a new unread alert only when none exists, so repeated
 * imports do not stack duplicates.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.Util;
using Bridato.UtilsDivers;
using System;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierAlerte : BRIDATOMetierPaieExpert
    {
        private readonly BRIDATOTableAlerte tableAlerte;
        private readonly BRIDATOTableAdhesion_etab tableAdhEtab;

        public BRIDATOMetierAlerte(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableAlerte = new BRIDATOTableAlerte(cnx);            
			tableAdhEtab = new BRIDATOTableAdhesion_etab(cnx);
        }

        //------------------------------------------------------------------------------------------------------
        //
        //                                          methodes
        //
        //------------------------------------------------------------------------------------------------------


        public BRIDATOAlerte[] RecupererAlertesDossier()
        {
            // For a payroll period in June, AddMonths(-4) gives February and PremierJourDuMois
            // moves to the 1st, so alerts from 1 February onward are loaded.
            var dateDebut = RecupererPeriodePaie().AddMonths(-4).PremierJourDuMois();
            var alertes = tableAlerte.RecupererAlertesApresPeriode(dateDebut).ToList();
            // sHeure is parsed to a nullable date for sorting. Under descending order a value that
            // cannot be parsed is null and sorts after every dated alert.
            return alertes.OrderByDescending(enr=>enr.sHeure.DateChaineVersDateTimeNullable(BRIDATODate.Format.chaineDdMMyyyyE_HHmmss)).Select(enr => new BRIDATOAlerte(enr)).ToArray();
        }

        public void SauvegarderAlertes(BRIDATOAlerte[] alertes)
        {
            tableAlerte.Sauvegarder(alertes);
        }

        public void AjouterAlerteNouveauTauxAT(BRIDATOEnrEtablissement etab, int codeAdhesion)
        {
            // FirstOrDefault yields 0 when the establishment has no link for this adhesion, and
            // the alert is then keyed on 0.
            var idAdhestionEtab = tableAdhEtab.RecupererParAdhesion(codeAdhesion).Where(ae => ae.idEtab == etab.idId).Select(ae => ae.idId).FirstOrDefault();
            // Alerts that are already read, or older than the window of RecupererAlertesDossier,
            // do not block a new alert.
            if (!RecupererAlertesDossier().Where(a => !a.bLu && a.iType == (int)BRIDATOEnrAlerte.Type.NouveauTauxAt && a.iCodeLie == idAdhestionEtab).Any())
            {
                BRIDATOEnrAlerte alerte = new BRIDATOEnrAlerte
                {
                    iType = (int)BRIDATOEnrAlerte.Type.NouveauTauxAt,
                    sLib = $"Un nouveau CRM 34 a été importé pour l'établissement \"{etab.sLibelle}\". Les taux AT/MP ont été mis à jour.",
                    iCodeLie = idAdhestionEtab,
                    sHeure = DateTime.Now.ToString(@"yyyyMMddHHmmss"),
                    bLu = false
                };

                tableAlerte.SauvegardeEnregistrement(alerte);
            }
        }

        public void AjouterAlerteNouveauTauxPAS(BRIDATOEtablissement etab)
        {
            // The adhesion used here is the establishment's DGFIP one, read through a separate
            // organisme business object on the DiaClient connection.
            var codeAdhesion = new BRIDATOMetierOrganisme(cnxDia).RecupererAdhesionDGFIP( etab.idId).idId;
            var idAdhestionEtab = tableAdhEtab.RecupererParAdhesion(codeAdhesion).Where(ae => ae.idEtab == etab.idId).Select(ae => ae.idId).FirstOrDefault();
            if (!RecupererAlertesDossier().Where(a => !a.bLu && a.iType == (int)BRIDATOEnrAlerte.Type.NouveauTauxPas && a.iCodeLie == idAdhestionEtab).Any())
            {
                BRIDATOEnrAlerte alerte = new BRIDATOEnrAlerte
                {
                    iType = (int)BRIDATOEnrAlerte.Type.NouveauTauxPas,
                    sLib = $"Un nouveau CRM 94 a été importé pour l'établissement \"{etab.sLibelle}\". Les taux PAS ont été mis à jour.",
                    iCodeLie = idAdhestionEtab,
                    sHeure = DateTime.Now.ToString(@"yyyyMMddHHmmss"),
                    bLu = false
                };

                tableAlerte.SauvegardeEnregistrement(alerte);
            }
        }
    }
}
