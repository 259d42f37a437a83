using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	//--------------------------------------------------------------------
	// Classe BRIDATOTableDsn_controle définissant la table des enregistrements BRIDATOEnrDsn_controle
	//--------------------------------------------------------------------
	internal class BRIDATOTableDsn_controle : BRIDATOTable<BRIDATOEnrDsn_controle>
	{
        /// <summary>
        /// This table serves BRIDATOEnrDsn_controle records and opens the live database only.
        /// </summary>
        public BRIDATOTableDsn_controle(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
		internal BRIDATOTableDsn_controle(BRIDATOBddCnx bddcnx, bool barchive = false)
            : base(bddcnx, barchive)
        {
        }
		/// <summary>
		/// The base table builds records of this type when it reads rows.
		/// </summary>
		protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrDsn_controle);
        }
	}
}
