namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Title (civilité) of a client file or a collaborator, e.g. "M", "MME", "MLE".
    /// </summary>
    public class BRIDATOEnrTitre
    {
        public string sCode { get; set; } = "";
    }
}
