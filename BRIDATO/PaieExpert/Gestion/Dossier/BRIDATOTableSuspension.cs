using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Classe d'accès à la table SUSPENSION.
    /// </summary>
    class BRIDATOTableSuspension : BRIDATOTable<BRIDATOEnrSuspension>
    {

        /// <summary>
        /// Constructeur de la classe. Les enregistrements ne sont pas archivés.
        /// </summary>
        /// <param name="bddcnx">Objet de connexion aux données. </param>
        public BRIDATOTableSuspension(BRIDATO.SQL.BRIDATOBddCnx bddcnx) : base(bddcnx)
        {
        }

        /// <summary>
        /// Constructeur de la classe. 
        /// </summary>
        /// <param name="bddcnx">Objet de connexion aux données. </param>
        /// <param name="barchive"> </param>
        internal BRIDATOTableSuspension(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {
        }

        ///<summary>
        ///Méthode heritée de BRIDATO.SQL.BRIDATOTable
        ///</summary>
        protected override System.Type getTypeEnregistrement()
        {
            // Only the type is given; all access goes through the base class.
            return typeof(BRIDATOEnrSuspension);
        }
    }
}
