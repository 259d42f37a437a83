/*
 * Reads, saves and deletes a contract's edition counter records through one
 * BRIDATOTableEdition_compteurs built on the inherited connection. Records read from the table are
 * wrapped as BRIDATOEditionCompteurs objects, and objects are exported back to records before any
 * write. Saving splits the input by value: negative counters are deleted, and the others are
 * inserted or updated one by one, matched on their key.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.Util;
using System;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierEditionCompteurs : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// Built once in the constructor from the base class's cnx, which the base constructor must
        /// already have set.
        /// </summary>
        private BRIDATOTableEdition_compteurs tableEditionCompteurs;

        public BRIDATOMetierEditionCompteurs(DiaClient.Metier.BRIDATOBddDiaClientCnx cnxD) : base(cnxD)
        {
            tableEditionCompteurs = new BRIDATOTableEdition_compteurs(cnx);
        }

        public BRIDATOEditionCompteurs[] RecupererEditionsDuContratSelonPeriode(Int32 idCtt, String periode)
        {
            // Keeps the contract's records whose dDatePeriode is on or after periode, both parsed
            // with the ANNEEMOISJOUR format; a record dated exactly on periode is included.
            DateTime periodeDate = BRIDATODate.DateChaineVersDateTime(periode, BRIDATODate.Format.ANNEEMOISJOUR);
            BRIDATOEnrEdition_compteurs[] enrsEdition = tableEditionCompteurs
                .RecupererParContrat(idCtt)
                .Where(enr => BRIDATODate.DateChaineVersDateTime(enr.dDatePeriode, BRIDATODate.Format.ANNEEMOISJOUR) >= periodeDate)
                .ToArray();

            return RecupererEditionsEnObjetsBRIDATO(enrsEdition);
        }

        /// <summary>
        /// Example: counters valued -2, 0 and 7 give one deletion for -2 and two saves for 0 and 7;
        /// zero is kept, not purged.
        /// </summary>
        public void SauvegarderEditionsCompteurs(BRIDATOEditionCompteurs[] editions)
        {
            // purge des compteurs à négatifs
            var enrsAPurger = editions
                .Where((edition) => edition.iValeur < 0)
                .Select((edition) => edition.ExporterVersBRIDATOEnrEdition_compteurs());
            // The query is lazy, so Any and ToArray each run the export again; an empty result
            // skips the delete call entirely.
            if (enrsAPurger.Any())
            {
                tableEditionCompteurs.DeleteEnregistrements(enrsAPurger.ToArray());
            }

            // sauvegarde des compteurs restants
            var enrs = editions
                .Where((edition) => edition.iValeur >= 0)
                .Select((edition) => edition.ExporterVersBRIDATOEnrEdition_compteurs());
            foreach(var enr in enrs)
            {
                Sauver(enr);
            }
        }

        public void SupprimerEditionsCompteurs(int[] ids)
        {
            tableEditionCompteurs.DeleteEnregistrements(tableEditionCompteurs.RecupererParListeCles(ids));
        }

        private BRIDATOEditionCompteurs[] RecupererEditionsEnObjetsBRIDATO(BRIDATOEnrEdition_compteurs[] enrs)
        {
            return enrs
                .Select((enr) => new BRIDATOEditionCompteurs(enr))
                .ToArray();
        }

        /// <summary>
        /// Looks up the stored record by idId: none found means enr is saved as a new record;
        /// otherwise only the six fields below overwrite the stored one, and its other columns keep
        /// their stored values.
        /// </summary>
        private BRIDATOEnrEdition_compteurs Sauver(BRIDATOEnrEdition_compteurs enr)
        {
            BRIDATOEnrEdition_compteurs enrEx = tableEditionCompteurs.SelectUnEnregistrement(enr.idId);
            if (enrEx == null)
            {
                // création
                return tableEditionCompteurs.SauvegardeEnregistrement(enr);
            }

            // modification
            enrEx.idCtt = enr.idCtt;
            enrEx.iValeur = enr.iValeur;
            enrEx.dDatePeriode = enr.dDatePeriode;
            enrEx.iPeriodeReference = enr.iPeriodeReference;
            enrEx.iColonne = enr.iColonne;
            enrEx.iTypeCompteur = enr.iTypeCompteur;

            return tableEditionCompteurs.SauvegardeEnregistrement(enrEx);
        }
    }
}
