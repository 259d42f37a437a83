using Bridato.UtilsDivers;
using BRIDATO.Util;
using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    #region Table interne

    /// <summary>
    /// Classe spécifique à la gestion de la table BDD "FRAIS_PROS"
    /// </summary>
    internal class BRIDATOTableFrais_pros : BRIDATOTable<BRIDATOEnrFrais_pros>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public BRIDATOTableFrais_pros(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="barchive">TRUE si on veut accéder à la table archive</param>
        internal BRIDATOTableFrais_pros(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        /// <summary>
        /// Retourne le type d'enregistrement associé
        /// </summary>
        protected override Type getTypeEnregistrement() { return typeof(BRIDATOEnrFrais_pros); }

    }

    #endregion Table interne



}
