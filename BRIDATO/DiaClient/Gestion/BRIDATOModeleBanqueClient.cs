namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Bank account of a client file (a bank relation of the file).
    /// </summary>
    public class BRIDATOModeleBanqueClient
    {
        public long Rel_ID { get; set; }
        public string Libelle { get; set; } = "";
        public string IBAN { get; set; } = "";
        public string BIC { get; set; } = "";
        public string Domiciliation { get; set; } = "";
        public bool isDefaut { get; set; }
    }

    /// <summary>
    /// Relation (third party) of a client file, such as a bank.
    /// </summary>
    public class BRIDATOEnrRelation
    {
        public long idId { get; set; }
        public string sLibelle { get; set; } = "";
        public string sIban { get; set; } = "";
        public string sBic { get; set; } = "";
    }
}
