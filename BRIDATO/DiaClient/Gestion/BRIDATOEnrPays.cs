namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Country of an address: the three-letter code the client files use, and its two-letter code.
    /// </summary>
    public class BRIDATOEnrPays
    {
        public string sCode { get; set; } = "";
        public string sCodea2 { get; set; } = "";
        public string sLibelle { get; set; } = "";
    }
}
