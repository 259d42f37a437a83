namespace BRIDATO.DiaClient.Gestion.Dossier.Filtre
{
    /// <summary>
    /// Filter of a read of client-file correspondents: the client file.
    /// </summary>
    public class BRIDATOFiltreAdrCor
    {
        public long IdDossier { get; set; }
    }
}
