namespace BRIDATO.DiaClient.Gestion.Dossier.InfoPlus.Modele
{
    /// <summary>
    /// Configurable field of the client files.
    /// </summary>
    public class BRIDATOChampParametrable
    {
        public string sRubrique { get; set; } = "";
        public string sLibelle { get; set; } = "";
    }

    /// <summary>
    /// Value of a configurable field for one client file.
    /// </summary>
    public class BRIDATOValeurChampParametrable
    {
        public BRIDATOChampParametrable Champ { get; set; }
        public object Valeur { get; set; }
    }
}
