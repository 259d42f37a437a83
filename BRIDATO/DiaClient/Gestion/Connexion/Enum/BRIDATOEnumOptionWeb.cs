namespace BRIDATO.DiaClient.Gestion.Connexion.Enum
{
    /// <summary>
    /// Option granted to a web user for a client file (WEBUSER_OPTION.WUO_OPTION).
    /// </summary>
    public enum BRIDATOEnumOptionWeb
    {
        /// <summary>Employee portal access (i-Salarié).</summary>
        ISALARIE = 1,
        /// <summary>Payslips published to the user.</summary>
        BULLETIN_PAIE = 2
    }

    /// <summary>
    /// Where an identification token is used (WEB_IDENTITY.WI_MODE).
    /// </summary>
    public enum BRIDATOEnumModeJeton
    {
        WEB = 1
    }
}
