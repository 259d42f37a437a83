namespace BRIDATO.DiaClient.Metier.Entite
{
    /// <summary>
    /// Régime des déclarations d'un compte : général (indépendant non agricole) ou agricole.
    /// </summary>
    [System.Flags]
    public enum EnumDeclarationRegime
    {
        Aucun = 0,
        IndependantNonAgricole = 1,
        Agricole = 2
    }

    /// <summary>
    /// Compte Net-Entreprises du déclarant.
    /// </summary>
    public class BRIDATOEntiteCompteNetEntreprise
    {
        public string Siret { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string MotDePasse { get; set; }
        public bool ServeurDeTest { get; set; }
        public EnumDeclarationRegime Regime { get; set; }
    }

    /// <summary>
    /// Compte JeDéclare du déclarant.
    /// </summary>
    public class BRIDATOEntiteCompteJeDeclare
    {
        public string Login { get; set; }
        public string MotDePasse { get; set; }
    }
}
