namespace BRIDATO.PaieExpert.Metier.Securites
{
    /// <summary>
    /// Blocs de l'application soumis au niveau de licence. Chaque nom est un code AS_CODE_BLOC de
    /// la table ACCES_SECURITE de la base commune, qui donne le niveau minimum du bloc.
    /// </summary>
    public enum RalleVoPermission
    {
        Salaries,
        Contrats,
        Etablissements,
        Regles,
        ConventionsCollectives,
        Planning,
        TraitementMensuel,
        Bulletins,
        Dsn,
        EpargneSalariale,
        EditionsLegislatives,
        Effectifs,
        LienCompta,
        AccesSalarie,
        Oppus
    }
}
