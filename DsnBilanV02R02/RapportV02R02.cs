namespace DsnBilanV02R02
{
    /// <summary>
    /// Lecteur d'un CRM au schéma DsnBilan V02R02 : les éléments qu'il lit sont ceux du schéma V02R03.
    /// </summary>
    internal class RapportV02R02 : DsnBilanV02R03.RapportV02R03
    {
        public RapportV02R02(string cheminFichier) : base(cheminFichier)
        {
        }
    }
}
