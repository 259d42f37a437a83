namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// E-mail templates of the firm; each name is the MODELE_EMAIL.ME_CODE of its template.
    /// </summary>
    public enum BRIDATOEnumModeleEmail
    {
        /// <summary>Employee portal access granted to an existing web user.</summary>
        ENVOI_DES_CODES_ISUITE,
        /// <summary>Employee portal access granted with a new web account.</summary>
        ENVOI_DES_CODES_ISUITE_COMPTE_CREE
    }
}
