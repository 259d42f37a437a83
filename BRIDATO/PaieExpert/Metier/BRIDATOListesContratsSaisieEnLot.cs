/*
 * Plain data holders with no logic, used to carry a batch entry of contracts.
 * BRIDATOInfosSaisieEnLotAvantPC bundles one BRIDATOListesContratsSaisieEnLot per contract, each
 * with its contract, salarie, Compteurs and prior values, alongside key/value lookup lists.
 * BRIDATOInfosSaisieEnLotApresPC bundles BRIDATOEditionLegislative columns, per-contract column
 * sets and qualification lists. The types link only by nesting and by matching IdContrat, IdEtab
 * or CodePC values, and nothing here checks that those keys match or are unique.
 */
using BRIDATO.PaieExpert.Metier.EditionsLegislatives;
using System.Collections.Generic;
using BRIDATO.PaieExpert.Metier.Entites;


namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    /// Pairs a contract id with a CodePC value, with no check on either.
    /// </summary>
    public class ParamConvPourContrat
    {
        public int IdContrat { get; set; }
        public string CodePC { get; set; }
    }

    public class ListeDonneesConvContrat
    {

        public int IdContrat { get; set; }
        /// <summary>
        /// Reference-type auto-properties such as this array stay null until assigned, so readers
        /// must handle null.
        /// </summary>
        public BRIDATOEditionLegislative[] ListeDonneesConv { get; set; }
       
    }

    public class ListeQualifPcCode
    {
        /// <summary>
        /// CodePC is a public field rather than a property, unlike the members around it.
        /// </summary>
        public string CodePC;
        /// <summary>
        /// A list of pairs, unlike a dictionary, accepts duplicate keys and keeps their order.
        /// </summary>
        public List<KeyValuePair<string, string>> ListeQualifications { get; set; }

    }

    public class ListeParametrageEtab
    {
        public int IdEtab { get; set; }
        public List<KeyValuePair<string, string>> ListeConventions { get; set; }
        public List<ParametresConv> ListeParamConv { get; set; }
    }

    /// <summary>
    /// Every counter is a double, grouped by region, and each defaults to 0 until set.
    /// </summary>
    public class Compteurs
    {
        
        #region ==== CP ====
        public double CPAcquisEnCours { get; set; }
        public double CPPrisEnCours { get; set; }
        public double ProvisionCPEnCours { get; set; }
        public double CPNAcquis { get; set; }
        public double CPNPris { get; set; }
        public double TauxJournalierN { get; set; }
        public double CPNMoins1Acquis { get; set; }
        public double CPNMoins1Pris { get; set; }
        public double TauxJournalierNMoins1 { get; set; }

        #endregion
        #region ==== CONV CP ====
        public double CPConvAcquisEnCours { get; set; }
        public double CPConvPrisEnCours { get; set; }
        public double ProvisionCPConvEnCours { get; set; }
        public double CPConvNAcquis { get; set; }
        public double CPConvNPris { get; set; }
        public double TauxJournalierCPConvN { get; set; }
        public double CPConvNMoins1Acquis { get; set; }
        public double CPConvNMoins1Pris { get; set; }
        public double TauxJournalierCPConvNMoins1 { get; set; }
        #endregion

        #region ==== RC ====
        public double RCAcquis { get; set; }
        public double RCPris { get; set; }
        /// <summary>
        /// The balance is stored, not computed from RCAcquis and RCPris, so whoever fills it must
        /// keep the three consistent.
        /// </summary>
        public double RCSolde { get; set; }
        #endregion
        #region ==== RTT ====
        public double RttAcquis { get; set; }
        public double RttPris { get; set; }
        public double RttSolde { get; set; }
        #endregion
    }

    public class ParametresConv
    {
        public string CodePC { get; set; }
        public string CodeCC { get; set; }
        public string Libelle { get; set; }
    }

    public class BRIDATOListesContratsSaisieEnLot
    {
        /// <summary>
        /// Kept apart from Contrat; nothing here forces it to equal that contract's id.
        /// </summary>
        public int IdIdContrat { get; set; }
        public BRIDATOContrat Contrat { get; set; }
        public Compteurs Compteurs { get; set; }
        public BRIDATOValeurAnterieureSaisie[] ListeValeurAnterieureSaisieCompteurs { get; set; }
        public BRIDATOSalarie Salarie { get; set; }
        public BRIDATOEditionLegislative[] ColonnesDonneesConvModifiees { get; set; }
        /// <summary>
        /// Defaults to false when not set.
        /// </summary>
        public bool estAuDouzieme { get; set; }


    }

    public class BRIDATOInfosSaisieEnLotAvantPC
    {

        public List< BRIDATOListesContratsSaisieEnLot> ListesContratsSaisieEnLot { get; set; }
        public List<KeyValuePair<string, string>> ListeTypeForfaitHeures { get; set; }
        /// <summary>
        /// Keyed by int, whereas the other lookup lists use string keys.
        /// </summary>
        public List<KeyValuePair<int, string>> ListeServices { get; set; }
        public List<KeyValuePair<string, string>> ListeReglement { get; set; }
        public List<ListeParametrageEtab> ListeParametrageDisponible { get; set; }
        public List<KeyValuePair<string, string>> ListeLibelleEmploi { get; set; }
    }

    public class BRIDATOInfosSaisieEnLotApresPC
    {
        public List<BRIDATOEditionLegislative> ListeToutesDonneesConv { get; set; }
        public List<ListeDonneesConvContrat> ListeDonneesConvContrat { get; set; }
        public List<ListeQualifPcCode> ListeQualifications { get; set; }
    }


}
