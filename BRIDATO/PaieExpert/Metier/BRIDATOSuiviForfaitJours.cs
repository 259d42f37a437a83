/*
 * Plain data holders used when tracking annual day-based working agreements: yearly totals,
 * per-contract rest figures, and a public-holiday view built from a holiday record.
 */
using BRIDATO.PaieExpert.Gestion.Commun;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOSuiviForfaitJours
    {
        public double JrsTravaillables 
        { get; set; }
        public double NbHeures 
        { get; set; }
        public double JrsReposAnnuels 
        { get; set; }
        public double CumulJrsTvl 
        { get; set; }
        public double CumulJrsAbs
        { get; set; }
        public double CumulReposAcquis 
        { get; set; }
        public double NbReposPris 
        { get; set; }
        public double SoldeAvtRenoncement
        { get; set; }
        public double CumulJrsReposRenoncesT1
        { get; set; }
        public double CumulJrsReposRenoncesT2 
        { get; set; }
        public double SoldeAPrendre
        { get; set; }
        public double NbJrsFerieOuvres 
        { get; set; }
        public double NbJrsFerieTvl 
        { get; set; }
        public double JrsATvl 
        { get; set; }
        public double ResteDu 
        { get; set; }
    }

    /// <summary>
    /// One line per contract, where IdCtt identifies the contract and LibContrat holds its label.
    /// </summary>
    public class BRIDATOSuiviReposContrat
    {
        public int Id { get; set; }
        public int IdCtt { get; set; }
        public string LibContrat { get; set; }
        public double NbHeures { get; set; }
        public double ReposAnnuels { get; set; }
        public double JrsTvl { get; set; }
        public double JrsAbs { get; set; }
        public double ReposAcquis { get; set; }
    }

    public class BRIDATOJourFerieCommun
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Libelle { get; set; }
        public string Date { get; set; }
        /// <summary>
        /// This constructor leaves every property at its default: Id is 0 and the strings are null.
        /// </summary>
        public BRIDATOJourFerieCommun() { }
        public BRIDATOJourFerieCommun(BRIDATOEnrJour_ferie enr)
        {
            Id = enr.idId;
            Code = enr.sCode;
            Libelle = enr.sLibelle;
            // The date is built as year, month and day in that order, with month and day padded to
            // two digits (month 5 gives "05"), while the year is written without padding.
            Date = enr.iAnnee.ToString() + enr.iMois.ToString("D2") + enr.iJour.ToString("D2");
        }
    }
}
