using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Classe permettant de gérer la table VERSION_GLOBALE de la base de donnée courante
    /// </summary>
    internal class BRIDATOTableVersion_globale : BRIDATOTable<BRIDATOEnrVersion_globale>
    {
        #region Constructeurs
        /// <summary>
        /// Classe permettant de gérer la table VERSION_GLOBALE de la base de donnée courante
        /// </summary>
        /// <param name="bddcnx"></param>
        public BRIDATOTableVersion_globale(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        {
        }
        /// <summary>
        /// Classe permettant de gérer la table VERSION_GLOBALE de la base de donnée courante
        /// </summary>
        /// <param name="bddcnx">Objet de connexion à la base</param>
        /// <param name="barchive">Indique s'il s'agit de la table archive</param>
        internal BRIDATOTableVersion_globale(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {
        }
        #endregion Constructeurs
        /// <summary>
        /// The base table uses this type to map VERSION_GLOBALE rows onto
        /// BRIDATOEnrVersion_globale.
        /// </summary>
        protected override System.Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrVersion_globale);
        }
    }
}
