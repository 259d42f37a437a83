namespace BridatoDsn.Entites.Autres
{
    /// <summary>
    /// Organisms a DSN declares payments to (S21.G00.20); each shares its number with the payroll
    /// organism type (TypeOrganisme) of the same organism.
    /// </summary>
    public enum TypeCaisse
    {
        RETRAITE = 1,
        CIBTP = 2,
        CAMIEG = 3,
        CNIEG = 5,
        CongesSpectacles = 6,
        CRPCEN = 7,
        OrganismeComplementaire = 9,
        DGFIP = 10,
        IRCANTEC = 11,
        MSA = 12,
        URSSAF = 14
    }
}
