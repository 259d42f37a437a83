using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Classe permettant de gérer la table WUSER_DROIT de la base de donnée courante
    /// </summary>
    internal class BRIDATOTableWuser_droit : BRIDATOTable<BRIDATOEnrWuser_droit>
    {
        #region Constructeurs
        /// <summary>
        /// Classe permettant de gérer la table WUSER_DROIT de la base de donnée courante
        /// </summary>
        /// <param name="bddcnx"></param>
        public BRIDATOTableWuser_droit(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        {
        }
        /// <summary>
        /// Classe permettant de gérer la table WUSER_DROIT de la base de donnée courante
        /// </summary>
        /// <param name="bddcnx">Objet de connexion à la base</param>
        /// <param name="barchive">Indique s'il s'agit de la table archive</param>
        internal BRIDATOTableWuser_droit(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {
        }
        #endregion Constructeurs
        protected override System.Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrWuser_droit);
        }
    }
}
