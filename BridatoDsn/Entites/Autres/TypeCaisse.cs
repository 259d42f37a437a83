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
        URSSAF = 14,
        /// <summary>Funds the calculation tests for that have no payroll organism type.</summary>
        Isico = 60,
        Carcicass = 61,
        DILITRANS = 62,
        AssociationDeGestion = 63
    }

    public static class TypeCaisseExtension
    {
        /// <summary>Stored code of the fund type, as the organism type's ("14").</summary>
        public static string EnChaine(this TypeCaisse t) => string.Format("{0:00}", (int)t);
        /// <summary>Fund type of a stored code; an empty code reads as 0.</summary>
        public static TypeCaisse ToTypeCaisse(this string s) => (TypeCaisse)(int.TryParse(s, out int v) ? v : 0);
    }
}
