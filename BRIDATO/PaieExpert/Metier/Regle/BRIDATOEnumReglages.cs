namespace BRIDATO.PaieExpert.Metier.Reglages
{
    /// <summary>
    /// Codes des réglages de règles.
    /// </summary>
    public static class BRIDATOEnum
    {
        /// <summary>
        /// Type de donnée de la référence à saisir créée pour un élément de règle (mêmes numéros
        /// que DonneeType : 1 montant, 3 texte).
        /// </summary>
        public enum BRIDATOEnumTypeReference
        {
            a_saisir = 1,
            rub_RestitDUP = 3
        }

        /// <summary>
        /// Types d'avantage en nature (REG_I_TYPE), mêmes numéros que ListeTypeRegle.
        /// </summary>
        public enum BRIDATOEnumTypeRegle
        {
            RNatureLogement = 3,
            RNatureTableauOuCalcul = 4,
            RNatureVoitureMotoVelo = 8
        }
    }
}
