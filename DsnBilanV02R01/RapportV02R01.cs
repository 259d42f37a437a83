namespace DsnBilanV02R01
{
    /// <summary>
    /// Lecteur d'un CRM au schéma DsnBilan V02R01 : les éléments qu'il lit sont ceux du schéma V02R03.
    /// </summary>
    internal class RapportV02R01 : DsnBilanV02R03.RapportV02R03
    {
        public RapportV02R01(string cheminFichier) : base(cheminFichier)
        {
        }
    }
}
