using Bridato.UtilsDivers;

namespace BridatoDsn.Entites.Autres.Dsn
{
    /// <summary>
    /// Triggering event of a complementary-body affiliation in a sick-leave signal.
    /// </summary>
    [TailleEnChaine(2)]
    public enum EvtDecl
    {
        NouvelleEntreeCt = 1,
        IndemIjSubrogation = 2
    }

    public static class EvtDeclExtension
    {
        public static string EnChaine(this EvtDecl evt) => BRIDATOEnum.EnumEnChaine(evt);
    }

    /// <summary>
    /// Life of an adhesion's contributions (ADH_VIE).
    /// </summary>
    [TailleEnChaine(2)]
    public enum VieCotisationType
    {
        COTISE = 1
    }

    public static class VieCotisationTypeExtension
    {
        public static string EnChaine(this VieCotisationType vie) => BRIDATOEnum.EnumEnChaine(vie);
    }

    /// <summary>
    /// Scope of the population an adhesion covers.
    /// </summary>
    [TailleEnChaine(2)]
    public enum TypePopulationPerimetreType
    {
        TP_PP = 1
    }

    public static class TypePopulationPerimetreTypeExtension
    {
        public static string EnChaine(this TypePopulationPerimetreType type) => BRIDATOEnum.EnumEnChaine(type);
    }

    /// <summary>
    /// Operation an OPS asks for on an adhesion (ADH_I_TYPE_OPS); 0 is none, 5 the establishment contributions.
    /// </summary>
    public enum TypeOperationOrganisme
    {
        Supprimer = 3
    }

    /// <summary>
    /// Keys of the file's settings (PARAM_DOSSIER) the DSN calculation reads.
    /// </summary>
    public static class ParamDossier
    {
        /// <summary>Code of the establishment that declares for a third-party administrator (VLU).</summary>
        public const string ETABLISSEMENT_VLU = "ETABLISSEMENT_VLU";
    }
}
