/*
 * Reads, saves and deletes payslip footer records, each call handing off to one
 * BRIDATOTablePied_bulletin built on the connection inherited from BRIDATOMetierPaieExpert.
 * Lookups go by id, by one contract, or by one or several contracts within a period, and the
 * overload that takes contract records reduces them to their ids first. Saving refuses a null
 * record and refuses a change of id on a record that was loaded from the database.
 */
using System;
using System.Linq;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.Util;
using BRIDATO.SQL;


namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierPied_bulletin : BRIDATOMetierPaieExpert
    {
        private readonly BRIDATOTablePied_bulletin tablePiedBulletin;
        private readonly BRIDATOTableContrat tableContrat;

        public BRIDATOMetierPied_bulletin(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tablePiedBulletin = new BRIDATOTablePied_bulletin(cnx);
            tableContrat = new BRIDATOTableContrat(cnx);
        }

        public BRIDATOEnrPied_bulletin[] RecupererPiedBulletin()
        {
            // Selects with an empty record array as argument, then returns the table's
            // enregistrements as they stand after that select.
            tablePiedBulletin.SQLSelectEnregistrements(new BRIDATOEnrPied_bulletin[] { });
            return tablePiedBulletin.enregistrements;
        }

        public BRIDATOEnrPied_bulletin RecupererPiedBulletin(int piedBulletinId)
        {
            return tablePiedBulletin.SelectUnEnregistrement(piedBulletinId);
        }

        public BRIDATOEnrPied_bulletin[] RecupererPiedBulletinDunContrat(int contratId)
        {
            return tablePiedBulletin.RecupererParContrat(contratId);
        }
        
        public BRIDATOEnrPied_bulletin[] RecupererPiedBulletinDunContratSurPeriode(int contratId, DateTime periode)
        {
            return tablePiedBulletin.RecupererParContratSurPeriode(contratId, periode);
        }

        public BRIDATOEnrPied_bulletin[] RecupererPiedBulletinSurPeriode(int[] contratsId, DateTime periode)
        {
            return tablePiedBulletin.RecupererParContratsSurPeriode(contratsId, periode);
        }

        public BRIDATOEnrPied_bulletin[] RecupererPiedBulletinSurPeriode(BRIDATOEnrContrat[] contrats, DateTime periode)
        {
            // Each contract is reduced to its idId so this overload reuses the id-based query; a
            // null array makes Select throw ArgumentNullException.
            return tablePiedBulletin.RecupererParContratsSurPeriode(contrats.Select(c => c.idId), periode);
        }

        public void SauvegarderPiedBulletin(BRIDATOEnrPied_bulletin piedBulletin)
        {
            if (piedBulletin == null)
            {
                throw new BRIDATOException("Salaire de base invalide");
            }
            // A record read from the database must keep its idId, while a record built in memory
            // may still set it.
            if (piedBulletin.gestionEnr.bFromBDD && piedBulletin.isPropertyModifiee("idId"))
            {
                throw new BRIDATOException("Impossible de modifier l'ID d'un salaire de base");
            }
            tablePiedBulletin.SauvegardeEnregistrement(piedBulletin);
        }

        public void SupprimerPiedBulletin(int piedBulletinId)
        {
            tablePiedBulletin.DeleteEnregistrement(piedBulletinId);
        }

        /// <summary>
        /// Deletes the given records in a single table call instead of by id.
        /// </summary>
        public void SupprimerPiedBulletin(BRIDATOEnrPied_bulletin[] salaireDeBase)
        {
            tablePiedBulletin.DeleteEnregistrements(salaireDeBase);
        }
    }
}
