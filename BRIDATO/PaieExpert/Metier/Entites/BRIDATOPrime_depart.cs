/*
 * Holds one departure bonus entry for a contract: an amount and a month count, keyed by PRD_ID and
 * CTT_ID. The constructor loads every column from a BRIDATOEnrPrime_depart record, and
 * CopierValeursVersEnr writes back everything except the identifier.
 */
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    public sealed class BRIDATOPrime_depart
    {
#region GÉNÉRATION CODE

#line hidden     
        [KbmField("PRD_ID", FieldType.kftInt32)]
        public int idId { get; set; } = 0;

        [KbmField("CTT_ID", FieldType.kftInt32)]
        public int idCtt { get; set; } = 0;

        /// <summary>
        /// Stored as a double, so amounts are subject to binary floating-point rounding.
        /// </summary>
        [KbmField("PRD_R_MONTANT", FieldType.kftDouble)]
        public double rMontant { get; set; } = 0;

        [KbmField("PRD_I_NB_MOIS", FieldType.kftInt32)]
        public int iNbMois { get; set; } = 0;

#line default

#region Contructeurs        

        public BRIDATOPrime_depart()
        {

        }

        public BRIDATOPrime_depart(BRIDATOEnrPrime_depart _BRIDATOEnrPrime_depart)
        {
            idId = _BRIDATOEnrPrime_depart.idId;
            idCtt = _BRIDATOEnrPrime_depart.idCtt;
            rMontant = _BRIDATOEnrPrime_depart.rMontant;
            iNbMois = _BRIDATOEnrPrime_depart.iNbMois;
        }

#endregion

#region Méthodes internes

        /// <summary>
        /// idId is not copied, so the record keeps its own identifier.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrPrime_depart enr)
        {
            enr.idCtt = idCtt;
            enr.rMontant = rMontant;
            enr.iNbMois = iNbMois;
        }

#endregion

#endregion // GÉNÉRATION CODE
    }
}
